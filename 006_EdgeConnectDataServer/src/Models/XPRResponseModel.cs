/*
 * Converts tool-station data from the injected source into a JObject held in items, with one
 * Update overload taking a request string and one taking none.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using EdgeConnectDataServer.DataSources;

namespace EdgeConnectDataServer.Models
{
    public class XPRResponseModel : IXprResponseModel
    {
        private IToolStationDataSource _source;

        public XPRResponseModel()
        {

        }

        public XPRResponseModel(IToolStationDataSource source)
        {
            this._source = source;
        }

        public object items { get; set; }

        public Task Update(String jsonRequest)
        {
            // The result is always converted with JObject.FromObject.
            return Task.Run(() => items = JObject.FromObject(_source.GetData(jsonRequest).Result));
        }

        /// <summary>
        /// The GET handler in XprJsonBindingModule calls this overload, since a GET carries no
        /// request body.
        /// </summary>
        public Task Update()
        {
            return Task.Run(() =>
            {
                items = JObject.FromObject(_source.GetData().Result);
            });
        }
    }
}
