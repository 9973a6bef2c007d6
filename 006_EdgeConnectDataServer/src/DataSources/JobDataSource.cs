/*
 * Fetches job data by invoking the shared PhoenixUpdate delegate with "Job", an empty string and
 * null, and returns the result cast to JObject in a completed task. The request text is ignored.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace EdgeConnectDataServer.DataSources
{
    public class JobDataSource : IJobDataSource
    {
        private Delegate _update;

        public JobDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;

        }
        #region IJobData
        public Task<Object> GetData(string jsonRequest)
        {
            return Task.FromResult<object>((JObject)_update.DynamicInvoke("Job", "", null));
        } 
        #endregion

    }
}
