// Stand-in for the native CNC host program, which loads Managed and is not rebuilt here. It builds
// DataCacheConnection with the public constructor, hands SetupData pointers to functions of its
// own that print when called, starts the diagnostic service on localhost:3579, then reads one
// command a line from standard input and makes the matching host call, printing what comes back:
//   <target> <method> [arguments]     calls a method, e.g. "cnc UpdateState Cutting", "tool 0 UpdateParameter DP_ArcTime 12"
//   <target> <property> = <value>      sets a property, e.g. "system FieldBusNetworkState = OPERATIONAL"
//   <target> <property>                prints a property
// Targets: dcc (DataCacheConnection), system, cnc, job, errors, startup, fieldbus, tool <station>, process
// (ProcessDataRowConnection), truehole, help (ContextHelpServiceConnection), nesting (with the nesting
// stand-in), zipper. An argument @file stands for the file's text; a list of numbers is comma-separated.
// Host.exe [serial number], then "quit" ends it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Managed;
using Managed.IoT.Tools;
using Newtonsoft.Json;

namespace Host
{
    public static class Program
    {
        // Kept alive for as long as Managed may call them through their pointers.
        private static readonly List<Delegate> _functions = new List<Delegate>();
        private static DataCacheConnection _dcc;

        public static void Main(string[] args)
        {
            _dcc = new DataCacheConnection("HASP-0001", "EDGE-PRO", args.Length > 0 ? args[0] : "SN-0001", "10.0");
            _dcc.SetupData(
                Pointer(new ToolCFuncDelegate(ToolUpdate)),
                Pointer(new GenericBoolCFuncDelegate(() => Called("TogglePreflowGases"))),
                Pointer(new GenericBoolCFuncDelegate(() => Called("ToggleCutflowGases"))),
                Pointer(new GenericBoolCFuncDelegate(() => Called("TogglePierceflowGases"))),
                Pointer(new GenericVoidCFuncDelegate(() => Called("StartGasLeakTest"))),
                Pointer(new ChangeDiagStationCFuncDelegate(station => Called("ChangeDiagStation " + station))));
            _dcc.StartXPRDiagnosticService();
            Console.WriteLine("host: diagnostic service started on http://localhost:3579");

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                var words = Split(line);
                if (words.Count == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                try
                {
                    Console.WriteLine(JsonConvert.SerializeObject(Run(words), Formatting.None, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
            }
            Environment.Exit(0);
        }

        private static IntPtr Pointer(Delegate function)
        {
            _functions.Add(function);
            return Marshal.GetFunctionPointerForDelegate(function);
        }

        private static bool Called(string name)
        {
            Console.WriteLine("host: " + name + " called");
            return true;
        }

        private static double ToolUpdate(int index, PSParameter parameter)
        {
            double value = 0;
            if (_dcc.CuttingSystemInfo.Tools.TryGetValue(index, out var tool))
            {
                tool.CurrentData.TryGetValue(parameter, out value);
            }
            Console.WriteLine("host: ToolUpdate station " + index + " " + parameter + " = " + value);
            return value;
        }

        private static object Target(List<string> words)
        {
            var name = words[0];
            words.RemoveAt(0);
            switch (name)
            {
                case "dcc": return _dcc;
                case "system": return _dcc.CuttingSystemInfo;
                case "cnc": return _dcc.CncInfo;
                case "job": return _dcc.JobInfo;
                case "errors": return _dcc.CuttingSystemInfo.SystemErrorInfo;
                case "startup": return _dcc.ApplicationStartupInfo;
                case "fieldbus": return _dcc.FieldbusRestartInfo;
                case "process": return new ProcessDataRowConnection();
                case "truehole": return new TrueHoleServiceConnection();
                case "help": return new ContextHelpServiceConnection();
                case "nesting": return _nesting ?? (_nesting = new NestingServiceConnection(new NestingService.NestingService()));
                case "zipper": return new Zipper();
                case "tool":
                    var station = int.Parse(words[0]);
                    words.RemoveAt(0);
                    return _dcc.CuttingSystemInfo.Tools[station];
            }
            throw new ArgumentException("unknown target " + name);
        }

        private static NestingServiceConnection _nesting;

        private static object Run(List<string> words)
        {
            var target = Target(words);
            var member = words[0];
            var arguments = words.Skip(1).ToList();
            var property = target.GetType().GetProperty(member);
            if (property != null && arguments.Count == 2 && arguments[0] == "=")
            {
                property.SetValue(target, Convert(arguments[1], property.PropertyType));
                return property.GetValue(target);
            }
            if (property != null && arguments.Count == 0)
            {
                return property.GetValue(target);
            }
            var method = target.GetType().GetMethods()
                .Where(m => m.Name == member)
                .First(m => m.GetParameters().Length >= arguments.Count && m.GetParameters().Skip(arguments.Count).All(p => p.IsOptional));
            var parameters = method.GetParameters();
            var values = parameters.Select((p, i) => i < arguments.Count ? Convert(arguments[i], p.ParameterType) : p.DefaultValue).ToArray();
            var result = method.Invoke(target, values);
            return method.ReturnType == typeof(void) ? "done" : result;
        }

        private static object Convert(string text, Type type)
        {
            if (text.StartsWith("@"))
            {
                text = File.ReadAllText(text.Substring(1));
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(double[]))
            {
                return text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            }
            if (type == typeof(FileInfo[]))
            {
                return text.Split(',').Select(f => new FileInfo(f)).ToArray();
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        // Words are split at spaces; "double quotes" keep a word with spaces together.
        private static List<string> Split(string line)
        {
            var words = new List<string>();
            var parts = line.Trim().Split('"');
            for (var i = 0; i < parts.Length; i++)
            {
                if (i % 2 == 1)
                {
                    words.Add(parts[i]);
                }
                else
                {
                    words.AddRange(parts[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            return words;
        }
    }
}
