/*
 * Declares firmware board types, which StringEnumConverter writes to JSON as names, and a revision
 * contract extending IEventProvider with a string Major, an int Minor, a board type and an update
 * check.
 */
using Managed.IoT.Publishers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Managed.IoT.StateReps
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FirmwareFileIdentificatorEnum
    {
        Unknown = 0,
        MainControl = 1,
        TorchConsole = 2,
        GasConsole = 3,
        Chopper = 4
    }

    public interface IFirmwareRevision : IEventProvider
    {
        string Major { get; set; }
        int Minor { get; set; }
        FirmwareFileIdentificatorEnum BoardType { get; set; }

        new event EventHandler OnUpdated;

        bool HasBeenUpdated();
    }
}
