using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// The drive's Ethernet settings (host name, DHCP or static address, mask, gateway, DNS),
    /// shown and sent to the drive.
    /// </summary>
    public class FormEthernetConfig : Form
    {
        private readonly CheckBox checkBoxDHCP = new CheckBox();
        private readonly TextBox[] _textBoxes;
        private readonly StringParameter[] _parameters;

        public FormEthernetConfig()
        {
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            string[] names = { "Host name", "IP address", "Subnet mask", "Gateway", "DNS 1", "DNS 2" };
            _parameters = new[] { settings.HostName, settings.IPAddr, settings.IPMask, settings.IPGateway, settings.DNS1, settings.DNS2 };
            _textBoxes = new TextBox[names.Length];
            checkBoxDHCP.Text = "Address by DHCP";
            checkBoxDHCP.Checked = settings.DHCPEnabled.Value;
            checkBoxDHCP.SetBounds(12, 12, 200, 22);
            Controls.Add(checkBoxDHCP);
            for (int i = 0; i < names.Length; i++)
            {
                Label label = new Label();
                label.Text = names[i];
                label.SetBounds(12, 43 + i * 26, 90, 20);
                _textBoxes[i] = new TextBox();
                _textBoxes[i].Text = _parameters[i].Value;
                _textBoxes[i].SetBounds(105, 40 + i * 26, 160, 20);
                Controls.Add(label);
                Controls.Add(_textBoxes[i]);
            }
            Button buttonSend = new Button();
            buttonSend.Text = "Send";
            buttonSend.SetBounds(190, 40 + names.Length * 26, 75, 23);
            buttonSend.Click += buttonSend_Click;
            Controls.Add(buttonSend);
            ClientSize = new Size(277, buttonSend.Bottom + 12);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Ethernet Setup";
        }

        /// <summary>
        /// Puts the entries into the settings (NVMEnabled tells whether they go to the drive's
        /// non-volatile settings) and sends them.
        /// </summary>
        protected void SendSettings(bool nvm)
        {
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            settings.DHCPEnabled.Value = checkBoxDHCP.Checked;
            settings.NVMEnabled.Value = nvm;
            for (int i = 0; i < _parameters.Length; i++)
            {
                _parameters[i].Value = _textBoxes[i].Text.Trim();
            }
            settings.SendSettingsToDrive();
        }

        protected virtual void buttonSend_Click(object sender, EventArgs e)
        {
            SendSettings(false);
        }
    }
}
