/*
 * Supplies constant tool-station data. Both GetData overloads build a new JObject with SystemID
 * and SystemState properties and return it as a completed task, ignoring any request text. The two
 * overloads use different values, so a response shows which of them produced it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    /// <summary>
    /// Defines a setup to add additional data sources easily
    /// </summary>
    /// 
    public class StaticDataSource : IToolStationDataSource
    {
        public Task<Object> GetData(string jsonRequest)
        {
            JObject thisSystemID = new JObject();
            thisSystemID.Add("SystemID","VALDEZO Static Dat");
            thisSystemID.Add("SystemState", "Awesome");
            return Task.FromResult<Object>(thisSystemID);
        }

        public Task<Object> GetData()
        {
            JObject thisSystemID = new JObject();
            thisSystemID.Add("SystemID", "FROM THE GET ENDPOINT");
            thisSystemID.Add("SystemState", "Awesomest");
            return Task.FromResult<Object>(thisSystemID);
        }
    }
}
