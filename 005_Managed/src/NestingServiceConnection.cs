/*
 * Talks to a local nesting service over a WCF named pipe. AppClientFactory builds the client, and
 * NestingServiceConnection probes it once with IsAlive when it is constructed. Every later call
 * checks the cached IsConnected flag and does nothing, or returns an empty string or false, when
 * that probe failed. The flag is never re-tested after construction, so a service that starts
 * later needs a new NestingServiceConnection.
 */
using Managed.ProNestCNCContainerService;
using System.ServiceModel;
using System.IO;
using System;
using System.Collections.Generic;

namespace Managed
{
    public class AppClientFactory
    {
        public IAppContainerService GetServiceClient()
        {
            NetNamedPipeBinding netNamedPipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            // Raises WCF's default receive limit so larger replies, such as nest data, can arrive;
            // replies above this size are still rejected.
            netNamedPipeBinding.MaxReceivedMessageSize = 6291456;
            EndpointAddress remoteAddress = new EndpointAddress("net.pipe://localhost/nestservice");
            AppContainerServiceClient serviceClient = new AppContainerServiceClient(netNamedPipeBinding, remoteAddress);
            // A call with no reply within 30 seconds throws a timeout; only TestConnection catches
            // it, and the other methods let it propagate.
            serviceClient.InnerChannel.OperationTimeout = TimeSpan.FromSeconds(30);
            return serviceClient;
        }
    }

    public class NestingServiceConnection
    {
        IAppContainerService nestingClient;

        public bool IsConnected { get; private set; } = false;
        public string UnitType { get; private set; }

        public NestingServiceConnection()
        {
            nestingClient = new AppClientFactory().GetServiceClient();
            TestConnection();
        }

        /// <summary>
        /// Accepts any IAppContainerService implementation, so a substitute client can be supplied;
        /// the same single liveness probe runs.
        /// </summary>
        public NestingServiceConnection(IAppContainerService client)
        {
            nestingClient = client;
            TestConnection();
        }

        private void TestConnection()
        {
            try
            {
                // Any exception, such as nothing listening on the pipe or a timeout, counts as not
                // connected.
                IsConnected = nestingClient.IsAlive();
            }
            catch
            {
                IsConnected = false;
            }

        }

        /// <summary>
        /// When not connected nothing is sent and UnitType keeps its previous value, which is null
        /// if Focus has never run while connected. Exactly one module is sent: TrueShapeNesting
        /// when the flag is set, otherwise Basic. The two plasma strings go as a two-element list
        /// in their given order.
        /// </summary>
        public void Focus(bool isEnglish, double x, double y, int up, int right, bool trueShapeNestingModule, string plasma1, string plasma2, int cutModeSelection)
        {
            if (IsConnected)
            {
                if (isEnglish)
                {
                    UnitType = "English";
                }
                else
                {
                    UnitType = "Metric";
                }

                List <CustomerModule> appModules = new List<CustomerModule>();
                if (trueShapeNestingModule)
                {
                    appModules.Add(new CustomerModule() { Name = "TrueShapeNesting" });
                }
                else
                {
                    appModules.Add(new CustomerModule() { Name = "Basic" });
                }
                List<string> plasmaMaterials = new List<string>() { plasma1, plasma2 };
                nestingClient.FocusApp(UnitType, x, y, up, right, appModules, plasmaMaterials, cutModeSelection);
            }

        }

        public void LoadCNCPart(string part)
        {
            if (IsConnected)
            {
                nestingClient.LoadCNCPart(part);
            }
        }

        /// <summary>
        /// Maps both the disconnected case and a null reply from the service to an empty string, so
        /// callers never receive null.
        /// </summary>
        public string GetNest()
        {
            string result = null;
            if (IsConnected)
            {
                result = nestingClient.GetNest();
            }
            if (result == null)
            {
                result = "";
            }
            return result;
        }

        public bool IsNestComplete()
        {
            bool result = false;
            if (IsConnected)
            {
                result = nestingClient.IsNestComplete();
            }
            return result;
        }

        public bool IsNestSessionCanceled()
        {
            bool result = false;
            if (IsConnected)
            {
                result = nestingClient.IsNestSessionCanceled();
            }
            return result;
        }

        /// <summary>
        /// Fetches the nest again rather than reusing a GetNest result, and writes it to a path
        /// relative to the working directory; the parts/ShapeLibrary folder must already exist or
        /// WriteAllText throws.
        /// </summary>
        public void SaveNestToParts()
        {
            if (IsConnected)
            {
                var nestResult = nestingClient.GetNest();
                File.WriteAllText("parts/ShapeLibrary/autonest.txt", nestResult);
            }
        }
    }
}
