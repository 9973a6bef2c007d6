/*
 * Base event payload with an identifier, event type, CNC serial number, timestamp and JSON body;
 * subclasses set these fields.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events
{
	public class IEventArgs : EventArgs
	{
		public string GUID;
		public string EventType;
		public string CncSerialNumber;
		public DateTime Timestamp;
		public JObject JsonContent;
		public IEventArgs() : base()
        {

        }
	}
}
