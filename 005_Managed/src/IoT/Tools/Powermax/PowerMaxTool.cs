using Managed.IoT.Publishers;
using Managed.IoT.Tools.Hpr;

namespace Managed.IoT.Tools.Powermax
{
    /// <summary>
    /// Powermax class of cutter (the model is its tool selection): the parameters it is sent are kept in CurrentData.
    /// </summary>
    public class PowerMaxTool : HprTool
    {
        private readonly ToolSelections _type;

        public override ToolSelections Type { get { return _type; } }

        public PowerMaxTool(int stationId, FieldBusState fieldBusState, ToolSelections toolType, IPublisherDispatcher publisherDispatcher)
            : base(stationId, fieldBusState, publisherDispatcher)
        {
            _type = toolType;
        }
    }
}
