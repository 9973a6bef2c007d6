/*
 * Turns a numeric error code and two optional integers into an XprError carrying a severity class,
 * a short description, structured fields and a one-line details text. Two enum-keyed tables give
 * the severity and the description. The static CreateError reads them through the shared
 * errorGenerator instance, because the tables are instance fields. When a timestamp is given,
 * CreateError also asks XprSmartErrorFieldFactory for fields and FormatDetails for the details
 * text. FormatDetails picks a printf-style template per code, unpacks the integers (bytes, bit
 * fields, tenths, hundredths), and hands them to sprintf, which rewrites the percent codes as .NET
 * composite placeholders.
 */
using Managed.IoT.StateReps.Xpr.Error;
using Managed.IoT.StateReps.Xpr.Error.SmartErrors;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Managed.IoT.Tools.Xpr.Error.SmartErrors {
    /// <summary>
    /// Holds its lookup tables as instance fields but exposes only a static entry point, so the
    /// static errorGenerator instance at the bottom of the class is what connects the two. Nothing
    /// in this class writes to the tables after construction, so each call sees the same mappings.
    /// </summary>
    public class XprErrorFactory {  

		/// <summary>
		/// Severity class for each error code, read by CreateError as
		/// errorGenerator._class[errorId]. If a code is declared in XprErrorEnum but has no entry
		/// here, that indexer throws KeyNotFoundException, so a new enum member needs a line here
		/// as well as in _description. The initializer calls Add for each pair, so a repeated key
		/// throws ArgumentException while errorGenerator is being built. That surfaces as a
		/// TypeInitializationException on the first use of the class.
		/// </summary>
		protected readonly Dictionary<Managed.Cs.XprErrorEnum, XPR300ErrorClass> _class = new Dictionary<Managed.Cs.XprErrorEnum, XPR300ErrorClass>() 
		{
			{Managed.Cs.XprErrorEnum.Unknown, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.GCCToMainCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MixToMainCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.TCCToMainCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch1ToMainCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch2ToMainCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MainNoCAN, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.CANBusy, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.MainToGCCCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MainToMixCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MainToTCCCANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MainToCh1CANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.MainToCh2CANTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.IgniteTimeout, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PilotArcTimeout, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PreflowTimeout, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PreflowpurgeTimeout, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.CutflowPurgeTimeout, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.InertGasPurgeTimeout, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowPSILineA, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPSILineB, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPSIH2O, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPSIF5, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPSIShield, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowFlow1Coolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowFlow2Coolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowFlowCoolant, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.HighFlow1Coolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.HighFlowCoolant, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.NoPlasmaArc, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper1LostCurrent, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper2LostCurrent, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper3LostCurrent, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh1, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh2, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh3, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.OverTempCh1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempCh2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempCh3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.StartOnPowerup, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.StartOnWaitStart, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.StartRemovedPreflow, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.StartRemovedIgnite, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.StartRemovedPilot, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.StartRemovedRampUp, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.OverTempInd1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempInd2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempInd3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempInd4, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempInd5, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempInd6, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempXfmr, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.OverTempCoolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.FanTimeout, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.NoTCCFound, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoChopper1Found, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoGCCFound, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoChopper2Found, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Ch1TorchProtectChA, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch1TorchProtectChB, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch2TorchProtectChA, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch2TorchProtectChB, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch3TorchProtectChA, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch3TorchProtectChB, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.ArcstretchDetected, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.OverVoltageDCBus, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.UnderVoltageDCBus, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.Ch1DCAtIdle, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.Ch2DCAtIdle, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.Ch3DCAtIdle, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.DCAtWaitStart, XPR300ErrorClass.Failure },
			{Managed.Cs.XprErrorEnum.NoError, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.SystemPowered, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.NoProcessLoaded, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.SystemIsOff, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.SystemTurnedOff, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.ProcessSelected, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.BlockDefOverLimit, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.BlockTimeOverLimit, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.Ch1ArcOnTimeout, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.DCDuringPreflow, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.DefaultCase, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.BadBlockType, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.BlockDefUnderLimit, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.StateDurUnderLimit, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd4, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd5, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd6, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultXfmr, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCoolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd4, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd5, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorInd6, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorXfmr, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorCh1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorCh2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorCh3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoThermistorcoolant, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NodeReset, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowInletH2Mix, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowInletArMix, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowInletN2Mix, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixFault, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.GasInletF5GCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowInletH2OGCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.ShieldGasInletN2TCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.ShieldGasInletO2TCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.ShieldGasInletAirTCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.ShieldGasInletArTCC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.NoSensorP1TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP2TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP3TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP4TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP5TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP14TCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP6GCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP7GCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP8GCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.NoSensorP9GCC, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.SetProcessDenied, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowVoltageMix, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.HighVoltageMix, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixPWM100, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixP21ToPin, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixChecksum, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.MixFlowCal, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.MixPressureCal, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.MixI2C1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.MixI2C2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper1, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper2, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper3, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.MixsystemClock, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV1, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV4, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV5, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV6, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV7, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV8, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV9, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV10, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV11, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV12, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixI2C1Warning, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MixI2C2Warning, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan1, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan2, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan3, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan4, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan1, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan2, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan3, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan4, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh1, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh2, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh3, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.LowLevelCoolant, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LeakTestResults, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.DCWorkExceedsLimit, XPR300ErrorClass.Error },
			{Managed.Cs.XprErrorEnum.Main24VDip, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.GCC24VBusLow, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.CoolantSolenoidFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.MainContactorFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.InrushContactorFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PumpEnableFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.RemoteRelayFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.GasInletO2LineA, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.GasInletArgonLineB, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.GasInletN2LineB, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.GasInletAirLineA, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.HighInletLineA, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.SystemRevertedToVWI, XPR300ErrorClass.Info },
			{Managed.Cs.XprErrorEnum.P5ToP2, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.NodeUpdate, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.WiFiReset, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.PilotRelayFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.HighVoltageRelayFault, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper1_15VDC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper2_15VDC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Chopper3_15VDC, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPSIP2, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.LowPWMB3, XPR300ErrorClass.Alert },
			{Managed.Cs.XprErrorEnum.Main24VHigh, XPR300ErrorClass.Error },
		};

		/// <summary>
		/// Short readable text per error code, passed to XprError as its description. CreateError
		/// never reads the Unknown entry; for that case it builds "Unknown Error Code: " plus the
		/// raw id instead. Every other code is looked up with the indexer, so the same missing-key
		/// and duplicate-key rules as _class apply. Some later entries are full sentences rather
		/// than abbreviations, and the text is passed through unchanged.
		/// </summary>
		protected readonly Dictionary<Managed.Cs.XprErrorEnum, string> _description = new Dictionary<Managed.Cs.XprErrorEnum, string>()
		{
			{Managed.Cs.XprErrorEnum.Unknown, "Boo" },
			{Managed.Cs.XprErrorEnum.GCCToMainCANTimeout, "GCC->Main CAN t/o" },
			{Managed.Cs.XprErrorEnum.MixToMainCANTimeout, "Mix->Main CAN t/o" },
			{Managed.Cs.XprErrorEnum.TCCToMainCANTimeout, "TCC->Main CAN t/o" },
			{Managed.Cs.XprErrorEnum.Ch1ToMainCANTimeout, "Ch1->Main CAN t/o" },
			{Managed.Cs.XprErrorEnum.Ch2ToMainCANTimeout, "Ch2->Main CAN t/o" },
			{Managed.Cs.XprErrorEnum.MainNoCAN, "Main no CAN" },
			{Managed.Cs.XprErrorEnum.CANBusy, "CAN Busy" },
			{Managed.Cs.XprErrorEnum.MainToGCCCANTimeout, "Main->GCC CAN t/o" },
			{Managed.Cs.XprErrorEnum.MainToMixCANTimeout, "Main->Mix CAN t/o" },
			{Managed.Cs.XprErrorEnum.MainToTCCCANTimeout, "Main->TCC CAN t/o" },
			{Managed.Cs.XprErrorEnum.MainToCh1CANTimeout, "Main->Ch1 CAN t/o" },
			{Managed.Cs.XprErrorEnum.MainToCh2CANTimeout, "Main->Ch2 CAN t/o" },
			{Managed.Cs.XprErrorEnum.IgniteTimeout, "Ignite t/o" },
			{Managed.Cs.XprErrorEnum.PilotArcTimeout, "Pilot arc t/o" },
			{Managed.Cs.XprErrorEnum.PreflowTimeout, "Preflow t/o" },
			{Managed.Cs.XprErrorEnum.PreflowpurgeTimeout, "Preflow purge t/o" },
			{Managed.Cs.XprErrorEnum.CutflowPurgeTimeout, "Cutflow purge t/o" },
			{Managed.Cs.XprErrorEnum.InertGasPurgeTimeout, "Inert gas purge t/o" },
			{Managed.Cs.XprErrorEnum.LowPSILineA, "Low psi-Line A" },
			{Managed.Cs.XprErrorEnum.LowPSILineB, "Low psi-Line B" },
			{Managed.Cs.XprErrorEnum.LowPSIH2O, "Low psi-H2O" },
			{Managed.Cs.XprErrorEnum.LowPSIF5, "Low psi-F5" },
			{Managed.Cs.XprErrorEnum.LowPSIShield, "Low psi-Shield" },
			{Managed.Cs.XprErrorEnum.LowFlow1Coolant, "Low flow 1-Coolant" },
			{Managed.Cs.XprErrorEnum.LowFlow2Coolant, "Low flow 2-Coolant" },
			{Managed.Cs.XprErrorEnum.LowFlowCoolant, "Low flow-Coolant" },
			{Managed.Cs.XprErrorEnum.HighFlow1Coolant, "High flow 1-Coolant" },
			{Managed.Cs.XprErrorEnum.HighFlowCoolant, "High flow-Coolant" },
			{Managed.Cs.XprErrorEnum.NoPlasmaArc, "No plasma arc" },
			{Managed.Cs.XprErrorEnum.Chopper1LostCurrent, "DC below limit-Ch1" },
			{Managed.Cs.XprErrorEnum.Chopper2LostCurrent, "DC below limit-Ch2" },
			{Managed.Cs.XprErrorEnum.Chopper3LostCurrent, "DC below limit-Ch3" },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh1, "DC exceeds limit-Ch1" },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh2, "DC exceeds limit-Ch2" },
			{Managed.Cs.XprErrorEnum.DCExceedsLimitCh3, "DC exceeds limit-Ch3" },
			{Managed.Cs.XprErrorEnum.OverTempCh1, "Over temp-Ch1" },
			{Managed.Cs.XprErrorEnum.OverTempCh2, "Over temp-Ch2" },
			{Managed.Cs.XprErrorEnum.OverTempCh3, "Over temp-Ch3" },
			{Managed.Cs.XprErrorEnum.StartOnPowerup, "Start on powerup" },
			{Managed.Cs.XprErrorEnum.StartOnWaitStart, "Start on wait-start" },
			{Managed.Cs.XprErrorEnum.StartRemovedPreflow, "Start removed preflow" },
			{Managed.Cs.XprErrorEnum.StartRemovedIgnite, "Start removed ignite" },
			{Managed.Cs.XprErrorEnum.StartRemovedPilot, "Start removed pilot" },
			{Managed.Cs.XprErrorEnum.StartRemovedRampUp, "Start removed ramp up" },
			{Managed.Cs.XprErrorEnum.OverTempInd1, "Over temp-Ind 1" },
			{Managed.Cs.XprErrorEnum.OverTempInd2, "Over temp-Ind 2" },
			{Managed.Cs.XprErrorEnum.OverTempInd3, "Over temp-Ind 3" },
			{Managed.Cs.XprErrorEnum.OverTempInd4, "Over temp-Ind 4" },
			{Managed.Cs.XprErrorEnum.OverTempInd5, "Over temp-Ind 5" },
			{Managed.Cs.XprErrorEnum.OverTempInd6, "Over temp-Ind 6" },
			{Managed.Cs.XprErrorEnum.OverTempXfmr, "Over temp-Xfmr" },
			{Managed.Cs.XprErrorEnum.OverTempCoolant, "Over temp-Coolant" },
			{Managed.Cs.XprErrorEnum.FanTimeout, "Fan timeout" },
			{Managed.Cs.XprErrorEnum.NoTCCFound, "No TCC found" },
			{Managed.Cs.XprErrorEnum.NoChopper1Found, "No Chopper 1 found" },
			{Managed.Cs.XprErrorEnum.NoGCCFound, "No GCC found" },
			{Managed.Cs.XprErrorEnum.NoChopper2Found, "No Chopper 2 found" },
			{Managed.Cs.XprErrorEnum.Ch1TorchProtectChA, "Ch1 Torch Protect ChA" },
			{Managed.Cs.XprErrorEnum.Ch1TorchProtectChB, "Ch1 Torch Protect ChB" },
			{Managed.Cs.XprErrorEnum.Ch2TorchProtectChA, "Ch2 Torch Protect ChA" },
			{Managed.Cs.XprErrorEnum.Ch2TorchProtectChB, "Ch2 Torch Protect ChB" },
			{Managed.Cs.XprErrorEnum.Ch3TorchProtectChA, "Ch3 Torch Protect ChA" },
			{Managed.Cs.XprErrorEnum.Ch3TorchProtectChB, "Ch3 Torch Protect ChB" },
			{Managed.Cs.XprErrorEnum.ArcstretchDetected, "Arc stretch detected" },
			{Managed.Cs.XprErrorEnum.OverVoltageDCBus, "Over voltage-DC bus" },
			{Managed.Cs.XprErrorEnum.UnderVoltageDCBus, "Under voltage-DC bus" },
			{Managed.Cs.XprErrorEnum.Ch1DCAtIdle, "Ch1 DC at Idle" },
			{Managed.Cs.XprErrorEnum.Ch2DCAtIdle, "Ch2 DC at Idle" },
			{Managed.Cs.XprErrorEnum.Ch3DCAtIdle, "Ch3 DC at Idle" },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh1, "No DC output-Ch1" },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh2, "No DC output-Ch2" },
			{Managed.Cs.XprErrorEnum.NoDCOutputCh3, "No DC output-Ch3" },
			{Managed.Cs.XprErrorEnum.DCAtWaitStart, "DC at Wait-start" },
			{Managed.Cs.XprErrorEnum.NoError, "No Error" },
			{Managed.Cs.XprErrorEnum.SystemPowered, "System powered" },
			{Managed.Cs.XprErrorEnum.NoProcessLoaded, "No process loaded" },
			{Managed.Cs.XprErrorEnum.SystemIsOff, "System is off" },
			{Managed.Cs.XprErrorEnum.SystemTurnedOff, "System turned off" },
			{Managed.Cs.XprErrorEnum.ProcessSelected, "Process selected" },
			{Managed.Cs.XprErrorEnum.BlockDefOverLimit, "Block def over limit" },
			{Managed.Cs.XprErrorEnum.BlockTimeOverLimit, "Block time over limit" },
			{Managed.Cs.XprErrorEnum.Ch1ArcOnTimeout, "Ch1 ArcOn t/o" },
			{Managed.Cs.XprErrorEnum.DCDuringPreflow, "DC during preflow" },
			{Managed.Cs.XprErrorEnum.DefaultCase, "Default case" },
			{Managed.Cs.XprErrorEnum.BadBlockType, "Bad block type" },
			{Managed.Cs.XprErrorEnum.BlockDefUnderLimit, "Block def under limit" },
			{Managed.Cs.XprErrorEnum.StateDurUnderLimit, "State dur under limit" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd1, "Thermistor Fault-Ind 1" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd2, "Thermistor Fault-Ind 2" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd3, "Thermistor Fault-Ind 3" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd4, "Thermistor Fault-Ind 4" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd5, "Thermistor Fault-Ind 5" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultInd6, "Thermistor Fault-Ind 6" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultXfmr, "Thermistor Fault-Xfmr" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh1, "Thermistor Fault-Ch1" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh2, "Thermistor Fault-Ch2" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCh3, "Thermistor Fault-Ch3" },
			{Managed.Cs.XprErrorEnum.ThermistorFaultCoolant, "Thermistor Fault-Coolant" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd1, "No Thermistor-Ind 1" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd2, "No Thermistor-Ind 2" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd3, "No Thermistor-Ind 3" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd4, "No Thermistor-Ind 4" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd5, "No Thermistor-Ind 5" },
			{Managed.Cs.XprErrorEnum.NoThermistorInd6, "No Thermistor-Ind 6" },
			{Managed.Cs.XprErrorEnum.NoThermistorXfmr, "No Thermistor-Xfmr" },
			{Managed.Cs.XprErrorEnum.NoThermistorCh1, "No Thermistor-Ch1" },
			{Managed.Cs.XprErrorEnum.NoThermistorCh2, "No Thermistor-Ch2" },
			{Managed.Cs.XprErrorEnum.NoThermistorCh3, "No Thermistor-Ch3" },
			{Managed.Cs.XprErrorEnum.NoThermistorcoolant, "No Thermistor-coolant" },
			{Managed.Cs.XprErrorEnum.NodeReset, "Node reset" },
			{Managed.Cs.XprErrorEnum.LowInletH2Mix, "Low Inlet H2-Mix" },
			{Managed.Cs.XprErrorEnum.LowInletArMix, "Low Inlet Ar-Mix" },
			{Managed.Cs.XprErrorEnum.LowInletN2Mix, "Low Inlet N2-Mix" },
			{Managed.Cs.XprErrorEnum.MixFault, "Mix Fault" },
			{Managed.Cs.XprErrorEnum.GasInletF5GCC, "Gas Inlet F5-GCC" },
			{Managed.Cs.XprErrorEnum.LowInletH2OGCC, "Low Inlet H2O-GCC" },
			{Managed.Cs.XprErrorEnum.ShieldGasInletN2TCC, "Shield Gas Inlet N2-TCC" },
			{Managed.Cs.XprErrorEnum.ShieldGasInletO2TCC, "Shield Gas Inlet O2-TCC" },
			{Managed.Cs.XprErrorEnum.ShieldGasInletAirTCC, "Shield Gas Inlet Air-TCC" },
			{Managed.Cs.XprErrorEnum.ShieldGasInletArTCC, "Shield Gas Inlet Ar-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP1TCC, "No sensor P1-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP2TCC, "No sensor P2-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP3TCC, "No sensor P3-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP4TCC, "No sensor P4-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP5TCC, "No sensor P5-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP14TCC, "No sensor P14-TCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP6GCC, "No sensor P6-GCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP7GCC, "No sensor P7-GCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP8GCC, "No sensor P8-GCC" },
			{Managed.Cs.XprErrorEnum.NoSensorP9GCC, "No sensor P9-GCC" },
			{Managed.Cs.XprErrorEnum.SetProcessDenied, "Set process denied" },
			{Managed.Cs.XprErrorEnum.LowVoltageMix, "Low voltage-mix" },
			{Managed.Cs.XprErrorEnum.HighVoltageMix, "High voltage-mix" },
			{Managed.Cs.XprErrorEnum.MixPWM100, "Mix pwm 100%" },
			{Managed.Cs.XprErrorEnum.MixP21ToPin, "Mix P21>Pin" },
			{Managed.Cs.XprErrorEnum.MixChecksum, "Mix checksum" },
			{Managed.Cs.XprErrorEnum.MixFlowCal, "Mix flow cal" },
			{Managed.Cs.XprErrorEnum.MixPressureCal, "Mix pressure cal" },
			{Managed.Cs.XprErrorEnum.MixI2C1, "Mix I2C1" },
			{Managed.Cs.XprErrorEnum.MixI2C2, "Mix I2C2" },
			{Managed.Cs.XprErrorEnum.MixsystemClock, "Mix system clock" },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper1, "Bad Temp Reading-Ch1" },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper2, "Bad Temp Reading-Ch2" },
			{Managed.Cs.XprErrorEnum.InvalidTempChopper3, "Bad Temp Reading-Ch3" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV1, "Solenoid error V1" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV4, "Solenoid error V4" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV5, "Solenoid error V5" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV6, "Solenoid error V6" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV7, "Solenoid error V7" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV8, "Solenoid error V8" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV9, "Solenoid error V9" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV10, "Solenoid error V10" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV11, "Solenoid error V11" },
			{Managed.Cs.XprErrorEnum.SolenoidErrorV12, "Solenoid error V12" },
			{Managed.Cs.XprErrorEnum.MixI2C1Warning, "Mix I2C1 Warning" },
			{Managed.Cs.XprErrorEnum.MixI2C2Warning, "Mix I2C2 Warning" },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan1, "Low Speed-MagFan 1" },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan2, "Low Speed-MagFan 2" },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan3, "Low Speed-MagFan 3" },
			{Managed.Cs.XprErrorEnum.LowSpeedMagFan4, "Low Speed-MagFan 4" },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan1, "Low Speed-HxFan 1" },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan2, "Low Speed-HxFan 2" },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan3, "Low Speed-HxFan 3" },
			{Managed.Cs.XprErrorEnum.LowSpeedHxFan4, "Low Speed-HxFan 4" },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh1, "Phase Fault-Ch1" },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh2, "Phase Fault-Ch2" },
			{Managed.Cs.XprErrorEnum.PhaseFaultCh3, "Phase Fault-Ch3" },
			{Managed.Cs.XprErrorEnum.LowLevelCoolant, "Low level-Coolant" },
			{Managed.Cs.XprErrorEnum.LeakTestResults, "Leak test results" },
			{Managed.Cs.XprErrorEnum.DCWorkExceedsLimit, "DC work exceeds limit" },
			{Managed.Cs.XprErrorEnum.Main24VDip, "Main 24V dip" },
			{Managed.Cs.XprErrorEnum.GCC24VBusLow, "GCC 24V bus low" },
			{Managed.Cs.XprErrorEnum.CoolantSolenoidFault, "Coolant solenoid fault" },
			{Managed.Cs.XprErrorEnum.MainContactorFault, "Main contactor fault" },
			{Managed.Cs.XprErrorEnum.InrushContactorFault, "Inrush contactor fault" },
			{Managed.Cs.XprErrorEnum.PumpEnableFault, "Pump enable fault" },
			{Managed.Cs.XprErrorEnum.RemoteRelayFault, "Remote relay fault" },
			{Managed.Cs.XprErrorEnum.GasInletO2LineA, "Gas Inlet - O2 Line A" },
			{Managed.Cs.XprErrorEnum.GasInletArgonLineB, "Gas Inlet - Argon Line B" },
			{Managed.Cs.XprErrorEnum.GasInletN2LineB, "Gas Inlet - N2 Line B" },
			{Managed.Cs.XprErrorEnum.GasInletAirLineA, "Gas Inlet - Air Line A" },
			{Managed.Cs.XprErrorEnum.HighInletLineA, "High inlet line A" },
			{Managed.Cs.XprErrorEnum.SystemRevertedToVWI, "System reverted to VWI" },
			{Managed.Cs.XprErrorEnum.P5ToP2, "P5 >= P2" },
			{Managed.Cs.XprErrorEnum.NodeUpdate, "The firmware on a node has been updated." },
			{Managed.Cs.XprErrorEnum.WiFiReset, "The wireless module is reset." },
			{Managed.Cs.XprErrorEnum.PilotRelayFault, "The pilot relay driver detected an over current." },
			{Managed.Cs.XprErrorEnum.HighVoltageRelayFault, "The high-voltage relay driver detected an over-current." },
			{Managed.Cs.XprErrorEnum.Chopper1_15VDC, "Ch1 15 VDC is out of range." },
			{Managed.Cs.XprErrorEnum.Chopper2_15VDC, "Ch2 15 VDC is out of range." },
			{Managed.Cs.XprErrorEnum.Chopper3_15VDC, "Ch3 15 VDC is out of range." },
			{Managed.Cs.XprErrorEnum.LowPSIP2, "Low psi–P2" },
			{Managed.Cs.XprErrorEnum.LowPWMB3, "Low pwm-B3" },
			{Managed.Cs.XprErrorEnum.Main24VHigh, "Main 24V high" },
		};

        /// <summary>
        /// The default timestamp of -1 doubles as a flag: with it, both the field list and the
        /// details text are null, so a caller that only needs class and description can omit the
        /// last three arguments. Any other timestamp, including 0, computes both extras from
        /// smartError1 and smartError2. Example: a DC-bus code called with timestamp 1200,
        /// smartError1 3205 and smartError2 3000 gets the details "bus:320.5V lim:300V".
        /// </summary>
        public static StateReps.Xpr.Error.XprError CreateError(int id, int timestamp = -1, int smartError1 = 0, int smartError2 = 0) {
            // Starting from Unknown means an integer with no matching member never becomes an
            // undeclared enum value, which neither dictionary would contain.
            Managed.Cs.XprErrorEnum errorId = Managed.Cs.XprErrorEnum.Unknown;
            // Enum.IsDefined accepts only an exact match against a declared member value. Gaps in
            // the numbering and combined values fall back to Unknown.
            if (Enum.IsDefined(typeof(Managed.Cs.XprErrorEnum), id)) {
                // After the IsDefined check, errorId is always a declared member, which both
                // dictionary lookups below depend on.
                errorId = (Managed.Cs.XprErrorEnum)id;
            }

            // Arguments go in this order: code, timestamp, severity from _class, description,
            // smart-error fields, details text. For an unknown code the raw number is kept in the
            // description; if 70000 has no matching member, the text is "Unknown Error Code:
            // 70000".
            return new StateReps.Xpr.Error.XprError(
                errorId,
                timestamp,
                errorGenerator._class[errorId],
                Managed.Cs.XprErrorEnum.Unknown == errorId ? "Unknown Error Code: " + id : errorGenerator._description[errorId],
                timestamp == -1 ? null : StateReps.Xpr.Error.SmartErrors.XprSmartErrorFieldFactory.MakeErrorFields(errorId, smartError1, smartError2),
                timestamp == -1 ? null : FormatDetails(errorId, smartError1, smartError2));
        }
		// converts "%d" -> "{0}", "{1}", "{2}" so you have placeholders for parameters 
		// in a C# formatted string - needed for replacing "string.Format(inputVars)"
		private static void sprintf(out string error_string, string format_string, params object[] inputVars) {
           
            // The counter starts at -1 because the lambda pre-increments before use, so the first
            // match becomes {0} and the next {1}. The lambda captures the counter and advances it
            // once per match, left to right.
            int i = -1;
            // The pattern matches a percent sign plus exactly one word character, so %d, %x, %f
            // and %c are each one placeholder whatever the letter. Unit suffixes survive: "%dms"
            // becomes "{0}ms". A percent sign followed by a space or the end of the string is not
            // matched and stays literal, so "duty:%d% lim:%d%" becomes "duty:{0}% lim:{1}%".
            string pattern = @"%\w";
            // The conversion letter is thrown away, so output depends only on the argument's own
            // type. A float prints with its default ToString and an int as a plain integer, so a
            // hex value must already be a string when it is passed in.
            string format_string_1 = Regex.Replace(format_string, pattern, m => "{" + ++i + "}");
            // string.Format binds placeholders by position and uses the current culture, so floats
            // may print with a comma as decimal separator on some systems. It throws
            // FormatException if there are fewer arguments than placeholders or if the template
            // holds a literal brace; extra arguments are ignored. A template with no percent
            // codes, such as "invalid id", comes back unchanged.
            error_string = string.Format(format_string_1, inputVars);
        }
        
        /// <summary>
        /// Builds the details text for one error by choosing a template per code and unpacking
        /// smartError1 and smartError2 into its arguments. Codes that match no case return the
        /// empty string, never null, so a timestamped error gets non-null details that may be
        /// empty. Packing differs per code: some values pass straight through, some are scaled by
        /// 10 or 100, some are split into bytes or bit fields, and two codes map smartError1 onto a
        /// named enum.
        /// </summary>
        private static string FormatDetails(Managed.Cs.XprErrorEnum id, int smartError1, int smartError2) {
            // Starting empty gives unhandled codes the result "" and gives the NodeUpdate branch
            // something to append to.
            string smartErrorLog = "";
            string current_string;

            // These three locals hold the fields unpacked by the NodeUpdate branch and are not
            // used elsewhere.
            XprSmartErrorNodeUpdateResult result;
            XprSmartErrorNodeUpdateTarget target;
            int product_rev;
            // Across the templates, smartError1 is usually the measured value or a packed word.
            // smartError2 is usually a limit, reference or time, and some cases ignore it.
            int caller = smartError1;
            int code = smartError2;

            // Each group of case labels shares one template, so adding a code to a group changes
            // its details text. A code left out of every group gets empty details.
            switch (id) {
                case Managed.Cs.XprErrorEnum.GCCToMainCANTimeout:
                case Managed.Cs.XprErrorEnum.TCCToMainCANTimeout:
                case Managed.Cs.XprErrorEnum.MainToMixCANTimeout:
                case Managed.Cs.XprErrorEnum.MainToCh1CANTimeout:
                case Managed.Cs.XprErrorEnum.MainToCh2CANTimeout:
                    // Only the first integer is shown for these timeout codes; smartError2 is
                    // ignored.
                    sprintf(out smartErrorLog, "hf:%dms", caller);
                    break;
                case Managed.Cs.XprErrorEnum.NodeReset:
                    // caller packs two bytes: bits 8 to 15 print as id and bits 0 to 7 as rcc in
                    // hex. The low byte is preformatted with ToString("X") because sprintf drops
                    // the meaning of %x. Example: caller 0x0312 and code 40 give "id:3 rcc:0x12
                    // hf:40ms".
                    sprintf(out smartErrorLog, "id:%d rcc:0x%x hf:%dms", (caller >> 8) & 255, (caller & 255).ToString("X"), code);
                    break;
                case Managed.Cs.XprErrorEnum.PreflowpurgeTimeout:
                case Managed.Cs.XprErrorEnum.CutflowPurgeTimeout:
                case Managed.Cs.XprErrorEnum.InertGasPurgeTimeout:
                    // Both values are plain integers, shown as duration and limit without units.
                    sprintf(out smartErrorLog, "dur:%d lim:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowFlow1Coolant:
                case Managed.Cs.XprErrorEnum.LowFlow2Coolant:
                case Managed.Cs.XprErrorEnum.HighFlow1Coolant:
                    // Flow arrives in hundredths, so caller 150 prints as flow:1.5gpm, while code
                    // is a plain millisecond count. Casting to float before dividing keeps the
                    // fraction; integer division would give 1.
                    sprintf(out smartErrorLog, "flow:%fgpm time:%dms", (float)caller / 100, code);
                    break;
                case Managed.Cs.XprErrorEnum.NoPlasmaArc:
                case Managed.Cs.XprErrorEnum.DCAtWaitStart:
                    // Both currents are whole amps, passed through without scaling.
                    sprintf(out smartErrorLog, "work:%dA ref:%dA", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.DCDuringPreflow:
                    // caller is a bit mask with one bit per channel, bit 0 for ch1. Example:
                    // caller 5 (binary 101) gives "ch1:1 ch2:0 ch3:1". Bits above bit 2 and the
                    // whole of code are ignored.
                    sprintf(out smartErrorLog, "ch1:%d ch2:%d ch3:%d", caller & 1, (caller >> 1) & 1, (caller >> 2) & 1);
                    break;
                case Managed.Cs.XprErrorEnum.BadBlockType:
                    sprintf(out smartErrorLog, "block:%d exp:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.PreflowTimeout:
                case Managed.Cs.XprErrorEnum.StartRemovedPreflow:
                case Managed.Cs.XprErrorEnum.StartRemovedIgnite:
                case Managed.Cs.XprErrorEnum.StartRemovedPilot:
                case Managed.Cs.XprErrorEnum.StartRemovedRampUp:
                    // Only caller is shown, in milliseconds; the preflow timeout and the four
                    // start-removed codes share this template.
                    sprintf(out smartErrorLog, "time:%dms", caller);
                    break;
                case Managed.Cs.XprErrorEnum.IgniteTimeout:
                    // caller carries two bytes, the high byte as current and the low byte as arc
                    // voltage; code is the bus voltage. Example: caller 0x2A64 (10852) and code
                    // 300 give "ch1:42A arcv:100V busv:300V".
                    sprintf(out smartErrorLog, "ch1:%dA arcv:%dV busv:%dV", (caller >> 8) & 255, caller & 255, code);
                    break;
                case Managed.Cs.XprErrorEnum.Ch1ArcOnTimeout:
                    // caller is a time in milliseconds and code a state number, both unscaled.
                    sprintf(out smartErrorLog, "time:%dms state:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.PilotArcTimeout:
                    sprintf(out smartErrorLog, "time:%dms work:%dA", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.BlockDefOverLimit:
                case Managed.Cs.XprErrorEnum.BlockTimeOverLimit:
                case Managed.Cs.XprErrorEnum.BlockDefUnderLimit:
                    // Three block-related codes share this template: caller as the block number
                    // and code as a time, both plain integers.
                    sprintf(out smartErrorLog, "block:%d time:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.StateDurUnderLimit:
                    sprintf(out smartErrorLog, "state:%d time:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.DefaultCase:
                    sprintf(out smartErrorLog, "state:%d case:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.ArcstretchDetected:
                    // Each percent sign after a %d is followed by a space or the end of the
                    // string, so the regex leaves it literal: caller 85 and code 80 print
                    // "duty:85% lim:80%".
                    sprintf(out smartErrorLog, "duty:%d% lim:%d%", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.Chopper1LostCurrent:
                case Managed.Cs.XprErrorEnum.Chopper2LostCurrent:
                case Managed.Cs.XprErrorEnum.Chopper3LostCurrent:
                case Managed.Cs.XprErrorEnum.DCExceedsLimitCh1:
                case Managed.Cs.XprErrorEnum.DCExceedsLimitCh2:
                case Managed.Cs.XprErrorEnum.DCExceedsLimitCh3:
                case Managed.Cs.XprErrorEnum.Ch1DCAtIdle:
                case Managed.Cs.XprErrorEnum.Ch2DCAtIdle:
                case Managed.Cs.XprErrorEnum.Ch3DCAtIdle:
                    // Nine current-related codes share this template, with caller as the measured
                    // current and code as the limit, both whole amps.
                    sprintf(out smartErrorLog, "cur:%dA lim:%dA", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.OverVoltageDCBus:
                case Managed.Cs.XprErrorEnum.UnderVoltageDCBus:
                case Managed.Cs.XprErrorEnum.Chopper1_15VDC:
                case Managed.Cs.XprErrorEnum.Chopper2_15VDC:
                case Managed.Cs.XprErrorEnum.Chopper3_15VDC:
                    // Both values are in tenths of a volt: caller 3205 and code 3000 give
                    // "bus:320.5V lim:300V". The 15 VDC codes use the same template, so their text
                    // also reads bus.
                    sprintf(out smartErrorLog, "bus:%fV lim:%fV", (float)caller / 10, (float)code / 10);
                    break;
                case Managed.Cs.XprErrorEnum.Ch1TorchProtectChA:
                case Managed.Cs.XprErrorEnum.Ch1TorchProtectChB:
                case Managed.Cs.XprErrorEnum.Ch2TorchProtectChA:
                case Managed.Cs.XprErrorEnum.Ch2TorchProtectChB:
                case Managed.Cs.XprErrorEnum.Ch3TorchProtectChA:
                case Managed.Cs.XprErrorEnum.Ch3TorchProtectChB:
                    // Same unscaled amp values as the current group above, but with the label val.
                    sprintf(out smartErrorLog, "val:%dA lim:%dA", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.ThermistorFaultCh1:
                case Managed.Cs.XprErrorEnum.ThermistorFaultCh2:
                case Managed.Cs.XprErrorEnum.ThermistorFaultCh3:
                case Managed.Cs.XprErrorEnum.NoThermistorCh1:
                case Managed.Cs.XprErrorEnum.NoThermistorCh2:
                case Managed.Cs.XprErrorEnum.NoThermistorCh3:
                    // Only caller is shown. The channel thermistor codes use this template; the
                    // Ind, Xfmr and coolant thermistor codes reach an identical one further down.
                    sprintf(out smartErrorLog, "counts:%d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.OverTempCh1:
                case Managed.Cs.XprErrorEnum.OverTempCh2:
                case Managed.Cs.XprErrorEnum.OverTempCh3:
                    sprintf(out smartErrorLog, "temp:%dC lim:%dC", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.InvalidTempChopper1:
                case Managed.Cs.XprErrorEnum.InvalidTempChopper2:
                case Managed.Cs.XprErrorEnum.InvalidTempChopper3:
                    // Only caller is shown, labelled sample; code is ignored.
                    sprintf(out smartErrorLog, "sample:%d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.PhaseFaultCh1:
                case Managed.Cs.XprErrorEnum.PhaseFaultCh2:
                case Managed.Cs.XprErrorEnum.PhaseFaultCh3:
                    // The minimum voltage is in tenths and the frequency a plain integer: caller
                    // 4805 and code 60 give "minVdc:480.5V freq:60Hz".
                    sprintf(out smartErrorLog, "minVdc:%fV freq:%dHz", (float)caller / 10, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowPSILineA:
                case Managed.Cs.XprErrorEnum.LowPSILineB:
                case Managed.Cs.XprErrorEnum.LowPSIH2O:
                case Managed.Cs.XprErrorEnum.LowPSIF5:
                case Managed.Cs.XprErrorEnum.LowPSIShield:
                    // Both pressures are whole psi with no scaling, unlike the packed gas-inlet
                    // group that follows.
                    sprintf(out smartErrorLog, "pres:%dpsi ref:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.ShieldGasInletN2TCC:
                case Managed.Cs.XprErrorEnum.ShieldGasInletO2TCC:
                case Managed.Cs.XprErrorEnum.ShieldGasInletAirTCC:
                case Managed.Cs.XprErrorEnum.ShieldGasInletArTCC:
                case Managed.Cs.XprErrorEnum.GasInletO2LineA:
                case Managed.Cs.XprErrorEnum.GasInletArgonLineB:
                case Managed.Cs.XprErrorEnum.GasInletN2LineB:
                case Managed.Cs.XprErrorEnum.GasInletAirLineA:
                    // caller packs the sensor number in its low byte and the pressure in the bits
                    // above. caller >> 8 is not masked, so anything above bit 15 stays in the
                    // pressure. Example: caller 20483 (80 << 8 | 3) and code 90 give "p3:80psi
                    // ref:90psi".
                    sprintf(out smartErrorLog, "p%d:%dpsi ref:%dpsi", caller & 255, caller >> 8, code);
                    break;
                case Managed.Cs.XprErrorEnum.HighInletLineA:
                    sprintf(out smartErrorLog, "inlet:%dpsi ref:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.P5ToP2:
                    // caller prints as p2 and code as p5, in that order.
                    sprintf(out smartErrorLog, "p2:%dpsi p5:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowPSIP2:
                    sprintf(out smartErrorLog, "p2:%dpsi ref:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.NoSensorP1TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP2TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP3TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP4TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP5TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP14TCC:
                case Managed.Cs.XprErrorEnum.NoSensorP6GCC:
                case Managed.Cs.XprErrorEnum.NoSensorP7GCC:
                case Managed.Cs.XprErrorEnum.NoSensorP8GCC:
                case Managed.Cs.XprErrorEnum.NoSensorP9GCC:
                    // Raw sensor counts with a reference, for both the TCC and the GCC sensor
                    // codes.
                    sprintf(out smartErrorLog, "counts:%d ref:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowVoltageMix:
                case Managed.Cs.XprErrorEnum.HighVoltageMix:
                case Managed.Cs.XprErrorEnum.MixI2C1Warning:
                case Managed.Cs.XprErrorEnum.MixI2C2Warning:
                    sprintf(out smartErrorLog, "state:%d time:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowInletH2Mix:
                case Managed.Cs.XprErrorEnum.LowInletArMix:
                case Managed.Cs.XprErrorEnum.LowInletN2Mix:
                    // The template starts with the value itself, so the first pressure has no
                    // label, as in "45psi ref:60psi".
                    sprintf(out smartErrorLog, "%dpsi ref:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.MixPWM100:
                case Managed.Cs.XprErrorEnum.LowPWMB3:
                    // H2 comes from the high part of caller, Ar from its low byte and N2 from
                    // code, and each literal % after a placeholder stays in the output. Example:
                    // caller 12810 (50 << 8 | 10) and code 40 give "H2:50% Ar:10% N2:40%".
                    sprintf(out smartErrorLog, "H2:%d% Ar:%d% N2:%d%", caller >> 8, caller & 255, code);
                    break;
                case Managed.Cs.XprErrorEnum.MixP21ToPin:
                    // Both integers are split the same way: Pout and H2 from caller's high part
                    // and low byte, Ar and N2 from code's. Example: caller 0x6432 and code 0x1E0A
                    // give "Pout:100 H2:50 Ar:30 N2:10".
                    sprintf(out smartErrorLog, "Pout:%d H2:%d Ar:%d N2:%d", caller >> 8, caller & 255, code >> 8, code & 255);
                    break;
                case Managed.Cs.XprErrorEnum.MixI2C1:
                case Managed.Cs.XprErrorEnum.MixI2C2:
                    // This template has a space after the colon, unlike the others, so caller 4
                    // prints as "state: 4".
                    sprintf(out smartErrorLog, "state: %d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.MixFault:
                    // Only caller is printed, as a plain integer.
                    sprintf(out smartErrorLog, "err:%d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.GasInletF5GCC:
                case Managed.Cs.XprErrorEnum.LowInletH2OGCC:
                    sprintf(out smartErrorLog, "inlet:%dpsi ref:%dpsi", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.SetProcessDenied:
                    // caller is cast to the enum without a range check. Any value that matches
                    // none of the named cases, including one outside the enum, falls to default.
                    // smartError2 is not used.
                    switch ((XprSmartErrorSetProcessDenied)caller) {
                        case XprSmartErrorSetProcessDenied.PIDInvalid:
                            sprintf(out smartErrorLog, "invalid id");
                            break;
                        case XprSmartErrorSetProcessDenied.InvalidUser:
                            sprintf(out smartErrorLog, "invalid user");
                            break;
                        case XprSmartErrorSetProcessDenied.InvalidUserSource:
                            sprintf(out smartErrorLog, "invalid user source");
                            break;
                        case XprSmartErrorSetProcessDenied.InvalidPID:
                            sprintf(out smartErrorLog, "invalid process");
                            break;
                        case XprSmartErrorSetProcessDenied.NotAllowedOrSystemNotReady:
                            sprintf(out smartErrorLog, "not allowed");
                            break;
                        case XprSmartErrorSetProcessDenied.NotSupported:
                            sprintf(out smartErrorLog, "not supported");
                            break;
                        default:
                            sprintf(out smartErrorLog, "unknown error");
                            break;
                    }
                    break;
                case Managed.Cs.XprErrorEnum.DCWorkExceedsLimit:
                    // Both values are plain integers with no unit suffix.
                    sprintf(out smartErrorLog, "work:%d set:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowFlowCoolant:
                case Managed.Cs.XprErrorEnum.HighFlowCoolant:
                    // Both flow values are in hundredths here, unlike the LowFlow1 and LowFlow2
                    // group above, where code is a time: caller 150 and code 200 give "flow:1.5gpm
                    // lim:2gpm".
                    sprintf(out smartErrorLog, "flow:%fgpm lim:%fgpm", (float)caller / 100, (float)code / 100);
                    break;
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd1:
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd2:
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd3:
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd4:
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd5:
                case Managed.Cs.XprErrorEnum.ThermistorFaultInd6:
                case Managed.Cs.XprErrorEnum.ThermistorFaultXfmr:
                case Managed.Cs.XprErrorEnum.ThermistorFaultCoolant:
                case Managed.Cs.XprErrorEnum.NoThermistorInd1:
                case Managed.Cs.XprErrorEnum.NoThermistorInd2:
                case Managed.Cs.XprErrorEnum.NoThermistorInd3:
                case Managed.Cs.XprErrorEnum.NoThermistorInd4:
                case Managed.Cs.XprErrorEnum.NoThermistorInd5:
                case Managed.Cs.XprErrorEnum.NoThermistorInd6:
                case Managed.Cs.XprErrorEnum.NoThermistorXfmr:
                case Managed.Cs.XprErrorEnum.NoThermistorcoolant:
                    sprintf(out smartErrorLog, "counts:%d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.OverTempInd1:
                case Managed.Cs.XprErrorEnum.OverTempInd2:
                case Managed.Cs.XprErrorEnum.OverTempInd3:
                case Managed.Cs.XprErrorEnum.OverTempInd4:
                case Managed.Cs.XprErrorEnum.OverTempInd5:
                case Managed.Cs.XprErrorEnum.OverTempInd6:
                case Managed.Cs.XprErrorEnum.OverTempXfmr:
                case Managed.Cs.XprErrorEnum.OverTempCoolant:
                    // The temperature is cast to float but not scaled, so caller 85 prints as
                    // "temp:85C", while the limit stays an integer.
                    sprintf(out smartErrorLog, "temp:%fC lim:%dC", (float)caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.LowSpeedMagFan1:
                case Managed.Cs.XprErrorEnum.LowSpeedMagFan2:
                case Managed.Cs.XprErrorEnum.LowSpeedMagFan3:
                case Managed.Cs.XprErrorEnum.LowSpeedMagFan4:
                case Managed.Cs.XprErrorEnum.LowSpeedHxFan1:
                case Managed.Cs.XprErrorEnum.LowSpeedHxFan2:
                case Managed.Cs.XprErrorEnum.LowSpeedHxFan3:
                case Managed.Cs.XprErrorEnum.LowSpeedHxFan4:
                    // Fan speed and limit print as plain integers; the MagFan and HxFan codes
                    // share this layout.
                    sprintf(out smartErrorLog, "RPM:%d lim:%d", caller, code);
                    break;
                case Managed.Cs.XprErrorEnum.ProcessSelected:
                    // caller prints as the process id; code is ignored.
                    sprintf(out smartErrorLog, "id:%d", caller);
                    break;
                case Managed.Cs.XprErrorEnum.LeakTestResults:
                    // Same pattern as SetProcessDenied: caller selects a fixed message, and any
                    // unmatched value prints "unknown error".
                    switch ((XprSmartErrorLeakTestResult)caller) {
                        case XprSmartErrorLeakTestResult.LeakInV1V12OrHose:
                            sprintf(out smartErrorLog, "leak in v1 v12 or hose");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInB1:
                            sprintf(out smartErrorLog, "leak in b1");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInV1OrB1:
                            sprintf(out smartErrorLog, "leak in v1 or b1");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInV1V10OrHose:
                            sprintf(out smartErrorLog, "leak in v1 v10 or hose");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInB3:
                            sprintf(out smartErrorLog, "leak in b3");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInV10OrB3:
                            sprintf(out smartErrorLog, "leak in v10 or b3");
                            break;
                        case XprSmartErrorLeakTestResult.LeakTestFailed:
                            sprintf(out smartErrorLog, "Leak test failed");
                            break;
                        case XprSmartErrorLeakTestResult.LeakTestPassed:
                            sprintf(out smartErrorLog, "Leak test passed");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInV4V5V6OrV7:
                            sprintf(out smartErrorLog, "leak in v4 v5 v6 or v7");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInB2:
                            sprintf(out smartErrorLog, "leak in b2");
                            break;
                        case XprSmartErrorLeakTestResult.LeakInV10OrHose:
                            sprintf(out smartErrorLog, "leak in v10 or hose");
                            break;
                        case XprSmartErrorLeakTestResult.NoN2InletOrV5:
                            sprintf(out smartErrorLog, "no n2 inlet or v5");
                            break;
                        default:
                            sprintf(out smartErrorLog, "unknown error");
                            break;
                    }
                    break;
                case Managed.Cs.XprErrorEnum.Main24VDip:
                case Managed.Cs.XprErrorEnum.Main24VHigh:
                    // The voltage is in tenths and the time a plain integer: caller 238 and code
                    // 15 give "val:23.8V time:15ms".
                    sprintf(out smartErrorLog, "val:%fV time:%dms", (float)caller / 10, code);
                    break;
                case Managed.Cs.XprErrorEnum.GCC24VBusLow:
                    // Only caller is used, in tenths, so 215 prints as "val:21.5V".
                    sprintf(out smartErrorLog, "val:%fV", (float)caller / 10);
                    break;
                
                // caller is a packed 16-bit word: bits 12 to 15 select the target, bits 8 to 11
                // the result, and bits 0 to 7 a revision printed as a character. code is appended
                // as a number only on success. Example: caller 0x3041 has target field 3, result
                // field 0 and revision 0x41, which prints as the character A.
                case Managed.Cs.XprErrorEnum.NodeUpdate:
                    // This resets the text to empty; every later step in this branch appends with
                    // +=. The output is target words, then result words, then the optional
                    // revision and code.
                    sprintf(out smartErrorLog, "");
                    // Masking with 0x0f keeps four bits, so the target field lies in 0 to 15, and
                    // a value with no matching case adds nothing to the text.
                    target = (XprSmartErrorNodeUpdateTarget)((caller >> 12) & (0x0f));
                    // Bits 8 to 11 hold the result; for example, caller 0x3241 has result field 2.
                    result = (XprSmartErrorNodeUpdateResult)((caller >> 8) & (0x0f));
                    // The low byte is later cast to char, so it prints as a single character
                    // rather than a number.
                    product_rev = caller & (0xff);
                    // Each named target appends its words plus a trailing space, which separates
                    // them from the result text that follows.
                    switch (target) {
                        case XprSmartErrorNodeUpdateTarget.Unknown:
                            smartErrorLog += "unknown ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.MainControl:
                            smartErrorLog += "main ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.TCC:
                            smartErrorLog += "tcc ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.GCC:
                            smartErrorLog += "gcc ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.Chopper1:
                            smartErrorLog += "ch1 ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.Chopper1And2:
                            smartErrorLog += "ch1 ch2 ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.Chopper1And2And3:
                            smartErrorLog += "ch1 ch2 ch3 ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootMainControl:
                            smartErrorLog += "boot main ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootTCC:
                            smartErrorLog += "boot tcc ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootGCC:
                            smartErrorLog += "boot gcc ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootChopper1:
                            smartErrorLog += "boot ch1 ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootChopper1And2:
                            smartErrorLog += "boot ch1 ch2 ";
                            break;
                        case XprSmartErrorNodeUpdateTarget.BootChopper1And2And3:
                            smartErrorLog += "boot ch1 ch2 ch3 ";
                            break;
                    }
                    // Only Success ends with a space, because only Success is followed by more
                    // text; the error results end the line. A result field with no matching case
                    // adds nothing.
                    switch (result) {
                        case XprSmartErrorNodeUpdateResult.Success:
                            smartErrorLog += "success ";
                            break;
                        case XprSmartErrorNodeUpdateResult.BoundaryError:
                            smartErrorLog += "boundary error";
                            break;
                        case XprSmartErrorNodeUpdateResult.ByteCountError:
                            smartErrorLog += "byte count error";
                            break;
                        case XprSmartErrorNodeUpdateResult.ChecksumError:
                            smartErrorLog += "checksum error";
                            break;
                        case XprSmartErrorNodeUpdateResult.TimeoutError:
                            smartErrorLog += "timeout error";
                            break;
                        case XprSmartErrorNodeUpdateResult.TargetError:
                            smartErrorLog += "target error";
                            break;
                    };
                    // The revision and code are appended only after a successful update. If the
                    // target field names MainControl, product_rev is 0x41 and code is 12, the text
                    // is "main success A 12".
                    if (result == XprSmartErrorNodeUpdateResult.Success) {
                        // %c becomes an ordinary placeholder, so the char argument prints as
                        // itself, followed by a space before the code.
                        sprintf(out current_string, "%c ", (char)product_rev);
                        smartErrorLog += current_string;
                        // code is added last with no trailing space, which ends the text.
                        sprintf(out current_string, "%d", code);
                        smartErrorLog += current_string;
                    }
                    break;
            }
             
            
            // Returns "" for any code not handled above, never null.
            return smartErrorLog;
        }               
    /// <summary>
    /// The single shared instance whose tables CreateError reads. As a static field initializer, it
    /// is created before the first static member access, even though it appears after CreateError
    /// in the source. Being protected, it is shared with subclasses.
    /// </summary>
    protected static XprErrorFactory errorGenerator = new XprErrorFactory();
    }
}
