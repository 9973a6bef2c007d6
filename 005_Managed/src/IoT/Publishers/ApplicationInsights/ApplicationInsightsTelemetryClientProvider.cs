/*
 * Wraps one TelemetryClient that is given account, user, device, component and role context at
 * construction, and forwards events, metrics and traces to it. The constructor redirects the
 * channel endpoint when the configured setting is non-empty. EmitTrace is an event handler that
 * sends a whole event args object as JSON text inside a trace.
 */
using System;
using System.Net.NetworkInformation;
using Managed.IoT.Publishers.Events;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Newtonsoft.Json;

namespace Managed.IoT.Publishers.ApplicationInsights
{
    public class ApplicationInsightsTelemetryClientProvider : ITelemetryClientProvider
    {
        /// <summary>
        /// Used to send telemetry data to Application Insights.
        /// </summary>
        protected TelemetryClient _tc;

        /// <summary>
        /// The endpoint is written onto config's own channel, so config is changed in place before
        /// the client is built from it.
        /// </summary>
        public ApplicationInsightsTelemetryClientProvider(TelemetryConfiguration config, string haspId, string model, string serialNumber, string phoenixVersion)
        {
            if (Properties.Settings.Default.ApplicationInsightsEndpointAddress != "")
                config.TelemetryChannel.EndpointAddress = Properties.Settings.Default.ApplicationInsightsEndpointAddress;
            _tc = new TelemetryClient(config);
            // Context set here is attached to every item this client sends.
            _tc.Context.User.AccountId = haspId;
            _tc.Context.User.Id = serialNumber;
            _tc.Context.Device.Type = "EdgeConnect";
            _tc.Context.Device.Model = model;
            _tc.Context.Component.Version = phoenixVersion;
            _tc.Context.Cloud.RoleName = "EdgeConnect";
        }

        /// <summary>
        /// Sends a EventTelemetry item to Application Insights.
        /// </summary>
        /// <param name="et"></param>
        public void TrackEvent(EventTelemetry et)
        {
            _tc.TrackEvent(et);
        }

        /// <summary>
        /// Sends a MetricTelemetry item to Application Insights.
        /// </summary>
        /// <param name="mt"></param>
        public void TrackMetric(MetricTelemetry mt)
        {
            _tc.TrackMetric(mt);
        }

        public void Flush()
        {
            _tc.Flush();
            // Blocks the caller one extra second after Flush returns.
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Sends a object as trace telemetry to Application Insights.
        /// </summary>
        public void EmitTrace(object sender, EventArgs e)
        {
            // Throws if e is not an IEventArgs; unlike EmitEvent there is no catch here, so
            // failures reach the caller.
            var et = (IEventArgs)e;
            var telem = new TraceTelemetry(et.EventType);
            telem.Timestamp = new DateTimeOffset(et.Timestamp);
            var associate = IPGlobalProperties.GetIPGlobalProperties().DomainName == "jalsarex.example";
            telem.Properties["Associate"] = associate ? "-1" : "0";
            // The message is the compact JSON of e's serializable public members, so nothing is
            // filtered or change-checked.
            telem.Message = JsonConvert.SerializeObject(e, Formatting.None);
            _tc.TrackTrace(telem);
        }
    }
}
