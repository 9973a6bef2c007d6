/*
 * Event args for a tool update; its AppInsights attribute applies only to simple properties
 * declared on this class, not those of the tool.
 */
using Managed.IoT.Tools;
using Managed.Shared;

namespace Managed.IoT.Publishers.Events.CuttingSystemInformation
{
    [AppInsights(ReportOnChange = true)]
    class ToolUpdateEventArgs : IEventArgs
    {
        public ITool Tool { get; }

        public ToolUpdateEventArgs(ITool tool)
        {
            EventType = "ToolUpdate";
            Tool = tool;
        }
    }
}
