using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// The drive's Ethernet settings (host name, static or DHCP addressing, address, mask, gateway,
    /// DNS), shown and sent to the drive.
    /// </summary>
    public class FormEthernetConfig : Form
    {
        private readonly RadioButton radioButtonStatic = new RadioButton();
        private readonly RadioButton radioButtonDHCP = new RadioButton();
        private readonly TextBox textBoxHostName = new TextBox();
        private readonly TextBox textBoxIPAddr = new TextBox();
        private readonly TextBox textBoxIPMask = new TextBox();
        private readonly TextBox textBoxIPGateway = new TextBox();
        private readonly TextBox textBoxDNS1 = new TextBox();
        private readonly TextBox textBoxDNS2 = new TextBox();
        private readonly Button buttonSend = new Button();
        private readonly Button buttonCancel = new Button();

        public FormEthernetConfig()
        {
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            radioButtonStatic.Text = "Static";
            radioButtonStatic.SetBounds(12, 12, 75, 22);
            radioButtonDHCP.Text = "DHCP";
            radioButtonDHCP.SetBounds(90, 12, 75, 22);
            Controls.Add(radioButtonStatic);
            Controls.Add(radioButtonDHCP);
            // Both buttons are set because they share a container and only one may be checked. The
            // drive's DHCP flag picks which one.
            radioButtonDHCP.Checked = settings.DHCPEnabled.Value;
            radioButtonStatic.Checked = !settings.DHCPEnabled.Value;
            AddRow(0, "Host name", textBoxHostName, settings.HostName);
            AddRow(1, "IP address", textBoxIPAddr, settings.IPAddr);
            AddRow(2, "Subnet mask", textBoxIPMask, settings.IPMask);
            AddRow(3, "Gateway", textBoxIPGateway, settings.IPGateway);
            AddRow(4, "DNS 1", textBoxDNS1, settings.DNS1);
            AddRow(5, "DNS 2", textBoxDNS2, settings.DNS2);
            buttonSend.Text = "Send";
            buttonSend.SetBounds(109, 196, 75, 23);
            buttonSend.Click += buttonSend_Click;
            buttonCancel.Text = "Cancel";
            // Only Cancel closes through its DialogResult. Send sets the result itself, so a
            // refused address keeps the dialog open.
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(190, 196, 75, 23);
            Controls.Add(buttonSend);
            Controls.Add(buttonCancel);
            AcceptButton = buttonSend;
            CancelButton = buttonCancel;
            ClientSize = new Size(277, 231);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Ethernet Setup";
        }

        /// <summary>
        /// Rows are 26 pixels apart, and each label sits 3 pixels below its box to line up the
        /// text. Row 5 ends at 190, above the buttons at 196.
        /// </summary>
        private void AddRow(int row, string name, TextBox textBox, StringParameter parameter)
        {
            Label label = new Label();
            label.Text = name;
            label.SetBounds(12, 43 + row * 26, 90, 20);
            textBox.Text = parameter.Value;
            textBox.SetBounds(105, 40 + row * 26, 160, 20);
            Controls.Add(label);
            Controls.Add(textBox);
        }

        /// <summary>
        /// Puts the entries into the settings before they are sent.
        /// </summary>
        protected virtual void PutSettings(EthernetSettings settings)
        {
            settings.DHCPEnabled.Value = radioButtonDHCP.Checked;
            settings.HostName.Value = textBoxHostName.Text.Trim();
            settings.IPAddr.Value = textBoxIPAddr.Text.Trim();
            settings.IPMask.Value = textBoxIPMask.Text.Trim();
            settings.IPGateway.Value = textBoxIPGateway.Text.Trim();
            settings.DNS1.Value = textBoxDNS1.Text.Trim();
            settings.DNS2.Value = textBoxDNS2.Text.Trim();
        }

        /// <summary>
        /// An address that does not parse as an IP address is refused, as the main form refuses to
        /// show one; an empty one is left for the settings to skip.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // The host name is not checked here, so any text is sent.
            foreach (TextBox textBox in new[] { textBoxIPAddr, textBoxIPMask, textBoxIPGateway, textBoxDNS1, textBoxDNS2 })
            {
                // The trimmed text is checked, which is the same text PutSettings stores. TryParse
                // also accepts short forms such as "10.1", and IPv6 addresses.
                if (textBox.Text.Trim().Length > 0 && !IPAddress.TryParse(textBox.Text.Trim(), out address))
                {
                    MessageBox.Show(string.Format("{0} is not a valid IP address.", textBox.Text.Trim()), Text);
                    textBox.Focus();
                    // The first refused field stops the send before anything is put into the
                    // settings.
                    return;
                }
            }
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            PutSettings(settings);
            try
            {
                settings.SendSettingsToDrive();
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(string.Format("Unable to send the Ethernet settings: {0}", ex.Message), Text);
                return;
            }
            // Setting the result closes the dialog, and this happens only after a successful send.
            DialogResult = DialogResult.OK;
        }
    }
}
