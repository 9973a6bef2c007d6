using Managed.IoT.Publishers;

namespace Managed.IoT.Tools.Hpr
{
    /// <summary>
    /// MAXPRO200 cutter: kept like the HPR serial tool, the parameters it is sent in CurrentData.
    /// </summary>
    public class MAXPRO200Tool : HprTool
    {
        public override ToolSelections Type { get { return ToolSelections.MAXPRO200; } }

        public MAXPRO200Tool(int stationId, FieldBusState fieldBusState, IPublisherDispatcher publisherDispatcher)
            : base(stationId, fieldBusState, publisherDispatcher)
        {
        }
    }
}
