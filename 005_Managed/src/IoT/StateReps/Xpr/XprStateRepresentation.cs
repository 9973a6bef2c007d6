/*
 * Keeps the latest readings of one XPR plasma power supply, including gas lines, coolant, valves,
 * firmware versions and error lists. Selected changes become events for the publisher dispatcher,
 * which the object registers with at construction: arc-time growth, a new process, a state change
 * and error counts dropping to zero. Error slots fill piecewise. The caller stores each raw value
 * in CurrentData, then calls ErrorHistoryParameterUpdate or ActiveErrorParameterUpdate. These
 * track in _parameterUpdated which of a slot's four values (code, timestamp, Smart1, Smart2) have
 * arrived and build an XprError once the slot is complete, or from the code alone outside
 * multi-mailbox mode.
 */
using Managed.IoT.Converters;
using Managed.IoT.Process.Emissions;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.Tools;
using Managed.IoT.StateReps.Utilities;
using Managed.IoT.StateReps.Xpr.Error;
using Managed.IoT.StateReps.Xpr.GasLine;
using Managed.IoT.Tools.Xpr.Error.SmartErrors;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprStateRepresentation : IStateRepresentation, IEventProvider
    {
        public Guid ToolGuid { get; }

        public event EventHandler OnActiveError;
        public event EventHandler OnActiveErrorCleared;
        public event EventHandler OnPastError;
        public event EventHandler OnArcTime;
        public event EventHandler OnPlasmaProcessChange;
        public event EventHandler OnXprStateChange;

        /// <summary>
        /// Hash codes of errors already announced. An error whose hash is still present raises no
        /// second OnPastError or OnActiveError. The history set holds 32 entries and the active set
        /// 1024.
        /// </summary>
        private FixedSizeHashSet<int> _sentErrorHistoryEvents;
        private FixedSizeHashSet<int> _sentActiveErrorEvents;
        /// <summary>
        /// Arrival flags for the error parameters. The constructor fills every key in advance, so
        /// the AllParamsUpdated lookups never miss a key.
        /// </summary>
        private Dictionary<PSParameter, bool> _parameterUpdated;

        /// <summary>
        /// Stays -1 until the first count arrives; the getter reports that as 0.
        /// </summary>
        private int _numberOfActiveErrors;
        [JsonIgnore]
        public int NumberOfActiveErrors
        {
            get
            {
                return Math.Max(_numberOfActiveErrors, 0);
            }
            set
            {
                // A drop to 0 from any other value, the initial -1 included, raises OnActiveError
                // with a null error to signal that none are active.
                if (value == 0 && _numberOfActiveErrors != value)
                {
                    OnActiveError?.Invoke(this, new ActiveXprErrorEventArgs(ToolGuid, null));
                }
                _numberOfActiveErrors = value;
                // Empties the slots at and past the new count, capped at eight. A count of 3 nulls
                // slots 3 to 7, a count of 10 clears nothing, and the clamped getter makes a
                // negative count clear all eight.
                for (int i = Math.Min(NumberOfActiveErrors, 8); i < ActiveErrors.Count; i++)
                {
                    ActiveErrors[i] = null;
                }
            }
        }

        private int _numberOfPastErrors;
        [JsonIgnore]
        public int NumberOfPastErrors
        {
            get
            {
                return Math.Max(_numberOfPastErrors, 0);
            }
            set
            {
                // Same rule as NumberOfActiveErrors, applied to the error history and OnPastError.
                if (value == 0 && _numberOfPastErrors != value)
                {
                    OnPastError?.Invoke(this, new PastXprErrorEventArgs(ToolGuid, null));
                }
                _numberOfPastErrors = value;
                for (int i = Math.Min(NumberOfPastErrors, 8); i < ErrorHistory.Count; i++)
                {
                    ErrorHistory[i] = null;
                }
            }
        }

        [JsonConverter(typeof(IgnoreNullsInEnumerableNonMapsJsonConverter))]
        public List<XprError> ActiveErrors;
        public string APIPAddr;
        public XprGasLine Ar;
        private int _arcTime;
        public XprChopper Chopper1;
        public XprChopper Chopper2;
        public double CoolantFlow;
        public string CoolantLevel;
        public double CoolantTemp;
        [JsonIgnore]
        public Dictionary<PSParameter, double> CurrentData;
        public double DisplayCurrent;
        public int EcatCommandID;
        [JsonConverter(typeof(IgnoreNullsInEnumerableNonMapsJsonConverter))]
        public List<XprError> ErrorHistory;
        public XprGasLine F5;
        public XprFanSpeeds FanSpeeds;
        [JsonConverter(typeof(StringEnumConverter))]
        public FieldBusState FieldBusNetworkState;
        public XprGasLine H2;
        public XprGasLine H2O;
        public string IO;
        public string IPAddr;
        public XprGasLine LineA;
        public XprGasLine LineB;
        public string MacAddress;
        public XprGasLine N2;
        public int OnTime;
        public int OutletPressure;
        private XprProcess _process;
        public XprGasLine Shield;
        private string _systemState;
        public string SystemType;
        public XprTemperatures Temps;
        public int UTCTime;
        public string ValveStates;

        public int ArcTime
        {
            get
            {
                return _arcTime;
            }
            set
            {
                int oldTime = _arcTime;
                _arcTime = value;
                // int.MinValue marks an arc time never reported. The first real value after it
                // raises the event with delta 0 and a final argument of true. Later values raise
                // it only when they grow: 1000 then 1060 passes a delta of 60, while a smaller or
                // equal value is stored silently.
                if (oldTime != int.MinValue)
                {
                    int deltaTime = _arcTime - oldTime;
                    if (deltaTime > 0)
                    {
                        OnArcTime?.Invoke(this, new ArcTimeEventArgs(ToolGuid, "XPR", _arcTime, deltaTime, EmissionsInformation, false));
                    }
                }
                else
                {
                    OnArcTime?.Invoke(this, new ArcTimeEventArgs(ToolGuid, "XPR", _arcTime, 0, EmissionsInformation, true));
                }
            }
        }

        public string OperatorID
        {
            get
            {
                // OPERATIONAL or SAFE yields "EtherCAT", any other state "No User"; Equals
                // compares this derived value as well.
                return (FieldBusNetworkState == FieldBusState.OPERATIONAL ||
                    FieldBusNetworkState == FieldBusState.SAFE) ?
                        "EtherCAT" : "No User";
            }
        }

        public XprProcess Process
        {
            get
            {
                return _process;
            }
            set
            {
                _process = value;
                // The value must not be null, since its Id is read here. Any non-zero id raises
                // the event, even when the same process is assigned again.
                if(_process.Id != 0)
                {
                    OnPlasmaProcessChange?.Invoke(this, new XprPlasmaProcessEventArgs(ToolGuid, _process));
                }
            }
        }

        public string SystemID
        {
            get
            {
                // Follows the same fieldbus rule as OperatorID, yielding "XPR" or "None".
                return (FieldBusNetworkState == FieldBusState.OPERATIONAL ||
                    FieldBusNetworkState == FieldBusState.SAFE) ?
                        "XPR" : "None";
            }
        }

        public string SystemState
        {
            get
            {
                return _systemState;
            }
            set
            {
                // Only a real change raises OnXprStateChange. The field starts null, so the first
                // non-null assignment counts as a change.
                if (value != _systemState)
                {
                    _systemState = value;
                    OnXprStateChange?.Invoke(this, new XprStateChangeEventArgs(ToolGuid, _systemState));
                }
            }
        }

        public IFirmwareVersion Versions { get; }

        public DateTime Timestamp
        {
            get
            {
                // Read fresh on each access as local time, not a stored reading time.
                return DateTime.Now;
            }
        }

        [JsonIgnore]
        public EmissionsProcessInformation EmissionsInformation { get; set; }

        [JsonIgnore]
        public Dictionary<Type, List<System.Reflection.EventInfo>> Events { get; }

        /// <summary>
        /// One row of 39 integers in a fixed order. Each index carries its meaning, so inserting or
        /// moving a value shifts every later index.
        /// </summary>
        public int[][] Schematic
        {
            get
            {
                // The reversal makes the first character of ValveStates bit 0: "100000000000"
                // becomes "000000000001", which is 1. Characters other than 0 and 1 make
                // Convert.ToInt32 throw.
                string reverse = new string(ValveStates.Reverse().ToArray());
                return new[]{
                    new[] {
                        (int) LineA.Type, (int) LineB.Type, (int) Shield.Type,      //Line Type
                        LineA.In, LineB.In, Shield.In,                              //Pressure In
                        LineA.Out, LineB.Out, Shield.Out,                           //Pressure Out
                        LineA.Duty, LineB.Duty, Shield.Duty,                        //Line Usage
                        N2.In, Ar.In, H2.In, N2.Out, Ar.Out, H2.Out, N2.Duty, Ar.Duty, H2.Duty, //N2, Ar, H2 gasses
                        H2O.In, F5.In, H2O.Out, F5.Out, H2O.Duty, F5.Duty,          //H2O and F5 Gasses
                        OutletPressure,                                             //Gas Console outlet pressure
                        Convert.ToInt32(reverse, 2),                                //switches and sensors
                        0,                                                          //wii[104] place holder value
                        0,                                                          //wii[105] place holder value
                        LineA.Set, LineB.Set, Shield.Set,                           //Xpert controller
                        F5.Set, H2O.Set, N2.Set, Ar.Set, H2.Set                     //Additional xpert controllers

                    }
                };
            }
        }

        public XprStateRepresentation(Guid toolId, IPublisherDispatcher publisherDispatcher)
        {
            ToolGuid = toolId;
            _sentActiveErrorEvents = new FixedSizeHashSet<int>(1024);
            _sentErrorHistoryEvents = new FixedSizeHashSet<int>(32);
            // -1 marks counts not yet reported, so a first count of 0 still counts as a change in
            // the setters.
            _numberOfActiveErrors = -1;
            _numberOfPastErrors = -1;

            // Eight slots, all empty. The update methods write into them by slot number, and the
            // count setters null out the tail.
            ActiveErrors = new List<XprError> { null, null, null, null, null, null, null, null }; //empty
            APIPAddr = "192.168.0.1";
            Ar = new XprGasLine(false);
            // Sets the never-reported marker. The old value is still 0 here, so the negative delta
            // raises no event.
            ArcTime = int.MinValue;
            Chopper1 = new XprChopper(true);
            Chopper2 = new XprChopper(false);
            CoolantFlow = 0.0;
            CoolantLevel = "";
            CoolantTemp = 0.0;
            DisplayCurrent = 0.0;
            EcatCommandID = 0;
            ErrorHistory = new List<XprError> { null, null, null, null, null, null, null, null }; //empty
            F5 = new XprGasLine(false);
            FanSpeeds = new XprFanSpeeds();
            FieldBusNetworkState = FieldBusState.OPERATIONAL;
            H2 = new XprGasLine(false);
            H2O = new XprGasLine(false);
            IO = "00000000000000000";
            IPAddr = "127.0.0.1";
            // Only LineA, LineB and Shield are built changeable, so only their gas type is
            // serialized.
            LineA = new XprGasLine(true);
            LineB = new XprGasLine(true);
            MacAddress = "";
            N2 = new XprGasLine(false);
            OnTime = 0;
            OutletPressure = 0;
            // Goes through the setter, and id 0 raises no event.
            Process = new XprProcess();
            Shield = new XprGasLine(true);
            SystemType = "XPR300";
            Temps = new XprTemperatures();
            UTCTime = 0;
            ValveStates = "000000000000";
            Versions = new XprVersions(publisherDispatcher);
            EmissionsInformation = EmissionsProcessInformation.InitialInstance;
            CurrentData = new Dictionary<PSParameter, double>();

            _parameterUpdated = new Dictionary<PSParameter, bool>();
            // Every flag of both error ranges starts false. History keys run from DP_PastError1 to
            // 31 past DP_PastError1Smart2, and active keys start one value before DP_ActiveError1.
            for (int i = (int)PSParameter.DP_PastError1; i <= (int)PSParameter.DP_PastError1Smart2 + 31; i++)
            {
                _parameterUpdated[(PSParameter)i] = false;
            }

            for (int i = (int)PSParameter.DP_ActiveError1 - 1; i <= (int)PSParameter.DP_ActiveError1Smart2 + 31; i++)
            {
                _parameterUpdated[(PSParameter)i] = false;
            }

            // Maps each event-args type to the event that carries it, looked up by reflection from
            // the event names.
            Events = new Dictionary<Type, List<System.Reflection.EventInfo>>
            {
                {
                    typeof(ArcTimeEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnArcTime))
                    }
                },
                {
                    typeof(XprPlasmaProcessEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnPlasmaProcessChange))
                    }
                },
                {
                    typeof(XprStateChangeEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnXprStateChange))
                    }
                },
                {
                    typeof(ActiveXprErrorEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnActiveError))
                    }
                },
                {
                    typeof(ClearActiveErrorEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnActiveErrorCleared))
                    }
                },
                {
                    typeof(PastXprErrorEventArgs),
                    new List<System.Reflection.EventInfo>
                    {
                        GetType().GetEvent(nameof(OnPastError))
                    }
                }
            };

            // Registration comes last, so the dispatcher receives an object whose fields and
            // Events map are already set.
            publisherDispatcher.RegisterEventProvider(this);
        }

        /// <summary>
        /// The caller must store the value in CurrentData first, because it is read from there. The
        /// parameter must lie at or above DP_PastError1, since C# % keeps the sign of a negative
        /// difference.
        /// </summary>
        public void ErrorHistoryParameterUpdate(PSParameter parameter, int value, bool multimailboxMode)
        {
            _parameterUpdated[parameter] = true;
            // Parameters 32 apart share a slot: DP_PastError1 + 3 and the value 32 above it both
            // map to slot 3. Slots 8 and up are flagged but otherwise ignored.
            int errorNum = ((int)parameter - (int)PSParameter.DP_PastError1) % 32;
            if (errorNum >= ErrorHistory.Count)
                return;

            XprError error = null;

            // Once all four parts are flagged, the full error is built and the flags reset, so the
            // next record needs four fresh updates. Outside multi-mailbox mode the code alone
            // yields an error with timestamp -1 and zero smart data. In multi-mailbox mode an
            // incomplete slot yields nothing.
            if (AllParamsUpdatedForErrorHistory(errorNum))
            {
                error = XprErrorFactory.CreateError(
                    (int)CurrentData[PSParameter.DP_PastError1 + errorNum],
                    (int)CurrentData[PSParameter.DP_PastError1Timestamp + errorNum],
                    (int)CurrentData[PSParameter.DP_PastError1Smart1 + errorNum],
                    (int)CurrentData[PSParameter.DP_PastError1Smart2 + errorNum]
                );
                ClearErrorHistoryUpdated(errorNum);
            }
            else if (!multimailboxMode)
            {
                error = XprErrorFactory.CreateError(
                    (int)CurrentData[PSParameter.DP_PastError1 + errorNum],
                    -1,
                    0,
                    0);
            }

            // An error equal to the slot's current one is skipped. A new one is stored and
            // announced once per hash code.
            if (error != null && !error.Equals(ErrorHistory[errorNum]))
            {
                ErrorHistory[errorNum] = error;

                if (!_sentErrorHistoryEvents.Contains(error.GetHashCode()))
                {
                    _sentErrorHistoryEvents.Add(error.GetHashCode());
                    OnPastError?.Invoke(this, new PastXprErrorEventArgs(ToolGuid, error));
                }
            }
        }

        /// <summary>
        /// Uses the same slot mapping and CurrentData precondition as ErrorHistoryParameterUpdate,
        /// but active errors also respect NumberOfActiveErrors.
        /// </summary>
        public void ActiveErrorParameterUpdate(PSParameter parameter, int value, bool multimailboxMode)
        {
            _parameterUpdated[parameter] = true;
            int errorNum = ((int)parameter - (int)PSParameter.DP_ActiveError1) % 32;
            if (errorNum >= ActiveErrors.Count)
                return;

            XprError error = null;
            if (multimailboxMode)
            {
                // A complete slot beyond the reported count is not built and keeps its flags. It
                // is then built on the next parameter for that slot after the count rises.
                if (AllParamsUpdatedForActiveErrors(errorNum) && errorNum < NumberOfActiveErrors)
                {
                    error = XprErrorFactory.CreateError(
                        (int)CurrentData[PSParameter.DP_ActiveError1 + errorNum],
                        (int)CurrentData[PSParameter.DP_ActiveError1Timestamp + errorNum],
                        (int)CurrentData[PSParameter.DP_ActiveError1Smart1 + errorNum],
                        (int)CurrentData[PSParameter.DP_ActiveError1Smart2 + errorNum]
                    );
                    ClearActiveErrorUpdated(errorNum);
                }
            }
            else
            {
                int errorData = (int)CurrentData[PSParameter.DP_ActiveError1 + errorNum];
                // Codes 0 and NoError mean an empty slot; they yield no error and leave the stored
                // one in place.
                if (errorData != 0 && errorData != (int)Cs.XprErrorEnum.NoError)
                {
                    error = XprErrorFactory.CreateError(
                        errorData,
                        -1,
                        0,
                        0);
                }
            }

            if (error != null)
            {
                // Unlike the history, the slot is overwritten even when the error is unchanged.
                ActiveErrors[errorNum] = error;
                // Filling the last reported slot, such as slot 2 when the count is 3, publishes
                // the current non-null errors through OnActiveErrorCleared. The raw field is used,
                // so the initial -1 never matches.
                if (errorNum + 1 == _numberOfActiveErrors)
                {
                    var clearActiveErrorEventArgs = new ClearActiveErrorEventArgs(ToolGuid, ActiveErrors.Where(ae => ae != null).ToList());
                    OnActiveErrorCleared?.Invoke(this, clearActiveErrorEventArgs);
                }
                if (!_sentActiveErrorEvents.Contains(error.GetHashCode()))
                {
                    _sentActiveErrorEvents.Add(error.GetHashCode());
                    OnActiveError?.Invoke(this, new ActiveXprErrorEventArgs(ToolGuid, error));
                }
            }
        }

        /// <summary>
        /// Resets one slot's four arrival flags. The Clear and AllParamsUpdated helpers address the
        /// same offset in the code, timestamp, Smart1 and Smart2 ranges.
        /// </summary>
        private void ClearErrorHistoryUpdated(int errorNum)
        {
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1 + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Timestamp + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Smart1 + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Smart2 + errorNum)] = false;
        }

        private void ClearActiveErrorUpdated(int errorNum)
        {
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1 + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Timestamp + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Smart1 + errorNum)] = false;
            _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Smart2 + errorNum)] = false;
        }

        /// <summary>
        /// True only when the slot's code, timestamp and both smart values have all arrived since
        /// the last reset.
        /// </summary>
        private bool AllParamsUpdatedForErrorHistory(int errorNum)
        {
            return _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1 + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Timestamp + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Smart1 + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_PastError1Smart2 + errorNum)];
        }

        private bool AllParamsUpdatedForActiveErrors(int errorNum)
        {
            return _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1 + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Timestamp + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Smart1 + errorNum)]
                && _parameterUpdated[(PSParameter)((int)PSParameter.DP_ActiveError1Smart2 + errorNum)];
        }

        /// <summary>
        /// Compares readings field by field, and the error lists element by element, with an empty
        /// slot matching only an empty slot. It also compares the derived OperatorID and SystemID.
        /// ToolGuid, UTCTime, SystemType, CurrentData, EmissionsInformation and the error counts
        /// are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj.GetType() == typeof(XprStateRepresentation))
            {
                var comparable = (XprStateRepresentation)obj;
                if (comparable.ActiveErrors.SequenceEqual(ActiveErrors) &&
                    comparable.APIPAddr == APIPAddr &&
                    comparable.Ar.Equals(Ar) &&
                    comparable.ArcTime == ArcTime &&
                    comparable.Chopper1.Equals(Chopper1) &&
                    comparable.Chopper2.Equals(Chopper2) &&
                    comparable.CoolantFlow == CoolantFlow &&
                    comparable.CoolantLevel == CoolantLevel &&
                    comparable.CoolantTemp == CoolantTemp &&
                    comparable.DisplayCurrent == DisplayCurrent &&
                    comparable.EcatCommandID == EcatCommandID &&
                    comparable.ErrorHistory.SequenceEqual(ErrorHistory) &&
                    comparable.F5.Equals(F5) &&
                    comparable.FanSpeeds.Equals(FanSpeeds) &&
                    comparable.FieldBusNetworkState == FieldBusNetworkState &&
                    comparable.H2.Equals(H2) &&
                    comparable.H2O.Equals(H2O) &&
                    comparable.IO == IO &&
                    comparable.IPAddr == IPAddr &&
                    comparable.LineA.Equals(LineA) &&
                    comparable.LineB.Equals(LineB) &&
                    comparable.N2.Equals(N2) &&
                    comparable.OnTime == OnTime &&
                    comparable.OperatorID == OperatorID &&
                    comparable.OutletPressure == OutletPressure &&
                    comparable.Process.Equals(Process) &&
                    comparable.Shield.Equals(Shield) &&
                    comparable.SystemID == SystemID &&
                    comparable.SystemState == SystemState &&
                    comparable.Temps.Equals(Temps) &&
                    comparable.ValveStates == ValveStates &&
                    comparable.Versions.Equals(Versions) &&
                    comparable.MacAddress == MacAddress
                    )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The hash comes from ToolGuid alone, so it stays fixed as readings change.
        /// </summary>
        public override int GetHashCode()
        {
            return ToolGuid.GetHashCode();
        }
    }
}
