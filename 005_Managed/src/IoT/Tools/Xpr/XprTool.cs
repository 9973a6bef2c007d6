using System;
using System.Collections.Generic;
using System.Linq;
using Managed.IoT.Process;
using Managed.IoT.Process.Emissions;
using Managed.IoT.Publishers;
using Managed.IoT.StateReps;
using Managed.IoT.StateReps.Xpr;
using Managed.IoT.StateReps.Xpr.Error;
using Managed.IoT.Converters;
using Newtonsoft.Json;

namespace Managed.IoT.Tools.Xpr
{
    /// <summary>
    /// Xpr is a specific tool defined to represent an XPR 200 class of 
    /// cutter. It uses a specific converter to move data from MTConnect into the
    /// standardized JSON format for use by middleman IOT
    /// </summary>
    public class XprTool : ITool
    {
        protected IToolDataConverter _converter;

        public int ToolId {get;}
        public Guid ToolGuid { get; }
        public bool Enabled { get; set; }  
        public string ToolType
        {
            get { return (ToolSelections.XPR.ToString()); }
        }
        public ToolSelections Type { get { return (ToolSelections.XPR); } }
        [JsonIgnore]
        public bool MultimailboxMode { get; set; }
        public int ArcTime
        {
            get { return ((XprStateRepresentation)State).ArcTime; }
        }
        public EmissionsProcessInformation EmissionsInformation
        {
            get { return ((XprStateRepresentation)State).EmissionsInformation; }
            set { ((XprStateRepresentation)State).EmissionsInformation = value; }
        }
        public IProcessInformation ProcessSelected { get; set; }
        public IStateRepresentation State { get; protected set; }
        [JsonConverter(typeof(IgnoreNullsInEnumerableNonMapsJsonConverter))]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public XprError[] ErrorHistory
        {
            get { return ((XprStateRepresentation)State).ErrorHistory.ToArray(); }
        }
        public Dictionary<PSParameter, double> CurrentData
        {
            get { return ((XprStateRepresentation)State).CurrentData; }
        }
        public FieldBusState FieldBusNetworkState
        {
            get { return ((XprStateRepresentation)State).FieldBusNetworkState;}
            set { ((XprStateRepresentation)State).FieldBusNetworkState = value; }
        }

        public XprTool(int stationId, FieldBusState fieldBusState, IPublisherDispatcher publisherDispatcher)
        {
            this.ToolId = stationId;
            this.ToolGuid = Guid.NewGuid();
            this.State = new XprStateRepresentation(ToolGuid, publisherDispatcher);
            ((XprStateRepresentation)State).FieldBusNetworkState = fieldBusState;
            _converter = new XprDataConverter(this);
            MultimailboxMode = true; // if we use something else we can wrap in a conditional
        }
        /// <summary>
        /// Updates the XPR tool by taking the parameter sent back from MTC Sent
        /// and converting it into something useful. This is where the MTC
        /// converter plugs into IOT
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        public void UpdateParameter(PSParameter parameter, int value)
        {
            _converter.ConvertData(parameter, value);
        }
        /// <summary>
        /// Don't Gethashcode without this
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public  override bool Equals(Object obj)
        {
            if (obj is XprTool)
            {
                XprTool other = (XprTool) obj;
                if (ToolId == other.ToolId && CurrentData.SequenceEqual(other.CurrentData))
                {
                    return (true);
                }
            }
            return (false);
        }
        public override int GetHashCode()
        {
           return (ToolId);
        }
        public override string ToString()
        {
            return (String.Format("Station {0} (XPR)", ToolId));
        }
    }
}
