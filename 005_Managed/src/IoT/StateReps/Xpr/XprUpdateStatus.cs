/*
 * Holds an update status as a code and a details string for JSON. Code is left out when it is -1.
 * Equals compares both fields, and two null Details count as equal.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Xpr {
    public class XprUpdateStatus {
        /// <summary>
        /// Nothing sets Code to -1 here, so a new instance starts at 0 and writes it.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, PropertyName = "code")]
        [DefaultValue(-1)]
        public int Code;

        [DefaultValue("")]
        [JsonProperty(PropertyName = "details")]
        public string Details;

        public override bool Equals(System.Object obj)
        {
            // "is" is false for null, so a null argument returns false without a separate check.
            if (obj is XprUpdateStatus)
            {
                var status = (XprUpdateStatus)obj;
                // String == compares ordinally and is case-sensitive.
                if (status.Code == Code
                    && status.Details == Details)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
