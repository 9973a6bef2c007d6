using System;
using System.Collections.Generic;

namespace Managed.IoT.Publishers
{
    public interface ISubscriber
    {
        /// <summary>
        /// Contains all of the events relevant to this subscriber. Provided by publisher that
        /// is currently engaged with the subscriber. The type key ties to the object type 
        /// that's of interest. 
        /// </summary>
        Dictionary<Type, List<EventHandler>> EventHandlers
        { get; }
    }
}
