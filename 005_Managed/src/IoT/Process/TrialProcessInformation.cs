/*
 * Reports a fixed process-type label for trial mode with no further data.
 */
namespace Managed.IoT.Process
{
    public class TrialProcessInformation : IProcessInformation
    {
        public string ProcessType => "Trial";
    }
}
