/*
 * Runs the main setup form's tab flow for the drive, actuator and motor. It decides which setup
 * tab still needs work. It gates the tuning filter and inertia controls on connection, rule-set
 * support and configuration state. It refreshes the selected tab's controls from the shared
 * DriveActuatorMotorAssembly instance whenever the main tab control is clicked. The isConfigured_
 * checks feed both NextTabNeedingAttention and isReadyToRumble, and isReadyToRumble in turn gates
 * tuning and sending settings to the drive. The remaining members pass their arguments unchanged
 * to underscore-prefixed implementations, and several controls share the same implementation.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using Dotnetrix.Controls;
using Microsoft.Win32;
using Fenlenex.ACSModel;
using ACSCommLink;
using TFUTCommon;

using Forms = System.Windows.Forms;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        #region Update server motor tunable
        /// <summary>
        /// Recomputes the enabled state, visibility and tooltip of the tuning filter toolbar
        /// button, its menu item and the reflected inertia panel from the current drive and
        /// configuration state.
        /// </summary>
        private void UpdateServoMotorTunable()
        {
            // Read once and reused in both flags, the decay override and the tooltip, so all of
            // them see the same connection state.
            bool drive_connected = DriveActuatorMotorAssembly.Instance.DriveConnected();
            // Every condition must hold. && stops at the first false one, so with no drive
            // connected none of the later checks run.
            bool filter_enabled = drive_connected &&
                DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Yes &&
                isConfigured_tabPageMotor() &&
                !monitorOnlyMode &&
                isReadyToRumble() &&
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed;
            // Same conditions as the filter except isReadyToRumble, so the inertia panel can show
            // once the motor tab is configured, before the later tabs are done.
            bool inertia_enabled = drive_connected &&
               DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Yes &&
               isConfigured_tabPageMotor() &&
               !monitorOnlyMode &&
               DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed;

            toolStripButtonTuningFilter.Enabled = filter_enabled;
            tuningFilterToolStripMenuItem.Enabled = filter_enabled;
            panelReflectedInertiaActuatorTab.Visible = inertia_enabled;

            // Decay-mode support overrides the result above. With a drive connected, the button
            // and menu item are enabled even when filter_enabled is false, for example in
            // monitor-only mode. The inertia panel is not affected by this override.
            if (DriveRuleSet.Instance.DecayTuningParameters == DriveRuleSet.Support.Yes && drive_connected)
            {
                toolStripButtonTuningFilter.Enabled = tuningFilterToolStripMenuItem.Enabled = true;
            }

            // Default text, kept whenever filter_enabled is true, even when decay mode is also
            // supported.
            string reason = "Servo Motor Tuning Filter";
            if (!filter_enabled)
            {
                // Decay support is tested second; after that the branches follow the order of the
                // conditions in filter_enabled, so the tooltip names the first condition that
                // fails. If no branch matches, the default text stays.
                if (!drive_connected)
                {
                    reason = "Tuning Filter Disabled - Drive Not Connected";
                }
                else if (DriveRuleSet.Instance.DecayTuningParameters == DriveRuleSet.Support.Yes)
                {
                    // Reached when a drive is connected and decay is supported. The override above
                    // has then enabled both controls, so this text labels an enabled button, not a
                    // disabled one.
                    reason = "Stepper Moter Decay Mode Tuning Filter";
                }
                else if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.No)
                {
                    reason = "Tuning Filter Disabled - Drive Does Not Support Tuning";
                }
                else if (!isConfigured_tabPageMotor())
                {
                    reason = "Tuning Filter Disabled - Motor Not Configured";
                }
                else if (monitorOnlyMode)
                {
                    reason = "Tuning Filter Disabled - Monitor Only Mode";
                }
                else if (!isReadyToRumble())
                {
                    reason = "Tuning Filter Disabled - Finish configuring drive for motion";
                }
                else if (!DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed)
                {
                    reason = "Tuning Filter Disabled - Motion Control Not Allowed";
                }
            }
            // Both controls share one text, just as their Enabled flags are always set together.
            toolStripButtonTuningFilter.ToolTipText = tuningFilterToolStripMenuItem.ToolTipText = reason;
        }
        #endregion
        #region Mark Tab Needing Attention
        /// <summary>
        /// Gives a tab the marker image at index 0 when it is the needy tab and clears it with -1
        /// otherwise. Calling it for each tab with the same needyTab leaves at most one tab marked,
        /// and a null needyTab clears them all.
        /// </summary>
        private void MarkTabNeedingAttention(TabPageEX tabPage, TabPageEX needyTab)
        {
            // The casts to object force a reference comparison, so any == overload on TabPageEX is
            // bypassed and only the same instance matches.
            tabPage.ImageIndex = (object)tabPage == (object)needyTab ? 0 : -1;
        }
        #endregion
        #region Next tab needing attention 
        /// <summary>
        /// Returns the first tab, in setup order, that is not configured, or null when all are.
        /// markedTab is set to the tab that gets the marker image. It is usually the returned tab,
        /// but the Home safety-warning rule can make the two differ.
        /// </summary>
        private TabPageEX NextTabNeedingAttention(out TabPageEX markedTab)
        {
            // Starts as null, so that after step 8 the Home safety warning is the only thing that
            // can already have set it before a later step.
            markedTab = null;

            // Step 1, Check Connection
            if (!isConfigured_tabPageDrive())
            {
                // markedTab is still null at each of steps 1 to 7, so these checks always pass
                // there. They only matter once step 8 may already have set it.
                if (markedTab == null) markedTab = tabPageDrive;
                return tabPageDrive;
            }

            // Step 2, Check actuator Selection
            if (!isConfigured_tabPageActuator())
            {
                if (markedTab == null) markedTab = tabPageActuator;
                return tabPageActuator;
            }

            // Step 3, Check motor selection
            if (!isConfigured_tabPageMotor())
            {
                if (markedTab == null) markedTab = tabPageMotor;
                return tabPageMotor;
            }

            // Step 4, Check Mode Selection
            if (!isConfigured_tabPageMode())
            {
                if (markedTab == null) markedTab = tabPageMode;
                return tabPageMode;
            }

            // Step 5, Check I/O Configuration
            if (!isConfigured_tabPageIO())
            {
                if (markedTab == null) markedTab = tabPageIO;
                return tabPageIO;
            }

            // Step 6, Check Fault Configuration
            if (!isConfigured_tabPageFault())
            {
                if (markedTab == null) markedTab = tabPageFault;
                return tabPageFault;
            }

            // Step 7, Safety Limits Configuration
            if (!isConfigured_tabPageSafetyLimits())
            {
                if (markedTab == null) markedTab = tabPageSafetyLimits;
                return tabPageSafetyLimits;
            }

            // Step 8, Configure Motion Parameters
            bool IsSafetyWarning = false;
            // Home is the one step whose check also reports a warning, and that warning marks Home
            // even when Home itself is configured.
            bool isHomeConfigured = isConfigured_tabPageHome(out IsSafetyWarning);
            // Example: if Home is configured but has a safety warning, and Mode Setup is not
            // configured, the method returns tabPageModeSetup but marks tabPageHome. With
            // everything configured it returns null and still marks Home.
            if (IsSafetyWarning && markedTab == null) markedTab = tabPageHome;
            if (!isHomeConfigured)
            {
                // markedTab is Home here only when the warning was set. An unconfigured Home with
                // no warning is returned while markedTab stays null.
                return tabPageHome;
            }

            // Step 9, Certain modes require import setup steps (Setup, Home, Fault Retry time)
            if (!isConfigured_tabPageModeSetup())
            {
                // The assignment is skipped when the Home warning has already set markedTab, which
                // is how the returned tab and the marked tab come to differ.
                if (markedTab == null) markedTab = tabPageModeSetup;
                return tabPageModeSetup;
            }

            // Nothing needs attention
            return null;
        }
        #endregion
        #region Is Consider Ready To Rumble 
        //******************************************************************
        // Purpose: Returns if TMI has enough info to allow setting a move
        //******************************************************************    
        private bool isReadyToRumble()
        {
            // Offline mode is tested first and short-circuits the rest, so the result is always
            // false offline. It repeats steps 1 to 7 of NextTabNeedingAttention and leaves out
            // Home and Mode Setup, so a move can be allowed before those two are done.
            return !_isOfflineMode &&
                isConfigured_tabPageDrive() &&
                isConfigured_tabPageActuator() &&
                isConfigured_tabPageMotor() &&
                isConfigured_tabPageMode() &&
                isConfigured_tabPageIO() &&
                isConfigured_tabPageFault() &&
                isConfigured_tabPageSafetyLimits();
        }
        #endregion
        #region Tab control click
        /// <summary>
        /// Runs on every click on the main tab control, not only when the tab changes, so clicking
        /// the current tab again also refreshes it. While online it claims host control and pushes
        /// settings when ready. It then refreshes the selected tab, updates tab enabling, stops
        /// motion outside Mode Setup and records a session waypoint.
        /// </summary>
        private void tabControlTMI_Click(object sender, EventArgs e)
        {
            // Save off some state
            if (!_isOfflineMode)
            {
                // Online with no drive connected, the handler returns here and nothing below runs:
                // no tab refresh, no motion stop and no waypoint. Offline the whole block is
                // skipped and the refresh goes ahead.
                if (!DriveActuatorMotorAssembly.Instance.DriveConnected())
                {
                    return;
                }
                if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                {
                    // Host control is only claimed when the assembly is not monitor-only.
                    DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                }

                // Send those settings to drive that are now established 
                if (isReadyToRumble())
                {
                    // Sent before the tab refresh below, on each click while isReadyToRumble
                    // holds. It is never reached offline, because isReadyToRumble is false there.
                    DriveActuatorMotorAssembly.Instance.SendSettingsToDrive();
                }
            }

            // Runs for every tab before the switch, so the per-tab code sees mode-select controls
            // that match the drive's current mode.
            UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
            // SelectedIndex is compared with MainTabName values cast to int, so the enum order
            // must match the order of the tab pages. A tab with no case gets only the common
            // steps.
            switch (((TabControl)tabControlTMI).SelectedIndex)
            {
                case (int)MainTabName.Communication:
                    updateNetworkAddressInfo();
                    updateBusVolatageInfo();
                    break;
                case (int)MainTabName.Actuator:
                    radioButtonActuatorOther.Checked = (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Other);
                    // With &&, IsRotary.Value is only read when the actuator type is Fenlenex.
                    // With the Other type, neither the linear nor the rotary button is checked
                    // from IsRotary.
                    radioButtonActuatorFenlenex.Checked = (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex) && !DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value;
                    radioButtonActuatorRotary.Checked = (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex) && DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value;
                    break;
                case (int)MainTabName.Motor:
                    updateMotorControlsFromModel();
                    configureStepperParameters();
                    configureMotionParameterControls();
                    break;
                case (int)MainTabName.Mode:
                    UpdateModeSelectConfigurationFromModel();
                    updateConfigurableIOControls();
                    break;
                case (int)MainTabName.IO:
                    // The IO tab refreshes only the configurable I/O controls, which the Mode case
                    // also refreshes after loading the mode selection.
                    updateConfigurableIOControls();
                    break;
                case (int)MainTabName.Fault:
                    UpdateLimitSwitchFaultControls();
                    UpdateFaultFeedbackErrorControls();
                    break;
                case (int)MainTabName.Limits:
                    configureMotionParameterControls();
                    UpdateHomeControls();
                    Validate_tabPageSafetyLimits();
                    break;
                case (int)MainTabName.Home:
                    UpdateHomeControls();
                    // Home and Limits both refresh the Home controls. On its own tab only the Home
                    // page is validated here, while Mode Setup validates both Home and the safety
                    // limits.
                    Validate_tabPageHome();
                    break;
                case (int)MainTabName.ModeSetup:
                    // Layout stays suspended for the whole Mode Setup refresh. No path inside
                    // returns early, the error-message path included, so each one reaches the
                    // ResumeLayout below.
                    this.SuspendLayout();
                    Validate_tabPageSafetyLimits();
                    Validate_tabPageHome();
                    updateConfigurableIOControls();
                    // The mode branches are tried in order: indexed or pneumatic first, then
                    // analog, then network. In any other mode only the validations, the I/O
                    // refresh and the motion manager run, and monitorCurrentMove_ keeps its old
                    // value.
                    if (isDriveModeIndexedOrPneumatic())
                    {
                        // The Enter handler is called directly with a null sender and null args.
                        // It runs before the binding data is set up and the move controls are
                        // filled.
                        tabPageModeSetup_Enter(null, null);
                        InitializeModeSetupBindData();
                        updateIndexedMoveControls();
                        // The label is reset here because the network branch below renames the
                        // same radio button after the network type.
                        radioButtonDigitalInputControlled.Text = "Digital Input Controlled";

                        // Indexed and pneumatic modes enable it on connection alone. The UDP
                        // restriction applies only in the network branch.
                        radioButtonDigitalInputControlled.Enabled = DriveActuatorMotorAssembly.Instance.DriveConnected();
                        tabControlModeSetupTop.SelectedTab = tabPageModeSetupTopIndex;
                        // Only the network branch sets this to true. The indexed, pneumatic and
                        // analog setups turn it off.
                        monitorCurrentMove_ = false;
                    }
                    else if (isDriveModeAnalog())
                    {
                        // Check for presence of analog settings:
                        AnalogInputSettings analogIn = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
                        AnalogOutputSettings analogOut = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

                        // Offline, availability is not checked and the analog page is always
                        // shown. Online, at least one of the analog input or output must be
                        // available.
                        if (_isOfflineMode || analogIn.isAvailable() || analogOut.isAvailable())
                        {
                            if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                            {
                                // Default to software mode:
                                radioButtonAnalogPosSoftwareControlled.Checked = true;
                                // Hardware-controlled analog position needs a connected drive.
                                // Software control is selected before this line, so the default
                                // does not depend on the connection.
                                radioButtonAnalogPosHardwareControlled.Enabled = DriveActuatorMotorAssembly.Instance.DriveConnected();
                            }

                            // Set I/O monitoring checkbox to false and then simulate click to mimimize bus traffic:
                            checkBoxSimulateAnalogInput.Checked = false;
                            // Setting Checked to false raises CheckedChanged only if it was true
                            // before, so the handler is called directly to make sure simulation is
                            // switched off in either case.
                            checkBoxSimulateAnalogInput_CheckedChanged(null, null);
                            UpdateModeSetupAnalogPositionControls();
                            tabControlModeSetup.SelectedTab = tabPageAnalogPosition;
                        }
                        else
                        {
                            // The message is shown while layout is suspended. Afterwards the
                            // branch still clears monitorCurrentMove_, and layout is resumed
                            // below.
                            System.Windows.Forms.MessageBox.Show("Drive does not support Analog I/O", "ERROR");
                        }

                        monitorCurrentMove_ = false;
                    }
                    else if (isDriveModeNetworkControlled())
                    {
                        // Unlike the indexed branch, this one refreshes the drive mode controls
                        // from the model and sets up the binding data after the move controls are
                        // filled.
                        tabPageModeSetup_Enter(null, null);
                        updateDriveModeControlsFromModel();
                        updateIndexedMoveControls();
                        InitializeModeSetupBindData();
                        // True disables the radio button, as applied below.
                        bool disableDigitalInputControlled = false;
                        // Each case renames the radio button after the network in use. The four
                        // Ethernet-based networks disable it only when the link is Ethernet, the
                        // session is online and the rule set lacks UDP plus network control
                        // support.
                        switch (DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType)
                        {
                            case Drive.ACSNetworkType.EthernetIP:
                                radioButtonDigitalInputControlled.Text = "EtherNet/IP Controlled";
                                if ((ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.Ethernet) &&
                                    (!_isOfflineMode) &&
                                    (DriveRuleSet.Instance.UdpAndNetworkControlSupport == DriveRuleSet.Support.No))
                                {
                                    // Example: an EtherNet/IP drive on an online Ethernet link
                                    // without that support shows "EtherNet/IP Controlled (N/A in
                                    // UDP mode)" and is disabled.
                                    radioButtonDigitalInputControlled.Text += " (N/A in UDP mode)";
                                    disableDigitalInputControlled = true;
                                }

                                break;
                            case Drive.ACSNetworkType.ModbusTCP:
                                radioButtonDigitalInputControlled.Text = "Modbus TCP Controlled";
                                if ((ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.Ethernet) &&
                                    (!_isOfflineMode) &&
                                    (DriveRuleSet.Instance.UdpAndNetworkControlSupport == DriveRuleSet.Support.No))
                                {
                                    radioButtonDigitalInputControlled.Text += " (N/A in UDP mode)";
                                    disableDigitalInputControlled = true;
                                }
                                break;
                            case Drive.ACSNetworkType.PROFINET:
                                radioButtonDigitalInputControlled.Text = "PROFINET Controlled";
                                if ((ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.Ethernet) &&
                                    (!_isOfflineMode) &&
                                    (DriveRuleSet.Instance.UdpAndNetworkControlSupport == DriveRuleSet.Support.No))
                                {
                                    radioButtonDigitalInputControlled.Text += " (N/A in UDP mode)";
                                    disableDigitalInputControlled = true;
                                }
                                break;
                            case Drive.ACSNetworkType.EtherCAT:
                                radioButtonDigitalInputControlled.Text = "EtherCAT Controlled";
                                if ((ACSLinkManager.Instance.CurrentLinkType == ACSLinkManager.LinkSelectionType.Ethernet) &&
                                    (!_isOfflineMode) &&
                                    (DriveRuleSet.Instance.UdpAndNetworkControlSupport == DriveRuleSet.Support.No))
                                {
                                    radioButtonDigitalInputControlled.Text += " (N/A in UDP mode)";
                                    disableDigitalInputControlled = true;
                                }
                                break;
                            case Drive.ACSNetworkType.ModbusRTU:
                                // Modbus RTU has no UDP check, so its button stays enabled
                                // whenever a drive is connected.
                                radioButtonDigitalInputControlled.Text = "Modbus RTU Controlled";
                                break;
                            default:
                                // An unrecognised network type also leaves the button enabled when
                                // a drive is connected.
                                radioButtonDigitalInputControlled.Text = "Unknown";
                                break;
                        }

                        // Enabled needs both a connected drive and no UDP restriction. The flag
                        // can only narrow the connection check, never widen it.
                        radioButtonDigitalInputControlled.Enabled = DriveActuatorMotorAssembly.Instance.DriveConnected() && !disableDigitalInputControlled;

                        tabControlModeSetupTop.SelectedTab = tabPageModeSetupEthernet;
                        // This is the only branch that turns move monitoring on.
                        monitorCurrentMove_ = true;
                    }

                    if (!_isOfflineMode)
                    {
                        // Shown only online, for every mode, after the per-mode setup has run.
                        ShowMotionManager();
                    }
                    this.ResumeLayout();
                    break;
            }

            // Runs for every tab, offline included, once the per-tab refresh is done.
            UpdateMainTabsEnabled();

            // Stop any motion when leaving the mode setup tab
            if (((TabControl)tabControlTMI).SelectedIndex != (int)MainTabName.ModeSetup)
            {
                // Because this runs on each click, any click that leaves a tab other than Mode
                // Setup selected stops the sequencer, whether or not a move is running.
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
            }

            // A waypoint is added on every click that gets past the early return, whether or not
            // the tab changed.
            Session.AddWaypoint(DriveActuatorMotorAssembly.Instance, SessionWaypoint.WaypointType.Automatic);
        }
        #endregion

        #region Is Drive Mode
        /// <summary>
        /// Each helper reads the mode from the drive model at call time, so the result always
        /// follows the current ModeSelectType.
        /// </summary>
        private bool isDriveModeIndexed()
        {
            return isModeSelectIndexed(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
        }

        private bool isDriveModePneumatic()
        {
            return isModeSelectPneumatic(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
        }

        private bool isDriveModeIndexedOrPneumatic()
        {
            // True for either indexed or pneumatic mode. The Mode Setup refresh uses it to send
            // both modes through one setup path.
            return isDriveModeIndexed() || isDriveModePneumatic();
        }

        private bool isDriveModeIndexer()
        {
            // Compares against the two indexer values directly instead of going through an
            // isModeSelect helper, and the network indexer value counts too.
            return (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.Indexer) ||
                   (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.IndexerNetwork);
        }

        private bool isDriveModeNetworkIndexer()
        {
            // Needs both a network-controlled mode and rule-set support. && skips the support
            // check when the mode is not network-controlled.
            return isDriveModeNetworkControlled() &&
                DriveRuleSet.Instance.NetworkIndexerSupport == DriveRuleSet.Support.Yes;
        }

        private bool isDriveModeAnalog()
        {
            return isModeSelectAnalog(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
        }

        private bool isDriveModeNetworkControlled()
        {
            return isModeSelectNetworkControlled(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
        }
        #endregion
        #region Tab control method delegates

        /// <summary>
        /// Each handler below passes its sender and event args unchanged to an underscore-prefixed
        /// implementation, so any change in behaviour belongs in the implementation rather than
        /// here.
        /// </summary>
        private void tabControlCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {
            _tabControlCommunication_SelectedIndexChanged(sender, e);
        }

        private void comboBoxRS232Port_MouseDown(object sender, MouseEventArgs e)
        {
            _comboBoxRS232Port_MouseDown(sender, e);
        }

        private void comboBoxRS232Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxRS232Port_SelectedIndexChanged(sender, e);
        }

        private void comboBoxRS232Port_DropDownClosed(object sender, EventArgs e)
        {
            _comboBoxRS232Port_DropDownClosed(sender, e);
        }

        private void buttonDriveEthernetConfig_Click(object sender, EventArgs e)
        {
            _buttonDriveEthernetConfig_Click(sender, e);
        }

        private void buttonDriveConnect_Click(object sender, EventArgs e)
        {
            _buttonDriveConnect_Click(sender, e);
        }

        private void textBoxDriveName_TextChanged(object sender, EventArgs e)
        {
            _textBoxDriveName_TextChanged(sender, e);
        }

        private void checkBoxMonitorOnly_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxMonitorOnly_CheckedChanged(sender, e);
        }

        private void checkBoxMonitorOnlyEthernet_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxMonitorOnlyEthernet_CheckedChanged(sender, e);
        }

		private void comboBoxBusVoltage_SelectedIndexChanged(object sender, EventArgs e)
		{
			_comboBoxBusVoltage_SelectedIndexChanged(sender, e);
		}
		#endregion

        #region Actuator Tab Method Delegates
        /// <summary>
        /// Routes to the inertia implementation, whose name lacks the tab suffix. The control on
        /// this tab reaches it only through this forwarder.
        /// </summary>
        private void numericUpDownInertiaActuatorTab_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownInertia_ValueChanged(sender, e);
        }

        private void tabPageActuator_Enter(object sender, EventArgs e)
        {
            _tabPageActuator_Enter(sender, e);
        }

        private void radioButtonActuatorFenlenex_Click(object sender, EventArgs e)
        {
            _radioButtonActuatorFenlenex_Click(sender, e);
        }

        private void comboBoxActuatorFenlenexModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorFenlenexModel_SelectedIndexChanged(sender, e);
        }

        private void comboBoxActuatorFenlenexSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorFenlenexSize_SelectedIndexChanged(sender, e);
        }

        private void comboBoxConfigScrewNut_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxConfigScrewNut_SelectedIndexChanged(sender, e);
        }

        private void comboBoxActuatorFenlenexUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorFenlenexUnits_SelectedIndexChanged(sender, e);
        }

        private void numericUpDownConfigStroke_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownConfigStroke_ValueChanged(sender, e);
        }

        private void comboBoxConfigMotorMount_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxConfigMotorMount_SelectedIndexChanged(sender, e);
        }

        private void comboBoxConfigMotorOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxConfigMotorOption_SelectedIndexChanged(sender, e);
        }

        private void radioButtonActuatorOther_Click(object sender, EventArgs e)
        {
            _radioButtonActuatorOther_Click(sender, e);
        }

        private void textBoxActuatorOtherDescription_TextChanged(object sender, EventArgs e)
        {
            _textBoxActuatorOtherDescription_TextChanged(sender, e);
        }

        private void comboBoxActuatorOtherModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorOtherModel_SelectedIndexChanged(sender, e);
        }

        private void buttonActuatorOtherEdit_Click(object sender, EventArgs e)
        {
            _buttonActuatorOtherEdit_Click(sender, e);
        }

        private void buttonActuatorOtherDelete_Click(object sender, EventArgs e)
        {
            _buttonActuatorOtherDelete_Click(sender, e);
        }

        private void buttonActuatorOtherNew_Click(object sender, EventArgs e)
        {
            _buttonActuatorOtherNew_Click(sender, e);
        }

        /// <summary>
        /// The handler name and the target name differ: this button reaches the "new based on
        /// Fenlenex" implementation.
        /// </summary>
        private void buttonActuatorOtherNewFromFenlenex_Click(object sender, EventArgs e)
        {
            _buttonActuatorOtherNewBasedOnFenlenex_Click(sender, e);
        }

        /// <summary>
        /// The copy button forwards to the "new based on other actuator" implementation, so copying
        /// and creating from an existing actuator share one path.
        /// </summary>
        private void buttonOtherActuatorCopy_Click(object sender, EventArgs e)
        {
            _buttonActuatorOtherNewBasedOnOtherActuator_Click(sender, e);
        }

        /// <summary>
        /// Owner-draw handler. It forwards the DrawItemEventArgs, including its graphics and
        /// bounds, exactly as received.
        /// </summary>
        private void comboBoxActuatorFenlenexMotorOption_DrawItem(object sender, DrawItemEventArgs e)
        {
            _comboBoxActuatorFenlenexMotorOption_DrawItem(sender, e);
        }

        private void radioButtonActuatorRotary_Click(object sender, EventArgs e)
        {
            _radioButtonActuatorRotary_Click(sender, e);
        }

        private void comboBoxActuatorRotaryModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorRotaryModel_SelectedIndexChanged(sender, e);
        }

        private void comboBoxActuatorRotaryMotorMount_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorRotaryMotorMount_SelectedIndexChanged(sender, e);
        }

        private void comboBoxActuatorRotaryMotorOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxActuatorRotaryMotorOption_SelectedIndexChanged(sender, e);
        }

        private void comboBoxActuatorRotaryMotorOption_DrawItem(object sender, DrawItemEventArgs e)
        {
            _comboBoxActuatorRotaryMotorOption_DrawItem(sender, e);
        }

        private void comboBoxActuatorRotaryMotorOption_DropDownClosed(object sender, EventArgs e)
        {
            _comboBoxActuatorRotaryMotorOption_DropDownClosed(sender, e);
        }
        #endregion

        #region Motor Tab Method Delegates
        /// <summary>
        /// Every motor tab forwarder maps one-to-one onto the implementation of the same name with
        /// an underscore, except the servo reverse checkbox below.
        /// </summary>
        private void radioButtonMotorFenlenex_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonMotorFenlenex_CheckedChanged(sender, e);
        }

        private void radioButtonMotor3rdParty_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonMotor3rdParty_CheckedChanged(sender, e);
        }

        private void comboBoxStepperMotorModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxStepperMotorModel_SelectedIndexChanged(sender, e);
        }

        private void buttonStepperMotorNew_Click(object sender, EventArgs e)
        {
            _buttonStepperMotorNew_Click(sender, e);
        }

        private void buttonStepperMotorEdit_Click(object sender, EventArgs e)
        {
            _buttonStepperMotorEdit_Click(sender, e);
        }

        private void buttonStepperMotorDelete_Click(object sender, EventArgs e)
        {
            _buttonStepperMotorDelete_Click(sender, e);
        }

        private void buttonStepperMotorCopy_Click(object sender, EventArgs e)
        {
            _buttonStepperMotorCopy_Click(sender, e);
        }

        private void buttonServoMotorNew_Click(object sender, EventArgs e)
        {
            _buttonServoMotorNew_Click(sender, e);
        }

        private void buttonServoMotorEdit_Click(object sender, EventArgs e)
        {
            _buttonServoMotorEdit_Click(sender, e);
        }

        private void buttonServoMotorDelete_Click(object sender, EventArgs e)
        {
            _buttonServoMotorDelete_Click(sender, e);
        }

        private void buttonServoMotorCopy_Click(object sender, EventArgs e)
        {
            _buttonServoMotorCopy_Click(sender, e);
        }

        private void checkBoxMotorReverse_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxMotorReverse_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Forwards to the stepper reverse handler above rather than to an implementation directly,
        /// so both reverse checkboxes end in _checkBoxMotorReverse_CheckedChanged, with this
        /// checkbox as the sender.
        /// </summary>
        private void checkboxServoMotorReverse_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxMotorReverse_CheckedChanged(sender, e);
        }

        private void comboBoxServoMotorModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxServoMotorModel_SelectedIndexChanged(sender, e);
        }
        #endregion

        #region Mode Select Tab Method Delegates
        /// <summary>
        /// Every mode select forwarder maps one-to-one onto the implementation of the same name.
        /// </summary>
        private void radioButtonIndexMove_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonIndexMove_CheckedChanged(sender, e);
        }

        private void comboBoxIndexMoveNumPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxIndexMoveNumPositions_SelectedIndexChanged(sender, e);
        }

        private void numericUpDownModbusRTUDeviceId_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownModbusRTUDeviceId_ValueChanged(sender, e);
        }

        private void comboBoxModbusRTUBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxModbusRTUBaud_SelectedIndexChanged(sender, e);
        }

        private void labelModbusRTUDeviceIDOrIPAddr_Click(object sender, EventArgs e)
        {
            _labelModbusRTUDeviceIDOrIPAddr_Click(sender, e);
        }

        private void radioButtonAnalogPosition_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonAnalogPosition_CheckedChanged(sender, e);
        }

        private void radioButtonNetworkControl_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonNetworkControl_CheckedChanged(sender, e);
        }

        private void radioButtonPneumaticMode_CheckedChanged(object sender, EventArgs e)
        {
            _radioButtonPneumaticMode_CheckedChanged(sender, e);
        }

        private void comboBoxPneumaticMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxPneumaticMode_SelectedIndexChanged(sender, e);
        }
        #endregion
        #region IO Setup Tab Method Delegates
        /// <summary>
        /// Each input and output combo box has its own implementation, not one shared
        /// implementation that tells them apart by sender.
        /// </summary>
        private void comboBoxAnalogIOUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxAnalogIOUnits_SelectedIndexChanged(sender, e);
        }

        private void comboBoxAnalogIOMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxAnalogIOMode_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput1_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput2_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput3_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput4_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput5_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput5_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput6_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput6_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput7_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput7_SelectedIndexChanged(sender, e);
        }

        private void comboBoxInput8_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxInput8_SelectedIndexChanged(sender, e);
        }

        private void checkBoxIndexerOnPowerup_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxIndexerOnPowerup_CheckedChanged(sender, e);
        }

        private void checkBoxUpdatePneumMove_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxUpdatePneumMove_CheckedChanged(sender, e);
        }

        private void comboBoxOutput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxOutput1_SelectedIndexChanged(sender, e);
        }

        private void comboBoxOutput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxOutput2_SelectedIndexChanged(sender, e);
        }

        private void comboBoxOutput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxOutput3_SelectedIndexChanged(sender, e);
        }

        private void comboBoxOutput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            _comboBoxOutput4_SelectedIndexChanged(sender, e);
        }

        private void numericUpDownDigitalDebouncing_ValueChanged(object sender, EventArgs e)
        {
            _numericUpDownDigitalDebouncing_ValueChanged(sender, e);
        }
        #endregion
        #region Safety Limits Tab Method Delegates
        /// <summary>
        /// The safety limit controls pass their decimal updatedValue through untouched, together
        /// with the sender.
        /// </summary>
        private void tabPageSafetyLimits_Enter(object sender, EventArgs e)
        {
            _tabPageSafetyLimits_Enter(sender, e);
        }

        private void checkBoxMotionEndpointCorrection_CheckedChanged(object sender, EventArgs e)
        {
            _checkBoxMotionEndpointCorrection_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Most numeric limits share _controlNumericConfigSafetyLimits_ValueUpdated. Since every
        /// one passes the same kind of value, the sender is the only argument that tells them
        /// apart.
        /// </summary>
        private void controlNumericConfigPositionError_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigMaxVel_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigMaxAccelDecel_ValueUpdated(object sender, decimal updatedValue)
        {
            // Max accel/decel is the one numeric limit with its own implementation instead of the
            // shared one.
            _controlNumericConfigMaxAccelDecel_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigInPosition_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigSettleTime_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigForceSettleTime_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigHoldingCurrent_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigPeakCurMax_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigContCurrentMax_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigPeakCurDuration_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericConfigVelocityError_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        /// <summary>
        /// The scroll-limit controls for the two software limits and the positive zone share an
        /// implementation that is separate from the one used by the plain numeric limits.
        /// </summary>
        private void controlNumericScrollLimitConfigPosSoftwareLimit_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericScrollLimitConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericScrollLimitConfigNegSoftwareLimit_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericScrollLimitConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void controlNumericScrollLimitConfigPosZone_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericScrollLimitConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }
        #endregion
    }
}
