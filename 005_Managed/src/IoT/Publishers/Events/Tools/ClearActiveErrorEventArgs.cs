/*
 * Event payload listing the errors still active on a tool. The publisher clears each active
 * condition for that tool whose native code matches none of them.
 */
using Managed.IoT.StateReps.Xpr.Error;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Managed.IoT.Publishers.Events.Tools
{
	public class ClearActiveErrorEventArgs : IEventArgs
	{
		public Guid ToolGuid { get; }
		public List<XprError> ActiveErrors { get; }
		public ClearActiveErrorEventArgs(Guid toolGuid, List<XprError> activeErrors) : base()
		{
			this.EventType = "ClearActiveError";
			this.ToolGuid = toolGuid;
			this.ActiveErrors = activeErrors;
		}
	}
}
