/*
 * Fills the actuator and motor selection controls from the singleton catalogs and keeps
 * DriveActuatorMotorAssembly.Instance in step with what the user picks, above all for custom
 * ("other") actuators. The catalog fill methods read FenlenexActuatorCatalog and the stepper and
 * servo motor catalogs. When the drive rule set supports part-number checks, they narrow motor
 * lists to the drive's motor part number. The custom-actuator handlers open OtherActuatorEditor,
 * rebuild the combo from OtherActuatorCatalog and copy the chosen entry into the assembly. They
 * then recompute turns per mm, safety settings, range of motion and position limits. Each event
 * handler returns at once while _preventActuatorChangedEvent is true.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.Units;
using IxbeVik;
using Fenlenex.ACSModel.Servo;
namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {

        /// <summary>
        /// Splits catalog entries between the two combos. A model goes into the linear combo only
        /// if none of its sizes is rotary. Each rotary size adds its own size key to the rotary
        /// combo, not the model key. Example: a model "A" with rotary size "A-R" and linear size
        /// "A-L" adds "A-R" to the rotary combo and adds nothing to the linear combo. The
        /// rotaryModel flag only chooses which combo gets the single-entry auto-select.
        /// </summary>
        private void configureSupportedFenlenexActuatorModels(bool rotaryModel = false)
        {
            comboBoxActuatorFenlenexModel.Items.Clear();
            comboBoxActuatorRotaryModel.Items.Clear();
            // get list of fenlenex names        
            foreach (KeyValuePair<string, FenlenexActuatorModelCatalogEntry> kvp in FenlenexActuatorCatalog.Instance.SupportedModels)
            {
                // Reset for each model, so one model's rotary sizes never hide a later model from
                // the linear list.
                bool foundRotary = false;
                foreach (KeyValuePair<string, FenlenexActuatorModelSizeCatalogEntry> sub_kvp in kvp.Value.SupportedSizes)
                {
                    if (sub_kvp.Value.IsRotary == true)
                    {
                        comboBoxActuatorRotaryModel.Items.Add(sub_kvp.Key.ToString());
                        foundRotary = true;
                    }
                }
                if (foundRotary == false)
                {
                    comboBoxActuatorFenlenexModel.Items.Add(kvp.Key.ToString());

                }
            }
            if (!rotaryModel)
            {
                // Auto-selects only when the list has exactly one entry. The assignment is skipped
                // when that entry is already selected.
                if (comboBoxActuatorFenlenexModel.Items.Count == 1
                   && comboBoxActuatorFenlenexModel.SelectedIndex != 0)
                {
                    comboBoxActuatorFenlenexModel.SelectedIndex = 0;
                }
            }
            else
            {
                if (comboBoxActuatorRotaryModel.Items.Count == 1
                   && comboBoxActuatorRotaryModel.SelectedIndex != 0)
                {
                    comboBoxActuatorRotaryModel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Leaves the size list empty when the model name is empty or not in the catalog. A null
        /// name throws at the Length check, so callers must pass a string.
        /// </summary>
        private void configureFenlenexSizesForModel(string selectedModel)
        {
            comboBoxActuatorFenlenexSize.Items.Clear();            
            if (selectedModel.Length > 0 && FenlenexActuatorCatalog.Instance.SupportedModels.ContainsKey(selectedModel))
            {
                foreach (string s in FenlenexActuatorCatalog.Instance.SupportedModels[selectedModel].SupportedSizes.Keys)
                {
                    comboBoxActuatorFenlenexSize.Items.Add(s.ToString());
                    
                }
            }
        }

        /// <summary>
        /// Unwraps the parameter and forwards its Value to the string overload.
        /// </summary>
        private void configureFenlenexSizesForModel(StringParameter selectedModel)
        {
            this.configureFenlenexSizesForModel(selectedModel.Value);
        }
        /// <summary>
        /// Does all its work only when a screw/nut configuration is selected. The combo's selected
        /// index is used directly as the index into SupportedNutScrewConfigurations, so the result
        /// is right only when that combo lists the configurations in the same order.
        /// </summary>
        private void configureStrokeUnitsAndDistanceControls(FenlenexActuatorModelSizeCatalogEntry selectedModelSize)
        {
            comboBoxActuatorFenlenexUnits.Items.Clear();
            int ts = comboBoxActuatorFenlenexScrewNut.SelectedIndex;
            // With no screw/nut selection, the units list stays empty after the Clear above, and
            // neither the stroke limits nor IsRotary are touched.
            if (comboBoxActuatorFenlenexScrewNut.SelectedIndex != -1)
            {
                int submenu = ts;
                foreach (Fenlenex.ACSModel.StrokeDefinition kvp in selectedModelSize.SupportedNutScrewConfigurations[submenu].StrokeList)
                {
                    comboBoxActuatorFenlenexUnits.Items.Add(kvp.StrokeUnits.ToString());
                }
                // Tries to keep the units the assembly already uses when the new stroke list
                // offers them.
                comboBoxActuatorFenlenexUnits.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits.ToString();
                if (comboBoxActuatorFenlenexUnits.Items.Count == 1 && comboBoxActuatorFenlenexUnits.SelectedIndex != 0)
                    comboBoxActuatorFenlenexUnits.SelectedIndex = 0;
                // The units combo was filled from StrokeList in order, so this index also picks
                // the matching StrokeList entry below.
                int index = comboBoxActuatorFenlenexUnits.SelectedIndex;

                if (index != -1)
                {
                    // Example: if StrokeList holds a mm entry with range 0..500 and an inch entry,
                    // choosing index 0 sets the control to Minimum 0, Maximum 500, and the tooltip
                    // shows that range's text.
                    numericUpDownActuatorFenlenexStroke.Minimum = selectedModelSize.SupportedNutScrewConfigurations[ts].StrokeList[index].Stroke.Min;
                    numericUpDownActuatorFenlenexStroke.Maximum = selectedModelSize.SupportedNutScrewConfigurations[ts].StrokeList[index].Stroke.Max;
                    toolTip1.SetToolTip(this.numericUpDownActuatorFenlenexStroke, selectedModelSize.SupportedNutScrewConfigurations[ts].StrokeList[index].Stroke.RangeToString());


                }

                // Copies the rotary flag of the chosen size onto the assembly's catalog actuator,
                // but only when a screw/nut is selected.
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value = selectedModelSize.IsRotary;

            }
        }

        /// <summary>
        /// Lists the stepper options of the given size, narrowed by part number when the rule set
        /// supports the check, and auto-selects when exactly one option remains.
        /// </summary>
        private void configureStepperMotorModelListForFenlenexSize(FenlenexActuatorModelSizeCatalogEntry selectedModelSize)
        {
            this.comboBoxStepperMotorModel.Items.Clear();
            if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported)
            {
                // Uses the returned entry, whose motor lists may have been narrowed to the drive's
                // motor part number.
                selectedModelSize = sortMotorModelsFromPartNumber(selectedModelSize);
            }

            this.comboBoxStepperMotorModel.Items.AddRange(selectedModelSize.SupportedMotorOptions.ToArray());
            if (this.comboBoxStepperMotorModel.Items.Count == 1)
            {
                this.comboBoxStepperMotorModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Chooses between the integrated and the plain servo option lists by the rule set's
        /// integrated-servo support, after the same optional part-number narrowing, and
        /// auto-selects a single remaining option.
        /// </summary>
        private void configureServoMotorModelListForFenlenexSize(FenlenexActuatorModelSizeCatalogEntry selectedModelSize)
        {
            this.comboBoxServoMotorModel.Items.Clear();
            if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported)
            {
                selectedModelSize = sortMotorModelsFromPartNumber(selectedModelSize);
            }

            if (DriveRuleSet.Instance.IntegratedServoMotorSupport == DriveRuleSet.Support.Supported)
            {
                comboBoxServoMotorModel.Items.AddRange(selectedModelSize.SupportedIntegratedServoMotorOptions.ToArray());
            }
            else
            {
                this.comboBoxServoMotorModel.Items.AddRange(selectedModelSize.SupportedServoMotorOptions.ToArray());
            }
            if (this.comboBoxServoMotorModel.Items.Count == 1)
            {
                this.comboBoxServoMotorModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Filters rather than sorts, and keeps the original order. With the check unsupported, the
        /// entry comes back unchanged. With a drive part number of 0, only the offline-mode text
        /// filter can apply. With any other part number, each of the three option lists keeps just
        /// the motors whose catalog part number equals the drive's. Any list may end up empty,
        /// which leaves the matching combo empty.
        /// </summary>
        private FenlenexActuatorModelSizeCatalogEntry sortMotorModelsFromPartNumber(FenlenexActuatorModelSizeCatalogEntry selectedModelSize)
        {
            if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported)
            {
                List<string> partList;

                // A part number of 0 is treated as "no part number read from the drive", so no
                // part-number match is tried.
                if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value == 0)
                {
                    // Applies only offline and with a non-empty filter. The stepper list is left
                    // as it is in this branch.
                    if (_isOfflineMode && !string.IsNullOrEmpty(_offlineMotorPrefixFilter))
                    {
                        List<string> filteredMotors = new List<string>();
                        foreach (string model in selectedModelSize.SupportedIntegratedServoMotorOptions)
                        {
                            // Case-insensitive substring match anywhere in the name. Example:
                            // filter "ab" keeps "XAB-10" as well as "AB-20".
                            if (model.ToLower().Contains(_offlineMotorPrefixFilter.ToLower()))
                            {
                                filteredMotors.Add(model);
                            }
                        }
                        selectedModelSize.SupportedIntegratedServoMotorOptions = filteredMotors;

                        filteredMotors = new List<string>();
                        foreach (string model in selectedModelSize.SupportedServoMotorOptions)
                        {
                            if (model.ToLower().Contains(_offlineMotorPrefixFilter.ToLower()))
                            {
                                filteredMotors.Add(model);
                            }
                        }
                        selectedModelSize.SupportedServoMotorOptions = filteredMotors;
                    }
                }
                else
                {

                    // Reduce the list of servo motors to those whose motor part numbers match up.
                    partList = new List<string>();
                    foreach (string motorModel in selectedModelSize.SupportedIntegratedServoMotorOptions)
                    {
                        // Names missing from the servo catalog are dropped, since their part
                        // number can't be checked.
                        if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motorModel))
                        {
                            if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motorModel).PartNumber.Value ==
                                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value)
                            {
                                partList.Add(motorModel);
                            }
                        }
                    }
                    selectedModelSize.SupportedIntegratedServoMotorOptions = partList;

                    partList = new List<string>();
                    foreach (string motorModel in selectedModelSize.SupportedServoMotorOptions)
                    {
                        if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motorModel))
                        {
                            if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motorModel).PartNumber.Value ==
                                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value)
                            {
                                partList.Add(motorModel);
                            }
                        }
                    }
                    selectedModelSize.SupportedServoMotorOptions = partList;

                    partList = new List<string>();
                    foreach (string motorModel in selectedModelSize.SupportedMotorOptions)
                    {
                        // Stepper names are checked against the stepper catalog, so a name listed
                        // only in the servo catalog is dropped here.
                        if (Fenlenex.ACSModel.FenlenexStepperMotorCatalog.Instance.ContainsKey(motorModel))
                        {
                            // The stepper catalog is looked up by the stepper option names, and its
                            // matches replace the stepper option list.
                            if (Fenlenex.ACSModel.FenlenexStepperMotorCatalog.Instance
                                ._theCatalog[motorModel]
                                .PartNumber.Value ==
                                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value)
                            {
                                partList.Add(motorModel);
                            }
                        }
                    }
                    selectedModelSize.SupportedMotorOptions = partList;
                }
            }
            return selectedModelSize;
        }



        /// <summary>
        /// The name length test passes for any non-null name, so the result depends only on stroke,
        /// ratio distance and ratio revolutions all being above zero. A deleted actuator (stroke
        /// set to 0) therefore counts as not configured.
        /// </summary>
        private bool isConfigured_tabPageActuatorModelCustom()
        {
            OtherActuator custom = DriveActuatorMotorAssembly.Instance.OtherActuator;
            return (custom.ModelName.Length >= 0 && custom.Stroke.Value > 0 && custom.RatioDistance.Value > 0 && custom.RatioRevolutions.Value > 0);
        }
        /// <summary>
        /// Switches the form into custom-actuator mode. The custom tab must be enabled before
        /// UpdateOtherActuatorFromModel runs, because that method does nothing while the tab is
        /// disabled.
        /// </summary>
        private void _radioButtonActuatorOther_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                if (this.radioButtonActuatorOther.Checked == true)
                {
                    this.tabPageActuatorModelRotary.Enabled = false;
                    this.tabPageActuatorModelFenlenex.Enabled = false;
                    this.tabPageActuatorModelCustom.Enabled = true;
                    this.tabControlActuatorModel.SelectedTab = this.tabPageActuatorModelCustom;
                    // The type is set to Rodless whatever the custom actuator's rotary flag says.
                    DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Rodless;
                    // Caches the conversion on the assembly before the safety and range-of-motion
                    // updates below read the assembly state.
                    DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                    UpdateOtherActuatorFromModel();
                    DriveActuatorMotorAssembly.Instance.OtherActuator.SetIsModified();

                    UpdateSafetySettings();
                    DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                    tabPageMotionSafetyParametersInitializeFromModel();
                    UpdateMainTabsEnabled();
                    updateActuatorControlsFromModel(false);
                    // Refilling the stepper list clears its selection, so the current stepper
                    // model is reselected afterwards when there is one.
                    configureStepperMotorModelList();
                    if (DriveActuatorMotorAssembly.Instance.StepperMotor != null &&
                        DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel != null)
                    {
                        comboBoxStepperMotorModel.SelectedItem = DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value;
                    }
                }
            }
        }



        /// <summary>
        /// Lists every stepper in the catalog. It narrows to the drive's part number only when the
        /// check is supported and the part number is non-zero. Unlike the servo version, it has no
        /// fallback, so no match leaves the list empty.
        /// </summary>
        private void configureStepperMotorModelListForFenlenexAll()
        {
            comboBoxStepperMotorModel.Items.Clear();
            if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported &&
             DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value != 0)
            {
                foreach (KeyValuePair<string, MotorStepper> model in FenlenexStepperMotorCatalog.Instance._theCatalog)
                {
                    if (model.Value.PartNumber.Value == DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value)
                    {
                        comboBoxStepperMotorModel.Items.Add(model.Key);
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, MotorStepper> model in FenlenexStepperMotorCatalog.Instance._theCatalog)
                {
                    comboBoxStepperMotorModel.Items.Add(model.Key);
                }
            }

        }

        /// <summary>
        /// With the check supported, keeps servos whose part number equals the drive's, including
        /// the case where the drive reports 0.
        /// </summary>
        private void configureServoMotorModelListForFenlenexAll()
        {
            comboBoxServoMotorModel.Items.Clear();
            if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported)
            {
                foreach (KeyValuePair<string, MotorServo> model in FenlenexServoMotorCatalog.Instance._theCatalog)
                {
                    if (model.Value.PartNumber.Value == DriveActuatorMotorAssembly.Instance.Drive.MotorPartNumber.Value)
                    {
                        comboBoxServoMotorModel.Items.Add(model.Key);
                    }
                }
                // Falls back to the whole catalog when no servo matches, so the user always has
                // something to choose.
                if (comboBoxServoMotorModel.Items.Count == 0)
                {
                    foreach (KeyValuePair<string, MotorServo> model in FenlenexServoMotorCatalog.Instance._theCatalog)
                    {
                        comboBoxServoMotorModel.Items.Add(model.Key);
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, MotorServo> model in FenlenexServoMotorCatalog.Instance._theCatalog)
                {
                    comboBoxServoMotorModel.Items.Add(model.Key);
                }
            }

        }
        /// <summary>
        /// Writes the typed description straight into the assembly's custom actuator on every
        /// keystroke.
        /// </summary>
        private void _textBoxActuatorOtherDescription_TextChanged(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                DriveActuatorMotorAssembly.Instance.OtherActuator.Description = this.textBoxActuatorOtherDescription.Text;
            }
        }



        /// <summary>
        /// Pushes the assembly's custom actuator into the custom-tab controls. It does nothing
        /// unless the custom tab is enabled and an actuator exists.
        /// </summary>
        private void UpdateOtherActuatorFromModel()
        {
            if (tabPageActuatorModelCustom.Enabled == true &&
                DriveActuatorMotorAssembly.Instance.OtherActuator != null)
            {
                OtherActuator actuator = DriveActuatorMotorAssembly.Instance.OtherActuator;
                // A named actuator not yet in the combo is added to OtherActuatorCatalog, saved,
                // and listed. This way an actuator that reached the assembly some other way still
                // becomes selectable.
                if ((actuator.ModelName != string.Empty) && (comboBoxActuatorOtherModel.Items.Contains(actuator.ModelName) == false))
                {
                    OtherActuatorCatalog.Instance.AddActuator(actuator.ModelName,
                        actuator.Description, actuator.Stroke, actuator.RatioDistance,
                        actuator.RatioRevolutions, actuator.IsRotary);

                    OtherActuatorCatalog.Instance.Serialize();
                    this.comboBoxActuatorOtherModel.Items.Add(actuator.ModelName);

                }
                // If this raises SelectedIndexChanged, the handler finds that the name already
                // matches the model and does not reload it.
                this.comboBoxActuatorOtherModel.SelectedItem = actuator.ModelName;
                toolTip1.SetToolTip(this.comboBoxActuatorOtherModel, actuator.ModelName);
                // An empty name blanks every field and shows the ratio as undefined.
                if (actuator.ModelName.Length <= 0)
                {
                    textBoxActuatorOtherDescription.Text = "";
                    textBoxActuatorOtherStroke.Text = "";
                    textBoxActuatorOtherRatioDistance.Text = "";
                    textBoxActuatorOtherRatioRevs.Text = "";
                    textBoxActuatorOtherRatio.Text = "<undefined>";
                    checkBoxActuatorOtherRotary.Checked = false;
                }
                else
                {
                    textBoxActuatorOtherDescription.Text = DriveActuatorMotorAssembly.Instance.OtherActuator.Description;
                    // Concatenation with "" turns each parameter object into its display text.
                    textBoxActuatorOtherStroke.Text = "" + actuator.Stroke;
                    textBoxActuatorOtherRatioDistance.Text = "" + actuator.RatioDistance;
                    textBoxActuatorOtherRatioRevs.Text = "" + actuator.RatioRevolutions;
                    checkBoxActuatorOtherRotary.Checked = actuator.IsRotary.Value;
                    labelUnitsOtherRatioRevs.Text = "Motor Revolutions";
                    // Recomputes the ratio text from the values just shown.
                    updateOtherRatio();

                }
                updateActuatorOtherButtons();
                updateOtherActuatorUnitsLabels();

                // force the main tab controls to become updated
                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// Shows distance per motor revolution with three decimals. Example: ratio distance 10 and
        /// ratio revolutions 4 give "2.500". Zero revolutions shows "&lt;undefined&gt;" instead of
        /// dividing by zero.
        /// </summary>
        private void updateOtherRatio()
        {
            if (DriveActuatorMotorAssembly.Instance.OtherActuator.RatioRevolutions.Value == 0)
            {
                textBoxActuatorOtherRatio.Text = "<undefined>";
            }
            else
            {
                textBoxActuatorOtherRatio.Text =
                    string.Format("{0:0.000}", DriveActuatorMotorAssembly.Instance.OtherActuator.RatioDistance.Value /
                    DriveActuatorMotorAssembly.Instance.OtherActuator.RatioRevolutions.Value);
            }
            // The label reads as the ratio distance's unit abbreviation followed by " / Motor
            // Revolution".
            labelUnitsOtherRatio.Text =
                string.Format("{0} / {1}", DriveActuatorMotorAssembly.Instance.OtherActuator.RatioDistance.UnitsAbbreviation(),
                "Motor Revolution");
        }

        /// <summary>
        /// Rebuilds the combo from the catalog keys, which also clears the current selection.
        /// Callers reselect afterwards, usually through UpdateOtherActuatorFromModel.
        /// </summary>
        private void updateActuatorOtherCombobox()
        {
            comboBoxActuatorOtherModel.Items.Clear();
            foreach (KeyValuePair<string, OtherActuator> actuator in OtherActuatorCatalog.Instance._theCatalog)
            {
                comboBoxActuatorOtherModel.Items.Add(actuator.Key);
            }
            // The "new actuator" entry is always appended last. The selection handler checks both
            // its text and this last position.
            comboBoxActuatorOtherModel.Items.Add(NewActuatorComboboxItem);
            // The rotary checkbox is shown only when the rule set supports rotary mode.
            if (DriveRuleSet.Instance.RotaryModeConfig == DriveRuleSet.Support.Supported)
            {
                checkBoxActuatorOtherRotary.Visible = true;
            }
            else
            {
                checkBoxActuatorOtherRotary.Visible = false;
            }
        }

        /// <summary>
        /// Loads the catalog entry the user picks into the assembly and recomputes motion limits.
        /// Picking the "new actuator" entry opens the editor instead.
        /// </summary>
        private void _comboBoxActuatorOtherModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                if (this.comboBoxActuatorOtherModel.SelectedItem == null)
                {
                    return;
                }
                string name = this.comboBoxActuatorOtherModel.SelectedItem.ToString();

                // Checking the index as well as the text means a catalog actuator that happens to
                // share the entry's text is not mistaken for it.
                if (name.Equals(NewActuatorComboboxItem) == true &&
                  comboBoxActuatorOtherModel.SelectedIndex == comboBoxActuatorOtherModel.Items.Count - 1)
                {
                    _buttonActuatorOtherNew_Click(sender, e);
                    // After a successful New, the selection is the newly created name. If the
                    // editor was cancelled, it is still the "new actuator" entry. In that case the
                    // refresh below puts the combo back on the current actuator's name.
                    name = this.comboBoxActuatorOtherModel.SelectedItem.ToString();
                    if (name.Equals(NewActuatorComboboxItem) == true)
                    {
                        UpdateOtherActuatorFromModel();
                    }
                    return;
                }
                // Reselecting the actuator already in the assembly is ignored, which also stops
                // reloads when code sets the combo to the model's own name.
                if (name != DriveActuatorMotorAssembly.Instance.OtherActuator.ModelName)
                {
                    // update the Drive's model of the OtherActuator based on the selection from the combo-box
                    DriveActuatorMotorAssembly.Instance.OtherActuator = new OtherActuator(
                        OtherActuatorCatalog.Instance._theCatalog[name]);
                    // A catalog entry without a name takes its catalog key, so the name test above
                    // matches on the next selection.
                    if (string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.OtherActuator.ModelName))
                    {
                        DriveActuatorMotorAssembly.Instance.OtherActuator.ModelName = name;
                    }

                    // update the drive motion limits
                    DriveActuatorMotorAssembly.Instance.SetStrokeInMM(DriveActuatorMotorAssembly.Instance.OtherActuator.Stroke.SystemValue);
                    // The stroke is set first, so the range of motion and the turns-per-mm cache
                    // are computed from the new actuator before the safety settings and position
                    // limits use them.
                    DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                    DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();

                    UpdateSafetySettings();

                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();

                    // Refreshes the fields last, after the model holds the new actuator and its
                    // limits.
                    UpdateOtherActuatorFromModel();
                    updateActuatorOtherButtons();
                }
            }
        }

        /// <summary>
        /// Edit and Delete need a selection. Index -1 disables them, and any selected entry,
        /// including the "new actuator" entry, enables them.
        /// </summary>
        private void updateActuatorOtherButtons()
        {
            this.buttonActuatorOtherEdit.Enabled = !(this.comboBoxActuatorOtherModel.SelectedIndex == -1); //-1 means not selected
            this.buttonActuatorOtherDelete.Enabled = !(this.comboBoxActuatorOtherModel.SelectedIndex == -1);
        }

        /// <summary>
        /// Both labels take the abbreviation from a freshly built UserDistanceMeasurement rather
        /// than from the actuator's own parameters.
        /// </summary>
        private void updateOtherActuatorUnitsLabels()
        {
            UserDistanceMeasurement customerUserDistanceMeasurement = new UserDistanceMeasurement();
            labelUnitsOtherStroke.Text = customerUserDistanceMeasurement.UnitsAbbreviation();
            labelUnitsOtherRatioDistance.Text = customerUserDistanceMeasurement.UnitsAbbreviation();
        }

        /// <summary>
        /// Opens the editor on the selected name. If the edit is accepted, it reloads that entry
        /// from the catalog, using the name the editor reports, and recomputes the motion settings.
        /// </summary>
        private void _buttonActuatorOtherEdit_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                OtherActuatorEditor editor = new OtherActuatorEditor();
                editor.ModelName = (comboBoxActuatorOtherModel.SelectedItem == null)
                  ? "" : comboBoxActuatorOtherModel.SelectedItem.ToString();
                editor.DefineNew = false;
                editor.ShowDialog();
                if (editor.WasCanceled == false)
                {
                    string name = editor.ModelName;
                    // update the drive's model of the OtherActuator based on result from editor
                    DriveActuatorMotorAssembly.Instance.OtherActuator = new OtherActuator(
                        OtherActuatorCatalog.Instance._theCatalog[name]);
                    // update name and description of the drive's model of the OtherActuator
                    DriveActuatorMotorAssembly.Instance.OtherActuator.ModelName = name;

                    // The combo is rebuilt on the next line, which clears this selection.
                    // UpdateOtherActuatorFromModel then restores it from the model's name.
                    this.comboBoxActuatorOtherModel.SelectedItem = name;

                    updateActuatorOtherCombobox();
                    UpdateOtherActuatorFromModel();
                    updateActuatorOtherButtons();

                    // Recomputed after the fields are refreshed, so the safety and range updates
                    // below see the edited ratio and stroke.
                    DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();

                    UpdateSafetySettings();
                    DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                    enforceMotionLimits();

                }
            }
        }

        /// <summary>
        /// Removes the selected entry from the catalog and saves it. It then clears the assembly's
        /// actuator name and stroke, so the refresh takes its empty-name branch and blanks the
        /// fields. Ratios stay on the model, but a stroke of 0 makes
        /// isConfigured_tabPageActuatorModelCustom return false.
        /// </summary>
        private void _buttonActuatorOtherDelete_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                if (this.comboBoxActuatorOtherModel.SelectedItem != null)
                {
                    OtherActuatorCatalog.Instance.RemoveActuator(
                        this.comboBoxActuatorOtherModel.SelectedItem.ToString());

                    OtherActuatorCatalog.Instance.Serialize();

                    updateActuatorOtherCombobox();
                    updateActuatorOtherButtons();

                    // refresh the actuator control stuff
                    DriveActuatorMotorAssembly.Instance.OtherActuator.ModelName = "";
                    DriveActuatorMotorAssembly.Instance.OtherActuator.Stroke.Value = 0;
                    UpdateOtherActuatorFromModel();
                }
            }
        }

        /// <summary>
        /// Opens a blank editor for a new actuator. If the editor is accepted, it rebuilds the
        /// combo, selects the new name, and loads that entry into the assembly.
        /// </summary>
        private void _buttonActuatorOtherNew_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                OtherActuatorEditor editor = new OtherActuatorEditor();
                editor.ModelName = "";
                editor.DefineNew = true;
                editor.ShowDialog();
                if (editor.WasCanceled == false)
                {
                    updateActuatorOtherCombobox();
                    updateActuatorOtherButtons();
                    // If this raises SelectedIndexChanged, that handler loads the same entry
                    // first, because its name differs from the model's. The steps below then apply
                    // it again.
                    comboBoxActuatorOtherModel.SelectedItem = editor.ModelName;
                    // update the drive's model of the OtherActuator based on result from editor
                    if (comboBoxActuatorOtherModel.SelectedItem != null)
                    {
                        string name = comboBoxActuatorOtherModel.SelectedItem.ToString();
                        DriveActuatorMotorAssembly.Instance.OtherActuator = new OtherActuator(
                            OtherActuatorCatalog.Instance._theCatalog[name]);
                        UpdateOtherActuatorFromModel();

                        DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();


                        UpdateSafetySettings();
                        DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                        DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                        enforceMotionLimits();
                    }
                }
            }
        }

        /// <summary>
        /// Seeds the editor with a custom actuator copied from the current catalog actuator,
        /// passing empty strings for the two extra constructor arguments. Any exception in the
        /// whole sequence is caught and shown as an incomplete-data warning, leaving whatever steps
        /// had already run in place.
        /// </summary>
        private void _buttonActuatorOtherNewBasedOnFenlenex_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                try
                {
                    OtherActuatorEditor editor = new OtherActuatorEditor(new OtherActuator(
                        DriveActuatorMotorAssembly.Instance.FenlenexActuator, string.Empty, string.Empty));

                    editor.DefineNew = true;
                    editor.ShowDialog();
                    if (editor.WasCanceled == false)
                    {
                        updateActuatorOtherCombobox();
                        updateActuatorOtherButtons();
                        comboBoxActuatorOtherModel.SelectedItem = editor.ModelName;
                        // update the drive's model of the OtherActuator based on result from editor
                        if (comboBoxActuatorOtherModel.SelectedItem != null)
                        {
                            string name = comboBoxActuatorOtherModel.SelectedItem.ToString();
                            DriveActuatorMotorAssembly.Instance.OtherActuator = new OtherActuator(
                                OtherActuatorCatalog.Instance._theCatalog[name]);
                            // While the custom tab is still disabled, this refresh does nothing.
                            // The radio click below enables the tab and refreshes again.
                            UpdateOtherActuatorFromModel();
                            DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                            UpdateSafetySettings();
                            DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                            DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                            enforceMotionLimits();
                        }
                        // Runs even when nothing was selected. PerformClick checks the Other radio
                        // button and raises its click handler, which switches the form into
                        // custom-actuator mode.
                        radioButtonActuatorOther.PerformClick();
                    }
                }
                catch
                {
                    MessageBox.Show("An error has occured during the copy.\r\n" +
                      "Please verify configuration parameters are complete",
                      "Warning - Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Seeds the editor with a copy of the assembly's current custom actuator, then follows the
        /// same accept path as a plain New. Unlike the Fenlenex-based copy, it catches no
        /// exceptions.
        /// </summary>
        private void _buttonActuatorOtherNewBasedOnOtherActuator_Click(object sender, EventArgs e)
        {
            if (_preventActuatorChangedEvent == false)
            {
                OtherActuatorEditor editor = new OtherActuatorEditor(new OtherActuator(
                    DriveActuatorMotorAssembly.Instance.OtherActuator));
                editor.DefineNew = true;
                editor.ShowDialog();
                if (editor.WasCanceled == false)
                {
                    updateActuatorOtherCombobox();
                    updateActuatorOtherButtons();
                    comboBoxActuatorOtherModel.SelectedItem = editor.ModelName;
                    // update the drive's model of the OtherActuator based on result from editor

                    if (comboBoxActuatorOtherModel.SelectedItem != null)
                    {
                        string name = comboBoxActuatorOtherModel.SelectedItem.ToString();
                        DriveActuatorMotorAssembly.Instance.OtherActuator = new OtherActuator(
                            OtherActuatorCatalog.Instance._theCatalog[name]);
                        UpdateOtherActuatorFromModel();

                        DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();


                        UpdateSafetySettings();
                        DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                        DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                        enforceMotionLimits();
                    }
                }
            }
        }

        private void Validate_tabPageActuatorRotaryConfiguration()
        {
        }
    }
}
