/*
 * Turns raw power-supply parameter readings into typed fields on an XPR tool's state
 * representation. ConvertData first records the raw value in the state's CurrentData. If the
 * parameter has a setter in _mappingdict, it runs the value through the matching static converter
 * in _dataConverterLookupTable, or through the identity converter if there is none, and hands the
 * result to that setter. Parameters that fall in the past-error or active-error ranges are then
 * passed, still raw, to the state's error-update methods together with the tool's
 * MultimailboxMode. Every setter writes into the one state object taken from the tool when the
 * converter is built.
 */
using Managed.IoT.StateReps.Xpr;
using Managed.IoT.StateReps.Xpr.GasLine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Managed.IoT.Tools
{
    public class XprDataConverter : IToolDataConverter
    {
        /// <summary>
        /// Kept so that ConvertData can read MultimailboxMode at call time when it forwards error
        /// parameters.
        /// </summary>
        private Managed.IoT.Tools.Xpr.XprTool _tool;
        /// <summary>
        /// Cast from tool.State once in the constructor; if State is not an XprStateRepresentation,
        /// the cast throws and construction fails.
        /// </summary>
        private Managed.IoT.StateReps.Xpr.XprStateRepresentation _xprStateRepresentation;
        /// <summary>
        /// Maps each parameter to a lambda that writes one converted value into the state; a
        /// parameter missing here is only recorded raw in CurrentData.
        /// </summary>
        private Dictionary<PSParameter, _psparamToXprStateRepresentationDelegate> _mappingdict;
        public XprDataConverter(Managed.IoT.Tools.Xpr.XprTool tool)
        {
            _tool = tool;
            _xprStateRepresentation = (XprStateRepresentation)tool.State;
            // Each setter's cast has to match what its converter returns, or the raw value if it
            // has no converter. For example, DP_SystemState casts to string because
            // SystemStateConverter returns text, and the voltage setters cast to double because
            // ScaleDownBy10Converter divides by 10.0. Some targets are written by more than one
            // parameter: ArcTime by DP_ArcTime and DP_ArcOnTime, OnTime by DP_OnTime and
            // DP_SystemOnTime, and Chopper1.Set by DP_Chopper1Setpoint and PP_CurrentSetpoint. For
            // these, the value that arrives last stays.
            _mappingdict = new Dictionary<PSParameter, _psparamToXprStateRepresentationDelegate>
            {
                [PSParameter.SP_MajorMainControlRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Main.Major = (string)d,
                [PSParameter.SP_MajorTorchConnectRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Tcc.Major = (string)d,
                [PSParameter.SP_MajorGasConnectRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Gcc.Major = (string)d,
                [PSParameter.SP_MajorChopper1Rev] = d => ((XprVersions)_xprStateRepresentation.Versions).Ch1.Major = (string)d,
                [PSParameter.SP_MajorChopper2Rev] = d => ((XprVersions)_xprStateRepresentation.Versions).Ch2.Major = (string)d,
                [PSParameter.SP_WirelessRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Wifi = (int)d,
                [PSParameter.SP_MinorMainControlRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Main.Minor = (int)d,
                [PSParameter.SP_MinorTorchConnectRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Tcc.Minor = (int)d,
                [PSParameter.SP_MinorGasConnectRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Gcc.Minor = (int)d,
                [PSParameter.SP_MinorChopper1Rev] = d => ((XprVersions)_xprStateRepresentation.Versions).Ch1.Minor = (int)d,
                [PSParameter.SP_MinorChopper2Rev] = d => ((XprVersions)_xprStateRepresentation.Versions).Ch2.Minor = (int)d,
                [PSParameter.SP_ProcessDatabaseRev] = d => ((XprVersions)_xprStateRepresentation.Versions).Pdb = (string)d,
                [PSParameter.SP_Wifi_Mac] = d => _xprStateRepresentation.MacAddress = (string)d,
                [PSParameter.DP_SystemState] = d => _xprStateRepresentation.SystemState = (string)d,
                [PSParameter.DP_Chopper1BusVoltage] = d => _xprStateRepresentation.Chopper1.BusV = (double)d,
                [PSParameter.DP_Chopper1ArcVoltage] = d => _xprStateRepresentation.Chopper1.ArcV = (double)d,
                [PSParameter.DP_Chopper1DCOut] = d => _xprStateRepresentation.Chopper1.Out = (int)d,
                [PSParameter.DP_Chopper2DCOut] = d => _xprStateRepresentation.Chopper2.Out = (int)d,
                [PSParameter.DP_Chopper1Setpoint] = d => _xprStateRepresentation.Chopper1.Set = (int)d,
                [PSParameter.DP_Chopper2Setpoint] = d => _xprStateRepresentation.Chopper2.Set = (int)d,
                [PSParameter.DP_LineAType] = d => _xprStateRepresentation.LineA.Type = (XPRGasType)d,
                [PSParameter.DP_LineBType] = d => _xprStateRepresentation.LineB.Type = (XPRGasType)d,
                [PSParameter.DP_ShieldType] = d => _xprStateRepresentation.Shield.Type = (XPRGasType)d,
                [PSParameter.DP_LineASetpoint] = d => _xprStateRepresentation.LineA.Set = (int)d,
                [PSParameter.DP_LineBSetpoint] = d => _xprStateRepresentation.LineB.Set = (int)d,
                [PSParameter.DP_ShieldSetpoint] = d => _xprStateRepresentation.Shield.Set = (int)d,
                [PSParameter.DP_ArSetpoint] = d => _xprStateRepresentation.Ar.Set = (int)d,
                [PSParameter.DP_H2Setpoint] = d => _xprStateRepresentation.H2.Set = (int)d,
                [PSParameter.DP_N2Setpoint] = d => _xprStateRepresentation.N2.Set = (int)d,
                [PSParameter.DP_H2OSetpoint] = d => _xprStateRepresentation.H2O.Set = (int)d,
                [PSParameter.DP_F5Setpoint] = d => _xprStateRepresentation.F5.Set = (int)d,
                [PSParameter.DP_LineAOutput] = d => _xprStateRepresentation.LineA.Out = (int)d,
                [PSParameter.DP_LineBOutput] = d => _xprStateRepresentation.LineB.Out = (int)d,
                [PSParameter.DP_ShieldOutput] = d => _xprStateRepresentation.Shield.Out = (int)d,
                [PSParameter.DP_ArOutput] = d => _xprStateRepresentation.Ar.Out = (int)d,
                [PSParameter.DP_H2Output] = d => _xprStateRepresentation.H2.Out = (int)d,
                [PSParameter.DP_N2Output] = d => _xprStateRepresentation.N2.Out = (int)d,
                [PSParameter.DP_H2OOutput] = d => _xprStateRepresentation.H2O.Out = (int)d,
                [PSParameter.DP_F5Output] = d => _xprStateRepresentation.F5.Out = (int)d,
                [PSParameter.DP_ShieldInlet] = d => _xprStateRepresentation.Shield.In = (int)d,
                [PSParameter.DP_ArInlet] = d => _xprStateRepresentation.Ar.In = (int)d,
                [PSParameter.DP_H2Inlet] = d => _xprStateRepresentation.H2.In = (int)d,
                [PSParameter.DP_N2Inlet] = d => _xprStateRepresentation.N2.In = (int)d,
                [PSParameter.DP_H2OInlet] = d => _xprStateRepresentation.H2O.In = (int)d,
                [PSParameter.DP_F5Inlet] = d => _xprStateRepresentation.F5.In = (int)d,
                [PSParameter.DP_LineADuty] = d => _xprStateRepresentation.LineA.Duty = (int)d,
                [PSParameter.DP_LineBDuty] = d => _xprStateRepresentation.LineB.Duty = (int)d,
                [PSParameter.DP_ShieldDuty] = d => _xprStateRepresentation.Shield.Duty = (int)d,
                [PSParameter.DP_ArDuty] = d => _xprStateRepresentation.Ar.Duty = (int)d,
                [PSParameter.DP_H2Duty] = d => _xprStateRepresentation.H2.Duty = (int)d,
                [PSParameter.DP_N2Duty] = d => _xprStateRepresentation.N2.Duty = (int)d,
                [PSParameter.DP_H2ODuty] = d => _xprStateRepresentation.H2O.Duty = (int)d,
                [PSParameter.DP_F5Duty] = d => _xprStateRepresentation.F5.Duty = (int)d,
                [PSParameter.DP_OutletPressure] = d => _xprStateRepresentation.OutletPressure = (int)d,
                [PSParameter.DP_ValveStates] = d => _xprStateRepresentation.ValveStates = (string)d,
                [PSParameter.DP_IO] = d => _xprStateRepresentation.IO = (string)d,
                [PSParameter.DP_CoolantLevel] = d => _xprStateRepresentation.CoolantLevel = (string)d,
                [PSParameter.DP_SystemType] = d => _xprStateRepresentation.SystemType = (string)d,
                [PSParameter.DP_OnTime] = d => _xprStateRepresentation.OnTime = (int)d,
                [PSParameter.DP_ErrorHistory] = d => _xprStateRepresentation.NumberOfPastErrors = (int)d,
                [PSParameter.DP_ActiveErrors] = d => _xprStateRepresentation.NumberOfActiveErrors = (int)d,
                [PSParameter.DP_HxFan1Tach] = d => _xprStateRepresentation.FanSpeeds.Hx1 = (int)d,
                [PSParameter.DP_HxFan2Tach] = d => _xprStateRepresentation.FanSpeeds.Hx2 = (int)d,
                [PSParameter.DP_MagFan1Tach] = d => _xprStateRepresentation.FanSpeeds.Mag1 = (int)d,
                [PSParameter.DP_MagFan2Tach] = d => _xprStateRepresentation.FanSpeeds.Mag2 = (int)d,
                [PSParameter.DP_ChopperFan1Tach] = d => _xprStateRepresentation.FanSpeeds.Ch1 = (int)d,
                [PSParameter.DP_ChopperFan2Tach] = d => _xprStateRepresentation.FanSpeeds.Ch2 = (int)d,
                [PSParameter.DP_ArcTime] = d => _xprStateRepresentation.ArcTime = (int)d,
                [PSParameter.DP_DisplayCurrent] = d => _xprStateRepresentation.DisplayCurrent = (double)d,
                [PSParameter.DP_Process] = d =>
                {
                    // ProcessNameConverter hands over a Tuple of id and name, so each update
                    // replaces the whole Process object rather than changing the old one.
                    _xprStateRepresentation.Process = new XprProcess()
                    {
                        Id = ((Tuple<int, string>)d).Item1,
                        Description = ((Tuple<int, string>)d).Item2,
                    };
                },
                [PSParameter.DP_Chopper1Temp] = d =>_xprStateRepresentation.Chopper1.Temp = (double)d,
                [PSParameter.DP_Chopper2Temp] = d => _xprStateRepresentation.Chopper2.Temp = (double)d,
                [PSParameter.DP_CoolantFlow] = d => _xprStateRepresentation.CoolantFlow = (double)d,
                [PSParameter.DP_CoolantTemp] = d => _xprStateRepresentation.CoolantTemp = (double)d,
                [PSParameter.DP_TransformerTemp] = d => _xprStateRepresentation.Temps.Xfmr = (double)d,
                [PSParameter.DP_ArcOnTime] = d => _xprStateRepresentation.ArcTime = (int)d,
                [PSParameter.DP_SystemOnTime] = d => _xprStateRepresentation.OnTime = (int)d,
                [PSParameter.DP_Inductor1Temp] = d => _xprStateRepresentation.Temps.Ind1 = (double)d,
                [PSParameter.DP_Inductor2Temp] = d => _xprStateRepresentation.Temps.Ind2 = (double)d,
                [PSParameter.DP_Inductor3Temp] = d => _xprStateRepresentation.Temps.Ind3 = (double)d,
                [PSParameter.DP_Inductor4Temp] = d => _xprStateRepresentation.Temps.Ind4 = (double)d,
                [PSParameter.DP_Inductor5Temp] = d => _xprStateRepresentation.Temps.Ind5 = (double)d,
                [PSParameter.DP_Inductor6Temp] = d => _xprStateRepresentation.Temps.Ind6 = (double)d,
                [PSParameter.DP_LineAInlet] = d => _xprStateRepresentation.LineA.In = (int)d,
                [PSParameter.DP_LineBInlet] = d => _xprStateRepresentation.LineB.In = (int)d,
                [PSParameter.PP_CurrentSetpoint] = d => _xprStateRepresentation.Chopper1.Set = (int)d,
            };
        }
        /// <summary>
        /// Entry point for one reading. data is dynamic, so the converter call and the setter casts
        /// bind at runtime, and a value of the wrong type fails only when that parameter is
        /// processed.
        /// </summary>
        public void ConvertData(PSParameter parameter, dynamic data)
        {
            // The raw value is stored before any conversion and whether or not the parameter is
            // mapped, so CurrentData keeps the last unconverted reading for every parameter. A
            // repeated parameter overwrites its earlier entry.
            this._xprStateRepresentation.CurrentData[parameter] = data;

            // Conversion runs only for mapped parameters; an unmapped parameter with a converter
            // entry would never be converted.
            if (_mappingdict.ContainsKey(parameter))
            {
                // Every converter takes an int, so a mapped parameter with a converter must
                // deliver an int-compatible value. Parameters without a converter pass through
                // DefaultDataConverter unchanged and rely on the setter's cast alone.
                if (_dataConverterLookupTable.ContainsKey(parameter))
                    _mappingdict[parameter](_dataConverterLookupTable[parameter](data));
                else
                    _mappingdict[parameter](DefaultDataConverter(data));
            }

            // The range tests rely on the order of the PSParameter enum: every member from
            // DP_PastError1 to DP_PastError32Smart2 counts as past-error data. This check runs
            // separately from the mapping above and passes the raw data, not a converted value.
            if (parameter >= PSParameter.DP_PastError1 && parameter <= PSParameter.DP_PastError32Smart2)
                this._xprStateRepresentation.ErrorHistoryParameterUpdate(parameter, data, this._tool.MultimailboxMode);
            else if (parameter >= PSParameter.DP_ActiveError1 && parameter <= PSParameter.DP_ActiveError32Smart2)
                this._xprStateRepresentation.ActiveErrorParameterUpdate(parameter, data, this._tool.MultimailboxMode);

        }
        /// <summary>
        /// Identity converter, used so that unconverted parameters still go through the same call
        /// path to their setter.
        /// </summary>
        private static object DefaultDataConverter(object data)
        {
            return data;
        }
        /// <summary>
        /// Looks up the raw system-type code in _typeDictionary. For example, 17 gives "XPR170", 36
        /// gives "XPR300 OptiMix", and an unlisted code such as 19 gives "UnknownSystem" instead of
        /// throwing.
        /// </summary>
        private static object SystemTypeConverter(int data)
        {
            int tempSystemType = Convert.ToInt32(data);

            if (!_typeDictionary.TryGetValue(tempSystemType, out string tempSystemName))
            {
                tempSystemName = "UnknownSystem";
            }
            return tempSystemName;
        }
        /// <summary>
        /// Casting an int to XPRState never fails, even for undefined values, so the dictionary
        /// check is what handles unknown codes. Any state without a text entry is shown as the
        /// Standby text.
        /// </summary>
        private static object SystemStateConverter(int data)
        {
            var tempState = (XPRState)Convert.ToInt32(data);

            if (!_stateDictionary.ContainsKey(tempState))
                return _stateDictionary[XPRState.Standby];

            return _stateDictionary[tempState];
        }
        /// <summary>
        /// Only casts the code to XPRGasType with no range check; an undefined code stays a numeric
        /// enum value.
        /// </summary>
        private static object GasTypeConverter(int data)
        {
            return (XPRGasType)Convert.ToInt32(data);
        }
        /// <summary>
        /// Dividing by 10.0 forces floating-point division, so a raw 253 becomes 25.3 and not 25.
        /// </summary>
        private static object ScaleDownBy10Converter(int data)
        {
            return (data / 10.0);
        }
        /// <summary>
        /// Gives two implied decimal places: a raw 1234 becomes 12.34.
        /// </summary>
        private static object ScaleDownBy100Converter(int data)
        {
            return (data / 100.0);
        }
        /// <summary>
        /// Reads the int as a UTF-16 character code, so 65 becomes "A"; the process-database
        /// revision uses this converter as well.
        /// </summary>
        private static object MajorVersionConverterer(int data)
        {
            return ((char)data).ToString();
        }
        /// <summary>
        /// Plain decimal text: 7 becomes "7".
        /// </summary>
        private static object MinorVersionConverterer(int data)
        {
            return data.ToString();
        }
        /// <summary>
        /// Gives a bit string with bit 0 first, so position i in the string is bit i of the value.
        /// For example, 6 is "110" in binary, "011" after reversing, then "011000000000" after
        /// padding to 12 characters. Values wider than 12 bits are not cut, and a negative int
        /// yields all 32 two's-complement bits.
        /// </summary>
        private static object IntToBinaryStringConverter(int data)
        {
            char[] OutBits = Convert.ToString(data, 2).ToCharArray();
            Array.Reverse(OutBits);
            return new String(OutBits).PadRight(12, '0');
        }
        /// <summary>
        /// Same bit-0-first layout as the 12-bit version, padded to 16 characters: 1 becomes
        /// "1000000000000000".
        /// </summary>
        private static object IntToBinaryStringConverter16(int data)
        {
            char[] OutBits = Convert.ToString(data, 2).ToCharArray();
            Array.Reverse(OutBits);
            return new String(OutBits).PadRight(16, '0');
        }
        /// <summary>
        /// Opens a new ProcessDataRowConnection on each call to look up the name for the process
        /// id. The id and name go out as a Tuple for the DP_Process setter to unpack.
        /// </summary>
        private static object ProcessNameConverter(int data)
        {
            ProcessDataRowConnection pdrConnection = new ProcessDataRowConnection();

            return new Tuple<int, string>(data, pdrConnection.GetProcessName(data));

        }
        /// <summary>
        /// Only an exact 1 counts as "Good"; 0, 2 and every other value give "Low".
        /// </summary>
        private static object CoolantLevelConverter(int data)
        {
            if (data == 1)
                return "Good";
           
            return "Low";

        }
        /// <summary>
        /// Uppercase hex with no leading zeros or separators: 255 becomes "FF". An int holds at
        /// most eight hex digits.
        /// </summary>
        private static object MacAddressConverter(int data)
        {
            return data.ToString("X");
        }
        /// <summary>
        /// Raw system-type codes and their display names, read only by SystemTypeConverter; codes
        /// not listed fall back to "UnknownSystem".
        /// </summary>
        private static Dictionary<int, String> _typeDictionary = new Dictionary<int, String>()
        {
            {20,"XPR170 OptiMix"},
            {18,"XPR170 VWI"},
            {17,"XPR170"},
            {36,"XPR300 OptiMix"},
            {34,"XPR300 VWI"},
            {33,"XPR300"}
        };
        /// <summary>
        /// Display text for each system state. It must keep the Standby entry, because
        /// SystemStateConverter indexes it directly as the fallback for unknown states.
        /// </summary>
        private static Dictionary<XPRState, String> _stateDictionary = new Dictionary<XPRState, string>()
        {
            {XPRState.Standby , "Standby"},
            {XPRState.Powerup , "Powerup"},
            {XPRState.InitialChecks , "Initial checks"},
            {XPRState.PumpOnAndGasPurge , "Gas purge/pump on"},
            {XPRState.InertPurge , "Inert purge"},
            {XPRState.WaitForStart , "Wait for start"},
            {XPRState.NodeUpdate , "Node update"},
            {XPRState.PreflowChargeDc , "Preflow/charge DC"},
            {XPRState.Ignite , "Ignite"},
            {XPRState.PilotArc , "Pilot arc"},
            {XPRState.RampUp , "Rampup"},
            {XPRState.SteadyState , "Steady state"},
            {XPRState.RampDown , "Rampdown"},
            {XPRState.EndOfCycle , "End of cycle"},
            {XPRState.Shutdown , "Shutdown"},
            {XPRState.TestPreflow , "Test preflow"},
            {XPRState.TestCutflow , "Test cutflow"},
            {XPRState.TestPierceflow , "Test pierceflow"},
            {XPRState.AltRampdown , "Alt rampdown"},
            {XPRState.GasLeakTest , "Gas leak test"},
            {XPRState.H2OPurge , "H2O purge"}
        };
        /// <summary>
        /// Static and shared by all converter instances. Every key here also has a setter in
        /// _mappingdict, which is what lets its converter run. A parameter absent from this table
        /// reaches its setter unconverted.
        /// </summary>
        private static Dictionary<PSParameter, Func<int, object>> _dataConverterLookupTable = new Dictionary<PSParameter, Func<int, object>>
        {
            {PSParameter.DP_SystemType, SystemTypeConverter },
            {PSParameter.DP_SystemState, SystemStateConverter },
            {PSParameter.DP_IO, IntToBinaryStringConverter16 },
            {PSParameter.DP_ValveStates, IntToBinaryStringConverter },
            {PSParameter.DP_LineAType, GasTypeConverter },
            {PSParameter.DP_LineBType, GasTypeConverter },
            {PSParameter.DP_ShieldType, GasTypeConverter },
            {PSParameter.DP_Process, ProcessNameConverter },
            {PSParameter.DP_CoolantTemp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor1Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor2Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor3Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor4Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor5Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Inductor6Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Chopper1Temp, ScaleDownBy10Converter },
            {PSParameter.DP_Chopper2Temp, ScaleDownBy10Converter },
            {PSParameter.DP_TransformerTemp , ScaleDownBy10Converter },
            {PSParameter.SP_MajorMainControlRev, MajorVersionConverterer },
            {PSParameter.SP_MajorTorchConnectRev, MajorVersionConverterer },
            {PSParameter.SP_MajorGasConnectRev, MajorVersionConverterer },
            {PSParameter.SP_MajorChopper1Rev, MajorVersionConverterer },
            {PSParameter.SP_MajorChopper2Rev, MajorVersionConverterer },
            {PSParameter.SP_ProcessDatabaseRev, MajorVersionConverterer },
            {PSParameter.SP_Wifi_Mac, MacAddressConverter },
            {PSParameter.DP_Chopper1ArcVoltage, ScaleDownBy10Converter },
            {PSParameter.DP_Chopper1BusVoltage, ScaleDownBy10Converter },
            {PSParameter.DP_CoolantFlow, ScaleDownBy100Converter },
            {PSParameter.DP_CoolantLevel, CoolantLevelConverter }
        };

        /// <summary>
        /// The setter takes its argument as dynamic so that each lambda's cast is resolved at
        /// runtime against the actual converted value.
        /// </summary>
        private delegate void _psparamToXprStateRepresentationDelegate(dynamic d);
    }
}
