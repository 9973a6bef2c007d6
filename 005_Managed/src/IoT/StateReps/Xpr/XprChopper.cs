/*
 * Holds one chopper's readings for JSON output. ArcV and BusV are written only when the instance
 * was built with isChopper1 true, and even then they are left out when equal to -1. Equals
 * compares the five public readings only.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprChopper
    {
        /// <summary>
        /// DefaultValueHandling.Ignore together with DefaultValue(-1) drops the field from output
        /// when it holds -1. The constructor sets 0, so a fresh chopper-1 instance still writes 0.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "arcv")]
        [DefaultValue(-1)]
        public double ArcV;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "busv")]
        [DefaultValue(-1)]
        public double BusV;
        [JsonProperty(PropertyName = "out")]
        public int Out;
        [JsonProperty(PropertyName = "set")]
        public int Set;
        [JsonProperty(PropertyName = "temp")]
        public double Temp;
        /// <summary>
        /// This flag is private and has no JsonProperty, so it is not serialized. It is also not
        /// part of Equals, so two choppers that differ only in this flag compare equal.
        /// </summary>
        private bool _isChopper1;

        /// <summary>
        /// Json.NET finds ShouldSerializeArcV by name, so renaming the ArcV field without renaming
        /// this method breaks the link and ArcV is always written.
        /// </summary>
        public bool ShouldSerializeArcV()
        {
            return _isChopper1;
        }

        public bool ShouldSerializeBusV()
        {
            return _isChopper1;
        }

        public XprChopper(bool isChopper1)
        {
            _isChopper1 = isChopper1;
            ArcV = 0;
            BusV = 0;
            Out = 0;
            Set = 0;
            Temp = 0;
        }

        public override bool Equals(System.Object obj)
        {
            if (obj != null && obj is XprChopper)
            {
                XprChopper chopper = (XprChopper)obj;
                // Readings are compared with exact ==, so a change in the smallest digit of Temp
                // makes two snapshots differ.
                if (chopper.ArcV == ArcV
                    && chopper.BusV == BusV
                    && chopper.Out == Out
                    && chopper.Set == Set
                    && chopper.Temp == Temp)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
