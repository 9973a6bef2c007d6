/*
 * Loads a process and consumable set revision from CutCharts\XPR.json under the current working
 * directory into one static instance, which callers read through Instance. The private constructor
 * starts from an empty record list and then replaces it with the file's contents. Failures are
 * appended to a local error log rather than thrown, so Instance is not left null when the file is
 * missing. ReloadDatabase builds a fresh instance, which rereads the file.
 */
using Managed.IoT.Process.Xpr;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Managed
{
    public sealed class JalsarexProcessDatabase
    {
        private static JalsarexProcessDatabase _instance = new JalsarexProcessDatabase();

        private XprProcessAndConsumableSetRevision _database;
        private IEnumerable<XprProcessAndConsumableSet> _markingRecords;

        private string _errorFilePath = "managedErrors.txt";

        private JalsarexProcessDatabase()
        {
            // Seeded first so that a missing file, or JSON that fails to parse, leaves Instance
            // with an empty record list.
            _database = JsonConvert.DeserializeObject<XprProcessAndConsumableSetRevision>("{\"records\":[]}");

            var fileLocation = Path.Combine(Environment.CurrentDirectory, "CutCharts\\XPR.json");
            try
            {
                if (!File.Exists(fileLocation))
                {
                    throw new FileNotFoundException("Missing XPR Cutchart file", fileLocation);
                }

                var json = File.ReadAllText(fileLocation);
                _database = JsonConvert.DeserializeObject<XprProcessAndConsumableSetRevision>(json);

                _markingRecords = _database.Records.Where(m => m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0).Select(x => x);
            }
            catch (Exception ex)
            {
                File.AppendAllText(_errorFilePath, $"[error] - ({DateTime.Now.ToShortDateString()} - {DateTime.Now.ToShortTimeString()}) error opening {fileLocation}");
                File.AppendAllText(_errorFilePath, Environment.NewLine);
                File.AppendAllText(_errorFilePath, ex.ToString());
                File.AppendAllText(_errorFilePath, Environment.NewLine);
            }
        }

        public static XprProcessAndConsumableSetRevision Instance => _instance._database;

        public static void ReloadDatabase()
        {
            // Only the static reference is swapped; callers still holding the earlier revision
            // object keep the old data.
            _instance = new JalsarexProcessDatabase();
        }

    }
}
