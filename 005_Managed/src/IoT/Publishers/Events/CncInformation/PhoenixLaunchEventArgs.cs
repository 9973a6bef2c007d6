/*
 * Event args carrying application startup information; its EventType is ApplicationStarted, not
 * the class name, and the constructor sets no JsonContent.
 */
namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class PhoenixLaunchEventArgs : IEventArgs
    {
        public ApplicationStartupInformation.StartupInfo startupInfo { get; }

        public PhoenixLaunchEventArgs(ApplicationStartupInformation.StartupInfo info)
        {
            EventType = "ApplicationStarted";
            startupInfo = info;
        }
    }
}
