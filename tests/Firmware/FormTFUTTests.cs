using System;
using System.Windows.Forms;
using TFUTCommon;
using Xunit;

namespace IxbeVik.Tests.Firmware
{
    /// <summary>
    /// The firmware upgrade dialog, opened the way the main form opens it, against the stand-in
    /// drive on Port (started by .ci/run) and the Flash Magic stand-in.
    /// </summary>
    public class FormTFUTTests : IDisposable
    {
        /// <summary>
        /// BootLoaderTests uses this too, for the drive-hosted bootloader.
        /// </summary>
        internal static readonly string Port = StandIn.Tty;

        private readonly FormTFUT form = new FormTFUT(IxbeVik.Environment.ApplicationFolder, false, false, false);

        public FormTFUTTests()
        {
            form.SetDefaultPort(Port);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        /// <summary>
        /// Clicks a button found by control name and returns the whole status text; the asserts
        /// expect that text to be complete once PerformClick returns.
        /// </summary>
        private string Click(string button)
        {
            ((Button)form.Controls[button]).PerformClick();
            return form.Controls["richTextBoxStatus"].Text;
        }

        [Fact]
        public void ProgramUpgradesTheDriveFromAHexFile()
        {
            // A 4000-byte hex file: 250 records of 16 bytes.
            form.Controls["textBoxHexFilePath"].Text = BootLoaderTests.MakeHexFile(4000);
            string status = Click("buttonProgram");

            Assert.Contains("Upgrading ACS drive from 1.21 SV2048ED...\n", status);
            Assert.Contains("  Flash: Connected to ACS drive\n  Flash: Erased\n", status);
            Assert.Contains("Upgrade to 1.21 SV2048ED complete!\n", status);
            ProgressBar progressBar = (ProgressBar)form.Controls["progressBar"];
            // The bar ends at 4000, the number of data bytes in the file.
            Assert.Equal(4000, progressBar.Value);
        }

        [Fact]
        public void DriveInfoShowsTheDrivesModelPartVersionAndName()
        {
            string status = Click("buttonDriveInfo");

            Assert.Contains("  Product Name:\tACS SV2048ED\n  Model:\tSV2048ED\n  Firmware Version:\t1.21\n  Drive Name:\tACS-AXIS\n", status);
        }
    }
}
