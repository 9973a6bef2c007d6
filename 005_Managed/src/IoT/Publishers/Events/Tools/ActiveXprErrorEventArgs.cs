/*
 * Event payload for an error that is active on a tool, pairing the tool's Guid with the error. Its
 * JSON body serializes the error, or is an empty object when the error is null.
 */
using Managed.IoT.StateReps.Xpr.Error;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Managed.IoT.Publishers.Events.Tools
{
	public class ActiveXprErrorEventArgs : IEventArgs
	{
		public XprError Error { get; }
		public Guid ToolGuid { get; }
		public ActiveXprErrorEventArgs(Guid toolGuid, XprError error) : base()
		{
			this.ToolGuid = toolGuid;
			this.Error = error;
			this.EventType = "XprActiveError";
			if (this.Error != null)
			{
				this.JsonContent = JObject.FromObject(error);
			}
			else
			{
				this.JsonContent = new JObject();
			}
		}
	}
}
