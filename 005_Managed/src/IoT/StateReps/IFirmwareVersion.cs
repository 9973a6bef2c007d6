using Newtonsoft.Json;
using System.Collections.Generic;

namespace Managed.IoT.StateReps
{
    public interface IFirmwareVersion
    {
        /// <summary>
        /// This is the maximum version of the PCID
        /// </summary>
        [JsonIgnore]
        Dictionary<FirmwareFileIdentificatorEnum, IFirmwareRevision> FirmwareRevisions { get; }

        /// <summary>
        /// Whether or not the version of the PCID has been initialized
        /// </summary>
        /// <returns></returns>
        bool HasBeenInitialized();

        /// <summary>
        /// Determines whether or not the tool associated with this StateRep is upgradable. 
        /// Tile ensures the Jalsarex.PackAndGo.ToolFirmware folder takes precendence.
        /// 
        /// If it is upgradable, we need to upload files.
        /// </summary>
        /// <returns>Whether or not the file is upgradeable</returns>
        bool Upgradable();
    }
}
