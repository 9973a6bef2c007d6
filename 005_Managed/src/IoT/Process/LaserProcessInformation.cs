/*
 * Reports a fixed process-type label for laser cutting with no further data.
 */
namespace Managed.IoT.Process
{
    public class LaserProcessInformation : IProcessInformation
    {
        public string ProcessType => "Laser";
    }
}
