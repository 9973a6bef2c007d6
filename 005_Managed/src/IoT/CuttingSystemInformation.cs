using System;
using System.Collections.Generic;
using System.Reflection;
using Managed.IoT.Publishers;
using Managed.IoT.Publishers.Events.CuttingSystemInformation;
using Managed.IoT.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Managed.IoT
{
    /// <summary>
    /// The whole cutting system: the CNC, its job, its errors, the EtherCAT and start-up information
    /// and the tool of each station. It is serialized whole for /jalsarex/cuttingsystem.
    /// </summary>
    public class CuttingSystemInformation : IEventProvider
    {
        private readonly IPublisherDispatcher _publisherDispatcher;
        private FieldBusState _fieldBusNetworkState;

        public CuttingSystemInformation(
            CncInformation cncInfo,
            SystemErrorInformation systemErrorInfo,
            JobInformation jobInfo,
            EcatMasterStatisticsInformation ecatMasterStatisticsInfo,
            EcatSlaveDiagnosticsInformation ecatSlaveDiagnosticsInfo,
            EcatSlaveInformation ecatSlaveInfo,
            ApplicationStartupInformation applicationStartupInfo,
            FieldbusStartInformation fieldbusRestartInfo,
            IPublisherDispatcher publisherDispatcher)
        {
            CncInfo = cncInfo;
            SystemErrorInfo = systemErrorInfo;
            JobInfo = jobInfo;
            EcatMasterStatisticsInfo = ecatMasterStatisticsInfo;
            EcatSlaveDiagnosticsInfo = ecatSlaveDiagnosticsInfo;
            EcatSlaveInfo = ecatSlaveInfo;
            ApplicationStartupInfo = applicationStartupInfo;
            FieldbusRestartInfo = fieldbusRestartInfo;
            _publisherDispatcher = publisherDispatcher;
            Tools = new Dictionary<int, ITool>();
            Events = new Dictionary<Type, List<EventInfo>>
            {
                {
                    typeof(ToolCreatedEventArgs),
                    new List<EventInfo> {GetType().GetEvent("OnToolCreated")}
                }
            };

            publisherDispatcher.RegisterEventProvider(this);
        }

        [JsonIgnore]
        public Dictionary<Type, List<EventInfo>> Events { get; }
        public event EventHandler OnToolCreated;

        public CncInformation CncInfo { get; }
        public JobInformation JobInfo { get; }
        public SystemErrorInformation SystemErrorInfo { get; }
        public EcatMasterStatisticsInformation EcatMasterStatisticsInfo { get; }
        public EcatSlaveDiagnosticsInformation EcatSlaveDiagnosticsInfo { get; }
        public EcatSlaveInformation EcatSlaveInfo { get; }
        public ApplicationStartupInformation ApplicationStartupInfo { get; }
        public FieldbusStartInformation FieldbusRestartInfo { get; }

        /// <summary>
        /// The tool of each station, by the station's zero-based index
        /// </summary>
        public Dictionary<int, ITool> Tools { get; }

        public MeasurementUnits Units { get; set; }

        /// <summary>
        /// The state of the EtherCAT network, handed on to every tool
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public FieldBusState FieldBusNetworkState
        {
            get { return _fieldBusNetworkState; }
            set
            {
                _fieldBusNetworkState = value;
                foreach (var tool in Tools.Values)
                {
                    tool.FieldBusNetworkState = value;
                }
            }
        }

        /// <summary>
        /// Puts a new tool of the given type on the station; a type that makes no tool clears the station.
        /// </summary>
        public void AddStation(ToolSelections toolType, int stationId)
        {
            var tool = ToolFactory.MakeTool(toolType, stationId, FieldBusNetworkState, _publisherDispatcher);
            if (tool == null)
            {
                Tools.Remove(stationId);
                return;
            }
            Tools[stationId] = tool;
            OnToolCreated?.Invoke(this, new ToolCreatedEventArgs(tool));
        }
    }
}
