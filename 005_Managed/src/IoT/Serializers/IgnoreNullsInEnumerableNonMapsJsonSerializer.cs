/*
 * One shared JsonSerializer whose only customization is the
 * IgnoreNullsInEnumerableNonMapsJsonConverter added in its private constructor. It is reached
 * through Instance.
 */
using Newtonsoft.Json;
using Managed.IoT.Converters;

namespace Managed.IoT.Serializers {
    public class IgnoreNullsInEnumerableNonMapsJsonSerializer : JsonSerializer {

        /// <summary>
        /// The constructor is private, so Instance is the only way to get this serializer.
        /// </summary>
        private IgnoreNullsInEnumerableNonMapsJsonSerializer() : base()
        {
            this.Converters.Add(IgnoreNullsInEnumerableNonMapsJsonConverter.Instance);
        }

        public static IgnoreNullsInEnumerableNonMapsJsonSerializer Instance = new IgnoreNullsInEnumerableNonMapsJsonSerializer();
    }
}
