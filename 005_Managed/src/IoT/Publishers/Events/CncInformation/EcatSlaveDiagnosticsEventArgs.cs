/*
 * Event args wrapping an EcatSlaveDiagnostics object; the constructor sets no JsonContent, so its
 * data is reachable through the Diagnostics property.
 */
using Managed.Cs;
using Newtonsoft.Json.Linq;

namespace Managed.IoT.Publishers.Events.CncInformation
{
    public class EcatSlaveDiagnosticsEventArgs : IEventArgs
    {
        public EcatSlaveDiagnostics Diagnostics { get; }

        public EcatSlaveDiagnosticsEventArgs(EcatSlaveDiagnostics diagnostics)
        {
            EventType = "EcatSlaveDiagnostics";
            Diagnostics = diagnostics;
        }
    }
}
