/*
 * Runs the BLVERSION program as a child process under mono and compares everything it prints. It
 * runs once with a bootloader device named in WINUSBDEMO_DFU_DEVICE and once with that variable
 * empty.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace IxbeVik.Tests.Firmware
{
    /// <summary>
    /// BLVERSION run as a user runs it, with the WinUSB stand-in's bootloader device attached or not.
    /// </summary>
    public class BLVersionTests
    {
        private static string Run(string device)
        {
            // The program is found relative to the folder of this test assembly, one level up in a
            // BLVERSION folder.
            string program = Path.Combine(Path.GetDirectoryName(typeof(BLVersionTests).Assembly.Location), "..", "BLVERSION", "BLVERSION.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", program) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["WINUSBDEMO_DFU_DEVICE"] = device;
            using (Process process = Process.Start(start))
            {
                // All output is read before WaitForExit, so a full pipe cannot stall the child
                // while the test waits.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void PrintsTheBootloaderVersionAndPart()
        {
            // The device text's first part, 0102, must print as 1.02 on the first line, with the
            // text after the colon as the part number.
            Assert.Equal("1.02\nPart #:LPC1857 DFU\n", Run("0102:LPC1857 DFU"));
        }

        [Fact]
        public void PrintsDeviceNotFoundWithoutABootloader()
        {
            Assert.Equal("Device Not Found\n", Run(""));
        }
    }
}
