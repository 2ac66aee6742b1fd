/*
 * Runs the ACSSend executable under mono as a child process and checks the text it prints for
 * connection, reply and error lines. Run builds the quoted command line, preloads a shim library,
 * waits for the process to end and returns all of its standard output. Each test covers one group
 * of options: a UDP address, a command file with a wait, a serial scan with baud, autobaud and
 * reset, and a bad address or an unknown parameter.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace IxbeVik.Tests.ACSSend
{
    /// <summary>
    /// Runs ACSSend as a user does, against the stand-in drive that .ci/run starts
    /// (stubs/Drive/start.sh: UDP on 127.0.0.1:7023, serial on /dev/ttyUSB0).
    /// </summary>
    public class ACSSendTests
    {
        private static string Run(params string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(ACSSendTests).Assembly.Location);
            // Every argument, the executable path included, is wrapped in double quotes with inner
            // quotes backslash-escaped, so DRVNAME="AXIS42" reaches ACSSend as one argument with
            // its quotes intact.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(folder, "..", "ACSSend", "ACSSend.exe") }
                .Concat(args).Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                // Redirecting the standard streams requires UseShellExecute to be false.
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            // The serial port is a pty; the shim lets Mono's SerialPort set DTR and RTS on it.
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(folder, "..", "Drive", "ptyshim.so");
            using (Process process = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // pipe, which would hang both processes.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void NoArgumentsPrintsUsage()
        {
            Assert.StartsWith("usage: ACSSend", Run());
        }

        [Fact]
        public void SendsEachCommandOverUdpAndReadsBackTheValueSet()
        {
            // Ticks modulo 1000 gives a name from AXIS0 to AXIS999, so a name left on the drive by
            // an earlier run is unlikely to match.
            string name = "AXIS" + DateTime.Now.Ticks % 1000;
            string output = Run("-PORT=" + StandIn.Address, "?VER", "DRVNAME=\"" + name + "\"", "?DRVNAME");
            Assert.Contains("Connection Established!", output);
            // The expected text holds a literal backslash and r, so ACSSend is expected to print
            // the reply's carriage returns escaped.
            Assert.Contains("?VER ==> 1.21;\\rOK\\r", output);
            Assert.Contains("DRVNAME=\"" + name + "\" ==> OK\\r", output);
            Assert.Contains("?DRVNAME ==> \"" + name + "\";\\rOK\\r", output);
        }

        [Fact]
        public void CommandFileRunsBeforeTheArgumentsAndWaitPauses()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "DRVNAME=\"FROMFILE\"", "?DRVNAME" });
            Stopwatch watch = Stopwatch.StartNew();
            // These option names are lower-case where the previous test uses -PORT=, so the test
            // also expects option names to match regardless of case.
            string output = Run("-port=" + StandIn.Address, "-file=" + file, "-wait=1", "?VER");
            Assert.True(watch.Elapsed.TotalSeconds >= 1);
            int fromFile = output.IndexOf("?DRVNAME ==> \"FROMFILE\";");
            // The file's commands must appear before ?VER from the arguments; the output is passed
            // as the message so that a failure shows it.
            Assert.True(fromFile >= 0 && fromFile < output.IndexOf("?VER ==> 1.21;"), output);
            Assert.Contains("Press any key to continue...", output);
        }

        [Fact]
        public void ScanFindsTheDriveOnASerialPortAndSendsThere()
        {
            // No -port is given, so the drive has to be found by scanning the serial ports, at the
            // 38400 baud the expected text names.
            string output = Run("-scan", "?DRVMDL", "?NOPE");
            Assert.Contains("at 38400 baud... Found", output);
            Assert.Contains("?DRVMDL ==> \"ACS", output);
            Assert.Contains("?NOPE ==> ERR:Parameter not found", output);
        }

        [Fact]
        public void ScanRunsBaudAutobaudAndResetOnThePort()
        {
            string output = Run("-scan", "-baud=19200", "-autobaud", "-reset", "?VER");
            Assert.Contains("at 19200 baud... Found", output);
            Assert.Contains("?VER ==> 1.21;\\rOK\\r", output);
        }

        [Fact]
        public void MistakesShowTheMessagesTheCodeChecksFor()
        {
            // Nothing answers at this loopback address, and the expected message names port 7023,
            // the port used when none is given.
            string silent = Run("-port=127.0.0.254", "?VER");
            Assert.Contains("Unable to connect to ACS drive at address 127.0.0.254 at port 7023", silent);
            Assert.DoesNotContain("Connection Established!", silent);
            Assert.Contains("NOPE=1 ==> ERR:Parameter not found", Run("-port=" + StandIn.Address, "NOPE=1"));
        }
    }
}
