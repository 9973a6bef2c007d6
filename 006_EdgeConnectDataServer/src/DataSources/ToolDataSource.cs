/*
 * Fetches tool data through the shared PhoenixUpdate delegate. Unlike the other delegate-backed
 * sources, it passes the raw request JSON as the second argument, after "Tool", so the delegate
 * receives the caller's request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    //DataSource that uses data from the Phoenix Standalone Update Function
    public class ToolDataSource:IToolDataSource
    {
        private Delegate _update;

        public ToolDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;

        }
        #region IToolData
        public Task<Object> GetData(string jsonRequest)
        {
            return Task.FromResult<object>((JObject)_update.DynamicInvoke("Tool", jsonRequest, null));
        } 
        #endregion
    }
}
