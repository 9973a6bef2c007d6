using System;
using System.Collections.Generic;
using Managed.Cs;
using Newtonsoft.Json;

namespace Managed.IoT
{
    /// <summary>
    /// One entry of a job's event log, status messages or machine code execution log
    /// </summary>
    public class JobUpdate
    {
        /// <summary>
        /// What happened to the job
        /// </summary>
        public JobUpdateType JobStatus;
        /// <summary>
        /// UTC Time the update went out
        /// </summary>
        public DateTime Timestamp;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string NestGUID;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Code;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public NestInformation NestInfo;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Fingerprint;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Message;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? LineNumber;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TimeSpan? Estimate;
        /// <summary>
        /// Largest following error while the line ran, by axis
        /// </summary>
        public Dictionary<int, double> MaxFollowingError = new Dictionary<int, double>();
        /// <summary>
        /// Average following error while the line ran, by axis
        /// </summary>
        public Dictionary<int, double> AvgFollowingError = new Dictionary<int, double>();
    }
}
