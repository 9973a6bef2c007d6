/*
 * Answers step-by-step queries against one process database revision, so a caller can narrow
 * choices in order: material, then thickness, then underwater or not, then process class, then the
 * cut types and record ID of the chosen record. Every query reads the same record set held from
 * construction. Most queries also filter by unit system and by a current limit parsed from the
 * class text. An optional marking-only filter keeps only records that have an N2 or Ar marking
 * process. Lookups by record ID or process ID let other code map a part back to its record and
 * class name.
 */
using Managed.IoT.Process.Xpr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Managed
{
    public class ProcessDataRowConnection
    {

        /// <summary>
        /// True when the revision had no records at construction; GetFirstRecordID relies on it to
        /// avoid calling Min on an empty set. Nothing shown sets it back to false.
        /// </summary>
        public bool DBEmpty { get; set; }

        private XprProcessAndConsumableSetRevision _database { get; set; }


        /// <summary>
        /// Without an argument, the connection uses the shared static database instance.
        /// </summary>
        public ProcessDataRowConnection() : this(JalsarexProcessDatabase.Instance)
        {
        }
        /// <summary>
        /// The path is relative, so the log lands in the process working directory.
        /// </summary>
        string errorFilePath = "managedErrors.txt";
        public ProcessDataRowConnection(XprProcessAndConsumableSetRevision database)
        {
            this._database = database;

            if (database.Records.Count() == 0)
            {
                DBEmpty = true;
            }
        }


        public void ReloadDatabase()
        {
            JalsarexProcessDatabase.ReloadDatabase();
        }

        /// <summary>
        /// Returns null when no record has this ID. Any exception is appended to the log file and
        /// then thrown again to the caller.
        /// </summary>
        public XprProcessAndConsumableSet GetRecord(int HTRecordID)
        {
            try
            {
                return _database.Records.Where(x => x.HtRecordID == HTRecordID).FirstOrDefault();
            }
            catch (Exception e)
            {
                File.AppendAllText(errorFilePath, $"[error] - ({DateTime.Now.ToShortDateString()} - {DateTime.Now.ToShortTimeString()}) error parsing json");
                File.AppendAllText(errorFilePath, Environment.NewLine);
                File.AppendAllText(errorFilePath, e.ToString());
                File.AppendAllText(errorFilePath, Environment.NewLine);
                throw e;
            }
        }

        /// <summary>
        /// The current is taken from the digits in the first four characters. " 100A X01" gives "
        /// 100", which gives 100; "200A C0X" gives "200A", which gives 200. A class shorter than
        /// four characters, or one with no digits there, throws.
        /// </summary>
        private static int ParseCurrentFromClassName(string className)
        {
            //ClassName Parameter needs to be a string in this format " 100A X01" or "200A C0X"
            return Convert.ToInt32(Regex.Replace(className.Substring(0, 4), @"[^0-9]+", string.Empty));
        }

        public string GetMajorRevision()
        {
            return _database.MajorRevision;
        }

        public string GetMinorRevision()
        {
            return _database.MinorRevision;
        }

        /// <summary>
        /// Every query with a current limit parses each record's class, so one badly formed class
        /// string makes the whole enumeration throw.
        /// </summary>
        public IEnumerable<string> GetAvailableMaterials(int maxCurrent, bool markingOnly = false)
        {
            return _database.Records
                .Where(m => markingOnly ? m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0 : true)
                .Where(c => ParseCurrentFromClassName(c.Class) <= maxCurrent)
                .Select(x => x.MaterialType)
                .Distinct();
        }

        /// <summary>
        /// Thicknesses must match the unit system exactly and are returned in ascending order.
        /// </summary>
        public IEnumerable<double> GetAvailableThicknesses(string materialType, int maxCurrent, Units units, bool markingOnly = false)
        {
            bool englishUnits = units == Units.English;

            return _database.Records
                .Where(m => markingOnly ? m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0 : true)
                .Where(r => r.EnglishUnits == englishUnits)
                .Where(m => m.MaterialType == materialType)
                .Where(c => ParseCurrentFromClassName(c.Class) <= maxCurrent)
                .Select(x => x.Thickness)
                .Distinct()
                .OrderBy(Thickness => Thickness);
        }

        /// <summary>
        /// Returns the distinct Underwater flags for this exact thickness. Because false sorts
        /// first, above-water choices come before underwater ones.
        /// </summary>
        public IEnumerable<bool> GetAvailableCuttingSurfaces(string materialType, double materialThickness, int maxCurrent, Units units, bool markingOnly = false)
        {
            bool englishUnits = units == Units.English;

            return _database.Records
                .Where(m => markingOnly ? m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0 : true)
                .Where(r => r.EnglishUnits == englishUnits)
                .Where(m => m.MaterialType == materialType)
                .Where(x => x.Thickness == materialThickness)
                .Where(c => ParseCurrentFromClassName(c.Class) <= maxCurrent)
                .Select(s => s.Underwater)
                .Distinct()
                .OrderBy(Underwater => Underwater);
        }

        /// <summary>
        /// Classes are sorted by their numeric current, not as text, so "80A ..." comes before
        /// "130A ...".
        /// </summary>
        public IEnumerable<string> GetAvailableProcessNames(string materialType, double materialThickness, bool underwater, int maxCurrent, Units units, bool markingOnly = false)
        {
            bool englishUnits = units == Units.English;

            return _database.Records
                .Where(m => markingOnly ? m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0 : true)
                .Where(r => r.EnglishUnits == englishUnits)
                .Where(m => m.MaterialType == materialType)
                .Where(t => t.Thickness == materialThickness)
                .Where(u => u.Underwater == underwater)
                .Where(c => ParseCurrentFromClassName(c.Class) <= maxCurrent)
                .Select(x => x.Class)
                .Distinct()
                .OrderBy(Class => Convert.ToInt32(Regex.Replace(Class.Substring(0, 4), @"[^0-9]+", string.Empty)));
        }

        /// <summary>
        /// Only the first matching record is checked, and this query has no current limit. Cut
        /// types are added in the fixed order true hole, N2 mark, Ar mark. When nothing matches,
        /// the list is empty.
        /// </summary>
        public IEnumerable<CutRecordType> GetAvailableRecordCutTypes(string materialType, double materialThickness, bool underwater, string processName, Units units, bool markingOnly = false)
        {
            bool englishUnits = units == Units.English;

            var dataset = _database.Records
                .Where(m => markingOnly ? m.N2Marking.XprProcessID > 0 || m.ArMarking.XprProcessID > 0 : true)
                .Where(r => r.EnglishUnits == englishUnits)
                .Where(m => m.MaterialType == materialType)
                .Where(t => t.Thickness == materialThickness)
                .Where(u => u.Underwater == underwater)
                .Where(c => c.Class == processName)
                .Select(x => x)
                .FirstOrDefault();

            List<CutRecordType> result = new List<CutRecordType>();

            if (dataset != null)
            {
                if (dataset.TrueHole.XprProcessID > 0)
                {
                    result.Add(CutRecordType.TRUE_HOLE);
                }
                if (dataset.N2Marking.XprProcessID > 0)
                {
                    result.Add(CutRecordType.N2_MARK);
                }
                if (dataset.ArMarking.XprProcessID > 0)
                {
                    result.Add(CutRecordType.AR_MARK);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 0 when no record matches, because FirstOrDefault yields the default int.
        /// </summary>
        public int GetHtRecordID(string materialType, double materialThickness, bool underwater, string processName, Units units)
        {
            bool englishUnits = units == Units.English;

            return _database.Records
                .Where(r => r.EnglishUnits == englishUnits)
                .Where(m => m.MaterialType == materialType)
                .Where(t => t.Thickness == materialThickness)
                .Where(u => u.Underwater == underwater)
                .Where(c => c.Class == processName)
                .Select(x => x.HtRecordID)
                .FirstOrDefault();
        }

        public int GetFirstRecordID()
        {
            // When the database is empty, the threshold is 0. The query below then finds nothing
            // and returns 0.
            var minThickness = DBEmpty ? 0 : _database.Records.Min(r => r.Thickness);
            // Picks the first "MS" record at the smallest thickness across all materials. If no
            // "MS" record has that thickness, the result is 0.
            return _database.Records
                .Where(r => r.Thickness == minThickness)
                .Where(r => r.MaterialType == "MS")
                .Select(r => r.HtRecordID)
                .FirstOrDefault();
        }

        /// <summary>
        /// A non-positive ID short-circuits to an empty name.
        /// </summary>
        public string GetProcessName(int processID)
        {
            if (processID <= 0)
            {
                return "";
            }
            // The ID may belong to the record's cut, N2 mark, Ar mark or true-hole process. When no
            // record carries it, the name is empty.
            return _database.Records.
            Where(r => r.Cut.XprProcessID == processID || r.N2Marking.XprProcessID == processID || r.ArMarking.XprProcessID == processID || r.TrueHole.XprProcessID == processID).
            Select(p => p.Class).FirstOrDefault() ?? "";
        }
    }
}
