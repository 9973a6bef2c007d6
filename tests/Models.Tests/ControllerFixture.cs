// Shares one CuttingSystem.Instance, connected to the controller stand-in on a free loopback port.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ControllerStub;
using InternalComms;
using Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Models.Tests
{
    /// <summary>
    /// Shared through the collection fixture: one instance serves every class in the "controller"
    /// collection and is disposed after the last of them.
    /// </summary>
    public class ControllerFixture : IDisposable
    {
        public readonly Controller Stub = new Controller { Log = TextWriter.Null, AssignedInputs = "3, 7", AssignedOutputs = "1,2" };
        public readonly CuttingSystem System;

        public ControllerFixture()
        {
            Stub.Start(0);
            // Host and port go into Settings before CuttingSystem.Instance is read, and Stub.Port
            // is read only after Start.
            Settings.ControllerHost = "127.0.0.1";
            Settings.ControllerPort = Stub.Port;
            System = CuttingSystem.Instance;
            // Stopping the timed sync keeps background Sync calls from mixing into tests that
            // count calls; tests that need it start and stop it themselves.
            System.StopSync();
            WaitFor("SessionParams", 0);
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 20 ms and fails after about 5 s; the condition is checked before the
            // clock, so an already true condition passes at once.
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>The params of the first call to method received after the first mark calls.</summary>
        public JObject WaitFor(string method, int mark)
        {
            JObject found = null;
            // Skip(mark) ignores calls made before the caller's action, so an earlier call with
            // the same method can't satisfy the wait.
            WaitUntil(() => (found = Stub.Received.Skip(mark).FirstOrDefault(c => (string)c["method"] == method)) != null);
            return (JObject)found["params"];
        }

        public void Dispose()
        {
            System.cnc.Kill();
            Stub.Stop();
        }
    }

    [CollectionDefinition("controller")]
    public class ControllerCollection : ICollectionFixture<ControllerFixture> { }
}
