/*
 * Defines the values that make up an error's smart data. Each class implementing the empty marker
 * interface wraps one kind of reading: an id, a count, a measurement, a flag set, a text state, an
 * enum code or a revision. They are serialized with Newtonsoft.Json. Most properties pair
 * DefaultValue with IgnoreAndPopulate, so a sentinel value is dropped from the JSON on write and a
 * missing property is filled with that sentinel on read. Enum-typed properties are written as
 * names through StringEnumConverter. Every class overrides Equals to compare its own properties
 * and GetHashCode so that equal fields hash alike, which lets lists of these fields be compared
 * and hashed as a whole.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Managed.IoT.StateReps.Xpr.Error.SmartErrors
{
    /// <summary>
    /// Has no members; it only lets fields of different classes share one list, so code holding one
    /// must cast to the concrete class to read anything.
    /// </summary>
    public interface IXprSmartErrorField
    {
    }

    public class IdXprSmartErrorField : IXprSmartErrorField
    {
        /// <summary>
        /// With IgnoreAndPopulate and a default of int.MinValue, an Id of int.MinValue is left out
        /// of the JSON, and an absent id reads back as int.MinValue rather than 0.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(int.MinValue)]
        public int Id { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            // The as-cast yields null both for a null argument and for any other field class, so
            // both cases compare unequal.
            var id = obj as IdXprSmartErrorField;
            return id != null && Id == id.Id;
        }

        /// <summary>
        /// The long product is narrowed to int, keeping its low 32 bits in an unchecked context;
        /// equal Ids always give equal products, so the hash agrees with Equals.
        /// </summary>
        public override int GetHashCode() => (int)(6857465187 * Id);
        #endregion
    }

    public class CountXprSmartErrorField : IXprSmartErrorField, ILimitEnabledXprSmartErrorField
    {
        [DefaultValue(int.MinValue)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int Count { get; set; }
        /// <summary>
        /// Limit has no default handling of its own, so under the serializer's default settings it
        /// is written whatever its value.
        /// </summary>
        public bool Limit { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var count = obj as CountXprSmartErrorField;
            return count != null &&
                   Count == count.Count &&
                   Limit == count.Limit;
        }

        /// <summary>
        /// Mixes Limit in through one of two constants and adds Count scaled by another, then
        /// narrows the sum to int. For example, Limit false and Count 0 reduce to 8875461287879 *
        /// 21349612 cut to its low 32 bits.
        /// </summary>
        public override int GetHashCode() => (int)(8875461287879 * (Limit ? -123876412 : 21349612) + (Count * (187668723)));
        #endregion
    }

    public class MeasurementXprSmartErrorField : IXprSmartErrorField, ILimitEnabledXprSmartErrorField, ISetPointEnabledXprSmartErrorField, IReferencePointXprSmartErrorField
    {
        /// <summary>
        /// Written as the enum member's name rather than its number; a Units equal to DefaultValue
        /// is omitted, and an absent one reads back as DefaultValue.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(XprSmartErrorUnits.DefaultValue)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public XprSmartErrorUnits Units { get; set; }

        /// <summary>
        /// double.MinValue is the omitted and absent value here, so a real reading of 0 is still
        /// written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(double.MinValue)]
        public double Value { get; set; }

        public bool Limit { get; set; }
        public bool SetPoint { get; set; }
        public bool ReferencePoint { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var measurement = obj as MeasurementXprSmartErrorField;
            // Value is compared with ==, so two NaN values are unequal and 0.0 equals -0.0.
            return measurement != null &&
                   Units == measurement.Units &&
                   Value == measurement.Value &&
                   Limit == measurement.Limit &&
                   SetPoint == measurement.SetPoint &&
                   ReferencePoint == measurement.ReferencePoint;
        }

        /// <summary>
        /// Hashes Units, the integer part of Value, Limit and ReferencePoint, but leaves SetPoint
        /// out. Objects that differ only in SetPoint, or only in Value's fraction (2.2 against 2.7,
        /// both cast to 2), share a hash, while equal objects still hash alike.
        /// </summary>
        public override int GetHashCode() => (int)(-44423975 * (int)Units + ((int)Value * -2229764) + (Limit ? 54351558 : 44321233) + (ReferencePoint ? -76876891237 : 90182312));
        #endregion
    }

    public class BlockXprSmartErrorField : IXprSmartErrorField
    {
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(XprSmartErrorBlocks.DefaultValue)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public XprSmartErrorBlocks BlockType { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var block = obj as BlockXprSmartErrorField;
            return block != null &&
                   BlockType == block.BlockType;
        }

        public override int GetHashCode() => (int)(87698723478 * (int)BlockType);
        #endregion
    }

    public class FlagXprSmartErrorField : IXprSmartErrorField
    {
        /// <summary>
        /// Null is the default, so a null Flags is omitted from the JSON and an absent flags
        /// property leaves Flags null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(null)]
        public Dictionary<string, bool> Flags { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var flags = obj as FlagXprSmartErrorField;
            // The same instance, or two nulls, match through the reference test. Otherwise both
            // dictionaries must be non-null with equal counts, and each key must map to the same
            // bool in the other, so insertion order doesn't matter.
            return flags != null &&
                   (Flags == flags.Flags ||
                    (Flags != null && flags.Flags != null && Flags.Count == flags.Flags.Count &&
                     Flags.All(f => flags.Flags.TryGetValue(f.Key, out bool v) && v == f.Value)));
        }

        /// <summary>
        /// XOR over the entries doesn't depend on enumeration order, matching Equals. Each key hash
        /// is weighted 7 for true and 13 for false, so {"a": true} gives "a".GetHashCode() * 7, and
        /// a null or empty dictionary gives 0.
        /// </summary>
        public override int GetHashCode() => Flags == null ? 0 : Flags.Aggregate(0, (h, f) => h ^ (f.Key.GetHashCode() * (f.Value ? 7 : 13)));
        #endregion
    }

    public class StateXprSmartErrorField : IXprSmartErrorField
    {
        /// <summary>
        /// The marker string is the default: a State equal to it is left out of the JSON, and an
        /// absent state reads back as that string, not null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue("Default: Should Not Serialize!")]
        public string State { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var state = obj as StateXprSmartErrorField;
            return state != null &&
                   State == state.State;
        }

        /// <summary>
        /// Builds the hash from the characters alone, unlike string.GetHashCode, which .NET Core
        /// randomizes per process. Even-indexed characters feed hash and odd-indexed ones feed
        /// endHash; at each step the running value is multiplied by 33 through the shift and add,
        /// then XORed with the character.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 352654597;
            var endHash = hash;

            // A null State skips the loop and hashes the same as an empty string, which Equals
            // still keeps apart.
            for (int i = 0; State != null && i < State.Length; i += 2)
            {
                hash = ((hash << 5) + hash) ^ State[i];
                // For an odd length the last character has no partner. With "abc", i = 0 mixes 'a'
                // into hash and 'b' into endHash; then i = 2 mixes 'c' into hash and breaks before
                // reading index 3, which is past the end.
                if (i == State.Length - 1)
                {
                    break;
                }
                endHash = ((endHash << 5) + endHash) ^ State[i + 1];
            }

            // The two streams are joined by scaling endHash, so swapping the even and odd
            // characters changes the result.
            return hash + (endHash * 1566083941);
        }
        #endregion
    }

    public class ProcessIDXprSmartErrorField : IXprSmartErrorField
    {
        [DefaultValue(int.MinValue)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int Pid { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var id = obj as ProcessIDXprSmartErrorField;
            return id != null &&
                   Pid == id.Pid;
        }

        public override int GetHashCode() => (int)(Pid * 660000345023);
        #endregion
    }

    public class FirmwareXprSmartErrorField : IXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue("Default: Should Not Serialize!")]
        public string Version { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var firmware = obj as FirmwareXprSmartErrorField;
            return firmware != null &&
                   Version == firmware.Version;
        }

        /// <summary>
        /// Uses the same two-stream hash as the State field, with its own seed and final
        /// multiplier; a null Version hashes like an empty one.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 436342009;
            var endHash = hash;

            for (int i = 0; Version != null && i < Version.Length; i += 2)
            {
                hash = ((hash << 5) + hash) ^ Version[i];
                if (i == Version.Length - 1)
                {
                    break;
                }
                endHash = ((endHash << 5) + endHash) ^ Version[i + 1];
            }

            return hash + (endHash * 3321341);
        }
        #endregion
    }

    public class ChopperStateXprSmartErrorField : IXprSmartErrorField
    {
        /// <summary>
        /// Like the other enum fields, the value is written by name, omitted when equal to
        /// DefaultValue, and filled with DefaultValue when absent.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorChopperState.DefaultValue)]
        public XprSmartErrorChopperState ChopperState { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var chopper = obj as ChopperStateXprSmartErrorField;
            return chopper != null &&
                   ChopperState == chopper.ChopperState;
        }

        /// <summary>
        /// The enum's integer value times a long constant, narrowed to int, as in the other
        /// single-enum fields.
        /// </summary>
        public override int GetHashCode() => (int)((int)ChopperState * 3334235467);
        #endregion
    }
    public class SystemStateXprSmartErrorField : IXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorSystemState.DefaultValue)]
        [JsonConverter(typeof(StringEnumConverter))]
        public XprSmartErrorSystemState SystemState { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var system = obj as SystemStateXprSmartErrorField;
            return system != null &&
                   SystemState == system.SystemState;
        }

        public override int GetHashCode() => (int)((int)SystemState * 5553234111);
        #endregion
    }

    public class ResetInfoXprSmartErrorField : IXprSmartErrorField
    {
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorResetInfo.DefaultValue)]
        public XprSmartErrorResetInfo ResetInfo { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var reset = obj as ResetInfoXprSmartErrorField;
            return reset != null &&
                   ResetInfo == reset.ResetInfo;
        }

        public override int GetHashCode() => (int)((int)ResetInfo * 6621312396);
        #endregion
    }

    public class SetProcessDeniedXprSmartErrorField : IXprSmartErrorField
    {
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorSetProcessDenied.DefaultValue)]
        public XprSmartErrorSetProcessDenied DeniedInfo { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var setProcess = obj as SetProcessDeniedXprSmartErrorField;
            return setProcess != null &&
                   DeniedInfo == setProcess.DeniedInfo;
        }

        /// <summary>
        /// A negative multiplier works like the positive ones, since only the low 32 bits of the
        /// product survive the cast.
        /// </summary>
        public override int GetHashCode() => (int)((int)DeniedInfo * -28879863453311);
        #endregion
    }

    public class LeakTestResultsXprSmartErrorField : IXprSmartErrorField
    {
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorLeakTestResult.DefaultValue)]
        public XprSmartErrorLeakTestResult Result { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var leak = obj as LeakTestResultsXprSmartErrorField;
            return leak != null &&
                   Result == leak.Result;
        }

        public override int GetHashCode() => (int)((int)Result * -43547881244);
        #endregion
    }

    public class FaultInfoXprSmartErrorField : IXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(XprSmartErrorFaultInfo.DefaultValue)]
        public XprSmartErrorFaultInfo FaultInfo { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var fault = obj as FaultInfoXprSmartErrorField;
            return fault != null &&
                   FaultInfo == fault.FaultInfo;
        }

        public override int GetHashCode() => (int)((int)FaultInfo * 98723409871);
        #endregion
    }

    public class MajorRevisionXprSmartErrorField : IXprSmartErrorField
    {
        /// <summary>
        /// Has no JsonProperty, so unlike the other fields its DefaultValue affects output only if
        /// the serializer's own settings enable default-value handling.
        /// </summary>
        [DefaultValue('!')]
        public char MajorRevision { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var revision = obj as MajorRevisionXprSmartErrorField;
            return revision != null &&
                   MajorRevision == revision.MajorRevision;
        }

        public override int GetHashCode() => (int)((int)MajorRevision * 4432123555);
        #endregion
    }

    public class MinorRevisionXprSmartErrorField : IXprSmartErrorField
    {
        [DefaultValue(int.MinValue)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int MinorRevision { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var revision = obj as MinorRevisionXprSmartErrorField;
            return revision != null &&
                   MinorRevision == revision.MinorRevision;
        }

        /// <summary>
        /// Multiplies two ints, so the result is already int and needs no narrowing cast.
        /// </summary>
        public override int GetHashCode() => MinorRevision * 889213690;
        #endregion
    }
    public class NodeUpdateResultXprSmartErrorField : IXprSmartErrorField
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(XprSmartErrorNodeUpdateResult.DefaultValue)]
        public XprSmartErrorNodeUpdateResult Result { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            // Casting to this exact class keeps a leak-test field with the same numeric Result
            // from comparing equal.
            var update = obj as NodeUpdateResultXprSmartErrorField;
            return update != null &&
                   Result == update.Result;
        }

        public override int GetHashCode() => (int)((int)Result * 11208976764235);
        #endregion
    }

    public class NodeUpdateTargetXprSmartErrorField : IXprSmartErrorField
    {
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        [DefaultValue(XprSmartErrorNodeUpdateTarget.DefaultValue)]
        public XprSmartErrorNodeUpdateTarget Target { get; set; }

        #region Overrides
        public override bool Equals(object obj)
        {
            var update = obj as NodeUpdateTargetXprSmartErrorField;
            return update != null &&
                   Target == update.Target;
        }

        /// <summary>
        /// Uses the same narrowing pattern as the other enum fields, with its own negative
        /// constant.
        /// </summary>
        public override int GetHashCode() => (int)((int)Target * -332123654658);
        #endregion
    }
}
