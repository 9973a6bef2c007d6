/*
 * Supplies a JsonSerializer that omits null-valued members when writing, with one shared static
 * instance for reuse.
 */
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Serializers
{
    public class IgnoreNullJsonSerializer : JsonSerializer
    {
        public IgnoreNullJsonSerializer()
        {
            NullValueHandling = NullValueHandling.Ignore;
        }

        public static IgnoreNullJsonSerializer Instance = new IgnoreNullJsonSerializer();
    }
}
