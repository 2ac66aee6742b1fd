/*
 * Binds the home tab of the actuator setup form to the drive's home settings and runs the homing
 * move. UpdateHomeControls copies the model into the controls. The event handlers write each edit
 * back into the same HomeSettings object, except while _numericUpDownMinMaxUpdateInProgress is
 * set. A real change of home method or direction recomputes the range of motion and widens the
 * position limits to their extremes. goHome enables the drive, homes it, refreshes the tab and
 * then raises the emergency-stop window.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.Model1;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
        /// <summary>
        /// The home tab counts as configured only when all four profile values are positive and the
        /// axis is homed, or the form is offline. For example, Accel = 0 gives false whatever the
        /// homed state.
        /// </summary>
        private bool isConfigured_tabPageHome()
        {
            HomeSettings model = theDrive_.Drive.HomeSettings;
            return model.VelocityToStopOrLimit.Value > 0 &&
                model.VelocityToOffset.Value > 0 &&
                model.Accel.Value > 0 &&
                model.Decel.Value > 0 &&
                (_isOffline || theDrive_.MotionManager.isHomed);
        }

        /// <summary>
        /// Only three controls are colored. Decel has no control of its own because the accel
        /// handler copies Accel into it. The main tabs are then re-evaluated so their enabled state
        /// follows the new values.
        /// </summary>
        private void Validate_tabPageHome()
        {
            HomeSettings model = theDrive_.Drive.HomeSettings;

            SetValidationColor(model.VelocityToStopOrLimit.Value > 0, numericUpDownHomeVelocityToHome, "Must be > 0");
            SetValidationColor(model.VelocityToOffset.Value > 0, numericUpDownHomeVelocityToOffset, "Must be > 0");
            SetValidationColor(model.Accel.Value > 0, numericUpDownHomeAccel, "Must be > 0");
            UpdateMainTabsEnabled();
        }

        private void comboBoxHomeMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Caps the selection index at 2 before the selected text is compared with the method
            // names.
            comboBoxHomeMethod.SelectedIndex = Math.Min(comboBoxHomeMethod.SelectedIndex, 2);
            // Kept so that the range and limit reset below happens only on an actual change of
            // method.
            HomeMethod previousMethod = theDrive_.Drive.HomeSettings.Method;
            // The method is chosen by comparing the displayed text with the constants. Text that
            // matches neither leaves Method as it was.
            if (comboBoxHomeMethod.SelectedItem.ToString() == c_str_HomeToHardStop)
            {
                theDrive_.Drive.HomeSettings.Method = HomeMethod.HardStop;
                labelHomeVelocityToHome.Text = "Velocity to Hard Stop";
                groupBoxHomeMotionProfile.Enabled = true;
                groupBoxHomeAdditionalSettings.Enabled = true;
                groupBoxHomeDirection.Enabled = true;
            }
            else if (comboBoxHomeMethod.SelectedItem.ToString() == c_str_HomeToLimit)
            {
                theDrive_.Drive.HomeSettings.Method = HomeMethod.Limit;
                labelHomeVelocityToHome.Text = "Velocity to Limit Switch";
                groupBoxHomeMotionProfile.Enabled = true;
                groupBoxHomeAdditionalSettings.Enabled = true;
                groupBoxHomeDirection.Enabled = true;
            }
            // Reselecting the same method, for example while UpdateHomeMethod repopulates the
            // list, leaves the user's position limits untouched.
            if (previousMethod != theDrive_.Drive.HomeSettings.Method)
            {
                theDrive_.UpdateAndEnforceRangeOfMotion();
                theDrive_.setPositionLimitsToExtremeValues();
            }
        }

        /// <summary>
        /// Rebuilds the method list each time. Hard stop is always offered. Limit is offered only
        /// when the travel-limit input on the homing side is mapped. With Direction Negative and
        /// only the forward limit mapped, just hard stop is listed and the model is forced to
        /// HardStop.
        /// </summary>
        private void UpdateHomeMethod()
        {
            HomeSettings model = theDrive_.Drive.HomeSettings;
            comboBoxHomeMethod.Items.Clear();
            comboBoxHomeMethod.Items.Add(c_str_HomeToHardStop);
            // && binds tighter than ||, so each direction is paired only with its own limit input.
            if (model.Direction == HomeDirection.Negative && theDrive_.Drive.IOConfiguration.IsMapped(ACSCommAPI.DigitalInputConfiguration.BackWardTravelLimitInput) ||
                model.Direction == HomeDirection.Positive && theDrive_.Drive.IOConfiguration.IsMapped(ACSCommAPI.DigitalInputConfiguration.ForwardTravelLimitInput))
                comboBoxHomeMethod.Items.Add(c_str_HomeToLimit);
            else
                model.Method = HomeMethod.HardStop;
            switch (model.Method)
            {
                case HomeMethod.HardStop:
                    comboBoxHomeMethod.SelectedItem = c_str_HomeToHardStop;
                    break;
                case HomeMethod.Limit:
                    comboBoxHomeMethod.SelectedItem = c_str_HomeToLimit;
                    break;
                // Any other method value shows an empty selection rather than a misleading one.
                default:
                    comboBoxHomeMethod.SelectedIndex = -1;
                    break;
            }
        }


        /// <summary>
        /// Refreshes the whole home tab from the model. Home limits are enforced first so the
        /// controls show the enforced values. The method list is rebuilt before direction and
        /// values, because it can force the method to HardStop.
        /// </summary>
        private void UpdateHomeControls()
        {
            enforceHomeLimits();
            MotionManager motionmanager = theDrive_.MotionManager;
            pictureBoxHomeStatusEnabled.UpdateImage(motionmanager.isEnabled);
            buttonHome.Enabled = ACSCommAPI.Instance.DriveConnected;
            // The homed indicator is refreshed here only while no drive is connected.
            if (!ACSCommAPI.Instance.DriveConnected)
            {
                pictureBoxHomeStatusHomed.UpdateImage(motionmanager.isHomed);
            }
            // Must run before the values below, since it can change Method in the model.
            UpdateHomeMethod();
            HomeSettings model = theDrive_.Drive.HomeSettings;
            if (theDrive_.Drive.HomeSettings.Direction == HomeDirection.Negative)
            {
                radioButtonHomeDirNegative.Checked = true;
            }
            else
            {
                radioButtonHomeDirPositive.Checked = true;
            }

            // InitializeFromModel sets each box's bounds and decimals before clamping the model
            // value into them.
            InitializeFromModel(model.VelocityToStopOrLimit, numericUpDownHomeVelocityToHome, labelUnitsHomeVelocityToHome);
            InitializeFromModel(model.VelocityToOffset, numericUpDownHomeVelocityToOffset, labelUnitsHomeVToOffset);
            InitializeFromModel(model.Accel, numericUpDownHomeAccel, labelUnitsHomeAccel);
            InitializeFromModel(model.Offset, numericUpDownHomeOffset, labelUnitsHomeOffset);
            InitializeFromModel(model.Force, numericUpDownHomeForcePercent, labelUnitsHomeForce);

            checkBoxAutoHome.Checked = theDrive_.Drive.HomeSettings.AutomaticallyHomeOnPowerUp;
            UpdateMainTabsEnabled();
            // A failed position read is logged to Trace and shown as "unknown", so the rest of the
            // refresh is not lost. The units come from RequestedPosition.
            if (ACSCommAPI.Instance.DriveConnected)
            {
                string actualPosition = "";
                try
                {
                    actualPosition = motionmanager.ActualPosition.ToString();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("exception: {0}", ex.Message));
                    actualPosition = "unknown";
                }
                textBoxHomeStatusActualPosition.Text = actualPosition;
                labelUnitsHomeStatusActualPosition.Text = motionmanager.RequestedPosition.UnitsAbbreviation();
            }
        }

        /// <summary>
        /// goHome catches failures of enabling and homing itself. Exceptions from its refresh steps
        /// reach this catch instead.
        /// </summary>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            MotionManager motionmanager = theDrive_.MotionManager;
            try
            {
                goHome();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Home request failed: {0}", ex.Message), "ERROR");
            }
        }


        /// <summary>
        /// Enables the drive if needed, then homes it. On failure a message is shown, but the tab
        /// refresh and the emergency-stop window still follow.
        /// </summary>
        private void goHome()
        {
            try
            {
                theDrive_.EnableDriveIfNeeded();
                theDrive_.GoHome();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Home request failed: {0}", ex.Message), "ERROR");
            }
            UpdateMainTabsEnabled();
            UpdateHomeControls();
            showEmergency();
        }

        /// <summary>
        /// Show keeps an already visible window open, and BringToFront lifts it above the setup
        /// form.
        /// </summary>
        private void showEmergency()
        {
            _formEmergencyStop.Show();
            _formEmergencyStop.BringToFront();
        }

        /// <summary>
        /// Switching direction unchecks one button and checks the other, so both handlers can run.
        /// Each derives the same direction from its own button. The first to run sees the change
        /// and resets the limits; the second finds Direction already set and skips that step.
        /// </summary>
        private void radioButtonHomeDirPositive_CheckedChanged(object sender, EventArgs e)
        {
            HomeDirection current = theDrive_.Drive.HomeSettings.Direction;
            theDrive_.Drive.HomeSettings.Direction = (radioButtonHomeDirPositive.Checked ? HomeDirection.Positive : HomeDirection.Negative);
            // The method list must follow the new direction first, as the limit option may
            // disappear and force HardStop.
            UpdateHomeMethod();
            theDrive_.UpdateAndEnforceRangeOfMotion();
            if (current != theDrive_.Drive.HomeSettings.Direction)
                theDrive_.setPositionLimitsToExtremeValues();
        }

        private void radioButtonHomeDirNegative_CheckedChanged(object sender, EventArgs e)
        {
            HomeDirection current = theDrive_.Drive.HomeSettings.Direction;
            theDrive_.Drive.HomeSettings.Direction = (radioButtonHomeDirNegative.Checked ? HomeDirection.Negative : HomeDirection.Positive);
            UpdateHomeMethod();
            theDrive_.UpdateAndEnforceRangeOfMotion();
            if (current != theDrive_.Drive.HomeSettings.Direction)
                theDrive_.setPositionLimitsToExtremeValues();
        }

        /// <summary>
        /// The write is skipped while bounds are being changed, so a clamp caused by new Minimum or
        /// Maximum does not overwrite the model. Validation still runs either way.
        /// </summary>
        private void numericUpDownHomeVelocityToHome_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.HomeSettings.VelocityToStopOrLimit.Value = numericUpDownHomeVelocityToHome.Value;
            }
            Validate_tabPageHome();
        }

        private void numericUpDownHomeVToOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.HomeSettings.VelocityToOffset.Value = numericUpDownHomeVelocityToOffset.Value;
            }
            Validate_tabPageHome();
        }

        private void numericUpDownHomeAccel_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.HomeSettings.Accel.Value = numericUpDownHomeAccel.Value;
                // One control drives both rates, so homing decelerates at the same rate it
                // accelerates.
                theDrive_.Drive.HomeSettings.Decel.Value = theDrive_.Drive.HomeSettings.Accel.Value;
            }
            Validate_tabPageHome();
        }

        private void numericUpDownHomeOffset_ValueChanged(object sender, EventArgs e)
        {
            // Also skipped when the model already holds the value. This avoids recomputing the
            // range and reloading the safety controls when the model pushes its own value back.
            if (!_numericUpDownMinMaxUpdateInProgress && theDrive_.Drive.HomeSettings.Offset.Value != numericUpDownHomeOffset.Value)
            {
                theDrive_.Drive.HomeSettings.Offset.Value = numericUpDownHomeOffset.Value;
                // The safety tab is reloaded so its limit controls take the new range as their
                // bounds.
                theDrive_.UpdateAndEnforceRangeOfMotion(); // the homing offset affects the permissible motion range
                tabPageMotionSafetyParametersInitializeFromModel();
            }
        }

        /// <summary>
        /// Force is stored without validation or any range update.
        /// </summary>
        private void numericUpDownHomeForcePercent_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.HomeSettings.Force.Value = numericUpDownHomeForcePercent.Value;
            }
        }

        /// <summary>
        /// Written straight to the model; there is no guard flag for this check box.
        /// </summary>
        private void checkBoxAutoHome_CheckedChanged(object sender, EventArgs e)
        {
            theDrive_.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = checkBoxAutoHome.Checked;
        }
    }
}
