/*
 * Routes selected event types to Application Insights using each event's JsonContent rather than
 * reflection. The constructor fills EventHandlers with the handlers to run for each event args
 * type. ArcTime events are forwarded unless flagged Initial, Marker and Pierce events are
 * forwarded only while SendCuttingTorchStartsActive is true, and CutMode events both update that
 * flag and are sent. genericEventTelemetryFiller builds the event from the common IEventArgs
 * fields and the JSON pairs, turning numbers into metrics and everything else into properties.
 */
using Managed.IoT.Publishers.Events;
using Managed.IoT.Publishers.Events.CncInformation;
using Managed.IoT.Publishers.Events.JobInformation;
using Managed.IoT.Publishers.Events.Tools;
using Microsoft.ApplicationInsights.DataContracts;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace Managed.IoT.Publishers.ApplicationInsights
{
    /// <summary>
    /// Provides IoT internal telemetry to Application Insights.
    /// </summary>
    public class IoTApplicationInsightsPublisher : ISubscriber
    {
        private ITelemetryClientProvider _telemetryClientProvider;
        /// <summary>
        /// Keyed by exact event args type; Add throws on a duplicate type, so each type is listed
        /// once.
        /// </summary>
        public Dictionary<Type, List<EventHandler>> EventHandlers { get; }
        /// <summary>
        /// Starts true and changes only on CutMode events: MarkCut turns it off and every other
        /// mode turns it on.
        /// </summary>
        public bool SendCuttingTorchStartsActive { get; protected set; }

        /// <summary>
        /// Constructs an <see cref="IoTApplicationInsightsPublisher"/> to send IoT internal telemetry to Application Insights.
        /// </summary>
        /// <param name="telemetryClientProvider"> Used to send data to Application Insights.</param>
        public IoTApplicationInsightsPublisher(ITelemetryClientProvider telemetryClientProvider)
        {
            //Since this constructor contains Application Insights specific declarations it is allowed to set SendCuttingTorchStartsActive to true to keep default behavior.
            SendCuttingTorchStartsActive = true;
            _telemetryClientProvider = telemetryClientProvider;
            EventHandlers = new Dictionary<Type, List<EventHandler>>();
            EventHandlers.Add(typeof(ActiveXprErrorEventArgs), new List<EventHandler> { genericSendToApplicationInsightsEventHandler });
            EventHandlers.Add(typeof(ArcTimeEventArgs), new List<EventHandler> { arcTimeEventHandler });
            EventHandlers.Add(typeof(FirmwareVersionEventArgs), new List<EventHandler> { genericSendToApplicationInsightsEventHandler });
            EventHandlers.Add(typeof(MarkerOnEventArgs), new List<EventHandler> { pierceMarkBehaviorEventHandler });
            EventHandlers.Add(typeof(PastXprErrorEventArgs), new List<EventHandler> { genericSendToApplicationInsightsEventHandler });
            EventHandlers.Add(typeof(PierceEventArgs), new List<EventHandler> { pierceMarkBehaviorEventHandler });
            // CutMode has two handlers: one updates the flag and the other sends the event itself.
            EventHandlers.Add(typeof(CutModeEventArgs), new List<EventHandler> { setSendTorchEventsActivationStateEventHandler, genericSendToApplicationInsightsEventHandler });
        }

        #region Handlers
        /// <summary>
        /// Handles filtering for ArcTime events. Initial ArcTime events are not sent.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        protected void arcTimeEventHandler(Object o, EventArgs e)
        {
            // The type check also accepts subclasses; any other args are ignored without error.
            if (typeof(ArcTimeEventArgs).IsAssignableFrom(e.GetType()))
            {
                // Initial arc times are dropped; all later ones go through the generic sender.
                if (((ArcTimeEventArgs)e).Initial == false) // anything but the initial sent times
                {
                    genericSendToApplicationInsightsEventHandler(o, e);
                }
            }
        }

        /// <summary>
        /// Handles activation state for sending Cutting Torch type telemetry (Marker and Pierce events).
        /// </summary>
        /// <param name="o"></param> 
        /// <param name="e"></param>
        protected void setSendTorchEventsActivationStateEventHandler(Object o, EventArgs e)
        {
            if (typeof(CutModeEventArgs).IsAssignableFrom(e.GetType()))
            {
                if (((CutModeEventArgs)e).Mode == Cs.CutMode.MarkCut)
                {
                    SendCuttingTorchStartsActive = false;
                }
                else
                {
                    SendCuttingTorchStartsActive = true;
                }
            }
        }

        protected void pierceMarkBehaviorEventHandler(object sender, EventArgs e)
        {
            // While the flag is false, Marker and Pierce events are dropped, not queued.
            if (SendCuttingTorchStartsActive)
            {
                genericSendToApplicationInsightsEventHandler(sender, e);
            }
        }

        protected void genericSendToApplicationInsightsEventHandler(object sender, EventArgs e)
        {
            // Args that are not IEventArgs produce null, and nothing is sent.
            EventTelemetry et = genericEventTelemetryFiller(e);
            if (et != null)
            {
                _telemetryClientProvider.TrackEvent(et);
            }
        }

        private EventTelemetry genericEventTelemetryFiller(EventArgs e)
        {
            if (typeof(IEventArgs).IsAssignableFrom(e.GetType()))
            {
                IEventArgs i = (IEventArgs)e;

                EventTelemetry et = new EventTelemetry(i.EventType);
                et.Timestamp = new DateTimeOffset(i.Timestamp);
                // These keys are added first, so a string or non-numeric JsonContent key with
                // either name makes Add throw, and nothing here catches it.
                et.Properties.Add("CncSerialNumber", i.CncSerialNumber);
                et.Properties.Add("EventGUID", i.GUID);

                // Fill from the generic JSON content container.
                foreach (var pair in i.JsonContent)
                {
                    // Example with ArcTime content: ArcTimeDelta 12 becomes metric 12.0, the Units
                    // text becomes a property, and a boolean or nested object becomes its compact
                    // JSON text.
                    if (pair.Value.Type == Newtonsoft.Json.Linq.JTokenType.Integer || pair.Value.Type == Newtonsoft.Json.Linq.JTokenType.Float)
                    {
                        et.Metrics.Add(pair.Key, pair.Value.Value<double>());
                    }
                    else if (pair.Value.Type == Newtonsoft.Json.Linq.JTokenType.String)
                    {
                        et.Properties.Add(pair.Key, pair.Value.Value<string>());
                    }
                    else
                    {
                        et.Properties.Add(pair.Key, pair.Value.ToString(Newtonsoft.Json.Formatting.None));
                    }
                }
                return et;
            }
            return null;
        }

        #endregion
    }
}
