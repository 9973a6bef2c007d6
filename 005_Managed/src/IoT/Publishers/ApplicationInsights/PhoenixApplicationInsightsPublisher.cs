/*
 * Routes a fixed set of event types to Application Insights through one shared
 * ApplicationInsightsReflection, which reports each event's public properties. ToolUpdate and
 * JobUpdate events instead go to the provider's EmitTrace and are sent as JSON traces. Because the
 * reflection instance is shared, its change-tracking history spans all event types registered here
 * for the lifetime of this publisher.
 */
using Managed.IoT.Publishers.Events.CncInformation;
using Managed.IoT.Publishers.Events.CuttingSystemInformation;
using Managed.IoT.Publishers.Events.JobInformation;
using Managed.IoT.Publishers.Events.Tools;
using System;
using System.Collections.Generic;

namespace Managed.IoT.Publishers.ApplicationInsights
{
    /// <summary>
    /// Sends Phoenix Internal telemetry to Application Insights.
    /// </summary>
    public class PhoenixApplicationInsightsPublisher : ISubscriber
    {
        protected ITelemetryClientProvider _telemetryClientProvider;
        /// <summary>
        /// Filled once in the constructor; each type appears once because Add throws on duplicates.
        /// </summary>
        public Dictionary<Type, List<EventHandler>> EventHandlers { get; } = new Dictionary<Type, List<EventHandler>>();

        /// <summary>
        /// Constructs a <see cref="PhoenixApplicationInsightsPublisher"/> to send Phoenix Internal telemetry to Application Insights.
        /// </summary>
        /// <param name="telemetryClientProvider"> Used to send data to Application Insights.</param>
        public PhoenixApplicationInsightsPublisher(ITelemetryClientProvider telemetryClientProvider)
        {
            // Stubs use the nested object's type name, so the same nested type reached from
            // different events shares one change history.
            var reflection = new ApplicationInsightsReflection(telemetryClientProvider);
            EventHandlers.Add(typeof(CncStatusMessageEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(CutModeEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(EcatMasterStatisticsEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(EcatSlaveDiagnosticsEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(EcatSlaveInformationEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(FieldbusStartEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(PhoenixLaunchEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(SystemErrorEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(MTConnectActivationEventArgs), new List<EventHandler> { reflection.EmitEvent });
            // These two are serialized whole as traces, with no change filtering and no dropping
            // of empty events.
            EventHandlers.Add(typeof(ToolUpdateEventArgs), new List<EventHandler> { telemetryClientProvider.EmitTrace });
            EventHandlers.Add(typeof(JobUpdateEventArgs), new List<EventHandler> { telemetryClientProvider.EmitTrace });
            // JobUpdated carries job status, name and message as flat properties and is reported
            // as an event by reflection.
            EventHandlers.Add(typeof(JobUpdatedEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(JobStatusMessageEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(MarkerOnEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(PierceEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(ActiveXprErrorEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(ArcTimeEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(FirmwareVersionEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(XprPlasmaProcessEventArgs), new List<EventHandler> { reflection.EmitEvent });
            EventHandlers.Add(typeof(XprStateChangeEventArgs), new List<EventHandler> { reflection.EmitEvent });
        }
    }
}
