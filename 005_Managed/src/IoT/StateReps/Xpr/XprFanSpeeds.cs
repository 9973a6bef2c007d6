/*
 * Holds six integer fan readings written to JSON under short lowercase names. Any field equal to
 * -1 is left out of the output. There is no constructor, so the fields start at 0, not -1, and a
 * new instance writes all six as 0. Equals compares all six values.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprFanSpeeds
    {
        /// <summary>
        /// DefaultValue only tells Json.NET which value to skip when writing. It does not
        /// initialise the field, which starts at 0 like any int. The same holds for the five fields
        /// below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "ch1")]
        [DefaultValue(-1)]
        public int Ch1;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "ch2")]
        [DefaultValue(-1)]
        public int Ch2;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "hx1")]
        [DefaultValue(-1)]
        public int Hx1;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "hx2")]
        [DefaultValue(-1)]
        public int Hx2;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "mag1")]
        [DefaultValue(-1)]
        public int Mag1;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "mag2")]
        [DefaultValue(-1)]
        public int Mag2;

        public override bool Equals(System.Object obj)
        {
            if (obj != null && obj is XprFanSpeeds)
            {
                XprFanSpeeds speeds = (XprFanSpeeds)obj;
                // For ints, Equals gives the same result as ==, so this matches the style of the
                // other Xpr classes.
                if (speeds.Ch1.Equals(Ch1)
                    && speeds.Ch2.Equals(Ch2)
                    && speeds.Hx1.Equals(Hx1)
                    && speeds.Hx2.Equals(Hx2)
                    && speeds.Mag1.Equals(Mag1)
                    && speeds.Mag2.Equals(Mag2))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
