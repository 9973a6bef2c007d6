/*
 * Holds an immutable description of an emissions process: material type, thickness and unit
 * system. A shared placeholder instance stands in when nothing is known yet.
 */
namespace Managed.IoT.Process.Emissions
{
    public class EmissionsProcessInformation : IProcessInformation
    {
        public static EmissionsProcessInformation InitialInstance = new EmissionsProcessInformation("Unknown", 0.0, false);

        public EmissionsProcessInformation(string materialType, double materialThickness, bool englishUnits)
        {
            MaterialType = materialType;
            MaterialThickness = materialThickness;
            // A true flag selects English units and false selects Metric, so the placeholder
            // instance reports Metric.
            Units = englishUnits ? MeasurementUnits.English : MeasurementUnits.Metric;
        }

        public string ProcessType => "Emissions Process";

        public string MaterialType { get; }
        public double MaterialThickness { get; }
        public MeasurementUnits Units { get; }
    }
}
