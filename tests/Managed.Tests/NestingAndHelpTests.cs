/*
 * Checks two service connections against files and processes they leave behind. A nesting
 * connection writes the finished nest to parts/ShapeLibrary/autonest.txt under the current folder,
 * but only when connected. A help connection starts a WebHelp process whose argument is a file
 * address into the language's Help folder, falling back to English. The nesting test points the
 * current folder at a fresh temporary folder and restores it in finally. The help test reads each
 * started process's arguments from /proc and ends it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Managed;
using Managed.ProNestCNCContainerService;
using Xunit;

namespace Managed.Tests
{
    public class NestingAndHelpTests
    {
        [Fact]
        public void NestOfTwoPartsIsSavedToTheShapeLibrary()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Directory.CreateDirectory(Path.Combine(folder, "parts", "ShapeLibrary"));
            var previous = Environment.CurrentDirectory;
            // The save path is relative, so the current folder decides where autonest.txt lands.
            Environment.CurrentDirectory = folder;
            try
            {
                // A client for port 1 on loopback, which the next assertion expects to leave the
                // connection unconnected.
                var unreachable = new NestingServiceConnection(new AppContainerServiceClient(new NetTcpBinding(), new EndpointAddress("net.tcp://127.0.0.1:1/nestservice")));
                Assert.False(unreachable.IsConnected);
                unreachable.SaveNestToParts();
                // Saving while unconnected must create no file.
                Assert.False(File.Exists(Path.Combine(folder, "parts", "ShapeLibrary", "autonest.txt")));

                var nesting = new NestingServiceConnection(new NestingService.NestingService());
                Assert.True(nesting.IsConnected);
                Assert.False(nesting.IsNestComplete());
                nesting.Focus(true, 96, 48, 1, 1, false, "Mild Steel", "Stainless", 0);
                nesting.LoadCNCPart("G41\nG01 X1\nM02");
                nesting.LoadCNCPart("G41\nG03 X2 I1\nM02");
                // The test expects completion once the second part has been loaded after Focus.
                Assert.True(nesting.IsNestComplete());
                Assert.False(nesting.IsNestSessionCanceled());
                // The 96 and 48 passed to Focus reappear in the header.
                Assert.StartsWith("(NEST 2 PARTS ON 96 X 48 ENGLISH)", nesting.GetNest());

                nesting.SaveNestToParts();
                var saved = File.ReadAllText(Path.Combine(folder, "parts", "ShapeLibrary", "autonest.txt"));
                Assert.Contains("G92 X-48 Y0", saved);
                Assert.Contains("G03 X2 I1", saved);
            }
            finally
            {
                // Restored even when an assertion throws, so later tests keep their folder.
                Environment.CurrentDirectory = previous;
            }
        }

        [Fact]
        public void ContextHelpOpensWebHelpOnTheScreensPageFallingBackToEnglish()
        {
            // The trailing slash lets the plain string joins below form valid paths.
            var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + "/";
            Directory.CreateDirectory(root + "German/Help");
            var help = new ContextHelpServiceConnection();

            help.ShowContextHelp(12, "German", root);
            Assert.Equal("file:///" + root + "German\\Help\\responsive_html5\\index.htm?rhmapno=12", TakeWebHelpAddress());

            // No French folder exists, so the address must use English, which was never created
            // either.
            help.ShowContextHelp(7, "French", root);
            Assert.Equal("file:///" + root + "English\\Help\\responsive_html5\\index.htm?rhmapno=7", TakeWebHelpAddress());
        }

        // Finds the WebHelp process that ShowContextHelp started, ends it, and answers its address argument.
        private static string TakeWebHelpAddress()
        {
            // Polls up to 50 times at 100 ms, about five seconds, since the process starts
            // asynchronously.
            for (var tries = 0; tries < 50; tries++)
            {
                foreach (var process in Process.GetProcesses())
                {
                    string[] commandLine;
                    try
                    {
                        // /proc cmdline holds NUL-separated arguments; a process that exits
                        // mid-scan makes the read fail and is skipped.
                        commandLine = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    }
                    catch (IOException)
                    {
                        continue;
                    }
                    var exe = Array.FindIndex(commandLine, a => a.EndsWith("WebHelp.exe"));
                    // The address is the argument right after the executable.
                    if (exe >= 0 && exe + 1 < commandLine.Length)
                    {
                        // Ended so no help window outlives the test.
                        process.Kill();
                        process.WaitForExit();
                        return commandLine[exe + 1];
                    }
                }
                Thread.Sleep(100);
            }
            // A null here makes the caller's Assert.Equal fail.
            return null;
        }
    }
}
