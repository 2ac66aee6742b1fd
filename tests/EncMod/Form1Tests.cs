using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Xunit;
using Form1 = EncMod.Form1;

namespace IxbeVik.Tests.EncMod
{
    /// <summary>
    /// EncMod's form, shown under Xvfb and clicked through its own handlers, against the stand-in
    /// drive's serial link that .ci/run starts (STANDIN_DRIVE_TTY names another instance's port).
    /// </summary>
    public class Form1Tests
    {
        private static readonly string Port = StandIn.Tty;

        /// <summary>
        /// Text of the last message box the timer closed. It stays null until a box appears and is
        /// never cleared, so a test reads it only after the step that should raise the box.
        /// </summary>
        private string message;

        /// <summary>
        /// Reads a private instance field of the form by name, such as a designer control; a wrong
        /// name makes GetField return null and the call throw.
        /// </summary>
        private static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Sends one command through the serial link of whatever ACSLinkManager instance is
        /// current; ShownForm replaces that instance, so calls go through the one built for this
        /// test.
        /// </summary>
        private static ACSCommandResponse Send(string command)
        {
            return ACSLinkManager.Instance.RS232Link().SendString(command);
        }

        /// <summary>
        /// Stores the stand-in's encoder register, then shows the form on the port of the stand-in.
        /// The link manager is a fresh one, so that the serial link is built on this test's thread
        /// (as the program builds it on its one thread) with the default (RS-232) link type. A
        /// timer answers any message box the form shows (Mono's MessageBoxForm) and keeps its text;
        /// closing the form closes the port.
        /// </summary>
        private Form1 ShownForm(string encoderRegister)
        {
            // Clearing the private static instance_ makes the next Instance access build a new
            // manager, so no link from an earlier test is reused.
            typeof(ACSLinkManager).GetField("instance_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ACSLinkManager.Instance.RS232Link().PortName = Port;
            ACSLinkManager.Instance.RS232Link().Connect(false);
            Assert.True(Send("ENCREG=\"0xF " + encoderRegister + "\"").WasSuccessful());
            // Closes the port again so the form can open it itself when Connect is clicked.
            ACSLinkManager.Instance.RS232Link().Disconnect();
            Form1 form = new Form1();
            // A Windows Forms timer ticks on this thread while a message box's own loop is
            // pumping, which lets it close a modal box that would otherwise block the click that
            // raised it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // The box's text sits in a private field, read by reflection before the box is
                    // closed.
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            // Tied to the form's disposal, so leaving a test's using block stops the timer and
            // frees the serial port even when an assert fails.
            form.Disposed += (s, e) =>
            {
                timer.Dispose();
                ACSLinkManager.Instance.RS232Link().Disconnect();
            };
            form.Show();
            Get<ComboBox>(form, "comboBoxRS232Port").Text = Port;
            return form;
        }

        [Fact]
        public void PortListShowsTheSerialPortsAndKeepsTheEarlierChoice()
        {
            using (Form1 form = ShownForm("0x0"))
            {
                ComboBox ports = Get<ComboBox>(form, "comboBoxRS232Port");
                // The box lists exactly what SerialPort.GetPortNames returns, in the same order.
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
                // The last listed port is chosen, then the private UpdateAvailablePortList is
                // invoked as a refresh, and the box must still show that choice.
                string chosen = (string)ports.Items[ports.Items.Count - 1];
                ports.Text = chosen;
                typeof(Form1).GetMethod("UpdateAvailablePortList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Equal(chosen, ports.Text);
            }
        }

        [Fact]
        public void ConnectReadsTheResolutionAndEnablesApply()
        {
            using (Form1 form = ShownForm("0x0"))
            {
                Get<Button>(form, "buttonDriveConnect").PerformClick();
                Assert.True(ACSLinkManager.Instance.RS232Link().IsConnected());
                Assert.Equal("Disconnect", Get<Button>(form, "buttonDriveConnect").Text);
                Assert.True(Get<Button>(form, "buttonApply").Enabled);
                // ShownForm wrote 0x0 to the register, which the form shows as the 4096 choice.
                Assert.True(Get<RadioButton>(form, "radioButton4096").Checked);
            }
        }

        [Fact]
        public void ApplyUnlocksAndWritesTheChosenResolution()
        {
            using (Form1 form = ShownForm("0x0"))
            {
                Get<Button>(form, "buttonDriveConnect").PerformClick();
                // MANMODE is cleared first, so the reads below show that Apply wrote it.
                Assert.True(Send("MANMODE=0").WasSuccessful());
                Get<RadioButton>(form, "radioButton2048").Checked = true;
                Get<Button>(form, "buttonApply").PerformClick();
                // With 2048 chosen, Apply leaves 1 in the register and sets MANMODE from 0 to the
                // number checked on the next line.
                Assert.Equal(1, Send("?ENCREG=\"0xF\"").ResponseValueLong());
                Assert.Equal(0x35AD6A52, Send("?MANMODE").ResponseValueLong());
                Get<RadioButton>(form, "radioButton4096").Checked = true;
                Get<Button>(form, "buttonApply").PerformClick();
                // Choosing 4096 again writes 0 back, so 2048 maps to 1 and 4096 to 0.
                Assert.Equal(0, Send("?ENCREG=\"0xF\"").ResponseValueLong());
            }
        }

        [Fact]
        public void DisconnectClosesThePortAndDisablesApply()
        {
            using (Form1 form = ShownForm("0x0"))
            {
                Get<Button>(form, "buttonDriveConnect").PerformClick();
                // A second click on the same button disconnects, because the button toggles
                // between Connect and Disconnect.
                Get<Button>(form, "buttonDriveConnect").PerformClick();
                Assert.False(ACSLinkManager.Instance.RS232Link().IsConnected());
                Assert.Equal("Connect", Get<Button>(form, "buttonDriveConnect").Text);
                Assert.False(Get<Button>(form, "buttonApply").Enabled);
            }
        }

        [Fact]
        public void AResolutionOtherThanZeroOrOneIsReported()
        {
            using (Form1 form = ShownForm("0x2"))
            {
                Get<Button>(form, "buttonDriveConnect").PerformClick();
                // The register holds 2, which is neither 0 nor 1, so connecting shows this
                // message, caught by ShownForm's timer.
                Assert.Equal("Error getting encoder information:2", message);
                // With the unknown value, the form leaves 2048 checked.
                Assert.True(Get<RadioButton>(form, "radioButton2048").Checked);
                Assert.True(Send("ENCREG=\"0xF 0x0\"").WasSuccessful());
            }
        }
    }
}
