/*
 * Handles the analog I/O and actuator tab events of FormIxbeVik, moving values between the
 * on-screen controls and the drive model held by the DriveActuatorMotorAssembly singleton. Edits
 * in numeric boxes and track bars are written into the model and sent to the drive. The refresh
 * methods then rewrite the controls from the model. While they set control values the refreshes
 * raise _numericUpDownMinMaxUpdateInProgress, and each analog value handler checks it first, so a
 * programmatic update never loops back into a write. The actuator handlers keep the actuator type,
 * stroke, motor description tooltips and inertia ratio in step with the model, and use
 * _preventActuatorChangedEvent the same way during a bulk reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using Fenlenex.Units;
using Fenlenex.ACSModel;

namespace IxbeVik
{
    public partial class FormIxbeVik: Form
    {
        /// <summary>
        /// Writes the velocity edit into the analog input settings and sends the whole drive
        /// settings at once. It is skipped while a refresh is setting control values, so loading
        /// the model does not echo back to the drive.
        /// </summary>
        private void _numericUpDownAnalogPositionVelocity_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Velocity.Value = numericUpDownAnalogVelocity.Value;
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// One control drives both acceleration and deceleration, so the two are always written as
        /// the same value before the settings are sent.
        /// </summary>
        private void _numericUpDownAnalogPositionAccelDecel_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Accel.Value = numericUpDownAnalogAccelDecel.Value;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Decel.Value = numericUpDownAnalogAccelDecel.Value;
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// The force edit follows the same order as velocity: write to the model, send to the
        /// drive, then revalidate the tab.
        /// </summary>
        private void _numericUpDownAnalogPositionForce_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.Force.Value = numericUpDownAnalogPositionForce.Value;
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void _buttonAnalogPositionCalibrateAnalogIO_Click(object sender, EventArgs e)
        {
            // The calibration form opens modally with this form as owner, so this tab waits until
            // the dialog closes.
            FormAnalogIOCalibration frm = new FormAnalogIOCalibration();
            frm.ShowDialog(this);
        }

        private void updateAnalogInputControlsFromModel()
        {
            // Stays raised for the whole refresh so the ValueChanged and Scroll handlers ignore
            // the values set here. The finally block clears it even after the early return or an
            // exception.
            _numericUpDownMinMaxUpdateInProgress = true;

            try
            {
                AnalogInputSettings ais = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;

                // Without host control the live readings are shown whatever the simulation mode,
                // and the mode switch below is skipped.
                if (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl == false)
                {   // Don't allow user to update in host is not in control
                    UpdateLiveAnalogInputVoltageControls(numericUpDownAnalogInput,
                                                         labelUnitsAnalogInput,
                                                         trackBarAnalogInput);
                    return;
                }

                // Any mode other than Live or Simulated leaves the controls as they were.
                switch (drive.AISimulationMode)
                {
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live:
                        UpdateLiveAnalogInputVoltageControls(numericUpDownAnalogInput,
                                                             labelUnitsAnalogInput,
                                                             trackBarAnalogInput);
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated:
                        updateAnalogSimulatedInput();
                        break;
                }
            }
            finally
            {
                _numericUpDownMinMaxUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Shows the simulated input value in the currently selected unit. The track bar is scaled
        /// against the drive-wide analog I/O limits rather than the setting's own Min and Max,
        /// which matches the mapping used by _trackBarAnalogInput_Scroll. It raises no guard flag
        /// itself; here it is called only from updateAnalogInputControlsFromModel, which has
        /// already raised it.
        /// </summary>
        private void updateAnalogSimulatedInput()
        {
            AnalogInputSettings ais = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;

            switch (ais.InputUnits)
            {
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                    SetValueFromModel(ais.InputVoltageSimulated, numericUpDownAnalogInput);
                    trackBarAnalogInput.Value = numericToTrackbar(drive.AnalogIOVoltageMin.Value,
                                                                    drive.AnalogIOVoltageMax.Value,
                                                                    ais.InputVoltageSimulated.Value);
                    break;
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                    SetValueFromModel(ais.InputCurrentSimulated, numericUpDownAnalogInput);
                    trackBarAnalogInput.Value = numericToTrackbar(drive.AnalogIOCurrentMin.Value,
                                                                    drive.AnalogIOCurrentMax.Value,
                                                                    ais.InputCurrentSimulated.Value);
                    break;
            }
        }

        /// <summary>
        /// Fills the passed controls from the live reading in the selected unit, voltage or
        /// current. The track bar is scaled against that reading's own Min and Max, not the
        /// drive-wide limits.
        /// </summary>
        private void UpdateLiveAnalogInputVoltageControls(NumericUpDown v_numericUpDownAnalogInput, Label v_labelUnitsAnalogInput, TrackBar v_trackBarAnalogInput)
        {
            AnalogInputSettings ais = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            switch (ais.InputUnits)
            {
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                    SetValueFromModel(ais.InputVoltage, v_numericUpDownAnalogInput);
                    v_trackBarAnalogInput.Value = numericToTrackbar(ais.InputVoltage.Min,
                                                                    ais.InputVoltage.Max,
                                                                    ais.InputVoltage.Value);
                    break;
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                    SetValueFromModel(ais.InputCurrent, v_numericUpDownAnalogInput);
                    v_trackBarAnalogInput.Value = numericToTrackbar(ais.InputCurrent.Min,
                                                                  ais.InputCurrent.Max,
                                                                  ais.InputCurrent.Value);
                    break;
            }
        }

        /// <summary>
        /// Maps the track bar position back to a value using the drive-wide limits and stores it as
        /// the simulated input for the current unit. The value is stored in either mode, but it
        /// reaches the drive only when simulation is on.
        /// </summary>
        private void _trackBarAnalogInput_Scroll(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
                AnalogInputSettings ais = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

                switch (ais.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        ais.InputVoltageSimulated.Value = trackbarToNumeric(drive.AnalogIOVoltageMin.Value,
                                                            drive.AnalogIOVoltageMax.Value,
                                                            trackBarAnalogInput.Value);
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        ais.InputCurrentSimulated.Value = trackbarToNumeric(drive.AnalogIOCurrentMin.Value,
                                                            drive.AnalogIOCurrentMax.Value,
                                                            trackBarAnalogInput.Value);
                        break;
                }

                if (DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated)
                {   // Update drive model when simulated (live is read only)
                    // This path sends only the analog input settings, while the numeric box
                    // handler sends the whole drive settings.
                    ais.SendSettingsToDrive();
                }

                // Re-reads the model into both controls under the guard, so the numeric box
                // follows the track bar without running its own handler.
                updateAnalogInputControlsFromModel();
            }
        }

        /// <summary>
        /// Typed values take the same path as the track bar and are written unchanged into the
        /// simulated value for the current unit.
        /// </summary>
        private void _numericUpDownAnalogInput_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                AnalogInputSettings ais = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

                switch (ais.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        ais.InputVoltageSimulated.Value = numericUpDownAnalogInput.Value;
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        ais.InputCurrentSimulated.Value = numericUpDownAnalogInput.Value;
                        break;
                }

                if (DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated)
                {   // Update drive model when simulated (live is read only)
                    DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                }

                // The refresh moves the track bar to match the typed value.
                updateAnalogInputControlsFromModel();
            }
        }

        /// <summary>
        /// Shows the analog output in the selected unit, with the track bar scaled against the
        /// output setting's own Min and Max.
        /// </summary>
        private void updateAnalogOutputControlsFromModel()
        {
            _numericUpDownMinMaxUpdateInProgress = true;
            
            try
            {
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
                AnalogOutputSettings aos = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

                // The branch is chosen by the input simulation mode. The two branches match,
                // except that in Simulated mode the current value goes through boundedValue with
                // Min and Max before the track bar position is worked out.
                switch (drive.AISimulationMode)
                {
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated:
                        switch (aos.OutputUnits)
                        {
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                                SetValueFromModel(aos.OutputVoltage, numericUpDownAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(aos.OutputVoltage.Min,
                                                                               aos.OutputVoltage.Max,
                                                                               aos.OutputVoltage.Value);
                                break;
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                                SetValueFromModel(aos.OutputCurrent, numericUpDownAnalogOutput);

                                // The bounded value feeds only the track bar. The numeric box
                                // above has already received the unbounded model value.
                                decimal outputCurrent = boundedValue(aos.OutputCurrent.Min, aos.OutputCurrent.Value, aos.OutputCurrent.Max);

                                trackBarAnalogOutput.Value = numericToTrackbar(aos.OutputCurrent.Min,
                                                                               aos.OutputCurrent.Max,
                                                                               outputCurrent);
                                
                                break;
                        }
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live:
                        switch (aos.OutputUnits)
                        {
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                                SetValueFromModel(aos.OutputVoltage, numericUpDownAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(aos.OutputVoltage.Min,
                                                                               aos.OutputVoltage.Max,
                                                                               aos.OutputVoltage.Value);
                                break;
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                                SetValueFromModel(aos.OutputCurrent, numericUpDownAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(aos.OutputCurrent.Min,
                                                                               aos.OutputCurrent.Max,
                                                                               aos.OutputCurrent.Value);
                                break;
                        }
                        break;
                }
            }
            finally
            {
                _numericUpDownMinMaxUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Maps the track bar position to an output value using the drive-wide limits and writes it
        /// for the current unit. Unlike the input handlers, it sends the value to the drive in
        /// every simulation mode.
        /// </summary>
        private void _trackBarAnalogOutput_Scroll(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
                AnalogOutputSettings aos = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

                switch (aos.OutputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        aos.OutputVoltage.Value = trackbarToNumeric(drive.AnalogIOVoltageMin.Value,
                                                            drive.AnalogIOVoltageMax.Value,
                                                            trackBarAnalogOutput.Value);
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        aos.OutputCurrent.Value = trackbarToNumeric(drive.AnalogIOCurrentMin.Value,
                                                            drive.AnalogIOCurrentMax.Value,
                                                            trackBarAnalogOutput.Value);
                        break;
                }

                // The value is sent before the refresh, so the controls are redrawn from the value
                // that was just sent.
                aos.SendOutputValue();
                updateAnalogOutputControlsFromModel();
            }
        }

        /// <summary>
        /// Follows the same path as the output track bar, but takes the typed value unchanged
        /// instead of mapping a position.
        /// </summary>
        private void _numericUpDownAnalogOutput_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                AnalogOutputSettings aos = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

                switch (aos.OutputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        aos.OutputVoltage.Value = numericUpDownAnalogOutput.Value;
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        aos.OutputCurrent.Value = numericUpDownAnalogOutput.Value;
                        break;
                }

                aos.SendOutputValue();
                updateAnalogOutputControlsFromModel();
            }
        }

        private void _buttonAnalogPositionWriteToFlash_Click_1(object sender, EventArgs e)
        {
            // Persists the current settings through writeCurrentSettingsToDriveFlash.
            this.writeCurrentSettingsToDriveFlash();
        }

        /// <summary>
        /// Any actuator type other than Fenlenex or Custom counts as not configured.
        /// </summary>
        private bool isConfigured_tabPageActuator()
        {
            bool rc = false;
            // Each configured type is judged by the check for its own tab.
            switch (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType)
            {
                case DriveActuatorMotorAssembly.ActuatorType.Fenlenex:
                    rc = this.isConfigured_tabPageActuatorConfiguration();
                    break;
                case DriveActuatorMotorAssembly.ActuatorType.Custom:
                    rc = this.isConfigured_tabPageActuatorModelCustom();
                    break;
            }
            return rc;
        }

        /// <summary>
        /// Only a Fenlenex actuator supplies the rotary flag. Every other type refreshes as
        /// non-rotary.
        /// </summary>
        private void _tabPageActuator_Enter(object sender, EventArgs e)
        {
            if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
            {
                updateActuatorControlsFromModel(DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value);
            }
            else
            {
                updateActuatorControlsFromModel(false);
            }
        }

        /// <summary>
        /// Enables a child combo only while its parent combo is enabled and has a selection;
        /// otherwise the child is disabled and its selection cleared. For example, an enabled
        /// parent with SelectedIndex -1 still disables the child. An enabled child is passed to
        /// selectDefaultIfNeeded.
        /// </summary>
        private void updateDependentControl(ComboBox parent, ComboBox child)
        {
            bool enableChild = parent.Enabled && (parent.SelectedIndex != -1);

            if (enableChild)
            {
                child.Enabled = true;
                selectDefaultIfNeeded(child);
            }
            else
            {
                child.Enabled = false;
                child.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A numeric parent has no selection, so only its Enabled state decides. A disabled parent
        /// still clears the child's selection.
        /// </summary>
        private void updateDependentControl(NumericUpDown parent, ComboBox child)
        {
            bool enableChild = parent.Enabled;

            if (enableChild)
            {
                child.Enabled = true;
                selectDefaultIfNeeded(child);
            }
            else
            {
                child.Enabled = false;
                child.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Only the Enabled state of a numeric child follows the parent; its value is left
        /// unchanged.
        /// </summary>
        private void updateDependentControl(ComboBox parent, NumericUpDown child)
        {
            bool enableChild = parent.Enabled && (parent.SelectedIndex != -1);

            child.Enabled = enableChild;
        }

        /// <summary>
        /// Returns every actuator control to a blank state with radioButtonActuatorFenlenex
        /// checked. While _preventActuatorChangedEvent is raised, handlers that check it, such as
        /// the model combo's SelectedIndexChanged, skip their model writes, so the resets below
        /// change nothing in the model.
        /// </summary>
        private void Invalidate_tabPageActuatorConfigurations()
        {
            _preventActuatorChangedEvent = true;

            // The stroke value is zeroed before its text is cleared, so
            // Validate_tabPageActuatorConfiguration treats it as not yet set.
            numericUpDownActuatorFenlenexStroke.Value = 0;

            radioButtonActuatorFenlenex.Checked = true;
            radioButtonActuatorOther.Checked = false;

            comboBoxActuatorFenlenexModel.ResetText();
            comboBoxActuatorFenlenexSize.ResetText();
            comboBoxActuatorFenlenexScrewNut.ResetText();
            comboBoxActuatorFenlenexUnits.ResetText();
            numericUpDownActuatorFenlenexStroke.ResetText();
            comboBoxActuatorFenlenexMotorMount.ResetText();
            comboBoxActuatorFenlenexMotorOption.ResetText();

            comboBoxActuatorOtherModel.ResetText();
            textBoxActuatorOtherDescription.ResetText();
            textBoxActuatorOtherRatio.ResetText();
            textBoxActuatorOtherRatioDistance.ResetText();
            textBoxActuatorOtherRatioRevs.ResetText();
            textBoxActuatorOtherStroke.ResetText();
            checkBoxActuatorOtherRotary.Checked = false;

            comboBoxActuatorRotaryModel.ResetText();
            comboBoxActuatorRotaryMotorMount.ResetText();
            comboBoxActuatorRotaryMotorOption.ResetText();

            _preventActuatorChangedEvent = false;
        }

        private bool isConfigured_tabPageActuatorConfiguration()
        {
            // Validity is decided by the actuator model, not by the state of the controls.
            return DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsValid();
        }

        private void Validate_tabPageActuatorConfiguration()
        {
            // A stroke of zero or less marks the box with the validation color and the message
            // shown.
            SetValidationColor(numericUpDownActuatorFenlenexStroke.Value > 0,
                               numericUpDownActuatorFenlenexStroke,
                               "Must be > 0");
        }

        /// <summary>
        /// Owner-draws each motor option. The list shows the model name, and the longer catalog
        /// description goes to a tooltip for the highlighted entry while the list is open.
        /// </summary>
        private void _comboBoxActuatorFenlenexMotorOption_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted before the index check, so a slot with index -1 still gets
            // its background.
            e.DrawBackground();

            if (e.Index < 0)
            {
                return;
            }

            string motorModel = comboBoxActuatorFenlenexMotorOption.GetItemText(comboBoxActuatorFenlenexMotorOption.Items[e.Index]);
            string description = string.Empty;

            // The servo catalog is checked first and the stepper catalog second. When both rule
            // sets are included and both catalogs hold the model, the stepper description wins
            // because it is assigned last.
            if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Include)
            {
                if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motorModel))
                {
                    description = Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motorModel).Description.Value;
                }
            }
            if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Include)
            {
                if (FenlenexStepperMotorCatalog.Instance.ContainsKey(motorModel))
                {
                    description = FenlenexStepperMotorCatalog.Instance.Get(motorModel).Description.Value;
                }
            }
            if (description == string.Empty)
            {
                description = motorModel;    // Fall back position just display the model
            }

            // The model name is drawn in the item's own fore color. The tooltip is placed just
            // below the entry's right edge, so an item with bounds Right 200 and Bottom 40 shows
            // it at (200, 44).
            using (SolidBrush sb = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(motorModel, e.Font, sb, e.Bounds);
            }

            // If the ComboBox is dropped and the selected item is under the mouse

            if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && comboBoxActuatorFenlenexMotorOption.DroppedDown)
            {
                // Show the description in the ToolTip
                motorTooltip.Show(description, comboBoxActuatorFenlenexMotorOption, e.Bounds.Right, e.Bounds.Bottom + 4);
            }


            // The focus rectangle is drawn last so it sits over the text.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same drawing and tooltip rules as the Fenlenex motor option list.
        /// </summary>
        private void _comboBoxActuatorRotaryMotorOption_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index < 0)
            {
                return;
            }

            string motorModel = comboBoxActuatorRotaryMotorOption.GetItemText(comboBoxActuatorRotaryMotorOption.Items[e.Index]);
            string description = string.Empty;

            if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Include)
            {
                if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motorModel))
                {
                    description = Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motorModel).Description.Value;
                }
            }
            if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Include)
            {
                if (FenlenexStepperMotorCatalog.Instance.ContainsKey(motorModel))
                {
                    description = FenlenexStepperMotorCatalog.Instance.Get(motorModel).Description.Value;
                }
            }
            if (description == string.Empty)
            {
                description = motorModel;    // Fall back position just display the model
            }

            using (SolidBrush sb = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(motorModel, e.Font, sb, e.Bounds);
            }

            // If the ComboBox is dropped and the selected item is under the mouse

            if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) && comboBoxActuatorRotaryMotorOption.DroppedDown)
            {
                // Show the description in the ToolTip
                motorTooltip.Show(description, comboBoxActuatorRotaryMotorOption, e.Bounds.Right, e.Bounds.Bottom + 4);
            }


            e.DrawFocusRectangle();
        }

        private void _comboBoxActuatorRotaryMotorOption_DropDownClosed(object sender, EventArgs e)
        {
            // DrawItem only ever shows the description tooltip, so it is hidden here once the
            // rotary list closes.
            motorTooltip.Hide(comboBoxActuatorRotaryMotorOption);
        }
        private void _radioButtonActuatorFenlenex_Click(object sender, EventArgs e)
        {
            // Acts only on a user click that leaves this option checked and that does not fall
            // inside a bulk reset. Only the matching model page is enabled, and it is selected
            // before the model and controls are rebuilt.
            if ((!_preventActuatorChangedEvent) && radioButtonActuatorFenlenex.Checked)
            {
                // enable the Fenlenex Actuator Tab
                tabPageActuatorModelRotary.Enabled = false;
                tabPageActuatorModelFenlenex.Enabled = true;
                tabPageActuatorModelCustom.Enabled = false;

                tabControlActuatorModel.SelectedTab = tabPageActuatorModelFenlenex;

                // The type is set before the null check, so it is already Fenlenex if the
                // exception is thrown.
                DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Fenlenex;
                            
                if (DriveActuatorMotorAssembly.Instance.FenlenexActuator == null)
                {
                    throw new ApplicationException(string.Format("Software error: null Actuator: radioButtonActuatorFenlenex_CheckedChanged"));
                }

                // Rebuilds the supported model list, refreshes the controls and turns-per-inch,
                // then marks the actuator modified before updating the control states.
                configureSupportedFenlenexActuatorModels(false);
                updateActuatorControlsFromModel(false);
                this.UpdateTurnsPerInch(false);
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.SetIsModified();
                updateActuatorFenlenexControlStates(false);

                // A motor is reapplied only when its combo text is non-empty and differs from the
                // model's current motor. Because of the else-if, the stepper check runs only when
                // servo support is not included.
                if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Include)
                {   //  servo based
                    if ((comboBoxServoMotorModel.Text != string.Empty) &&
                        (comboBoxServoMotorModel.Text != DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value))
                    {
                        configureServoMotorFromCatalog(comboBoxServoMotorModel.Text);
                        UpdateSafetySettings();
                    }
                }
                else if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Include)
                {   // stepper based
                    if ((comboBoxStepperMotorModel.Text != string.Empty)&&
                        (comboBoxStepperMotorModel.Text != DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value))
                    {
                        configureStepperMotorFromCatalog(comboBoxStepperMotorModel.Text);
                        UpdateSafetySettings();
                    }
                }

                // A zero stroke skips both the conversion and the limit updates.
                if (numericUpDownActuatorFenlenexStroke.Value > 0)
                {
                    // The SM, mm, REV and DEG units are taken as millimetres unchanged, and SK and
                    // inch as inches. For example, SK 2 is stored as 50.8 mm. Any other unit
                    // leaves the stored stroke as it was, but the limits below are still
                    // recomputed.
                    if (comboBoxActuatorFenlenexUnits.Text.Equals("SM")||comboBoxActuatorFenlenexUnits.Text.Equals("mm")||comboBoxActuatorFenlenexUnits.Text.Equals("REV")||comboBoxActuatorFenlenexUnits.Text.Equals("DEG"))
                    {   // SM units specified -- don't convert value, just set it in "MM"
                        DriveActuatorMotorAssembly.Instance.SetStrokeInMM(numericUpDownActuatorFenlenexStroke.Value);
                    }
                    else if (comboBoxActuatorFenlenexUnits.Text.Equals("SK") || comboBoxActuatorFenlenexUnits.Text.Equals("inch"))
                    {   // SK units are specified - convert value to "MM", since rest of model is in MM
                        DriveActuatorMotorAssembly.Instance.SetStrokeInInches(numericUpDownActuatorFenlenexStroke.Value);
                    }

                    // The range of motion is updated from the new stroke first. The position
                    // limits are then set to their extremes, and enforceMotionLimits runs last
                    // over those limits.
                    DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();

                    DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                    enforceMotionLimits();
                }

                // Refreshed a second time because the stroke and limits may have changed since the
                // refresh at the start of this handler.
                updateActuatorControlsFromModel(false);
            }
        }

        private void _numericUpDownInertia_ValueChanged(object sender, EventArgs e)
        {
            // Inertia ratio changes apply only when tuning parameters are included and the form is
            // not offline; otherwise the value stays on the control alone.
            if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Include)
            {
                if (!_isOfflineMode)
                {
                    DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value = numericUpDownInertiaActuatorTab.Value;
                    // The motor keeps the ratio too, since UpdateAllLoopInputParameters below
                    // copies it back into the tuner.
                    DriveActuatorMotorAssembly.Instance.ServoMotor.JRatio.Value = numericUpDownInertiaActuatorTab.Value;

                    // The tuning filter form is obtained lazily. If Instance throws, the field
                    // stays null and the lookup is retried on the next change.
                    if (_formTuningFilter == null)
                    {
                        try
                        {   
                            _formTuningFilter = FormTuningFilter.Instance;
                        }
                        catch
                        {
                            _formTuningFilter = null;
                        }
                    }

                    if (_formTuningFilter!=null)
                    {
                        // Errors while refreshing the tuning filter form are swallowed, so they do
                        // not stop the ratio from reaching the drive.
                        try
                        {
                            _formTuningFilter.InitializeControlsFromModel();
                            _formTuningFilter.UpdateFromModel();
                        }
                        catch
                        {}
                    }

                    // The tuner's loop inputs are rebuilt from the motor, which now holds the new
                    // ratio, before they are sent. Without a drive connection nothing is sent.
                    if (DriveActuatorMotorAssembly.Instance.DriveConnected())
                    {
                        DriveActuatorMotorAssembly.Instance.ServoTuner.UpdateAllLoopInputParameters(DriveActuatorMotorAssembly.Instance.ServoMotor, DriveActuatorMotorAssembly.Instance.Drive);
                        DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive(false);
                    }
                }
            }
        }

        private void _comboBoxActuatorFenlenexModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on a user selection of a real entry. A null SelectedItem is stored as an
            // empty model name.
            if ((!_preventActuatorChangedEvent) && (comboBoxActuatorFenlenexModel.SelectedIndex>=0))
            {
                string model = comboBoxActuatorFenlenexModel.SelectedItem == null ? "" : comboBoxActuatorFenlenexModel.SelectedItem.ToString();
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.ModelName.Value = model;
                // Any failure while loading the catalog image, such as a model missing from
                // SupportedModels or an unreadable file, falls back to the fallback image. When
                // that file does not exist either, no image is shown.
                try
                {
                    pictureBoxActuatorFenlenex.Image = new Bitmap(Environment.ApplicationFolderCatalogPathname(FenlenexActuatorCatalog.Instance.SupportedModels[model].ImageFileName));
                }
                catch
                {
                    string fallbackImagePathname = Environment.ApplicationFolderCatalogPathname("WTF.jpg");
                    if (System.IO.File.Exists(fallbackImagePathname))
                    {
                        pictureBoxActuatorFenlenex.Image = new Bitmap(fallbackImagePathname);
                    }
                    else
                    {
                        pictureBoxActuatorFenlenex.Image = null;
                    }
                }
                // Sizes are reloaded for the new model before the control states are updated, so
                // the states reflect the new size list.
                configureFenlenexSizesForModel(model);
                updateActuatorFenlenexControlStates(false);
            }
        }
    }
}
