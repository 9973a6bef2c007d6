/*
 * Builds a lookup table that maps each error code to an ordered list of pairs, each pairing a
 * field generator with an integer. The protected constructor fills the table once per instance, so
 * every derived instance holds its own copy. Codes whose errors carry no extra data map to a
 * single `_noSmartErrorData` entry with 0. Most other codes get a reading followed by its limit,
 * setpoint or reference, tagged 1 then 2. Error codes without a named enum member are written as
 * integer casts, so named members and raw numbers share one key space.
 */
namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    using System;
    using System.Collections.Generic;

    using Managed.Cs;

    public partial class XprSmartErrorFieldFactory
    {
        // Prevents external instantiation. 
        protected XprSmartErrorFieldFactory()
        {
            // The collection initializer calls `Dictionary.Add` for each entry, so a repeated key
            // makes the constructor throw an `ArgumentException`. That includes a named member
            // whose value equals one of the cast integers. Codes left out of the table have no key
            // at all, which is different from mapping to `_noSmartErrorData`. Each list keeps the
            // order in which its pairs are written, and the integer can repeat within one list.
            // For example, 719 holds `_msbToMeasurePercentage` 1, `_lsbToMeasurePercentage` 1 and
            // `_MeasurePercentage` 2. The generators are read from `this` while the table is
            // built.
            this._xprSmartErrorGeneratorDictionary = new Dictionary<XprErrorEnum, List<Tuple<SmartErrorFieldGenerator,int>>>
                {
                    {
                        //NO_ERROR
                        (XprErrorEnum)(-1),
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)500,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)501,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)503,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)504,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)505,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_BUSY
                        XprErrorEnum.MainNoCAN, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_DRDY
                        XprErrorEnum.CANBusy, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_SYNC
                        XprErrorEnum.MainToGCCCANTimeout,    
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_SYNC2
                        XprErrorEnum.MainToMixCANTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_SYNC3
                        XprErrorEnum.MainToTCCCANTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_SYNC4
                        XprErrorEnum.MainToCh1CANTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //TIMEOUT_A_D_READ_SYNC5
                        XprErrorEnum.MainToCh2CANTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //POWER_SUPPLY_BAD_CHOPPER_START
                        XprErrorEnum.IgniteTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasureVolts, 2)
                            }
                    },
                    {
                        //BAD_END_OF_CHARGE
                        XprErrorEnum.PilotArcTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 2)
                            }
                    },
                    {
                        //BAD_REVERSE_TRANSFER
                        XprErrorEnum.PreflowTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        //ZERO_CURRENT_DETECT_TIMEOUT
                        XprErrorEnum.PreflowpurgeTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._TimeLimit, 2)
                            }
                    },
                    {
                        //ZERO_CURRENT_TIMEOUT
                        XprErrorEnum.CutflowPurgeTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._TimeLimit, 2)
                            }
                    },
                    {
                        //ZERO_CURRENT_DETECT_INCOMPLETE
                        XprErrorEnum.InertGasPurgeTimeout, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._TimeLimit, 2)
                            }
                    },
                    {
                        //PRESSURE_MEASURE_OUT_OF_BOUNDS_PRESSURE_READ_MINIMUM
                        XprErrorEnum.LowPSILineA, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureSetpoint, 2)
                            }
                    },
                    {
                        //PRESSURE_MEASURE_OUT_OF_BOUNDS_PRESSURE_READ_MAXIMUM
                        XprErrorEnum.LowPSILineB, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureSetpoint, 2)
                            }
                    },
                    {
                        //PRESSURE_MEASURE_OUT_OF_BOUNDS_READY3
                        XprErrorEnum.LowPSIH2O, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureSetpoint, 2)
                            }
                    },
                    {
                        //PRESSURE_MEASURE_OUT_OF_BOUNDS_READY4
                        XprErrorEnum.LowPSIF5, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureSetpoint, 2)
                            }
                    },
                    {
                        //PRESSURE_MEASURE_OUT_OF_BOUNDS_READY5
                        XprErrorEnum.LowPSIShield, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureSetpoint, 2)
                            }
                    },
                    {
                        //FLOW_VALVE_FIT_ERROR
                        XprErrorEnum.LowFlow1Coolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasureFlow, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._Time, 2)
                            }
                    },
                    {
                        //FLOW_DURING_DRY_VACUUM
                        XprErrorEnum.LowFlow2Coolant, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFlow, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        //FLOW_TOO_HIGH
                        XprErrorEnum.LowFlowCoolant, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFlow, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFlowLimit, 2)
                            }
                    },
                    {
                        //FLOW_LIMIT_VIOLATION
                        XprErrorEnum.HighFlow1Coolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasureFlow, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._Time, 2)
                            }
                    },
                    {
                        //FLOW_TOO_LOW
                        XprErrorEnum.HighFlowCoolant, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFlow, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFlowLimit, 2)
                            }
                    },
                    {
                        //AMP_IN_DRY_VACUUM
                        XprErrorEnum.NoPlasmaArc, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        //AMP_TOO_HIGH
                        XprErrorEnum.Chopper1LostCurrent, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        //AMP_LIMIT_VIOLATION
                        XprErrorEnum.Chopper2LostCurrent, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        //CHOPPER_OVER_AMPS
                        XprErrorEnum.Chopper3LostCurrent, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        //CHOPPER_OVER_AMPS_MSTR
                        XprErrorEnum.DCExceedsLimitCh1, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        //CHOPPER_OVER_AMPS_SLAVE
                        XprErrorEnum.DCExceedsLimitCh2, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },

                    {
                        //OVER_AMP_SUSTAINED
                        XprErrorEnum.DCExceedsLimitCh3, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        //PLASMA_TEMPERATURE_TOO_HIGH
                        XprErrorEnum.OverTempCh1, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        //PLASMA_TEMPERATURE_LIMIT_VIOLATION
                        XprErrorEnum.OverTempCh2, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        //CHOPPER_OVER_TEMPERATURE
                        XprErrorEnum.OverTempCh3, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        //TEMPERATURE_LIMIT_EXCEEDED
                        XprErrorEnum.StartOnPowerup, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //BIG_DOG_OVER_TEMPERATURE
                        XprErrorEnum.StartOnWaitStart, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)574,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)575,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)576,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)577,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        (XprErrorEnum)580,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)581,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)582,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)583,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)584,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)585,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)586,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)587,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)588,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)600,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)601,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)602,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)604,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)610,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)611,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)612,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)613,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)614,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)615,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)620,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePercentageLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)621,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)622,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)623,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)624,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)625,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)626,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        (XprErrorEnum)627,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        (XprErrorEnum)628,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        (XprErrorEnum)631,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        (XprErrorEnum)640,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)642,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)643,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)645,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)646,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)647,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ProcessID, 1)
                            }
                    },
                    {
                        (XprErrorEnum)652,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)653,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)654,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._ChopperState, 2)
                            }
                    },
                    {
                        (XprErrorEnum)655,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Flags, 1)
                            }
                    },
                    {
                        (XprErrorEnum)656,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 2)
                            }
                    },
                    {
                        (XprErrorEnum)657,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 2)
                            }
                    },
                    {
                        (XprErrorEnum)658,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)659,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)660,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)661,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)662,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)663,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)664,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)665,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)666,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)667,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)668,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)669,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)670,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)671,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)672,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)673,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)674,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)675,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)676,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)677,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)678,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)679,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)680,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)681,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)691,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ResetInfo, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)695,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)696,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)697,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)699,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Fault, 1)
                            }
                    },
                    {
                        (XprErrorEnum)700,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)701,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)702,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)703,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)704,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)705,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)706,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)707,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)708,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)709,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)710,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)711,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)712,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)713,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)714,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)715,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)716,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ProcessDeniedInfo, 1)
                            }
                    },
                    {
                        (XprErrorEnum)717,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)718,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)719,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasurePercentage, 2)
                            }
                    },
                    {
                        (XprErrorEnum)720,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 2),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePressure, 2)
                            }
                    },
                    {
                        (XprErrorEnum)721,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)722,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)723,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)724,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1)
                            }
                    },
                    {
                        (XprErrorEnum)725,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1)
                            }
                    },
                    {
                        (XprErrorEnum)726,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)727,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)728,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)729,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        (XprErrorEnum)730,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)733,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)734,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)735,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)736,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)737,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)738,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)739,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)740,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)741,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)742,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)743,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)744,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)745,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)746,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)747,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)748,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)749,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)750,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)751,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)752,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        (XprErrorEnum)753,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        (XprErrorEnum)754,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        (XprErrorEnum)755,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)756,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._LeakTestResults, 1)
                            }
                    },
                    {
                        (XprErrorEnum)757,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)758,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        (XprErrorEnum)759,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1)
                            }
                    },
                    {
                        (XprErrorEnum)763,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)764,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)765,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)766,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)767,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)768,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)769,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)770,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)771,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)772,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        (XprErrorEnum)773,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)774,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 2)
                            }
                    },
                    {
                        (XprErrorEnum)775,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbMajorRev, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MinorRev, 2),
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbMsnNodeUpdateTarget, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbLsnNodeUpdateResult, 1)
                            }
                    },
                    {
                        (XprErrorEnum)776,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)777,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        (XprErrorEnum)778,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        //DEVICENET_COMMUNICATION_ERROR
                        XprErrorEnum.Chopper1_15VDC, 
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsReference, 2)
                            }
                    },
                    {
                        //DEVICENET_POWER_ERROR_INPUT_TO_HIGH
                        XprErrorEnum.Chopper2_15VDC, 
                        new List<Tuple<SmartErrorFieldGenerator,int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsReference, 2)
                            }
                    },
                    {
                        //DEVICENET_POWER_ERROR_INPUT_TO_LOW
                        XprErrorEnum.Chopper3_15VDC, 
                        new List<Tuple<SmartErrorFieldGenerator,int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsReference, 2)
                            }
                    },
                    {
                        //PRESSURE_SENSOR_SCALE_ERROR
                        XprErrorEnum.LowPSIP2, 
                        new List<Tuple<SmartErrorFieldGenerator,int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureReference, 2)
                            }
                    },
                    {
                        //PRESSURE_SENSOR_OUT_OF_RANGE
                        XprErrorEnum.LowPWMB3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasurePercentage, 2)
                            }
                    },
                    {
                        //RM60_POWER_SUPPLY_OVER_CURRENT
                        XprErrorEnum.Main24VHigh,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._Time, 2)
                            }
                    },
                };
        }
    }
}
