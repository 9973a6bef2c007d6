/*
 * Runs the Nancy application in-process on localhost port 3579. Before starting, it stores a
 * caller-supplied delegate in a static property where other code can read it.
 */
using System;

namespace EdgeConnectDataServer
{
    using Nancy.Hosting.Self;

    public static class UpdateFunction
    {
        public static Delegate PhoenixUpdate { get; set; }
    }
    
    public class DataServer : IDisposable
    {
        private NancyHost _host;

        public void Dispose()
        {
            _host?.Stop();
        }

        public void Start(Delegate updateCall)
        {
            // The delegate is stored before the host starts, so it is already in place when the
            // first request arrives.
            UpdateFunction.PhoenixUpdate = updateCall;
            //Setup URI and configuration
            var uri = new Uri("http://localhost:3579");
            // CreateAutomatically lets the host create the HTTP URL reservation itself if the
            // listener needs one.
            var hostConfiguration = new HostConfiguration
                {
                    UrlReservations = { CreateAutomatically = true }
                };
            
            //Start NancyFX self-host
            _host = new NancyHost(hostConfiguration, uri);
            _host.Start();
        }

        public void Stop()
        {
            _host.Stop();
        }
    }
}
