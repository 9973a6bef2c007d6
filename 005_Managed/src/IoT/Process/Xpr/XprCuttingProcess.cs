/*
 * Mutable set of numeric settings for one XPR cutting operation: heights, arc voltage, kerf,
 * speed, current and pierce delay, tagged with a process ID.
 */
namespace Managed.IoT.Process.Xpr
{
    public class XprCuttingProcess
    {
        public int XprProcessID { get; set; }
        public double PierceHeight { get; set; }
        public double TransferHeight { get; set; }
        public double CutHeight { get; set; }
        public double ArcVoltage { get; set; }
        public double Kerf { get; set; }


        public double CutSpeed { get; set; }
        public double Current { get; set; }
        public double PierceDelay { get; set; }
    }
}
