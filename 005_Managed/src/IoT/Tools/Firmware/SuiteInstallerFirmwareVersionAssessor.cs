/*
 * Finds the firmware folders needed to bring tools up to the firmware the suite ships.
 * FoldersToMakeToolFirmwareCurrent walks every tool and uses IsOlderThanShipped to check each
 * reported board revision against the revision folders on disk. It collects one folder per tool
 * type that needs an upgrade, with revisions ordered by Compare.
 */
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using Managed.IoT.StateReps;

namespace Managed.IoT.Tools.Firmware
{
    /// <summary>
    /// Compares each tool's firmware with the firmware the suite ships. The shipped firmware lies under
    /// the root folder as root\{tool type}\{board type}\{major}.{minor}\ (for example
    /// Firmware\XPR\MainControl\M.5\). A tool that is upgradable and has a board older than the newest
    /// shipped revision of that board gets its tool folder (root\{tool type}) in the answer.
    /// </summary>
    public class SuiteInstallerFirmwareVersionAssessor : ISuiteInstallerFirmwareVersionAssessor
    {
        private readonly IFileSystem _fileSystem;
        private readonly string _firmwareRoot;

        public SuiteInstallerFirmwareVersionAssessor(IFileSystem fileSystem, string firmwareRoot)
        {
            _fileSystem = fileSystem;
            _firmwareRoot = firmwareRoot;
        }

        public IDictionary<ToolSelections, string> FoldersToMakeToolFirmwareCurrent(Dictionary<int, ITool> toolDict)
        {
            var folders = new Dictionary<ToolSelections, string>();
            foreach (var tool in toolDict.Values)
            {
                var versions = tool.State?.Versions;
                // A tool with no state or versions, or whose type name is not a ToolSelections
                // member, is skipped without error.
                if (versions == null || !Enum.TryParse(tool.ToolType, out ToolSelections toolType))
                {
                    continue;
                }
                if (!versions.HasBeenInitialized())
                {
                    // A tool that has not reported its versions aborts the whole pass, so no
                    // partial result is returned.
                    throw new FirmwareVersionNotFromEtherCATException(tool.ToolType + " at station " + tool.ToolId + " has not sent its firmware versions.");
                }
                var toolFolder = _fileSystem.Path.Combine(_firmwareRoot, toolType.ToString());
                if (versions.Upgradable() && versions.FirmwareRevisions.Any(board => IsOlderThanShipped(toolFolder, board.Key, board.Value)))
                {
                    // Keyed by tool type, so several tools of one type yield one entry; the
                    // indexer overwrites rather than throwing on a duplicate.
                    folders[toolType] = toolFolder;
                }
            }
            return folders;
        }

        private bool IsOlderThanShipped(string toolFolder, FirmwareFileIdentificatorEnum board, IFirmwareRevision revision)
        {
            var boardFolder = _fileSystem.Path.Combine(toolFolder, board.ToString());
            if (!_fileSystem.Directory.Exists(boardFolder))
            {
                return false;
            }
            // Only folder names of exactly two dot-separated parts with an integer after the dot
            // count. A missing board folder, or no such names, means nothing shipped is newer.
            return _fileSystem.Directory.GetDirectories(boardFolder)
                .Select(folder => _fileSystem.Path.GetFileName(folder).Split('.'))
                .Where(parts => parts.Length == 2 && int.TryParse(parts[1], out _))
                .Any(parts => Compare(parts[0], int.Parse(parts[1]), revision.Major, revision.Minor) > 0);
        }

        private static int Compare(string major, int minor, string otherMajor, int otherMinor)
        {
            // Major compares ordinally as text and minor numerically: shipped M.10 against a board
            // at M and 9 gives 0 for major, then 10 against 9 gives 1, so the board is older.
            var byMajor = string.CompareOrdinal(major, otherMajor);
            return byMajor != 0 ? byMajor : minor.CompareTo(otherMinor);
        }
    }
}
