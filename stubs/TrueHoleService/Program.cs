/*
 * Starts the True Hole service stand-in: TrueHoleService.exe --key KEY [--port N]. Runs until the
 * process is ended. TrueHoleClient.json then names {"subscriptionKey": KEY, "baseURI": "http://127.0.0.1:N/"}.
 */
using System;
using System.Threading;

namespace TrueHoleServiceStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var key = "";
            var port = 5580;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--key": key = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            var service = new TrueHoleService(key);
            service.Start(port);
            Console.WriteLine("True Hole service stand-in listening on {0}", service.BaseUri);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
