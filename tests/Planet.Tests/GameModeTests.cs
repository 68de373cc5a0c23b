/*
 * Drives the game mode chooser through the start's bindings: the constructor subscribes to Closed
 * and shows the view, then a click on a button must report its type once, and Escape, handled on
 * one update, must close the view with no report.
 */
using System.Collections.Generic;
using Ninject;
using Planet.Controller.MainMenu.GameMode;
using Planet.Enums.View;
using Planet.Service;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    public class GameModeTests
    {
        private readonly IKernel _kernel = new StandardKernel();
        private readonly List<GameModeButtonType> _reports = new List<GameModeButtonType>();
        private readonly IGameModeController _gameMode;

        public GameModeTests()
        {
            Starter.AddBindings(_kernel);
            // Created here and not kept; the Escape test's update relies on this service existing.
            _kernel.Get<IKeyboardInputService>();
            _gameMode = _kernel.Get<IGameModeController>();
            _gameMode.Closed += _reports.Add;
            _gameMode.ShowView();
        }

        [Fact]
        public void ClickedButtonIsReported()
        {
            UICamera.Click(_gameMode.View.Obj.Transform.Find("CreativeButton").GameObject);

            Assert.Equal(new[] { GameModeButtonType.Creative }, _reports);
        }

        [Fact]
        public void EscapeClosesWithoutReport()
        {
            Input.PressKey(KeyCode.Escape);
            // A single update after the key press is enough for Escape to close the view.
            Time.Advance(0.02f);
            ((UnityEventService)_kernel.Get<IUnityEventService>()).OnUpdate();

            Assert.False(_gameMode.IsShown);
            Assert.Empty(_reports);
        }
    }
}
