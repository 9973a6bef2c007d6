/*
 * Event args for a newly created tool; Tool is a public field, not a property, and JsonContent is
 * an empty object.
 */
using Managed.IoT.Tools;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.CuttingSystemInformation
{
    public class ToolCreatedEventArgs : IEventArgs
    {
        public ITool Tool;

        public ToolCreatedEventArgs(ITool tool)
        {
            EventType = "ToolCreated";
            Tool = tool;
            JsonContent = new JObject();
        }
    }
}
