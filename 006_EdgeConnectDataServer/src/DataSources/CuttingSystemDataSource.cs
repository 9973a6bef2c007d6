/*
 * Fetches cutting-system data through a delegate stored at construction and returns its JObject
 * result as an already completed task.
 */
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

namespace EdgeConnectDataServer.DataSources
{
    public class CuttingSystemDataSource : ICuttingSystemDataSource
    {
        private System.Delegate _update;

        public CuttingSystemDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;
        }

        public Task<dynamic> GetData(string jsonRequest)
        {
            // The request text is ignored; a delegate result that is not a JObject makes the cast
            // throw.
            return Task.FromResult<dynamic>((JObject)this._update.DynamicInvoke(new object[] { "CuttingSystem", "", null }));
        }
    }
}
