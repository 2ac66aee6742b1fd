/*
 * Fills the digital input and output ComboBoxes on the form's I/O tab, and shows or hides them,
 * according to what the drive's rule set supports and which mode-select type the drive uses.
 * ConfigureTabIOControls reads the DriveRuleSet and DriveActuatorMotorAssembly singletons and
 * takes one branch per mode. A branch either pins a selector to one fixed choice through
 * hardwireIOConfiguration or hands over to updateConfigurableIOControls. The
 * updateConfigurable...Control methods rebuild one selector from the drive's unmapped settings,
 * filtered by the form's name maps and an optional allowed list. They then put the current setting
 * back into the list and select it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Set inputs and outputs visible according to drive supporting 8 inputs.
        /// </summary>
        private void ConfigureTabIOControls()
        {
            // Visibility is set apart from the item lists, so a hidden selector can still be
            // filled by the branches below, as the final else branch does for inputs 5 to 8.
            if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
            {
                this.comboBoxInput5.Visible = true;
                this.comboBoxInput6.Visible = true;
                this.comboBoxInput7.Visible = true;
                this.comboBoxInput8.Visible = true;
                this.labelDI5.Visible = true;
                this.labelDI6.Visible = true;
                this.labelDI7.Visible = true;
                this.labelDI8.Visible = true;
            }
            else
            {
                this.comboBoxInput5.Visible = false;
                this.comboBoxInput6.Visible = false;
                this.comboBoxInput7.Visible = false;
                this.comboBoxInput8.Visible = false;
                this.labelDI5.Visible = false;
                this.labelDI6.Visible = false;
                this.labelDI7.Visible = false;
                this.labelDI8.Visible = false;
            }

            if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputFourSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
            {
                this.comboBoxOutput3.Visible = true;
                this.comboBoxOutput4.Visible = true;
                this.labelDO3.Visible = true;
                this.labelDO4.Visible = true;
            }
            else
            {
                this.comboBoxOutput3.Visible = false;
                this.comboBoxOutput4.Visible = false;
                this.labelDO3.Visible = false;
                this.labelDO4.Visible = false;
            }

            // Only the first matching mode test applies, and network control is checked before
            // pneumatic, indexed and analog.
            if (isModeSelectNetworkControlled(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType))
            {
                this.comboBoxInput1.Items.Clear();
                this.comboBoxInput1.Items.Add("Not Configured");
                this.comboBoxInput1.Items.Add("Enable");

                // The stored DigIn1 setting picks its position among the two items just added; any
                // other setting falls back to index 0, Not Configured.
                switch (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1)
                {
                    case ACSCommLink.ACSCommAPI.DigitalInputConfiguration.INPUT_CONFIG_NOT_CONFIGURED:
                        this.comboBoxInput1.SelectedIndex = 0;
                        break;
                    case ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Enable:
                        this.comboBoxInput1.SelectedIndex = 1;
                        break;
                    default:
                        this.comboBoxInput1.SelectedIndex = 0;
                        break;
                }

                // Before updateConfigurableIOControls runs, the outputs hold only Not Configured,
                // plus Brake when the rule set reports brake output support.
                this.comboBoxOutput1.Items.Clear();
                this.comboBoxOutput1.Items.Add("Not Configured");
                this.comboBoxOutput2.Items.Clear();
                this.comboBoxOutput2.Items.Add("Not Configured");
                this.comboBoxOutput3.Items.Clear();
                this.comboBoxOutput3.Items.Add("Not Configured");
                this.comboBoxOutput4.Items.Clear();
                this.comboBoxOutput4.Items.Add("Not Configured");
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputBrakeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    this.comboBoxOutput1.Items.Add("Brake");
                    this.comboBoxOutput2.Items.Add("Brake");
                    this.comboBoxOutput3.Items.Add("Brake");
                    this.comboBoxOutput4.Items.Add("Brake");
                }

                updateConfigurableIOControls();
            }
            else if (isModeSelectPneumatic(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType))
            {
                // Without any-map input support, inputs 1 and 2 are left with Not Configured as
                // their only, selected, item.
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputAnyMapSupport != Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    this.comboBoxInput1.Items.Clear();
                    this.comboBoxInput1.Items.Add("Not Configured");
                    this.comboBoxInput1.SelectedIndex = 0;
                    this.comboBoxInput2.Items.Clear();
                    this.comboBoxInput2.Items.Add("Not Configured");
                    this.comboBoxInput2.SelectedIndex = 0;
                }
                updateConfigurableIOControls();

                // Outputs are pinned after updateConfigurableIOControls, so on drives without
                // any-map output support the single fixed item replaces whatever list that call
                // built; output 4 is not pinned here.
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputAnyMapSupport != Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    hardwireIOConfiguration(this.comboBoxOutput1, "Motion Complete");
                    hardwireIOConfiguration(this.comboBoxOutput2, "Home Complete");
                    if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputFourSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                    {
                        hardwireIOConfiguration(this.comboBoxOutput3, "Fault");
                    }
                }
            }
            else if (isModeSelectIndexed() || isModeSelectAnalog())
            {
                // In indexed or analog mode, input 1 has Enable as its only choice unless the
                // drive mode is indexer, where it stays configurable.
                if (!isDriveModeIndexer())
                {
                    hardwireIOConfiguration(this.comboBoxInput1, "Enable");
                }
                updateConfigurableIOControls();

                if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputAnyMapSupport != Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    hardwireIOConfiguration(this.comboBoxOutput1, "Motion Complete");
                    hardwireIOConfiguration(this.comboBoxOutput2, "Home Complete");
                    if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputFourSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                    {
                        hardwireIOConfiguration(this.comboBoxOutput3, "Fault");
                    }
                }
            }
            else
            {
                // Any other mode-select type leaves nothing configurable: every selector holds
                // only Not Configured, and outputs 3 and 4 are set only when the drive has four
                // outputs.
                hardwireIOConfiguration(this.comboBoxInput1, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput2, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput3, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput4, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput5, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput6, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput7, "Not Configured");
                hardwireIOConfiguration(this.comboBoxInput8, "Not Configured");
                hardwireIOConfiguration(this.comboBoxOutput1, "Not Configured");
                hardwireIOConfiguration(this.comboBoxOutput2, "Not Configured");
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalOutputFourSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    hardwireIOConfiguration(this.comboBoxOutput3, "Not Configured");
                    hardwireIOConfiguration(this.comboBoxOutput4, "Not Configured");
                }
            }

            // The brake settings control is refreshed from the drive only when the rule set
            // reports brake output support.
            if (Fenlenex.ACSModel.DriveRuleSet.Instance.BrakeOutput == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
            {
                this.controlBrakeSettingsUser.UpdateSettings(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings);
            }
        }

        /// <summary>
        /// Hardware only support 1 configuration, hardcode that into the UI hardware.
        /// </summary>
        /// <param name="combobox">ComboBox to configure.</param>
        /// <param name="value">Value to set for configuration.</param>
        private void hardwireIOConfiguration(ComboBox combobox, String value)
        {
            // Clearing first makes value the only item; setting SelectedIndex then shows it and,
            // as with any ComboBox index change, may raise SelectedIndexChanged.
            combobox.Items.Clear();
            combobox.Items.Add(value);
            combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Harwdire a list of items into the digital input selector combo box.
        /// </summary>
        /// <param name="combobox">Combobox to update.</param>
        /// <param name="values">List of hardwired value for the combobox.</param>
        private void hardwireIOConfigurations(ComboBox combobox, String[] values)
        {
            // Text is read before Clear because clearing the items drops the current selection.
            String previousChoice = combobox.Text;
            combobox.Items.Clear();
            combobox.Items.AddRange(values);
            // For example, previous text "Enable" with values {"Not Configured", "Enable"} selects
            // index 1, while values {"Not Configured"} falls back to index 0. values needs at
            // least one entry, or selecting index 0 throws.
            if (combobox.Items.Contains(previousChoice))
            {
                combobox.SelectedIndex = combobox.Items.IndexOf(previousChoice);
            }
            else
            {
                combobox.SelectedIndex = 0;
                combobox.Text = combobox.Items[0].ToString();
            }
        }

        /// <summary>
        /// Updates the specified ComboBox with the appropriate items and selects the appropriate value if there is one.
        /// </summary>
        /// <param name="availableItems">List of all avaialable items this combobox can use. If null then list of items is exclusively for this combobox (not shared with other comboboxes).</param>
        private void updateConfigurableInputControl(ComboBox comboBox, ACSCommLink.ACSCommAPI.DigitalInputConfiguration val, String[] availableItems = null)
        {
            string currentConfig;

            // The list is rebuilt from scratch on each call, so items from an earlier mode or
            // selection do not linger.
            comboBox.Items.Clear();

            // Get the current unmapped input configuration settings, which abviously are available.
            foreach (ACSCommLink.ACSCommAPI.DigitalInputConfiguration e in Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.UnmappedInputConfigSettings())
            {
                // A function this form has no name for is not offered.
                if (!digitalInputConfigMap.ContainsValue(e))
                {
                    continue;
                }
                // With availableItems given, a setting is offered only if its display string
                // exactly matches an entry, case-sensitively; the inner loop stops at the first
                // match so the item is added once.
                if (availableItems != null)
                {
                    foreach (String ai in availableItems)
                    {
                        if (ai == inputConfigSettingToString(e))
                        {
                            comboBox.Items.Add(inputConfigSettingToString(e));
                            break;
                        }
                    }
                }
                else
                {
                    comboBox.Items.Add(inputConfigSettingToString(e));
                }
            }

            // Example: unmapped settings shown as A and B, availableItems {A, C} and a current
            // value shown as C give items A, C with C selected; a current value shown as D is not
            // added and falls through to the default selection below.
            currentConfig = inputConfigSettingToString(val);

            if (val != ACSCommLink.ACSCommAPI.DigitalInputConfiguration.INPUT_CONFIG_NOT_CONFIGURED)
            {
                // With an allowed list, the current value is added and selected only if it is
                // listed; otherwise control drops to the default selection.
                if (availableItems != null)
                {
                    foreach (String ai in availableItems)
                    {
                        if (ai == currentConfig)
                        {
                            comboBox.Items.Add(currentConfig);
                            comboBox.SelectedItem = currentConfig;
                            return;
                        }
                    }
                }
                else
                {
                    // Without a list, the current value is added only if absent, so it appears
                    // once and is always selected.
                    if (comboBox.Items.Contains(currentConfig) == false)
                    {
                        comboBox.Items.Add(currentConfig);
                    }
                    comboBox.SelectedItem = currentConfig;
                    return;
                }
            }

            // No usable current setting, so select not configured or else the first value in the list.
            if (comboBox.Items.Contains(inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.INPUT_CONFIG_NOT_CONFIGURED)))
            {
                comboBox.SelectedItem = inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.INPUT_CONFIG_NOT_CONFIGURED);
            }
            else
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Updates the specified ComboBox with the appropriate items and selects the appropriate value if there is one.
        /// </summary>
        /// <param name="availableItems">List of all avaialable items this combobox can use. If null then list of items is exclusively for this combobox (not shared with other comboboxes).</param>
        private void updateConfigurableOutputControl(ComboBox comboBox, ACSCommLink.ACSCommAPI.DigitalOutputConfiguration val, String[] availableItems = null)
        {
            string currentConfig;

            // As with inputs, the list is rebuilt on every call.
            comboBox.Items.Clear();

            // Get the current unmapped output configuration settings, which abviously are available.
            foreach (ACSCommLink.ACSCommAPI.DigitalOutputConfiguration e in Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.UnmappedOutputConfigSettings())
            {
                // Settings missing from digitalOutputConfigMap's values are skipped; ContainsValue
                // scans every value of the map.
                if (!digitalOutputConfigMap.ContainsValue(e))
                {
                    continue;
                }
                if (availableItems != null)
                {
                    foreach (String ai in availableItems)
                    {
                        if (ai == outputConfigSettingToString(e))
                        {
                            comboBox.Items.Add(outputConfigSettingToString(e));
                            break;
                        }
                    }
                }
                else
                {
                    comboBox.Items.Add(outputConfigSettingToString(e));
                }
            }

            // The current value is always available in the dropdown.
            currentConfig = outputConfigSettingToString(val);

            // Unlike the input version, the current value is added without checking availableItems
            // or whether it is already listed, and there is no fallback to index 0.
            if (val != ACSCommLink.ACSCommAPI.DigitalOutputConfiguration.NotConfigured)
            {
                comboBox.Items.Add(currentConfig);
            }
            // When val is NotConfigured, this selects it only if its display string is already
            // among the unmapped items added above.
            comboBox.SelectedItem = currentConfig;
        }
    }
}
