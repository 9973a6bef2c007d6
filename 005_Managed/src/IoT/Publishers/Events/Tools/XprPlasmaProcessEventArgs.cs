/*
 * Event payload announcing the plasma process now set on a tool, pairing the tool's Guid with the
 * process; its JSON body stays empty.
 */
using System;
using Managed.IoT.StateReps.Xpr;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.Tools
{
	public class XprPlasmaProcessEventArgs : IEventArgs
	{
		public Guid ToolGuid { get; }
		public XprProcess Process { get; }
		public XprPlasmaProcessEventArgs(Guid toolGuid, XprProcess process) : base()
		{
			this.EventType = "XprPlasmaProcess";
			this.ToolGuid = toolGuid;
			this.Process = process;
			this.JsonContent = new JObject();
		}
	}
}
