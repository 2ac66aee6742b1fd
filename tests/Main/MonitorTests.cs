/*
 * Drives the main window's Tools-menu monitor forms and checks that each one follows drive state
 * written directly over the current link. The tests work the window through its Get, Call and Pump
 * helpers. Connected opens a window and connects it over the serial port named by
 * STANDIN_DRIVE_TTY. Every test uses that window in a using block, pumps it between a write and a
 * check, and ends with Disconnect. ToDrive goes around the window and sends a raw line on the
 * shared link. The tests use it to set FAULTS, INPUT, ADC and AOUT as the drive would, and to read
 * them back with a leading ?.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using CustomControls;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// The monitor windows of the Tools menu against the stand-in drive, whose state words the
    /// tests set as a drive's surroundings would.
    /// </summary>
    public class MonitorTests
    {
        /// <summary>
        /// Serial port to connect on; the environment variable, when set, replaces the built-in
        /// device name.
        /// </summary>
        private static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";

        /// <summary>
        /// The main window connected to the stand-in on its serial port, as the Drive tab does it.
        /// </summary>
        internal static MainWindow Connected()
        {
            // Picks the port in the Drive tab's combo box and invokes the connect button's handler
            // directly, as a click would.
            var w = new MainWindow();
            w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            // Gives the connection time to finish before the check; on failure the assertion
            // message joins the window's messages with | so the reason shows in the test output.
            w.Pump(1100);
            Assert.True(w.Get<bool>("_driveConnected"), string.Join("|", w.Messages));
            return w;
        }

        /// <summary>
        /// Clears FAULTS and INPUT on the drive first so the next test starts from a quiet drive,
        /// then calls the connect button's handler again to end the connection.
        /// </summary>
        internal static void Disconnect(MainWindow w)
        {
            ToDrive("FAULTS=0;INPUT=0");
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Sends one raw line on whichever link the link manager currently holds and returns the
        /// reply's value as a string; in these tests name=value writes and ?name queries.
        /// </summary>
        internal static string ToDrive(string line)
        {
            return ACSLinkManager.Instance.CurrentLink().SendString(line, false).ResponseValueString();
        }

        /// <summary>
        /// Reads a private instance field by name through reflection and casts it; a misspelt name
        /// makes GetField return null, so the call throws NullReferenceException instead of failing
        /// an assertion.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void DriveStatusShowsARaisedFaultUntilClearAllFaults()
        {
            using (var w = Connected())
            {
                w.Call("toolStripButtonMonitorStatus_Click", null, EventArgs.Empty);
                var safety = Field<ControlFlagView>(w.Get<FormMonitorStatus>("_formMonitorStatus"), "controlFlagViewSafetyFaults");
                // The LED is picked at the same index as the flag with mask 4, so the view's LED
                // controls are taken to follow the order of Flags.
                int softwareStop = safety.Flags.FindIndex(f => f.Mask == 4);
                Func<UserControlMulticolorLED.MulticolorLEDState> light = () => safety.Controls.OfType<UserControlMulticolorLED>().ElementAt(softwareStop).State;

                // Raising bit 4 should turn that LED yellow once the status form has polled.
                ToDrive("FAULTS=4");
                w.Pump(500);
                Assert.Equal(UserControlMulticolorLED.MulticolorLEDState.Yellow, light());

                // The first item of the view's context menu clears all faults; after it the drive
                // must report FAULTS as 0 and the LED must be off.
                safety.ContextMenuStrip.Items[0].PerformClick();    // Clear All Faults
                w.Pump(500);
                Assert.Equal("0", ToDrive("?FAULTS"));
                Assert.Equal(UserControlMulticolorLED.MulticolorLEDState.Off, light());
                Disconnect(w);
            }
        }

        [Fact]
        public void DigitalIOInputStateFollowsTheDrive()
        {
            using (var w = Connected())
            {
                w.Call("toolStripButtonMonitorDigitalIO_Click", null, EventArgs.Empty);
                var inputs = Field<UserControlLED[]>(w.Get<FormDigitalIO>("_formMonitorDigitalIO"), "_inputLEDs");
                // INPUT=4 is binary 0100, only bit 2, so of the first four LEDs only index 2
                // should be on: false, false, true, false.
                ToDrive("INPUT=4");
                w.Pump(500);
                Assert.Equal(new[] { false, false, true, false }, inputs.Take(4).Select(l => l.State == UserControlLED.LEDState.On));
                // Clearing INPUT must turn LED 2 back off.
                ToDrive("INPUT=0");
                w.Pump(500);
                Assert.Equal(UserControlLED.LEDState.Off, inputs[2].State);
                Disconnect(w);
            }
        }

        [Fact]
        public void AnalogIOInputFollowsADCAndTheOutputNumberSetsAOUT()
        {
            using (var w = Connected())
            {
                // Opened with the menu item's PerformClick rather than by calling its handler.
                w.Get<ToolStripMenuItem>("toolStripMenuItemAnalogIO").PerformClick();
                var analog = w.Get<FormMonitorAnalogIO>("_formMonitorAnalogIO");
                // An ADC of 3.25 must show with three decimals, as 3.250.
                ToDrive("ADC=3.25");
                w.Pump(600);
                Assert.Equal("3.250", Field<TextBox>(analog, "textBoxAnalogInput1").Text);
                // Setting the numeric box writes AOUT to the drive; the test reads it back with no
                // pump in between, so the write happens during the value change.
                Field<NumericUpDown>(analog, "numericUpDownAnalogOutput1").Value = 4.5m;
                Assert.Equal(4.5m, decimal.Parse(ToDrive("?AOUT")));
                Disconnect(w);
            }
        }

        [Fact]
        public void CommunicationsCountersCountTheSends()
        {
            using (var w = Connected())
            {
                w.Call("communicationsCountersToolStripMenuItem_Click", null, EventArgs.Empty);
                // Single fails if no counters form is open or if more than one is.
                Form counters = Application.OpenForms.OfType<FormCommCounters>().Single();
                // The NUM_SENDS row is found by its text, and its count sits in the second column.
                ListViewItem sends = Field<ListView>(counters, "listViewCounters").Items.Cast<ListViewItem>().Single(i => i.Text == "NUM_SENDS");
                long before = long.Parse(sends.SubItems[1].Text);
                // Pumps up to 50 times at 100 each, stopping as soon as the shown count rises
                // above the first reading.
                for (int i = 0; i < 50 && long.Parse(sends.SubItems[1].Text) <= before; i++)
                    w.Pump(100);
                Assert.True(long.Parse(sends.SubItems[1].Text) > before);
                counters.Close();
                Disconnect(w);
            }
        }

        [Fact]
        public void AnEmptyPartNumberIsAskedForAndWrittenToTheDrive()
        {
            using (var w = Connected())
            {
                // Empties the part number on the drive so the next connect finds none.
                ACSCommAPI.Instance.DRVPART.Set(string.Empty);
                bool asked = false;
                // The timer ticks on the UI thread, so it can only answer while ConnectToDrive is
                // processing window messages, such as while the part form is shown.
                using (var answer = new Timer { Interval = 100 })
                {
                    answer.Tick += (s, e) =>
                    {
                        // ToList copies the open forms first, because pressing accept can close
                        // the form and change OpenForms during the loop.
                        foreach (FormDrivePart entry in Application.OpenForms.OfType<FormDrivePart>().ToList())
                        {
                            asked = true;
                            Field<TextBox>(entry, "textBoxPart").Text = "SV2048ED";
                            ((Button)entry.AcceptButton).PerformClick();
                        }
                    };
                    answer.Start();
                    w.Call("ConnectToDrive");
                }
                Assert.True(asked);
                // The typed part must have reached the drive's DRVPART.
                Assert.Equal("SV2048ED", ACSCommAPI.Instance.DRVPART.Get().ResponseValueString());
                Disconnect(w);
            }
        }

        [Fact]
        public void TheAlarmSoundsWhileAFaultStandsAndStopsWhenItClears()
        {
            using (var w = Connected())
            {
                w.Call("audibleFaultAlarmToolStripMenuItem_Click", null, EventArgs.Empty);
                Form alarm = Application.OpenForms.OfType<FormFaultAlarm>().Single();
                // An enabled timerAlarm is what the test counts as the alarm sounding.
                Timer sounding = Field<Timer>(alarm, "timerAlarm");
                // FAULTS=8 raises a fault, so the timer should start; clearing it to 0 must stop
                // the timer and set the label to No faults.
                ToDrive("FAULTS=8");
                w.Pump(500);
                Assert.True(sounding.Enabled);
                ToDrive("FAULTS=0");
                w.Pump(500);
                Assert.False(sounding.Enabled);
                Assert.Equal("No faults.", Field<Label>(alarm, "labelFault").Text);
                alarm.Close();
                Disconnect(w);
            }
        }
    }
}
