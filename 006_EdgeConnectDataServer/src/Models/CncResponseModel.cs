/*
 * Holds the latest CNC data in items and refreshes it through Update, which pulls from the
 * injected data source on a thread-pool thread.
 */
using System.Threading.Tasks;
using EdgeConnectDataServer.DataSources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EdgeConnectDataServer.Models
{
    public class CncResponseModel : ICncResponseModel
    {
        private ICncDataSource _source;

        public CncResponseModel(ICncDataSource source)
        {
            _source = source;
        }

        public object items { get; set; }

        public Task Update(string jsonRequest)
        {
            // If GetData fails, .Result throws inside the lambda and the returned task faults.
            return Task.Run(() => items = _source.GetData(jsonRequest).Result);
        }

    }
}
