/*
 * Describes one XPR process record: material, thickness, unit flag, option flags such as
 * underwater and argon assist, and consumable part numbers. It also holds four cutting-process
 * variants, and every property is publicly settable.
 */
namespace Managed.IoT.Process.Xpr
{
    public class XprProcessAndConsumableSet : IProcessInformation
    {
        public string ProcessType => "XPR Series";

        public int HtRecordID { get; set; }
        public bool EnglishUnits { get; set; }

        public string MaterialType { get; set; }
        public double Thickness { get; set; }
        public string Class { get; set; }
        public bool Underwater { get; set; }
        public bool WaterInjection { get; set; }
        public bool EdgeStart { get; set; }
        public bool ArgonAssist { get; set; }
        public int Electrode { get; set; }
        public int SwirlRing { get; set; }
        public int Nozzle { get; set; }
        public int Shield { get; set; }
        public int NozzleRetainingCap { get; set; }
        public int ShieldRetainingCap { get; set; }

        /// <summary>
        /// Each variant is a separate XprCuttingProcess object. Nothing here requires them to be
        /// set, so any of them may be null.
        /// </summary>
        public XprCuttingProcess Cut { get; set; }
        public XprCuttingProcess TrueHole { get; set; }
        public XprCuttingProcess ArMarking { get; set; }
        public XprCuttingProcess N2Marking { get; set; }
    }
}
