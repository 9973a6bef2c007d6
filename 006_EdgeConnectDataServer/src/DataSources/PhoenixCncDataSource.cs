/*
 * Fetches CNC data by invoking the shared PhoenixUpdate delegate with "CNC", an empty string and
 * null, and returns the result cast to JObject in a completed task.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    //DataSource that uses data from the Phoenix Standalone Update Function
    public class PhoenixCncDataSource:ICncDataSource
    {
        private Delegate _update;

        public PhoenixCncDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;

        }
        #region ICncDataSource
        public Task<Object> GetData(string jsonRequest)
        {
            // DynamicInvoke wraps any exception from the delegate in a TargetInvocationException,
            // and a result that is not a JObject fails the cast.
            return Task.FromResult<object>((JObject)_update.DynamicInvoke("CNC","", null));
        }
        #endregion
    }
}
