/*
 * Event payload carrying a new state string for a tool, keyed by the tool's Guid, with an empty
 * JSON body.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Managed.IoT.Publishers.Events.Tools
{
	public class XprStateChangeEventArgs : IEventArgs
	{
		public Guid ToolGuid { get; }
		public string State { get; }
		public XprStateChangeEventArgs(Guid toolGuid, string state) : base()
		{
			this.EventType = "XprStateChange";
			this.JsonContent = new JObject();
			this.ToolGuid = toolGuid;
			this.State = state;
		}
	}
}
