/*
 * Lets the user edit the drive's digital I/O assignments, operating mode, RS-485 and Ethernet
 * network settings and analog I/O options. Each control event writes its value into the shared
 * model at DriveActuatorMotorAssembly.Instance.Drive. It then calls the form's refresh methods so
 * that dependent controls, the digital I/O monitor labels, limit switch and home controls and the
 * enabled tabs follow the new model. DriveRuleSet.Instance decides which inputs and outputs can be
 * configured and when Home on Powerup is switched on. Two maps link display text to configuration
 * enum values: handlers look up forward, and the two ToString helpers look up in reverse. The
 * flags silenceIndexerUpdateConfig and _numericUpDownMinMaxUpdateInProgress each suppress part of
 * this chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace IxbeVik
{
    public partial class FormIxbeVik
    {
        /// <summary>
        /// Reverse lookup from an input configuration value to its display text by scanning every
        /// map entry in order. If several keys share the value, the first one found wins. A value
        /// absent from the map yields "???" rather than an exception.
        /// </summary>
        private string inputConfigSettingToString(ACSCommAPI.DigitalInputConfiguration val)
        {
            foreach (KeyValuePair<string, ACSCommAPI.DigitalInputConfiguration> pair in digitalInputConfigMap)
            {
                if (pair.Value == val) {
                    return pair.Key;
                }
            }

            return "???";
        }
        /// <summary>
        /// Reverse lookup for output configurations, with the same first-match rule and the same
        /// "???" result as the input version when no key maps to the value.
        /// </summary>
        private string outputConfigSettingToString(ACSCommAPI.DigitalOutputConfiguration val)
        {
            foreach (KeyValuePair<string, ACSCommAPI.DigitalOutputConfiguration> pair in digitalOutputConfigMap)
            {
                if (pair.Value == val)
                {
                    return pair.Key;
                }
            }

            return "???";
        }

        /// <summary>
        /// Refreshes the indexer configuration form only when three things hold: the rule set
        /// supports indexing, the drive's mode is INDEXER or INDEX_5_BIT, and the form has been
        /// created and not yet disposed. In every other case nothing happens, so it can be called
        /// freely after any I/O change.
        /// </summary>
        private void updateIndexerConfig()
        {
            if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
            {
                if ((DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.INDEXER) ||
                    (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.INDEX_5_BIT))
                {
                    if ((_formIndexerConfig != null) && // if initialized
                        (_formIndexerConfig.IsDisposed == false)) // and open
                    {
                        _formIndexerConfig.UpdateAll();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current combo box texts into the digital I/O monitor form as labels for the
        /// configurable pins. Inputs 1-4 and outputs 1-2 are only touched when supported and are
        /// left unchanged otherwise. Inputs 5-8 and outputs 3-4 are explicitly marked as not
        /// configurable when their group is unsupported.
        /// </summary>
        private void updateFormMonitorDigitalIOLabels()
        {
            if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
            {
                _formMonitorDigitalIO.SetConfigurableInput(1, comboBoxInput1.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(2, comboBoxInput2.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(3, comboBoxInput3.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(4, comboBoxInput4.Text, true);
            }
            if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
            {
                _formMonitorDigitalIO.SetConfigurableInput(5, comboBoxInput5.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(6, comboBoxInput6.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(7, comboBoxInput7.Text, true);
                _formMonitorDigitalIO.SetConfigurableInput(8, comboBoxInput8.Text, true);
            }
            else
            {
                _formMonitorDigitalIO.SetConfigurableInput(5, "Not Configurable", false);
                _formMonitorDigitalIO.SetConfigurableInput(6, "Not Configurable", false);
                _formMonitorDigitalIO.SetConfigurableInput(7, "Not Configurable", false);
                _formMonitorDigitalIO.SetConfigurableInput(8, "Not Configurable", false);
            }
            if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
            {
                _formMonitorDigitalIO.SetConfigurableOutput(1, comboBoxOutput1.Text, true);
                _formMonitorDigitalIO.SetConfigurableOutput(2, comboBoxOutput2.Text, true);
            }
            if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
            {
                _formMonitorDigitalIO.SetConfigurableOutput(3, comboBoxOutput3.Text, true);
                _formMonitorDigitalIO.SetConfigurableOutput(4, comboBoxOutput4.Text, true);
            }
            else
            {
                _formMonitorDigitalIO.SetConfigurableOutput(3, "Not Configurable", false);
                _formMonitorDigitalIO.SetConfigurableOutput(4, comboBoxOutput4.Text, false);
            }
            // Passes the debounce model value together with the numeric control and its units
            // label to InitializeFromModel, so the debounce display is refreshed on every label
            // update.
            InitializeFromModel(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigitalInputDebounce, numericUpDownDigitalDebouncing, labelUnitsDigitalDebouncing);
        }

        /// <summary>
        /// Empties the item lists of all twelve digital I/O combo boxes (eight inputs, four
        /// outputs).
        /// </summary>
        private void clearFormDigitalIOControls()
        {
            List<ComboBox> cbList = new List<ComboBox>() { comboBoxInput1, comboBoxInput2, comboBoxInput3, comboBoxInput4, comboBoxInput5, comboBoxInput6, comboBoxInput7, comboBoxInput8, comboBoxOutput1, comboBoxOutput2, comboBoxOutput3, comboBoxOutput4 };
            foreach(ComboBox cb in cbList)
            {
                cb.Items.Clear();
            }
        }

        /// <summary>
        /// While _numericUpDownMinMaxUpdateInProgress is set, value changes on the debounce control
        /// are neither written to the model nor passed on to the dependent refreshes.
        /// </summary>
        private void _numericUpDownDigitalDebouncing_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigitalInputDebounce.Value = numericUpDownDigitalDebouncing.Value;
                updateConfigurableIOControls();
                updateFormMonitorDigitalIOLabels();
                UpdateLimitSwitchFaultControls();
            }
        }

        /// <summary>
        /// Stores the checkbox state in the model first, because the Home on Powerup rule below
        /// reads the model value and not the control.
        /// </summary>
        private void _checkBoxIndexerOnPowerup_CheckedChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value = checkBoxIndexerOnPowerup.Checked;

            if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value == true) 
            {
                // Home on Powerup is forced on only when rotary moves are unsupported and the rule
                // set says indexer on powerup requires homing. The message is shown only if the
                // setting was off. Unchecking the box never clears it again.
                if ((DriveRuleSet.Instance.RotaryMoveSupport != DriveRuleSet.Support.Supported) && (DriveRuleSet.Instance.IndexerOnPowerupRequiresHomeSupport == DriveRuleSet.Support.Supported)) 
                {
                    if (DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp == false) 
                    {
                        MessageBox.Show( "Indexer on Powerup (Non-Rotary) requires Home on Powerup.  Home on Powerup has been enabled.  Switching modes will not reset this setting.  It must be manually reset in the Homing tab.", "Information - Home on Powerup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = true;
                }
            }

            // After the model changes, the I/O controls, monitor labels, limit switch and home
            // controls and the enabled tabs are refreshed so they match the new indexer and home
            // settings.
            updateConfigurableIOControls();

            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateHomeControls();
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// Writes the pneumatic-move-after-home flag into the model, then refreshes the I/O
        /// controls, labels and tabs that may depend on it.
        /// </summary>
        private void _checkBoxUpdatePneumMove_CheckedChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.PneumaticMoveAfterHome.Value = checkBoxUpdatePneumMove.Checked;

            updateConfigurableIOControls();

            updateFormMonitorDigitalIOLabels();
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// The selected text must be a key of digitalInputConfigMap, because it is used as the
        /// lookup key without a prior ContainsKey check. The other seven input handlers follow the
        /// same pattern for their own pin.
        /// </summary>
        private void _comboBoxInput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1 = digitalInputConfigMap[comboBoxInput1.Text];
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            // When silenceIndexerUpdateConfig is set, the model and the main controls are still
            // updated, but the indexer configuration form is not refreshed.
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn2.
        /// </summary>
        private void _comboBoxInput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2 = (digitalInputConfigMap[comboBoxInput2.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn3.
        /// </summary>
        private void _comboBoxInput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3 = (digitalInputConfigMap[comboBoxInput3.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn4.
        /// </summary>
        private void _comboBoxInput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4 = (digitalInputConfigMap[comboBoxInput4.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn5.
        /// </summary>
        private void _comboBoxInput5_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5 = (digitalInputConfigMap[comboBoxInput5.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn6.
        /// </summary>
        private void _comboBoxInput6_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6 = (digitalInputConfigMap[comboBoxInput6.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn7.
        /// </summary>
        private void _comboBoxInput7_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7 = (digitalInputConfigMap[comboBoxInput7.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Same sequence as input 1, applied to DigIn8.
        /// </summary>
        private void _comboBoxInput8_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8 = (digitalInputConfigMap[comboBoxInput8.Text]);
            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateLimitSwitchFaultControls();
            UpdateMainTabsEnabled();
            if (!silenceIndexerUpdateConfig)
            {
                updateIndexerConfig();
            }
        }
        /// <summary>
        /// Unlike the input handlers, the output handlers check that the text is a key before
        /// assigning it. Unknown text leaves DigOut1 unchanged, but the refreshes still run.
        /// </summary>
        private void _comboBoxOutput1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (digitalOutputConfigMap.ContainsKey(comboBoxOutput1.Text))
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut1 = digitalOutputConfigMap[comboBoxOutput1.Text];
                // Picking BRAKE marks the brake settings control as using a brake output. Picking
                // any other value does not clear that flag in this handler.
                if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut1 == ACSCommAPI.DigitalOutputConfiguration.BRAKE)
                {
                    controlBrakeSettingsUser.BrakeOutput = true;
                }
            }

            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateMainTabsEnabled();
        }
        /// <summary>
        /// Same guarded assignment and brake rule as output 1, applied to DigOut2.
        /// </summary>
        private void _comboBoxOutput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (digitalOutputConfigMap.ContainsKey(comboBoxOutput2.Text))
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut2 = digitalOutputConfigMap[comboBoxOutput2.Text];
                if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut2 == ACSCommAPI.DigitalOutputConfiguration.BRAKE)
                {
                    controlBrakeSettingsUser.BrakeOutput = true;
                }
            }

            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateMainTabsEnabled();
        }
        /// <summary>
        /// Same guarded assignment and brake rule as output 1, applied to DigOut3.
        /// </summary>
        private void _comboBoxOutput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (digitalOutputConfigMap.ContainsKey(comboBoxOutput3.Text))
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut3 = digitalOutputConfigMap[comboBoxOutput3.Text];
                if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut3 == ACSCommAPI.DigitalOutputConfiguration.BRAKE)
                {
                    controlBrakeSettingsUser.BrakeOutput = true;
                }
            }

            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateMainTabsEnabled();
        }
        /// <summary>
        /// Same guarded assignment and brake rule as output 1, applied to DigOut4.
        /// </summary>
        private void _comboBoxOutput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (digitalOutputConfigMap.ContainsKey(comboBoxOutput4.Text))
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut4 = digitalOutputConfigMap[comboBoxOutput4.Text];
                if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut4 == ACSCommAPI.DigitalOutputConfiguration.BRAKE)
                {
                    controlBrakeSettingsUser.BrakeOutput = true;
                }
            }

            updateConfigurableIOControls();
            updateFormMonitorDigitalIOLabels();
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// Has two separate results. As a side effect, it enables the operating mode group and
        /// hides the label when editing is allowed, meaning the host is in control with the drive
        /// disabled, or the form is offline. Its return value only says whether a mode is set at
        /// all: true unless ModeSelectType is Undefined.
        /// </summary>
        private bool isConfigured_tabPageMode()
        {
            bool configured = ((DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl == true) && (DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled == false)) || _isOfflineMode == true;

            // The label is cleared first because both reasons below append to it. With the host
            // not in control and the drive enabled, both lines appear, one after the other.
            labelModeConfigured.Text = string.Empty;
            if (configured)
            {
                groupBoxOperatingMode.Enabled = true;
                labelModeConfigured.Visible = false;
            }
            else
            {
                if (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl == false)
                {
                    labelModeConfigured.Text = "Drive must be in Software Control to modify Mode\r\n";
                }
                if (DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled == true)
                {
                    labelModeConfigured.Text += "Drive must be disabled in order to modify Mode\r\n";
                }
                groupBoxOperatingMode.Enabled = false;
                labelModeConfigured.Visible = true;
            }

            bool modeConfigured = true;
            if ((ACSCommAPI.ModeSelectType)DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.Undefined)
            {
                modeConfigured = false;
            }
            return modeConfigured;
        }

        /// <summary>
        /// Makes the index setup tab the only enabled mode setup tab and selects it. It then
        /// refreshes the configurable I/O controls and the mode-dependent controls. Index move,
        /// network control and pneumatic mode all share this step.
        /// </summary>
        private void SelectTabPageIndexSetup()
        {
            tabPageIndexSetup.Enabled = true;
            tabPageAnalogPosition.Enabled = false;
            tabControlModeSetup.SelectedTab = tabPageIndexSetup;
            updateConfigurableIOControls();
            UpdateModeSetupDependentControls();
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well as the one being checked.
        /// The guard lets only the newly checked button act.
        /// </summary>
        private void _radioButtonIndexMove_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonIndexMove.Checked)
            {
                // A position count is chosen by default (the first entry) before the model is
                // updated from the GUI, so UpdateDriveModeSelectFromGUI never sees an empty
                // selection here.
                if (comboBoxIndexMoveNumPositions.SelectedIndex == -1)
                {
                    comboBoxIndexMoveNumPositions.SelectedIndex = 0;
                }
                // The order matters: the model mode is set from the GUI, then the dependent
                // controls are refreshed from that model mode, the mode setup table is checked,
                // and finally the tab is switched.
                UpdateDriveModeSelectFromGUI();
                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                VerifyModeSetupTable();
                SelectTabPageIndexSetup();
            }
        }

        /// <summary>
        /// Changing the position count repeats the model update and the tab selection but skips
        /// VerifyModeSetupTable, which the radio button handler does call.
        /// </summary>
        private void _comboBoxIndexMoveNumPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDriveModeSelectFromGUI();
            UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
            SelectTabPageIndexSetup();
        }

        /// <summary>
        /// Only the four Ethernet-based network types react to a click. After
        /// handleEthernetConfiguration runs, the label is rewritten from the model's IP address.
        /// For any other network type the click does nothing.
        /// </summary>
        private void _labelModbusRTUDeviceIDOrIPAddr_Click(object sender, EventArgs e)
        {
            Drive.ACSNetworkType networkType = DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType;
            switch (networkType)
            {
                // Ethernet types
                case Drive.ACSNetworkType.EthernetIP:
                case Drive.ACSNetworkType.ModbusTCP:
                case Drive.ACSNetworkType.ACSNT_ETHERNET_UDP_ASCII:
                case Drive.ACSNetworkType.PROFINET:
                    handleEthernetConfiguration();
                    labelModbusRTUDeviceIDOrIPAddr.Text = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.ToString();
                    break;
            }

        }

        /// <summary>
        /// The device ID is written only when the drive uses RS-485. The decimal control value is
        /// cast to long, so any fractional part is dropped.
        /// </summary>
        private void _numericUpDownModbusRTUDeviceId_ValueChanged(object sender, EventArgs e)
        {
            Drive.ACSNetworkType networkType = DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType;
            // RS485 types
            if (networkType == Drive.ACSNetworkType.ACSNT_RS485)
            {
                DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusID.Value = (long)numericUpDownModbusRTUDeviceId.Value;
            }
        }

        private void _comboBoxModbusRTUBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            Drive.ACSNetworkType networkType = DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType;
            // RS485 types
            if (networkType == Drive.ACSNetworkType.ACSNT_RS485)
            {
                long newBaud;
                // A missing selection or text that cannot be parsed as a number falls back to
                // 19200.
                if ((comboBoxModbusRTUBaud.SelectedItem == null) || (long.TryParse(comboBoxModbusRTUBaud.SelectedItem.ToString(), out newBaud) == false))
                {
                    newBaud = 19200;
                }

                // Only 9600, 19200 and 38400 are accepted. For example, a parsed 57600 is replaced
                // by 19200 before it is compared with the model.
                if ((newBaud != 9600) && (newBaud != 19200) && (newBaud != 38400))
                {
                    newBaud = 19200;
                }

                // The power-cycle warning and the model write both happen only when the baud rate
                // actually differs, so reselecting the current rate is silent.
                if (DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.Value != newBaud)
                {
                    MessageBox.Show("RS-485 baud rate change will not take effect until ACS power is cycled.", "Warning");
                    DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.Value = newBaud;
                }
            }
        }

        /// <summary>
        /// Mirror of SelectTabPageIndexSetup for the analog position tab. It refreshes only the
        /// mode setup dependent controls and not the configurable I/O controls.
        /// </summary>
        private void SelectTabPageAnalogPosition()
        {
            tabPageIndexSetup.Enabled = false;
            tabPageAnalogPosition.Enabled = true;
            tabControlModeSetup.SelectedTab = tabPageAnalogPosition;
            UpdateModeSetupDependentControls();
        }

        /// <summary>
        /// In addition to the steps the index move handler runs, this handler reloads the mode
        /// select configuration from the model before verifying the table and switching to the
        /// analog tab.
        /// </summary>
        private void _radioButtonAnalogPosition_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnalogMode.Checked)
            {
                UpdateDriveModeSelectFromGUI();
                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                UpdateModeSelectConfigurationFromModel();
                VerifyModeSetupTable();
                SelectTabPageAnalogPosition();
            }
        }

        /// <summary>
        /// When isAutoHomeConfigurable reports false, Home on Powerup is switched off before the
        /// mode changes. This is the reverse of the pneumatic and indexer handlers, which switch it
        /// on.
        /// </summary>
        private void _radioButtonNetworkControl_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNetworkControl.Checked)
            {
                if (!isAutoHomeConfigurable())
                {
                    DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = false;
                }

                UpdateDriveModeSelectFromGUI();
                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                UpdateModeSelectConfigurationFromModel();
                VerifyModeSetupTable();
                SelectTabPageIndexSetup();
            }
        }

        /// <summary>
        /// A pneumatic sub-mode is chosen by default (the first entry) so the GUI-to-model update
        /// has a selection to read.
        /// </summary>
        private void _radioButtonPneumaticMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPneumaticMode.Checked)
            {
                if (comboBoxPneumaticMode.SelectedIndex == -1)
                {
                    comboBoxPneumaticMode.SelectedIndex = 0;
                }
                UpdateDriveModeSelectFromGUI();
                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                VerifyModeSetupTable();
                SelectTabPageIndexSetup();

                // Home on Powerup is forced on unless both expanded pneumatic mode and rotary
                // moves are supported. If either is unsupported, it is set to true, and the
                // message appears only if it was previously off.
                if ((DriveRuleSet.Instance.ExpandedPneumaticModeSupport != DriveRuleSet.Support.Supported) ||
                    (DriveRuleSet.Instance.RotaryMoveSupport != DriveRuleSet.Support.Supported)) 
                {
                    if (DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp == false) 
                    {
                        MessageBox.Show("Pneumatic Mode requires Home on Powerup.  Home on Powerup has been enabled.  Switching modes will not reset this setting.  It must be manually reset in the Homing tab.", "Information - Home on Powerup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = true;
                }
            }
        }

        /// <summary>
        /// Only updates the drive mode from the GUI. The dependent controls and the tab are not
        /// refreshed here.
        /// </summary>
        private void _comboBoxPneumaticMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDriveModeSelectFromGUI();
        }


        /// <summary>
        /// Maps combo box index 0 to Voltage and 1 to Current. SetAnalogIOMinMax runs only when the
        /// units actually change. Any other index, including -1 when nothing is selected, leaves
        /// the model units as they are.
        /// </summary>
        private void _comboBoxAnalogIOUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxAnalogIOUnits.SelectedIndex)
            {
                case (0): // selected Q_MIL_VOLT
                    if (DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits != ACSCommAPI.AnalogIOUnits.Voltage)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits = ACSCommAPI.AnalogIOUnits.Voltage;
                        DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMinMax();
                    }

                    break;

                case (1): // selected Q_MIL_AMP
                    if (ACSCommAPI.AnalogIOUnits.Current != DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits = ACSCommAPI.AnalogIOUnits.Current;
                        DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMinMax();
                    }

                    break;

                default:
                    break;
            }
            // When a drive is connected, every settings change on this control is sent and the
            // latched calibration inputs are read back, even if the units did not change. The mode
            // select update below always runs, whether or not a drive is connected.
            if (DriveActuatorMotorAssembly.Instance.DriveConnected())
            {
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.ReadLatchedCalibrationInputs();
            }
            UpdateDriveModeSelectFromGUI();                    
        }

        /// <summary>
        /// The selected index is stored directly as the analog input parameter type, so the combo
        /// box item order must match the model's numbering. The analog input settings are then
        /// flagged as modified.
        /// </summary>
        private void _comboBoxAnalogIOMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value = comboBoxAnalogIOMode.SelectedIndex;
            DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SetIsModified(true);
        }
    }
}
