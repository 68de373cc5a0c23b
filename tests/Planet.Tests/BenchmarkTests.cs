/*
 * Exercises the benchmark service and its move, build, turn and wait commands on a kernel filled
 * by Starter.AddBindings, with no engine loop. Each Frame moves the stub clock on 50 ms, fires the
 * update event through UnityEventService.OnUpdate, then runs the ThreadController's queued tasks,
 * so a command advances only as the test calls Frame. The full-run test reads each result from the
 * message window and dismisses it with a click. The quit and stop tests wait until the player has
 * passed z = 2 before interrupting. The build test samples a count of Id 35 blocks after every
 * frame to watch its batches come and go.
 */
using System.Collections.Generic;
using Ninject;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Service.Benchmark;
using Planet.Service.Benchmark.Commands;
using Planet.Service.Map;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Tools.Map;
using protocol;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// The benchmark through the start's bindings, under a frame loop of 50 ms frames.
    /// </summary>
    public class BenchmarkTests
    {
        private readonly IKernel _kernel = new StandardKernel();
        private readonly IPlayerController _player;

        public BenchmarkTests()
        {
            Starter.AddBindings(_kernel);
            // The same player controller is handed to the commands built in the tests, so the
            // position read here is the one they move.
            _player = _kernel.Get<IPlayerController>();
        }

        [Fact]
        public void RunShowsFiveResultsThenRestoresTheGame()
        {
            IOptionsService options = _kernel.Get<IOptionsService>();
            // Kept so the test can check afterwards that the benchmark puts the look radius back.
            int lookRadius = options.Options.ChunkletLookRadius;
            IWindowsService windows = _kernel.Get<IWindowsService>();
            var results = new List<string>();
            bool finished = false;
            // Subscribed before any frame runs, so the finish event cannot be missed; the flag
            // also ends the frame loop below.
            Starter.OpenBenchmark(_kernel).BenchmarkFinish += () => finished = true;
            Assert.True(options.Options.BenchmarkEnabled);

            // At most 6000 frames of 50 ms, 300 seconds of game time, after which the asserts
            // below report an unfinished run.
            for (int frame = 0; frame < 6000 && !finished; frame++)
            {
                Frame();
                // Each message window shown counts as one result: its message label is recorded,
                // then its negative button is clicked to dismiss it before the next frame.
                if (windows.MessageWindowController.IsShown)
                {
                    ITransform window = windows.MessageWindowController.View.Obj.Transform;
                    results.Add(window.Find("Window/Message").GameObject.GetComponent<UILabel>().text);
                    UICamera.Click(window.Find("Window/NegativeButton").GameObject);
                }
            }

            Assert.True(finished);
            Assert.Equal(5, results.Count);
            for (int i = 0; i < 5; i++)
            {
                // Results carry radii 2 to 6 in order: i = 0 expects the prefix "Look radius 2:",
                // i = 4 expects "Look radius 6:".
                Assert.StartsWith("Look radius " + (i + 2) + ":", results[i]);
            }
            // After the run the game is back at the main menu, with the captured look radius
            // restored and the benchmark flag cleared.
            Assert.Equal(GameState.MainMenu, _kernel.Get<IProcessActionService>().GameState);
            Assert.Equal(lookRadius, options.Options.ChunkletLookRadius);
            Assert.False(options.Options.BenchmarkEnabled);
        }

        [Fact]
        public void QuittingReleasesTheSessionSoTheRunStops()
        {
            bool finished = false;
            Starter.OpenBenchmark(_kernel).BenchmarkFinish += () => finished = true;
            // Frames run until the player has reached z = 2, so the run is under way when Escape
            // is pressed.
            while (_player.Position.z < 2)
            {
                Frame();
            }

            Input.PressKey(KeyCode.Escape);
            // 1000 frames are 50 s of game time, ample for a run still going to show a result or
            // finish; the asserts require that neither happened.
            Frames(1000);

            Assert.Equal(GameState.MainMenu, _kernel.Get<IProcessActionService>().GameState);
            Assert.False(_kernel.Get<IWindowsService>().MessageWindowController.IsShown);
            Assert.False(finished);
        }

        [Fact]
        public void StopUndoesTheRunningMove()
        {
            IBenchmarkService benchmark = Starter.OpenBenchmark(_kernel);
            while (_player.Position.z < 2)
            {
                Frame();
            }
            benchmark.Stop();
            // The input of the frame that the stop came in is the last step.
            Frame();
            // Vector3 equality is exact per component, so any movement in the next 100 frames (5
            // s) fails the assert.
            Vector3 stoppedAt = _player.Position;
            Frames(100);
            Assert.Equal(stoppedAt, _player.Position);
            Assert.False(_kernel.Get<IWindowsService>().MessageWindowController.IsShown);
        }

        [Fact]
        public void MoveEndsOnTheBlockChangeAfterTheCountAndStops()
        {
            _player.Initialize(true);
            // A move with count 3 from the player's starting block; the command only progresses as
            // the loop below runs frames.
            var move = new MoveForwardCommand(_kernel.Get<IUnityEventService>(), _player, 3);
            move.Execute();
            while (!move.IsDone)
            {
                Frame();
            }
            // The count 3 ends on the fourth block entered.
            Assert.Equal(4, _player.Position3I.Z);
            // 20 more frames, one second, leave Z at 4, so the player has stopped rather than
            // merely passed through the block.
            Frames(20);
            Assert.Equal(4, _player.Position3I.Z);
        }

        [Fact]
        public void BuildPutsGrowingBatchesAndRemovesEachBeforeTheNext()
        {
            IProcessEventService events = _kernel.Get<IProcessEventService>();
            // Sixteen chunks, x and z from -2 to 1 around the origin, are fed in with empty
            // packed_tdls bytes before building, giving the command loaded chunks to place blocks
            // in.
            for (int x = -2; x <= 1; x++)
            {
                for (int z = -2; z <= 1; z++)
                {
                    events.ProcessChunkDataEvent(new Vector2i(x, z), new pChunkDataEvent
                    {
                        chunk_position = new pChunkPosition { x = x, z = z }, packed_tdls = new byte[0]
                    });
                }
            }
            // Built with 4 as its count argument; it works through the event service and thread
            // controller, so it only advances as Frame runs both.
            var build = new BuildTestCommand(events, _kernel.Get<IThreadController>(), 4,
                _kernel.Get<IBlocksProcessService>(), _player, _kernel.Get<IUnityEventService>());
            build.Execute();
            var counts = new List<int>();
            while (!build.IsDone)
            {
                Frame();
                // A count is kept only when it differs from the last one kept, so counts holds the
                // distinct totals in order: samples 0, 0, 10, 10, 20 are stored as 0, 10, 20.
                int count = CountWool();
                if (counts.Count == 0 || counts[counts.Count - 1] != count)
                {
                    counts.Add(count);
                }
            }
            // Batches of 0, 10, 20 and 30 tries, a repeated position skipped, then none left.
            Assert.Equal(5, counts.Count);
            Assert.Equal(0, counts[0]);
            // Each lower bound lets a tenth of its batch go unplaced: 9 of 10, 18 of 20, 27 of 30.
            Assert.InRange(counts[1], 9, 10);
            Assert.InRange(counts[2], 18, 20);
            Assert.InRange(counts[3], 27, 30);
            Assert.Equal(0, counts[4]);
        }

        [Fact]
        public void TurnEndsWithinATenthOfADegree()
        {
            // A turn to 180 degrees; the loop stops after 100 frames, so an unfinished turn fails
            // the range assert instead of hanging.
            var turn = new RotationCommand(_kernel.Get<IPlayer>(), _kernel.Get<IUnityEventService>(), _player, 180);
            turn.Execute();
            int frames = 0;
            for (; !turn.IsDone && frames < 100; frames++)
            {
                Frame();
            }
            // 180 degrees a second, frames of 50 ms.
            Assert.InRange(frames, 20, 21);
            // Twenty frames of 9 degrees each cover the 180, and 21 is accepted as well; the end
            // rotation must also lie within 0.1 degree of a 180-degree turn about y.
            Assert.InRange(Quaternion.Angle(((IPlayer)_player).Rotation, Quaternion.Euler(0, 180, 0)), 0f, 0.1f);
        }

        [Fact]
        public void WaitEndsOnlyAfterItsTime()
        {
            // A one-second wait: 19 frames are 0.95 s and must not finish it, 21 frames are 1.05 s
            // and must; exactly 20 frames is left untested, as a float sum of 0.05 steps need not
            // land on 1.0.
            var wait = new WaitCommand(_kernel.Get<IUnityEventService>(), 1f);
            wait.Execute();
            Frames(19);
            Assert.False(wait.IsDone);
            Frames(2);
            Assert.True(wait.IsDone);
        }

        private int CountWool()
        {
            int count = 0;
            Vector3i center = _player.Position3I;
            // Scans a 40 by 20 by 40 box, 32000 positions, from 20 blocks below the player's
            // coordinate to 19 above on x and z, and from the player's level up 19 on y, counting
            // blocks whose Id is 35.
            for (int x = -20; x < 20; x++)
            {
                for (int y = 0; y < 20; y++)
                {
                    for (int z = -20; z < 20; z++)
                    {
                        if (_kernel.Get<IMap>().GetBlockData(center + new Vector3i(x, y, z)).Id == 35)
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        private void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        private void Frame()
        {
            // The clock moves first so update handlers in this frame read the new 50 ms deltaTime;
            // the thread controller's tasks run after them. The casts assume Starter binds these
            // concrete classes.
            Time.Advance(0.05f);
            ((UnityEventService)_kernel.Get<IUnityEventService>()).OnUpdate();
            ((ThreadController)_kernel.Get<IThreadController>()).RunTasks();
        }
    }
}
