using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ACSCommLink;
using FlashMagicARMCortexNET;
using TFUTCommon;
using Xunit;

namespace IxbeVik.Tests.Firmware
{
    public class BootLoaderTests : IDisposable
    {
        private readonly string image = Path.GetTempFileName();
        private readonly string hexFile = MakeHexFile(1000);

        public BootLoaderTests()
        {
            System.Environment.SetEnvironmentVariable("WINUSBDEMO_DFU_DEVICE", "0102:LPC1857 DFU");
            File.WriteAllBytes(image, new byte[1500]);
            // A static setting, so it holds for every USBBootLoader in the process; zero removes
            // the wait between transfers.
            USBBootLoader.SleepBetweenTransferMs = 0;
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("WINUSBDEMO_DFU_DEVICE", null);
            File.Delete(image);
            File.Delete(hexFile);
        }

        /// <summary>An Intel HEX file holding the given number of data bytes, 16 to a record.</summary>
        internal static string MakeHexFile(int bytes)
        {
            StringBuilder hex = new StringBuilder();
            // One data record per started 16 bytes: 1000 bytes give 63 records at addresses 0 to
            // 992, so 1008 data bytes. Only the low 16 bits of an address go into a record.
            for (int address = 0; address < bytes; address += 16)
            {
                byte[] record = new byte[] { 16, (byte)(address >> 8), (byte)address, 0 }.Concat(Enumerable.Repeat((byte)0xA5, 16)).ToArray();
                // The checksum is the two's complement of the sum of the record bytes. For address
                // 0 the sum is 16 + 16 × 0xA5 = 2656, whose low byte is 0x60, so the line ends in
                // A0.
                hex.AppendFormat(":{0}{1:X2}\n", BitConverter.ToString(record).Replace("-", ""), (byte)-record.Sum(b => b));
            }
            string path = Path.GetTempFileName();
            // The file ends with the end-of-file record.
            File.WriteAllText(path, hex + ":00000001FF\n");
            return path;
        }

        [Fact]
        public void UsbBootLoaderErasesProgramsAndRunsTheApplication()
        {
            USBBootLoader loader = new USBBootLoader { upgradeType = USBBootLoader.FirmwareUpgradeType.Firmware };
            uint programmed = 0;
            loader.OnBootLoaderProgressUpdate += (total, done, msg) => programmed = done;

            Assert.Equal(BootLoaderStatus.Succeeded, loader.Connect());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.RunBootLoader());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Erase(image));
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Program(image));
            // The last progress report counts all 1500 bytes of the image.
            Assert.Equal(1500u, programmed);
            // Connect is called again before RunApplicationCode, and running the application
            // leaves the loader disconnected.
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Connect());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.RunApplicationCode());
            Assert.False(loader.IsConnected());
        }

        [Fact]
        public void UsbBootLoaderReportsTheBootloadersErrorStatus()
        {
            USBBootLoader loader = new USBBootLoader { upgradeType = USBBootLoader.FirmwareUpgradeType.Firmware };
            loader.Connect();

            // Nothing erased to hold the image: the bootloader answers DFU_OPSTS_ERRER and stays in dfuERROR.
            Assert.Equal(BootLoaderStatus.Failed, loader.Program(image));
            // After the failure, a fresh Connect still finds the device in dfuERROR, and Program
            // then throws instead of returning Failed.
            loader.Connect();
            Assert.Contains("dfuERROR", Assert.Throws<ApplicationException>(() => loader.Program(image)).Message);
            // Erase succeeds again once Reset has been called.
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Reset());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Erase(image));
        }

        [Fact]
        public void DrivesOwnBootLoaderTakesTheImageOverTheAcsLink()
        {
            ACSLinkManager.Instance.RS232Link().PortName = FormTFUTTests.Port;
            USBBootloaderLoader loader = new USBBootloaderLoader();
            uint programmed = 0;
            loader.OnBootLoaderProgressUpdate += (total, done, msg) => programmed = done;

            Assert.Equal(BootLoaderStatus.Succeeded, loader.Connect());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.RunBootLoader());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Erase(image));
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Program(image));
            Assert.Equal(1500u, programmed);
            Assert.Equal(BootLoaderStatus.Succeeded, loader.RunApplicationCode());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Disconnect());
        }

        [Fact]
        public void DrivesOwnBootLoaderFailsWhenTheDriveDoesNotAnswer()
        {
            const string silentPort = "/tmp/ixbevik-silent-drive";
            // socat joins two pseudo-terminals and links one of them at silentPort; nothing reads
            // or answers on the other end, so the loader's Connect gets no reply.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + silentPort + " pty,raw,echo=0");
            try
            {
                while (!File.Exists(silentPort)) Thread.Sleep(50);
                ACSLinkManager.Instance.RS232Link().PortName = silentPort;
                Assert.Equal(BootLoaderStatus.Failed, new USBBootloaderLoader().Connect());
            }
            finally
            {
                // The finally block stops socat and removes the link even when the assert fails.
                socat.Kill();
                File.Delete(silentPort);
            }
        }

        [Fact]
        public void Rs232BootLoaderErasesAndProgramsAHexFile()
        {
            RS232BootLoader loader = new RS232BootLoader(Port, 115200);
            uint programmed = 0;
            loader.OnBootLoaderProgressUpdate += (total, done, msg) => programmed = done;

            Assert.Equal(BootLoaderStatus.Succeeded, loader.Connect());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Erase(hexFile));
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Program(hexFile));
            // 63 records of 16 bytes each.
            Assert.Equal(1008u, programmed);
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Reset());
            Assert.Equal(BootLoaderStatus.Succeeded, loader.Disconnect());
        }

        [Fact]
        public void Rs232BootLoaderRefusesABadHexFileAndAMissingPort()
        {
            RS232BootLoader loader = new RS232BootLoader(Port, 115200);
            loader.Connect();
            // The first record declares 16 data bytes but carries only two, so Program throws with
            // Err_InvalidHexFile; Dispose still deletes the overwritten file.
            File.WriteAllText(hexFile, ":10000000A5A5\n:00000001FF\n");
            Assert.Contains("Err_InvalidHexFile", Assert.Throws<ApplicationException>(() => loader.Program(hexFile)).Message);
            loader.Disconnect();

            // A port name that does not exist makes Connect throw FMException with FM_COM_ERROR
            // rather than return a status.
            Assert.Equal(FlashMagicStatus.FM_COM_ERROR, Assert.Throws<FMException>(() => new RS232BootLoader(Port + "-missing", 115200).Connect()).Error);
        }

        private static readonly string Port = StandIn.Tty;
    }
}
