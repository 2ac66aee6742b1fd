/*
 * Builds a small window with two labelled drop-down lists, one for each network input register.
 * Both lists hold the names of the parameters that the catalog lists for the drive's current
 * model, and each starts on that register's current setting. Send copies any selections into the
 * Ethernet settings, sends the settings to the drive, then closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.ACSModel.ModelParameterCatalog;

namespace IxbeVik
{
    /// <summary>
    /// Network assembly remapping: which drive parameter each network input register carries,
    /// chosen from the parameters of the drive's model in the parameter catalog and sent to the
    /// drive (by its Token, see EthernetSettings.SendSettingsToDrive).
    /// </summary>
    public class FormNetworkAssemblyUpdate : Form
    {
        private readonly ComboBox comboBoxRegister1 = new ComboBox();
        private readonly ComboBox comboBoxRegister2 = new ComboBox();

        public FormNetworkAssemblyUpdate()
        {
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            ComboBox[] comboBoxes = { comboBoxRegister1, comboBoxRegister2 };
            // Read once when the window is built; later changes to these values do not show until
            // the window is opened again.
            string[] current = { settings.NetworkInputRegister1.Value, settings.NetworkInputRegister2.Value };
            for (int i = 0; i < comboBoxes.Length; i++)
            {
                Label label = new Label();
                label.Text = string.Format("Input register {0}:", i + 1);
                label.SetBounds(12, 15 + i * 28, 100, 20);
                comboBoxes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxes[i].SetBounds(115, 12 + i * 28, 220, 21);
                // The catalog is queried again for each list, so both lists hold the same choices.
                foreach (ACS_Drive_Parameter parameter in DriveActuatorModelParameterCatalog.Instance.GetDriveParameters(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value))
                {
                    comboBoxes[i].Items.Add(parameter.Name);
                }
                // If the current value is not one of the catalog names, the list is left with no
                // selection, and Send keeps that register as it was.
                comboBoxes[i].SelectedItem = current[i];
                Controls.Add(label);
                Controls.Add(comboBoxes[i]);
            }
            Button buttonSend = new Button();
            buttonSend.Text = "Send";
            buttonSend.SetBounds(260, 72, 75, 23);
            buttonSend.Click += buttonSend_Click;
            Controls.Add(buttonSend);
            ClientSize = new Size(347, 107);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Network Assembly Remap";
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            EthernetSettings settings = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings;
            // A list with no selection leaves its register's current value in place instead of
            // clearing it.
            if (comboBoxRegister1.SelectedItem != null)
            {
                settings.NetworkInputRegister1.Value = (string)comboBoxRegister1.SelectedItem;
            }
            if (comboBoxRegister2.SelectedItem != null)
            {
                settings.NetworkInputRegister2.Value = (string)comboBoxRegister2.SelectedItem;
            }
            // Sends all the settings, even if neither register changed; the window closes once
            // this call returns.
            settings.SendSettingsToDrive();
            Close();
        }
    }
}
