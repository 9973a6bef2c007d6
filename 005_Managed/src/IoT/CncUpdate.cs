using System;
using Managed.Cs;
using Newtonsoft.Json;

namespace Managed.IoT
{
    /// <summary>
    /// Holds the current state of the CNC and any related error the machine faulted on
    /// </summary>
    public struct CncUpdate
    {
        /// <summary>
        /// UTC Time the update went out
        /// </summary>
        public DateTime Timestamp;
        /// <summary>
        /// Current CNC State
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] 
        public CncStateType State;
        /// <summary>
        /// If the CNc faulted, what is the message to raise
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] 
        public string Message;
    }
}
