/*
 * Connects straight through the link singletons instead of the window's Connect button, loading
 * the drive's model, hardware status and Ethernet settings into
 * DriveActuatorMotorAssembly.Instance.Drive. The tests then open the main window's Ethernet setup
 * and diagnostics windows through its private handlers. Get reads a form's private controls by
 * reflection. EthernetSetup waits on a timer for the modal setup window and hands it to the test.
 * ReadBack reads the settings fresh from the drive, so assertions see what the drive holds. Tests
 * that change the drive set the old values back before Disconnect, because the drive outlives each
 * test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// Ethernet setup and the network diagnostics windows, opened by the main window's own
    /// handlers, against the stand-in drive over Ethernet.
    /// </summary>
    public class EthernetTests
    {
        /// <summary>
        /// Choosing the Ethernet link type before connecting makes CurrentLink() return the UDP
        /// link for later sends. The model is read from the drive and then optionally replaced, so
        /// a test can treat the drive as another model, such as ACSI-EIP. The status and Ethernet
        /// settings that follow are read under that model.
        /// </summary>
        private static Drive Connect(string model = null)
        {
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            drive.ReadDriveModelFromDrive();
            // With no model given, the value just read is kept.
            drive.DriveModel.Value = model ?? drive.DriveModel.Value;
            drive.UpdateHWStatus();
            drive.EthernetSettings.ReadSettingsFromDrive();
            return drive;
        }

        private static void Disconnect()
        {
            // Rereads the model so that an override made in Connect does not carry into later
            // tests.
            DriveActuatorMotorAssembly.Instance.Drive.ReadDriveModelFromDrive();
            ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
        }

        /// <summary>
        /// GetField with these flags does not return private fields declared on a base class, so
        /// the loop climbs BaseType until it finds one. If no type declares the name, type becomes
        /// null and the next GetField call throws.
        /// </summary>
        private static T Get<T>(Form form, string field)
        {
            for (Type type = form.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                    return (T)info.GetValue(form);
            }
        }

        /// <summary>
        /// A new EthernetSettings read from the drive, separate from the drive object's copy, so a
        /// test checks what the drive now holds after Send.
        /// </summary>
        private static EthernetSettings ReadBack()
        {
            EthernetSettings settings = new EthernetSettings();
            settings.ReadSettingsFromDrive();
            return settings;
        }

        /// <summary>
        /// Tools > Ethernet Setup; work fills in the modal window once it shows.
        /// </summary>
        private static void EthernetSetup(MainWindow w, Action<FormEthernetConfig> work)
        {
            FormEthernetConfig form = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The menu handler shows the window modally, so this tick runs inside that
                // window's message loop. On the first tick that finds it, the timer stops so work
                // runs once. work must close the window, by Send or Cancel, for the handler call
                // to return.
                timer.Tick += (s, e) =>
                {
                    form = Application.OpenForms.OfType<FormEthernetConfig>().FirstOrDefault();
                    if (form != null)
                    {
                        timer.Stop();
                        work(form);
                    }
                };
                timer.Start();
                w.Call("toolStripMenuItemEthernetConfiguration_Click", null, EventArgs.Empty);
            }
            // Disposed after the modal call returns. If the window never appeared, form is still
            // null here.
            form.Dispose();
        }

        [Fact]
        public void EthernetSetupSendsTheAddressToTheDrive()
        {
            using (var w = new MainWindow())
            {
                Drive drive = Connect();
                string address = drive.EthernetSettings.IPAddr.Value, host = drive.EthernetSettings.HostName.Value;
                EthernetSetup(w, f =>
                {
                    // For the drive's own model, the setup window is not FormEthernetConfigNVM.
                    Assert.IsNotType<FormEthernetConfigNVM>(f);
                    Get<TextBox>(f, "textBoxHostName").Text = "AXIS-27";
                    Get<TextBox>(f, "textBoxIPAddr").Text = "127.0.0.99";
                    Get<Button>(f, "buttonSend").PerformClick();
                });
                EthernetSettings read = ReadBack();
                Assert.Equal("AXIS-27", read.HostName.Value);
                Assert.Equal("127.0.0.99", read.IPAddr.Value);
                // Sets the drive's address and host name back so later tests reach it as before.
                ACSCommAPI.Instance.IPADDR.Set(address);
                ACSCommAPI.Instance.HOSTNAME.Set(host);
                Disconnect();
            }
        }

        [Fact]
        public void NvmEthernetSetupPutsTheDriveOnItsNvmAddress()
        {
            using (var w = new MainWindow())
            {
                Drive drive = Connect("ACSI-EIP");
                string address = drive.EthernetSettings.IPAddr.Value;
                EthernetSetup(w, f =>
                {
                    Get<RadioButton>(f, "radioButtonNVM").Checked = true;
                    Get<TextBox>(f, "textBoxIPAddr").Text = "127.0.0.98";
                    Get<Button>(f, "buttonSend").PerformClick();
                });
                EthernetSettings read = ReadBack();
                // NVM with a fixed address leaves DHCP off. Both the address and DHCPEN are set
                // back afterwards.
                Assert.True(read.NVMEnabled.Value);
                Assert.False(read.DHCPEnabled.Value);
                Assert.Equal("127.0.0.98", read.IPAddr.Value);
                ACSCommAPI.Instance.IPADDR.Set(address);
                ACSCommAPI.Instance.DHCPEN.Set(0);
                Disconnect();
            }
        }

        [Fact]
        public void EthernetSetupRefusesAMalformedAddress()
        {
            using (var w = new MainWindow())
            {
                Drive drive = Connect();
                string address = drive.EthernetSettings.IPAddr.Value;
                DialogResult afterSend = DialogResult.OK;
                EthernetSetup(w, f =>
                {
                    // The last part, 300, is out of range, so Send leaves DialogResult at None and
                    // the window stays open. Cancel then closes it so EthernetSetup can return.
                    Get<TextBox>(f, "textBoxIPAddr").Text = "127.0.0.300";
                    Get<Button>(f, "buttonSend").PerformClick();
                    afterSend = f.DialogResult;
                    Get<Button>(f, "buttonCancel").PerformClick();
                });
                Assert.Equal(DialogResult.None, afterSend);
                // The drive still holds the address it had before.
                Assert.Equal(address, ReadBack().IPAddr.Value);
                Disconnect();
            }
        }

        [Fact]
        public void MibCountersShowThePhyCountersAndRegisters()
        {
            using (var w = new MainWindow())
            {
                Connect();
                // Puts known values into the drive's PHY counters and registers so the window has
                // something to show. The same fields are set back before disconnecting.
                ACSLinkManager.Instance.CurrentLink().SendString("PHYMIB=\"0x1 0x7\";PHYREG=\"0x0 0x88\"", true);
                w.Call("ethernetMIBCountersToolStripMenuItem_Click", null, EventArgs.Empty);
                w.Pump(300);
                // The main window holds the open counters window in this private field.
                FormEthernetMIBCounters form = w.Get<FormEthernetMIBCounters>("_formEthernetMIBCounters");
                Assert.Equal("7", Get<ListView>(form, "listViewCounters").Items.Cast<ListViewItem>().Single(i => i.Text == "1:RxHiPriorityByte").SubItems[1].Text);
                Get<TabControl>(form, "tabControlPhy").SelectedIndex = 1;
                w.Pump(300);
                Assert.Equal("0x0088", Get<ListView>(form, "listViewRegisters").Items[0].SubItems[2].Text);
                form.Close();
                // Closing the window clears the field, which would otherwise keep a closed window.
                Assert.Null(w.Get<FormEthernetMIBCounters>("_formEthernetMIBCounters"));
                ACSLinkManager.Instance.CurrentLink().SendString("PHYMIB=\"0x1 0x0\";PHYREG=\"0x0 0x0\"", true);
                Disconnect();
            }
        }

        [Fact]
        public void NetworkCountersShowTheDriveCounters()
        {
            using (var w = new MainWindow())
            {
                Connect();
                ACSLinkManager.Instance.CurrentLink().SendString("NETSTAT=\"0x24 17\"", true);
                w.Call("advancedNetworkCountersToolStripMenuItem_Click", null, EventArgs.Empty);
                // Pumps 1.5 s so the counters window has time to read from the drive.
                w.Pump(1500);
                Form form = w.Get<Form>("_formNetworkCounters");
                Assert.Equal("17", Get<ListView>(form, "listViewCounters").Items.Cast<ListViewItem>().Single(i => i.Text == "NetIF_StatRxPktCtr").SubItems[1].Text);
                form.Close();
                Disconnect();
            }
        }

        [Fact]
        public void NetworkAssemblyRemapSendsTheParameterToken()
        {
            using (var w = new MainWindow())
            {
                Connect("ACSI-EIP");
                w.Call("ToolStripMenuItemNetworkAssemblyRemap_Click", null, EventArgs.Empty);
                Form form = w.Get<Form>("_formNetworkAssyUpdate");
                Get<ComboBox>(form, "comboBoxRegister1").SelectedItem = "CPOS";
                // The remap window has a single button, which sends the chosen register. Both the
                // raw NETINONE value and the settings read back reflect the choice of CPOS.
                form.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(8, ACSCommAPI.Instance.NETINONE.Get().ResponseValueLong());
                Assert.Equal("CPOS", ReadBack().NetworkInputRegister1.Value);
                Disconnect();
            }
        }
    }
}
