using Managed.IoT.Tools;
using Microsoft.ApplicationInsights.DataContracts;
using System;

namespace Managed.IoT.Publishers.ApplicationInsights
{
    /// <summary>
    /// Interface class responsible for providing an outlet for event data.
    /// </summary>
    public interface ITelemetryClientProvider
    {
        /// <summary>
        /// Track an event telemetry for the system
        /// </summary>
        /// <param name="et">Event telemetry event that should be tracked.</param>
        void TrackEvent(EventTelemetry et);

        /// <summary>
        /// Track a metric telemetry for the system
        /// </summary>
        /// <param name="mt">Metric telemetry event that should be tracked.</param>
        void TrackMetric(MetricTelemetry mt);

        /// <summary>
        /// Flushes the event buffer to send events
        /// </summary>
        void Flush();

        void EmitTrace(object sender, EventArgs e);
    }
}
