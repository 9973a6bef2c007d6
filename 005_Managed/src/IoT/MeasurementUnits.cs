using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Managed.IoT
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MeasurementUnits
    {
        /// <summary>
        /// Units are setup to be inches
        /// </summary>
        English,
        /// <summary>
        /// Units are setup to be millimeters
        /// </summary>
        Metric
    }
}
