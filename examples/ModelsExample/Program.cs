/*
 * Example for the Models library: gets CuttingSystem.Instance (which connects to the controller
 * named in App.config) and runs the commands given as arguments, printing what comes back.
 * Commands: configure I NAME | mode NAME|I Disabled|Manual|Program | activate NAME | disable NAME
 * | disableall | start | stop | manual | jog XYDIR | z Up|Down | lift I Up|Down
 * | mask N CutSpeed|JogSpeed | tick MS | io | force INPUT true|false | sync
 */
using System;
using System.Linq;
using System.Threading;
using Models;

namespace ModelsExample
{
    static class Program
    {
        /// <summary>
        /// Runs when no arguments are given. The order matters: station 0 is configured as Plasma1
        /// before "mode" and "activate" use that name, and "mode 0 Program" then addresses the same
        /// station by index.
        /// </summary>
        const string DefaultScript = "configure 0 Plasma1 mode Plasma1 Manual activate Plasma1 mode 0 Program start stop manual " +
            "jog Left z Up lift 0 Down mask 5 CutSpeed tick 200 io force 7 true sync";

        static void Main(string[] args)
        {
            // Arguments form one flat word stream, and each command takes its own following words
            // through next. A command missing a word throws IndexOutOfRangeException from
            // words[i++].
            var words = args.Length > 0 ? args : DefaultScript.Split(' ');
            var system = CuttingSystem.Instance;
            system.StopSync();
            var i = 0;
            Func<string> next = () => words[i++];
            while (i < words.Length)
            {
                var command = next();
                switch (command)
                {
                    case "configure":
                        var index = int.Parse(next());
                        // The index is read first and the name last. For example, "configure 0
                        // Plasma1" gives station 0 a Plasma tool and Lifter 0, both on system.cnc,
                        // under the name Plasma1.
                        system.ConfigureStation(index, new CuttingTool("Plasma", system.cnc), new Lifter(index, system.cnc), next());
                        break;
                    case "mode":
                        var station = next();
                        // Enum.Parse matches names case-sensitively and throws on an unknown one.
                        var mode = (StationMode)Enum.Parse(typeof(StationMode), next());
                        int number;
                        // A station word that parses as an integer is taken as an index, otherwise
                        // as a name. A station named "3" can therefore only be reached here by its
                        // index.
                        if (int.TryParse(station, out number)) system.SetStationMode(number, mode);
                        else system.SetStationMode(station, mode);
                        break;
                    case "activate": system.StationActivate(next()); break;
                    case "disable": system.DisableStation(next()); break;
                    case "disableall": system.DisableAllStations(); break;
                    case "start": system.ExecuteSelectedPartProgram(); break;
                    case "stop": system.StopSelectedPartProgram(); break;
                    case "manual": system.ToggleManualMode(); break;
                    case "jog":
                        var xy = (XYMotionCmd)Enum.Parse(typeof(XYMotionCmd), next());
                        // Start is sent and Stop follows at once in the same direction, with no
                        // wait between them.
                        system.ManualXYMove(XYMotionCmd.Start, xy);
                        system.ManualXYMove(XYMotionCmd.Stop, xy);
                        break;
                    case "z":
                        var z = (ZMotionCmd)Enum.Parse(typeof(ZMotionCmd), next());
                        system.ManualZMoveAll(ZMotionCmd.Start, z);
                        system.ManualZMoveAll(ZMotionCmd.Stop, z);
                        break;
                    case "lift":
                        // Moves only this station's lifter, whereas "z" sends the move to all of
                        // them through ManualZMoveAll.
                        var lifter = system.Stations[int.Parse(next())].Lifter;
                        var direction = (ZMotionCmd)Enum.Parse(typeof(ZMotionCmd), next());
                        lifter.ManualZMove(ZMotionCmd.Start, direction);
                        lifter.ManualZMove(ZMotionCmd.Stop, direction);
                        break;
                    case "mask": system.ChangeSpeedMask(int.Parse(next()), (SpeedMaskType)Enum.Parse(typeof(SpeedMaskType), next())); break;
                    case "tick": system.SetSyncTimerTick(double.Parse(next())); break;
                    case "io":
                        system.GetAssignedIO();
                        Console.WriteLine("inputs: " + string.Join(", ", system.Inputs.Keys));
                        Console.WriteLine("outputs: " + string.Join(", ", system.Outputs.Keys));
                        break;
                    case "force":
                        // The number is cast to InputFunction without a range check and then
                        // looked up in system.Inputs. The default script runs "io" before "force 7
                        // true".
                        var input = (InputFunction)int.Parse(next());
                        system.Inputs[input].SetState(bool.Parse(next()));
                        break;
                    case "sync":
                        system.Synchronize();
                        // Gives the synchronization half a second before the manual mode and input
                        // states are printed.
                        Thread.Sleep(500);
                        Console.WriteLine("manual mode: " + system.SysInfo.ManualMode);
                        foreach (var point in system.Inputs.Values)
                            Console.WriteLine("input {0}: state {1}, write {2}", point.Function, point.State, point.Write);
                        break;
                    default:
                        // An unknown word ends the run here, before the station listing and
                        // cnc.Kill.
                        throw new ArgumentException("unknown command " + command);
                }
                // The command name is left-aligned and padded to ten characters.
                Console.WriteLine("{0,-10} done", command);
            }
            foreach (var s in system.Stations.Where(s => s.Name != ""))
                Console.WriteLine("station {0} '{1}': mode {2}, enabled {3}", s.Index, s.Name, s.Mode, s.Enabled);
            // Environment.Exit ends the process even if other foreground threads are still
            // running.
            system.cnc.Kill();
            Environment.Exit(0);
        }
    }
}
