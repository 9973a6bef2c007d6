/*
 * Fetches tool data from the injected source and stores it in items as a JObject, or as null when
 * the source returns nothing.
 */
using System.Threading.Tasks;

using EdgeConnectDataServer.DataSources;
using Newtonsoft.Json.Linq;

namespace EdgeConnectDataServer.Models
{
    public class ToolResponseModel : IToolResponseModel
    {
        private IToolDataSource _source;

        /// <summary>
        /// This constructor leaves _source unset.
        /// </summary>
        public ToolResponseModel()
        {
        }

        public ToolResponseModel(IToolDataSource source)
        {
            _source = source;
        }

        public object items { get; set; }

        public Task Update(string jsonRequest)
        {
            return Task.Run(() =>
            {
                // GetAwaiter().GetResult() rethrows the source's own exception rather than an
                // AggregateException; the local name shadows the property, hence this.items below.
                dynamic items = _source.GetData(jsonRequest).GetAwaiter().GetResult();
                // A null result is kept as null, since JObject.FromObject would not accept it.
                this.items =  items == null ? null : JObject.FromObject(items);
            }
            );
        }
    }
}
