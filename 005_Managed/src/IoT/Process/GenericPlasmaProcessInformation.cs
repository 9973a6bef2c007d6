/*
 * Reports a fixed process-type label for generic plasma cutting and carries no other data.
 */
namespace Managed.IoT.Process
{
    public class GenericPlasmaProcessInformation : IProcessInformation
    {
        public string ProcessType => "Generic Plasma";
    }
}
