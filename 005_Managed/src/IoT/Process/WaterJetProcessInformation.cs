/*
 * Reports a fixed process-type label for water-jet cutting with no further data.
 */
namespace Managed.IoT.Process
{
    public class WaterJetProcessInformation : IProcessInformation
    {
        public string ProcessType => "WaterJet";
    }
}
