/*
 * Maps a tool selection to the tool object for a station. Each tool is given the station ID, the
 * field-bus state and the publisher dispatcher.
 */
using Managed.IoT.Publishers;

namespace Managed.IoT.Tools
{
    public class ToolFactory
    {
        public static ITool MakeTool(ToolSelections toolType, int stationId, FieldBusState state, IPublisherDispatcher publisherDispatcher)
        {
            switch (toolType)
            {
                case ToolSelections.XPR:
                    return new Xpr.XprTool(stationId, state, publisherDispatcher);
                case ToolSelections.HPR_SERIAL:
                    return new Hpr.HprTool(stationId, state, publisherDispatcher);
                // MAXPRO200 is built from the Hpr namespace alongside the HPR serial tool.
                case ToolSelections.MAXPRO200:
                    return new Hpr.MAXPRO200Tool(stationId, state, publisherDispatcher);
                // All the Powermax selections share one class. It is the only constructor here
                // that also receives toolType.
                case ToolSelections.POWERMAX1250:
                case ToolSelections.POWERMAX600:
                case ToolSelections.POWERMAX900:
                case ToolSelections.POWERMAX1000:
                case ToolSelections.POWERMAX1650:
                case ToolSelections.POWERMAX45:
                case ToolSelections.POWERMAX65:
                case ToolSelections.POWERMAX85:
                case ToolSelections.POWERMAX105:
                case ToolSelections.POWERMAX125:
                case ToolSelections.POWERMAX45_XP:
                case ToolSelections.POWERMAX_SYNC:
                    return new Powermax.PowerMaxTool(stationId, state, toolType, publisherDispatcher);
                // Any selection not listed returns null, so callers have to handle a missing tool.
                default:
                    return null;
            }
        }
    }
}
