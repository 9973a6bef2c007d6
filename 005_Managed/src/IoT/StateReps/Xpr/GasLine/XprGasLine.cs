/*
 * Models one gas line of the power supply as four integer readings plus a gas type, shaped for
 * Json.NET. A reading equal to -1 is left out when serialized, and the type is written as its enum
 * name only for lines built as changeable.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace Managed.IoT.StateReps.Xpr.GasLine
{
    public class XprGasLine
    {
        /// <summary>
        /// DefaultValue(-1) with DefaultValueHandling.Ignore drops this member from serialized JSON
        /// whenever it holds -1; In, Out and Set follow the same rule.
        /// </summary>
        [JsonProperty(PropertyName = "duty", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(-1)]
        public int Duty;
        [JsonProperty(PropertyName = "in", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(-1)]
        public int In;
        [JsonProperty(PropertyName = "out", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(-1)]
        public int Out;
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(StringEnumConverter))]
        [DefaultValue(XPRGasType.None)]
        public XPRGasType Type;

        [DefaultValue(false)]
        private bool _isChangableLine;


        /// <summary>
        /// Json.NET calls ShouldSerialize plus the member name before writing Type, so the type
        /// appears only when the constructor received true.
        /// </summary>
        public bool ShouldSerializeType()
        {
            //hide type on gaslines which can not be changed
            return _isChangableLine;
        }

        public XprGasLine(bool isChangableLine)
        {
            _isChangableLine = isChangableLine;
            // Starting the readings at 0 rather than -1 means a freshly built line serializes all
            // four of them.
            Duty = 0;
            In = 0;
            Out = 0;
            Set = 0;
        }

        [JsonProperty(PropertyName = "set", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(-1)]
        public int Set;

        /// <summary>
        /// Compares the four readings and the type; whether the line is changeable plays no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is XprGasLine)
            {
                var comparable = (XprGasLine)obj;
                if (comparable.Duty == Duty &&
                    comparable.In == In &&
                    comparable.Out == Out &&
                    comparable.Set == Set &&
                    comparable.Type.Equals(Type))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
