/*
 * Event args for a job status change; JsonContent holds the update's timestamp and status text,
 * plus Name only when it is non-null. Update must be non-null because the constructor reads it.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.JobInformation
{
    public class JobUpdateEventArgs : IEventArgs
    {
        public JobUpdate Update { get; }

        public JobUpdateEventArgs(JobUpdate update)
        {
            Update = update;
            EventType = "JobStatus";
            JsonContent = new JObject
            {
                { "Timestamp", Update.Timestamp },
                { "Type", Update.JobStatus.ToString() }
            };
            if (Update.Name != null)
            {
                JsonContent.Add("Name", Update.Name);
            }
        }
    }
}
