/*
 * Stand-in for the EtherCAT master: sends one UDP datagram per command, a 4-byte little-endian OpCode followed
 * by the values given, each whole number as a little-endian uint32 and any other word as ASCII text ending in NUL.
 *   EcatMaster.exe [--host 127.0.0.1] [--port 6066] <OpCode> <value>...
 * OpCode: MissedUpdateWarning, EcatMasterStatistics, EcatSlaveDiagnostics, EcatSlaveInfo or a number.
 * With no OpCode, each line read from stdin is one command ("<OpCode> <value>...").
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace EcatMasterStub
{
    static class Program
    {
        private static readonly Dictionary<string, uint> OpCodes = new Dictionary<string, uint>
        {
            { "MissedUpdateWarning", 0x939 },
            { "EcatMasterStatistics", 0x93A },
            { "EcatSlaveDiagnostics", 0x93B },
            { "EcatSlaveInfo", 0x93C }
        };

        static int Main(string[] args)
        {
            var host = "127.0.0.1";
            var port = 6066;
            var command = new List<string>();
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--host") host = args[++i];
                else if (args[i] == "--port") port = int.Parse(args[++i]);
                else command.Add(args[i]);
            }

            using (var udp = new UdpClient())
            {
                udp.Connect(host, port);
                if (command.Count > 0)
                    return Send(udp, command.ToArray());
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 0)
                        Send(udp, words);
                }
            }
            return 0;
        }

        private static int Send(UdpClient udp, string[] command)
        {
            uint opCode;
            if (!OpCodes.TryGetValue(command[0], out opCode) && !uint.TryParse(command[0], out opCode))
            {
                Console.Error.WriteLine("unknown OpCode " + command[0]);
                return 1;
            }
            var datagram = new MemoryStream();
            var writer = new BinaryWriter(datagram);
            writer.Write(opCode);
            foreach (var value in command.Skip(1))
            {
                uint number;
                if (uint.TryParse(value, out number))
                    writer.Write(number);
                else
                    writer.Write(Encoding.ASCII.GetBytes(value + "\0"));
            }
            udp.Send(datagram.ToArray(), (int)datagram.Length);
            Console.WriteLine("sent " + command[0] + " (" + datagram.Length + " bytes)");
            return 0;
        }
    }
}
