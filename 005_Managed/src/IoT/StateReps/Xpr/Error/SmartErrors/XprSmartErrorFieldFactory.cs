/*
 * Turns one int of smart error data into a typed IXprSmartErrorField. Each protected converter
 * reads either the whole int or one part of it: the high byte by shifting right 8, the low byte
 * unsigned through & 0xFF or signed through (x << 24) >> 24, or a single nibble. It then builds a
 * measurement with units and optional Limit, SetPoint or ReferencePoint marks, or an id, count,
 * revision, flag set or enum state. Enum-typed converters all go through
 * _AssignEnumerationIfDefined, which maps any undefined value to the caller's Unknown member. The
 * dictionary field holds, for each XprErrorEnum, a list of pairs of a SmartErrorFieldGenerator and
 * an int.
 */
using System;
using System.Collections.Generic;
using Managed.Cs;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    /// <summary>
    /// This class is used to generate an XprSmartErrorField object from SmartErrorData. Aka it's a factory
    /// The purpose of this class is to expose a way to get the xpr data without coupling to the 
    /// GC or low level data structures in Phoenix.
    /// </summary>
    public partial class XprSmartErrorFieldFactory
    {
        /// <summary>
        /// Has a lookup to a particular error enum x which has a list indicating what smart errors
        /// exist that have what smart error field contexts
        /// </summary>
        protected Dictionary<XprErrorEnum, List<Tuple<SmartErrorFieldGenerator, int>>> _xprSmartErrorGeneratorDictionary;

        /// <summary>
        /// For errors that carry no smart data the result is null, so code consuming a converter's
        /// result must allow for a null field.
        /// </summary>
        protected IXprSmartErrorField _noSmartErrorData(int smartData)
        {
            return null;
        }

        /// <summary>
        /// The whole int becomes the id, with no masking or shifting.
        /// </summary>
        protected IXprSmartErrorField _Id(int smartData)
        {
            return new IdXprSmartErrorField {Id = smartData};
        }

        /// <summary>
        /// An arithmetic right shift by 8 keeps the bits above the low byte, so 0x0305 gives 3.
        /// Bits above bit 15 are not masked off and stay in the result.
        /// </summary>
        protected IXprSmartErrorField _msbId(int smartData)
        {
            return new IdXprSmartErrorField {Id = smartData >> 8};
        }

        /// <summary>
        /// The mask keeps only the low byte, read as unsigned 0 to 255: 0x0305 gives 5 and 0x01FF
        /// gives 255. The signed (x &lt;&lt; 24) &gt;&gt; 24 converters below would read that same
        /// 0xFF byte as -1.
        /// </summary>
        protected IXprSmartErrorField _lsbId(int smartData)
        {
            return new IdXprSmartErrorField {Id = smartData & 0xFF};
        }

        /// <summary>
        /// The raw int is taken as milliseconds with no scaling.
        /// </summary>
        protected IXprSmartErrorField _Time(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.TimeMilliseconds,
                Value = smartData
            };
        }

        /// <summary>
        /// Same value as _Time, with the field marked as a Limit.
        /// </summary>
        protected IXprSmartErrorField _TimeLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.TimeMilliseconds,
                Value = smartData, Limit = true
            };
        }

        /// <summary>
        /// High byte read as a whole number of amps, e.g. 0x1E05 gives 30. Higher bits are not
        /// masked, as in _msbId.
        /// </summary>
        protected IXprSmartErrorField _msbToMeasureAmps(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Amps,
                Value = smartData >> 8
            };
        }

        /// <summary>
        /// Shifting left 24 and then arithmetically right 24 sign-extends the low byte to a value
        /// from -128 to 127. So 0x0105 gives 5 but 0x01FE gives -2.
        /// </summary>
        protected IXprSmartErrorField _lsbToMeasureAmps(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Amps,
                Value = (smartData << 24) >> 24
            };
        }

        /// <summary>
        /// Same high-byte extraction as _msbToMeasureAmps, labelled PSI.
        /// </summary>
        protected IXprSmartErrorField _msbToMeasurePressure(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI, 
                Value = smartData >> 8
            };
        }

        /// <summary>
        /// Signed low byte as PSI, so a low byte of 0xFB reads as -5.
        /// </summary>
        protected IXprSmartErrorField _lsbToMeasurePressure(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = (smartData << 24) >> 24
            };
        }

        /// <summary>
        /// Same signed low byte as _lsbToMeasurePressure, marked as a Limit.
        /// </summary>
        protected IXprSmartErrorField _lsbToMeasurePressureLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = (smartData << 24) >> 24, Limit = true
            };
        }

        /// <summary>
        /// High byte taken as a percentage, e.g. 0x6400 gives 100.
        /// </summary>
        protected IXprSmartErrorField _msbToMeasurePercentage(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Percentage,
                Value = smartData >> 8
            };
        }

        /// <summary>
        /// Signed low byte as a percentage, so low bytes 0x80 to 0xFF read as -128 to -1.
        /// </summary>
        protected IXprSmartErrorField _lsbToMeasurePercentage(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Percentage,
                Value = (smartData << 24) >> 24
            };
        }

        /// <summary>
        /// The data is in tenths of a volt, so 125 gives 12.5. The cast to double before dividing
        /// keeps the fraction that integer division would drop.
        /// </summary>
        protected IXprSmartErrorField _MeasureVolts(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Volts,
                Value = (double)smartData / 10.0
            };
        }

        /// <summary>
        /// Same tenths-of-a-volt scaling as _MeasureVolts, with the field marked as a
        /// ReferencePoint.
        /// </summary>
        protected IXprSmartErrorField _MeasureVoltsReference(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Volts,
                Value = (double)smartData / 10.0, ReferencePoint = true
            };
        }

        /// <summary>
        /// The raw int is taken as hertz, unscaled.
        /// </summary>
        protected IXprSmartErrorField _MeasureFrequency(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Hertz,
                Value = smartData
            };
        }

        /// <summary>
        /// The raw int is taken as RPM, unscaled.
        /// </summary>
        protected IXprSmartErrorField _MeasureRPM(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.RPM,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasureRPMLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.RPM,
                Value = smartData, Limit = true
            };
        }

        /// <summary>
        /// The low byte is sign-extended and then scaled by tenths, e.g. 0x00F6 becomes -10, which
        /// gives -1.0 V. Dividing by the double 10.0 keeps the fraction without an explicit cast.
        /// </summary>
        protected IXprSmartErrorField _lsbToMeasureVolts(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Volts,
                Value = ((smartData << 24) >> 24)/10.0
            };
        }

        /// <summary>
        /// Tenths-of-a-volt scaling as in _MeasureVolts, marked as a Limit.
        /// </summary>
        protected IXprSmartErrorField _MeasureVoltsLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Volts,
                Value = (double) smartData / 10.0, Limit = true
            };
        }

        /// <summary>
        /// Unlike _msbToMeasureAmps and _lsbToMeasureAmps, the whole int is taken as amps.
        /// </summary>
        protected IXprSmartErrorField _MeasureAmps(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Amps,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasureAmpsLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Amps,
                Value = smartData, Limit = true
            };
        }

        /// <summary>
        /// Whole int as amps, marked as a SetPoint instead of a Limit.
        /// </summary>
        protected IXprSmartErrorField _MeasureAmpsSetpoint(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Amps,
                Value = smartData, SetPoint = true
            };
        }

        /// <summary>
        /// Whole int as PSI; the byte-split pressure converters above read only half of it.
        /// </summary>
        protected IXprSmartErrorField _MeasurePressure(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasurePressureSetpoint(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = smartData, SetPoint = true
            };
        }

        protected IXprSmartErrorField _MeasurePressureLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = smartData, Limit = true
            };
        }

        protected IXprSmartErrorField _MeasurePressureReference(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.PSI,
                Value = smartData, ReferencePoint = true
            };
        }

        /// <summary>
        /// The data is in hundredths of a gallon per minute, so 250 gives 2.5.
        /// </summary>
        protected IXprSmartErrorField _MeasureFlow(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.GallonsPerMinute,
                Value = (double)smartData/100.0
            };
        }

        /// <summary>
        /// Same hundredths scaling as _MeasureFlow, marked as a Limit.
        /// </summary>
        protected IXprSmartErrorField _MeasureFlowLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.GallonsPerMinute,
                Value = (double)smartData / 100.0,
                Limit = true
            };
        }

        /// <summary>
        /// The raw int is taken as degrees Celsius, unscaled.
        /// </summary>
        protected IXprSmartErrorField _MeasureTemperature(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.DegreesCelsius,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasureTemperatureLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.DegreesCelsius,
                Value = smartData,
                Limit = true
            };
        }

        /// <summary>
        /// The whole int becomes the process id.
        /// </summary>
        protected IXprSmartErrorField _ProcessID(int smartData)
        {
            return new ProcessIDXprSmartErrorField
            {
                Pid = smartData
            };
        }

        /// <summary>
        /// Values that are not a defined XprSmartErrorBlocks member come back as Unknown rather
        /// than as an unnamed enum value.
        /// </summary>
        protected IXprSmartErrorField _BlockType(int smartData)
        {
            var blockType = _AssignEnumerationIfDefined<XprSmartErrorBlocks>(smartData, XprSmartErrorBlocks.Unknown);

            return new BlockXprSmartErrorField
            {
                BlockType = blockType
            };
        }

        /// <summary>
        /// The struct and IConvertible constraints still let non-enum types through, such as int
        /// itself, so the runtime IsEnum check is what enforces an enum. It throws
        /// ArgumentException for any other T, even when possibleEnumMember would be fine.
        /// </summary>
        protected T _AssignEnumerationIfDefined<T>(int possibleEnumMember, T defaultValue)
            where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            // Starting from the caller's default means any undefined number, including
            // combinations that no single member names, returns that default instead.
            T returnValue = defaultValue;

            if (typeof(T).IsEnumDefined(possibleEnumMember))
            {
                // Enum.ToObject builds a boxed T from the int, and the cast unboxes it into the
                // return type.
                returnValue = (T)Enum.ToObject(typeof(T), possibleEnumMember);
            }
            return returnValue;
        }

        /// <summary>
        /// Undefined chopper state numbers fall back to XprSmartErrorChopperState.Unknown.
        /// </summary>
        protected IXprSmartErrorField _ChopperState(int smartData)
        {
            var chopperState = _AssignEnumerationIfDefined<XprSmartErrorChopperState>(smartData,
                XprSmartErrorChopperState.Unknown);

            return new ChopperStateXprSmartErrorField
            {
                ChopperState = chopperState
            };
        }

        /// <summary>
        /// The raw int is taken as amp-seconds, unscaled.
        /// </summary>
        protected IXprSmartErrorField _MeasureAmpSecond(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.AmpSeconds,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasureAmpSecondLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.AmpSeconds,
                Value = smartData, Limit = true
            };
        }

        /// <summary>
        /// Whole int as a percentage, unlike the byte-split percentage converters.
        /// </summary>
        protected IXprSmartErrorField _MeasurePercentage(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Percentage,
                Value = smartData
            };
        }

        protected IXprSmartErrorField _MeasurePercentageLimit(int smartData)
        {
            return new MeasurementXprSmartErrorField
            {
                Units = XprSmartErrorUnits.Percentage,
                Value = smartData, Limit = true
            };
        }

        /// <summary>
        /// Only bits 0, 1 and 2 are read, each into a named boolean, and every other bit is
        /// ignored. For example, 0x05 gives Chopper1Current true, Chopper2Current false and
        /// Chopper3Current true. A new dictionary is built on every call, so returned fields share
        /// no state.
        /// </summary>
        protected IXprSmartErrorField _Flags(int smartData)
        {
            Dictionary<string, bool> flagDictionary = new Dictionary<string,bool>();
            int flag = 0x01;
            flagDictionary.Add("Chopper1Current",(smartData & flag) == flag);
            flag = 0x02;
            flagDictionary.Add("Chopper2Current", (smartData & flag) == flag);
            flag = 0x04;
            flagDictionary.Add("Chopper3Current", (smartData & flag) == flag);

            return new FlagXprSmartErrorField
            {
                Flags = flagDictionary
            };
        }

        /// <summary>
        /// Undefined system state numbers map to XprSmartErrorSystemState.Unknown.
        /// </summary>
        protected IXprSmartErrorField _SystemState(int smartData)
        {
            var systemState = _AssignEnumerationIfDefined<XprSmartErrorSystemState>(smartData,
                XprSmartErrorSystemState.Unknown);

            return new SystemStateXprSmartErrorField
            {
                SystemState = systemState
            };
        }

        /// <summary>
        /// Undefined reset info numbers map to XprSmartErrorResetInfo.Unknown.
        /// </summary>
        protected IXprSmartErrorField _ResetInfo(int smartData)
        {
            var resetInfo = _AssignEnumerationIfDefined<XprSmartErrorResetInfo>(smartData,
                XprSmartErrorResetInfo.Unknown);

            return new ResetInfoXprSmartErrorField
            {
                ResetInfo = resetInfo
            };
        }

        /// <summary>
        /// Undefined denial reasons map to XprSmartErrorSetProcessDenied.Unknown.
        /// </summary>
        protected IXprSmartErrorField _ProcessDeniedInfo(int smartData)
        {
            var deniedInfo = _AssignEnumerationIfDefined<XprSmartErrorSetProcessDenied>(smartData,
                XprSmartErrorSetProcessDenied.Unknown);

            return new SetProcessDeniedXprSmartErrorField
            {
                DeniedInfo = deniedInfo
            };
        }

        /// <summary>
        /// Undefined leak test outcomes map to XprSmartErrorLeakTestResult.Unknown.
        /// </summary>
        protected IXprSmartErrorField _LeakTestResults(int smartData)
        {
            var leakTestResults = _AssignEnumerationIfDefined<XprSmartErrorLeakTestResult>(smartData,
                XprSmartErrorLeakTestResult.Unknown);

            return new LeakTestResultsXprSmartErrorField
            {
                Result = leakTestResults
            };
        }

        protected IXprSmartErrorField _Fault(int smartData)
        {
            // The enum type is inferred from the default argument, so no explicit type argument is
            // needed here.
            var faultInfo = _AssignEnumerationIfDefined(smartData, XprSmartErrorFaultInfo.Unknown);

            return new FaultInfoXprSmartErrorField
            {
                FaultInfo = faultInfo
            };
        }

        /// <summary>
        /// The whole int is the count.
        /// </summary>
        protected IXprSmartErrorField _Count(int smartData)
        {
            return new CountXprSmartErrorField
            {
                Count = smartData
            };
        }

        /// <summary>
        /// Same count as _Count, marked as a Limit.
        /// </summary>
        protected IXprSmartErrorField _CountLimit(int smartData)
        {
            return new CountXprSmartErrorField
            {
                Count = smartData, Limit = true
            };
        }

        /// <summary>
        /// The sign-extended low byte is read as a character code, e.g. 0x0141 gives 0x41, which is
        /// 'A'.
        /// </summary>
        protected IXprSmartErrorField _lsbMajorRev(int smartData)
        {
            return new MajorRevisionXprSmartErrorField
            {
                MajorRevision = (char)((smartData << 24) >> 24)
            };
        }

        /// <summary>
        /// The minor revision is the whole int, unlike the major revision, which uses only the low
        /// byte as a char.
        /// </summary>
        protected IXprSmartErrorField _MinorRev(int smartData)
        {
            return new MinorRevisionXprSmartErrorField
            {
                MinorRevision = smartData
            };
        }

        protected IXprSmartErrorField _msbLsnNodeUpdateResult(int smartData)
        {
            // Shifting left 20 puts bit 11 at the top, and the arithmetic shift right 28 leaves
            // bits 8 to 11, sign-extended. For 0x0535 this gives 5, but nibble values 8 to 15 come
            // out as -8 to -1.
            var possibleResult = (smartData << 20) >> 28;

            var result = _AssignEnumerationIfDefined(
                possibleResult, 
                XprSmartErrorNodeUpdateResult.Unknown);

            return new NodeUpdateResultXprSmartErrorField
            {
                Result = result
            };
        }

        protected IXprSmartErrorField _msbMsnNodeUpdateTarget(int smartData)
        {
            // Shifting right 12 keeps bit 12 and everything above it, so 0x3A35 gives 3. Bits
            // above bit 15 are not masked off, and a negative input stays negative.
            var target = _AssignEnumerationIfDefined(
                smartData >> 12,
                XprSmartErrorNodeUpdateTarget.Unknown);

            return new NodeUpdateTargetXprSmartErrorField
            {
                Target = target
            };
        }
    }
}
