/*
 * A single-method contract that maps a dictionary of tools keyed by integer to strings keyed by
 * ToolSelections.
 */
using System.Collections.Generic;

namespace Managed.IoT.Tools.Firmware
{
    /// <summary>
    /// Interface for the assessor
    /// </summary>
    public interface ISuiteInstallerFirmwareVersionAssessor
    {
        IDictionary<ToolSelections, string> FoldersToMakeToolFirmwareCurrent(
            Dictionary<int, ITool> toolDict);
    }
}
