/*
 * Reports a fixed process-type label for oxy-fuel cutting with no further data.
 */
namespace Managed.IoT.Process
{
    public class OxyFuelProcessInformation : IProcessInformation
    {
        public string ProcessType => "OxyFuel";
    }
}
