/*
 * Keeps the most recent cutting-system data in items; each Update call replaces it with whatever
 * the injected source returns for the request.
 */
using System.Threading.Tasks;
using EdgeConnectDataServer.DataSources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EdgeConnectDataServer.Models
{
    public class CuttingSystemResponseModel : ICuttingSystemResponseModel
    {
        private ICuttingSystemDataSource _source;

        public CuttingSystemResponseModel(ICuttingSystemDataSource dataSource)
        {
            _source = dataSource;
        }

        public object items { get; set; }

        public Task Update(string jsonRequest)
        {
            // The source's task is blocked on inside Task.Run, so the caller's thread is not
            // blocked; items is only replaced once that result arrives.
            return Task.Run(() => items = _source.GetData(jsonRequest).Result);
        }

    }
}
