/*
 * Builds a lookup table that maps each error code to an ordered list of pairs, each pairing a
 * field generator with an integer. The protected constructor fills the table once per instance, so
 * every derived instance holds its own copy. Codes whose errors carry no extra data map to a
 * single `_noSmartErrorData` entry with 0. Most other codes get a reading followed by its limit,
 * setpoint or reference, tagged 1 then 2.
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
            // makes the constructor throw an `ArgumentException`. Codes left out of the table have no key
            // at all, which is different from mapping to `_noSmartErrorData`. Each list keeps the
            // order in which its pairs are written, and the integer can repeat within one list.
            // For example, `MixPWM100` holds `_msbToMeasurePercentage` 1, `_lsbToMeasurePercentage` 1 and
            // `_MeasurePercentage` 2. The generators are read from `this` while the table is
            // built.
            this._xprSmartErrorGeneratorDictionary = new Dictionary<XprErrorEnum, List<Tuple<SmartErrorFieldGenerator,int>>>
                {
                    {
                        //NO_ERROR
                        XprErrorEnum.Unknown,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.GCCToMainCANTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.MixToMainCANTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.TCCToMainCANTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.Ch1ToMainCANTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.Ch2ToMainCANTimeout,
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
                        XprErrorEnum.StartRemovedPreflow,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.StartRemovedIgnite,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.StartRemovedPilot,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.StartRemovedRampUp,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd5,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempInd6,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempXfmr,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverTempCoolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperature, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureTemperatureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.FanTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.NoTCCFound,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.NoChopper1Found,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.NoGCCFound,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.NoChopper2Found,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.Ch1TorchProtectChA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch1TorchProtectChB,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch2TorchProtectChA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch2TorchProtectChB,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch3TorchProtectChA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch3TorchProtectChB,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecond, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpSecondLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.ArcstretchDetected,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePercentageLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.OverVoltageDCBus,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.UnderVoltageDCBus,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVoltsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch1DCAtIdle,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch2DCAtIdle,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch3DCAtIdle,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoDCOutputCh1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoDCOutputCh2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoDCOutputCh3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        XprErrorEnum.DCAtWaitStart,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsSetpoint, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoError,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SystemPowered,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.NoProcessLoaded,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SystemIsOff,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SystemTurnedOff,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.ProcessSelected,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ProcessID, 1)
                            }
                    },
                    {
                        XprErrorEnum.BlockDefOverLimit,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.BlockTimeOverLimit,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.Ch1ArcOnTimeout,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._ChopperState, 2)
                            }
                    },
                    {
                        XprErrorEnum.DCDuringPreflow,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Flags, 1)
                            }
                    },
                    {
                        XprErrorEnum.DefaultCase,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 2)
                            }
                    },
                    {
                        XprErrorEnum.BadBlockType,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 2)
                            }
                    },
                    {
                        XprErrorEnum.BlockDefUnderLimit,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._BlockType, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.StateDurUnderLimit,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd5,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultInd6,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultXfmr,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultCh1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultCh2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultCh3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.ThermistorFaultCoolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd5,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorInd6,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorXfmr,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorCh1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorCh2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorCh3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NoThermistorcoolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.NodeReset,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ResetInfo, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowInletH2Mix,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowInletArMix,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowInletN2Mix,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.MixFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Fault, 1)
                            }
                    },
                    {
                        XprErrorEnum.GasInletF5GCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowInletH2OGCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.ShieldGasInletN2TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.ShieldGasInletO2TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.ShieldGasInletAirTCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.ShieldGasInletArTCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP1TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP2TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP3TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP4TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP5TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP14TCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP6GCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP7GCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP8GCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.NoSensorP9GCC,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._CountLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.SetProcessDenied,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._ProcessDeniedInfo, 1)
                            }
                    },
                    {
                        XprErrorEnum.LowVoltageMix,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.HighVoltageMix,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.MixPWM100,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePercentage, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasurePercentage, 2)
                            }
                    },
                    {
                        XprErrorEnum.MixP21ToPin,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 2),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbToMeasurePressure, 2)
                            }
                    },
                    {
                        XprErrorEnum.MixChecksum,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.MixFlowCal,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.MixPressureCal,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.MixI2C1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1)
                            }
                    },
                    {
                        XprErrorEnum.MixI2C2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1)
                            }
                    },
                    {
                        XprErrorEnum.MixsystemClock,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.InvalidTempChopper1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.InvalidTempChopper2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.InvalidTempChopper3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._Count, 1)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV5,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV6,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV7,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV8,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV9,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV10,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV11,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.SolenoidErrorV12,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.MixI2C1Warning,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.MixI2C2Warning,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._SystemState, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedMagFan1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedMagFan2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedMagFan3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedMagFan4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedHxFan1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedHxFan2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedHxFan3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowSpeedHxFan4,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPM, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureRPMLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.PhaseFaultCh1,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        XprErrorEnum.PhaseFaultCh2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        XprErrorEnum.PhaseFaultCh3,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureFrequency, 2)
                            }
                    },
                    {
                        XprErrorEnum.LowLevelCoolant,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.LeakTestResults,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._LeakTestResults, 1)
                            }
                    },
                    {
                        XprErrorEnum.DCWorkExceedsLimit,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmps, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureAmpsLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.Main24VDip,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._Time, 2)
                            }
                    },
                    {
                        XprErrorEnum.GCC24VBusLow,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasureVolts, 1)
                            }
                    },
                    {
                        XprErrorEnum.CoolantSolenoidFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.MainContactorFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.InrushContactorFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.PumpEnableFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.RemoteRelayFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.GasInletO2LineA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator, int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator, int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.GasInletArgonLineB,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.GasInletN2LineB,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.GasInletAirLineA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbToMeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbId, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.HighInletLineA,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressureLimit, 2)
                            }
                    },
                    {
                        XprErrorEnum.SystemRevertedToVWI,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.P5ToP2,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MeasurePressure, 2)
                            }
                    },
                    {
                        XprErrorEnum.NodeUpdate,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._lsbMajorRev, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._MinorRev, 2),
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbMsnNodeUpdateTarget, 1),
                                new Tuple<SmartErrorFieldGenerator,int>(this._msbLsnNodeUpdateResult, 1)
                            }
                    },
                    {
                        XprErrorEnum.WiFiReset,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.PilotRelayFault,
                        new List<Tuple<SmartErrorFieldGenerator, int>>
                            {
                                new Tuple<SmartErrorFieldGenerator,int>(this._noSmartErrorData, 0)
                            }
                    },
                    {
                        XprErrorEnum.HighVoltageRelayFault,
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
