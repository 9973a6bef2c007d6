/*
 * Main runs a window as a single instance, decided by a named mutex. The first process hosts the
 * BrowserView form as the singleton object of a named-pipe service and runs it. Any later process
 * instead sends its optional address argument and a focus request to that service through a
 * client, then exits.
 */
#region

using System;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using BrowserApplications.FormViewer;
using BrowserApplications.WebHelp.WebHelpControl;
using BrowserApplications.WebHelp.Properties;

#endregion

namespace BrowserApplications.WebHelp
{
    public static class Program
    {
        private static readonly Mutex mutex = new Mutex(true, "{BB334BC3-86A6-4630-8C5B-340979411C2F}");

        [STAThread]
        public static void Main(string[] args)
        {
            string url = null;
            if (args.Length != 0)
            {
                url = args[0];
            }

            // A zero timeout makes this a non-blocking test that succeeds here only when this
            // process holds the mutex.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Uri baseAddress = new Uri("net.pipe://localhost/BrowserApplicationMessageService/");
                var serviceHost = new ServiceHost(new BrowserView(Resources.Question, Resources.WebpageTitle, url), baseAddress);
                serviceHost.AddServiceEndpoint(typeof(BrowserApplicationMessageService.IBrowserApplication), new NetNamedPipeBinding(NetNamedPipeSecurityMode.None), Resources.MessageServiceName);
                try
                {
                    var view = (BrowserView) serviceHost.SingletonInstance;
                    view.SetUpMessageService(serviceHost);

                    var smb = new ServiceMetadataBehavior();
                    // In a lambda so that where PolicyVersion is missing (Mono) only it fails, not Main.
                    try { new Action(() => smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                    serviceHost.Description.Behaviors.Add(smb);
                    serviceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexNamedPipeBinding(), baseAddress + "mex");
                    // Endpoints and behaviors must all be added before Open, since the host
                    // description is fixed once the host is opened.
                    serviceHost.Open();
                    Application.Run(view);
                }
                catch (CommunicationException)
                {
                    // Abort tears the host down at once instead of closing it gracefully.
                    serviceHost.Abort();
                }
            }
            else
            {
                var client = new BrowserApplicationClient();
                client.UpdateUrl(url);
                client.SetFocus();
            }
        }
    }
}
