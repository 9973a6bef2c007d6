using Managed.IoT.Process;
using Managed.IoT.Process.Emissions;
using Managed.IoT.StateReps;
using Managed.IoT.Tools.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Managed.IoT.Tools
{
    public interface ITool
    {
        #region Properties

        /// <summary>
        /// ID of the tool that is associated with this reference tool.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [JsonConverter(typeof(ToolIdConverter))]
        int ToolId { get; }

        [JsonIgnore]
        Guid ToolGuid { get; }

        /// <summary>
        /// `Master switch for enabling or disabling the entire tool.
        /// NOTE: This cannot be modified unless the tool is disarmed.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        bool Enabled { get; set; }

        /// <summary>
        /// State reps for tool
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        IStateRepresentation State { get; }

        /// <summary>
        /// The current network state of the field bus
        /// </summary>
        /// 
        [JsonConverter(typeof(StringEnumConverter))]
        FieldBusState FieldBusNetworkState { get; set; }

        /// <summary>
        /// Determines the tooltype of the object
        /// </summary>
        string ToolType { get; }

        [JsonIgnore]
        int ArcTime { get; }

        /// <summary>
        /// Emissions information is nested on the backend for free choice, but here it is as an info block.
        /// This is necessary to do registration of emissions information on the tool.
        /// </summary>

        [JsonIgnore]
        EmissionsProcessInformation EmissionsInformation { get; set; }

        [JsonIgnore]
        Dictionary<PSParameter, double> CurrentData { get; }

        /// <summary>
        /// The process that is currently selected
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        IProcessInformation ProcessSelected { get; set; }

        #endregion Properties

        /// <summary>
        /// Updates the tool with new parameter information
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value">Could be a downcast for number based telemetry</param>
        void UpdateParameter(PSParameter parameter, int value);

        [JsonIgnore]
        ToolSelections Type { get; }
    }
}
