/*
 * Serves CNC data from constants: each GetData call builds a new JObject with SystemID and
 * SystemState values, ignores the request text, and returns it as an already completed task.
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
    public class CncStaticDataSource : ICncDataSource
    {
        public Task<Object> GetData(string jsonRequest)
        {
            JObject thisSystemID = new JObject();
            thisSystemID.Add("SystemID", "VALDEZO Static CNC");
            thisSystemID.Add("SystemState", "Awesomer");
            return Task.FromResult<Object>(thisSystemID);
        }
    }
}
