/*
 * Declares a WCF service contract with two operations, implemented here without side effects:
 * focus requests always report success and URL updates echo their input.
 */
using System.ServiceModel;

namespace BrowserApplications.BrowserApplicationMessageService
{
    [ServiceContract]
    public interface IBrowserApplication
    {
        [OperationContract]
        string UpdateUrl(string url);

        [OperationContract]
        bool SetFocus();
    }

    public class BrowserApplicationService : IBrowserApplication
    {

        public bool SetFocus()
        {
            return true;
        }
        

        public string UpdateUrl(string url)
        {
            // Echoes the argument unchanged, so a null url comes back null.
            return url;
        }
    }
}
