// Drives the real CuttingSystem and InternalComms against the controller stand-in, one group per job.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using InternalComms;
using Xunit;

namespace Models.Tests
{
    /// <summary>
    /// xUnit runs this class serially with the rest of the collection on the one shared
    /// CuttingSystem and stub, so tests read a mark before acting and put back stub values they
    /// change.
    /// </summary>
    [Collection("controller")]
    public class CuttingSystemTests
    {
        readonly ControllerFixture _f;
        readonly CuttingSystem _system;

        public CuttingSystemTests(ControllerFixture fixture)
        {
            _f = fixture;
            _system = fixture.System;
        }

        /// <summary>
        /// 200 is raised to 500 and 750.9 is cut to 750.
        /// </summary>
        [Theory]
        [InlineData(200, 500)]
        [InlineData(750.9, 750)]
        public void SetSyncTimerTick_SendsClampedIntervalAsSessionParams(double tick, int expected)
        {
            // Only SessionParams calls received after this count can match.
            var mark = _f.Stub.Received.Count;
            _system.SetSyncTimerTick(tick);
            Assert.Equal(expected, (int)_f.WaitFor("SessionParams", mark)["SyncTime"]);
        }

        [Fact]
        public void Synchronize_CopiesControllerValuesBackOntoModels()
        {
            // The held Mode 2 is expected back as StationMode.Program.
            _f.Stub.Hold("Station[4]", "Mode", 2);
            _f.Stub.Hold("Station[4]", "Enabled", true);
            _f.Stub.Hold("SystemInformation", "CurrentScreen", 2);
            var mark = _f.Stub.Received.Count;
            _system.Synchronize();
            // The values arrive asynchronously, so the test polls until both show.
            ControllerFixture.WaitUntil(() => _system.Stations[4].Mode == StationMode.Program && _system.SysInfo.CurrentScreen == 2);
            Assert.True(_system.Stations[4].ProgramMode);
            Assert.True(_system.Stations[4].Enabled);
            var models = _f.Stub.Received.Skip(mark).Where(c => (string)c["method"] == "Sync").Select(c => (string)c["params"]["model"]).ToList();
            // One Synchronize is expected to send Station state for 20 distinct indexes, but no
            // Sync for the CuttingSystem model.
            Assert.Equal(20, _f.Stub.Received.Skip(mark).Where(c => (string)c["params"]["model"] == "Station").Select(c => (int)c["params"]["state"]["Index"]).Distinct().Count());
            Assert.DoesNotContain("CuttingSystem", models);
        }

        [Fact]
        public void StartSync_RunsHelpersThenSynchronizesOnEachTick()
        {
            // -1 marks that the helper hasn't run; its first run records how many calls the stub
            // had seen.
            var syncsBeforeHelper = -1;
            _system.AddSyncHelper(() => { if (syncsBeforeHelper < 0) syncsBeforeHelper = _f.Stub.Received.Count; });
            _system.SetSyncTimerTick(500);
            _system.StartSync();
            try
            {
                // Passes only once a Sync arrives after the helper's first run, showing the helper
                // runs before the tick's sync; the finally stops the timer so it does not run into
                // later tests.
                ControllerFixture.WaitUntil(() => syncsBeforeHelper >= 0 && _f.Stub.Received.Skip(syncsBeforeHelper).Any(c => (string)c["method"] == "Sync"));
            }
            finally { _system.StopSync(); }
        }

        [Fact]
        public void StationModes_ByNameAndIndex_KeepFlagsConsistent()
        {
            _system.ConfigureStation(1, "Torch A");
            _system.SetStationMode("Torch A", StationMode.Manual);
            var station = _system.Stations[1];
            Assert.True(station.ManualMode && !station.DisabledMode && !station.ProgramMode);
            _system.SetStationMode(1, StationMode.Program);
            Assert.True(station.ProgramMode && !station.ManualMode);
            // An undefined mode value, 7, leaves the station in Program.
            _system.SetStationMode(1, (StationMode)7);
            Assert.Equal(StationMode.Program, station.Mode);
            _system.StationActivate("Torch A");
            Assert.True(station.Enabled);
            _system.DisableStation("Torch A");
            Assert.True(station.DisabledMode);
            _system.SetStationMode(1, StationMode.Manual);
            // DisableAllStations sets every station to Disabled, whatever its mode before.
            _system.DisableAllStations();
            Assert.All(_system.Stations, s => Assert.Equal(StationMode.Disabled, s.Mode));
        }

        [Fact]
        public void StationNameLookup_IsExactAndTakesFirstInIndexOrder()
        {
            _system.ConfigureStation(2, "Dup");
            // Two stations share the name "Dup"; setting a mode by that name changes only the
            // lower index, 2.
            _system.ConfigureStation(3, new CuttingTool("Oxy", _system.cnc), null, "Dup");
            _system.SetStationMode("Dup", StationMode.Manual);
            Assert.Equal(StationMode.Manual, _system.Stations[2].Mode);
            Assert.Equal(StationMode.Disabled, _system.Stations[3].Mode);
            // Lookup is case-sensitive: "dup" finds no station and the call throws
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => _system.SetStationMode("dup", StationMode.Program));
        }

        [Fact]
        public void ProgramAndSpeedMask_SendCommands()
        {
            var mark = _f.Stub.Received.Count;
            _system.ExecuteSelectedPartProgram();
            _system.StopSelectedPartProgram();
            _system.ChangeSpeedMask(5, SpeedMaskType.JogSpeed);
            _f.WaitFor("ExecuteSelectedPartProgram", mark);
            _f.WaitFor("StopSelectedPartProgram", mark);
            var mask = _f.WaitFor("ChangeSpeedPotMask", mark);
            Assert.Equal(5, (int)mask["SpeedPotMask"]);
            // JogSpeed goes over the wire as MaskType 1.
            Assert.Equal(1, (int)mask["MaskType"]);
        }

        [Fact]
        public void ManualJog_SendsToggleAndMotionAsIntegers()
        {
            var mark = _f.Stub.Received.Count;
            _system.ToggleManualMode();
            _system.ManualXYMove(XYMotionCmd.Start, XYMotionCmd.UpLeft);
            _system.ManualZMoveAll(ZMotionCmd.Stop, ZMotionCmd.Down);
            // A Lifter made directly on the same cnc also sends ManualMotion, making the three
            // calls awaited below.
            new Lifter(0, _system.cnc).ManualZMove(ZMotionCmd.Start, ZMotionCmd.Up);
            _f.WaitFor("ToggleManualMode", mark);
            ControllerFixture.WaitUntil(() => _f.Stub.Received.Skip(mark).Count(c => (string)c["method"] == "ManualMotion") == 3);
            var motions = _f.Stub.Received.Skip(mark).Where(c => (string)c["method"] == "ManualMotion")
                .Select(c => (int)c["params"]["Command"] + "/" + (int)c["params"]["Direction"]);
            // In call order, Start is sent as 256 and Stop as 257, and the directions UpLeft, Down
            // and Up as 36, 113 and 112.
            Assert.Equal(new[] { "256/36", "257/113", "256/112" }, motions);
        }

        [Fact]
        public void GetAssignedIO_ParsesCommaListsIntoPoints()
        {
            _system.GetAssignedIO();
            // The stub's "3, 7" with a space and "1,2" without both parse into two points each.
            Assert.Equal(new[] { InputFunction.Preheat_Sense, InputFunction.Select_Plasma }, _system.Inputs.Keys.OrderBy(k => k).ToArray());
            Assert.Equal(new[] { OutputFunction.Torch_Up, OutputFunction.Torch_Down }, _system.Outputs.Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void GetAssignedIO_EmptyAssignment_GivesEmptyMapsWithoutWaitingOut()
        {
            // The finally restores the fixture's lists, since later tests share this stub.
            _f.Stub.AssignedInputs = _f.Stub.AssignedOutputs = "";
            try
            {
                var watch = Stopwatch.StartNew();
                _system.GetAssignedIO();
                // Empty lists must return well inside the 5 s polling limit rather than waiting
                // for points that never come.
                Assert.True(watch.ElapsedMilliseconds < 5000, "waited " + watch.ElapsedMilliseconds + " ms");
                Assert.Empty(_system.Inputs);
                Assert.Empty(_system.Outputs);
            }
            finally
            {
                _f.Stub.AssignedInputs = "3, 7";
                _f.Stub.AssignedOutputs = "1,2";
            }
        }

        [Fact]
        public void InputSetState_IsWrittenToControllerOnSync()
        {
            // Loading the IO first puts Select_Plasma in Inputs; it holds the stub's input 7,
            // which the test checks as InputPoint[7].
            _system.GetAssignedIO();
            var point = _system.Inputs[InputFunction.Select_Plasma];
            // SetState only marks Write; the state reaches the controller at the next Synchronize,
            // after which Write goes false.
            point.SetState(true);
            Assert.True(point.Write);
            _system.Synchronize();
            ControllerFixture.WaitUntil(() => !point.Write);
            Assert.True((bool)_f.Stub.Held("InputPoint[7]", "State"));
            Assert.True(point.State);
        }

        [Fact]
        public void Watchdog_UnderMono_FailsInsideItsTimerAndLeavesTheMachineRunning()
        {
            // On Windows the test returns at once and checks nothing.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return;
            Assert.Throws<EntryPointNotFoundException>(() => new Watchdogs().MouseActive());
            // The sleep lets the watchdog's timer fire; a later command still reaching the stub
            // shows its failure did not stop the machine.
            Thread.Sleep(600);
            var mark = _f.Stub.Received.Count;
            _system.StopSelectedPartProgram();
            _f.WaitFor("StopSelectedPartProgram", mark);
        }
    }
}
