/*
 * Toggles the connection between this form and a drive. When a session is open, it tears that
 * session down in the way the selected communication tab requires. Otherwise it opens a serial
 * link, a UDP link or an offline simulated session on that tab. The _driveConnected flag, shared
 * with the rest of the form, then sets the button texts, tab availability and file menu items, and
 * triggers a final refresh of all controls from the model. Several user prompts return early and
 * skip that refresh, and the serial auto-detect path can call this method again from inside
 * itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ACSCommLink;
using IPAddressControlLib;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
using Fenlenex.Units;
using IxdaTra;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// The current _driveConnected value decides the direction: true leads to a disconnect,
        /// false to a connect attempt on the tab selected in tabControlCommunication (0 serial, 1
        /// Ethernet, 2 offline; any other index only shows a message). ResetOnDisconnect matters
        /// only on the serial and Ethernet disconnect paths, where it sends a RESET command just
        /// before the link is closed. Returning early from a prompt leaves the buttons, menus and
        /// tabs as they were.
        /// </summary>
        private void handleConnectDisconnect(bool ResetOnDisconnect = false)
        {
            // The unit group is captured before the session state is queried and written back
            // after it, so the group configured on entry is still configured when the disconnect
            // or connect work starts.
            UserUnits.UserUnitGroup currentGroup = UserUnits.Instance.ConfiguredUserUnitGroup;
            Session.SessionState saveState = Session.CurrentState();
            UserUnits.Instance.ConfiguredUserUnitGroup = currentGroup;

            // Starts true so that a normal disconnect stores the drive settings to flash; only the
            // Monitor Only branch below clears it.
            bool SaveToFlash = true;
            if (_driveConnected == true)
            {
                if (monitorOnlyMode == true)
                {
                    // Answering No abandons the disconnect before anything has changed.
                    if (System.Windows.Forms.MessageBox.Show(
                        "Monitor Only mode does not allow you to save your flash settings.\r\nWould you still like to disconnect?", "Continue?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    // This flag reaches SwitchDriveToStandaloneOperation on the serial and
                    // Ethernet tabs.
                    SaveToFlash = false;
                }
                // On disconnect, the session is trimmed and finalized first. Then the
                // tuning-filter and indexer-config windows are closed and any running motion
                // sequence is stopped, all before the link-specific steps below.
                Session.ClearAllButLastWaypoint();
                Session.FinalizeSession(Session.SessionState.Finalized);
                if (_formTuningFilter != null)
                {
                    _formTuningFilter.Close();
                }
                if (_formIndexerConfig != null)
                {
                    _formIndexerConfig.Close();
                }
                if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
                }
                // The tab selected now picks the disconnect steps. Index 2 is the offline session,
                // and any other index falls through to UpdateGUIForDisconnect without closing a
                // link.
                switch (tabControlCommunication.SelectedIndex)
                {
                    case 0:   // rs232 tab
                        // In analog mode with the host in control, handing control back to the
                        // hardware can start motion, so the user must confirm. Cancel returns with
                        // the session already finalized and the child windows closed, but with the
                        // link still open.
                        if (isDriveModeAnalog() && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
                        {
                            if (MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?", "Confirm OK for Motion",
                                MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        // A false result means the drive was not switched to standalone operation;
                        // the user may still go ahead and close the link.
                        if (SwitchDriveToStandaloneOperation(SaveToFlash) == false)
                        {
                            if (System.Windows.Forms.MessageBox.Show(
                                "Continue with disconnect?", "Continue?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // The RESET command goes over the still-open link, so it has to be sent
                        // before DisconnectFromInterface.
                        if (ResetOnDisconnect == true)
                        {
                            ACSCommAPI.Instance.RESET.Send();
                        }
                        DisconnectFromInterface();
                        break;
                    case 1:   // ethernet tab
                        if (isDriveModeAnalog() && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
                        {
                            if (MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?", "Confirm OK for Motion",
                                MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        // Flash is saved here unless Monitor Only mode cleared SaveToFlash.
                        if (SwitchDriveToStandaloneOperation(SaveToFlash) == false)
                        {
                            if (System.Windows.Forms.MessageBox.Show(
                                "Continue with disconnect?", "Continue?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // On Ethernet, the poll timer is stopped before the UDP link is closed,
                        // and the optional RESET is sent while the link is still up. The drive
                        // info box, model picture and emergency-stop window are then cleared
                        // directly here.
                        pollTimer_.Stop();
                        if (ResetOnDisconnect == true)
                        {
                            ACSCommAPI.Instance.RESET.Send();
                        }
                        ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
                        this.richTextBoxDriveInfo.Text = "";
                        displayMessageFromController("Disconnected");
                        this.pictureBoxDriveModel.Image = null;
                        this.richTextBoxDriveInfo.BackColor = System.Drawing.SystemColors.Control;
                        _formEmergencyStop.Hide();
                        break;
                    case 2:   // offline tab
                        // An offline session has no link to close. The user may save the edited
                        // settings through the Save As handler, and the offline model list and
                        // Connect button are made usable again for the next session.
                        if (System.Windows.Forms.MessageBox.Show("Save offline settings to a file?", "Offline Save Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.toolStripMenuItemFileSaveAs_Click(null, null);
                        }
                        this.comboBoxOfflineDriveModel.Enabled = true;
                        this.labeltabPageOfflineStatus.Text = "Press Connect to begin offline editing, or choose USB";
                        _isOfflineMode = false;
                        buttonDriveConnect.Enabled = true; //allow reconnect when in USB mode
                        UpdateMainTabsEnabled();
                        break;
                    default:
                        break;
                }
                // Runs for every tab index, including the default case; the labels set at the end
                // of the method show whatever _driveConnected holds after this call.
                UpdateGUIForDisconnect();
            }
            else
            {
                // On connect, the unit group is saved again around the unfinalize step so that
                // reopening the session does not change the configured group.
                currentGroup = UserUnits.Instance.ConfiguredUserUnitGroup;
                Session.FinalizeSession(Session.SessionState.Unfinalized);
                UserUnits.Instance.ConfiguredUserUnitGroup = currentGroup;
                Invalidate_tabPageActuatorConfigurations();
                // Order matters here. Handlers are unbound before the assembly and catalog
                // singletons are cleared, and bound again afterwards. This way no handler stays
                // attached to the discarded MotionManager, and the motion-manager window follows
                // the instance reached after the reset.
                UnbindMotionManagerEventHandlers();
                DriveActuatorMotorAssembly.nullifyInstance();

                FenlenexActuatorCatalog.nullifyInstance();
                FenlenexStepperMotorCatalog.nullifyInstance();
                FenlenexServoMotorCatalog.nullifyInstance();
                BindMotionManagerEventHandlers();
                _formMotionManager.RebindEventHandlers();
                // USB detection is queried only for the serial and Ethernet tabs; for the offline
                // tab the value stays NoUsb.
                Environment.UsbDetectedType usbDetectedType = Environment.UsbDetectedType.NoUsb;
                if (tabControlCommunication.SelectedIndex != 2)
                {
                    usbDetectedType = Environment.UsbCommunicationsType;
                }
                switch (tabControlCommunication.SelectedIndex)
                {
                    case 0://RS232                        
                        // A drive in bootloader mode cannot be connected, so the method offers the
                        // firmware upgrade tool and returns without touching the connection state.
                        if (usbDetectedType == Environment.UsbDetectedType.BootLoaderMode)
                        {
                            if (System.Windows.Forms.MessageBox.Show(
                                "Detected Drive is in Bootloader Mode.\r\nWould you like to launch Fenlenex Firmware Upgrade Tool?", "Error - Bootloader Mode",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.upgradeACSFirmwareToolStripMenuItem_Click(this, new EventArgs());
                            }
                            return;
                        }
                        else
                        {
                            clearMessagesFromController();
                            // Both a port and a baud rate must be selected. Otherwise the break
                            // still runs the shared update at the end, with _driveConnected false.
                            if ((comboBoxRS232Port.SelectedItem == null) || (comboBoxRS232Baud.SelectedItem == null))
                            {
                                MessageBox.Show("No serial port or baud rate selected.");
                                break;
                            }
                            string commPort = comboBoxRS232Port.SelectedItem.ToString();
                            // The baud entry is parsed as an integer (an item "9600" gives 9600)
                            // and is applied to the serial link before any port is opened.
                            int commBaud = int.Parse(comboBoxRS232Baud.SelectedItem.ToString());
                            ACSLinkManager.Instance.RS232Link().BaudRate = commBaud;
                            ACSLinkManager.Instance.RS232Link().LegacySupport = true;
                            // Selecting the auto entry starts a search. First the USB detection
                            // result is checked for missing drivers; then a CDC port is used
                            // directly, or every listed port is tried in turn.
                            if (commPort.Equals(RS232PortAuto))
                            {
                                // If USB drivers are missing, Yes asks the user to replug and
                                // calls this method again, No runs the driver installation and
                                // then does the same, and Cancel gives up. Since _driveConnected
                                // is still false, the nested call is a fresh connect attempt with
                                // a new USB detection, and the outer call returns so it does not
                                // carry on after it.
                                if (usbDetectedType == Environment.UsbDetectedType.ACSInstallNotDetected)
                                {
                                    DialogResult continueRes = System.Windows.Forms.MessageBox.Show(
                                        "A communications error was detected with your drive. \r\nHave you installed drivers?",
                                        "Attempted Connection Failed", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                    if (continueRes == DialogResult.Yes)
                                    {
                                        System.Windows.Forms.MessageBox.Show(
                                        "Disconnect and reconnect your device.\r\nPress OK to continue.", "Continue?",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.handleConnectDisconnect();
                                        return;
                                    }
                                    else if (continueRes == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    else if (continueRes == DialogResult.No)
                                    {
                                        RunACSDriverInstallation();
                                        System.Windows.Forms.MessageBox.Show(
                                        "Disconnect and reconnect your device.\r\nPress OK to continue.", "Continue?",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.handleConnectDisconnect();
                                        return;
                                    }
                                }
                                else if (usbDetectedType == Environment.UsbDetectedType.KeyspanUsbInstallNotDetected)
                                {
                                    // This case only warns; the search below still runs.
                                    MessageBox.Show("Keyspan detected, but drivers not installed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                if (usbDetectedType == Environment.UsbDetectedType.CDCComPort)
                                {
                                    // A CDC port reported by USB detection is opened directly,
                                    // skipping the port search.
                                    ACSLinkManager.Instance.RS232Link().PortName = Environment.CDC_ComPort;
                                    ACSLinkManager.Instance.RS232Link().Connect(true);
                                }
                                else
                                {
                                    // Tries each listed port except the auto entry and stops at
                                    // the first that reports connected. That port is selected in
                                    // the combo box, so the saved preference below records its
                                    // index, and each failed port is disconnected before the next
                                    // is tried. Refresh makes the status label paint while this
                                    // loop holds the form busy.
                                    foreach (Object o in comboBoxRS232Port.Items)
                                    {
                                        string port = o.ToString();
                                        if (!port.Equals(RS232PortAuto))
                                        {
                                            toolStripStatusLabelConnectionStatus.Text = "Trying to connect to " + port;
                                            this.Refresh();
                                            ACSLinkManager.Instance.RS232Link().PortName = port;
                                            ACSLinkManager.Instance.RS232Link().Connect(true);
                                            if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
                                            {
                                                comboBoxRS232Port.SelectedItem = port;
                                                break;
                                            }
                                            else
                                            {
                                                ACSLinkManager.Instance.RS232Link().Disconnect();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A named port is opened directly with the baud set above.
                                ACSLinkManager.Instance.RS232Link().PortName = commPort;
                                ACSLinkManager.Instance.RS232Link().Connect(true);
                            }

                            // An open port is not enough: InterrogateModel must also read the
                            // drive model, or the link is closed again. A port that never opened
                            // only updates the messages and the status bar.
                            if (ACSLinkManager.Instance.RS232Link().IsConnected() == true)
                            {
                                ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.RS232;
                                DriveActuatorMotorAssembly.Instance.isSimulated = false;
                                // For example, port COM3 at 9600 gives "Connected: COM3 9600
                                // baud", shown with a reading-settings suffix until the
                                // interrogation ends.
                                string baseText = String.Format("Connected: {0} {1} baud", ACSLinkManager.Instance.RS232Link().PortName, commBaud);
                                toolStripStatusLabelConnectionStatus.Text = baseText + " (reading settings from drive)";
                                if (InterrogateModel() == false)
                                {
                                    if (commPort.Equals(RS232PortAuto))
                                    {
                                        displayMessageFromController("Not connected to ACS Drive on any serial port.");
                                    }
                                    else
                                    {
                                        displayMessageFromController(String.Format("Unable to connect to an ACS Drive on port {0} at {1} baud", commPort, commBaud));
                                    }
                                    ACSLinkManager.Instance.RS232Link().Disconnect();
                                }
                                else
                                {
                                    // The preference keeps the combo box index. After a successful
                                    // auto search it points at the found port, while a CDC
                                    // connection leaves the auto entry selected.
                                    defaultSettings_.UserPreferenceCommPort = comboBoxRS232Port.SelectedIndex;
                                    toolStripStatusLabelConnectionStatus.Text = baseText;
                                    comboBoxRS232Port.Enabled = false;
                                }
                                // The flag comes from the drive tab configuration check and is set
                                // whether or not the interrogation succeeded.
                                _driveConnected = isConfigured_tabPageDrive();
                            }
                            else
                            {//not connected
                                if (commPort.Equals(RS232PortAuto))
                                {
                                    displayMessageFromController("Unable to connect to ACS drive");
                                }
                                else
                                {
                                    displayMessageFromController(String.Format("Unable to connect to port {0}", commPort));
                                }
                                toolStripStatusLabelConnectionStatus.Text = "Disconnected";
                            }
                        }
                        break;
                    case 1://TCP/IP

                        // The user must accept the PLC warning first; No returns before any
                        // network traffic.
                        if (MessageBox.Show("Drives currently do not support Ethernet Connection while \r\n" +
                                            "communicating with PLC. Please use USB for monitoring.\r\n\r\n" +
                                            "If PLC is on network, set mode to PROG and set scan rate\r\n" +
                                            "to at least 50ms or disconnect PLC from network.\r\n\r\n" +
                                            "Drive will not update PLC inputs when Ethernet Connection is present. \r\n\r\n" +
                                            "Continue with connect?",
                                      "Connection Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                        clearMessagesFromController();
                        // The address comes from the address control's text; an empty result stops
                        // the attempt.
                        string ip = ipAddressControlIPAddress.ToString();
                        if (String.IsNullOrEmpty(ip))
                        {
                            MessageBox.Show("No IP address selected.");
                            break;
                        }
                        // A ping with a 2000 ms timeout must succeed before UDP is tried. A failed
                        // status is turned into an exception so that the bare catch handles it
                        // together with any exception from Ping.Send, showing one message and
                        // ending the attempt.
                        try
                        {
                            System.Net.NetworkInformation.Ping pinger = new System.Net.NetworkInformation.Ping();
                            System.Net.NetworkInformation.PingReply reply = pinger.Send(ip, 2000);
                            if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
                            {
                                throw new Exception(string.Format("Ping {0} Failed: {1}", ip, reply.Status.ToString()));
                            }
                        }
                        catch
                        {
                            displayMessageFromController(String.Format("Unable to detect {0} on network", ip));
                            break;
                        }

                        // The drive is addressed on UDP port 7023.
                        ACSLinkManager.Instance.EthernetUDPLink().Connect(ip, 7023);
                        if (ACSLinkManager.Instance.EthernetUDPLink().IsConnected() == true)
                        {
                            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.ETHERNET;
                            string baseText = String.Format("Connected: {0} ", ip);
                            toolStripStatusLabelConnectionStatus.Text = baseText + " (reading settings from drive)";
                            // As in the serial branch, a failed read closes the UDP link.
                            if (InterrogateModel() == false)
                            {
                                displayMessageFromController(String.Format("Unable to connect to a Drive at IP Address {0}", ip));
                                toolStripStatusLabelConnectionStatus.Text = "Disconnected";
                                ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
                            }
                            else
                            {
                                // Only a successful interrogation stores the address as the user's
                                // preference for the next session.
                                defaultSettings_.UserPreferenceIPAddress = ip;
                                toolStripStatusLabelConnectionStatus.Text = baseText;
                            }
                            // As on the serial tab, the flag follows the drive tab check even when
                            // interrogation failed; a link that never opened does not assign it.
                            _driveConnected = isConfigured_tabPageDrive();
                        }
                        else
                        {
                            displayMessageFromController(string.Format("Unable to connect to IP Address {0}", ip));
                        }
                        break;
                    case 2://Offline
                        _isOfflineMode = true;
                        _offlineMotorPrefixFilter = string.Empty;
                        // The drive model is the first space-separated word of the selected
                        // offline entry, so an entry "X100 description" sets the model to "X100".
                        String[] splitModelInfo = comboBoxOfflineDriveModel.SelectedItem.ToString().Split(new char[] { ' ' });
                        DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value = (splitModelInfo.Length > 0) ? splitModelInfo[0] : comboBoxOfflineDriveModel.SelectedItem.ToString();
                        DriveActuatorMotorAssembly.Instance.Drive.ReadDriveModelFromDrive(); //required to get other values set up below
                        // The network type is chosen by substring tests on the lowercase model
                        // name, and the first match wins in this order: ed or eip, md or mbtcp,
                        // pnet, ecat, ud or sd, else BASIC. For example, a name containing both
                        // "ecat" and "ed" becomes EthernetIP because the "ed" test runs first.
                        if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("ed") || DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("eip"))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.EthernetIP;
                        }
                        else if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("md") || DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("mbtcp"))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.ModbusTCP;
                        }
                        else if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("pnet"))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.PROFINET;
                        }
                        else if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("ecat"))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.EtherCAT;
                        }
                        else if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("ud") ||DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("sd"))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.DEVICENET;
                        }
                        else
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType = Drive.ACSNetworkType.BASIC;
                        }

                        // Models containing acsi restrict the offline motor list by prefix: AMI2
                        // when the name also contains base, AMIx otherwise. Any other model leaves
                        // the filter empty.
                        if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("acsi"))
                        {
                            if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("base"))
                            {
                                _offlineMotorPrefixFilter = "AMI2";
                            }
                            else
                            {
                                _offlineMotorPrefixFilter = "AMIx";
                            }
                        }

                        // _driveConnected is true while the tab and actuator controls are updated.
                        // It is then replaced by the drive tab configuration check before the
                        // simulated status is produced.
                        buttonDriveConnect.Enabled = true;
                        _driveConnected = true;
                        DriveActuatorMotorAssembly.Instance.isSimulated = true;
                        _formEmergencyStop.Hide();
                        clearMessagesFromController();
                        this.comboBoxOfflineDriveModel.Enabled = false;
                        labeltabPageOfflineStatus.Text = "Offline setup in progress";
                        this.toolStripStatusLabelConnectionStatus.Text = "Local (not connected) session";
                        this.textBoxDriveName.BackColor = System.Drawing.Color.White;
                        UpdateMainTabsEnabled();
                        updateActuatorControlsFromModel(false);
                        _driveConnected = isConfigured_tabPageDrive();
                        // Status, hardware status and host control are simulated so that the
                        // controls behave as if a drive had answered; no link is opened on this
                        // tab.
                        DriveActuatorMotorAssembly.Instance.Drive.SimulateStatus();
                        labelEditErrorActuator.Visible = LabelEditErrorMotor.Visible = false;

                        DriveActuatorMotorAssembly.Instance.Drive.SimulateHWStatus();
                        DriveActuatorMotorAssembly.Instance.MotionManager.SimulateHostInControl(true);
                        //make a few simulation assumptions
                        if (string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value))
                        {
                            // Only empty Ethernet fields are filled with fixed defaults, so values
                            // already in the model are kept.
                            DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value = "192.168.0.100";
                        }
                        if (string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPMask.Value = "255.255.255.0";
                        }
                        if (string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value))
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPGateway.Value = "192.168.0.1";
                        }
                        // A Modbus baud of 0 resets both the Modbus ID to 1 and the baud to 19200;
                        // a nonzero baud keeps the stored ID.
                        if (DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.Value == 0)
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusID.Value = 1;
                            DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.Value = 19200;
                        }
                        updateDriveModeControlsFromModel();

                        // For a BASIC model, a stored network indexer or EtherNet/IP profiler mode
                        // is replaced by INDEXER before the dependent controls are updated.
                        if (DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType == Drive.ACSNetworkType.BASIC)
                        {
                            if ((DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.IndexerNetwork) ||
                                (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.PROFILER_ETHERNET_IP))
                            {
                                DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommAPI.ModeSelectType.INDEXER;
                            }
                        }
                        // Motion limits are forced to their maximum before the controls are
                        // refreshed, and range of motion is enforced last, once the model and
                        // controls agree.
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.ForceToMaximum();
                        UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                        UpdateAllControlsFromModel();

                        DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();

                        break;
                    default:
                        // A tab index other than 0 to 2 makes no connection and clears the model
                        // picture and drive name.
                        clearMessagesFromController();
                        displayMessageFromController("Unable to connect with drive.");
                        this.pictureBoxDriveModel.Image = null;
                        this.textBoxDriveName.Text = "";
                        break;
                }
            }

            // Runs after every path that did not return early; the labels and icon follow the
            // final _driveConnected value.
            this.buttonDriveConnect.Text = (_driveConnected == false ? "Connect" : "Disconnect");
            this.toolStripButtonConnectDisconnect.Text = (_driveConnected == false ? "Connect to Drive" : "Disconnect from Drive");
            this.toolStripButtonConnectDisconnect.Image = (_driveConnected == false ? IxbeVik.Properties.Resources.UnconnectedERD16 : IxbeVik.Properties.Resources.ConnectedERD16);

            updateDriveModeControlsFromModel();

            // While connected, only the selected one of these three tabs stays enabled, so the
            // user cannot switch link type mid-session. When disconnected, all three are enabled.
            this.tabPageUSB.Enabled = (_driveConnected == false || this.tabControlCommunication.SelectedTab == tabPageUSB);
            this.tabPageOffline.Enabled = (_driveConnected == false || this.tabControlCommunication.SelectedTab == tabPageOffline);
            this.tabPageEthernet.Enabled = (_driveConnected == false || this.tabControlCommunication.SelectedTab == tabPageEthernet);

            // These toolbar buttons follow the assembly's own DriveConnected result rather than
            // _driveConnected, so they can differ from the connect button state.
            this.toolStripButtonEStop.Enabled = (DriveActuatorMotorAssembly.Instance.DriveConnected());
            this.toolStripButtonDriveRestoreFromFlash.Enabled = (DriveActuatorMotorAssembly.Instance.DriveConnected());
            this.toolStripButtonDriveFlashWrite.Enabled = (DriveActuatorMotorAssembly.Instance.DriveConnected());
            this.toolStripButtonConnectDisconnect.Checked = _driveConnected;

            //  enable or disable File>Open and File>Save menu items since drive/session needed
            this.toolStripMenuItemFileOpen.Enabled = _driveConnected;
            this.toolStripButtonFileOpen.Enabled = _driveConnected;
            this.toolStripMenuItemFileSave.Enabled = _driveConnected;
            this.toolStripButtonFileSave.Enabled = _driveConnected;
            this.toolStripMenuItemFileSaveAs.Enabled = _driveConnected;
            this.toolStripMenuItemSessionRestore.Enabled = _driveConnected;

            // These two menu items are hidden after every completed connect or disconnect.
            audibleFaultAlarmToolStripMenuItem.Visible = false;
            testPointsToolStripMenuItem.Visible = false;

            this.updateNetworkAddressInfo();
            this.updateBusVolatageInfo();
            // A value from the drive that the controls cannot accept raises an exception here. Any
            // exception is caught and turned into a recommendation to program factory defaults,
            // and the method carries on.
            if (_driveConnected == true)
            {
                try
                {
                    UpdateAllControlsFromModel();
                }
                catch (Exception)
                {
                    MessageBox.Show(String.Format("Invalid value read from ACS drive.  Programming Factory Defaults is recommended."));
                }
            }
            // ForceUpdate_OnACSStatusChanged is set on every completed connect or disconnect, and
            // UpdateMainTabsEnabled runs last so that tab availability reflects the final state.
            ACSCommAPI.Instance.ForceUpdate_OnACSStatusChanged = true;
            UpdateMainTabsEnabled();
        }
    }
}
