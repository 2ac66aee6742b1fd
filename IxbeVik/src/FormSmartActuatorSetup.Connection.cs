/*
 * Connects the setup form to an ACS drive over RS-232, or starts an offline editing session, and
 * keeps the form's tabs and controls in step with the drive model held in theDrive_.
 * handleConnectDisconnect is the central toggle: it opens or closes the serial link, checks that
 * the drive's firmware is compatible, reads the drive's settings, and then sets the enabled state
 * of the menus and toolbar from _driveConnected and _isOffline. Clicking a main tab refreshes that
 * tab's controls from the model, and leaving Mode Setup stops the motion sequencer. The Fenlenex
 * actuator controls form a chain of combo boxes in which each one is enabled only after the one
 * before it has a selection. The code also decides which tab still needs configuring, in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenlenex.Model1;
using Fenlenex.Units;
using ACSCommLink;
using System.Diagnostics;
using System.IO.Ports;
using System.Reflection;
using System.Text.RegularExpressions;
using IxbeVik.Properties;

using System.Drawing;
using Dotnetrix.Controls;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {



        /// <summary>
        /// Call this once for each tab: only the needy tab gets image 0, and every other tab gets
        /// -1, which removes its image.
        /// </summary>
        private void MarkTabNeedingAttention(TabPageEX tabPage, TabPageEX needyTab)
        {
            tabPage.ImageIndex = (tabPage == needyTab) ? 0 : -1;
        }

        /// <summary>
        /// Returns the first unconfigured tab, checked in the order Drive, Actuator, Motor, Mode,
        /// IO, Fault, Safety Limits, Home, Mode Setup, or null when all are configured. For
        /// example, when the drive is connected but the actuator is not configured, it returns
        /// tabPageActuator even if later tabs are also incomplete.
        /// </summary>
        private TabPageEX NextTabNeedingAttention()
        {
            if (isConfigured_tabPageDrive() == false)
                return tabPageDrive;

            if (isConfigured_tabPageActuator() == false)
                return tabPageActuator;

            if (isConfigured_tabPageMotor() == false)
                return tabPageMotor;

            if (isConfigured_tabPageMode() == false)
                return tabPageMode;

            if (isConfigured_tabPageIO() == false)
                return tabPageIO;

            if (isConfigured_tabPageFault() == false)
                return tabPageFault;

            if (isConfigured_tabPageSafetyLimits() == false)
                return tabPageSafetyLimits;

            if (isConfigured_tabPageHome() == false)
                return tabPageHome;

            if (isConfigured_tabPageModeSetup() == false)
                return tabPageModeSetup;


            return null;
        }

        /// <summary>
        /// Reloads the selected tab's controls from the model each time the tab strip is clicked,
        /// so edits made on other tabs show up. UpdateMainTabsEnabled always runs afterwards,
        /// whichever case was taken.
        /// </summary>
        private void tabControlSmartActuator_Click(object sender, EventArgs e)
        {
            switch (this.tabControlSmartActuator.SelectedIndex)
            {
                case (int)TABPAGE_INDEX.ACTUATOR_TAB_INDEX: // edit actuator tab

                    // The radio button is set from the model before the actuator controls are
                    // refilled, so the Fenlenex control chain reflects the stored actuator type.
                    radioButtonActuatorFenlenex.Checked = theDrive_.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.FENLENEX;

                    ConfigureSupportedFenlenexActuatorModels();
                    updateActuatorControlsFromModel();
                    updateActuatorFenlenexControlStates();

                    break;
                case (int)TABPAGE_INDEX.MOTOR_TAB_INDEX:
                    updateMotorControlsFromModel();
                    configureStepperParameters();
                    
                    configureMotionParameterControls();
                    break;
                case (int)TABPAGE_INDEX.MODE_TAB_INDEX:

                    UpdateModeSelectConfigurationFromModel();

                    break;
                case (int)TABPAGE_INDEX.IO_TAB_INDEX:
                    updateConfigurableIOControls();
                    break;
                case (int)TABPAGE_INDEX.FEEDBACK_FAULT_TAB_INDEX:
                    UpdateLimitSwitchFaultControls();
                    UpdateFaultFeedbackErrorControls();
                    break;
                case (int)TABPAGE_INDEX.SAFETY_TAB_INDEX:
                    configureMotionParameterControls();
                    UpdateHomeControls();
                    Validate_tabPageSafetyLimits();
                    break;
                case (int)TABPAGE_INDEX.HOME_TAB_INDEX:
                    UpdateHomeControls();
                    Validate_tabPageHome();
                    break;
                case (int)TABPAGE_INDEX.MODESETUP_TAB_INDEX:
                    // Indexed modes (forward, reverse, bipolar) need the Motion Manager, and
                    // analog mode needs software control of the analog position. Any other mode
                    // does nothing on this tab.
                    if (isDriveModeIndexed())
                    {
                        InitializeModeSetupBindData();
                        updateIndexedMoveControls();

                        // enable the Motion Manager since it is needed to indexing
                        checkBoxModeSetupMotionManager.Checked = true;
                        // Setting Checked in code does not raise Click, so the handler is called
                        // directly to apply the Motion Manager setting.
                        checkBoxModeSetupMotionManager_Click(null, null);
                    }
                    else
                    {
                        if (isDriveModeAnalog())
                        {
                            AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
                            AnalogOutputSettings analogOutputSettings = theDrive_.Drive.AnalogOutputSettings;

                            // When offline there is no hardware to query, so the analog position
                            // controls are allowed. When online, the drive must report analog
                            // input or analog output as available.
                            if (_isOffline || analogInputSettings.isAvailable() || analogOutputSettings.isAvailable())
                            {
                                this.radioButtonAnalogPosSoftwareControlled.Checked = true;
                                // turn off Simulated Analog Mode if it was in that mode previously
                                this.checkBoxSimulateAnalogInput.Checked = false;
                                // Called directly because CheckedChanged is raised only when the
                                // value actually changes, and the box may already have been
                                // unchecked.
                                checkBoxSimulateAnalogInput_CheckedChanged(null, null);
                                UpdateModeSetupAnalogPositionControls();
                            }
                            else
                            {
                                MessageBox.Show("Drive does not support Analog I/O", "ERROR");
                            }
                        }
                    }
                    break;
            }
            UpdateMainTabsEnabled();
            // Leaving the Mode Setup tab always halts any sequence it started, including when the
            // user switches to any other tab.
            if (this.tabControlSmartActuator.SelectedIndex != (int)TABPAGE_INDEX.MODESETUP_TAB_INDEX)
            {
                theDrive_.Drive.MotionSequencer.Stop();
            }
        }

        /// <summary>
        /// Counts only FORWARD, REVERSE and BIPOLAR as indexed; every other ModeSelectType, ANALOG
        /// included, gives false.
        /// </summary>
        private bool isDriveModeIndexed()
        {
            bool result = false;
            switch (theDrive_.Drive.ModeSelectType)
            {
                case ACSCommLink.ACSCommAPI.ModeSelectType.FORWARD:
                case ACSCommLink.ACSCommAPI.ModeSelectType.REVERSE:
                case ACSCommLink.ACSCommAPI.ModeSelectType.BIPOLAR:
                    result = true;
                    break;
            }
            return result;
        }

        private bool isDriveModeAnalog()
        {
            bool result = false;
            ACSCommAPI.ModeSelectType modeSelectType = theDrive_.Drive.ModeSelectType;
            if (modeSelectType == ACSCommLink.ACSCommAPI.ModeSelectType.ANALOG)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// In an offline session the drive tab always counts as configured. Online it depends on
        /// whether the serial link reports a connected drive, so this also serves to recompute
        /// _driveConnected.
        /// </summary>
        private bool isConfigured_tabPageDrive()
        {
            if (_isOffline)
            {
                return true;
            }
            else
            {
                return ACSCommAPI.Instance.DriveConnected;
            }
        }

        private void tabControlCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to the offline tab clears the drive info log; switching to any other
            // communication tab only refreshes which main tabs are enabled.
            if (this.tabControlCommunication.SelectedTab == this.tabPageOffline)
            {
                clearMessagesFromController();
            }
            else
            {
                UpdateMainTabsEnabled();
            }
        }

        private void InitializeFromUserPreferences()
        {
            try
            {
                // The stored port index can lie outside the current port list. Setting
                // SelectedIndex then throws, and the exception is only traced so the form still
                // starts.
                this.comboBoxRS232Port.SelectedIndex = defaultSettings_.UserPreferenceCommPort;
                
            }
            catch (Exception exception)
            {
                Trace.WriteLine(string.Format("FormSmartActuatorSetup.InitializeFromUserPreferences: exception'{0}'", exception.Message.ToString()));
            }
        }





        /// <summary>
        /// Toggles the connection by the current _driveConnected state. Which communication tab is
        /// selected chooses serial or offline behaviour for both connecting and disconnecting. The
        /// shared code at the end then sets the button captions and the enabled state of the menus
        /// and toolbar from the new state.
        /// </summary>
        private void handleConnectDisconnect()
        {
            if (_driveConnected == true)
            {//disconnect

                int tabIndex = tabControlCommunication.SelectedIndex;
                switch (tabIndex)
                {
                    case (int)COMMUNICATION_TAB_INDEX.RS232_TAB_INDEX:

                        // Handing an analog position drive back to its hardware input can move the
                        // actuator at once, so the user must confirm first; answering No leaves
                        // the connection open.
                        if (isDriveModeAnalog() && theDrive_.MotionManager.HostInControl)
                        {
                            // we are in Analog Position mode and the host is in control
                            //  switching to Standalone operation may result in motion

                            if (MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?", "Confirm OK for Motion", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                // never mind
                                return;
                            }
                        }

                        const bool updateFlash = true;
                        // The settings are written to flash while the link is still open, so the
                        // poll timer is stopped and the port closed only afterwards.
                        SwitchDriveToStandaloneOperation(updateFlash);

                        // Polling stops before Disconnect so no poll tick runs against a closed
                        // link.
                        pollTimer_.Stop();
                        ACSCommAPI.Instance.Disconnect();

                        richTextBoxDriveInfo.Text = "";
                        displayMessageFromController("Disconnected");
                        this.pictureBoxDriveModel.Image = null;
                        richTextBoxDriveInfo.BackColor = SystemColors.Control;

                        _formEmergencyStop.Hide();
                        break;
                    case (int)COMMUNICATION_TAB_INDEX.OFFLINE_TAB_INDEX:
                        labeltabPageOfflineStatus.Text = "Press Connect to begin offline editing, or choose RS-232 tab";
                        // Ending an offline session only clears _isOffline; there is no port to
                        // close.
                        _isOffline = false;
                        buttonDriveConnect.Enabled = true;

                        UpdateMainTabsEnabled();
                        break;
                }

                toolStripStatusLabelConnectionStatus.Text = "                       ";


                textBoxDriveName.Text = "";
                textBoxDriveName.BackColor = SystemColors.Control;
                
                

                // With _isOffline already false, this takes the serial link's actual state, which
                // normally makes the caption go back to "Connect".
                _driveConnected = isConfigured_tabPageDrive();

                // Both communication tabs become selectable again once nothing is connected.
                this.tabPageRS232.Enabled = true;
                this.tabPageOffline.Enabled = true;

                ResetGUI();
            }
            else
            {
            // connect
           
            switch (tabControlCommunication.SelectedIndex)
            {
                case (int)COMMUNICATION_TAB_INDEX.RS232_TAB_INDEX:
                    clearMessagesFromController();

                    ACSCommAPI erd = ACSCommAPI.Instance;

                    // Both a port and a baud rate must be chosen; otherwise the connect attempt
                    // ends with no change of state.
                    if (comboBoxRS232Port.SelectedItem == null || comboBoxRS232Baud.SelectedItem == null)
                    {
                        MessageBox.Show("No serial port or baud rate selected.");
                        break;
                    }

                    erd.PortName = comboBoxRS232Port.SelectedItem.ToString();
                    // The baud item's text must be an integer, because int.Parse throws on
                    // anything else.
                    erd.BaudRate = int.Parse(comboBoxRS232Baud.SelectedItem.ToString());
                    erd.Handshake = Handshake.None;

                    erd.Connect();

                    // DriveConnected false here means the port itself could not be opened; no
                    // drive has been queried yet.
                    if (erd.DriveConnected == false)
                    {
                        displayMessageFromController(String.Format("Unable to connect to port {0}", erd.PortName));
                        break;
                    }

                    
                    // Opening the port is not enough: ConnectToDrive also requires an auto-baud
                    // reply and compatible firmware, and on failure the port is closed again.
                    if (ConnectToDrive(erd) == false)
                    {
                        erd.Disconnect();
                        displayMessageFromController(String.Format("Unable to connect to a Drive on port {0} at {1} baud", erd.PortName, erd.BaudRate));
                    }
                    else
                    {
                        _driveConnected = isConfigured_tabPageDrive();
                        // The host takes control of motion as soon as the link is confirmed, and
                        // the emergency-stop window is shown for as long as the connection lasts.
                        theDrive_.MotionManager.HostInControl = true;

                        _formEmergencyStop.Show();

                        textBoxDriveName.BackColor = Color.White;
                        this.pictureBoxDriveModel.Image = Resources.ACS_11A0006_outlined;

                        richTextBoxDriveInfo.BackColor = Color.White;

                        // The successful port index is stored as the preference that
                        // InitializeFromUserPreferences restores at the next start.
                        defaultSettings_.UserPreferenceCommPort = this.comboBoxRS232Port.SelectedIndex;

                        string status_message = String.Format("Connected: {0} baud", erd.BaudRate);
                        // The interim status says settings are being read, and Refresh repaints it
                        // before the blocking read. The final text in status_message replaces it
                        // afterwards.
                        toolStripStatusLabelConnectionStatus.Text = "Connected: " + erd.BaudRate + " baud (reading settings from drive)";
                        Refresh();

                        // If the settings cannot be read, the user may reset the drive to its
                        // factory state; declining keeps the connection with whatever the model
                        // holds.
                        if (ReadSettingsFromDrive() == false)
                        {
                            if (MessageBox.Show("Unable to read current settings from ACS drive.  Restore drive to Factory Settings?", "Restore Defaults", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                restoreCurrentAndFlashSettingsToFactoryDefaults();
                            }
                        }

                        // special case... reading the configuration will automatically transition 'A' drives to 'I' drives
                        // so it is NOT advisable to leave analog position drives in simulation mode
                        if (theDrive_.Drive.ModeSelectType == ACSCommLink.ACSCommAPI.ModeSelectType.ANALOG)
                        {
                            theDrive_.Drive.AISimulationMode = ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.DISABLED;
                            // Analog simulation is switched off and pushed to the drive at once,
                            // so that a drive in analog position mode follows its real input.
                            theDrive_.Drive.SendSettingsToDrive();
                        }

                        toolStripStatusLabelConnectionStatus.Text = status_message;
                        textBoxDriveName.Text = theDrive_.Drive.Name.Value;

                        // The Motion Manager may command motion only when both the actuator and
                        // the motor are fully configured.
                        theDrive_.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();

                        // Polling begins only after the settings have been read and adjusted.
                        pollTimer_.Start();
                    }
                    // Recomputed on both paths. After a failed attempt the link was closed, so the
                    // form stays disconnected.
                    _driveConnected = isConfigured_tabPageDrive();
                    break;
                case (int)COMMUNICATION_TAB_INDEX.OFFLINE_TAB_INDEX:
                    _isOffline = true;
                    buttonDriveConnect.Enabled = true;
                    // In an offline session _driveConnected is true, and isConfigured_tabPageDrive
                    // confirms it because _isOffline is set.
                    _driveConnected = true;
                    _formEmergencyStop.Hide();

                    clearMessagesFromController();
                    labeltabPageOfflineStatus.Text = "Offline setup in progress";
                    toolStripStatusLabelConnectionStatus.Text = "Local (not connected) session";

                    textBoxDriveName.BackColor = Color.White;

                    UpdateMainTabsEnabled();
                    updateActuatorControlsFromModel();
                    _driveConnected = isConfigured_tabPageDrive();
                    break;
                default:
                    clearMessagesFromController();
                    displayMessageFromController("Unable to connect with drive.");
                    this.pictureBoxDriveModel.Image = null;
                    textBoxDriveName.Text = "";
                    break;

            }
            }

            buttonDriveConnect.Text = _driveConnected ? "Disconnect" : "Connect";
            toolStripButtonConnectDisconnect.Text = _driveConnected ? "Disconnect from Drive" : "Connect to Drive";
            toolStripButtonConnectDisconnect.Image = _driveConnected ? Resources.ConnectedERD16 : Resources.UnconnectedERD16;


            // E-stop, flash and tools need a live serial link, so they follow
            // ACSCommAPI.Instance.DriveConnected. File open and save also work offline, so they
            // follow _driveConnected.
            toolsToolStripMenuItem.Enabled = ACSCommAPI.Instance.DriveConnected;
            // While connected, only the communication tab in use stays enabled, which stops the
            // user switching between serial and offline in the middle of a session.
            this.tabPageRS232.Enabled = (!_driveConnected || tabControlCommunication.SelectedTab == tabPageRS232);
            this.tabPageOffline.Enabled = (!_driveConnected || tabControlCommunication.SelectedTab == tabPageOffline);
            this.toolStripButtonEStop.Enabled = ACSCommAPI.Instance.DriveConnected;
            this.toolStripButtonDriveRestoreFromFlash.Enabled = ACSCommAPI.Instance.DriveConnected;
            this.toolStripButtonDriveFlashWrite.Enabled = ACSCommAPI.Instance.DriveConnected;

            toolStripButtonConnectDisconnect.Checked = _driveConnected;
            toolStripMenuItemFileOpen.Enabled = _driveConnected;
            toolStripButtonFileOpen.Enabled = _driveConnected;
            toolStripMenuItemFileSave.Enabled = _driveConnected;
            toolStripButtonFileSave.Enabled = _driveConnected;
            toolStripMenuItemFileSaveAs.Enabled = _driveConnected;


            UpdateMainTabsEnabled();
        }


        /// <summary>
        /// Closes every tool window, returns to the first main tab and shows the drive name
        /// currently held in the model.
        /// </summary>
        private void ResetGUI()
        {


            hideAllToolWindows();

            tabControlSmartActuator.SelectedIndex = 0;

            this.textBoxDriveName.Text = theDrive_.Drive.Name.Value;

        }


        /// <summary>
        /// Tool windows are created only when first needed, so any of them may still be null.
        /// </summary>
        private void hideIfNotNull(Control control)
        {
            if (control != null)
                control.Hide();
        }

        private void hideAllToolWindows()
        {
            hideIfNotNull(_formMotionManager);
            hideIfNotNull(_formUserUnits);
            hideIfNotNull(_formMonitorDigitalIO);
            hideIfNotNull(_formMonitorAnalogIO);
            hideIfNotNull(_formMonitorStatus);
            hideIfNotNull(_formTuningFilter);
            hideIfNotNull(_formAbout);
        }

        /// <summary>
        /// Does nothing offline or when not connected. updateFlash chooses between writing the
        /// settings to flash, which persists them, and sending them to the drive, which applies
        /// them immediately. HostInControl is cleared only if that write succeeds. A failure is
        /// shown to the user rather than thrown, so a disconnect that called this still goes ahead.
        /// </summary>
        private void SwitchDriveToStandaloneOperation(bool updateFlash)
        {
            if (!_isOffline && _driveConnected)
            {
                try
                {
                    if (updateFlash)
                    {
                        writeCurrentSettingsToDriveFlash();
                    }
                    else
                    {
                        theDrive_.SendSettingsToDrive();
                    }
                    theDrive_.MotionManager.HostInControl = false;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Unable to write settings to drive.  '{0}'", ex.Message));
                }
            }
        }


        /// <summary>
        /// Returns true only when the auto-baud reply contains "Connected" or "OK" and the firmware
        /// version passes the compatibility check. The product name and model are logged before the
        /// firmware is checked, even when the drive is then rejected.
        /// </summary>
        private bool ConnectToDrive(ACSCommAPI erd)
        {
            bool driveConnected = false;
            string portResponse = erd.AutoBaud();
            if (portResponse.Contains("Connected") || portResponse.Contains("OK"))
            {
                ACSCommandResponse readProductName = erd.DRVMDL.Get();
                displayMessageFromController("Product Name", readProductName);
                displayMessageFromController("Model", erd.DRVPART.Get());

                //the ACS firmware version will get logged only if compatible
                ACSCommandResponse readFirmwareVersion = erd.VER.Get();
                if (ACSFirmwareVersionCompatible(readFirmwareVersion.Response))
                {
                    displayMessageFromController("Firmware Version", readFirmwareVersion);
                    driveConnected = true;
                }
                else
                {
                    driveConnected = false;
                }
            }
            return driveConnected;
        }

        private bool ACSFirmwareVersionCompatible(string ACSFirmwareVersion)
        {
            bool compatible = true;

            Version thisVersion = Assembly.GetEntryAssembly().GetName().Version;

            //make sure we just have the version numbers
            string pattern = @"([0-9]+)";
            MatchCollection ACSVersion = Regex.Matches(ACSFirmwareVersion, pattern);

            //both of these must be the same to be compatible
            if (ACSVersion.Count >= 2 && thisVersion.Major.ToString().Equals(ACSVersion[0].ToString()))
            {
                if (thisVersion.Minor.ToString().Equals(ACSVersion[1].ToString()))
                {
                    //newer ACS drive firmware has four version numbers; only the first two are compared
                    compatible = true;
                }
                else
                {
                    compatible = false;
                }
            }
            else
            {
                compatible = false;
            }

            if (!compatible)
            {
                string[] splitVer = ACSFirmwareVersion.Split('\r');

                MessageBox.Show(string.Format("ACS Drive version {0} incompatible with this TMI version {1}.\nPlease update the ACS Drive firmware version using the Fenlenex Firmware Upgrade Tool.", splitVer[0], thisVersion), "ERROR");

                compatible = false;
            }



            return compatible;
        }

        /// <summary>
        /// Clearing the items also drops the current selection, so the user has to choose a port
        /// again.
        /// </summary>
        private void UpdateAvailablePortList()
        {
            comboBoxRS232Port.Items.Clear();
            comboBoxRS232Port.Items.AddRange(ACSCommAPI.GetPortNames());
        }

        /// <summary>
        /// The port list is refreshed each time the combo box is pressed, so ports added after
        /// startup appear in it.
        /// </summary>
        private void comboBoxRS232Port_MouseDown(object sender, MouseEventArgs e)
        {
            
                UpdateAvailablePortList();
        }

        private void comboBoxRS232Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connect is enabled only while a port is selected.
            buttonDriveConnect.Enabled = comboBoxRS232Port.SelectedIndex >= 0;
        }

        private void comboBoxRS232Port_DropDownClosed(object sender, EventArgs e)
        {
            buttonDriveConnect.Enabled = comboBoxRS232Port.SelectedIndex >= 0;
        }

        private void buttonDriveConnect_Click(object sender, EventArgs e)
        {
            
               
                handleConnectDisconnect();
               
            
        }


        private void clearMessagesFromController()
        {
            this.richTextBoxDriveInfo.Clear();
        }
        /// <summary>
        /// May be called from a worker thread. The call is then sent to the UI thread through
        /// Invoke and runs again there. Text is inserted at the rich text box's current selection,
        /// and an empty string adds nothing.
        /// </summary>
        private void displayMessageFromController(string str)
        {
           
            if (this.richTextBoxDriveInfo.InvokeRequired)
            {
                SetTextCallback setTextForm = new SetTextCallback(displayMessageFromController);
                this.Invoke(setTextForm, new object[] { str });
                return;
            }
            
            if (str.Length > 0)
            {
                this.richTextBoxDriveInfo.SelectedText += str;
            }
        }

        /// <summary>
        /// Every text change, including ones made in code such as clearing the box on disconnect,
        /// is written straight into the drive model's name.
        /// </summary>
        private void textBoxDriveName_TextChanged(object sender, EventArgs e)
        {
            theDrive_.Drive.Name.Value = textBoxDriveName.Text;
        }

        /// <summary>
        /// An actuator type other than FENLENEX or USER_DEFINED always counts as unconfigured.
        /// </summary>
        private bool isConfigured_tabPageActuator()
        {
            bool result = false;

            switch (theDrive_.ConfiguredActuatorType)
            {
                case DriveActuatorMotorAssembly.ActuatorType.FENLENEX:

                    result = isConfigured_tabPageActuatorConfiguration();
                    break;

                case DriveActuatorMotorAssembly.ActuatorType.USER_DEFINED:

                    result = isConfigured_tabPageActuatorModelCustom();
                    break;

            }

            return result;

        }

        private void tabPageActuator_Enter(object sender, EventArgs e)
        {
            updateActuatorControlsFromModel();
        }

        /// <summary>
        /// Size, nut/screw, motor mount and motor option must each be a non-empty string, and
        /// Stroke must be greater than zero.
        /// </summary>
        private bool isConfigured_tabPageActuatorConfiguration()
        {
            FenlenexActuator actuator = theDrive_.FenlenexActuator;

            bool result = (actuator.ModelName.Value.Length >= 0 &&
                actuator.Size.Value.Length > 0 &&
                actuator.NutScrewConfiguration.Value.Length > 0 &&
                actuator.Stroke.Value > 0 &&
                actuator.MotorMount.Value.Length > 0 &&
                actuator.MotorOption.Value.Length > 0);

            return result;
        }

        /// <summary>
        /// Switches the actuator to the Fenlenex catalogue. It enables only the Fenlenex model
        /// page, refills the model list and the control chain, and then applies the motor and
        /// stroke already shown in the controls to the model.
        /// </summary>
        private void radioButtonActuatorFenlenex_Click(object sender, EventArgs e)
        {
            if (this.radioButtonActuatorFenlenex.Checked)
            {
                this.tabPageActuatorModelFenlenex.Enabled = true;
                this.tabPageActuatorModelCustom.Enabled = false;
                this.tabControlActuatorModel.SelectedTab = tabPageActuatorModelFenlenex;
                theDrive_.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.FENLENEX;
                
                // This check comes after ConfiguredActuatorType has already been set to FENLENEX.
                if (theDrive_.FenlenexActuator == null)
                {
                    throw new ApplicationException("Software error: null Actuator: radioButtonActuatorFenlenex_CheckedChanged");
                }


                ConfigureSupportedFenlenexActuatorModels();
                updateActuatorControlsFromModel();
                updateActuatorFenlenexControlStates();

                // if a supported motor model was previously configured, select its values from the Motor Catalog
                if (this.comboBoxStepperMotorModel.Text != "" && this.comboBoxStepperMotorModel.Text != theDrive_.Motor.MotorModel.Value)
                {
                    configureMotorFromCatalog(this.comboBoxStepperMotorModel.Text);

                    UpdateSafetySettings();
                }

                // A stroke of zero means none has been entered yet, so the range of motion is left
                // alone.
                if (this.numericUpDownActuatorFenlenexStroke.Value > 0)
                {
                    theDrive_.SetStrokeInMM(this.numericUpDownActuatorFenlenexStroke.Value);
                    theDrive_.UpdateAndEnforceRangeOfMotion();

                    // make sure our limits are lenient
                    theDrive_.setPositionLimitsToExtremeValues();
                    enforceMotionLimits();
                }

                // Runs again so the controls show the motor and stroke values changed above.
                updateActuatorControlsFromModel();
            }

        }

        private void comboBoxActuatorFenlenexModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxActuatorFenlenex.Image = Resources.ERD15_193px;


            // SelectedIndex is -1 when the list has been cleared, and in that case the model name
            // is left unchanged.
            if (this.comboBoxActuatorFenlenexModel.SelectedIndex >= 0)
            {

                string modelSelected = this.comboBoxActuatorFenlenexModel.SelectedItem == null ? "" : this.comboBoxActuatorFenlenexModel.SelectedItem.ToString();

                theDrive_.FenlenexActuator.ModelName.Value = modelSelected;

                // The chain states are updated before the size list is refilled for the new model.
                updateActuatorFenlenexControlStates();

                ConfigureFenlenexSizesForModel(modelSelected);
            }
        }

        private void comboBoxActuatorFenlenexUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxActuatorFenlenexUnits.SelectedItem != null)
            {
                // The item text must match an ActuatorStrokeUnits name exactly, because Enum.Parse
                // throws on any other text.
                theDrive_.FenlenexActuator.StrokeUnits = (ACSCommLink.ACSCommAPI.ActuatorStrokeUnits)Enum.Parse(typeof(ACSCommLink.ACSCommAPI.ActuatorStrokeUnits), this.comboBoxActuatorFenlenexUnits.SelectedItem.ToString());
            }
        }

        private void updateActuatorFenlenexStrokeUnitsLabel()
        {
            // Units other than MM and IN leave the label as it was.
            switch (theDrive_.FenlenexActuator.StrokeUnits)
            {
                default:
                    break;
                case ACSCommAPI.ActuatorStrokeUnits.MM:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (mm)";
                    break;
                case ACSCommAPI.ActuatorStrokeUnits.IN:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (in)";
                    break;
            }
        }

        /// <summary>
        /// Walks the chain Model, Size, ScrewNut, Units, Stroke, MotorMount, MotorOption in that
        /// order. Because each step reads the enabled state that the previous step just set, one
        /// empty or disabled stage disables and clears every stage after it in a single pass.
        /// </summary>
        private void updateActuatorFenlenexControlStates()
        {
            updateDependentControl(this.comboBoxActuatorFenlenexModel, this.comboBoxActuatorFenlenexSize);
            updateDependentControl(this.comboBoxActuatorFenlenexSize, this.comboBoxActuatorFenlenexScrewNut);
            updateDependentControl(this.comboBoxActuatorFenlenexScrewNut, this.comboBoxActuatorFenlenexUnits);
            updateDependentControl(this.comboBoxActuatorFenlenexUnits, this.numericUpDownActuatorFenlenexStroke);
            updateDependentControl(this.numericUpDownActuatorFenlenexStroke, this.comboBoxActuatorFenlenexMotorMount);
            updateDependentControl(this.comboBoxActuatorFenlenexMotorMount, this.comboBoxActuatorFenlenexMotorOption);
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// A child is enabled only when its parent is enabled and has a selection. A disabled child
        /// loses its selection. An enabled child with exactly one item has that item selected
        /// automatically.
        /// </summary>
        private void updateDependentControl(ComboBox parent, ComboBox child)
        {
            bool enable = parent.Enabled && parent.SelectedIndex != -1;
            child.Enabled = enable;
            if (enable == false)
            {
                child.SelectedIndex = -1;
            }
            else
            {
                selectDefaultIfNeeded(child);
            }


        }

        /// <summary>
        /// A NumericUpDown has no selection to clear, so only its enabled state follows the parent.
        /// </summary>
        private void updateDependentControl(ComboBox parent, NumericUpDown child)
        {
            bool enable = parent.Enabled && parent.SelectedIndex != -1;
            child.Enabled = enable;
        }

        /// <summary>
        /// A NumericUpDown parent has no selection of its own, so being enabled is enough for the
        /// child to be enabled.
        /// </summary>
        private void updateDependentControl(NumericUpDown parent, ComboBox child)
        {
            bool enable = parent.Enabled;
            child.Enabled = enable;
            if (enable == false)
            {
                child.SelectedIndex = -1;
            }
            else
            {
                selectDefaultIfNeeded(child);
            }
        }

        /// <summary>
        /// Selects item 0 only when nothing is selected and there is exactly one item, and returns
        /// true when it did. Setting SelectedIndex raises SelectedIndexChanged, so that combo box's
        /// handler also runs.
        /// </summary>
        private bool selectDefaultIfNeeded(ComboBox comboBox)
        {
            bool result = false;

            if (comboBox.SelectedIndex == -1 && comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Clearing the items drops any earlier selection. When the catalogue has a single model it
        /// is selected, which runs the model handler and so fills the size list.
        /// </summary>
        private void ConfigureSupportedFenlenexActuatorModels()
        {
            this.comboBoxActuatorFenlenexModel.Items.Clear();

            foreach (KeyValuePair<string, FenlenexActuatorModelCatalogEntry> keyValuePairForModel in FenlenexActuatorCatalog.Instance.SupportedModels)
            {
                this.comboBoxActuatorFenlenexModel.Items.Add(keyValuePairForModel.Key.ToString());
            }

            // default to the first item if there was only one
            if (this.comboBoxActuatorFenlenexModel.Items.Count == 1)
            {
                this.comboBoxActuatorFenlenexModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The size list is always cleared. It is refilled only when the model name is non-empty
        /// and found in the catalogue, so an unknown model leaves it empty.
        /// </summary>
        private void ConfigureFenlenexSizesForModel(string selectedModel)
        {
            this.comboBoxActuatorFenlenexSize.Items.Clear();

            if (selectedModel.Length > 0 && FenlenexActuatorCatalog.Instance.SupportedModels.ContainsKey(selectedModel))
            {
                foreach (string size in FenlenexActuatorCatalog.Instance.SupportedModels[selectedModel].SupportedSizes.Keys)
                {
                    this.comboBoxActuatorFenlenexSize.Items.Add(size.ToString());
                }
            }
        }

        /// <summary>
        /// Convenience overload that passes the parameter's string value to the overload above.
        /// </summary>
        private void ConfigureFenlenexSizesForModel(StringParameter selectedModel)
        {
            ConfigureFenlenexSizesForModel(selectedModel.Value);
        }




    }
}
