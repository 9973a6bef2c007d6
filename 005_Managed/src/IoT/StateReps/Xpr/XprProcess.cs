/*
 * Holds the plasma process description and numeric id reported by the power supply; Equals
 * compares both fields.
 */
using Newtonsoft.Json;

namespace Managed.IoT.StateReps.Xpr
{
    public class XprProcess
    {
        [JsonProperty(PropertyName = "description")]
        public string Description;
        [JsonProperty(PropertyName = "id")]
        public int Id;

        public XprProcess()
        {
            // Id 0 stands for no process, and the Process setter in XprStateRepresentation raises
            // no event for it.
            Description = "No Process";
            Id = 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is XprProcess)
            {
                var comparable = (XprProcess)obj;
                if (comparable.Description == Description && comparable.Id.Equals(Id))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
