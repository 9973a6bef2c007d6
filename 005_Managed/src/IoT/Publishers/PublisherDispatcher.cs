/*
 * Links event providers to subscribers and stamps each event as it passes through. Registering
 * either side links it to every counterpart already registered, so the order in which providers
 * and subscribers arrive does not matter. Link attaches one wrapper delegate per matching event
 * and handler, and records each one in `_links`. DeregisterEventSubscriber uses those records to
 * detach that subscriber's wrappers. Providers are never detached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Managed.IoT.Publishers.Events;

namespace Managed.IoT.Publishers
{
    /// <summary>
    /// Joins the events of each provider to the handlers of each subscriber that are kept under the
    /// same event-args type, whichever of the two registers first. As an event passes, its GUID,
    /// timestamp and the CNC's serial number are set when the event has none yet.
    /// </summary>
    public class PublisherDispatcher : IPublisherDispatcher
    {
        private readonly string _cncSerialNumber;
        private readonly ITimeProvider _timeProvider;
        private readonly List<IEventProvider> _providers = new List<IEventProvider>();
        private readonly List<ISubscriber> _subscribers = new List<ISubscriber>();
        /// <summary>
        /// One entry per attached wrapper. It is kept so that the exact delegate instance that was
        /// added can be removed again, since event removal matches by delegate.
        /// </summary>
        private readonly List<Tuple<ISubscriber, IEventProvider, EventInfo, EventHandler>> _links = new List<Tuple<ISubscriber, IEventProvider, EventInfo, EventHandler>>();
        /// <summary>
        /// Guards the three lists during registration and deregistration. The wrappers run outside
        /// this lock whenever a provider raises an event.
        /// </summary>
        private readonly object _locker = new object();

        public PublisherDispatcher(string cncSerialNumber, ITimeProvider timeProvider)
        {
            _cncSerialNumber = cncSerialNumber;
            _timeProvider = timeProvider;
        }

        public void RegisterEventProvider(IEventProvider provider)
        {
            lock (_locker)
            {
                _providers.Add(provider);
                _subscribers.ForEach(subscriber => Link(provider, subscriber));
            }
        }

        public void RegisterEventSubscriber(ISubscriber subscriber)
        {
            lock (_locker)
            {
                // A subscriber registered a second time is ignored, so its handlers are never
                // attached twice.
                if (subscriber == null || _subscribers.Contains(subscriber))
                {
                    return;
                }
                _subscribers.Add(subscriber);
                _providers.ForEach(provider => Link(provider, subscriber));
            }
        }

        public void DeregisterEventSubscriber(ISubscriber subscriber)
        {
            lock (_locker)
            {
                _subscribers.Remove(subscriber);
                // `ToList` takes a snapshot first, because the loop removes entries from `_links`
                // while it walks them.
                foreach (var link in _links.Where(l => l.Item1 == subscriber).ToList())
                {
                    link.Item3.RemoveEventHandler(link.Item2, link.Item4);
                    _links.Remove(link);
                }
            }
        }

        private void Link(IEventProvider provider, ISubscriber subscriber)
        {
            foreach (var providedEvents in provider.Events)
            {
                if (!subscriber.EventHandlers.TryGetValue(providedEvents.Key, out var handlers))
                {
                    continue;
                }
                foreach (var eventInfo in providedEvents.Value)
                {
                    foreach (var handler in handlers)
                    {
                        // A new closure is made for each event and handler pair, so every
                        // attachment has its own delegate to remove later.
                        EventHandler passOn = (sender, args) =>
                        {
                            // Arguments that do not implement `IEventArgs` become null through
                            // `as`; `Stamp` then returns without changing anything, and the
                            // handler still runs.
                            Stamp(args as IEventArgs);
                            handler(sender, args);
                        };
                        eventInfo.AddEventHandler(provider, passOn);
                        _links.Add(Tuple.Create(subscriber, provider, eventInfo, passOn));
                    }
                }
            }
        }

        private void Stamp(IEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            // Only unset fields are filled in, so an event that already carries a GUID or serial
            // number keeps it. A Timestamp equal to `default(DateTime)` counts as unset.
            args.GUID = args.GUID ?? Guid.NewGuid().ToString();
            args.CncSerialNumber = args.CncSerialNumber ?? _cncSerialNumber;
            if (args.Timestamp == default(DateTime))
            {
                args.Timestamp = _timeProvider.Now;
            }
        }
    }
}
