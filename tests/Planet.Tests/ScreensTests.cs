/*
 * Checks two kinds of screens through their views: the map selector and a set of game menus and
 * top-button bars. Each test resolves controllers from a freshly bound kernel, shows them, clicks
 * children by transform path and records the events they raise. The map select test runs two
 * frames by hand with Frame, which calls Update on each script in the view tree through
 * reflection. It then follows the page indicator, the panel clip region and the Selected and
 * Closed events through the arrow and back buttons. The second test loops over seven controller
 * interfaces and takes a different click path for menus and for top buttons. At the end it checks
 * the collected reports in loop order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Ninject;
using Planet.Controller;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Survival;
using Planet.Controller.MainMenu.MapSelect;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Uniject;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// A new kernel per test instance, so controllers shown or closed in one fact do not carry
        /// into another.
        /// </summary>
        private readonly IKernel _kernel = new StandardKernel();

        public ScreensTests()
        {
            Starter.AddBindings(_kernel);
        }

        [Fact]
        public void MapSelectCentresThePressedNeighbourAndReportsIt()
        {
            // selected records each map reported by Selected, and closed counts Closed events.
            var selected = new List<MapType>();
            var closed = 0;
            IMapSelectController mapSelect = _kernel.Get<IMapSelectController>();
            mapSelect.Selected += selected.Add;
            mapSelect.Closed += () => closed++;
            mapSelect.ShowView();
            ITransform view = mapSelect.View.Obj.Transform;
            // The first frame lays the cards out and centres the first map; the second ends the delayed centring.
            Frame(view.GameObject);
            Frame(view.GameObject);
            PageIndicator pageIndicator = view.Find("PageIndicator").GameObject.GetComponent<PageIndicator>();
            UIPanel panel = view.Find("List").GameObject.GetComponent<UIPanel>();

            // Left on the first map reports nothing; the indicator has 2 pages, one per map card.
            Click(view, "Buttons/LeftButton");
            Assert.Empty(selected);
            Assert.Equal(2, pageIndicator.Count);

            // Right moves to Islands and reports it. Centring means the panel's clip centre x
            // equals the Islands card's local x.
            Click(view, "Buttons/RightButton");
            Assert.Equal(new[] { MapType.Islands }, selected);
            Assert.Equal(1, pageIndicator.SelectedIndex);
            Assert.Equal(view.Find("List/Islands").LocalPosition.x, panel.finalClipRegion.x);

            // Right on the last map reports nothing, so only the Left click adds Original to the
            // list.
            Click(view, "Buttons/RightButton");
            Click(view, "Buttons/LeftButton");
            Assert.Equal(new[] { MapType.Islands, MapType.Original }, selected);
            Assert.Equal(0, pageIndicator.SelectedIndex);

            // Back raises Closed once and hides the view.
            Click(view, "BackButton");
            Assert.Equal(1, closed);
            Assert.False(mapSelect.IsShown);
        }

        [Fact]
        public void MenusAndTopButtonsShowTheirButtonsReportThemAndClose()
        {
            var reports = new List<string>();
            // Two game menus, four top-button bars and the pumpkin blur; each one must be shown
            // after ShowView and hidden when its turn ends.
            foreach (Type type in new[] { typeof(ISingleplayerCreativeGameMenuController), typeof(ISingleplayerSurvivalGameMenuController),
                typeof(ICreativeTopButtonsController), typeof(ISurvivalTopButtonsController), typeof(ISingleplayerCreativeTopButtonsController),
                typeof(ISingleplayerSurvivalTopButtonsController), typeof(IPumpkinBlurController) })
            {
                // The non-generic Get returns object, so the cast gives access to ShowView, View
                // and Close.
                var controller = (IViewController)_kernel.Get(type);
                controller.ShowView();
                Assert.True(controller.IsShown, type.Name);
                ITransform view = controller.View.Obj.Transform;
                // The role is chosen by cast: game menus and top-button bars each get their own
                // clicks, and the blur matches neither and is closed directly.
                var gameMenu = controller as IGameMenuController;
                if (gameMenu != null)
                {
                    gameMenu.ButtonPressed += buttonType => reports.Add(type.Name + " " + buttonType);
                    // Creative play has no respawn.
                    Assert.Equal(type != typeof(ISingleplayerCreativeGameMenuController), view.Find("Buttons/RespawnButton").GameObject.activeSelf);
                    // Quit is reported. Back is not reported, but it must hide the menu, because
                    // no Close is called for game menus before the IsShown check.
                    Click(view, "Buttons/QuitButton");
                    Click(view, "Buttons/BackButton");
                }
                var topButtons = controller as ITopButtonsController;
                if (topButtons != null)
                {
                    topButtons.MenuButtonPressed += () => reports.Add(type.Name + " menu");
                    topButtons.ChatButtonPressed += buttonType => reports.Add(type.Name + " " + buttonType);
                    // Menu reports "menu". The chat button itself reports nothing and only makes
                    // the Clear item reachable, which reports its button type.
                    Click(view, "MenuButtons/MenuButton");
                    Click(view, "MenuButtons/ChatButton/Button");
                    Click(view, "MenuButtons/ChatButton/Items/Clear");
                    // Top-button bars are closed directly.
                    controller.Close();
                }
                if (controller is IPumpkinBlurController)
                    controller.Close();
                Assert.False(controller.IsShown, type.Name);
            }
            // One Quit line per game menu and a menu and Clear pair per top-button bar, in the
            // order of the type array. The blur adds nothing.
            Assert.Equal(new[]
            {
                "ISingleplayerCreativeGameMenuController Quit", "ISingleplayerSurvivalGameMenuController Quit",
                "ICreativeTopButtonsController menu", "ICreativeTopButtonsController Clear",
                "ISurvivalTopButtonsController menu", "ISurvivalTopButtonsController Clear",
                "ISingleplayerCreativeTopButtonsController menu", "ISingleplayerCreativeTopButtonsController Clear",
                "ISingleplayerSurvivalTopButtonsController menu", "ISingleplayerSurvivalTopButtonsController Clear"
            }, reports);
        }

        private static void Click(ITransform view, string path)
        {
            UICamera.Click(view.Find(path).GameObject);
        }

        /// <summary>
        /// What the player does each frame: Update on every script of the object and its children.
        /// </summary>
        private static void Frame(GameObject obj)
        {
            // Update is found by name among public and non-public instance methods, because
            // scripts often declare it private. Scripts without one are skipped.
            foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
            {
                MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (update != null)
                    update.Invoke(behaviour, null);
            }
            // Depth first, with parent scripts updated before those of their children.
            foreach (Transform child in obj.transform)
                Frame(child.gameObject);
        }
    }
}
