/*
 * Drives MainWindow through its private fields and handlers with Get, Call and Pump. Each test
 * connects over serial (tab 0), Ethernet (tab 1) or offline (tab 2), then checks the flags, poll
 * timer, saved preferences, drive info text and messages that path leaves. Every test builds its
 * own MainWindow in a using block, but the link and drive objects are the shared singletons
 * ACSLinkManager.Instance and DriveActuatorMotorAssembly.Instance, so several tests disconnect
 * before they end. Connect is the common step: it pins the version-mismatch setting, picks the
 * tab, fills in the address, clicks Connect and pumps messages so the click settles.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// Connecting to the stand-in drive (Drive tab) on either link or offline, and what the
    /// program says when it cannot.
    /// </summary>
    public class ConnectTests
    {
        /// <summary>
        /// The serial port name comes from StandIn and is picked in the port combo box by the
        /// serial tests.
        /// </summary>
        private static readonly string Tty = StandIn.Tty;

        /// <summary>
        /// Connects on a link tab; the Ethernet tab shows the model's address, so the address to
        /// connect to is typed after choosing the tab.
        /// </summary>
        private static void Connect(MainWindow w, int link, string address = null)
        {
            // Pinned to false on every connect because FilesTests sets it to true on the same
            // settings object. Without this, a test's outcome would depend on which test ran
            // before it, and unknown firmware could be let through.
            w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = false;
            // Index 0 is serial, 1 is Ethernet and 2 is offline, as the tests below use them.
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = link;
            if (address != null)
                w.Get<Control>("ipAddressControlIPAddress").Text = address;
            // The same handler both connects and disconnects. A second call on a connected window
            // therefore disconnects it, as the serial test shows.
            w.Call("buttonDriveConnect_Click", null, System.EventArgs.Empty);
            w.Pump(1100);   // the connect button's debounce
        }

        [Fact]
        public void SerialConnectOnANamedPortReadsTheDriveAndPollsUntilDisconnect()
        {
            using (var w = new MainWindow())
            {
                var port = w.Get<ComboBox>("comboBoxRS232Port");
                port.SelectedItem = Tty;
                Connect(w, 0);
                // The window's messages are joined into the failure text so that a refused connect
                // shows its reason.
                Assert.True(w.Get<bool>("_driveConnected"), string.Join("|", w.Messages));
                Assert.Contains("Firmware Version:    1.21", w.Get<RichTextBox>("richTextBoxDriveInfo").Text);
                // A running poll timer and an enabled second TMI tab show that the connect path
                // got past reading the drive.
                Assert.True(w.Get<Timer>("pollTimer_").Enabled);
                Assert.True(w.Get<TabControl>("tabControlTMI").TabPages[1].Enabled);
                // On success the index of the chosen port is stored as the user's port preference.
                Assert.Equal(port.SelectedIndex, w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["UserPreferenceCommPort"]);

                // A second click toggles to disconnect, which must stop polling and close the
                // RS232 link.
                w.Call("buttonDriveConnect_Click", null, System.EventArgs.Empty);
                Assert.False(w.Get<bool>("_driveConnected"));
                Assert.False(w.Get<Timer>("pollTimer_").Enabled);
                Assert.False(ACSLinkManager.Instance.RS232Link().IsConnected());
            }
        }

        [Fact]
        public void EthernetConnectPingsAndOpensUdpAndALostLinkIsReported()
        {
            using (var w = new MainWindow())
            {
                w.Answer = DialogResult.Yes;    // go on past the warning about PLCs on the network
                Connect(w, 1, StandIn.Address);
                Assert.True(w.Get<bool>("_driveConnected"), w.Get<RichTextBox>("richTextBoxDriveInfo").Text);
                Assert.True(ACSLinkManager.Instance.EthernetUDPLink().IsConnected());
                // After a successful Ethernet connect, the typed address is stored as the user's
                // IP preference.
                Assert.Equal(StandIn.Address, w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["UserPreferenceIPAddress"]);

                // Reports a lost link from the API side. The connected flag and the UDP link drop
                // at once, but the message is asserted only after Pump, once the window has
                // processed it.
                ACSCommAPI.Instance.SignalConnectionLost();
                Assert.False(w.Get<bool>("_driveConnected"));
                Assert.False(ACSLinkManager.Instance.EthernetUDPLink().IsConnected());
                w.Pump(300);
                Assert.Contains("Connection to ACS drive lost.  Check ACS drive power and cables.", w.Messages);
            }
        }

        [Fact]
        public void OfflineWorksOnASimulatedDriveOfTheChosenModel()
        {
            using (var w = new MainWindow())
            {
                var model = w.Get<ComboBox>("comboBoxOfflineDriveModel");
                // FindString returns the index of the first entry that starts with the text, so
                // the offline model is chosen by name.
                model.SelectedIndex = model.FindString("SV2048ED");
                Connect(w, 2);
                Assert.True(w.Get<bool>("_isOfflineMode"));
                Assert.True(DriveActuatorMotorAssembly.Instance.isSimulated);
                Assert.Equal("SV2048ED", DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value);
                // Offline, the simulated SV2048ED drive reports EthernetIP as its network type
                // while no real link is opened.
                Assert.Equal(Drive.ACSNetworkType.EthernetIP, DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType);
                Assert.False(ACSLinkManager.Instance.CurrentLink().IsConnected());
                // Clicking again leaves offline mode.
                w.Call("buttonDriveConnect_Click", null, System.EventArgs.Empty);
                Assert.False(w.Get<bool>("_isOfflineMode"));
            }
        }

        [Fact]
        public void FirmwareTheProgramKnowsIsAcceptedOtherFirmwareOffersTheUpgradeTool()
        {
            using (var w = new MainWindow())
            {
                w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = false;
                // The arguments are model, firmware version and 0. Version 1.21 passes silently,
                // 1.17 passes with a message offering 1.21, and 1.24 is refused.
                Assert.True((bool)w.Call("ACSFirmwareVersionCompatible", "SV2048ED", "1.21", 0));
                Assert.Empty(w.Messages);
                Assert.True((bool)w.Call("ACSFirmwareVersionCompatible", "SV2048ED", "1.17", 0));
                Assert.StartsWith("There is an updated firmware available (1.21)", w.Messages.Single());

                bool upgradeToolOpened = false;
                // Answering Yes to the 1.24 refusal opens FormTFUT. The timer ticks while that
                // call runs, closes any such window and records that it appeared.
                using (var closer = new Timer { Interval = 50, Enabled = true })
                {
                    closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "FormTFUT").ToList().ForEach(f => { upgradeToolOpened = true; f.Close(); });
                    w.Answer = DialogResult.Yes;
                    Assert.False((bool)w.Call("ACSFirmwareVersionCompatible", "SV2048ED", "1.24", 0));
                }
                Assert.StartsWith("ACS Drive firmware version 1.24 incompatible", w.Messages.Last());
                // The refusal message lists the versions the program accepts for the model, one
                // per line, here 1.17 then 1.21.
                Assert.Contains("1.17\n1.21\n", w.Messages.Last());
                Assert.True(upgradeToolOpened);
            }
        }

        [Fact]
        public void AfterARefusedFirmwareADriveWithAcceptedFirmwareConnects()
        {
            using (var w = new MainWindow())
            {
                // The drive now reports a model whose accepted versions exclude its 1.21 firmware,
                // so the first connect fails and the button still reads Connect.
                StandIn.Send("DRVPART=\"ACSI-EIP\"");    // the rule set does not name 1.21 for this model
                Connect(w, 1, StandIn.Address);     // the firmware question closed unanswered: no upgrade
                Assert.False(w.Get<bool>("_driveConnected"));
                Assert.Equal("Connect", w.Get<Button>("buttonDriveConnect").Text);

                // With the model set back, the same window connects. This shows a refused attempt
                // leaves nothing that blocks the next one.
                StandIn.Send("DRVPART=\"SV2048ED\"");
                Connect(w, 1, StandIn.Address);
                Assert.True(w.Get<bool>("_driveConnected"), w.Get<RichTextBox>("richTextBoxDriveInfo").Text);
                Assert.Contains("Model:    SV2048ED", w.Get<RichTextBox>("richTextBoxDriveInfo").Text);
                // Disconnects through handleConnectDisconnect directly rather than through the
                // button.
                w.Call("handleConnectDisconnect", false);
            }
        }

        [Fact]
        public void NoDriveOnThePortOrAtTheAddressShowsTheProgramsMessages()
        {
            // The process id makes the path unique per run. socat links that path to a
            // pseudo-terminal with nothing answering on the other side, so the port exists but no
            // drive replies.
            string port = "/dev/ttyUSBnodrive" + Process.GetCurrentProcess().Id;
            Process pty = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0");
            try
            {
                using (var w = new MainWindow())
                {
                    // Waits up to 50 × 100 ms = 5 s for socat to create the link. The port list is
                    // then refreshed so the new path can be selected.
                    for (int i = 0; i < 50 && !System.IO.File.Exists(port); i++)
                        System.Threading.Thread.Sleep(100);
                    w.Call("UpdateAvailablePortList");
                    w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = port;
                    Connect(w, 0);
                    Assert.False(w.Get<bool>("_driveConnected"));
                    Assert.Contains("Unable to connect to port " + port, w.Get<RichTextBox>("richTextBoxDriveInfo").Text);

                    w.Answer = DialogResult.Yes;
                    // An empty address on the Ethernet tab, with the network warning answered Yes,
                    // ends in the network detection message.
                    Connect(w, 1, string.Empty);
                    Assert.False(w.Get<bool>("_driveConnected"));
                    Assert.Contains("Unable to detect ... on network", w.Get<RichTextBox>("richTextBoxDriveInfo").Text);
                }
            }
            finally
            {
                // Runs even after a failed assertion, so socat is killed and its link removed.
                pty.Kill();
                System.IO.File.Delete(port);
            }
        }
    }
}
