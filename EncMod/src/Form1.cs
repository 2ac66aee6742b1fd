/*
 * Connects to a drive over a serial port through the shared RS232 link singleton, then reads and
 * writes one encoder register that chooses between the two line counts offered by the radio
 * buttons. The constructor fills the port list. The Connect click connects or disconnects, and
 * after a connect it queries the version and reads the register into the radio buttons. Apply
 * writes the register from the selected button. Each register access sets MANMODE, then AEN to 0,
 * sends the string and sets AEN back to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ACSCommLink;

namespace EncMod
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the combo box to exist.
            UpdateAvailablePortList();
        }

        private void UpdateAvailablePortList()
        {
            // Save the currently selected port. 
            string prevSelectedPort = this.comboBoxRS232Port.Text;

            // Update the list. 
            this.comboBoxRS232Port.Items.Clear();
            this.comboBoxRS232Port.Items.AddRange(ACSSerialLink.GetPortNames());

            // If prev selected port still exists. reselect it. 
            if (this.comboBoxRS232Port.Items.Contains(prevSelectedPort))
            {
                this.comboBoxRS232Port.Text = prevSelectedPort;
            }
            else
            {
                // With an empty port list, setting SelectedIndex to 0 throws
                // ArgumentOutOfRangeException; the empty catch swallows it and leaves no port
                // selected.
                try
                {
                    this.comboBoxRS232Port.SelectedIndex = 0;
                }
                catch
                {
                }
            }
        }
		
		private void buttonDriveConnect_Click(object sender, EventArgs e)
        {
            // The same button toggles the connection, choosing its action from the link's current
            // state.
            if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
            {
                // RESET is sent while the link is still open, before Disconnect closes it.
                ACSCommAPI.Instance.RESET.Send();
                ACSLinkManager.Instance.RS232Link().Disconnect();
                this.buttonDriveConnect.Text = "Connect";
                this.buttonApply.Enabled = false;
            }
            else
            {
                // Select the correct port. 
				ACSLinkManager.Instance.RS232Link().PortName = this.comboBoxRS232Port.Text;

                // Connect to the port. 
                ACSLinkManager.Instance.RS232Link().Connect(true);

                // Query the version if connected. 
                if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
                {
                    // The button text changes and Apply is enabled only when the connect succeeds;
                    // a failed Connect leaves the form unchanged.
                    this.buttonDriveConnect.Text = "Disconnect";
                    this.buttonApply.Enabled = true;
                    ACSCommAPI.Instance.VER.Get();
                    UpdateDriveVariables();
                }
            }
        }
		
		private void UpdateDriveVariables()
        {
            if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
            {
                ACSCommAPI.Instance.MANMODE.Set(0x35AD6A52);
                ACSCommAPI.Instance.AEN.Set(0);
                ACSCommandResponse rsp = ACSLinkManager.Instance.RS232Link().SendString("?ENCREG=\"0xF\"",true);
                // AEN is set back to 1 before rsp is checked, so it is restored whether or not the
                // query succeeded.
                ACSCommAPI.Instance.AEN.Set(1);
                if (rsp.WasSuccessful() == true)
				{
					// A response of 0 selects 4096 and 1 selects 2048; any other value leaves the
					// buttons as they were and shows the value.
					if(rsp.ResponseValueLong()==0)
					{
						this.radioButton4096.Checked=true;
					}
					else if(rsp.ResponseValueLong()==1)
					{
						this.radioButton2048.Checked=true;
					}
					else
					{
						MessageBox.Show("Error getting encoder information:" +rsp.ResponseValueLong().ToString());
					}
				}
				else
				{
					MessageBox.Show("Error getting encoder information:" +rsp.FailureString());
				}
            }
        }		
		
		private void buttonApply_Click(object sender, EventArgs e)
        {
            if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
            {
                ACSCommAPI.Instance.MANMODE.Set(0x35AD6A52);
				// The values written here match the read mapping: the 4096 branch writes 0x0 and
				// the 2048 branch writes 0x1, so reading back reselects the same button.
				if (this.radioButton4096.Checked == true)
				{
					ACSCommAPI.Instance.AEN.Set(0);
					ACSCommandResponse rsp = ACSLinkManager.Instance.RS232Link().SendString("ENCREG=\"0xF 0x0\"",true);
					ACSCommAPI.Instance.AEN.Set(1);
					if (rsp.WasSuccessful() != true)
					{
						MessageBox.Show("Error setting encoder information:" +rsp.FailureString());
					}
				}
				else
				{
						ACSCommAPI.Instance.AEN.Set(0);
						ACSCommandResponse rsp1 = ACSLinkManager.Instance.RS232Link().SendString("ENCREG=\"0xF 0x1\"",true);
						ACSCommAPI.Instance.AEN.Set(1);
						if (rsp1.WasSuccessful() != true)
						{
							MessageBox.Show("Error setting encoder information:" +rsp1.FailureString());
						}
				}
            }
            else
            {
                MessageBox.Show("Drive not connected");
            }
        }
    }
}
