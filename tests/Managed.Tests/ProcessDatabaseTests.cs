// Queries of the real ProcessDataRowConnection on the shipped cut chart (CutCharts\XPR.json beside the output).
using System;
using System.Collections.Generic;
using Xunit;

namespace Managed.Tests
{
    /// <summary>Sets the current folder to the one holding the shipped chart and loads it; restores the folder after.</summary>
    public class ChartFolder : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the folder from before
        /// the switch.
        /// </summary>
        readonly string _previous = Environment.CurrentDirectory;

        public ChartFolder()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Reloads after the switch so the chart comes from the output folder whatever an
            // earlier test loaded.
            JalsarexProcessDatabase.ReloadDatabase();
        }

        /// <summary>
        /// xUnit disposes each test instance, so the folder is restored after every test.
        /// </summary>
        public virtual void Dispose()
        {
            Environment.CurrentDirectory = _previous;
        }
    }

    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own switch and reload.
    /// </summary>
    public class ProcessDatabaseTests : ChartFolder
    {
        /// <summary>
        /// C# runs this initializer before the ChartFolder constructor, so the connection exists
        /// before the folder switch and reload.
        /// </summary>
        readonly ProcessDataRowConnection _chart = new ProcessDataRowConnection();

        [Fact]
        public void Queries_NarrowMaterialThicknessSurfaceClassAndCutTypes()
        {
            Assert.Equal(new[] { "MS", "SS" }, _chart.GetAvailableMaterials(300));
            Assert.Equal(new[] { 0.25, 0.5 }, _chart.GetAvailableThicknesses("MS", 300, Units.English));
            // Lowering the numeric limit from 300 to 130 drops the 0.5 thickness.
            Assert.Equal(new[] { 0.25 }, _chart.GetAvailableThicknesses("MS", 130, Units.English));
            // Thicknesses are filtered by units; the metric side of MS lists only 6.
            Assert.Equal(new[] { 6.0 }, _chart.GetAvailableThicknesses("MS", 300, Units.Metric));
            Assert.Equal(new[] { false, true }, _chart.GetAvailableCuttingSurfaces("MS", 0.25, 300, Units.English));
            // The leading space in " 80A O2/Air" is part of the name and sorts it first.
            Assert.Equal(new[] { " 80A O2/Air", "130A O2/Air" }, _chart.GetAvailableProcessNames("MS", 0.25, false, 300, Units.English));
            // At 100 the 130A process is no longer offered.
            Assert.Equal(new[] { " 80A O2/Air" }, _chart.GetAvailableProcessNames("MS", 0.25, false, 100, Units.English));
            Assert.Equal(new List<CutRecordType> { CutRecordType.TRUE_HOLE, CutRecordType.AR_MARK }, _chart.GetAvailableRecordCutTypes("MS", 0.25, false, "130A O2/Air", Units.English));
            Assert.Equal(1002, _chart.GetHtRecordID("MS", 0.25, false, "130A O2/Air", Units.English));
            // The same query in metric units finds no record and gives 0.
            Assert.Equal(0, _chart.GetHtRecordID("MS", 0.25, false, "130A O2/Air", Units.Metric));
            Assert.Equal(6.0, _chart.GetRecord(2002).Thickness);
            // An unknown ID gives null rather than throwing.
            Assert.Null(_chart.GetRecord(9999));
            Assert.Equal(1001, _chart.GetFirstRecordID());
            Assert.Equal("4.2", _chart.GetMajorRevision() + "." + _chart.GetMinorRevision());
        }

        [Fact]
        public void MarkingOnly_KeepsRecordsWithAMarkingProcess()
        {
            // With markingOnly set, SS drops out because none of its records has a marking
            // process.
            Assert.Equal(new[] { "MS" }, _chart.GetAvailableMaterials(300, true));
            Assert.Equal(new[] { 0.25 }, _chart.GetAvailableThicknesses("MS", 300, Units.English, true));
            Assert.Equal(new[] { false }, _chart.GetAvailableCuttingSurfaces("MS", 0.25, 300, Units.English, true));
            Assert.Equal(new[] { " 80A O2/Air", "130A O2/Air" }, _chart.GetAvailableProcessNames("MS", 0.25, false, 300, Units.English, true));
            // The metric 6 record also offers only the 80A marking process.
            Assert.Equal(new[] { " 80A O2/Air" }, _chart.GetAvailableProcessNames("MS", 6, false, 300, Units.Metric, true));
            Assert.Equal(new List<CutRecordType> { CutRecordType.N2_MARK }, _chart.GetAvailableRecordCutTypes("MS", 0.25, false, " 80A O2/Air", Units.English, true));
            // A surface with no marking record gives an empty list.
            Assert.Empty(_chart.GetAvailableRecordCutTypes("MS", 0.25, true, "130A O2/Air", Units.English, true));
        }

        [Fact]
        public void GetProcessName_MapsAnyProcessOfARecordToItsClass_UnknownIsEmpty()
        {
            // Process IDs 102, 121 and 131 all map to the same class name.
            Assert.Equal("130A O2/Air", _chart.GetProcessName(102));
            Assert.Equal("130A O2/Air", _chart.GetProcessName(121));
            Assert.Equal("130A O2/Air", _chart.GetProcessName(131));
            Assert.Equal(" 80A O2/Air", _chart.GetProcessName(211));
            // Unknown IDs, including 0, give an empty string rather than null.
            Assert.Equal("", _chart.GetProcessName(999));
            Assert.Equal("", _chart.GetProcessName(0));
        }
    }
}
