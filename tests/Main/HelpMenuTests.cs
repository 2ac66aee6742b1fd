/*
 * Exercises the Help menu and Reset View by invoking the main window's private click handlers
 * through MainWindow and checking what each one leaves behind. For manuals, a script dropped into
 * the Manuals folder records which file was launched. Errors show up in the message texts
 * MainWindow collects, and the problem report shows up in the folder named by MAPI_OUTBOX. The
 * constructor gives every test an empty Manuals folder and Dispose removes it, so a test sees only
 * the manuals it adds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// The Help menu (manuals, About, problem report) and View > Reset View, through the main
    /// window's handlers.
    /// </summary>
    public class HelpMenuTests : IDisposable
    {
        /// <summary>The manuals folder in the application folder MainWindow sets.</summary>
        private readonly string manuals_ = Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "Manuals");

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; a folder left
        /// behind by an earlier run would otherwise add stray manuals.
        /// </summary>
        public HelpMenuTests()
        {
            if (Directory.Exists(manuals_))
                Directory.Delete(manuals_, true);
            Directory.CreateDirectory(manuals_);
        }

        public void Dispose()
        {
            Directory.Delete(manuals_, true);
        }

        /// <summary>
        /// Mono runs a file that may be executed itself: each manual here is a script that notes
        /// its own name when it is opened.
        /// </summary>
        private void AddManual(string fileName)
        {
            string pathname = Path.Combine(manuals_, fileName);
            // The script writes its own file name into a file called "opened" in the same folder,
            // overwriting any earlier one, so the test can read which manual was launched.
            File.WriteAllText(pathname, "#!/bin/sh\nbasename \"$0\" > \"$(dirname \"$0\")/opened\"\n");
            // Without the executable bit the script could not run. Waiting for chmod to exit
            // ensures the mode is set before any window tries to open the file.
            Process.Start("chmod", "+x \"" + pathname + "\"").WaitForExit();
        }

        [Fact]
        public void TheNewestRevisionOfTheManualIsOpened()
        {
            // A and B share one number and C has another. Expecting B means the handler must pick
            // the highest letter within the requested number, and C must not win just because its
            // letter is later.
            AddManual("3604-4184-A.pdf");
            AddManual("3604-4184-B.pdf");
            AddManual("3604-4183-C.pdf");
            string opened = Path.Combine(manuals_, "opened");
            using (var w = new MainWindow())
            {
                w.Call("toolStripMenuItemTMISoftwareGuide_Click", null, EventArgs.Empty);
                // Launching is asynchronous, so this polls for the marker file for at most 50 ×
                // 100 ms = 5 s and stops as soon as it appears.
                for (int i = 0; i < 50 && !File.Exists(opened); i++)
                    w.Pump(100);
                Assert.Empty(w.Messages);
            }
            // Trim drops the newline that basename appends.
            Assert.Equal("3604-4184-B.pdf", File.ReadAllText(opened).Trim());
        }

        [Fact]
        public void AManualThatIsNotThereIsReported()
        {
            // The only manual present has a different number, so the Modbus manual lookup must
            // fail. The text is collected by MainWindow's 100 ms timer, which needs the pump time
            // below.
            AddManual("3604-4184-A.pdf");
            using (var w = new MainWindow())
            {
                w.Call("toolStripMenuItemHelpACSModbusTCPManual_Click", null, EventArgs.Empty);
                w.Pump(300);
                Assert.Equal(new[] { "Unable to find manual file 3600-4169" }, w.Messages);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndClosesWithOK()
        {
            using (var w = new MainWindow())
            {
                w.Call("aboutToolStripMenuItem_Click", null, EventArgs.Empty);
                // Single fails both when no About form opened and when two did.
                Form about = Application.OpenForms.OfType<FormAbout>().Single();
                Assert.Contains("Version " + typeof(FormIxbeVik).Assembly.GetName().Version, about.Controls.OfType<Label>().Select(l => l.Text));
                about.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                Assert.False(about.Visible);
            }
        }

        [Fact]
        public void AProblemReportLandsInTheOutboxWithLogsAndConfiguration()
        {
            string outbox = Path.Combine(Path.GetTempPath(), "HelpMenuTests-outbox");
            // The test expects the report to be written below this folder, one subfolder per
            // message.
            System.Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            try
            {
                using (var w = new MainWindow())
                {
                    w.Call("toolStripMenuItemEmailProblemReport_Click", null, EventArgs.Empty);
                    w.Pump(200);
                    Assert.Empty(w.Messages);
                }
                // Single requires exactly one message. The fourth line (index 3) of message.txt is
                // read as the attachment list.
                string attachments = File.ReadAllLines(Path.Combine(Directory.GetDirectories(outbox).Single(), "message.txt"))[3];
                Assert.Contains("ProblemReportConfig.xml", attachments);
                Assert.Contains(".log", attachments);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("MAPI_OUTBOX", null);
                Directory.Delete(outbox, true);
            }
        }

        [Fact]
        public void AToolWindowKeepsItsPlaceUntilResetView()
        {
            using (var w = new MainWindow())
            {
                w.Call("advancedNetworkCountersToolStripMenuItem_Click", null, EventArgs.Empty);
                Form counters = w.Get<Form>("_formNetworkCounters");
                // The size before any change is the default that Reset View must restore.
                Size defaultSize = counters.Size;
                counters.Bounds = new Rectangle(300, 200, 500, 400);
                counters.Close();
                w.Call("advancedNetworkCountersToolStripMenuItem_Click", null, EventArgs.Empty);
                // The field is read again because reopening may have created a new form.
                counters = w.Get<Form>("_formNetworkCounters");
                Assert.Equal(new Rectangle(300, 200, 500, 400), counters.Bounds);

                w.Call("resetFormLocationsToolStripMenuItem_Click", null, EventArgs.Empty);
                // Reset View is expected to move the window to the top-left corner of the primary
                // screen's working area and give it back its default size.
                Assert.Equal(new Rectangle(Screen.PrimaryScreen.WorkingArea.Location, defaultSize), counters.Bounds);
                counters.Close();
            }
        }
    }
}
