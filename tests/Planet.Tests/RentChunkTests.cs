/*
 * Tests the rent chunk screen by driving its view the way a player would and checking what it
 * shows and reports. The constructor binds a fresh kernel and feeds it one chunk data event for
 * each cell of the 7x7 grid. It then subscribes to the controller's two events so that each one
 * appends a line to _reports, gives the account 100 coins, shows the screen and runs three short
 * frames. Each test then clicks or types into view children found by transform path. It checks
 * label texts, the selected chunk count or the exact list of reports.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Game.RentChunk;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.View.RentChunkView;
using protocol;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The rent chunk screen over a 7x7 map: column x = -3 is spawn, x = 3 not rentable, the rest available.
    /// </summary>
    public class RentChunkTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts from its own kernel,
        /// map, account and report list.
        /// </summary>
        private readonly IKernel _kernel = new StandardKernel();
        private readonly IRentChunkController _rentChunk;
        /// <summary>
        /// Event lines in arrival order; tests compare the whole list, so an extra or repeated
        /// event fails them.
        /// </summary>
        private readonly List<string> _reports = new List<string>();

        public RentChunkTests()
        {
            Starter.AddBindings(_kernel);
            IProcessEventService events = _kernel.Get<IProcessEventService>();
            // Both loops run from -3 to 3, giving 49 chunks: 7 spawn chunks at x = -3, 7
            // unrentable ones at x = 3 and 35 available.
            for (int x = -3; x <= 3; x++)
            {
                for (int z = -3; z <= 3; z++)
                {
                    // Each chunk arrives with an empty packed_tdls array; only the position and
                    // the two flags vary.
                    events.ProcessChunkDataEvent(new Vector2i(x, z), new pChunkDataEvent
                    {
                        chunk_position = new pChunkPosition { x = x, z = z },
                        packed_tdls = new byte[0],
                        is_spawn = x == -3,
                        is_rentable = x != 3
                    });
                }
            }
            _rentChunk = _kernel.Get<IRentChunkController>();
            // For 5 days over (0, 0) and (1, 1), this builds "5 days (0, 0) (1, 1)", the line the
            // first test expects.
            _rentChunk.RentChunksClicked += (days, chunks) => _reports.Add(days + " days " + string.Join(" ", chunks));
            _rentChunk.Closed += (type, position) => _reports.Add(type + " " + position);
            ((Account)_kernel.Get<IAccount>()).Coins = 100;
            _rentChunk.Show(Vector2i.Zero, Vector2i.Zero, 0f, false);
            // Each frame advances time by 0.02 s, runs the update handlers, then runs queued
            // tasks, so the shown screen settles before any click.
            for (int i = 0; i < 3; i++)
            {
                Time.Advance(0.02f);
                ((UnityEventService)_kernel.Get<IUnityEventService>()).OnUpdate();
                ((ThreadController)_kernel.Get<IThreadController>()).RunTasks();
            }
        }

        [Fact]
        public void RentingSelectedChunksReportsThemWithTheDays()
        {
            // With nothing selected, Rent opens the message window instead of the slider.
            UICamera.Click(Part(_rentChunk, "RentButton"));
            Assert.Equal("Select the chunks to rent first", Text<IMessageWindowController>("Window/Message"));

            ClickChunk(0, 0);
            ClickChunk(1, 1);
            UICamera.Click(Part(_rentChunk, "RentButton"));
            // Coins that change while the slider is open show it again; the rent still goes once.
            ((Account)_kernel.Get<IAccount>()).Coins = 120;
            // The slider value is set by typing "5", so the report carries 5 days and not the
            // starting value.
            UICamera.Type(Part(_kernel.Get<ISliderWindowController>(), "Window/Value"), "5");
            UICamera.Click(Part(_kernel.Get<ISliderWindowController>(), "Window/PositiveButton"));

            // Exactly one line: the coin change must not cause a second report.
            Assert.Equal(new[] { "5 days (0, 0) (1, 1)" }, _reports);
        }

        [Fact]
        public void SelectionStopsAtTheLimitPerAction()
        {
            // i % 5 - 2 gives x from -2 to 2 and i / 5 gives z from 0 to 2, so the 11 clicks hit
            // 11 different available chunks; the eleventh, (-2, 2), is past the limit.
            for (int i = 0; i < 11; i++)
            {
                ClickChunk(i % 5 - 2, i / 5);
            }

            Assert.Equal(10, ((IRentChunkView)_rentChunk.View).SelectedChunks.Count);
            Assert.Equal("Chunks: 10", Text(_rentChunk, "RentLegend/Count"));
        }

        [Fact]
        public void PriceAboveTheCoinsShowsInsufficientFundsAndSendsNoRent()
        {
            ((Chunk)_kernel.Get<IMap>().GetChunk(Vector2i.Zero)).DailyRentPrice = 150;
            // At 150 a day against 100 coins, even one day costs too much, so the button label
            // changes as soon as the chunk is selected.
            ClickChunk(0, 0);
            Assert.Equal("Not enough coins", Text(_rentChunk, "RentButton/Label"));

            // Enough for a day, not for the 30 days the slider starts at.
            ((Account)_kernel.Get<IAccount>()).Coins = 200;
            // With 200 coins, one day at 150 fits, but the 30 days the slider starts at would cost
            // 4500.
            UICamera.Click(Part(_rentChunk, "RentButton"));
            UICamera.Click(Part(_kernel.Get<ISliderWindowController>(), "Window/PositiveButton"));

            Assert.Equal("You have not enough coins", Text<IMessageWindowController>("Window/Message"));
            Assert.Empty(_reports);
            // Dismissing the message leaves the slider open, so the player can pick fewer days.
            UICamera.Click(Part(_kernel.Get<IMessageWindowController>(), "Window/NegativeButton"));
            Assert.True(_kernel.Get<ISliderWindowController>().IsShown);
        }

        [Fact]
        public void LongPressAndYesReportTheTeleportToThatChunkOnly()
        {
            // The first long press is answered No, so only the second chunk may be reported.
            LongPressChunk(-1, 0);
            UICamera.Click(Part(_kernel.Get<IDialogWindowController>(), "Window/NegativeButton"));
            LongPressChunk(1, 2);
            Assert.Equal("Teleport to chunk [1, 2]?", Text<IDialogWindowController>("Window/Message"));
            UICamera.Click(Part(_kernel.Get<IDialogWindowController>(), "Window/PositiveButton"));

            // The Closed handler writes the close type and the position, and the screen is hidden
            // afterwards.
            Assert.Equal(new[] { "TeleportToChunk (1, 2)" }, _reports);
            Assert.False(_rentChunk.IsShown);
        }

        [Fact]
        public void UnavailableChunksExplainThemselvesAndStayUnselected()
        {
            // Column x = -3 was sent with is_spawn, so it gets the spawn message.
            ClickChunk(-3, 0);
            Assert.Equal("Spawn chunks cannot be rented", Text<IMessageWindowController>("Window/Message"));
            UICamera.Click(Part(_kernel.Get<IMessageWindowController>(), "Window/NegativeButton"));
            // Column x = 3 was sent with is_rentable false, so it gets the general message.
            ClickChunk(3, 0);
            Assert.Equal("This chunk cannot be rented", Text<IMessageWindowController>("Window/Message"));

            Assert.Empty(((IRentChunkView)_rentChunk.View).SelectedChunks);
        }

        private void ClickChunk(int x, int z)
        {
            // Chunk buttons are named "x,z" under Buttons, for example "Buttons/1,2".
            UICamera.Click(Part(_rentChunk, "Buttons/" + x + "," + z));
        }

        private void LongPressChunk(int x, int z)
        {
            // The hold lasts 1.5 s of test time between press and release, which counts as a long
            // press and not a click.
            GameObject button = Part(_rentChunk, "Buttons/" + x + "," + z);
            UICamera.Press(button, true);
            Time.Advance(1.5f);
            UICamera.Press(button, false);
        }

        /// <summary>
        /// Resolves the window controller of type T from the kernel, then reads the label at the
        /// path inside its view.
        /// </summary>
        private string Text<T>(string path) where T : IViewController
        {
            return Text(_kernel.Get<T>(), path);
        }

        private static string Text(IViewController controller, string path)
        {
            return Part(controller, path).GetComponent<UILabel>().text;
        }

        private static GameObject Part(IViewController controller, string path)
        {
            // The path is relative to the root transform of the controller's view.
            return controller.View.Obj.Transform.Find(path).GameObject;
        }
    }
}
