/*
 * Connects the setup form's mode-select, digital I/O, fault and safety-limit controls to the drive
 * model held in theDrive_, writing user choices into the model and refreshing controls from it.
 * The mode radio buttons and combo boxes set ModeSelectType and the analog units on the drive, and
 * then the I/O combo boxes are rebuilt. In that rebuild, some inputs are fixed to roles set by the
 * chosen mode, and the rest list only the settings the model reports as unmapped, plus their own
 * current setting. The digitalInputConfigMap and digitalOutputConfigMap dictionaries, filled by
 * InitializeIOTab, turn display text into settings and back, so they must be filled before any I/O
 * combo is rebuilt or any of their change handlers runs. Fault controls are enabled only where the
 * matching limit switch is mapped or the motor has an encoder. The safety-limit methods validate
 * the limits and copy the maximum velocity and acceleration onto the home, analog and
 * motion-manager settings.
 */
namespace IxbeVik
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ACSCommLink;
    using Fenlenex.Model1;
    using Fenlenex.Units;
    using AnalogIOUnits = ACSCommLink.ACSCommAPI.AnalogIOUnits;
    using ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType;
    using DigitalInputConfiguration = ACSCommLink.ACSCommAPI.DigitalInputConfiguration;
    using DigitalOutputConfiguration = ACSCommLink.ACSCommAPI.DigitalOutputConfiguration;
    
    
    public partial class FormSmartActuatorSetup : Form
    {
        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so the work runs only for the
        /// newly checked button. A count must be selected before UpdateDriveModeSelectFromGUI runs,
        /// because with SelectedIndex -1 its switch matches no case and the previous ModeSelectType
        /// would stay in the model.
        /// </summary>
        private void radioButtonIndexMove_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonIndexMove.Checked)
            {
                // -1 means no item is selected; index 0 is then chosen, which
                // UpdateDriveModeSelectFromGUI maps to ModeSelectType.TwoPosition.
                if (this.comboBoxIndexMoveNumPositions.SelectedIndex == -1)
                {
                    this.comboBoxIndexMoveNumPositions.SelectedIndex = 0;
                }
                bool isAnalogPosition = false;
                // false shows the position-count combo and hides the analog-units combo; this has
                // to happen before the model is updated from the GUI.
                this.UpdateDependentModeSelectControls(isAnalogPosition);
                this.UpdateDriveModeSelectFromGUI();
                this.SelectTabPageIndexSetup();
            }
        }
        
        /// <summary>
        /// Index 0, 1 and 2 become two, four and eight positions in the model. The I/O combos are
        /// rebuilt because the count decides how many move-select inputs are fixed.
        /// </summary>
        private void comboBoxIndexMoveNumPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDriveModeSelectFromGUI();
        }
        
        /// <summary>
        /// Only one of the two mode tabs is usable at a time. The I/O tab, the monitor labels and
        /// the main-tab enabling are then refreshed, because the mode changes which inputs are
        /// fixed.
        /// </summary>
        private void SelectTabPageAnalogPosition()
        {
            this.tabPageIndexSetup.Enabled = false;
            this.tabPageAnalogPosition.Enabled = true;
            this.tabControlModeSetup.SelectedTab = this.tabPageAnalogPosition;
            UpdateModeSetupDependentControls();
        }
        /// <summary>
        /// The model is switched to Analog first, so the reload from the model that follows takes
        /// the analog branch and sets the units combo from AnalogInputSettings.InputUnits.
        /// </summary>
        private void radioButtonAnalogPosition_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonAnalogPosition.Checked)
            {
                this.UpdateDriveModeSelectFromGUI();
                bool isAnalogPosition = true;
                this.UpdateDependentModeSelectControls(isAnalogPosition);
                this.UpdateModeSelectConfigurationFromModel();
                this.SelectTabPageAnalogPosition();
            }
        }
        
        /// <summary>
        /// Index 0 selects command units and index 1 selects volts. The min/max recompute runs only
        /// when the units actually change, so choosing the same entry again leaves the current
        /// limits untouched. Any other index changes nothing in the model.
        /// </summary>
        private void comboBoxAnalogIOUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxAnalogIOUnits.SelectedIndex)
            {
                case 0:
                    if ((this.theDrive_.Drive.AnalogIOUnits != AnalogIOUnits.CommandUnits))
                    {
                        this.theDrive_.Drive.AnalogIOUnits = AnalogIOUnits.CommandUnits;
                        this.theDrive_.Drive.SetAnalogIOMinMax();
                    }
                    break;
                case 1:
                    if ((AnalogIOUnits.Volts != this.theDrive_.Drive.AnalogIOUnits))
                    {
                        this.theDrive_.Drive.AnalogIOUnits = AnalogIOUnits.Volts;
                        this.theDrive_.Drive.SetAnalogIOMinMax();
                    }
                    break;
            }
            // Without a connection, the change stays in the model only; with one, the settings are
            // sent and the latched calibration inputs are read back.
            if (ACSCommAPI.IsConnected())
            {
                this.theDrive_.Drive.SendSettingsToDrive();
                this.theDrive_.Drive.AnalogInputSettings.ReadLatchedCalibrationInputs();
            }
            // In analog mode this writes AnalogIOUnits again from the same combo index, and then
            // rebuilds the I/O combos.
            this.UpdateDriveModeSelectFromGUI();
        }
        
        /// <summary>
        /// Fills the mode controls from the model's ModeSelectType; Analog also sets the units
        /// combo from AnalogInputSettings.InputUnits. Setting these controls can raise their change
        /// handlers, which write back into the model through UpdateDriveModeSelectFromGUI. A
        /// ModeSelectType outside the four cases leaves the controls as they are.
        /// </summary>
        private void UpdateModeSelectConfigurationFromModel()
        {
            switch (this.theDrive_.Drive.ModeSelectType)
            {
                case ModeSelectType.TwoPosition:
                    this.radioButtonIndexMove.Checked = true;
                    this.comboBoxIndexMoveNumPositions.SelectedIndex = 0;
                    break;
                case ModeSelectType.FourPosition:
                    this.radioButtonIndexMove.Checked = true;
                    this.comboBoxIndexMoveNumPositions.SelectedIndex = 1;
                    break;
                case ModeSelectType.EightPosition:
                    this.radioButtonIndexMove.Checked = true;
                    this.comboBoxIndexMoveNumPositions.SelectedIndex = 2;
                    break;
                case ModeSelectType.Analog:
                    this.radioButtonAnalogPosition.Checked = true;
                    switch (this.theDrive_.Drive.AnalogInputSettings.InputUnits)
                    {
                        case AnalogIOUnits.CommandUnits:
                            this.comboBoxAnalogIOUnits.SelectedIndex = 0;
                            break;
                        case AnalogIOUnits.Volts:
                            this.comboBoxAnalogIOUnits.SelectedIndex = 1;
                            break;
                    }
                    break;
            }
            // WinForms raises CheckedChanged only when Checked actually changes. This direct call
            // reapplies the index-move setup even when the button was already checked. In analog
            // mode the handler does nothing, because it first tests that the index-move button is
            // checked.
            this.radioButtonIndexMove_CheckedChanged(null, null);
        }
        
        /// <summary>
        /// Enabled and Visible change together, so only one of the two combos is on screen and
        /// usable.
        /// </summary>
        private void UpdateDependentModeSelectControls(bool isAnalogPosition)
        {
            this.comboBoxIndexMoveNumPositions.Enabled = !isAnalogPosition;
            this.comboBoxIndexMoveNumPositions.Visible = !isAnalogPosition;
            this.comboBoxAnalogIOUnits.Enabled = isAnalogPosition;
            this.comboBoxAnalogIOUnits.Visible = isAnalogPosition;
        }
        
        /// <summary>
        /// Rebuilds the I/O combos first, because the monitor labels copy each combo's Text.
        /// </summary>
        private void UpdateModeSetupDependentControls()
        {
            this.ConfigureTabIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateMainTabsEnabled();
        }
        
        /// <summary>
        /// Writes the checked mode and its combo choice into the model. The previous mode is
        /// queried before ModeSelectType is overwritten, so the check sees the state before this
        /// call. Only when the mode family switches between indexed and analog are inputs 2, 3 and
        /// 4 set back to Start Motion, Home and E-Stop; staying within indexed modes (for example
        /// two to four positions) skips this. If neither radio button is checked, only the final
        /// I/O rebuild runs.
        /// </summary>
        private void UpdateDriveModeSelectFromGUI()
        {
            bool driveModeWasIndexedMove;
            bool driveModeWasAnalog;
            if (this.radioButtonIndexMove.Checked)
            {
                driveModeWasAnalog = this.isDriveModeAnalog();
                // An index outside 0 to 2, such as -1, matches no case and leaves ModeSelectType
                // as it was.
                int numPositions = this.comboBoxIndexMoveNumPositions.SelectedIndex;
                switch (numPositions)
                {
                    case 0:
                        this.theDrive_.Drive.ModeSelectType = ModeSelectType.TwoPosition;
                        break;
                    case 1:
                        this.theDrive_.Drive.ModeSelectType = ModeSelectType.FourPosition;
                        break;
                    case 2:
                        this.theDrive_.Drive.ModeSelectType = ModeSelectType.EightPosition;
                        break;
                }
                if (driveModeWasAnalog)
                {
                    this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(DigitalInputConfiguration.StartMotion));
                    this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(DigitalInputConfiguration.Home));
                    this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(DigitalInputConfiguration.EStop));
                }
            }
            else if (this.radioButtonAnalogPosition.Checked)
            {
                driveModeWasIndexedMove = this.isDriveModeIndexed();
                this.theDrive_.Drive.ModeSelectType = ModeSelectType.Analog;
                // Uses the same index mapping as comboBoxAnalogIOUnits_SelectedIndexChanged: 0 is
                // command units and 1 is volts.
                switch (this.comboBoxAnalogIOUnits.SelectedIndex)
                {
                    case 0:
                        this.theDrive_.Drive.AnalogIOUnits = AnalogIOUnits.CommandUnits;
                        break;
                    case 1:
                        this.theDrive_.Drive.AnalogIOUnits = AnalogIOUnits.Volts;
                        break;
                }
                if (driveModeWasIndexedMove)
                {
                    this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(DigitalInputConfiguration.StartMotion));
                    this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(DigitalInputConfiguration.Home));
                    this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(DigitalInputConfiguration.EStop));
                    // The analog min/max is recomputed only on the switch from an indexed mode,
                    // after the units above are written.
                    this.theDrive_.Drive.SetAnalogIOMinMax();
                }
            }
            // Runs after every mode change. It clears and refills inputs 2 to 8 and output 4 from
            // IOConfiguration, then fixes the inputs the mode requires.
            this.updateConfigurableIOControls();
        }
        
        /// <summary>
        /// The I/O tab always counts as configured; no setting is checked.
        /// </summary>
        private bool isConfigured_tabPageIO()
        {
            return true;
        }
        
        /// <summary>
        /// The keys are the exact texts shown in the I/O combos, and the change handlers look them
        /// up by Text. Dictionary.Add throws on a duplicate key, so this can run only once per
        /// form. Each setting appears under one key, so the reverse lookups find a single text.
        /// </summary>
        private void InitializeIOTab()
        {
            // Input Settings
            this.digitalInputConfigMap.Add("Not Configured", DigitalInputConfiguration.NotConfigured);
            this.digitalInputConfigMap.Add("Start Motion", DigitalInputConfiguration.StartMotion);
            this.digitalInputConfigMap.Add("Home", DigitalInputConfiguration.Home);
            this.digitalInputConfigMap.Add("E-Stop", DigitalInputConfiguration.EStop);
            this.digitalInputConfigMap.Add("Stop Motion", DigitalInputConfiguration.StopMotion);
            this.digitalInputConfigMap.Add("Negative Limit Switch", DigitalInputConfiguration.NegativeLimitSwitch);
            this.digitalInputConfigMap.Add("Positive Limit Switch", DigitalInputConfiguration.PositiveLimitSwitch);
            this.digitalInputConfigMap.Add("Move Select 1 (MS1)", DigitalInputConfiguration.MS1);
            this.digitalInputConfigMap.Add("Move Select 2 (MS2)", DigitalInputConfiguration.MS2);
            this.digitalInputConfigMap.Add("Move Select 3 (MS3)", DigitalInputConfiguration.MS3);
            this.digitalInputConfigMap.Add("Move Select 4 (MS4)", DigitalInputConfiguration.MS4);
            
            // Output Settings
            this.digitalOutputConfigMap.Add("Not Configured", DigitalOutputConfiguration.NotConfigured);
            this.digitalOutputConfigMap.Add("Zone", DigitalOutputConfiguration.Zone);
        }
        
        /// <summary>
        /// Input 1 and outputs 1 to 3 get fixed texts that are not keys of the maps. These combos
        /// only supply labels to the monitor form and are never looked up in a map here.
        /// </summary>
        private void ConfigureTabIOControls()
        {
            this.hardwireIOConfiguration(this.comboBoxInput1, "Enable");
            this.updateConfigurableIOControls();
            this.hardwireIOConfiguration(this.comboBoxOutput1, "Motion Complete");
            this.hardwireIOConfiguration(this.comboBoxOutput2, "Home Complete");
            this.hardwireIOConfiguration(this.comboBoxOutput3, "Fault");
        }
        
        /// <summary>
        /// After this call the combo holds exactly one item and shows it as selected, so its Text
        /// is the given value and the user cannot choose anything else.
        /// </summary>
        private void hardwireIOConfiguration(ComboBox combobox, string value)
        {
            combobox.Items.Clear();
            combobox.Items.Add(value);
            combobox.SelectedIndex = 0;
        }
        
        /// <summary>
        /// The list is built from the settings the model reports as still unmapped, plus the
        /// setting this input already holds. That way the input's own choice stays selectable even
        /// though it counts as mapped. For example, if DigIn3 is Home and the unmapped list is Not
        /// Configured and Stop Motion, the items are "Not Configured", "Stop Motion" and "Home",
        /// and "Home" is selected. NotConfigured is never appended, so it shows only if the
        /// unmapped list has it.
        /// </summary>
        private void updateConfigurableInputControl(ComboBox comboBox, DigitalInputConfiguration val)
        {
            comboBox.Items.Clear();
            foreach (DigitalInputConfiguration configSetting in this.theDrive_.Drive.IOConfiguration.UnmappedInputConfigSettings())
            {
                comboBox.Items.Add(this.inputConfigSettingToString(configSetting));
            }
            string tag = this.inputConfigSettingToString(val);
            if ((val != DigitalInputConfiguration.NotConfigured))
            {
                comboBox.Items.Add(tag);
            }
            comboBox.SelectedItem = tag;
        }
        
        /// <summary>
        /// Same scheme as the input version, for the output settings and digitalOutputConfigMap.
        /// </summary>
        private void updateConfigurableOutputControl(ComboBox comboBox, DigitalOutputConfiguration val)
        {
            comboBox.Items.Clear();
            foreach (DigitalOutputConfiguration configSetting in this.theDrive_.Drive.IOConfiguration.UnmappedOutputConfigSettings())
            {
                comboBox.Items.Add(this.outputConfigSettingToString(configSetting));
            }
            string tag = this.outputConfigSettingToString(val);
            if ((val != DigitalOutputConfiguration.NotConfigured))
            {
                comboBox.Items.Add(tag);
            }
            comboBox.SelectedItem = tag;
        }
        
        /// <summary>
        /// The flag stops nested calls, for example from the input change handlers that call this
        /// method while it is refilling their combos. The finally block clears the flag even if a
        /// step throws, so later rebuilds are not blocked for good.
        /// </summary>
        private void updateConfigurableIOControls()
        {
            if ((this.updateConfigurableIOControlsInProgress == false))
            {
                try
                {
                    this.updateConfigurableIOControlsInProgress = true;
                    IOConfiguration iOConfiguration = this.theDrive_.Drive.IOConfiguration;
                    this.updateConfigurableInputControl(this.comboBoxInput2, iOConfiguration.DigIn2);
                    this.updateConfigurableInputControl(this.comboBoxInput3, iOConfiguration.DigIn3);
                    this.updateConfigurableInputControl(this.comboBoxInput4, iOConfiguration.DigIn4);
                    this.updateConfigurableInputControl(this.comboBoxInput5, iOConfiguration.DigIn5);
                    this.updateConfigurableInputControl(this.comboBoxInput6, iOConfiguration.DigIn6);
                    this.updateConfigurableInputControl(this.comboBoxInput7, iOConfiguration.DigIn7);
                    this.updateConfigurableInputControl(this.comboBoxInput8, iOConfiguration.DigIn8);
                    this.updateConfigurableOutputControl(this.comboBoxOutput4, iOConfiguration.DigOut4);
                    // The three checks fix inputs cumulatively. Two-position fixes input 2 as
                    // Start Motion and inputs 5 and 6 as MS1 and MS2. Four-position also fixes
                    // input 7 as MS3, and eight-position also fixes input 8 as MS4. Analog fixes
                    // none here.
                    switch (this.theDrive_.Drive.IOConfiguration.ModeSelectType)
                    {
                        case ModeSelectType.TwoPosition:
                        case ModeSelectType.FourPosition:
                        case ModeSelectType.EightPosition:
                            this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(DigitalInputConfiguration.StartMotion));
                            this.hardwireIOConfiguration(this.comboBoxInput5, this.inputConfigSettingToString(DigitalInputConfiguration.MS1));
                            this.hardwireIOConfiguration(this.comboBoxInput6, this.inputConfigSettingToString(DigitalInputConfiguration.MS2));
                            break;
                    }
                    switch (this.theDrive_.Drive.IOConfiguration.ModeSelectType)
                    {
                        case ModeSelectType.FourPosition:
                        case ModeSelectType.EightPosition:
                            this.hardwireIOConfiguration(this.comboBoxInput7, this.inputConfigSettingToString(DigitalInputConfiguration.MS3));
                            break;
                    }
                    if ((this.theDrive_.Drive.IOConfiguration.ModeSelectType == ModeSelectType.EightPosition))
                    {
                        this.hardwireIOConfiguration(this.comboBoxInput8, this.inputConfigSettingToString(DigitalInputConfiguration.MS4));
                    }
                }
                finally
                {
                    this.updateConfigurableIOControlsInProgress = false;
                }
            }
        }
        
        /// <summary>
        /// A linear search over the map, from setting to display text. A setting missing from the
        /// map gives "???". That text is not a key, so the change handlers' map lookups cannot turn
        /// it back into a setting.
        /// </summary>
        private string inputConfigSettingToString(DigitalInputConfiguration val)
        {
            foreach (KeyValuePair<string, DigitalInputConfiguration> pair in this.digitalInputConfigMap)
            {
                if ((pair.Value == val))
                {
                    return pair.Key;
                }
            }
            return "???";
        }
        
        private string outputConfigSettingToString(DigitalOutputConfiguration val)
        {
            foreach (KeyValuePair<string, DigitalOutputConfiguration> pair in this.digitalOutputConfigMap)
            {
                if ((pair.Value == val))
                {
                    return pair.Key;
                }
            }
            return "???";
        }
        
        /// <summary>
        /// Channel numbers are 1-based. Each label is the combo's current Text, so this must run
        /// after any rebuild that changes the combos.
        /// </summary>
        private void updateFormMonitorDigitalIOLabels()
        {
            this._formMonitorDigitalIO.SetConfigurableInput(1, this.comboBoxInput1.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(2, this.comboBoxInput2.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(3, this.comboBoxInput3.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(4, this.comboBoxInput4.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(5, this.comboBoxInput5.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(6, this.comboBoxInput6.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(7, this.comboBoxInput7.Text);
            this._formMonitorDigitalIO.SetConfigurableInput(8, this.comboBoxInput8.Text);
            this._formMonitorDigitalIO.SetConfigurableOutput(1, this.comboBoxOutput1.Text);
            this._formMonitorDigitalIO.SetConfigurableOutput(2, this.comboBoxOutput2.Text);
            this._formMonitorDigitalIO.SetConfigurableOutput(3, this.comboBoxOutput3.Text);
            this._formMonitorDigitalIO.SetConfigurableOutput(4, this.comboBoxOutput4.Text);
        }
        
        /// <summary>
        /// The map indexer throws KeyNotFoundException for any Text that is not a key. The model is
        /// written before the rebuild, so the other combos drop the newly taken setting from their
        /// lists. The fault controls are refreshed last, because mapping or unmapping a limit
        /// switch enables or disables its fault checkbox.
        /// </summary>
        private void comboBoxInput2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn2 = this.digitalInputConfigMap[this.comboBoxInput2.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn3 = this.digitalInputConfigMap[this.comboBoxInput3.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn4 = this.digitalInputConfigMap[this.comboBoxInput4.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput5_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn5 = this.digitalInputConfigMap[this.comboBoxInput5.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput6_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn6 = this.digitalInputConfigMap[this.comboBoxInput6.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput7_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn7 = this.digitalInputConfigMap[this.comboBoxInput7.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        private void comboBoxInput8_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigIn8 = this.digitalInputConfigMap[this.comboBoxInput8.Text];
            this.updateConfigurableIOControls();
            this.updateFormMonitorDigitalIOLabels();
            this.UpdateLimitSwitchFaultControls();
        }
        
        /// <summary>
        /// Output 4 is the only configurable output, so no other combo list depends on it and no
        /// rebuild runs. The zone controls follow its "Zone" text only when
        /// configureMotionParameterControls next runs.
        /// </summary>
        private void comboBoxOutput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.IOConfiguration.DigOut4 = this.digitalOutputConfigMap[this.comboBoxOutput4.Text];
            this.updateFormMonitorDigitalIOLabels();
        }
        /// <summary>
        /// The fault tab always counts as configured.
        /// </summary>
        private bool isConfigured_tabPageFault()
        {
            return true;
        }
        
        /// <summary>
        /// Restoring the safety-fault defaults means reading the current fault settings back from
        /// the model; no fixed values are assigned.
        /// </summary>
        private void ConfigureFaultSafetyDefaults()
        {
            UpdateLimitSwitchFaultControls();
        }
        
        /// <summary>
        /// Each fault row follows one rule. The checkbox is enabled only when its input exists (a
        /// mapped switch or an encoder), it is checked only when it is enabled and the model's flag
        /// is set, and the action combo is enabled only when both hold. The combo index is the
        /// FaultAction value cast to int, so the enum values must match the combo item order
        /// starting at 0. A value outside the items throws ArgumentOutOfRangeException. For
        /// example, an unmapped positive switch with its fault enabled in the model shows an
        /// unchecked, disabled checkbox and a disabled combo that still shows the stored action.
        /// </summary>
        private void UpdateLimitSwitchFaultControls()
        {
            bool isPositiveLimitSwitchMapped = this.theDrive_.Drive.IOConfiguration.IsMapped(DigitalInputConfiguration.PositiveLimitSwitch);
            bool isNegativeLimitSwitchMapped = this.theDrive_.Drive.IOConfiguration.IsMapped(DigitalInputConfiguration.NegativeLimitSwitch);
            
            // -- positive limit switch faults --
            this.checkBoxLimitSwitchPositive.Enabled = isPositiveLimitSwitchMapped;
            this.checkBoxLimitSwitchPositive.Checked = isPositiveLimitSwitchMapped && this.theDrive_.Drive.FaultSettings.PositiveLimitSwitchFaultEnabled.Value;
            this.comboBoxLimitSwitchPositive.Enabled = (this.checkBoxLimitSwitchPositive.Enabled && this.checkBoxLimitSwitchPositive.Checked);
            this.comboBoxLimitSwitchPositive.SelectedIndex = ((int)(this.theDrive_.Drive.FaultSettings.PositiveLimitSwitchFaultAction));
            
            // -- negative limit switch faults --
            this.checkBoxLimitSwitchNegative.Enabled = isNegativeLimitSwitchMapped;
            this.checkBoxLimitSwitchNegative.Checked = isNegativeLimitSwitchMapped && this.theDrive_.Drive.FaultSettings.NegativeLimitSwitchFaultEnabled.Value;
            this.comboBoxLimitSwitchNegative.Enabled = (this.checkBoxLimitSwitchNegative.Enabled && this.checkBoxLimitSwitchNegative.Checked);
            this.comboBoxLimitSwitchNegative.SelectedIndex = ((int)(this.theDrive_.Drive.FaultSettings.NegativeLimitSwitchFaultAction));
            
            // -- position error faults --
            this.checkBoxFaultPositionError.Enabled = this.theDrive_.Motor.HasEncoder.Value;
            this.checkBoxFaultPositionError.Checked = (this.theDrive_.Motor.HasEncoder.Value && this.theDrive_.Drive.FaultSettings.PositionErrorFaultEnabled.Value);
            this.comboBoxFaultPositionError.Enabled = (this.checkBoxFaultPositionError.Enabled && this.checkBoxFaultPositionError.Checked);
            this.comboBoxFaultPositionError.SelectedIndex = ((int)(this.theDrive_.Drive.FaultSettings.PositionErrorFaultAction));
            
            // -- e-stop faults --
            this.checkBoxEStop.Enabled = true;
            this.checkBoxEStop.Checked = this.theDrive_.Drive.FaultSettings.EStopFaultEnabled.Value;
            this.comboBoxEStop.Enabled = (this.checkBoxEStop.Enabled && this.checkBoxEStop.Checked);
            this.comboBoxEStop.SelectedIndex = ((int)(this.theDrive_.Drive.FaultSettings.EStopFaultAction));
        }
        
        /// <summary>
        /// The critical faults are shown at their first action and locked. Only the controls
        /// change; nothing here writes the model.
        /// </summary>
        private void ConfigureFaultCriticalDefaults()
        {
            this.comboBoxFaultFeedbackError.SelectedIndex = 0;
            this.comboBoxFaultFeedbackError.Enabled = false;
            this.comboBoxFaultOverCurrent.SelectedIndex = 0;
            this.comboBoxFaultOverCurrent.Enabled = false;
            this.comboBoxMotorOverTemp.SelectedIndex = 0;
            this.comboBoxMotorOverTemp.Enabled = false;
            this.comboBoxDriveOverTemp.SelectedIndex = 0;
            this.comboBoxDriveOverTemp.Enabled = false;
            this.comboBoxOverVoltage.SelectedIndex = 0;
            this.comboBoxOverVoltage.Enabled = false;
            this.comboBoxUnderVoltage.SelectedIndex = 0;
            this.comboBoxUnderVoltage.Enabled = false;
        }
        
        private void checkBoxFaultOverCurrent_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        private void checkBoxFaultFeedbackError_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// The checkbox is locked and only mirrors whether the motor has an encoder.
        /// </summary>
        private void UpdateFaultFeedbackErrorControls()
        {
            this.checkBoxFaultFeedbackError.Enabled = false;
            this.checkBoxFaultFeedbackError.Checked = this.theDrive_.Motor.HasEncoder.Value;
        }
        
        /// <summary>
        /// Safety faults are reloaded from the model first, then the critical fault combos are
        /// reset and locked.
        /// </summary>
        private void buttonFaultRestoreDefaults_Click(object sender, EventArgs e)
        {
            this.ConfigureFaultSafetyDefaults();
            this.ConfigureFaultCriticalDefaults();
        }
        
        /// <summary>
        /// The inverse of the cast in UpdateLimitSwitchFaultControls. The combo item order must
        /// match the FaultAction values, and an index of -1 would cast to a value that is not a
        /// defined enum member.
        /// </summary>
        private void comboBoxLimitSwitchPositive_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.FaultSettings.PositiveLimitSwitchFaultAction = ((FaultSettings.FaultAction)(this.comboBoxLimitSwitchPositive.SelectedIndex));
        }
        
        private void comboBoxLimitSwitchNegative_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.FaultSettings.NegativeLimitSwitchFaultAction = ((FaultSettings.FaultAction)(this.comboBoxLimitSwitchNegative.SelectedIndex));
        }
        
        private void comboBoxFaultPositionError_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.FaultSettings.PositionErrorFaultAction = ((FaultSettings.FaultAction)(this.comboBoxFaultPositionError.SelectedIndex));
        }
        
        private void comboBoxEStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.theDrive_.Drive.FaultSettings.EStopFaultAction = ((FaultSettings.FaultAction)(this.comboBoxEStop.SelectedIndex));
        }
        
        /// <summary>
        /// All five limits must be strictly positive, and the position-error distance must be
        /// strictly greater than the in-position distance. For example, in-position 0.5 with
        /// position error 0.5 returns false.
        /// </summary>
        private bool isConfigured_tabPageSafetyLimits()
        {
            SafetyAndMotionSettings safety = this.theDrive_.Drive.SafetyAndMotionSettings;
            return (((((safety.InPositionCriteria.Position.Value > 0) 
                        && (safety.MotionLimits.MaximumVelocity.Value > 0)) 
                        && (safety.MotionLimits.MaximumAccel.Value > 0)) 
                        && (safety.MotionLimits.MaximumDecel.Value > 0)) 
                        && ((safety.CurrentLimits.CurrentLimit.Value > 0) 
                        && (safety.PositionError.Value > safety.InPositionCriteria.Position.Value)));
        }
        
        /// <summary>
        /// Colors each limit control by the same tests used in isConfigured_tabPageSafetyLimits.
        /// Acceleration and deceleration share one control, which is colored by MaximumAccel. The
        /// main tabs are then re-enabled or disabled to match.
        /// </summary>
        private void Validate_tabPageSafetyLimits()
        {
            SafetyAndMotionSettings safety = this.theDrive_.Drive.SafetyAndMotionSettings;
            this.SetValidationColor((safety.InPositionCriteria.Position.Value > 0), this.numericUpDownMotionInPositionDistance, "Must be > 0");
            this.SetValidationColor((safety.MotionLimits.MaximumVelocity.Value > 0), this.numericUpDownMotionMaxVel, "Must be > 0");
            this.SetValidationColor((safety.MotionLimits.MaximumAccel.Value > 0), this.numericUpDownMotionMaxAccelDecel, "Must be > 0");
            this.SetValidationColor((safety.CurrentLimits.CurrentLimit.Value > 0), this.numericUpDownMotionCurrentLimit, "Must be > 0");
            this.SetValidationColor((safety.PositionError.Value > safety.InPositionCriteria.Position.Value), this.numericUpDownMotionPositionErrorDistance, "Must > InPosition value");
            this.UpdateMainTabsEnabled();
        }
        
        /// <summary>
        /// Only the background color changes, chosen by GetValidInvalidNumericBackgroundColor from
        /// isValid.
        /// </summary>
        private void SetValidationColor(bool isValid, NumericUpDown control, string toolTipError)
        {
            control.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
        }
        
        /// <summary>
        /// Returns at once when there is no motor, because the defaults and encoder checks below
        /// read motor values. A current limit of 0 takes the motor's maximum continuous current,
        /// which lets the limit pass the greater-than-zero check when that motor value is positive.
        /// The in-position, position-error and endpoint-correction controls work only with an
        /// encoder. The settle-time row is always hidden.
        /// </summary>
        private void configureMotionParameterControls()
        {
            if ((this.theDrive_.Motor == null))
            {
                return;
            }
            if ((this.theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit.Value == 0))
            {
                this.theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit.Value = this.theDrive_.Motor.MaxContinuousCurrent.Value;
            }
            bool isEncoder = this.theDrive_.Motor.HasEncoder.Value;
            this.numericUpDownMotionInPositionDistance.Enabled = isEncoder;
            this.numericUpDownMotionPositionErrorDistance.Enabled = isEncoder;
            this.checkBoxMotionEndpointCorrection.Enabled = isEncoder;
            bool isInPositionTimeVisible = false;
            this.numericUpDownMotionInPositionSettleTime.Visible = isInPositionTimeVisible;
            this.labelMotionInPositionSettleTime.Visible = isInPositionTimeVisible;
            this.labelUnitsMotionInPositionSettleTime.Visible = isInPositionTimeVisible;
            // "Zone" is the output map key for DigitalOutputConfiguration.Zone. The zone min and
            // max rows appear only while output 4 is set to it.
            bool isDigitalOut4Zone = (this.comboBoxOutput4.Text == "Zone");
            this.labelMotionZoneMax.Visible = isDigitalOut4Zone;
            this.trackBarMotionZoneMax.Visible = isDigitalOut4Zone;
            this.numericUpDownMotionZoneMax.Visible = isDigitalOut4Zone;
            this.labelUnitsMotionZoneMax.Visible = isDigitalOut4Zone;
            this.labelMotionZoneMin.Visible = isDigitalOut4Zone;
            this.trackBarMotionZoneMin.Visible = isDigitalOut4Zone;
            this.numericUpDownMotionZoneMin.Visible = isDigitalOut4Zone;
            this.labelUnitsMotionZoneMin.Visible = isDigitalOut4Zone;
            this.trackBarMotionSoftwareLimPos.Enabled = true;
            this.numericUpDownMotionSoftwareLimPos.Enabled = true;
            this.labelUnitsMotionSoftwareLimPos.Enabled = true;
            this.trackBarMotionSoftwareLimNeg.Enabled = true;
            this.numericUpDownMotionSoftwareLimNeg.Enabled = true;
            this.labelUnitsMotionSWLimNeg.Enabled = true;
            this.groupBoxSafetyLimits.Visible = true;
        }
        
        /// <summary>
        /// The drive recomputes its safety settings first, so every value read afterwards is
        /// current. enforceMotionManagerLimits later sets RequestedVelocity.Max again without the
        /// positive check. The motion-manager form reloads last, after all limits are in place.
        /// </summary>
        private void UpdateSafetySettings()
        {
            this.theDrive_.UpdateSafetySettings();
            if ((this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Max > 0))
            {
                this.theDrive_.MotionManager.RequestedVelocity.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            }
            this.UpdatePreviousMaximumVelocity();
            this.enforceMotionLimits();
            this._formMotionManager.motionManagerParametersInitializeFromModel();
        }
        
        /// <summary>
        /// Home, motion manager, analog and position limits are capped in that order. The first
        /// three take their caps from MotionLimits; the position limits are clamped to the range of
        /// motion.
        /// </summary>
        private void enforceMotionLimits()
        {
            this.enforceHomeLimits();
            this.enforceMotionManagerLimits();
            this.enforceAnalogPositionLimits();
            this.enforcePositionLimits();
        }
        
        /// <summary>
        /// Both home velocities are capped at MaximumVelocity. The home decel cap copies the accel
        /// cap set just before it, so it equals MaximumAccel, not MaximumDecel.
        /// </summary>
        private void enforceHomeLimits()
        {
            this.theDrive_.Drive.HomeSettings.VelocityToOffset.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            this.theDrive_.Drive.HomeSettings.VelocityToStopOrLimit.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            this.theDrive_.Drive.HomeSettings.Accel.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            this.theDrive_.Drive.HomeSettings.Decel.Max = this.theDrive_.Drive.HomeSettings.Accel.Max;
        }
        
        /// <summary>
        /// The analog decel cap is taken from MaximumAccel, like the analog accel cap.
        /// </summary>
        private void enforceAnalogPositionLimits()
        {
            this.theDrive_.Drive.AnalogInputSettings.Velocity.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            this.theDrive_.Drive.AnalogInputSettings.Accel.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            this.theDrive_.Drive.AnalogInputSettings.Decel.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
        }
        
        /// <summary>
        /// Unlike the home and analog caps, the motion manager's deceleration is capped by
        /// MaximumDecel.
        /// </summary>
        private void enforceMotionManagerLimits()
        {
            this.theDrive_.MotionManager.RequestedVelocity.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            this.theDrive_.MotionManager.Acceleration.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            this.theDrive_.MotionManager.Deceleration.Max = this.theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value;
        }
        
        /// <summary>
        /// The four limits are clamped to the range of motion, and the software pair is ordered so
        /// the positive limit is the larger one. For example, with a range of -10 to 10, SWNeg 12
        /// and SWPos -3 clamp to 10 and -3, giving SWPos 10 and SWNeg -3. Zone values 5 and -20
        /// become 5 and -10, are ordered to positive 5 and negative -10, and are then bounded by -3
        /// and 10, giving 5 and -3.
        /// </summary>
        private void enforcePositionLimits()
        {
            UserDistanceMeasurement rom = this.theDrive_.RangeOfMotion;
            PositiveNegativeLimits pnl = this.theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;
            decimal swNeg = this.boundedValue(rom.Min, pnl.SWNegativeLimit.Value, rom.Max);
            decimal zNeg = this.boundedValue(rom.Min, pnl.ZoneNegativeLimit.Value, rom.Max);
            decimal zPos = this.boundedValue(rom.Min, pnl.ZonePositiveLimit.Value, rom.Max);
            decimal swPos = this.boundedValue(rom.Min, pnl.SWPositiveLimit.Value, rom.Max);
            pnl.SWPositiveLimit.Value = System.Math.Max(swNeg, swPos);
            pnl.SWNegativeLimit.Value = System.Math.Min(swNeg, swPos);
            // The zone limits are ordered the same way and then clamped inside the clamped
            // software limits, so a zone never reaches past a software limit. The bounds here are
            // the ordered software limits read back after the swap.
            pnl.ZonePositiveLimit.Value = this.boundedValue(pnl.SWNegativeLimit.Value, System.Math.Max(zNeg, zPos), pnl.SWPositiveLimit.Value);
            pnl.ZoneNegativeLimit.Value = this.boundedValue(pnl.SWNegativeLimit.Value, System.Math.Min(zNeg, zPos), pnl.SWPositiveLimit.Value);
        }
        
        /// <summary>
        /// Skips everything when there is no range of motion, because each trackbar position is
        /// scaled between its Min and Max. The drive refreshes and enforces the range before the
        /// controls are filled. Each limit sets its numeric box and units label from the model, and
        /// then its trackbar from the same value.
        /// </summary>
        private void updateLimitControlsFromModel()
        {
            PositiveNegativeLimits pnl = this.theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;
            UserDistanceMeasurement rom = this.theDrive_.RangeOfMotion;
            if ((rom != null))
            {
                this.theDrive_.UpdateAndEnforceRangeOfMotion();
                this.SetValueFromModel(pnl.SWPositiveLimit, this.numericUpDownMotionSoftwareLimPos, this.labelUnitsMotionSoftwareLimPos);
                this.trackBarMotionSoftwareLimPos.Value = this.numericToTrackbar(rom.Min, rom.Max, pnl.SWPositiveLimit.Value);
                this.SetValueFromModel(pnl.ZonePositiveLimit, this.numericUpDownMotionZoneMax, this.labelUnitsMotionZoneMax);
                this.trackBarMotionZoneMax.Value = this.numericToTrackbar(rom.Min, rom.Max, pnl.ZonePositiveLimit.Value);
                this.SetValueFromModel(pnl.ZoneNegativeLimit, this.numericUpDownMotionZoneMin, this.labelUnitsMotionZoneMin);
                this.trackBarMotionZoneMin.Value = this.numericToTrackbar(rom.Min, rom.Max, pnl.ZoneNegativeLimit.Value);
                this.SetValueFromModel(pnl.SWNegativeLimit, this.numericUpDownMotionSoftwareLimNeg, this.labelUnitsMotionSWLimNeg);
                this.trackBarMotionSoftwareLimNeg.Value = this.numericToTrackbar(rom.Min, rom.Max, pnl.SWNegativeLimit.Value);
            }
        }
    }
}
