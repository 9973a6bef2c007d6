/*
 * Exposes a map from each type to its reflected events; JsonIgnore makes Json.NET skip that map
 * when serializing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;

// ReSharper disable CheckNamespace

namespace Managed.IoT.Publishers
{
    public interface IEventProvider
    {
        [JsonIgnore]
        Dictionary<Type, List<EventInfo>> Events { get; }
    }
}
