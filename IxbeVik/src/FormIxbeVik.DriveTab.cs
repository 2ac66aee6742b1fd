/*
 * Builds the drive tab's network summary, reacts to communication-tab changes, keeps the
 * bus-voltage combo box in step with the drive model, and tears the form down when the drive link
 * is lost. Network and bus-voltage details are read from the DriveActuatorMotorAssembly and
 * DriveRuleSet singletons and rendered into form controls. When required Ethernet hardware is not
 * yet available, updateNetworkAddressInfo starts EthHardwareTimer, whose Tick handler polls the
 * drive and calls back into updateNetworkAddressInfo once Ethernet appears. OnConnectionLost runs
 * DisconnectFromInterface and then UpdateGUIForDisconnect. That second step recomputes the shared
 * _driveConnected flag before the network and voltage displays are redrawn, because both displays
 * read it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Fenlenex.ACSModel;
using ACSCommLink;

namespace IxbeVik
{
    public partial class FormIxbeVik : System.Windows.Forms.Form
    {
        /// <summary>
        /// Display drive network address and setup.
        /// </summary>
        private void updateNetworkAddressInfo()
        {
            // Outside offline mode and with no live drive there is no model to read, so the box is
            // cleared, greyed to the control colour and left.
            if (!_isOfflineMode && !_driveConnected)
            {
                this.richTextBoxNetworkAddress.Clear();
                this.richTextBoxNetworkAddress.BackColor = System.Drawing.SystemColors.Control;
                return;
            }
            // displayText stays empty when no case fills it: Modbus RTU without RS485 capability,
            // kCANopen, or any network type not listed below. In those cases the box ends up white
            // but blank.
            String displayText = "";

            // Each Ethernet-based case below makes the same decision. If the hardware is
            // unavailable, it shows the firmware message when StepperSpecific is required, starts
            // the polling timer when NVM Ethernet is required, and otherwise shows a critical
            // error. If the hardware is available, it shows MAC plus address mode when NVM
            // Ethernet is required, and IP, mask and gateway otherwise. Only the header text
            // differs between protocols.
            switch (DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType)
            {
                case Drive.ACSNetworkType.ModbusRTU:
                    // Check for available Modbus RS485 capability
                    if (DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.isAvailable())
                    {
                        // The result is a header line followed by two indented "label<TAB>value"
                        // lines; the single tab stop set near the end of the method puts both
                        // values in one column.
                        displayText = string.Format("Modbus RTU\n  Modbus ID:\t{0}\n  Baud rate:\t{1}",
                                            DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusID.Value,
                                            DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.Value);

                    }
                    break;

                case Drive.ACSNetworkType.EthernetIP:
                    if (!DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
                    {
                        // StepperSpecific is tested before NVMEthernetSupport, so when both are
                        // required the firmware message wins and the timer is not started.
                        if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.kRequired)
                        {
                            displayText = "This ACS Drive hardware does not support Ethernet.\nFor best results, use the Fenlenex Firmware Upgrade Tool\nto load the 36043144SD firmware .hex file.";
                        }
                        else if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        //If Ethernet chip exists, turn on hardware and wait until we get MAC.
                        {
                            // This text stays in place until a timer tick finds Ethernet available
                            // and re-enters this method, which then takes the available branch.
                            displayText = "Ethernet Hardware Starting...";
                            // Any earlier handler is removed before the new one is added, so
                            // repeated calls that reach this branch keep a single subscription.
                            EthHardwareTimer.Tick -= this.EthHardwareTimer_Tick;
                            EthHardwareTimer.Tick += (new EventHandler(this.EthHardwareTimer_Tick));
                            EthHardwareTimer.Enabled = true;
                        }
                        else
                        {
                            displayText = "Critical Error: Ethernet Hardware not detected!";
                        }
                    }
                    else
                    {
                        // The address mode is picked in priority order: NVMEnabled, then
                        // DHCPEnabled, then static. Only the static mode appends the IP, mask and
                        // gateway lines.
                        if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        {
                            displayText = string.Format("EtherNet/IP\n MAC:\t{0}\n", DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.MACAddr.Value);
                            displayText += "IP Address Mode: ";
                            if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.NVMEnabled.Value)
                            {
                                // Infrastructure wins even if the DHCP flag is also set, because
                                // the DHCP test sits in the else branch.
                                displayText += "Infrastructure\n";
                            }
                            else if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.DHCPEnabled.Value)
                            {
                                displayText += "DHCP\n";
                            }
                            else
                            {
                                displayText += "Static\n";
                                displayText += string.Format("  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                    DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                            }
                        }
                        else
                        {
                            // Without the NVM Ethernet rule, neither MAC nor address mode is
                            // shown, and the IP fields are listed whatever the DHCP setting is.
                            displayText = string.Format("Network Protocol:\tEtherNet/IP\n  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                        }
                    }
                    break;

                case Drive.ACSNetworkType.ModbusTCP:
                    if (!DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
                    {
                        if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.kRequired)
                        {
                            displayText = "This ACS Drive hardware does not support Ethernet.\nFor best results, use the Fenlenex Firmware Upgrade Tool\nto load the 36043144SD firmware .hex file.";
                        }
                        else if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        //If Ethernet chip exists, turn on hardware and wait until we get MAC.
                        {
                            displayText = "Ethernet Hardware Starting...";
                            // Same remove-then-add pattern as the EtherNet/IP branch, so the timer
                            // keeps one Tick subscription however many protocol branches start it.
                            EthHardwareTimer.Tick -= this.EthHardwareTimer_Tick;
                            EthHardwareTimer.Tick += (new EventHandler(this.EthHardwareTimer_Tick));
                            EthHardwareTimer.Enabled = true;
                        }
                        else
                        {
                            displayText = "Critical Error: Ethernet Hardware not detected!";
                        }
                    }
                    else
                    {
                        // This is the same MAC and address-mode layout as EtherNet/IP, under a
                        // Modbus TCP header.
                        if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        {
                            displayText = string.Format("Network Protocol:\tModbus TCP\nMAC:\t{0}\n", DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.MACAddr.Value);
                            displayText += "IP Address Mode: ";
                            if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.NVMEnabled.Value)
                            {
                                displayText += "Infrastructure\n";
                            }
                            else if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.DHCPEnabled.Value)
                            {
                                displayText += "DHCP\n";
                            }
                            else
                            {
                                displayText += "Static\n";
                                displayText += string.Format("  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                    DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                            }
                        }
                        else
                        {
                            displayText = string.Format("Modbus TCP\n  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                        }
                    }
                    break;

                // EtherCAT follows exactly the same decision tree as the two Ethernet protocols
                // above.
                case Drive.ACSNetworkType.EtherCAT:
                    if (!DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
                    {
                        if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.kRequired)
                        {
                            displayText = "This ACS Drive hardware does not support Ethernet.\nFor best results, use the Fenlenex Firmware Upgrade Tool\nto load the 36043144SD firmware .hex file.";
                        }
                        else if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        //If Ethernet chip exists, turn on hardware and wait until we get MAC.
                        {
                            displayText = "Ethernet Hardware Starting...";
                            EthHardwareTimer.Tick -= this.EthHardwareTimer_Tick;
                            EthHardwareTimer.Tick += (new EventHandler(this.EthHardwareTimer_Tick));
                            EthHardwareTimer.Enabled = true;
                        }
                        else
                        {
                            displayText = "Critical Error: Ethernet Hardware not detected!";
                        }
                    }
                    else
                    {
                        if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        {
                            displayText = string.Format("EtherCAT\n MAC:\t{0}\n", DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.MACAddr.Value);
                            displayText += "IP Address Mode: ";
                            if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.NVMEnabled.Value)
                            {
                                displayText += "Infrastructure\n";
                            }
                            else if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.DHCPEnabled.Value)
                            {
                                displayText += "DHCP\n";
                            }
                            else
                            {
                                displayText += "Static\n";
                                displayText += string.Format("  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                    DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                            }
                        }
                        else
                        {
                            displayText = string.Format("Network Protocol:\tEtherCAT\n  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                        }
                    }
                    break;

                // PROFINET also repeats the same decision tree; only the header strings change.
                case Drive.ACSNetworkType.PROFINET:
                    if (!DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
                    {
                        if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.kRequired)
                        {
                            displayText = "This ACS Drive hardware does not support Ethernet.\nFor best results, use the Fenlenex Firmware Upgrade Tool\nto load the 36043144SD firmware .hex file.";
                        }
                        else if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        //If Ethernet chip exists, turn on hardware and wait until we get MAC.
                        {
                            displayText = "Ethernet Hardware Starting...";
                            EthHardwareTimer.Tick -= this.EthHardwareTimer_Tick;
                            EthHardwareTimer.Tick += (new EventHandler(this.EthHardwareTimer_Tick));
                            EthHardwareTimer.Enabled = true;
                        }
                        else
                        {
                            displayText = "Critical Error: Ethernet Hardware not detected!";
                        }
                    }
                    else
                    {
                        if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.kRequired)
                        {
                            displayText = string.Format("PROFINET\n MAC:\t{0}\n", DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.MACAddr.Value);
                            displayText += "IP Address Mode: ";
                            if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.NVMEnabled.Value)
                            {
                                displayText += "Infrastructure\n";
                            }
                            else if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.DHCPEnabled.Value)
                            {
                                displayText += "DHCP\n";
                            }
                            else
                            {
                                displayText += "Static\n";
                                displayText += string.Format("  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                    DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                            }
                        }
                        else
                        {
                            displayText = string.Format("Network Protocol:\tPROFINET\n  IP Address:\t{0}\n  Mask:\t{1}\n  Gateway:\t{2}",
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value,
                                DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value);
                        }
                    }
                    break;

                // kCANopen sets no text, so the box is shown white and empty.
                case Drive.ACSNetworkType.kCANopen:
                    break;
            }
            // Every path past the early return ends here, and the white background distinguishes
            // an active display from the greyed cleared state.
            richTextBoxNetworkAddress.BackColor = System.Drawing.Color.White;
            // One tab stop at 100 pixels is set before the text is assigned, so every
            // "label<TAB>value" line lines up at the same column.
            richTextBoxNetworkAddress.SelectionTabs = new int[] { 100 };
            richTextBoxNetworkAddress.Text = displayText;
        }

        private void EthHardwareTimer_Tick(Object sender, EventArgs e)
        {
            //Disable timer because if we don't it keeps going and showing this message even after connect.
            EthHardwareTimer.Enabled = false;
            // Hardware status is refreshed through the drive on each tick before availability is
            // checked.
            DriveActuatorMotorAssembly.Instance.Drive.UpdateHWStatus();
            if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
            {
                // Ethernet is now available, so this call fills in the address details instead of
                // restarting the timer, unless the form has meanwhile left offline and connected
                // states, in which case it just clears the box.
                updateNetworkAddressInfo();
                // Tab enablement depends on the connection type, so it is recalculated once
                // Ethernet comes up.
                UpdateMainTabsEnabled();    //Needed to disable USB tab when Ethernet connected
            }
            else
            {
                // Re-enabling restarts the interval, so polling repeats with no limit on count
                // until the hardware reports Ethernet available.
                EthHardwareTimer.Enabled = true;
            }
        }


        /// <summary>
        /// Returns true in offline mode whatever the link state is. UpdateGUIForDisconnect assigns
        /// this to _driveConnected, so in offline mode the flag stays true after a disconnect.
        /// </summary>
        private bool isConfigured_tabPageDrive()
        {
            return (_isOfflineMode || DriveActuatorMotorAssembly.Instance.DriveConnected());
        }



        private void _tabControlCommunication_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 needs a chosen serial port. Indexes 1 and 2 always enable Connect, and any
            // other index leaves the button as it was.
            switch (tabControlCommunication.SelectedIndex)
            {
                case 0:
                    UpdateMainTabsEnabled();
                    // SelectedIndex is -1 when nothing is selected, for example with an empty port
                    // list, which keeps Connect disabled.
                    buttonDriveConnect.Enabled = (comboBoxRS232Port.SelectedIndex >= 0); //if at least one port found then enable button.
                    break;
                case 1:
                    // Index 1 first refreshes the drive-mode controls from the model, then
                    // recalculates tab enablement.
                    updateDriveModeControlsFromModel();
                    UpdateMainTabsEnabled();
                    buttonDriveConnect.Enabled = true;
                    break;
                case 2:
                    // Index 2 only clears the controller messages and does not recalculate tab
                    // enablement.
                    clearMessagesFromController();
                    buttonDriveConnect.Enabled = true;
                    break;
                default:
                    break;

            }
        }



        private void updateBusVolatageInfo()
        {
            // The box is first enabled only with a live drive outside monitor-only mode, and that
            // flag then selects between filling the box and clearing it.
            comboBoxBusVoltage.Enabled = _driveConnected && !monitorOnlyMode;
            if (comboBoxBusVoltage.Enabled == true)
            {
                // The drive's current voltage string is appended if missing, so the selection
                // below always finds a matching item. For example, a reading of 48 absent from the
                // list adds "48" and selects it.
                if (!comboBoxBusVoltage.Items.Contains(DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.ToString()))
                {
                    comboBoxBusVoltage.Items.Add(DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.ToString());
                }
                // Setting SelectedItem raises SelectedIndexChanged when the index actually
                // changes, so this refresh can trigger the voltage-change handler below.
                comboBoxBusVoltage.SelectedItem = DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.ToString();
                comboBoxBusVoltage.Text = DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.ToString();
                // The rule-based enable comes after the value is shown, so the voltage stays
                // visible even when the rule leaves the box disabled.
                comboBoxBusVoltage.Enabled = (DriveRuleSet.Instance.BusVoltageUpdate == DriveRuleSet.Support.kRequired);
            }
            else
            {
                // Only the displayed text is reset; items already added to the list remain.
                comboBoxBusVoltage.ResetText();
            }
        }

        private void _comboBoxBusVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected string is converted to a number, for example "48" becomes 48. A null
            // selection converts to 0, and non-numeric text throws.
            DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.Value = Convert.ToInt64(comboBoxBusVoltage.SelectedItem);
            // Loop inputs are recalculated only when tuning parameters are required and a live
            // drive is present, and this runs before sending, so any values the tuner updates are
            // in place when settings go out.
            if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.kRequired && !_isOfflineMode)
            {
                DriveActuatorMotorAssembly.Instance.ServoTuner.UpdateAllLoopInputParameters(DriveActuatorMotorAssembly.Instance.ServoMotor,
                                                                                            DriveActuatorMotorAssembly.Instance.Drive);
            }
            // Settings go to the drive before the safety settings are refreshed from the new
            // voltage.
            DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
            UpdateSafetySettings();
        }

        private void InitializeFromUserPreferences()
        {
            try
            {
                // A saved index at or beyond the current port count is skipped and the selection
                // is left unchanged. For example, a saved 3 with two ports found is ignored.
                if (defaultSettings_.UserPreferenceCommPort < comboBoxRS232Port.Items.Count)
                {
                    comboBoxRS232Port.SelectedIndex = defaultSettings_.UserPreferenceCommPort;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("FormSmartActuatorSetup.InitializeFromUserPreferences: exception'{0}'", ex.Message.ToString()));
            }
        }


        /// <summary>
        /// handle unexplained, unexpected loss of communication to the ACS drive (i.e. cable is disconnected)
        /// </summary>
        private void OnConnectionLost()
        {
            // The guard makes a loss report a no-op when no drive is marked connected, so repeated
            // notifications do not disconnect twice or show the message again.
            if (_driveConnected)
            {
                // The link is closed first, then the GUI is reset and tabs are re-enabled, and the
                // modal message comes last so the form already shows the disconnected state behind
                // it.
                DisconnectFromInterface();
                UpdateGUIForDisconnect();
                UpdateMainTabsEnabled();
                MessageBox.Show("Connection to ACS drive lost.  Check ACS drive power and cables.", "Connection Lost");
            }
        }

        private void DisconnectFromInterface()
        {
            //Try to render interface unresponsive 
            pollTimer_.Stop();
            if (_formTuningFilter != null) _formTuningFilter.Close();
            if (_formIndexerConfig != null) _formIndexerConfig.Close();
            // A running motion sequence is stopped while the link is still open.
            if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
            }

            try
            {
                switch (ACSLinkManager.Instance.CurrentLinkType)
                {
                    // Default falls through to the serial case, so any unrecognised link type is
                    // disconnected as RS232/USB.
                    default:
                    case ACSLinkManager.LinkSelectionType.kLinkRS232:
                    case ACSLinkManager.LinkSelectionType.kLinkUSB:
                        ACSLinkManager.Instance.RS232Link().Disconnect();
                        break;

                    case ACSLinkManager.LinkSelectionType.kLinkEthernet:
                        ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
                        break;
                }
            }
            catch { }

            // The drive-info box, model picture and emergency-stop form are cleared or hidden, and
            // port selection is re-enabled for the next connection.
            richTextBoxDriveInfo.Text = "";

            displayMessageFromController("Disconnected");

            pictureBoxDriveModel.Image = null;
            richTextBoxDriveInfo.BackColor = System.Drawing.SystemColors.Control;

            _formEmergencyStop.Hide();

            comboBoxRS232Port.Enabled = true;
        }

        private void UpdateGUIForDisconnect()
        {
            // The flag is recomputed first because the network and voltage updates below both read
            // it. Outside offline mode it becomes false; in offline mode it stays true.
            _driveConnected = isConfigured_tabPageDrive();

            // Status bar, drive name, loaded file path and window title are all returned to their
            // idle values.
            toolStripStatusLabelConnectionStatus.Text = "Disconnected";
            toolStripStatusLabelCurrentPosition.Text = "";
            toolStripStatusLabelSoftwareLimitLED.Image = null;
            toolStripStatusLabelFaultLED.Image = null;
            toolStripStatusLabelFault.Text = "";
            textBoxDriveName.Text = "";
            textBoxDriveName.BackColor = SystemColors.Control;
            CurrentFilePathname = "";
            this.Text = FormTitle;
            // All four communication tabs are re-enabled so the user can choose any link for the
            // next connection.
            tabPageDrive.Enabled = true;
            tabPageUSB.Enabled = true;
            tabPageOffline.Enabled = true;
            tabPageEthernet.Enabled = true;

            clearMessagesFromController();
            // With _driveConnected false, the network box takes the early clear-and-grey path and
            // the voltage box is disabled and its text reset.
            updateNetworkAddressInfo();
            updateBusVolatageInfo();
            UpdateAvailablePortList();
            pictureBoxDriveModel.Image = null;
            pictureBoxDriveModel.BackColor = System.Drawing.SystemColors.Control;
            textBoxDriveName.Text = "";
            // The button label follows the recomputed flag, so offline mode keeps "Disconnect".
            buttonDriveConnect.Text = _driveConnected ? "Disconnect" : "Connect";
            // ResetGUI runs last, after every control above has been cleared.
            ResetGUI();
        }



    }
}
