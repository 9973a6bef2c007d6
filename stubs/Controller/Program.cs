/*
 * Starts the controller stand-in: Controller.exe [--port N] [--inputs "3, 7"] [--outputs "1,2"]
 * [--set Key.Name=value ...], e.g. --set Station[2].Enabled=true. Runs until the process is ended.
 */
using System;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ControllerStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var controller = new Controller();
            var port = 5550;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                var value = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--inputs": controller.AssignedInputs = value; break;
                    case "--outputs": controller.AssignedOutputs = value; break;
                    case "--set":
                        var dot = value.LastIndexOf('.', value.IndexOf('='));
                        var text = value.Substring(value.IndexOf('=') + 1);
                        JToken parsed;
                        try { parsed = JToken.Parse(text); } catch (Exception) { parsed = text; }
                        controller.Hold(value.Substring(0, dot), value.Substring(dot + 1, value.IndexOf('=') - dot - 1), parsed);
                        break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            controller.Start(port);
            Console.WriteLine("controller stand-in listening on {0}:{1}", "127.0.0.1", controller.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
