/*
 * Holds one cutter station's identity, fieldbus state and the process parameters it has been sent.
 * Each instance gets a fresh ToolGuid. The constructor leaves State null, so the firmware assessor
 * skips such a tool unless State is set later.
 */
using System;
using System.Collections.Generic;
using Managed.IoT.Process;
using Managed.IoT.Process.Emissions;
using Managed.IoT.Publishers;
using Managed.IoT.StateReps;

namespace Managed.IoT.Tools.Hpr
{
    /// <summary>
    /// HPR serial class of cutter. It has no state representation of its own;
    /// the parameters it is sent are kept in CurrentData.
    /// </summary>
    public class HprTool : ITool
    {
        public int ToolId { get; }
        public Guid ToolGuid { get; }
        public bool Enabled { get; set; }
        public IStateRepresentation State { get; protected set; }
        public FieldBusState FieldBusNetworkState { get; set; }
        /// <summary>
        /// The enum name of Type, which the firmware assessor parses back into ToolSelections.
        /// </summary>
        public string ToolType { get { return Type.ToString(); } }
        public int ArcTime { get; protected set; }
        public EmissionsProcessInformation EmissionsInformation { get; set; }
        public Dictionary<PSParameter, double> CurrentData { get; }
        public IProcessInformation ProcessSelected { get; set; }
        public virtual ToolSelections Type { get { return ToolSelections.HPR_SERIAL; } }

        public HprTool(int stationId, FieldBusState fieldBusState, IPublisherDispatcher publisherDispatcher)
        {
            ToolId = stationId;
            ToolGuid = Guid.NewGuid();
            FieldBusNetworkState = fieldBusState;
            EmissionsInformation = EmissionsProcessInformation.InitialInstance;
            CurrentData = new Dictionary<PSParameter, double>();
        }

        public void UpdateParameter(PSParameter parameter, int value)
        {
            // Stores the value as a double, replacing any earlier value for that parameter.
            CurrentData[parameter] = value;
        }

        public override string ToString()
        {
            // Station 2 of the base type reads "Station 2 (HPR_SERIAL)"; subclasses change the
            // part in brackets through Type.
            return String.Format("Station {0} ({1})", ToolId, ToolType);
        }
    }
}
