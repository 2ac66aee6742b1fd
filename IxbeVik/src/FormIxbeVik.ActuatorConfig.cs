/*
 * Event handlers and helpers for the linear and rotary actuator configuration controls on the
 * form, all writing into the shared DriveActuatorMotorAssembly singleton. Picking a size looks up
 * a catalog entry by the model and size strings and refills the screw-nut, motor-mount and
 * motor-option lists from it. Screw-nut, units, stroke, mount and motor choices then each store
 * their value and recompute derived values: turns per inch, maximum speed, stroke range, position
 * limits and current limits. Each handler is gated by _preventActuatorChangedEvent, so code that
 * fills the controls itself can stop these cascades. Most handlers end by refreshing control
 * states and re-validating the tab.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenlenex.ACSModel;
using Fenlenex.Units;
using System.Linq;
using System.Drawing;
using ACSCommLink;
using TFUTCommon;

namespace IxbeVik
{
    partial class FormIxbeVik
    {
        /// <summary>
        /// Handles a new size choice. The model and size strings pick one catalog entry, and
        /// everything downstream (nut list, stroke controls, mount list, motor options) is rebuilt
        /// from it. Control states are refreshed at the end even when the model or size is missing.
        /// </summary>
        private void _comboBoxActuatorFenlenexSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing or refilling a list raises this event with SelectedIndex -1; that case and
            // flagged programmatic updates are ignored here.
            if (!_preventActuatorChangedEvent && comboBoxActuatorFenlenexSize.SelectedIndex >= 0)
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem != null && comboBoxActuatorFenlenexSize.SelectedItem != null)
                {
                    string model = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                    string size = comboBoxActuatorFenlenexSize.SelectedItem.ToString();

                    // Both lookups use indexers with no key check, unlike the screw-nut handler,
                    // so this assumes the size list only offers sizes the catalog has for the
                    // selected model.
                    FenlenexActuatorModelSizeCatalogEntry fenlenexActuatorModelSizeCatalogEntry = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size];

                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.Size.Value = size;

                    // The nut list is rebuilt in catalog order. The screw-nut and units handlers
                    // later use the combo's SelectedIndex to index
                    // SupportedNutScrewConfigurations, so this order must stay the same as the
                    // catalog's.
                    comboBoxActuatorFenlenexScrewNut.Items.Clear();

                    foreach (NutScrewConfiguration nutscrewconfiguration in fenlenexActuatorModelSizeCatalogEntry.SupportedNutScrewConfigurations)
                    {
                        comboBoxActuatorFenlenexScrewNut.Items.Add(nutscrewconfiguration.Name);
                    }

                    // Reselects the stored nut configuration by name. If that changes the index,
                    // the screw-nut handler runs and recomputes turns per inch and maximum speed
                    // for this size.
                    comboBoxActuatorFenlenexScrewNut.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.NutScrewConfiguration.Value;

                    // Stroke units and distance controls are set up from the new entry before the
                    // stroke is re-applied below, so the unit text checked below reflects this
                    // size.
                    configureStrokeUnitsAndDistanceControls(fenlenexActuatorModelSizeCatalogEntry);

                    DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Fenlenex;
                    // The stroke is pushed again only when the control holds a non-zero value that
                    // differs from the stored system value. A stroke of 0 skips the setters and
                    // the range and limit enforcement.
                    if (numericUpDownActuatorFenlenexStroke.Value > 0 && DriveActuatorMotorAssembly.Instance.Stroke.SystemValue != numericUpDownActuatorFenlenexStroke.Value)
                    {
                        // SM, mm, REV and DEG all go through the millimetre setter and SK and inch
                        // use the inch setter; any other unit text leaves the stored stroke untouched
                        // but still runs the range and limit enforcement below.
                        if (comboBoxActuatorFenlenexUnits.Text.Equals("SM") || comboBoxActuatorFenlenexUnits.Text.Equals("mm") || comboBoxActuatorFenlenexUnits.Text.Equals("REV")
                            || comboBoxActuatorFenlenexUnits.Text.Equals("DEG"))
                        {
                            DriveActuatorMotorAssembly.Instance.SetStrokeInMM(numericUpDownActuatorFenlenexStroke.Value);
                        }
                        else if (comboBoxActuatorFenlenexUnits.Text.Equals("SK") || comboBoxActuatorFenlenexUnits.Text.Equals("inch"))
                        {
                            DriveActuatorMotorAssembly.Instance.SetStrokeInInches(numericUpDownActuatorFenlenexStroke.Value);
                        }
                        // Range of motion is updated on the assembly first, so that
                        // enforceMotionLimits works from the new stroke.
                        DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                        enforceMotionLimits();
                    }
                    comboBoxActuatorFenlenexMotorMount.Items.Clear();

                    foreach (MotorMount motormount in fenlenexActuatorModelSizeCatalogEntry.SupportedMotorMounts)
                    {
                        comboBoxActuatorFenlenexMotorMount.Items.Add(motormount.Name);
                    }
                    // With exactly one supported mount it is selected at once. Setting the index
                    // raises the mount handler, which stores the mount and recomputes turns per
                    // inch.
                    if (comboBoxActuatorFenlenexMotorMount.Items.Count == 1 && comboBoxActuatorFenlenexMotorMount.SelectedIndex != 0)
                    {
                        comboBoxActuatorFenlenexMotorMount.SelectedIndex = 0;
                    }

                    comboBoxActuatorFenlenexMotorOption.Items.Clear();

                    // When part-number checking is mandatory, the entry is replaced by the sorted
                    // one returned here. Only the motor option lists filled below use it.
                    if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.MustBe)
                    {
                        fenlenexActuatorModelSizeCatalogEntry = sortMotorModelsFromPartNumber(fenlenexActuatorModelSizeCatalogEntry);
                    }
                    // Stepper rules list the catalog's stepper options plus the "other motor"
                    // entry. Servo rules list integrated or plain servo options with no "other"
                    // entry. If neither rule applies, the list stays empty.
                    if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.MustBe)
                    {
                        comboBoxActuatorFenlenexMotorOption.Items.AddRange(fenlenexActuatorModelSizeCatalogEntry.SupportedMotorOptions.ToArray());
                        comboBoxActuatorFenlenexMotorOption.Items.Add(FenlenexActuatorOtherMotorString);
                    }
                    else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.MustBe)
                    {
                        if (DriveRuleSet.Instance.IntegratedServoMotorSupport == DriveRuleSet.Support.MustBe)
                        {
                            comboBoxActuatorFenlenexMotorOption.Items.AddRange(fenlenexActuatorModelSizeCatalogEntry.SupportedIntegratedServoMotorOptions.ToArray());
                        }
                        else
                        {
                            comboBoxActuatorFenlenexMotorOption.Items.AddRange(fenlenexActuatorModelSizeCatalogEntry.SupportedServoMotorOptions.ToArray());
                        }
                    }

                    // A single motor option is auto-selected, and this raises the motor option
                    // handler.
                    if (comboBoxActuatorFenlenexMotorOption.Items.Count == 1 && comboBoxActuatorFenlenexMotorOption.SelectedIndex != 0)
                    {
                        comboBoxActuatorFenlenexMotorOption.SelectedIndex = 0;
                    }
                }
                // Runs whenever the guard passes, so the dependent controls are refreshed even if
                // model or size is missing.
                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// Handles a screw-nut choice. The nut name is stored before the model and size keys are
        /// checked, and each failed check only shows a message box. On success, stroke controls,
        /// turns per inch and maximum speed are rebuilt for the chosen nut.
        /// </summary>
        private void _comboBoxConfigScrewNut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent && comboBoxActuatorFenlenexScrewNut.SelectedIndex >= 0)
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem != null && comboBoxActuatorFenlenexSize.SelectedItem != null)
                {
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.NutScrewConfiguration.Value = comboBoxActuatorFenlenexScrewNut.SelectedItem.ToString();

                    string model = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                    string size = comboBoxActuatorFenlenexSize.SelectedItem.ToString();
                    if (FenlenexActuatorCatalog.Instance.SupportedModels.ContainsKey(model))
                    {
                        if (FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes.ContainsKey(size))
                        {
                            FenlenexActuatorModelSizeCatalogEntry fenlenexActuatorModelSizeCatalogEntry = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size];

                            // Stroke controls are rebuilt before turns per inch, because the nut
                            // decides both the stroke list and the screw turns per inch.
                            configureStrokeUnitsAndDistanceControls(fenlenexActuatorModelSizeCatalogEntry);
                            UpdateTurnsPerInch();

                            // The selected index is bounds-checked against the catalog list,
                            // because the combo index is used directly as the catalog position.
                            if (fenlenexActuatorModelSizeCatalogEntry.SupportedNutScrewConfigurations.Count > comboBoxActuatorFenlenexScrewNut.SelectedIndex)
                            {
                                NutScrewConfiguration nutscrewconfiguration = fenlenexActuatorModelSizeCatalogEntry.SupportedNutScrewConfigurations[comboBoxActuatorFenlenexScrewNut.SelectedIndex];
                                // Catalog speed is in inches per second; 25.4 converts it to
                                // millimetres per second, e.g. 10 in/s gives 254 mm/s.
                                // UpdateTurnsPerInch sets the same value only when a mount is
                                // selected, so this line also covers the case where no mount is
                                // chosen yet.
                                DriveActuatorMotorAssembly.Instance.FenlenexActuator.MaxSpeedSIUnits = nutscrewconfiguration.MaxSpeedInchesPerSecond * 25.4M;
                            }
                            else
                            {
                                MessageBox.Show("The selected Screw Nut does not have a supported configuration", "Unsupported Configuration", MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            MessageBox.Show("The Selected Size is not avaiable for the chosen model", "Unsupported Size", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        MessageBox.Show("The Selected Model is not supported", "Unsupported Model", MessageBoxButtons.OK);
                    }
                }
                updateActuatorFenlenexControlStates();
            }
        }


        /// <summary>
        /// Handles a units choice. The combo text must exactly match an ActuatorStrokeUnits member
        /// name, otherwise Enum.Parse throws. The stroke range for the new unit is then taken from
        /// the selected nut's StrokeList.
        /// </summary>
        private void _comboBoxActuatorFenlenexUnits_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (!_preventActuatorChangedEvent && comboBoxActuatorFenlenexUnits.SelectedItem != null)
            {
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits = (ACSCommAPI.ActuatorStrokeUnits)Enum.Parse(typeof(ACSCommAPI.ActuatorStrokeUnits), comboBoxActuatorFenlenexUnits.SelectedItem.ToString());
                updateActuatorFenlenexStrokeUnitsLabel();

                if (comboBoxActuatorFenlenexScrewNut.SelectedItem != null && comboBoxActuatorFenlenexModel.SelectedItem != null && comboBoxActuatorFenlenexSize.SelectedItem != null)
                {
                    // Indexes are read before the lookup. Because the units combo's SelectedIndex
                    // indexes StrokeList, the unit order in the combo must match the StrokeList
                    // order.
                    int screwNutIndex = comboBoxActuatorFenlenexScrewNut.SelectedIndex;
                    string model = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                    string size = comboBoxActuatorFenlenexSize.SelectedItem.ToString();
                    FenlenexActuatorModelSizeCatalogEntry fenlenexActuatorModelSizeCatalogEntry = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size];
                    int units = comboBoxActuatorFenlenexUnits.SelectedIndex;

                    StrokeDefinition strokedefinition = fenlenexActuatorModelSizeCatalogEntry.SupportedNutScrewConfigurations[screwNutIndex].StrokeList[units];
                    DriveActuatorMotorAssembly.Instance.Stroke.Max = strokedefinition.Stroke.Max;
                    // If the new maximum is below the current value, NumericUpDown clamps the
                    // value down to the maximum, which raises the stroke ValueChanged handler.
                    numericUpDownActuatorFenlenexStroke.Maximum = strokedefinition.Stroke.Max;
                    // The tooltip shows the allowed stroke range for the chosen unit.
                    toolTip1.SetToolTip(numericUpDownActuatorFenlenexStroke, strokedefinition.Stroke.RangeToString());
                    if (numericUpDownActuatorFenlenexStroke.Value > 0)
                    {
                        // Calls the stroke handler directly, with null sender and args, which it
                        // does not use. This re-applies the displayed stroke through the setter
                        // for the new unit.
                        _numericUpDownConfigStroke_ValueChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a stroke change. The displayed value is stored through the setter that matches
        /// the unit text, the safety tab is reloaded from the model, and position limits are reset
        /// only when the stored system stroke actually changed.
        /// </summary>
        private void _numericUpDownConfigStroke_ValueChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent)
            {
                // Captured before the setter runs, so that a change in the system value can be
                // detected afterwards.
                decimal preStroke = DriveActuatorMotorAssembly.Instance.Stroke.SystemValue;

                if (comboBoxActuatorFenlenexUnits.Text.Equals("SM") || comboBoxActuatorFenlenexUnits.Text.Equals("mm") || comboBoxActuatorFenlenexUnits.Text.Equals("REV")
                   || comboBoxActuatorFenlenexUnits.Text.Equals("DEG"))
                {
                    DriveActuatorMotorAssembly.Instance.SetStrokeInMM(numericUpDownActuatorFenlenexStroke.Value);
                }
                else if (comboBoxActuatorFenlenexUnits.Text.Equals("SK") || comboBoxActuatorFenlenexUnits.Text.Equals("inch"))
                {
                    DriveActuatorMotorAssembly.Instance.SetStrokeInInches(numericUpDownActuatorFenlenexStroke.Value);
                }
                // The safety tab is reloaded from the model after the new stroke is stored, so it
                // reads the updated stroke.
                tabPageMotionSafetyParametersInitializeFromModel();

                // Unit text outside both groups calls no setter, so preStroke still matches and
                // the position limits keep their values.
                if (preStroke != DriveActuatorMotorAssembly.Instance.Stroke.SystemValue)
                {
                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                }

                UpdateSafetySettings();
                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// Handles a mount choice by storing the mount name and recomputing turns per inch, since
        /// the mount's reduction is one factor of it.
        /// </summary>
        private void _comboBoxConfigMotorMount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent)
            {
                if (comboBoxActuatorFenlenexMotorMount.SelectedItem != null)
                {
                    string motormountstring = comboBoxActuatorFenlenexMotorMount.SelectedItem.ToString();
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount.Value = motormountstring;

                    UpdateTurnsPerInch();
                }
                updateActuatorFenlenexControlStates();
            }
        }

        /// <summary>
        /// Recomputes turns per inch as the nut's turns per inch times the mount reduction
        /// numerator, e.g. 5 turns/in with a numerator of 2 gives 10. It returns early, changing
        /// nothing, when the needed selections are missing. Before and after the TurnsPerMM and
        /// speed update it samples the theoretical maximum velocity; if that value changes from a
        /// positive one, motion limits are forced to maximum.
        /// </summary>
        private void UpdateTurnsPerInch(bool rotaryTab = false)
        {
            string model = string.Empty;
            string size = string.Empty;
            int screwNutIndex = -1;
            int motorMountIndex = -1;
            // These starting values of 1 are only overwritten inside the branches and are never
            // stored on their own.
            decimal screwNutTurns = 1M;
            decimal motorMountTurns = 1M;

            if (rotaryTab == false)
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem == null || comboBoxActuatorFenlenexSize.SelectedItem == null) return;

                model = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                size = comboBoxActuatorFenlenexSize.SelectedItem.ToString();
                screwNutIndex = comboBoxActuatorFenlenexScrewNut.SelectedIndex;

                motorMountIndex = comboBoxActuatorFenlenexMotorMount.SelectedIndex;
                // Both a nut and a mount must be selected. Without them nothing is stored and
                // safety settings are not refreshed.
                if (screwNutIndex >= 0 && motorMountIndex >= 0)
                {
                    screwNutTurns = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedNutScrewConfigurations[screwNutIndex].TurnsPerInch;
                    motorMountTurns = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedMotorMounts[motorMountIndex].Reduction.Numerator;

                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.TurnsPerInch.Value = screwNutTurns * motorMountTurns;
                    // The velocity is sampled while TurnsPerMM and the maximum speed still hold
                    // their previous values, so the later sample shows how much this update
                    // changed them.
                    decimal preTheoreticalVelocity = DriveActuatorMotorAssembly.Instance.TheoreticalMaxVelocitySIUnits();
                    DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                    UpdateMaxActuatorSpeed(rotaryTab);
                    decimal postTheoreticalVelocity = DriveActuatorMotorAssembly.Instance.TheoreticalMaxVelocitySIUnits();
                    // A pre-velocity of 0, such as on a first configuration, never forces the
                    // motion limits.
                    if (preTheoreticalVelocity > 0 && preTheoreticalVelocity != postTheoreticalVelocity)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.ForceToMaximum();
                    }

                    UpdateSafetySettings();
                }
            }
            else
            {
                // The rotary tab has no nut combo. It uses the fixed rotary model key, takes the
                // size from the rotary model combo, and always uses the first nut configuration.
                if (comboBoxActuatorRotaryModel.SelectedItem == null) return;

                model = FenlenexActuatorRotaryString;
                size = comboBoxActuatorRotaryModel.SelectedItem.ToString();
                screwNutIndex = 0;

                motorMountIndex = comboBoxActuatorRotaryMotorMount.SelectedIndex;
                if (motorMountIndex >= 0)
                {
                    screwNutTurns = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedNutScrewConfigurations[screwNutIndex].TurnsPerInch;
                    motorMountTurns = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedMotorMounts[motorMountIndex].Reduction.Numerator;

                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.TurnsPerInch.Value = screwNutTurns * motorMountTurns;
                    // As on the linear tab, the velocity is read before TurnsPerMM is refreshed.
                    decimal preTheoreticalVelocity = DriveActuatorMotorAssembly.Instance.TheoreticalMaxVelocitySIUnits();
                    DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                    UpdateMaxActuatorSpeed(rotaryTab);
                    decimal postTheoreticalVelocity = DriveActuatorMotorAssembly.Instance.TheoreticalMaxVelocitySIUnits();
                    // As on the linear tab, only a change away from a positive velocity forces the
                    // motion limits to maximum.
                    if (preTheoreticalVelocity > 0 && preTheoreticalVelocity != postTheoreticalVelocity)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.ForceToMaximum();
                    }

                    UpdateSafetySettings();
                }
            }
        }

        /// <summary>
        /// Handles a motor option choice. Reselecting the option already stored does nothing except
        /// refresh motion-manager access and tabs. Under stepper rules, the "other motor" entry
        /// switches to a third-party motor. Any other entry selects a Fenlenex motor and mirrors it
        /// into the stepper or servo motor combo. Turns per inch, speed, current limits and safety
        /// settings then follow.
        /// </summary>
        private void _comboBoxConfigMotorOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent)
            {
                if (comboBoxActuatorFenlenexMotorOption.SelectedItem != null && !comboBoxActuatorFenlenexMotorOption.SelectedItem.Equals(DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value))
                {
                    if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.MustBe)
                    {
                        // Sampled before the motor changes, so the current limits below are
                        // rewritten only when the new stepper's continuous current differs.
                        decimal priorContinuousCurrent = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value;

                        if (comboBoxActuatorFenlenexMotorOption.SelectedItem.Equals(FenlenexActuatorOtherMotorString) == true)
                        {
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = FenlenexActuatorOtherMotorString;
                            DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Other;
                            radioButtonMotor3rdParty.Checked = true;
                            comboBoxActuatorFenlenexMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
                        }
                        else
                        {
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = comboBoxActuatorFenlenexMotorOption.SelectedItem.ToString();
                            DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Fenlenex;
                            radioButtonMotorFenlenex.Checked = true;
                            // Mirrors the choice into the stepper motor tab before its model list
                            // is configured.
                            comboBoxStepperMotorModel.SelectedItem = comboBoxActuatorFenlenexMotorOption.SelectedItem;
                        }
                        configureStepperMotorModelList();
                        UpdateTurnsPerInch();

                        if (DriveActuatorMotorAssembly.Instance.StepperMotor != null && priorContinuousCurrent != DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value)
                        {
                            // For steppers, the peak current limit is seeded from the motor's
                            // maximum continuous current, and the holding current range comes from
                            // the motor's holding percentage.
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent);
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Min = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Min;
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Max = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Value;
                        }

                        UpdateMaxActuatorSpeed();
                        UpdateSafetySettings();
                    }
                    else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.MustBe)
                    {
                        decimal priorContinuousCurrent = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value;

                        DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = comboBoxActuatorFenlenexMotorOption.SelectedItem.ToString();
                        DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = ACSCommAPI.MotorTypeEnum.Fenlenex;
                        radioButtonMotorFenlenex.Checked = true;
                        comboBoxServoMotorModel.SelectedItem = comboBoxActuatorFenlenexMotorOption.SelectedItem;
                        configureServoMotorModelList();
                        UpdateTurnsPerInch();


                        // The continuous limit is built from the servo motor's continuous current
                        // measurement, and its Value is then replaced by the assembly's effective
                        // maximum.
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.ServoMotor.ContinuousCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value;
                        // The peak limit is built from the servo motor's peak current, and its
                        // Value is set to that same peak.
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent.Value;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Min = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Min;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Max = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Value;

                        UpdateMaxActuatorSpeed();

                        UpdateSafetySettings();

                        // update motor inertia
                        numericUpDownInertiaActuatorTab.Value = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value;
                    }
                }

                // Motion-manager control is allowed only when both the actuator and motor tabs
                // count as configured. This runs on every guarded call, including reselection of
                // the same option.
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// Stores the catalog maximum speed of the selected nut configuration, converted from
        /// inches to millimetres per second, then refreshes safety settings. A mount must be
        /// selected even though the speed comes only from the nut. The rotary tab always uses the
        /// first nut configuration of the rotary model key.
        /// </summary>
        private void UpdateMaxActuatorSpeed(bool rotaryTab = false)
        {
            if (rotaryTab == false)
            {
                if (comboBoxActuatorFenlenexModel.SelectedItem == null || comboBoxActuatorFenlenexSize.SelectedItem == null) return;

                string model = comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                string size = comboBoxActuatorFenlenexSize.SelectedItem.ToString();
                int screwNutIndex = comboBoxActuatorFenlenexScrewNut.SelectedIndex;

                int motorMountIndex = comboBoxActuatorFenlenexMotorMount.SelectedIndex;
                if (screwNutIndex >= 0 && motorMountIndex >= 0)
                {
                    decimal actuatorMaxSpeed = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedNutScrewConfigurations[screwNutIndex].MaxSpeedInchesPerSecond;

                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.MaxSpeedSIUnits = actuatorMaxSpeed * 25.4M;
                    UpdateSafetySettings();
                }
            }
            else
            {
                if (comboBoxActuatorRotaryModel.SelectedItem == null) return;

                string model = FenlenexActuatorRotaryString;
                string size = comboBoxActuatorRotaryModel.SelectedItem.ToString();
                int screwNutIndex = 0;

                int motorMountIndex = comboBoxActuatorRotaryMotorMount.SelectedIndex;
                if (screwNutIndex >= 0 && motorMountIndex >= 0)
                {
                    decimal actuatorMaxSpeed = FenlenexActuatorCatalog.Instance.SupportedModels[model].SupportedSizes[size].SupportedNutScrewConfigurations[screwNutIndex].MaxSpeedInchesPerSecond;

                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.MaxSpeedSIUnits = actuatorMaxSpeed * 25.4M;
                    UpdateSafetySettings();
                }
            }
        }

        /// <summary>
        /// Matches the stroke label, step and decimal places to the stored stroke unit. The mm step
        /// of 25.4 moves one inch per click. Units with no case here leave the previous label, step
        /// and precision unchanged.
        /// </summary>
        private void updateActuatorFenlenexStrokeUnitsLabel()
        {
            switch (DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits)
            {
                case ACSCommAPI.ActuatorStrokeUnits.mm:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (mm)";
                    numericUpDownActuatorFenlenexStroke.Increment = 25.4M;
                    numericUpDownActuatorFenlenexStroke.DecimalPlaces = 2;
                    break;
                case ACSCommAPI.ActuatorStrokeUnits.inch:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (in)";
                    numericUpDownActuatorFenlenexStroke.Increment = 1.000M;
                    numericUpDownActuatorFenlenexStroke.DecimalPlaces = 3;
                    break;
                case ACSCommAPI.ActuatorStrokeUnits.REV:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (rev)";
                    numericUpDownActuatorFenlenexStroke.Increment = 1.0M;
                    numericUpDownActuatorFenlenexStroke.DecimalPlaces = 1;
                    break;
                case ACSCommAPI.ActuatorStrokeUnits.DEG:
                    labelActuatorFenlenexStrokeUnits.Text = "Stroke (deg)";
                    numericUpDownActuatorFenlenexStroke.Increment = 1.0M;
                    numericUpDownActuatorFenlenexStroke.DecimalPlaces = 0;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the chain of dependent controls for the chosen tab, then validates that tab
        /// and updates which main tabs are enabled. The linear chain runs model, size, nut, units,
        /// stroke, mount, option; the rotary chain runs model, mount, option.
        /// </summary>
        private void updateActuatorFenlenexControlStates(bool rotaryTab = false)
        {
            if (rotaryTab == false)
            {
                updateDependentControl(comboBoxActuatorFenlenexModel, comboBoxActuatorFenlenexSize);
                updateDependentControl(comboBoxActuatorFenlenexSize, comboBoxActuatorFenlenexScrewNut);
                updateDependentControl(comboBoxActuatorFenlenexScrewNut, comboBoxActuatorFenlenexUnits);
                updateDependentControl(comboBoxActuatorFenlenexUnits, numericUpDownActuatorFenlenexStroke);
                updateDependentControl(numericUpDownActuatorFenlenexStroke, comboBoxActuatorFenlenexMotorMount);
                updateDependentControl(comboBoxActuatorFenlenexMotorMount, comboBoxActuatorFenlenexMotorOption);
            }
            else
            {
                updateDependentControl(comboBoxActuatorRotaryModel, comboBoxActuatorRotaryMotorMount);
                updateDependentControl(comboBoxActuatorRotaryMotorMount, comboBoxActuatorRotaryMotorOption);
            }

            if (rotaryTab == true)
            {
                Validate_tabPageActuatorRotaryConfiguration();
            }
            else
            {
                Validate_tabPageActuatorConfiguration();
            }
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// Selects the only item of a combo that has nothing selected and returns true only in that
        /// case. Setting the index raises the combo's SelectedIndexChanged handler. An empty list,
        /// a list of several items or an existing selection returns false.
        /// </summary>
        private bool selectDefaultIfNeeded(ComboBox comboBox)
        {
            bool defaultSelected = false;

            if (comboBox.SelectedIndex == -1 && comboBox.Items.Count == 1)
            {

                comboBox.SelectedIndex = 0;
                defaultSelected = true;
            }

            return defaultSelected;
        }

    }
}
