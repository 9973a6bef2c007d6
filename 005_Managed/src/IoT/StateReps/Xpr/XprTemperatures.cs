/*
 * Holds seven double temperature readings for JSON. The JsonProperty attributes set no
 * DefaultValueHandling, so whether a -1 reading is omitted depends on the serializer's own
 * settings; with default settings all seven are written. Equals compares all seven readings
 * exactly.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprTemperatures
    {
        /// <summary>
        /// DefaultValue(-1) has an effect only when the serializer in use ignores or populates
        /// defaults. It does not set the field's starting value, which is 0.
        /// </summary>
        [JsonProperty(PropertyName = "ind1")]
        [DefaultValue(-1)]
        public double Ind1;
        [JsonProperty(PropertyName = "ind2")]
        [DefaultValue(-1)]
        public double Ind2;
        [JsonProperty(PropertyName = "ind3")]
        [DefaultValue(-1)]
        public double Ind3;
        [JsonProperty(PropertyName = "ind4")]
        [DefaultValue(-1)]
        public double Ind4;
        [JsonProperty(PropertyName = "ind5")]
        [DefaultValue(-1)]
        public double Ind5;
        [JsonProperty(PropertyName = "ind6")]
        [DefaultValue(-1)]
        public double Ind6;
        [JsonProperty(PropertyName = "xfmr")]
        [DefaultValue(-1)]
        public double Xfmr;

        public override bool Equals(System.Object obj)
        {
            if (obj != null && obj is XprTemperatures)
            {
                XprTemperatures temperatures = (XprTemperatures)obj;
                // Exact double comparison, so any reading that changes even slightly makes the
                // objects unequal.
                if (temperatures.Ind1 == Ind1
                    && temperatures.Ind2 == Ind2
                    && temperatures.Ind3 == Ind3
                    && temperatures.Ind4 == Ind4
                    && temperatures.Ind5 == Ind5
                    && temperatures.Ind6 == Ind6
                    && temperatures.Xfmr == Xfmr)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
