/*
 * Placeholder process information used while booting, before any real process is assigned, and
 * shared through one static instance.
 */
namespace Managed.IoT.Process
{
    public class InitialProcessInformation : IProcessInformation
    {
        public static InitialProcessInformation Instance = new InitialProcessInformation();

        public string ProcessType => "Booting. No process yet assigned.";

    }
}
