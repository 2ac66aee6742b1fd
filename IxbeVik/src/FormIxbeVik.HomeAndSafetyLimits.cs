/*
 * Drives the home and safety-limits parts of the main form, moving values between its controls and
 * the shared DriveActuatorMotorAssembly.Instance model. goHome waits for the drive to be enabled
 * and its brake released, then asks the model to home, and reports failures in a message box. The
 * home-setting handlers write control values into HomeSettings only while
 * _numericUpDownMinMaxUpdateInProgress is false, which keeps programmatic updates of the controls
 * from writing back into the model. UpdateSafetySettings recomputes the model's safety settings
 * and then calls enforceMotionLimits. That step copies the velocity and acceleration caps into the
 * home, motion-manager and analog settings, and fits the software and zone position limits inside
 * the range of motion. The validation methods check the same settings and colour each control and
 * set its tooltip to match.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Resources;
using System.Threading;
using Fenlenex.ACSModel;
using ACSCommLink;
using Fenlenex.Units;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Reflection.Emit;



namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        #region Private Methods
        private void goHome()
        {
            // Any exception from the enable wait or from GoHome is caught here. The control and
            // emergency updates after the catch therefore run whether homing started or not.
            try
            {
                // Counts 15 ms polls of the drive status. It is compared against maxMsAttempts,
                // which is decimal, so the limit can be fractional.
                int msAttempts = 0;
                DriveActuatorMotorAssembly.Instance.EnableDriveIfNeeded();

                // With no brake subsystem the wait is capped at 10 polls, about 150 ms.
                decimal maxMsAttempts = 10;
                if (DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value)
                {
                    // The brake response delay is turned into a poll count with decimal division.
                    // For example, 300 gives 300/15+1 = 21 polls. A delay of 100 gives about 7.67,
                    // so the loop runs 8 times before msAttempts reaches the limit.
                    maxMsAttempts = (DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeEnableResponseDelay.Value / 15) + 1;
                }

                //  Home will fail if brake is enabled and any attempt to command a move will cause a drive fault.
                while ((msAttempts < maxMsAttempts) &&
                       !(ACSCommAPI.Instance.CurrentSTAT().HasFlag(ACSCommAPI.STATType.Enabled) &&
                         ((DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value == false) ||
                          (ACSCommAPI.Instance.CurrentSTAT().HasFlag(ACSCommAPI.STATType.DriveBrakeNotActive)))))
                {
                    // Sleeping on the UI thread blocks it, so DoEvents below keeps the form
                    // painting and handling input while the wait goes on.
                    System.Threading.Thread.Sleep(15);
                    Application.DoEvents();
                    msAttempts++;
                }

                // Reaching the poll limit counts as a timeout, even if the status became ready on
                // the last poll. The message then depends on whether the drive at least enabled.
                if (msAttempts >= maxMsAttempts)
                {
                    if (ACSCommAPI.Instance.CurrentSTAT().HasFlag(ACSCommAPI.STATType.Enabled))
                    {
                        // The drive is enabled but still reports the brake as active, so the brake
                        // delay ran out.
                        throw new Exception("Cannot move while brake active");
                    }
                    else
                    {
                        throw new Exception("Cannot enable drive");
                    }
                }

                // This point is reached only once the drive reports Enabled and, if it has a brake
                // subsystem, DriveBrakeNotActive.
                DriveActuatorMotorAssembly.Instance.GoHome();
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format("Home request failed: {0}", err.Message), "ERROR");
            }

            // These three calls run after both a successful request and a failed one, so the tabs,
            // the home controls and the emergency-stop window always match the outcome.
            UpdateMainTabsEnabled();
            UpdateHomeControls();
            showEmergency();
        }

        private void showEmergency()
        {
                // Brings the emergency-stop window up after every home attempt, showing it if
                // hidden and putting it above the main form.
                _formEmergencyStop.Show();
                _formEmergencyStop.BringToFront();
        }

        private void _radioButtonHomeDirPositive_CheckedChanged(object sender, EventArgs e)
        {
            // The direction is saved before the write so that the limit reset further down runs
            // only on a real change.
            HomeDirection orig = DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction;
            // Sets the direction from this radio's own checked state. When the user clicks the
            // other radio, this handler runs as it becomes unchecked and writes the same direction
            // the other handler will write.
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction = radioButtonHomeDirPositive.Checked ? HomeDirection.HomeDirectionPositive : HomeDirection.HomeDirectionNegative;
            UpdateHomeMethod();
            // The home method is updated before the range of motion is recalculated, because the
            // new range follows from the new home settings.
            DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
            // Of a radio pair's two CheckedChanged events, only the first sees a different
            // direction. The second finds it unchanged, so the position limits are reset to their
            // extremes once per flip.
            if (orig != DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction)
            {
                DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
            }
        }

        private void _radioButtonHomeDirNegative_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the positive-direction handler. orig makes sure the extreme-limit reset is
            // not run a second time when both radios fire for one click.
            HomeDirection orig = DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction;
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction = radioButtonHomeDirNegative.Checked ? HomeDirection.HomeDirectionNegative : HomeDirection.HomeDirectionPositive;
            UpdateHomeMethod();
            DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
            if (orig != DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction)
            {
                DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
            }
        }

        private void _numericUpDownHomeVelocityToHome_ValueChanged(object sender, EventArgs e)
        {
            // The model is left alone while min/max bounds are being pushed into the controls.
            // Validation below still runs so the tab colouring stays current.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToStopOrLimit.Value = numericUpDownHomeVelocityToHome.Value;
            }

            // Runs even when the model was not written, so that a control whose value was changed
            // by a bounds update is still re-validated.
            Validate_tabPageHome();
        }

        private void _numericUpDownHomeVToOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // Same guard as the velocity handler: only user edits reach
                // HomeSettings.VelocityToOffset.
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset.Value = numericUpDownHomeVelocityToOffset.Value;
            }
            Validate_tabPageHome();
        }
        private void _numericUpDownHomeAccel_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // Homing uses one value for both ramps, so this control sets Accel and Decel is
                // then copied from the stored Accel.
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Value = numericUpDownHomeAccel.Value;
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.Value = DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Value;
            }
            Validate_tabPageHome();
        }

        private void _numericUpDownHomeOffset_ValueChanged(object sender, EventArgs e)
        {
            // Also skipped when the model already holds this offset, because the range-of-motion
            // update and the safety-tab reload below are relatively heavy.
            if (!_numericUpDownMinMaxUpdateInProgress && DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Offset.Value != numericUpDownHomeOffset.Value)
            {
                // setting the home offset changes the RoM and requires more to update so call UpdateAndEnforceRangeOfMotion() here
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Offset.Value = numericUpDownHomeOffset.Value;
                // Recomputes the range of motion from the new offset, then reloads the safety tab
                // so its limit controls show the adjusted ranges. This handler does not call
                // Validate_tabPageHome.
                DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                tabPageMotionSafetyParametersInitializeFromModel();
            }
        }

        private void _numericUpDownHomeForcePercent_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // The force percentage is stored without validating the home tab.
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Force.Value = numericUpDownHomeForcePercent.Value;
            }
        }

        private void _checkBoxAutoHome_CheckedChanged(object sender, EventArgs e)
        {
            // Stored straight in the model without any guard, since a checkbox has no programmatic
            // bounds update.
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = checkBoxAutoHome.Checked;
        }

        private void _checkBoxAutoHomeOnEnable_CheckedChanged(object sender, EventArgs e) 
        {
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnEnable = checkBoxAutoHomeOnEnable.Checked;
        }

        /// <summary>
        /// Returns whether the safety-limit settings pass every check that applies to this drive.
        /// It does not colour anything; Validate_tabPageSafetyLimits does that.
        /// </summary>
        private bool isConfigured_tabPageSafetyLimits()
        {
            SafetyAndMotionSettings settings = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings;

            // When position feedback is not required, the in-position, position-error and
            // velocity-error checks are skipped in the final expression.
            bool isPositionFeedback = DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Required;
            bool isInPositionPositionGood = settings.InPositionCriteria.Position.Value > 0 ? true : false;
            // The position error must be strictly greater than the in-position window. For
            // example, a window of 0.1 with an error of 0.1 fails, and 0.2 passes.
            bool isPositionErrorGood = settings.PositionError.Value > settings.InPositionCriteria.Position.Value ? true : false;
            bool isMaximumVelocityGood = settings.MotionLimits.MaximumVelocity.Value > 0 ? true : false;
            bool isMaximumAccelGood = settings.MotionLimits.MaximumAccel.Value > 0 ? true : false;
            bool isMaximumDecelGood = settings.MotionLimits.MaximumDecel.Value > 0 ? true : false;
            // By default the peak current limit only has to be positive.
            bool isPeakCurrentLimitGood = settings.CurrentLimits.PeakCurrentLimit.Value > 0 ? true : false;

            // When the drive rules require both a peak maximum update and a continuous current
            // limit, the simple positive check is replaced. For example, peak 5 with continuous 3
            // passes, peak 3 with continuous 3 fails, and continuous 0 fails.
            if ((DriveRuleSet.Instance.PeakCurrentMaxUpdate == DriveRuleSet.Support.Required) && (DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Required))
            {
                isPeakCurrentLimitGood = settings.CurrentLimits.PeakCurrentLimit.Value > settings.CurrentLimits.ContinuousCurrentLimit.Value ? true : false;
                isPeakCurrentLimitGood &= settings.CurrentLimits.ContinuousCurrentLimit.Value > 0 ? true : false;
            }

            // Velocity error counts as good unless the drive rules require it, in which case it
            // must be positive.
            bool velocityErrorGood = true;
            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Required)
            {
                velocityErrorGood = settings.VelocityError.Value > 0 ? true : false;
            }

            // The motion limits and the peak current check apply to every drive, while the group
            // in brackets applies only with position feedback.
            return (
                (!isPositionFeedback || (isInPositionPositionGood && isPositionErrorGood && velocityErrorGood)) &&
                isMaximumVelocityGood && isMaximumAccelGood && isMaximumDecelGood &&
                isPeakCurrentLimitGood );

        }

        /// <summary>
        /// Colours each safety-limit control green or red and sets its tooltip. A check whose drive
        /// rule does not apply leaves that control's colour and tooltip as they were.
        /// </summary>
        private void Validate_tabPageSafetyLimits()
        {
            SafetyAndMotionSettings settings = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings;

            // position error
            bool isPositionFeedback = DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Required;
            // Without position feedback these checks pass, because the condition is OR'd with
            // !isPositionFeedback.
            SetValidationColor(!isPositionFeedback || settings.InPositionCriteria.Position.Value > 0, controlNumericConfigInPosition, "Must be > 0");
            SetValidationColor(!isPositionFeedback || settings.PositionError.Value > settings.InPositionCriteria.Position.Value, controlNumericConfigPositionError, "Must > InPosition value");

            // vel limit
            SetValidationColor(settings.MotionLimits.MaximumVelocity.Value > 0, controlNumericConfigMaxVel, "Must be > 0");
            // accel limit
            SetValidationColor(settings.MotionLimits.MaximumAccel.Value > 0, controlNumericConfigMaxAccelDecel, "Must be > 0");

            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Required)
            {
                SetValidationColor(settings.VelocityError.Value > 0, controlNumericConfigVelocityError, "Must be > 0");
            }

            if (DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Required)
            {
                // When it is required, the continuous current limit is checked against 1 rather
                // than 0.
                SetValidationColor(settings.CurrentLimits.ContinuousCurrentLimit.Value >= 1, controlNumericConfigContCurrentMax, "Must be >= 1");
            }

            // Whether the peak current check compares against the continuous limit is decided by
            // the PeakCurrentDuration rule. Without that rule, only a peak of at least 1 is
            // required.
            if (DriveRuleSet.Instance.PeakCurrentDuration == DriveRuleSet.Support.Required)
            {
                // peak current characteristics
                SetValidationColor(settings.CurrentLimits.PeakCurrentDuration.Value > 0, controlNumericConfigPeakCurDuration, "Must be > 0");
                SetValidationColor(settings.CurrentLimits.PeakCurrentLimit.Value > settings.CurrentLimits.ContinuousCurrentLimit.Value, controlNumericConfigPeakCurMax, "Must be > Continuous Current Limit");
            }
            else
            {
                SetValidationColor(settings.CurrentLimits.PeakCurrentLimit.Value >= 1, controlNumericConfigPeakCurMax, "Must be >= 1");
            }

            // Tab availability depends on whether the settings are valid, so it is refreshed after
            // every validation pass.
            UpdateMainTabsEnabled();
        }
        /// <summary>
        /// Sets the background colour of a NumericUpDown. When the value is valid, the tooltip
        /// shows the control's range; when it is invalid, the tooltip shows the error text.
        /// </summary>
        private void SetValidationColor(bool isValid, NumericUpDown control, string toolTipError)
        {
            control.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
            // Nothing is set if the tooltip component does not exist yet, though the colour is
            // always applied.
            if (toolTip1 != null)
            {
                if (!isValid)
                {
                    toolTip1.SetToolTip(control, toolTipError);
                }
                else
                {
                    // "#.###" rounds to three decimals and prints zero as an empty string. For
                    // example, a range of 0 to 12.5 shows " to 12.5", and 1.23456 shows as
                    // "1.235".
                    toolTip1.SetToolTip(control, control.Minimum.ToString("#.###") + " to " + control.Maximum.ToString("#.###"));
                }
            }
        }
        /// <summary>
        /// Same as the NumericUpDown overload, but takes the valid range from the control's
        /// Measurement and uses NumericBackColor.
        /// </summary>
        private void SetValidationColor(bool isValid, ControlNumericConfig control, string toolTipError)
        {
            control.NumericBackColor = GetValidInvalidNumericBackgroundColor(isValid);
            if (toolTip1 != null)
            {
                if (!isValid)
                {
                    toolTip1.SetToolTip(control, toolTipError);
                }
                else
                {
                    // With no Measurement, a valid value leaves the existing tooltip in place.
                    if (control.Measurement != null)
                    {
                        toolTip1.SetToolTip(control, control.Measurement.Min.ToString("#.###") + " to " + control.Measurement.Max.ToString("#.###"));
                    }
                }
            }
        }
        #endregion Private Methods

        #region Local Methods.
        /// <summary>
        /// Sets defaults for zero current limits and shows, hides or enables the safety-tab
        /// controls according to the drive rules. Without a stepper motor it returns before doing
        /// either.
        /// </summary>
        private void configureMotionParameterControls()
        {
            bool isPositionFeedback = false;

            if (DriveActuatorMotorAssembly.Instance.StepperMotor == null)
                return;

            // maximum value...but we still allow the user to move them so don't update limits here
            if (DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value == 0)
            {
                // A zero peak limit is given a default. When the drive rules require a peak
                // maximum update, the default is the smaller of the servo motor's peak current and
                // the drive's maximum, so 8 and 6 give 6. Otherwise it is the stepper motor's
                // maximum continuous current.
                if (DriveRuleSet.Instance.PeakCurrentMaxUpdate == DriveRuleSet.Support.Required)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = Math.Min(DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent.Value, DriveActuatorMotorAssembly.Instance.Drive.PeakCurrentMax.Value);
                }
                else
                {
                    DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value;
                }
            }

            // set continuous current value for drives that support it
            if ((DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Required) && (DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit.Value == 0))
            {
                // A continuous current limit of zero is treated as unset and replaced with the
                // assembly's effective maximum continuous current.
                DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value; 
            }

            isPositionFeedback = DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Required;
            // A chained assignment, so all four feedback-dependent controls are enabled only when
            // position feedback is required.
            controlNumericConfigInPosition.Enabled = 
            controlNumericConfigVelocityError.Enabled = 
            controlNumericConfigPositionError.Enabled =
            checkBoxMotionEndpointCorrection.Enabled = isPositionFeedback;

            // The encoder-information label is shown when position feedback is not required.
            labelHasEncoderInformation.Visible = !isPositionFeedback; 

            checkBoxMotionEndpointCorrection.Visible = DriveRuleSet.Instance.EndPointCorrection == DriveRuleSet.Support.Required;
            controlNumericConfigHoldingCurrent.Visible = DriveRuleSet.Instance.HoldingCurrent == DriveRuleSet.Support.Required;
            controlNumericConfigForceSettleTime.Visible = DriveRuleSet.Instance.ForceMoveSettleTime == DriveRuleSet.Support.Required;
            controlNumericConfigSettleTime.Visible = DriveRuleSet.Instance.InPositionSettleTime == DriveRuleSet.Support.Required;
            controlNumericConfigPeakCurDuration.Visible = DriveRuleSet.Instance.PeakCurrentDuration == DriveRuleSet.Support.Required;

            controlNumericConfigVelocityError.Visible = (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Required);

            checkBoxEcoMode.Visible = DriveRuleSet.Instance.EcoMode == DriveRuleSet.Support.Required;

            // Visibility of the continuous-current control is tied to the InMotionCurrentLimit
            // rule, not to the ContinuousCurrentLimit rule used for validation.
            controlNumericConfigContCurrentMax.Visible = DriveRuleSet.Instance.InMotionCurrentLimit == DriveRuleSet.Support.Required;

            // STO counts as configured if any of the four digital outputs is set to STOCircuit.
            // Only then are the zone limit controls shown.
            bool isSTOConfigured =
                ((DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut1 == ACSCommLink.ACSCommAPI.DigitalOutputConfiguration.STOCircuit) ||
                 (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut2 == ACSCommLink.ACSCommAPI.DigitalOutputConfiguration.STOCircuit) ||
                 (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut3 == ACSCommLink.ACSCommAPI.DigitalOutputConfiguration.STOCircuit) ||
                 (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut4 == ACSCommLink.ACSCommAPI.DigitalOutputConfiguration.STOCircuit));

            controlNumericScrollLimitConfigPosZone.Visible =
            controlNumericScrollLimitConfigNegZone.Visible = isSTOConfigured;

            // The software limit controls and the safety group are switched on regardless of the
            // drive rules.
            controlNumericScrollLimitConfigPosSoftwareLimit.Enabled = true;
            controlNumericScrollLimitConfigNegSoftwareLimit.Enabled = true;

            groupBoxSafetyLimits.Visible = true; 

        }
        /// <summary>
        /// Recomputes the model's safety settings, rebinds the maximum-velocity control, and keeps
        /// the requested absolute position within the software limits. It then pushes the new caps
        /// into every dependent setting and refreshes any open child forms.
        /// </summary>
        private void UpdateSafetySettings()
        {
            // Turns per millimetre is refreshed first, so the model update below works from the
            // current mechanics.
            DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();

            DriveActuatorMotorAssembly.Instance.UpdateSafetySettings();
            // The model replaces its maximum velocity measurement, so the control is bound again.
            InitializeFromModel(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity, controlNumericConfigMaxVel);

            // Only a positive maximum velocity is copied here. enforceMotionManagerLimits later
            // sets this same Max without that check.
            if (DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value > 0)
            {
                DriveActuatorMotorAssembly.Instance.MotionManager.RequestedVelocity.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            }

            // The old bounds are kept so that a change can be detected after the software limits
            // are copied in.
            decimal previousMaxPosition = DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Max;
            decimal previousMinPosition = DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Min;

            // The bounds for an absolute move follow the software limits: the positive limit
            // becomes Max and the negative limit becomes Min.
            DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit.Value;
            DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Min = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit.Value;

            // The requested position is re-bounded, and the motion manager form reloaded, only
            // when a bound actually changed.
            if (DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Max != previousMaxPosition ||
                DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Min != previousMinPosition)
            {
                DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Value = boundedValue(DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Min,
                                                                                                                DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Value,
                                                                                                                DriveActuatorMotorAssembly.Instance.MotionManager.AbsMoveRequestedPosition.Max);
                if (_formMotionManager != null)
                {
                    _formMotionManager.motionManagerParametersInitializeFromModel();
                }
            }

            UpdatePreviousMaximumVelocity();
            // Runs after the absolute-move bounds are set, so the position limits enforced here
            // reflect the updated model.
            enforceMotionLimits();

            // This call runs only when the motion manager form exists, like the call above.
            if (_formMotionManager != null)
            {
                _formMotionManager.motionManagerParametersInitializeFromModel();
            }
            // A tuning filter form that is open reloads its controls, because the motion limits it
            // shows may have changed.
            if (_formTuningFilter != null)
            {
                _formTuningFilter.InitializeControlsFromModel();
            }

        }
        /// <summary>
        /// Applies the current motion and position limits to the home, motion-manager, analog and
        /// position settings, in that order.
        /// </summary>
        private void enforceMotionLimits()
        {
            enforceHomeLimits();
            enforceMotionManagerLimits();
            enforceAnalogPositionLimits();
            enforcePositionLimits();
        }
        /// <summary>
        /// Caps the home velocities and ramps at the maximum velocity and acceleration. The decel
        /// cap copies the accel cap rather than MaximumDecel.
        /// </summary>
        private void enforceHomeLimits()
        {
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToStopOrLimit.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.Max = DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Max;

            // The accel counts as zero after rounding to its display precision. For example, 0.004
            // with 2 decimal places rounds to 0. It then defaults to ten times the home velocity,
            // so a velocity of 5 gives 50.
            if (Math.Round(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Value, DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.DecimalPlaces) == 0)
            {
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel.Value = (DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToStopOrLimit.Value * 10);
            }
            // Decel uses the same zero-after-rounding test and the same default of ten times the
            // home velocity.
            if (Math.Round(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.Value, DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.DecimalPlaces) == 0)
            {
                DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel.Value = (DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToStopOrLimit.Value * 10);
            }
        }
        private void enforceAnalogPositionLimits()
        {
            // The analog-input motion caps follow the motion limits. Both the accel and decel caps
            // use MaximumAccel.
            DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Velocity.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Accel.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Decel.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
        }
        private void enforceMotionManagerLimits()
        {
            // Unlike the guarded copy in UpdateSafetySettings, this one also sets Max when the
            // maximum velocity is zero.
            DriveActuatorMotorAssembly.Instance.MotionManager.RequestedVelocity.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
            DriveActuatorMotorAssembly.Instance.MotionManager.Acceleration.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
            DriveActuatorMotorAssembly.Instance.MotionManager.Deceleration.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value;
        }
        /// <summary>
        /// Brings the software and zone limits into the range of motion and keeps them ordered.
        /// With no range of motion, the limits are left as they are.
        /// </summary>
        private void enforcePositionLimits()
        {
            UserDistanceMeasurement rangeOfMotion = DriveActuatorMotorAssembly.Instance.RangeOfMotion;
            PositiveNegativeLimits settings = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;

            if (rangeOfMotion != null)
            {
                // All four limits are passed through boundedValue with the range's Min and Max
                // before any ordering is done.
                decimal swNegativeLimit = boundedValue(rangeOfMotion.Min,settings.SWNegativeLimit.Value,rangeOfMotion.Max);
                decimal zoneNegativeLimit = boundedValue(rangeOfMotion.Min,settings.ZoneNegativeLimit.Value,rangeOfMotion.Max);
                decimal zonePositiveLimit = boundedValue(rangeOfMotion.Min,settings.ZonePositiveLimit.Value,rangeOfMotion.Max);
                decimal swPositiveLimit = boundedValue(rangeOfMotion.Min,settings.SWPositiveLimit.Value,rangeOfMotion.Max);

                // If the bounded values came out crossed, they are swapped. For example, negative
                // 70 and positive 30 become negative 30 and positive 70.
                settings.SWPositiveLimit.Value = Math.Max(swNegativeLimit,swPositiveLimit);
                settings.SWNegativeLimit.Value = Math.Min(swNegativeLimit,swPositiveLimit);

                // The zones are ordered the same way and then bounded by the software limits just
                // written, which keeps them nested inside those limits.
                settings.ZonePositiveLimit.Value = boundedValue(settings.SWNegativeLimit.Value,Math.Max(zoneNegativeLimit,zonePositiveLimit),settings.SWPositiveLimit.Value);
                settings.ZoneNegativeLimit.Value = boundedValue(settings.SWNegativeLimit.Value,Math.Min(zoneNegativeLimit,zonePositiveLimit),settings.SWPositiveLimit.Value);
            }
        }

        /// <summary>
        /// After recalculating the range of motion, makes the four position-limit controls refresh
        /// from the model. sender is passed on to each control. Nothing happens when there is no
        /// range of motion.
        /// </summary>
        private void updateLimitControlsFromModel(object sender)
        {
            PositiveNegativeLimits settings = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;

            UserDistanceMeasurement rangeOfMotion = DriveActuatorMotorAssembly.Instance.RangeOfMotion;
            if (rangeOfMotion != null)
            {
                // The range of motion is recalculated before the controls refresh, so they read
                // the updated bounds.
                DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();

                controlNumericScrollLimitConfigPosSoftwareLimit.ForceUpdate(sender);
                controlNumericScrollLimitConfigPosZone.ForceUpdate(sender);
                controlNumericScrollLimitConfigNegZone.ForceUpdate(sender);
                controlNumericScrollLimitConfigNegSoftwareLimit.ForceUpdate(sender);

            }
        }
        private void _tabPageSafetyLimits_Enter(object sender, EventArgs e)
        {
            // The safety tab is reloaded from the model every time it is entered, so changes made
            // on other tabs show up.
            tabPageSafetyLimitsInitializeFromModel();

        }


        #endregion
    }
}
