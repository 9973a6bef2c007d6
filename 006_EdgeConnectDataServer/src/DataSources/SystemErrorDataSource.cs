/*
 * Fetches system error data by invoking the shared PhoenixUpdate delegate with "SystemError", an
 * empty string and null. It returns the result cast to JObject in a completed task.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    public class SystemErrorDataSource : ISystemErrorDataSource
    {
        private Delegate _update;

        public SystemErrorDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;

        }
        #region ISystemErrorDataSource
        public Task<Object> GetData(string jsonRequest)
        {
            return Task.FromResult<object>((JObject)_update.DynamicInvoke("SystemError", "", null));
        }
        #endregion

    }
}
