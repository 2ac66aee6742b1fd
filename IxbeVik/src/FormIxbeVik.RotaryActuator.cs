/*
 * Handles the rotary-actuator part of the actuator setup form by copying the user's choices into
 * the shared DriveActuatorMotorAssembly singleton and then refreshing the controls that depend on
 * them. Every handler does nothing while _preventActuatorChangedEvent is set, so code that fills
 * or changes these controls can do so without the handlers reacting. The usual flow starts with
 * the rotary radio button, which selects the rotary type. The size combo then sets model, size and
 * stroke units and rebuilds the mount and motor-option lists, and those two lists set mount and
 * motor. A size change can move the user units between revolutions and degrees and rescale every
 * stored distance, velocity and acceleration by 360 or 1/360.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Xml.Schema;
using ACSCommLink;
using static ACSCommLink.ACSCommAPI;
using Fenlenex.ACSModel;
using Fenlenex.Units;
namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Switches the actuator type to rotary, leaving the rotary model tab as the only enabled
        /// one, then rebuilds model-dependent state from the catalog and the current motor combos.
        /// </summary>
        private void _radioButtonActuatorRotary_Click(object sender, EventArgs e)
        {
            // Acts only when the radio button is actually checked and no programmatic update is in
            // progress.
            if (!_preventActuatorChangedEvent && radioButtonActuatorRotary.Checked)
            {
                tabPageActuatorModelRotary.Enabled = true;
                tabPageActuatorModelFenlenex.Enabled = false;
                tabPageActuatorModelCustom.Enabled = false;
                tabControlActuatorModel.SelectedTab = tabPageActuatorModelRotary;
                DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Rotary;
                // By the time this check runs, ConfiguredActuatorType has already been set to
                // Rotary.
                if (DriveActuatorMotorAssembly.Instance.FenlenexActuator == null)
                {
                    throw new ApplicationException(string.Format("Software error: null Actuator: {0}", "radioButtonActuatorRotary_Click"));
                }

                // These refresh steps run in this order because turns-per-inch and the control
                // states read what the earlier calls leave in the model.
                configureSupportedFenlenexActuatorModels(true);
                updateActuatorControlsFromModel(true);
                UpdateTurnsPerInch(true);
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.SetIsModified();
                updateActuatorFenlenexControlStates(true);
                // Servo support is tested first, so the stepper branch is reached only when the
                // rule set does not support servos. Either branch reloads the motor only when its
                // combo holds a name that differs from the motor already configured.
                if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supports)
                {
                    if (comboBoxServoMotorModel.Text != "" && comboBoxServoMotorModel.Text != DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value)
                    {
                        configureServoMotorFromCatalog(comboBoxServoMotorModel.Text);
                        UpdateSafetySettings();
                    }
                }
                else if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supports && comboBoxStepperMotorModel.Text != "" && comboBoxStepperMotorModel.Text != DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value)
                {
                    configureStepperMotorFromCatalog(comboBoxStepperMotorModel.Text);
                    UpdateSafetySettings();
                }

                // Needs both a size and a mount to be chosen. The stroke is set first, then the
                // range of motion is derived from it, and only then are the position limits
                // widened to that range and enforced.
                if (comboBoxActuatorRotaryModel.Text != string.Empty && comboBoxActuatorRotaryMotorMount.Text != string.Empty)
                {
                    // The stroke is the maximum of the first stroke entry of the first nut/screw
                    // configuration listed for the chosen size.
                    DriveActuatorMotorAssembly.Instance.SetStrokeInMM(FenlenexActuatorCatalog.Instance.SupportedModels[FenlenexActuatorRotaryString].SupportedSizes[comboBoxActuatorRotaryModel.Text].SupportedNutScrewConfigurations[0].StrokeList[0].Stroke.Max);
                    DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                    enforceMotionLimits();
                }

                // Called a second time so the controls show the stroke and limits set just above.
                updateActuatorControlsFromModel(true);
                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
            }
        }

        /// <summary>
        /// Applies a newly chosen rotary size: it sets model, size and stroke units, may switch
        /// user units, resets the stroke, fills the mount and motor-option lists, and rescales
        /// stored values if the units changed.
        /// </summary>
        private void _comboBoxActuatorRotaryModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list is cleared or nothing is picked, and then the
            // handler only refreshes nothing.
            if (!_preventActuatorChangedEvent && comboBoxActuatorRotaryModel.SelectedIndex >= 0)
            {
                if (comboBoxActuatorRotaryModel.SelectedItem != null)
                {
                    string modelName = FenlenexActuatorRotaryString;
                    string sizeName = comboBoxActuatorRotaryModel.SelectedItem.ToString();
                    // The two conversion flags record which way the user units moved. limitsReset
                    // records whether the stroke was changed, so the limits can be rebuilt after
                    // rescaling.
                    bool revolutionsToDegrees = false;
                    bool degreesToRevolutions = false;
                    bool limitsReset = false;
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.ModelName.Value = modelName;
                    FenlenexActuatorModelSizeCatalogEntry sizeEntry = FenlenexActuatorCatalog.Instance.SupportedModels[modelName].SupportedSizes[sizeName];
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.Size.Value = sizeName;
                    // Keeps the stroke units in force before this change, so a change of units can
                    // be detected.
                    ActuatorStrokeUnits strokeUnits = DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits;
                    // A size named "degrees", in any letter case, gives degree stroke units. Any
                    // other size name gives revolutions.
                    if (sizeName.ToLower() == "degrees")
                    {
                        DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits = ActuatorStrokeUnits.DEG;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits = ActuatorStrokeUnits.REV;
                    }

                    // User units are switched only when the stroke units really changed and the
                    // user's distance unit does not already match them. Example: the old units
                    // were REV, the new size is "Degrees" and the user unit is rev, so the group
                    // becomes DEGREE.
                    if (DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits != strokeUnits && ((DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits == ActuatorStrokeUnits.REV && UserUnits.Instance.DistanceUnit != DistanceMeasurement.DistanceUnit.rev) || (DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits == ActuatorStrokeUnits.DEG && UserUnits.Instance.DistanceUnit != DistanceMeasurement.DistanceUnit.degree)))
                    {
                        if (DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits == ActuatorStrokeUnits.REV)
                        {
                            // A rescale is flagged only when the old user unit was the opposite
                            // rotary unit. Coming from any other unit, the group changes but no
                            // values are converted.
                            if (UserUnits.Instance.DistanceUnit == DistanceMeasurement.DistanceUnit.degree)
                            {
                                degreesToRevolutions = true;
                            }

                            UserUnits.Instance.ConfiguredUserUnitRotaryGroup = UserUnits.UserUnitRotaryGroup.REV;
                            OnUserUnitsChanged(this, new EventArgs());
                        }
                        else
                        {
                            if (UserUnits.Instance.DistanceUnit == DistanceMeasurement.DistanceUnit.rev)
                            {
                                revolutionsToDegrees = true;
                            }

                            UserUnits.Instance.ConfiguredUserUnitRotaryGroup = UserUnits.UserUnitRotaryGroup.DEGREE;
                            OnUserUnitsChanged(this, new EventArgs());
                        }

                        // Shown after the unit group has changed, so the user knows that the
                        // stored profiles and limits are now in the new units.
                        MessageBox.Show("User Units updated to match Rotary System Units.\r\nThis is a LOW LEVEL change.  User should review all Safety Settings and Motion Profiles to match new system units INCLUDING any existing PLC commanded motion profiles.\r\n\r\nFailure to review all parameters in REVS or DEGREES could result in unexpected and potentially unsafe motion  (position, velocity, accel/decel).  This could result in crashing mechanical systems leading to damage to motor, drive or mechanical assemblies.\r\n\r\nTMI will update all distances, velocities, accels, and decels based on this update.  This will include safety settings and motion profiles.  Please verify your safety and motion profile settings", "Alert! User Units Updated!!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Rotary actuators use a fixed nut/screw configuration and are marked as
                    // rotary.
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.NutScrewConfiguration.Value = FenlenexActuatorRotaryScrewNut;
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value = true;
                    DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Rotary;
                    // Reads the same catalog entry as sizeEntry above.
                    decimal max = FenlenexActuatorCatalog.Instance.SupportedModels[modelName].SupportedSizes[sizeName].SupportedNutScrewConfigurations[0].StrokeList[0].Stroke.Max;
                    // When the stroke already equals the catalog maximum, the limits are left as
                    // they are and limitsReset stays false.
                    if (DriveActuatorMotorAssembly.Instance.Stroke.SystemValue != max)
                    {
                        DriveActuatorMotorAssembly.Instance.SetStrokeInMM(max);
                        limitsReset = true;
                        DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                        DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                        enforceMotionLimits();
                    }

                    // The mount list is rebuilt from the mounts that the chosen size supports.
                    comboBoxActuatorRotaryMotorMount.Items.Clear();
                    foreach (MotorMount supportedMotorMount in sizeEntry.SupportedMotorMounts)
                    {
                        comboBoxActuatorRotaryMotorMount.Items.Add(supportedMotorMount.Name);
                    }

                    // Items.Clear resets the selection to -1, so a list with exactly one mount
                    // gets that mount selected, which raises the mount handler, and the panel is
                    // hidden. With zero or several mounts the panel stays visible with nothing
                    // selected.
                    if (comboBoxActuatorRotaryMotorMount.Items.Count == 1 && comboBoxActuatorRotaryMotorMount.SelectedIndex != 0)
                    {
                        comboBoxActuatorRotaryMotorMount.SelectedIndex = 0;
                        panelRotaryMotorMount.Visible = false;
                    }
                    else
                    {
                        panelRotaryMotorMount.Visible = true;
                    }

                    comboBoxActuatorRotaryMotorOption.Items.Clear();
                    // The entry returned by the sort takes the place of the catalog entry from
                    // here on, so the option lists below come from it.
                    if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supports)
                    {
                        sizeEntry = sortMotorModelsFromPartNumber(sizeEntry);
                    }

                    // Stepper lists end with the extra "other motor" entry, and servo lists do
                    // not. When neither drive kind is supported, the list stays empty.
                    if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supports)
                    {
                        comboBoxActuatorRotaryMotorOption.Items.AddRange(sizeEntry.SupportedMotorOptions.ToArray());
                        comboBoxActuatorRotaryMotorOption.Items.Add(FenlenexActuatorOtherMotorString);
                    }
                    else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supports)
                    {
                        if (DriveRuleSet.Instance.IntegratedServoMotorSupport == DriveRuleSet.Support.Supports)
                        {
                            comboBoxActuatorRotaryMotorOption.Items.AddRange(sizeEntry.SupportedIntegratedServoMotorOptions.ToArray());
                        }
                        else
                        {
                            comboBoxActuatorRotaryMotorOption.Items.AddRange(sizeEntry.SupportedServoMotorOptions.ToArray());
                        }
                    }

                    // A single option is selected automatically, which raises the option handler.
                    // For a stepper drive this happens when the size has no catalog motors and
                    // only the extra entry is left.
                    if (comboBoxActuatorRotaryMotorOption.Items.Count == 1 && comboBoxActuatorRotaryMotorOption.SelectedIndex != 0)
                    {
                        comboBoxActuatorRotaryMotorOption.SelectedIndex = 0;
                    }

                    // Every stored quantity per distance unit is multiplied by the same factor.
                    // Example: a software limit of 2.5 rev becomes 900 degrees with factor 360,
                    // and 900 degrees becomes 2.5 rev with 1/360.
                    if (revolutionsToDegrees || degreesToRevolutions)
                    {
                        decimal factor = 1m;
                        if (revolutionsToDegrees)
                        {
                            factor = 360m;
                        }

                        if (degreesToRevolutions)
                        {
                            factor = 1m / 360m;
                        }

                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositionError.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZoneNegativeLimit.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZonePositiveLimit.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.VelocityError.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeMaxVelocity.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToStopOrLimit.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Offset.Value *= factor;
                        // Each mode setup record carries its own motion profile, so each record is
                        // converted.
                        foreach (ModeSetupRecord modeSetupRecord in DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords)
                        {
                            modeSetupRecord.Accel.Value *= factor;
                            modeSetupRecord.Decel.Value *= factor;
                            modeSetupRecord.Distance.Value *= factor;
                            modeSetupRecord.Velocity.Value *= factor;
                        }

                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.PositionMin.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.PositionMax.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Velocity.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Accel.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Decel.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.VelocityMin.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.VelocityMax.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.RequestedPosition.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.IncrementalMoveDelta.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.RequestedVelocity.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.Acceleration.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.Deceleration.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.JogVelocity.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.JogAcceleration.Value *= factor;
                        DriveActuatorMotorAssembly.Instance.MotionManager.JogDeceleration.Value *= factor;
                        // The extreme limits set above were multiplied along with everything else,
                        // so they are set to the extremes again and enforced in the new units.
                        if (limitsReset)
                        {
                            DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                            enforceMotionLimits();
                        }
                    }

                    // An open tuning filter window is closed after the size change.
                    if (_formTuningFilter != null)
                    {
                        _formTuningFilter.Close();
                    }
                }

                // Runs even when SelectedItem is null, so the control states always follow the
                // event.
                updateActuatorFenlenexControlStates(true);
            }
        }

        /// <summary>
        /// Stores the chosen mount name on the actuator and recomputes turns per inch, which
        /// depends on the mount. Control states are refreshed in every case.
        /// </summary>
        private void _comboBoxActuatorRotaryMotorMount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent)
            {
                if (comboBoxActuatorRotaryMotorMount.SelectedItem != null)
                {
                    string motorMount = comboBoxActuatorRotaryMotorMount.SelectedItem.ToString();
                    DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount.Value = motorMount;
                    UpdateTurnsPerInch(true);
                }

                updateActuatorFenlenexControlStates(true);
            }
        }

        /// <summary>
        /// Applies a chosen motor option when it differs from the actuator's current one. It
        /// configures the motor, updates the current limits and speed, and then recomputes whether
        /// motion control is allowed.
        /// </summary>
        private void _comboBoxActuatorRotaryMotorOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_preventActuatorChangedEvent)
            {
                if (comboBoxActuatorRotaryMotorOption.SelectedItem != null && !comboBoxActuatorRotaryMotorOption.SelectedItem.Equals(DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value))
                {
                    if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supports)
                    {
                        // Kept so the current limits are rebuilt only when the new motor's maximum
                        // continuous current differs from the old one.
                        decimal previousMaxCurrent = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value;
                        // The "other motor" entry marks the motor as third-party and selects the
                        // matching radio button. A catalog option marks it as a catalog motor and
                        // mirrors the choice into the stepper model combo.
                        if (comboBoxActuatorRotaryMotorOption.SelectedItem.Equals(FenlenexActuatorOtherMotorString))
                        {
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = FenlenexActuatorOtherMotorString;
                            DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = MotorTypeEnum.Other;
                            radioButtonMotor3rdParty.Checked = true;
                            comboBoxActuatorRotaryMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
                        }
                        else
                        {
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = comboBoxActuatorRotaryMotorOption.SelectedItem.ToString();
                            DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = MotorTypeEnum.Fenlenex;
                            radioButtonMotorFenlenex.Checked = true;
                            comboBoxStepperMotorModel.SelectedItem = comboBoxActuatorRotaryMotorOption.SelectedItem;
                        }

                        // The motor list is rebuilt before turns per inch, speed and safety
                        // settings are recomputed from the new motor.
                        configureStepperMotorModelList();
                        UpdateTurnsPerInch(true);
                        // The peak current limit is taken from the motor's maximum continuous
                        // current, and the holding-current range comes from the motor's
                        // holding-current percentage.
                        if (DriveActuatorMotorAssembly.Instance.StepperMotor != null && previousMaxCurrent != DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value)
                        {
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent);
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Min = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Min;
                            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Max = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Value;
                        }

                        UpdateMaxActuatorSpeed(true);
                        UpdateSafetySettings();
                    }
                    else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supports)
                    {
                        _ = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value;
                        DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value = comboBoxActuatorRotaryMotorOption.SelectedItem.ToString();
                        DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = MotorTypeEnum.Fenlenex;
                        radioButtonMotorFenlenex.Checked = true;
                        comboBoxServoMotorModel.SelectedItem = comboBoxActuatorRotaryMotorOption.SelectedItem;
                        configureServoMotorModelList();
                        UpdateTurnsPerInch(true);
                        // Each current limit is created from the motor's measurement and then has
                        // its value set. The continuous limit is set to the assembly's effective
                        // maximum continuous current rather than to the motor's rating.
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.ServoMotor.ContinuousCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit = new UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent.Value;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Min = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Min;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Max = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Value;
                        UpdateMaxActuatorSpeed(true);
                        UpdateSafetySettings();
                        // After a servo change, the position limits are widened to the extremes of
                        // the range of motion.
                        DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                    }
                }

                // Evaluated even when the option did not change. Motion control is allowed only
                // when both the actuator and the motor tabs report that they are configured.
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
                UpdateMainTabsEnabled();
            }
        }
    }
}
