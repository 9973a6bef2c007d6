/*
 * Event args for a past XPR error on one tool; JsonContent is the serialized error, or an empty
 * object when error is null, so consumers can still iterate it.
 */
using Managed.IoT.StateReps.Xpr.Error;

using Newtonsoft.Json.Linq;
using System;

namespace Managed.IoT.Publishers.Events.Tools
{
    public class PastXprErrorEventArgs : IEventArgs
    {
        public Guid ToolGuid { get; }
        public XprError Error { get; }

        public PastXprErrorEventArgs(Guid toolGuid, XprError error)
        {
            EventType = "PastXprError";
            Error = error;
            ToolGuid = toolGuid;
            JsonContent = error != null ? JObject.FromObject(error) : new JObject();
        }
    }
}
