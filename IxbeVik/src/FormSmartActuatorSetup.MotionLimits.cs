/*
 * Binds the motion-parameter and safety-limit controls to the drive's SafetyAndMotionSettings. It
 * also holds the shared model-to-control helpers the other tabs use. Two flags guard against
 * feedback. _numericUpDownMinMaxUpdateInProgress is set while a box's bounds change, so the clamps
 * these cause are not written back. _MotionLimitInitInProgress is set while the four limit
 * controls are rebuilt. Each limit edit, from slider or box, writes the model, runs
 * enforceMotionLimits, then redraws all limit controls from the model, so both views show the
 * enforced values.
 */
using System;
using System.Windows.Forms;
using Fenlenex.Model1;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
        /// <summary>
        /// The slider position is mapped onto the current range of motion (Min to Max) by
        /// trackbarToNumeric before it is stored.
        /// </summary>
        private void trackBarMotionSWLimPos_Scroll(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                UserDistanceMeasurement rangeofmotion = theDrive_.RangeOfMotion;
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit.Value =
                    trackbarToNumeric(rangeofmotion.Min, rangeofmotion.Max, trackBarMotionSoftwareLimPos.Value);
                // Enforcement can adjust the value just stored, so the controls are redrawn from
                // the model rather than left as typed.
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        /// <summary>
        /// The numeric box stores its value directly; no conversion is needed.
        /// </summary>
        private void numericUpDownMotionSWLimPos_ValueChanged(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit.Value = numericUpDownMotionSoftwareLimPos.Value;
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        /// <summary>
        /// Same path as the positive limit, applied to the negative software limit.
        /// </summary>
        private void trackBarMotionSWLimNeg_Scroll(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                UserDistanceMeasurement rangeofmotion = theDrive_.RangeOfMotion;
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit.Value =
                    trackbarToNumeric(rangeofmotion.Min, rangeofmotion.Max, trackBarMotionSoftwareLimNeg.Value);
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        private void numericUpDownMotionSWLimNeg_ValueChanged(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit.Value = numericUpDownMotionSoftwareLimNeg.Value;
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        /// <summary>
        /// The zone maximum follows the same slider-to-range mapping and enforcement.
        /// </summary>
        private void trackBarMotionZoneMax_Scroll(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                UserDistanceMeasurement rangeofmotion = theDrive_.RangeOfMotion;
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZonePositiveLimit.Value =
                    trackbarToNumeric(rangeofmotion.Min, rangeofmotion.Max, trackBarMotionZoneMax.Value);
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        private void numericUpDownMotionZoneMax_ValueChanged(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                // Enforcement and redraw below keep the slider and box in step with the model.
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZonePositiveLimit.Value = numericUpDownMotionZoneMax.Value;
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }

        }
        /// <summary>
        /// The zone minimum follows the same slider-to-range mapping and enforcement.
        /// </summary>
        private void trackBarMotionZoneMin_Scroll(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                UserDistanceMeasurement rangeofmotion = theDrive_.RangeOfMotion;
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZoneNegativeLimit.Value =
                    trackbarToNumeric(rangeofmotion.Min, rangeofmotion.Max, trackBarMotionZoneMin.Value);
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }
        }
        private void numericUpDownMotionZoneMin_ValueChanged(object sender, EventArgs e)
        {
            if (!_MotionLimitInitInProgress)
            {
                // Enforcement and redraw below keep the slider and box in step with the model.
                theDrive_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZoneNegativeLimit.Value = numericUpDownMotionZoneMin.Value;
                enforceMotionLimits();
                updateLimitControlsFromModel();
            }

        }
        /// <summary>
        /// The tab is reloaded on each entry, so it shows changes made elsewhere, such as a new
        /// homing offset.
        /// </summary>
        private void tabPageMotionParameters_Enter(object sender, EventArgs e)
        {
            tabPageMotionParametersInitializeFromModel();
        }
        /// <summary>
        /// Loads in-position, following-error, motion-limit and current settings, then rebuilds the
        /// safety limits.
        /// </summary>
        private void tabPageMotionParametersInitializeFromModel()
        {
            SafetyAndMotionSettings model = theDrive_.Drive.SafetyAndMotionSettings;

            InitializeFromModel(model.InPositionCriteria.Position, numericUpDownMotionInPositionDistance, labelUnitsMotionInPositionDistance);
            InitializeFromModel(model.InPositionCriteria.SettleTime, numericUpDownMotionInPositionSettleTime, labelUnitsMotionInPositionSettleTime);
            InitializeFromModel(model.PositionError, numericUpDownMotionPositionErrorDistance, labelUnitsMotionPositionErrorDistance);
            checkBoxMotionEndpointCorrection.Checked = model.InPositionCriteria.EndpointCorrection.Value;

            InitializeFromModel(model.MotionLimits.MaximumVelocity, numericUpDownMotionMaxVel, labelUnitsMotionMaxVel);
            InitializeFromModel(model.MotionLimits.MaximumAccel, numericUpDownMotionMaxAccelDecel, labelUnitsMotionMaxAccelDecel);

            InitializeFromModel(model.CurrentLimits.CurrentLimit, numericUpDownMotionCurrentLimit, labelUnitsMotionCurrentLimit);
            InitializeFromModel(model.CurrentLimits.HoldingCurrent, numericUpDownMotionHoldingCurrent, labelUnitsMotionHoldingCurrent);
            InitializeFromModel(model.CurrentLimits.OverCurrent, numericUpDownMotionOvercurrent, labelUnitsMotionOvercurrent);

            tabPageMotionSafetyParametersInitializeFromModel();
        }

        /// <summary>
        /// Runs only when both a range of motion and a configured stroke exist. Limits are enforced
        /// before the bounds are set, so model values already lie inside them. All four limit boxes
        /// take the range of motion as their bounds.
        /// </summary>
        private void tabPageMotionSafetyParametersInitializeFromModel()
        {
            if (null != theDrive_.RangeOfMotion)
            {
                UserDistanceMeasurement strokeLength = theDrive_.ConfiguredStroke();
                if (null != strokeLength)
                {
                    UserDistanceMeasurement rangeofMotion = theDrive_.RangeOfMotion; ;
                    _MotionLimitInitInProgress = true;
                    enforceMotionLimits();
                    InitializeMetaDataFromModel(rangeofMotion, numericUpDownMotionSoftwareLimPos, labelUnitsMotionSoftwareLimPos);
                    InitializeMetaDataFromModel(rangeofMotion, numericUpDownMotionZoneMax, labelUnitsMotionZoneMax);
                    InitializeMetaDataFromModel(rangeofMotion, numericUpDownMotionZoneMin, labelUnitsMotionZoneMin);
                    InitializeMetaDataFromModel(rangeofMotion, numericUpDownMotionSoftwareLimNeg, labelUnitsMotionSWLimNeg);

                    // finally, update all settings from the model
                    updateLimitControlsFromModel();
                }
            }
            // Cleared outside both checks, so the flag is also reset when the rebuild is skipped.
            _MotionLimitInitInProgress = false;
        }

        /// <summary>
        /// Bounds must be set before the value, so the value is clamped against the new limits and
        /// not the old ones.
        /// </summary>
        private void InitializeFromModel(IMeasurement model, NumericUpDown numericUpDown, Label label)
        {
            // Initialize the meta data from the model then update the Value.
            InitializeMetaDataFromModel(model, numericUpDown, label);
            SetValueFromModel(model, numericUpDown, label);
        }

        private void UpdateFromModel(IMeasurement model, NumericUpDown numericUpDown, Label label)
        {
            // The model is not replaced after the form is created, so no need to update the meta data
            // all we need to do is update the value.
            SetValueFromModel(model, numericUpDown, label);
        }

        /// <summary>
        /// Moving Minimum or Maximum past the current value makes NumericUpDown change its Value
        /// and raise ValueChanged. The flag tells those handlers not to write that clamp into the
        /// model.
        /// </summary>
        private void InitializeMetaDataFromModel(IMeasurement view, NumericUpDown numericUpDown, Label label)
        {
            _numericUpDownMinMaxUpdateInProgress = true;
            numericUpDown.Minimum = view.Min;
            numericUpDown.Maximum = view.Max;
            numericUpDown.DecimalPlaces = view.DecimalPlaces;
            _numericUpDownMinMaxUpdateInProgress = false;
            label.Text = view.UnitsAbbreviation();
            string numericFormat = string.Format("F{0}", view.DecimalPlaces);
            // With Min 0, Max 50 and two decimal places, the tooltip reads "0.00...50.00".
            string format = "{0:" + numericFormat + "}...{1:" + numericFormat + "}";
            toolTip1.SetToolTip(numericUpDown, string.Format(format, numericUpDown.Minimum, numericUpDown.Maximum));
        }

        private void SetValueFromModel(IMeasurement view, NumericUpDown numericUpDown, Label label)
        {
            // Clamps the model value into the box's bounds without changing the model. With bounds
            // 0–10, a model value of 12.5 shows as 10. The assignment happens only on a
            // difference, and the flag is not set here, so a clamped value reaches the control's
            // ValueChanged handler like a user edit.
            decimal numericValue = Math.Max(numericUpDown.Minimum, Math.Min(view.Value, numericUpDown.Maximum));
            if (numericValue != numericUpDown.Value)
                numericUpDown.Value = numericValue;
        }

        private void numericUpDownMotionInPositionDistance_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while bounds are changing; validation runs in every case.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.InPositionCriteria.Position.Value = numericUpDownMotionInPositionDistance.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionInPositionSettleTime_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.InPositionCriteria.SettleTime.Value = numericUpDownMotionInPositionSettleTime.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionPositionErrorDistance_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.PositionError.Value = numericUpDownMotionPositionErrorDistance.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionMaxVel_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // A new maximum velocity is written before the dependent safety settings are
                // updated and validated.
                theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value = numericUpDownMotionMaxVel.Value;
            }
            UpdateSafetySettings();
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionMaxAccelDecel_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // One control sets both maximum acceleration and maximum deceleration to the same
                // value.
                theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value = numericUpDownMotionMaxAccelDecel.Value;
                theDrive_.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value = numericUpDownMotionMaxAccelDecel.Value;
            }
            UpdateSafetySettings();
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionOvercurrent_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                // Over-current, current limit and holding current each write only their own model
                // value, then revalidate.
                theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.OverCurrent.Value = numericUpDownMotionOvercurrent.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionCurrentLimit_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit.Value = numericUpDownMotionCurrentLimit.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void numericUpDownMotionHoldingCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Value = numericUpDownMotionHoldingCurrent.Value;
            }
            Validate_tabPageSafetyLimits();
        }

        private void checkBoxMotionEndpointCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight to the model; there is no guard flag for this check box.
            theDrive_.Drive.SafetyAndMotionSettings.InPositionCriteria.EndpointCorrection.Value = checkBoxMotionEndpointCorrection.Checked;
        }

    }
}
