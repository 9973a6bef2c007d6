/*
 * Event args wrapping an EcatMasterStatistics object; the constructor sets no JsonContent, so its
 * data is reachable through the Statistics property.
 */
using Newtonsoft.Json.Linq;
using Managed.Cs;

namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class EcatMasterStatisticsEventArgs : IEventArgs
    {
        public EcatMasterStatistics Statistics { get; }

        public EcatMasterStatisticsEventArgs(EcatMasterStatistics statistics)
        {
            EventType = "EcatMasterStatistics";
            Statistics = statistics;
        }
    }
}
