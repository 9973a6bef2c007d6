using System;
using Newtonsoft.Json;

namespace Managed.IoT.Publishers.Events
{
    public interface IEvent
    {
        /// <summary>
        /// Contains the GUID of the event
        /// </summary>
        string GUID { get; }

        /// <summary>
        /// Contains the type of the object
        /// </summary>
        string EventType { get; }

        /// <summary>
        /// Identifier to split data
        /// </summary>
        string CncSerialNumber { get; }

        /// <summary>
        /// Provides a timestamp
        /// </summary>
        DateTime Timestamp { get; }
    }
}
