/*
 * Turns an event args object into one Application Insights custom event by walking its public
 * properties through reflection. EmitEvent resets the per-event counters and the visited list,
 * then ReflectObject descends into nested objects and collections and hands each simple-typed
 * property to ReportIt, which writes it as a property, a metric or both. Types marked with
 * AppInsightsAttribute can ask for report-on-change, which Changed decides by comparing hash codes
 * kept in PreviousValues across calls. Any exception during the walk drops the whole event.
 */
using Managed.IoT.Publishers.Events;
using Managed.Shared;
using Microsoft.ApplicationInsights.DataContracts;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace Managed.IoT.Publishers.ApplicationInsights
{
    /// <summary>
    /// Holds per-call counters that EmitEvent resets, and change-tracking hashes that persist for
    /// the instance's lifetime.
    /// </summary>
    class ApplicationInsightsReflection
    {
        /// <summary>
        /// Maps a key stub such as "Torch_Current_3" to the hash code last seen for that value;
        /// entries are added or replaced but never removed.
        /// </summary>
        Dictionary<string, int> PreviousValues;
        /// <summary>
        /// Per-event counters; only m_reportedItems and m_properties decide whether EmitEvent
        /// sends, and m_properties sums the property counts of every object visited, not just the
        /// top one.
        /// </summary>
        int m_ignoredItems, m_reportedItems, m_unchangedItems, m_properties;
        /// <summary>
        /// Objects already walked in this event, compared by reference, so cycles and shared
        /// sub-objects are visited once.
        /// </summary>
        List<object> m_visited = new List<object>();

        ITelemetryClientProvider _telemetryClientProvider;

        public ApplicationInsightsReflection(ITelemetryClientProvider telemetryClientProvider)
        {
            _telemetryClientProvider = telemetryClientProvider;

            PreviousValues = new Dictionary<string, int>();
            PreviousValues.Clear();
        }

        public void EmitEvent(object o, EventArgs e)
        {
            // The cast sits outside the try block, so args that are not IEventArgs throw to the
            // caller instead of being swallowed.
            IEventArgs et = (IEventArgs)e;
            EventTelemetry tt = new EventTelemetry(et.EventType);
            tt.Timestamp = new DateTimeOffset(et.Timestamp);
            // Associate is "-1" when this machine's DNS domain equals the literal here and "0"
            // otherwise; it is set before the walk, so every sent event carries it.
            var associate = IPGlobalProperties.GetIPGlobalProperties().DomainName == "jalsarex.example";
            tt.Properties["Associate"] = associate ? "-1" : "0";

            try
            {
                // Counters and the visited list are per event; without this reset a second event
                // would skip objects seen by the first.
                m_ignoredItems = 0;
                m_reportedItems = 0;
                m_unchangedItems = 0;
                m_properties = 0;
                m_visited.Clear();

                ReflectObject(e, ref tt);

                // Sends when at least one non-key value was reported, or when the walk saw exactly
                // one property in total. Example: three properties that were all unchanged give 0
                // and 3, so nothing is sent.
                if (m_reportedItems > 0 || m_properties == 1)
                {
                    _telemetryClientProvider.TrackEvent(tt);
                }
            }
            catch (Exception)
            {
                // Squelch any issues since ApplicationInsightsPublisher is best effort.
            }
        }

        /// <summary>
        /// Reports all numeric properties of an object to Application Insights.
        /// </summary>
        /// <param name="obj">The object to be reported on.</param>
        /// <param name="et">The <see cref="EventTelemetry"/> to record to.</param>
        public void ReflectObject(Object obj, ref EventTelemetry et)
        {
            // Null values and objects already seen in this event end the branch.
            if (obj == null || m_visited.Any(v => ReferenceEquals(v, obj)))
            {
                return;
            }
            m_visited.Add(obj);
            // GetProperties returns public properties, static ones included, but not fields.
            PropertyInfo[] properties = obj.GetType().GetProperties();
            m_properties += properties.Length;
            foreach (var property in properties)
            {
                if (property == null)
                {
                    continue;
                }
                // An indexed property makes GetValue throw, which ends the whole event in
                // EmitEvent's catch.
                Object value = property.GetValue(obj);
                // The simple check must come first: string is also IEnumerable and would otherwise
                // be walked element by element. Every value type counts as simple, so structs go
                // to ReportIt.
                if (IsSimpleType(property.PropertyType))
                {
                    ReportIt(property, obj, ref et);
                }
                else if (typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                {
                    // A null collection is skipped; otherwise each element is walked as its own
                    // object.
                    IEnumerable enumerable = (IEnumerable)value;
                    if (enumerable != null)
                    {
                        foreach (var it in enumerable)
                        {
                            ReflectObject(it, ref et);
                        }
                    }
                }
                else
                {
                    ReflectObject(value, ref et);
                }
            }
        }

        /// <summary>
        /// Check if a type is a basic type.
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>
        /// True if the type is one of the primitive types.
        /// </returns>
        public static bool IsSimpleType(Type type)
        {
            return
                type.IsValueType ||
                type.IsPrimitive ||
                new[]
                {
                    typeof(String),
                    typeof(Decimal),
                    typeof(DateTime),
                    typeof(DateTimeOffset),
                    typeof(TimeSpan),
                    typeof(Guid)
                }.Contains(type) ||
                Convert.GetTypeCode(type) != TypeCode.Object;
        }

        /// <summary>
        /// Writes one simple property into et and updates the counters; the value is read again
        /// from parent here.
        /// </summary>
        void ReportIt(PropertyInfo property, Object parent, ref EventTelemetry et)
        {
            // The attribute on the declaring type supplies Key, the name of a property whose value
            // tells instances apart, and ReportOnChange; the property's own attribute is consulted
            // only for Ignore.
            var keyProp = (AppInsightsAttribute)property.DeclaringType.GetCustomAttribute(typeof(AppInsightsAttribute));
            var key = keyProp == null ? null : keyProp.Key;
            bool isKeyed = key != null;
            bool reportOnChange = keyProp == null ? false : keyProp.ReportOnChange;

            var ignoreProp = (AppInsightsAttribute)property.GetCustomAttribute(typeof(AppInsightsAttribute));
            if (ignoreProp != null && ignoreProp.Ignore)
            {
                ++m_ignoredItems;
                return;
            }

            bool isKeyProp = false;
            Object keyValue = null;
            if (isKeyed)
            {
                // The named key property must exist on the type, or keyPropInfo is null and the
                // event is dropped through EmitEvent's catch.
                var keyPropInfo = property.ReflectedType.GetRuntimeProperty(key);
                keyValue = keyPropInfo.GetValue(parent);
                // The key property itself is reported whenever non-null, is never change-filtered
                // and is never counted, so it labels an event without causing one to be sent.
                isKeyProp = keyPropInfo.Name == property.Name;
            }

            Object value = property.GetValue(parent);
            // Null values add nothing and count as neither reported nor unchanged.
            if (value == null)
            {
                return;
            }

            if (reportOnChange)
            {
                // Example: parent type Torch, property Current and key Id = 3 give
                // "Torch_Current_3"; without a key the stub is "Torch_Current", so all instances
                // share one history.
                string keystub = parent.GetType().Name + "_" + property.Name;
                if (isKeyed)
                {
                    keystub = keystub + "_" + keyValue.ToString();
                }
                // Changed records the new hash even when it reports no change.
                if (!isKeyProp && !Changed(keystub, value))
                {
                    ++m_unchangedItems;
                    return;
                }
            }

            // Values are stored under the bare property name, so same-named properties in
            // different nested objects overwrite each other and the last one walked wins.
            var pt = property.PropertyType;
            if (pt == typeof(string) || pt == typeof(string))
            {
                et.Properties[property.Name] = (string)value;
            }
            else if (pt.IsEnum)
            {
                // Enums are sent twice: their name as a property and their numeric value as a
                // metric.
                et.Properties[property.Name] = value.ToString();
                et.Metrics[property.Name] = Convert.ToDouble(value);
            }
            else if (pt == typeof(bool) || pt == typeof(Boolean))
            {
                // Booleans become metric 1 or 0, plus the text Active or Inactive.
                et.Metrics[property.Name] = (bool)value ? 1 : 0;
                et.Properties[property.Name] = (bool)value ? "Active" : "Inactive";
            }
            else if (pt == typeof(int) || pt == typeof(double) || pt == typeof(float) || pt == typeof(byte) ||
                pt == typeof(short) || pt == typeof(Int32) || pt == typeof(Int64) || pt == typeof(byte) ||
                pt == typeof(UInt16) || pt == typeof(UInt32) || pt == typeof(UInt64))
            {
                // The listed integer and floating types become double metrics.
                et.Metrics[property.Name] = Convert.ToDouble(value);
            }
            else
            {
                // Other simple types, such as decimal, char, DateTime or Guid, are dropped without
                // being counted.
                return;
            }
            if (!isKeyProp)
            {
                ++m_reportedItems;
            }
        }

        /// <summary>
        /// Returns true the first time a stub is seen and whenever the hash differs from the stored
        /// one; equal hashes count as unchanged. Example: values 5, 5, 6 return true, false, true.
        /// </summary>
        bool Changed(string key, object obj)
        {
            int hash = obj.GetHashCode();
            int val;
            if (PreviousValues.TryGetValue(key, out val))
            {
                bool changed = val != hash;
                PreviousValues[key] = hash;
                return changed;
            }
            PreviousValues.Add(key, hash);
            return true;
        }
    }
}
