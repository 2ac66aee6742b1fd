/*
 * Runs the actuator and motor tabs of the smart actuator setup form and keeps the shared drive
 * model theDrive_ in step with their combo boxes, spinners and radio buttons. Picking a Fenlenex
 * model size fills the screw/nut, motor mount and motor option lists from FenlenexActuatorCatalog,
 * clamps the stroke into that size's range and, when the stroke really changes, recomputes range
 * of motion and position limits. Custom ("other") actuators and third-party stepper motors come
 * from OtherActuatorCatalog and OtherStepperMotorCatalog, which the New/Edit/Delete buttons change
 * through editor dialogs. Motor choices meet in configureMotorFromCatalog, which replaces
 * theDrive_.Motor according to ConfiguredMotorType, and configureStepperParameters then copies
 * that motor into the text boxes. Many handlers set SelectedItem or Checked on other controls, so
 * they trigger each other through events, and most model changes end with UpdateSafetySettings so
 * that speed and current settings follow the new hardware.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenlenex.Model1;
using Fenlenex.Units;
using ACSCommLink;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Size selection drives the rest of the Fenlenex tab. It stores the size on the drive and
        /// rebuilds the screw/nut, mount and motor option lists from the catalog entry.
        /// Stroke-dependent limits are only reworked when the clamped stroke differs from the
        /// drive's stroke. The control-state refresh at the end runs for any selected index, even
        /// when the model combo has no selection.
        /// </summary>
        private void comboBoxActuatorFenlenexSize_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // SelectedIndex is -1 while the list is cleared or nothing is chosen, and then the
            // handler does nothing at all, not even the control-state refresh.
            if (comboBoxActuatorFenlenexSize.SelectedIndex >= 0)  // one size is selected
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem != null && comboBoxActuatorFenlenexSize.SelectedItem != null)
                {
                    string fenlenexActuatorModel = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                    string fenlenexActuatorModelSizeString = comboBoxActuatorFenlenexSize.SelectedItem.ToString();

                    // The model text indexes SupportedModels and the size text indexes
                    // SupportedSizes, so both combo texts must match catalog keys exactly.
                    FenlenexActuatorModelSizeCatalogEntry selectedModelSize =
                        FenlenexActuatorCatalog.Instance.SupportedModels[fenlenexActuatorModel].SupportedSizes[
                            fenlenexActuatorModelSizeString];

                    theDrive_.FenlenexActuator.Size.Value = fenlenexActuatorModelSizeString;

                    // Clearing the list drops its selection. The next step restores it from the
                    // name stored on the drive, and it stays unselected if the new size does not
                    // list that name.
                    comboBoxActuatorFenlenexScrewNut.Items.Clear();
                    foreach (NutScrewConfiguration configuration in selectedModelSize.SupportedNutScrewConfigurations)
                    {
                        comboBoxActuatorFenlenexScrewNut.Items.Add(configuration.Name);
                    }

                    // Setting SelectedItem can raise comboBoxConfigScrewNut_SelectedIndexChanged,
                    // which rewrites TurnsPerInch from the new size's configuration at that
                    // position.
                    comboBoxActuatorFenlenexScrewNut.SelectedItem = theDrive_.FenlenexActuator.NutScrewConfiguration.Value;
                    comboBoxActuatorFenlenexUnits.SelectedItem =
                        theDrive_.FenlenexActuator.StrokeUnits.ToString();

                    numericUpDownActuatorFenlenexStroke.Minimum = selectedModelSize.Stroke.Min; // do this first in case 
                    numericUpDownActuatorFenlenexStroke.Maximum = selectedModelSize.Stroke.Max; // stroke is min value (0.0) -- numericUpDown doesn't like setting to out of range values??

                    // Clamps the drive's stroke into [Minimum, Maximum]. With Minimum 50 and
                    // Maximum 300, a drive stroke of 0 becomes 50, 400 becomes 300, and 150 stays
                    // 150. The assignment can raise numericUpDownConfigStroke_ValueChanged, which
                    // writes the stroke back when it differs from the drive.
                    numericUpDownActuatorFenlenexStroke.Value = Math.Min(Math.Max(theDrive_.Stroke.SystemValue, numericUpDownActuatorFenlenexStroke.Minimum), numericUpDownActuatorFenlenexStroke.Maximum); // and then this.
                    // The tooltip shows the catalog's allowed stroke range for this size, so the
                    // user can see why a value was clamped.
                    toolTip1.SetToolTip(numericUpDownActuatorFenlenexStroke, selectedModelSize.Stroke.RangeToString());

                    // Marks the drive as using a catalog-identified Fenlenex actuator;
                    // comboBoxStepperMotorModel_SelectedIndexChanged checks this value before
                    // mirroring motor choices back into this tab.
                    theDrive_.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.FenlenexModelIdentified; // attempt to set (probably already) to Fenlenex...

                    {  // handle possible "side effects" of selecting a Fenlenex Sized Actuator 
                        // A zero stroke, or a drive stroke that already equals the spinner, skips
                        // the limit rework. Reselecting the same size therefore does not reset
                        // position limits to their extremes.
                        if (numericUpDownActuatorFenlenexStroke.Value > 0 && theDrive_.Stroke.SystemValue != numericUpDownActuatorFenlenexStroke.Value)
                        {  // force applying motor from size and stroke

                            // Order matters here: the stroke is stored first, then range of motion
                            // is updated from it, then position limits are widened to the
                            // extremes, and enforceMotionLimits runs last on the result.
                            theDrive_.SetStrokeInMM((decimal)numericUpDownActuatorFenlenexStroke.Value);
                            theDrive_.UpdateAndEnforceRangeOfMotion();
                            theDrive_.setPositionLimitsToExtremeValues();
                            enforceMotionLimits();
                        }

                        comboBoxActuatorFenlenexMotorMount.Items.Clear();
                        // The mount list is rebuilt from the size entry. A single supported mount
                        // is selected at once, which raises
                        // comboBoxConfigMotorMount_SelectedIndexChanged and stores it; with
                        // several mounts nothing is selected until the user picks one.
                        comboBoxActuatorFenlenexMotorMount.Items.AddRange(selectedModelSize.SupportedMotorMounts.ToArray());
                        if (comboBoxActuatorFenlenexMotorMount.Items.Count == 1) comboBoxActuatorFenlenexMotorMount.SelectedIndex = 0;

                        comboBoxActuatorFenlenexMotorOption.Items.Clear();
                        comboBoxActuatorFenlenexMotorOption.Items.AddRange(selectedModelSize.SupportedMotorOptions.ToArray());
                        // The "other" entry always comes after the catalog motors; choosing it
                        // switches to a third-party motor in
                        // comboBoxConfigMotorOption_SelectedIndexChanged.
                        comboBoxActuatorFenlenexMotorOption.Items.Add(FenlenexActuatorOtherMotorString); // required for "other" section
                    }
                }

                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// Offers only the motors the given size supports in the stepper motor list. A single
        /// option is selected at once, which raises comboBoxStepperMotorModel_SelectedIndexChanged.
        /// </summary>
        private void configureStepperMotorModelListForFenlenexSize(FenlenexActuatorModelSizeCatalogEntry selectedModelSize)
        {
            comboBoxStepperMotorModel.Items.Clear();
            comboBoxStepperMotorModel.Items.AddRange(selectedModelSize.SupportedMotorOptions.ToArray());
            if (comboBoxStepperMotorModel.Items.Count == 1) comboBoxStepperMotorModel.SelectedIndex = 0;
        }

        /// <summary>
        /// The selected index is used as a position in SupportedNutScrewConfigurations, so this
        /// relies on the combo keeping the catalog order it was filled in by the size handler. The
        /// turns per inch and configuration name are stored first, and only then are TurnsPerMM and
        /// the safety settings recomputed.
        /// </summary>
        private void comboBoxConfigScrewNut_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            int index = comboBoxActuatorFenlenexScrewNut.SelectedIndex;

            if (comboBoxActuatorFenlenexScrewNut.SelectedIndex >= 0)
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem != null && comboBoxActuatorFenlenexSize.SelectedItem != null)
                {
                    string fenlenexActuatorModel = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                    string fenlenexActuatorModelSizeString = comboBoxActuatorFenlenexSize.SelectedItem.ToString();
                    // Position lookup: index 2 in the combo reads the third catalog configuration
                    // for this model and size.
                    theDrive_.FenlenexActuator.TurnsPerInch.Value =
                        FenlenexActuatorCatalog.Instance.SupportedModels[fenlenexActuatorModel].SupportedSizes[
                            fenlenexActuatorModelSizeString].SupportedNutScrewConfigurations[index].
                            TurnsPerInch;
                    theDrive_.FenlenexActuator.NutScrewConfiguration.Value =
                        comboBoxActuatorFenlenexScrewNut.SelectedItem.ToString();
                    // TurnsPerMM is recomputed only after both screw/nut values above are stored,
                    // and UpdateSafetySettings then runs with the new value.
                    theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();

                    UpdateSafetySettings();
                }
                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// A selected mount is stored on the drive. A cleared list (null SelectedItem, for example
        /// after SelectedIndex = -1) leaves the stored mount as it was but still refreshes control
        /// states.
        /// </summary>
        private void comboBoxConfigMotorMount_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            if (comboBoxActuatorFenlenexMotorMount.SelectedItem != null)
            {
                theDrive_.FenlenexActuator.MotorMount.Value =
                    comboBoxActuatorFenlenexMotorMount.SelectedItem.ToString();
            }
            updateActuatorFenlenexControlStates();
        }

        /// <summary>
        /// Writes the stroke through DriveActuatorMotorAssembly.Instance, while the remaining steps
        /// use theDrive_. Nothing happens when the spinner already equals the stored stroke, which
        /// stops repeats when other handlers set the spinner programmatically.
        /// </summary>
        private void numericUpDownConfigStroke_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownActuatorFenlenexStroke.Value !=
                    DriveActuatorMotorAssembly.Instance.Stroke.SystemValue)
            {
                bool strokeChanged =
            DriveActuatorMotorAssembly.Instance.Stroke.SystemValue !=
            numericUpDownActuatorFenlenexStroke.Value; // used later

                // The stroke is stored before the motion safety parameters are reinitialized, so
                // the calls that follow see the new stroke.
                DriveActuatorMotorAssembly.Instance.SetStrokeInMM(
                  numericUpDownActuatorFenlenexStroke.Value);

                tabPageMotionSafetyParametersInitializeFromModel();
                // A stroke change resets the mount choice. A single mount is selected again, and
                // otherwise the selection is cleared to -1; the mount handler then sees a null
                // item and keeps the drive's stored mount.
                if (comboBoxActuatorFenlenexMotorMount.Items.Count == 1)
                {
                    comboBoxActuatorFenlenexMotorMount.SelectedIndex = 0;
                }
                else
                {
                    comboBoxActuatorFenlenexMotorMount.SelectedIndex = -1;
                }

                if (strokeChanged)
                {
                    theDrive_.setPositionLimitsToExtremeValues(); // only on changed value -- this forces motion limits to extremes if the stroke is changed, so ignore if it is the same.
                }

                UpdateSafetySettings();
                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// Respond to motor option selection on setup screen, and "link up" properly with the stepper motor drop-down on the stepper motor setup page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxConfigMotorOption_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // Reselecting the option the drive already holds is ignored, which ends the loop when
            // other handlers set this combo back to the same value. UpdateMainTabsEnabled runs in
            // every case.
            if (comboBoxActuatorFenlenexMotorOption.SelectedItem != null &&
                !comboBoxActuatorFenlenexMotorOption.SelectedItem.Equals(theDrive_.FenlenexActuator.MotorOption.Value))
            {
                // The old continuous current is kept to detect afterwards whether the new motor
                // changed it.
                decimal lastContinuousCurrent = theDrive_.Motor.MaxContinuousCurrent.Value;
                if (comboBoxActuatorFenlenexMotorOption.SelectedItem.Equals(FenlenexActuatorOtherMotorString))
                { // other match -- use the other motor drop down value
                    theDrive_.FenlenexActuator.MotorOption.Value = FenlenexActuatorOtherMotorString;
                    // The Other type makes configureMotorFromCatalog and the list builders use
                    // OtherStepperMotorCatalog instead of the Fenlenex catalog.
                    theDrive_.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Other;
                    comboBoxActuatorFenlenexMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
                    // Checking the third-party radio raises
                    // radioButtonMotorStepper3rdParty_CheckedChanged, which rebuilds the stepper
                    // list from the third-party catalog and reselects the drive's motor.
                    radioButtonMotorStepper3rdParty.Checked = true;// trigger update of matching model cbo via events!
                }
                else
                { // another fenlenex motor model, use the selection in the actuators motor choice
                    // Stores the catalog motor name. Together with the Rotary type on the next
                    // line, this makes configureMotorFromCatalog look the name up in
                    // FenlenexStepperMotorCatalog.
                    theDrive_.FenlenexActuator.MotorOption.Value = comboBoxActuatorFenlenexMotorOption.SelectedItem.ToString(); // fix up with last (updated...) 
                    theDrive_.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Rotary; // perhaps not quite right - but only get used when updating the smart actuator and not re-entering the setup
                    comboBoxStepperMotorModel.SelectedItem = comboBoxActuatorFenlenexMotorOption.SelectedItem; // HACK - trigger event, load parameters from stepper motor model screen - this is a hack -- two setups that should be merged.
                    radioButtonMotorFenlenex.Checked = true; // trigger update of matching model cbo via events!
                }

                // For the "other" choice the key equals FenlenexActuatorOtherMotorString, so
                // configureMotorFromCatalog returns at once and the motor is left to the
                // third-party selection.
                configureMotorFromCatalog(theDrive_.FenlenexActuator.MotorOption.Value);

                configureStepperMotorModelList();

                // Current limit and holding current range are reset from the motor only when the
                // continuous current changed. For example, moving from a 2.0 A motor to a 3.0 A
                // motor sets the limit to 3.0 A, while a motor with the same current keeps the
                // limits the user tuned.
                if (lastContinuousCurrent != theDrive_.Motor.MaxContinuousCurrent.Value)
                {
                    theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit =
                        new UserCurrentMeasurement(theDrive_.Motor.MaxContinuousCurrent);
                    theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Min =
                        theDrive_.Motor.MaxHoldingCurrentPercent.Min;
                    theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Max =
                        theDrive_.Motor.MaxHoldingCurrentPercent.Value;
                }

                UpdateSafetySettings();
            }
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// A custom actuator also needs a positive stroke, ratio distance and ratio revolutions to
        /// count as configured.
        /// </summary>
        private bool isConfigured_tabPageActuatorModelCustom()
        {
            OtherActuator linear = theDrive_.OtherActuator;
            return linear.ModelName.Length >= 0 &&
                linear.Stroke.Value > 0 &&
                linear.RatioDistance.Value > 0 &&
                linear.RatioRevolutions.Value > 0;
        }

        /// <summary>
        /// Switches to a custom actuator. The custom tab is enabled before
        /// UpdateOtherActuatorFromModel runs, because that method does nothing while the tab is
        /// disabled.
        /// </summary>
        private void radioButtonActuatorOther_Click(object sender, EventArgs e)
        {
            if (radioButtonActuatorOther.Checked)
            {
                tabPageActuatorModelFenlenex.Enabled = false;
                tabPageActuatorModelCustom.Enabled = true;
                tabControlActuatorModel.SelectedTab = tabPageActuatorModelCustom;
                theDrive_.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Custom;
                // TurnsPerMM must be recomputed before the custom fields and safety settings are
                // refreshed, because both read it.
                theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();
                UpdateOtherActuatorFromModel(); // needed here to reflect changes in the turnsperMM
                UpdateSafetySettings(); // need to do this otherwise the speed and accel values in the test screen become out of whack and remain that way until
                // a stroke update.
                theDrive_.UpdateAndEnforceRangeOfMotion();
                theDrive_.setPositionLimitsToExtremeValues();
                tabPageMotionSafetyParametersInitializeFromModel();
                UpdateMainTabsEnabled();
                updateActuatorControlsFromModel();
                // The stepper list is rebuilt for the custom actuator according to which motor
                // radio is checked, and then the drive's current motor name is reselected in it.
                configureStepperMotorModelList();
                if (theDrive_.Motor != null && theDrive_.Motor.MotorModel != null) comboBoxStepperMotorModel.SelectedItem = theDrive_.Motor.MotorModel.Value;

            }
        }

        /// <summary>
        /// Lists every key of the Fenlenex stepper catalog; it is used when a custom actuator is
        /// paired with a Fenlenex motor. Unlike the other list builders, it never selects an entry
        /// on its own.
        /// </summary>
        private void configureStepperMotorModelListForFenlenexAll()
        {
            comboBoxStepperMotorModel.Items.Clear();
            foreach (KeyValuePair<string, MotorStepper> entryKeyPair in FenlenexStepperMotorCatalog.Instance._theCatalog)
            {
                comboBoxStepperMotorModel.Items.Add(entryKeyPair.Key);
            }
        }

        private void textBoxActuatorOtherDescription_TextChanged(object sender, EventArgs e)
        {
            // The description is copied to the drive on every keystroke, so there is no separate
            // save step.
            theDrive_.OtherActuator.Description = textBoxActuatorOtherDescription.Text;
        }

        private void UpdateOtherActuatorFromModel()
        {
            // Skipped while the custom tab is disabled, so selecting Fenlenex actuators leaves the
            // custom controls and the drive's custom actuator untouched.
            if (tabPageActuatorModelCustom.Enabled) // only do this if the tab is active - otherwise it will wreak havoc with the settings
            {
                // An empty model name blanks all fields and shows "<undefined>" for the ratio;
                // otherwise the fields are filled from the drive's custom actuator and the ratio
                // is recomputed.
                OtherActuator thisLinear = theDrive_.OtherActuator;
                comboBoxActuatorOtherModel.SelectedItem = theDrive_.OtherActuator.ModelName;
                toolTip1.SetToolTip(comboBoxActuatorOtherModel, theDrive_.OtherActuator.ModelName);
                if (theDrive_.OtherActuator.ModelName.Length <= 0)
                {
                    textBoxActuatorOtherDescription.Text = "";
                    textBoxActuatorOtherStroke.Text = "";
                    textBoxActuatorOtherRatioDistance.Text = "";
                    textBoxActuatorOtherRatioRevs.Text = "";
                    textBoxActuatorOtherRatio.Text = "<undefined>";
                }
                else
                {
                    textBoxActuatorOtherDescription.Text = theDrive_.OtherActuator.Description;
                    textBoxActuatorOtherStroke.Text = thisLinear.Stroke.ToString();
                    textBoxActuatorOtherRatioDistance.Text = thisLinear.RatioDistance.ToString();
                    textBoxActuatorOtherRatioRevs.Text = thisLinear.RatioRevolutions.ToString();
                    labelUnitsOtherRatioRevs.Text = "Motor Revolutions";
                    updateOtherRatio();
                }
                updateActuatorOtherButtons();
                updateOtherActuatorUnitsLabels();
                UpdateMainTabsEnabled();
            }
        }

        private void updateOtherRatio()
        {
            // Ratio is distance divided by revolutions, shown with three decimals; for example,
            // distance 5 and revolutions 2 display "2.500". Zero revolutions shows "<undefined>"
            // instead of dividing.
            if (theDrive_.OtherActuator.RatioRevolutions.Value == 0)
            {
                textBoxActuatorOtherRatio.Text = "<undefined>";
            }
            else
            {
                textBoxActuatorOtherRatio.Text = String.Format(
                    "{0:0.000}",
                    theDrive_.OtherActuator.RatioDistance.Value /
                    theDrive_.OtherActuator.RatioRevolutions.Value);
            }
            // The label takes its units from the ratio distance, giving for example "mm / Motor
            // Revolution".
            labelUnitsOtherRatio.Text = String.Format("{0} / {1}",
                theDrive_.OtherActuator.RatioDistance.UnitsAbbreviation(),
                "Motor Revolution"
                );
        }

        /// <summary>
        /// Rebuilds the custom actuator list from the catalog keys; clearing the items also clears
        /// the current selection.
        /// </summary>
        private void updateActuatorOtherCombobox()
        {
            comboBoxActuatorOtherModel.Items.Clear();
            foreach (KeyValuePair<string, OtherActuator> entryKeyPair in OtherActuatorCatalog.Instance._theCatalog)
            {
                comboBoxActuatorOtherModel.Items.Add(entryKeyPair.Key);
            }
        }

        private void comboBoxActuatorOtherModel_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // Choosing the name the drive already holds does nothing; otherwise the drive gets a
            // new OtherActuator built from the catalog entry with that name.
            string motorName = comboBoxActuatorOtherModel.SelectedItem.ToString();

            if (motorName != theDrive_.OtherActuator.ModelName)
            {
                theDrive_.OtherActuator =
                    new OtherActuator(OtherActuatorCatalog.Instance._theCatalog[motorName]);

                // A catalog entry with no name takes the combo key as its name, so the comparison
                // above matches on later reselection.
                if (theDrive_.OtherActuator.ModelName.Length == 0)
                {
                    theDrive_.OtherActuator.ModelName = motorName;
                }

                // The actuator's stroke is applied in system units, then turns per mm, safety
                // settings and extreme position limits are derived from it in that order.
                DriveActuatorMotorAssembly.Instance.SetStrokeInMM(theDrive_.OtherActuator.Stroke.SystemValue);
                theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();

                UpdateSafetySettings();
                theDrive_.setPositionLimitsToExtremeValues();

                UpdateOtherActuatorFromModel();

                updateActuatorOtherButtons();
            }
        }

        /// <summary>
        /// Edit and Delete need a selected custom actuator and are disabled when SelectedIndex is
        /// -1.
        /// </summary>
        private void updateActuatorOtherButtons()
        {
            buttonActuatorOtherEdit.Enabled = !(comboBoxActuatorOtherModel.SelectedIndex == -1);
            buttonActuatorOtherDelete.Enabled = !(comboBoxActuatorOtherModel.SelectedIndex == -1);
        }

        /// <summary>
        /// Both labels use the abbreviation of a default UserDistanceMeasurement rather than the
        /// units of the actuator's stored values.
        /// </summary>
        private void updateOtherActuatorUnitsLabels()
        {
            UserDistanceMeasurement thisDistance = new UserDistanceMeasurement();
            labelUnitsOtherStroke.Text = thisDistance.UnitsAbbreviation();
            labelUnitsOtherRatioDistance.Text = thisDistance.UnitsAbbreviation();
        }

        private void buttonActuatorOtherEdit_Click(object sender, EventArgs e)
        {
            // The editor opens on the selected name with DefineNew false. After it closes without
            // cancel, the name it returns, which may be a new name, is looked up in the catalog
            // and loaded onto the drive.
            OtherActuatorEditor dlg = new OtherActuatorEditor();

            dlg.ModelName = comboBoxActuatorOtherModel.SelectedItem.ToString();
            dlg.DefineNew = false;
            dlg.ShowDialog();

            if (!dlg.WasCanceled)
            { // don't update if canceled
                string id = dlg.ModelName;
                theDrive_.OtherActuator = new OtherActuator(OtherActuatorCatalog.Instance._theCatalog[id]);
                theDrive_.OtherActuator.ModelName = id; // force id, required if model name not updated in editor
                comboBoxActuatorOtherModel.SelectedItem = id;
                updateActuatorOtherCombobox();
                UpdateOtherActuatorFromModel();
                // Begin copied from start of actuator == "Other"
                updateActuatorOtherButtons();
                // Same sequence as after creating an actuator: turns per mm, safety settings,
                // range of motion, extreme limits, then enforceMotionLimits.
                theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();
                UpdateSafetySettings();
                theDrive_.UpdateAndEnforceRangeOfMotion();
                theDrive_.setPositionLimitsToExtremeValues();
                enforceMotionLimits(); // end copied from start
            }
        }

        private void buttonActuatorOtherDelete_Click(object sender, EventArgs e)
        {
            // Deleting removes the selected name from the catalog and writes the catalog out with
            // Serialize. It then clears the drive's actuator name and stroke, so
            // UpdateOtherActuatorFromModel blanks the fields.
            int delIndex = comboBoxActuatorOtherModel.SelectedIndex;
            if (delIndex >= 0)
            {
                OtherActuatorCatalog.Instance.RemoveActuator(
                    comboBoxActuatorOtherModel.SelectedItem.ToString());
                OtherActuatorCatalog.Instance.Serialize();
                updateActuatorOtherCombobox();
                updateActuatorOtherButtons();
                theDrive_.OtherActuator.ModelName = "";
                theDrive_.OtherActuator.Stroke.Value = 0;
                UpdateOtherActuatorFromModel();
            }
        }

        private void buttonActuatorOtherNew_Click(object sender, EventArgs e)
        {
            // An empty name with DefineNew true asks the editor for a new actuator. After accept,
            // the list is rebuilt before the new name is selected, so that the name exists among
            // the items.
            OtherActuatorEditor dlg = new OtherActuatorEditor();

            dlg.ModelName = "";
            dlg.DefineNew = true;
            dlg.ShowDialog();
            if (!dlg.WasCanceled)
            {
                updateActuatorOtherCombobox();
                updateActuatorOtherButtons();
                // Selecting the new name raises comboBoxActuatorOtherModel_SelectedIndexChanged,
                // which may already load the actuator; the explicit load below then reads the same
                // catalog entry again.
                comboBoxActuatorOtherModel.SelectedItem = dlg.ModelName;
                string id = comboBoxActuatorOtherModel.SelectedItem.ToString();
                theDrive_.OtherActuator = new OtherActuator(OtherActuatorCatalog.Instance._theCatalog[id]); // a deep copy
                UpdateOtherActuatorFromModel();
                // Begin from beginning of actuator other changed.

                theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();
                UpdateSafetySettings();
                theDrive_.UpdateAndEnforceRangeOfMotion();
                theDrive_.setPositionLimitsToExtremeValues();
                enforceMotionLimits(); // end of code from begining of "other changed'
            }
        }

        #region MotorTabCode

        /// <summary>
        /// The motor tab counts as configured only when the drive's motor name is present in the
        /// current list and step angle, max RPM, continuous current and holding percentage are all
        /// positive.
        /// </summary>
        private bool isConfigured_tabPageMotor()
        {
            bool ret = true;
            // check motor interface stuff here..
            MotorStepper mtr = theDrive_.Motor;
            ret =
                comboBoxStepperMotorModel.FindStringExact(mtr.MotorModel.Value) >= 0 &&
                mtr.DegreesPerStep.Value > 0 &&
                mtr.MaxRPM.Value > 0 &&
                mtr.MaxContinuousCurrent.Value > 0 &&
                mtr.MaxHoldingCurrentPercent.Value > 0;
            return ret;
        }

        /// <summary>
        /// CheckedChanged also fires on uncheck, and the guard ignores that case. The Rotary type
        /// makes later lookups use the Fenlenex catalog, and the editor buttons are disabled
        /// because this radio is not the third-party one.
        /// </summary>
        private void radioButtonMotorFenlenex_CheckedChanged(
            object sender,
            EventArgs e)
        {
            if (radioButtonMotorFenlenex.Checked)
            {
                theDrive_.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Rotary;
                configureStepperMotorModelList();
                configureStepperParameters();
                updateMotorEditorButtons();
            }
        }

        /// <summary>
        /// Sets the Other type, rebuilds the list from the third-party catalog and reselects the
        /// drive's motor in it. The actuator tab's motor option is then set to the "other" entry,
        /// whose handler does nothing if the drive already holds that option.
        /// </summary>
        private void radioButtonMotorStepper3rdParty_CheckedChanged(
            object sender,
            EventArgs e)
        {
            if (radioButtonMotorStepper3rdParty.Checked)
            {
                theDrive_.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Other;
                configureStepperMotorModelList();
                if (theDrive_.Motor != null)  // addresses case where file isn't loaded properly with a motor selected -- primarily too high of a stroke for the actuator (any actuator!)
                {
                    comboBoxStepperMotorModel.SelectedItem = theDrive_.Motor.MotorModel.Value;
                }
                comboBoxActuatorFenlenexMotorOption.SelectedItem = (object)FenlenexActuatorOtherMotorString;
                configureStepperParameters();
                updateMotorEditorButtons();
            }
        }

        /// <summary>
        /// Update the motor dialog selection list (stepper vs servo) based on the motor's source (Fenlenex or "other")
        /// </summary>
        private void configureStepperMotorModelList()
        {
            // With a Fenlenex actuator, the list depends on ConfiguredMotorType; with a custom
            // actuator, it depends on which motor radio is checked.
            if (radioButtonActuatorFenlenex.Checked) // Fenlenex actuator size checkbox checked - do requisite thing.
            {
                // With a Fenlenex actuator, a third-party motor type lists only user-defined
                // motors; otherwise only motors the selected size supports are offered.
                if (theDrive_.ConfiguredMotorType == ACSCommAPI.MotorTypeEnum.Other)
                {
                    configureStepperMotorModelListOther();
                }
                else
                {
                    // update with valid motors for actuator/size combo. (or just null out list of parameters.)
                    Object itemTAModel = comboBoxActuatorFenlenexModel.SelectedItem;
                    Object itemTASize = comboBoxActuatorFenlenexSize.SelectedItem;
                    if (itemTAModel != null && itemTASize != null)
                    {
                        FenlenexActuatorModelSizeCatalogEntry selectedModelSize =
                            FenlenexActuatorCatalog.Instance.SupportedModels[itemTAModel.ToString()].SupportedSizes[
                                itemTASize.ToString()];
                        configureStepperMotorModelListForFenlenexSize(selectedModelSize);
                        // Copies the actuator tab's motor option into the stepper combo, which
                        // raises comboBoxStepperMotorModel_SelectedIndexChanged when the item
                        // changes.
                        comboBoxStepperMotorModel.SelectedItem = comboBoxActuatorFenlenexMotorOption.SelectedItem;
                    }
                }
            }
            else if (radioButtonActuatorOther.Checked)
            {
                if (radioButtonMotorFenlenex.Checked)
                {
                    configureStepperMotorModelListForFenlenexAll();
                }
                else if (radioButtonMotorStepper3rdParty.Checked)
                {
                    configureStepperMotorModelListOther();
                } // otherwise - selection of the motor type causes the proper thing to happen.
            }
            else
            {
                // When neither actuator radio is checked, the list is left unchanged and only a
                // trace message is written.
                System.Diagnostics.Trace.WriteLine(String.Format("Neither actuator radio button is checked!"));
            }
        }


        /// <summary>
        /// Lists the keys of the third-party stepper catalog and selects the only entry when there
        /// is just one, which raises the stepper combo handler.
        /// </summary>
        private void configureStepperMotorModelListOther()
        {
            comboBoxStepperMotorModel.Items.Clear();
            foreach (String thisKey in OtherStepperMotorCatalog.Instance._theCatalog.Keys)
            {
                comboBoxStepperMotorModel.Items.Add(thisKey);
            }
            if (comboBoxStepperMotorModel.Items.Count == 1)
                comboBoxStepperMotorModel.SelectedIndex = 0;
        }

        /// <summary>
        /// This is for a stepper motor model (or other) --
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxStepperMotorModel_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            try
            {
                string motorName = comboBoxStepperMotorModel.Text;

                decimal lastContinuousCurrent = theDrive_.Motor.MaxContinuousCurrent.Value;

                // The motor is reloaded from the catalog only when the name differs from the
                // drive's motor, so reselecting the current motor keeps its loaded values.
                if (comboBoxStepperMotorModel.Text != theDrive_.Motor.MotorModel.Value)
                {
                    configureMotorFromCatalog(motorName);
                }

                // Unlike the motor option handler, only the current limit is reset here; the
                // holding current range is left as it is.
                if (lastContinuousCurrent != theDrive_.Motor.MaxContinuousCurrent.Value)
                {
                    theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit =
                        new UserCurrentMeasurement(theDrive_.Motor.MaxContinuousCurrent);
                }

                UpdateSafetySettings();
                // Always brings the stepper setup page to the front after a selection.
                tabControlMotorSetup.SelectedTab = tabPageStepperSetup;

                // With a catalog Fenlenex actuator, the choice is copied back into the actuator
                // tab's motor option, which raises its handler when the item differs.
                if (theDrive_.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.FenlenexModelIdentified)
                {
                    comboBoxActuatorFenlenexMotorOption.SelectedItem = comboBoxStepperMotorModel.SelectedItem;

                }
            }
            catch (Exception except)
            {
                // Errors are shown only for Fenlenex motors; with a third-party motor selected
                // they are ignored.
                if (!radioButtonMotorStepper3rdParty.Checked)
                     {
                     MessageBox.Show(String.Format("Unable to update Motor Tab StepperMotorModel selection: {0}", except.Message));
                }
            }
            // The editor buttons are refreshed after both success and a caught error.
            updateMotorEditorButtons();
        }

        /// <summary>
        /// An empty key or the "other" marker leaves the motor unchanged. Otherwise
        /// ConfiguredMotorType picks the catalog: Rotary uses the Fenlenex catalog and Other uses
        /// the third-party catalog, and a key missing from the chosen catalog gives a blank
        /// MotorStepper. Any other type throws ApplicationException, which the stepper combo
        /// handler catches.
        /// </summary>
        private void configureMotorFromCatalog(string motorKey)
        {
            if (string.IsNullOrEmpty(motorKey) ||
                motorKey == FenlenexActuatorOtherMotorString)
            {
                return;
            }
            switch (theDrive_.ConfiguredMotorType)
            {
                case ACSCommAPI.MotorTypeEnum.Rotary:
                    if (FenlenexStepperMotorCatalog.Instance._theCatalog.ContainsKey(motorKey))
                    {
                        theDrive_.Motor = FenlenexStepperMotorCatalog.Instance.Get(motorKey);
                    }
                    else
                    {
                        theDrive_.Motor = new MotorStepper(); // was stepper make it non-specific
                    }
                    break;

                case ACSCommAPI.MotorTypeEnum.Other:
                    if (OtherStepperMotorCatalog.Instance._theCatalog.ContainsKey(motorKey))
                    {
                        theDrive_.Motor = OtherStepperMotorCatalog.Instance.Get(motorKey);
                    }
                    else
                    {
                        theDrive_.Motor = new MotorStepper(); // was stepper make it non-specific
                    }
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Invalid motorType: {0}", theDrive_.ConfiguredMotorType.ToString()));
            }
            // Holding current is set from the new motor's maximum holding percentage before the
            // parameter fields are refreshed.
            theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Value = // evil hack to make current fault work in the smart actuator
                theDrive_.Motor.MaxHoldingCurrentPercent.Value;

            configureStepperParameters();

            // The position error fault is turned on exactly when the new motor has an encoder.
            theDrive_.Drive.FaultSettings.PositionErrorFaultEnabled.Value =
                theDrive_.Motor.HasEncoder.Value;
        }

        /// <summary>
        /// Selects the drive's motor name in the combo, or clears the selection for a null motor or
        /// empty name. All parameter boxes are filled from the motor when the combo holds a
        /// selection and blanked otherwise. The selection can raise
        /// comboBoxStepperMotorModel_SelectedIndexChanged, which skips the catalog reload because
        /// the name already matches.
        /// </summary>
        private void configureStepperParameters()
        {
            if (theDrive_.Motor== null || theDrive_.Motor.MotorModel.Value.Length <= 0)
            {
                comboBoxStepperMotorModel.SelectedItem = null;
            }
            else
            {
                comboBoxStepperMotorModel.SelectedItem = theDrive_.Motor.MotorModel.Value;
            }
            if (comboBoxStepperMotorModel.SelectedItem != null)
            {
                textBoxStepperMotorDescription.Text = theDrive_.Motor.Description.Value;
                textBoxStepperStepAngle.Text = theDrive_.Motor.DegreesPerStep.ToString();
                textBoxStepperStepCount.Text = theDrive_.Motor.StepsPerRev.ToString();
                textBoxStepperResistance.Text = theDrive_.Motor.Resistance.ToString();
                textBoxStepperInductance.Text = theDrive_.Motor.Inductance.ToString();
                textBoxStepperInertia.Text = theDrive_.Motor.Inertia.ToString();
                textBoxStepperMaxRPM.Text = theDrive_.Motor.MaxRPM.ToString();
                textBoxStepperContinuousCurrent.Text =
                    theDrive_.Motor.MaxContinuousCurrent.ToString();
                textBoxStepperMaxHoldingCurrent.Text =
                    theDrive_.Motor.MaxHoldingCurrentPercent.ToString();
                textBoxMaxTorque.Text = theDrive_.Motor.MaxTorque.ToString();
                checkBoxStepperEncoder.Checked = theDrive_.Motor.HasEncoder.Value;
                textBoxStepperLinesPerRev.Text = theDrive_.Motor.EncoderLinesPerRev.ToString();
                textBoxStepperCountsPerRev.Text = theDrive_.Motor.EncoderCountsPerRev.ToString();
            }
            else
            {
                textBoxStepperMotorDescription.Text = "";
                textBoxStepperStepAngle.Text = "";
                textBoxStepperStepCount.Text = "";
                textBoxStepperResistance.Text = "";
                textBoxStepperInductance.Text = "";
                textBoxStepperInertia.Text = "";
                textBoxStepperMaxRPM.Text = "";
                textBoxStepperContinuousCurrent.Text = "";
                textBoxStepperMaxHoldingCurrent.Text = "";
                textBoxMaxTorque.Text = "";
                checkBoxStepperEncoder.Checked = false;
                textBoxStepperLinesPerRev.Text = "";
                textBoxStepperCountsPerRev.Text = "";
            }
            isConfigured_tabPageMotor();
            UpdateMainTabsEnabled();
        }

        private void updateMotorEditorButtons()
        {
            // Catalog Fenlenex motors cannot be created, edited or deleted here; editing and
            // deleting also need a selected motor.
            buttonStepperMotorNew.Enabled = radioButtonMotorStepper3rdParty.Checked; // new only from Non-fenlenex selection.
            buttonStepperMotorEdit.Enabled = radioButtonMotorStepper3rdParty.Checked && !(comboBoxStepperMotorModel.SelectedIndex == -1);
            buttonStepperMotorDelete.Enabled = radioButtonMotorStepper3rdParty.Checked && !(comboBoxStepperMotorModel.SelectedIndex == -1);
        }

        /// <summary>
        /// The editor is seeded with the current motor and opened with DefineNew true and an empty
        /// name. After accept, the third-party list is rebuilt, the new name is selected and the
        /// motor is loaded by that name according to ConfiguredMotorType.
        /// </summary>
        private void buttonStepperMotorNew_Click(object sender, EventArgs e)
        {
            OtherMotorEditor dlg = new OtherMotorEditor(theDrive_.Motor);
            dlg.DefineNew = true;
            dlg.ModelName = "";
            dlg.ShowDialog();
            if (!dlg.WasCanceled)
            {
                configureStepperMotorModelListOther();
                comboBoxStepperMotorModel.SelectedItem = dlg.ModelName;
                buttonStepperMotorEdit.Enabled = OtherStepperMotorCatalog.Instance.UnsavedChanges;
                configureMotorFromCatalog(comboBoxStepperMotorModel.Text);

                UpdateSafetySettings();
                configureStepperParameters();
                // updateMotorEditorButtons sets Edit again from the radio and selection, replacing
                // the value assigned from UnsavedChanges above.
                updateMotorEditorButtons();
                UpdateLimitSwitchFaultControls(); // to update "AutoSetupCheckbox"
            }
        }

        private void buttonStepperMotorEdit_Click(object sender, EventArgs e)
        {
            // Same flow as creating a motor, but the editor opens on the selected name with
            // DefineNew false.
            OtherMotorEditor dlg = new OtherMotorEditor(theDrive_.Motor);

            dlg.DefineNew = false;
            dlg.ModelName = comboBoxStepperMotorModel.SelectedItem.ToString();
            dlg.ShowDialog();
            if (!dlg.WasCanceled)
            {
                configureStepperMotorModelListOther();
                comboBoxStepperMotorModel.SelectedItem = dlg.ModelName;
                buttonStepperMotorEdit.Enabled = OtherStepperMotorCatalog.Instance.UnsavedChanges;
                configureMotorFromCatalog(comboBoxStepperMotorModel.Text);

                UpdateSafetySettings();
                configureStepperParameters();
                updateMotorEditorButtons();
                UpdateLimitSwitchFaultControls(); // to update "AutoSetupCheckbox"
            }
        }

        private void buttonStepperMotorDelete_Click(object sender, EventArgs e)
        {
            // Deleting removes the name from the third-party catalog and writes it out with
            // Serialize. It then clears only the drive motor's name, so configureStepperParameters
            // blanks the fields while the motor object stays on the drive.
            int delIndex = comboBoxStepperMotorModel.SelectedIndex;

            if (delIndex >= 0)
            {
                OtherStepperMotorCatalog.Instance.RemoveMotor(
                    comboBoxStepperMotorModel.SelectedItem.ToString());
                OtherStepperMotorCatalog.Instance.Serialize();
                configureStepperMotorModelListOther();
                updateMotorEditorButtons();
                theDrive_.Motor.MotorModel.Value = "";
                configureStepperParameters();
                UpdateLimitSwitchFaultControls(); // to update "AutoSetupCheckbox"
            }
        }

        private void checkBoxMotorReverse_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the reverse flag on the drive first, and then refreshes the actuator controls
            // from the model.
            theDrive_.MotorReverse = checkBoxMotorReverse.Checked;
            updateActuatorControlsFromModel();
        }


        #region ServoMotorTabCode

        /// <summary>
        /// Only shows a message box and changes no settings; the delete button below behaves the
        /// same way.
        /// </summary>
        private void buttonServoMotorSave_Click(
            object sender,
            EventArgs e)
        {
            MessageBox.Show("Saving 'Other' Servo Motor settings not yet implemented.", "ToDo:");
        }

        private void buttonServoMotorDelete_Click(
            object sender,
            EventArgs e)
        {
            MessageBox.Show("Deleting 'Other' Servo Motor settings not yet implemented.", "ToDo:");
        }

        #endregion ServoMotorTabCode

        #endregion MotorTabCode

        #region Custom Code

        /// <summary>
        /// Torque per amp: for example, 1.2 torque units at 3.0 A gives 0.4.
        /// </summary>
        private double kT(double maxTorque, double maxCurrent)
        {
            return maxTorque / maxCurrent;
        }

        /// <summary>
        /// Works out to kt × current × π × threadsPerInch, because the 2 and the 0.5 cancel. With
        /// kt 0.4, current 3 and 5 threads per inch, the result is 0.4 × 3 × π × 5 ≈ 18.85, in
        /// units that follow the inputs.
        /// </summary>
        private double estimatedForce(double kt, double current, double threadsPerInch)
        {
            return kt * current * 2 * System.Math.PI * threadsPerInch * (.5);
        }

        /// <summary>
        /// Always reports the mode tab as configured.
        /// </summary>
        private bool isConfigured_tabPageMode()
        {
            bool ret = true;
            return ret;
        }

        /// <summary>
        /// Enables the index page and disables the analog position page before selecting it, so
        /// only index setup can be used, and then refreshes the controls that depend on the mode.
        /// </summary>
        private void SelectTabPageIndexSetup()
        {
            tabPageIndexSetup.Enabled = true;
            tabPageAnalogPosition.Enabled = false;
            tabControlModeSetup.SelectedTab = tabPageIndexSetup;
            UpdateModeSetupDependentControls();
        }

        #endregion Custom Code
    }
}
