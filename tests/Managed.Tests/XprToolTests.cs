/*
 * Exercises XprTool as ToolFactory builds it, wired to a PublisherDispatcher whose only subscriber
 * is a recorder. Tests push parameter and value pairs through UpdateParameter. They then check the
 * decoded state representation, CurrentData, the Newtonsoft JSON of the tool and the events the
 * recorder received. Each test gets a fresh recorder, dispatcher and tool from the constructor, so
 * event counts start at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Managed;
using Managed.Cs;
using Managed.IoT;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events;
using Managed.IoT.Publishers.Events.Tools;
using Managed.IoT.StateReps.Xpr;
using Managed.IoT.StateReps.Xpr.Error.SmartErrors;
using Managed.IoT.Tools;
using Managed.IoT.Tools.Xpr;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Managed.Tests
{
    public class XprToolTests
    {
        /// <summary>Subscriber that keeps every tool event it is handed, each through the event of its own type.</summary>
        private class Recorder : ISubscriber
        {
            public readonly List<IEventArgs> Seen = new List<IEventArgs>();
            public Dictionary<Type, List<EventHandler>> EventHandlers { get; }

            public Recorder()
            {
                // Seven event types each map to one handler, which fails the test if the event's
                // runtime type differs from its key and otherwise keeps the event in Seen.
                EventHandlers = new[] { typeof(ArcTimeEventArgs), typeof(XprStateChangeEventArgs), typeof(XprPlasmaProcessEventArgs),
                    typeof(FirmwareVersionEventArgs), typeof(ActiveXprErrorEventArgs), typeof(ClearActiveErrorEventArgs), typeof(PastXprErrorEventArgs) }
                    .ToDictionary(t => t, t => new List<EventHandler> { (s, e) => { Assert.IsType(t, e); Seen.Add((IEventArgs)e); } });
            }

            /// <summary>
            /// Filters Seen in arrival order, so asserts on arc[1] or Last() depend on the order
            /// the events were raised.
            /// </summary>
            public List<T> Of<T>() => Seen.OfType<T>().ToList();
        }

        private readonly Recorder _recorder = new Recorder();
        private readonly XprTool _tool;
        private XprStateRepresentation State => (XprStateRepresentation)_tool.State;

        public XprToolTests()
        {
            // as DataCacheConnection does: dispatcher, subscribers, then the station's tool
            var dispatcher = new PublisherDispatcher("SN-42", new SystemTime());
            // Registering before MakeTool puts the recorder in place before the tool exists, so no
            // event it raises is missed.
            dispatcher.RegisterEventSubscriber(_recorder);
            _tool = (XprTool)ToolFactory.MakeTool(ToolSelections.XPR, 0, FieldBusState.OPERATIONAL, dispatcher);
        }

        /// <summary>
        /// Pairs alternate a PSParameter and an int and are applied in the order given; an odd
        /// count makes pairs[i + 1] throw IndexOutOfRangeException.
        /// </summary>
        private void Push(params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                _tool.UpdateParameter((PSParameter)pairs[i], (int)pairs[i + 1]);
        }

        /// <summary>
        /// Relies on per-slot parameters being consecutive in the enum: Slot(DP_PastError1, 10) is
        /// DP_PastError1 + 9.
        /// </summary>
        private static PSParameter Slot(PSParameter first, int slot) => first + slot - 1;

        [Fact]
        public void ParametersBecomeStateAndEvents()
        {
            Push(PSParameter.DP_Inductor1Temp, 451, PSParameter.DP_Inductor5Temp, 455, PSParameter.DP_Inductor6Temp, 456,
                PSParameter.DP_BusVoltage, 3000, PSParameter.DP_TransformerTemp, 456,
                PSParameter.SP_MajorMainControlRev, (int)'B', PSParameter.SP_MinorMainControlRev, 3,
                PSParameter.SP_MaxParams, (int)XPRState.SteadyState, PSParameter.DP_Process, 101,
                PSParameter.DP_ArcTime, 100, PSParameter.DP_ArcTime, 160);

            // Raw temperatures are tenths of a degree: 451 becomes 45.1 and the transformer's 456
            // becomes 45.6.
            Assert.Equal(new[] { 45.1, 45.5, 45.6, 45.6 },
                new[] { State.Temps.Ind1, State.Temps.Ind5, State.Temps.Ind6, State.Temps.Xfmr });
            Assert.Equal(3000, _tool.CurrentData[PSParameter.DP_BusVoltage]);
            var main = ((XprVersions)State.Versions).Main;
            Assert.Equal("B", main.Major);
            Assert.Equal(3, main.Minor);
            Assert.Equal("Steady state", State.SystemState);
            Assert.Equal(101, State.Process.Id);
            Assert.Equal(160, _tool.ArcTime);

            // Two firmware events are expected, one per revision push, both carrying Major "B"
            // from the pushed (int)'B'.
            Assert.Equal(new[] { "B", "B" }, _recorder.Of<FirmwareVersionEventArgs>().Select(e => (string)e.JsonContent["Major"]));
            Assert.Equal("Steady state", _recorder.Of<XprStateChangeEventArgs>().Single().State);
            Assert.Equal(101, _recorder.Of<XprPlasmaProcessEventArgs>().Single().Process.Id);
            var arc = _recorder.Of<ArcTimeEventArgs>();
            // The first arc time is initial with delta 0; the second gives 160 - 100 = 60 and is
            // not initial.
            Assert.Equal(new[] { "100/0/True", "160/60/False" }, arc.Select(a => $"{a.ArcTime}/{a.ArcTimeDelta}/{a.Initial}"));
            Assert.Equal("Metric", (string)arc[1].JsonContent["Units"]);
            // Every recorded event carries the dispatcher's serial number and a GUID.
            Assert.All(_recorder.Seen, e => Assert.Equal("SN-42", e.CncSerialNumber));
            Assert.All(_recorder.Seen, e => Assert.NotNull(e.GUID));

            var json = JObject.FromObject(_tool);
            Assert.Equal(1, (int)json["ToolId"]);
            Assert.Equal(45.6, (double)json["State"]["Temps"]["xfmr"]);
        }

        [Fact]
        public void StatesWithTheSameReadingsAreEqualUntilTheTransformerTemperatureDiffers()
        {
            var other = (XprTool)ToolFactory.MakeTool(ToolSelections.XPR, 0, FieldBusState.OPERATIONAL, new PublisherDispatcher("SN-42", new SystemTime()));
            foreach (var tool in new[] { _tool, other })
                tool.UpdateParameter(PSParameter.DP_TransformerTemp, 456);
            // Equality goes by readings, not identity: two separate tools given the same
            // transformer temperature have equal states.
            Assert.True(State.Equals(other.State));

            other.UpdateParameter(PSParameter.DP_TransformerTemp, 457);
            // One tenth of a degree, 456 against 457, makes the Temps, and so the whole states,
            // unequal.
            Assert.False(State.Temps.Equals(((XprStateRepresentation)other.State).Temps));
            Assert.False(State.Equals(other.State));
        }

        [Fact]
        public void ErrorsAreDecodedWithTheirSmartFields()
        {
            Push(PSParameter.DP_ActiveErrors, 1, PSParameter.DP_ActiveError1, (int)XprErrorEnum.OverTempCh1,
                PSParameter.DP_ActiveError1Timestamp, 1234, PSParameter.DP_ActiveError1Smart1, 95, PSParameter.DP_ActiveError1Smart2, 90);

            var active = State.ActiveErrors[0];
            Assert.Equal(XprErrorEnum.OverTempCh1, active.Id);
            // Details is built from the two smart values, 95 and 90, as temperature and limit in
            // degrees C; the second field is the one flagged as the limit.
            Assert.Equal("temp:95C lim:90C", active.Details);
            Assert.Equal(new[] { "95/False", "90/True" },
                active.SmartErrors.Cast<MeasurementXprSmartErrorField>().Select(f => $"{f.Value}/{f.Limit}"));
            // Assert.Same shows that the event, and the ClearActiveError list below, hold the very
            // object in State rather than a copy.
            Assert.Same(active, _recorder.Of<ActiveXprErrorEventArgs>().Single().Error);
            Assert.Same(active, _recorder.Of<ClearActiveErrorEventArgs>().Single().ActiveErrors.Single());

            // history: slot 2 is kept, slot 10 lies past the 8 kept slots and is left undecoded
            Push(PSParameter.DP_ErrorHistory, 10);
            foreach (int slot in new[] { 2, 10 })
                Push(Slot(PSParameter.DP_PastError1, slot), (int)XprErrorEnum.IgniteTimeout, Slot(PSParameter.DP_PastError1Timestamp, slot), 77,
                    Slot(PSParameter.DP_PastError1Smart1, slot), 5, Slot(PSParameter.DP_PastError1Smart2, slot), 0);
            // The count keeps the raw 10 while ErrorHistory stays at 8 slots; slot 2 lands at
            // zero-based index 1, and only it raises a past-error event.
            Assert.Equal(10, State.NumberOfPastErrors);
            Assert.Equal(1, State.NumberOfActiveErrors);
            Assert.Equal(XprErrorEnum.IgniteTimeout, State.ErrorHistory[1].Id);
            Assert.Equal(8, State.ErrorHistory.Count);
            Assert.Equal(XprErrorEnum.IgniteTimeout, _recorder.Of<PastXprErrorEventArgs>().Single().Error.Id);
            // The serialised history has one entry, so empty slots are left out of the JSON though
            // the list still holds 8.
            Assert.Single(JObject.FromObject(_tool)["ErrorHistory"]);

            // the history empties: the emptied slots go and a past-error event without an error is raised
            Push(PSParameter.DP_ErrorHistory, 0);
            // Assert.All also passes on an empty list, so this line alone does not show the slots
            // remain.
            Assert.All(State.ErrorHistory, Assert.Null);
            var cleared = _recorder.Of<PastXprErrorEventArgs>().Last();
            Assert.Null(cleared.Error);
            Assert.Empty(cleared.JsonContent);
        }

        [Fact]
        public void AFlagErrorSentAgainIsOneEvent()
        {
            for (int i = 0; i < 2; i++)
                Push(PSParameter.DP_ActiveErrors, 1, PSParameter.DP_ActiveError1, (int)XprErrorEnum.DCDuringPreflow,
                    PSParameter.DP_ActiveError1Timestamp, 50, PSParameter.DP_ActiveError1Smart1, 0b101, PSParameter.DP_ActiveError1Smart2, 0);

            // 0b101 is 5, with bits 0 and 2 set, which the test expects as Chopper1Current and
            // Chopper3Current true and Chopper2Current false.
            var flags = ((FlagXprSmartErrorField)State.ActiveErrors[0].SmartErrors.Single()).Flags;
            Assert.Equal(new[] { true, false, true }, new[] { flags["Chopper1Current"], flags["Chopper2Current"], flags["Chopper3Current"] });
            // Pushing the same error twice raises a single active-error event.
            Assert.Single(_recorder.Of<ActiveXprErrorEventArgs>());
        }
    }
}
