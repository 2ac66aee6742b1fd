using System;
using System.Windows.Forms;
using Fenlenex.ACSModel;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        private void configureStepperMotorModelList()
        {
            if (this.radioButtonActuatorFenlenex.Checked)
            {
                if (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType == ACSCommLink.ACSCommAPI.MotorTypeEnum.OtherMotor)
                {
                    configureStepperMotorModelListOther();
                }
                else
                {
                    object actuatorCatalogEntryKey = this.comboBoxActuatorFenlenexModel.SelectedItem;
                    object actuatorCatalogSizeKey = this.comboBoxActuatorFenlenexSize.SelectedItem;

                    if ((actuatorCatalogEntryKey != null) && (actuatorCatalogSizeKey != null))
                    {
                        FenlenexActuatorModelSizeCatalogEntry actuatorCatalogSizeEntry =
                            FenlenexActuatorCatalog.Instance.SupportedModels[actuatorCatalogEntryKey.ToString()].SupportedSizes[actuatorCatalogSizeKey.ToString()];

                        configureStepperMotorModelListForFenlenexSize(actuatorCatalogSizeEntry);
                        this.comboBoxStepperMotorModel.SelectedItem = this.comboBoxActuatorFenlenexMotorOption.SelectedItem;
                    }
                }
            }
            else if (this.radioButtonActuatorOther.Checked)
            {
                if (this.radioButtonMotorFenlenex.Checked)
                {
                    configureStepperMotorModelListForFenlenexAll();
                }
                else if (this.radioButtonMotor3rdParty.Checked)
                {
                    configureStepperMotorModelListOther();
                }
            }
            else if (this.radioButtonActuatorRotary.Checked)
            {
                if (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType == ACSCommLink.ACSCommAPI.MotorTypeEnum.OtherMotor)
                {
                    configureStepperMotorModelListOther();
                }
                else
                {
                    string actuatorCatalogEntryName = FenlenexActuatorRotaryString;
                    object actuatorCatalogSizeKey = this.comboBoxActuatorRotaryModel.SelectedItem;

                    if ((actuatorCatalogEntryName != null) && (actuatorCatalogSizeKey != null))
                    {
                        FenlenexActuatorModelSizeCatalogEntry actuatorCatalogSizeEntry =
                            FenlenexActuatorCatalog.Instance.SupportedModels[actuatorCatalogEntryName.ToString()].SupportedSizes[actuatorCatalogSizeKey.ToString()];

                        configureStepperMotorModelListForFenlenexSize(actuatorCatalogSizeEntry);
                        this.comboBoxStepperMotorModel.SelectedItem = this.comboBoxActuatorRotaryMotorOption.SelectedItem;
                    }
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Neither actuator radio button is checked!"));
            }
        }

        /// <summary>
        /// Update this.StepperMotorModel's Items based on the calling sub's conditions
        /// </summary>
        private void configureStepperMotorModelListOther(bool skipAutoAdd = false)
        {
            comboBoxStepperMotorModel.Items.Clear();

            foreach (string item in OtherStepperMotorCatalog.Instance._theCatalog.Keys)
            {
                comboBoxStepperMotorModel.Items.Add(item);
            }
            // adding an unknown to the list if it hasn't been added
            if (!FenlenexStepperMotorCatalog.Instance.ContainsKey(DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.ToString())
                && skipAutoAdd == false
                && !this.comboBoxStepperMotorModel.Items.Contains(DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.ToString())
                && DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value != String.Empty)
            {
                OtherStepperMotorCatalog.Instance.AddMotor(DriveActuatorMotorAssembly.Instance.StepperMotor);
                OtherStepperMotorCatalog.Instance.Serialize();
                this.comboBoxStepperMotorModel.Items.Add(DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.ToString());
            }

            if (DriveRuleSet.Instance.ThirdPartyMotorsEditSupport == DriveRuleSet.Support.Yes)
            {
                comboBoxStepperMotorModel.Items.Add(NewMotorComboboxItem);
            }
            this.comboBoxStepperMotorModel.SelectedItem = DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.ToString();
        }

        private void _comboBoxStepperMotorModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string Item = comboBoxStepperMotorModel.Text;
                if (Item.Equals(NewMotorComboboxItem)
                   && comboBoxStepperMotorModel.SelectedIndex == comboBoxStepperMotorModel.Items.Count - 1)
                {
                    this._buttonStepperMotorNew_Click(sender, e);

                    //if _buttonStepperNew_Click() completes, then StepperMotorModel.Text != NewMotorComboboxItem
                    Item = comboBoxStepperMotorModel.Text;
                    if (Item.Equals(NewMotorComboboxItem))
                    {
                        this.configureStepperParameters();
                    }
                    return;
                }
                else
                {
                    decimal currentCurrent = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value;

                    if (comboBoxStepperMotorModel.Text != DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value)
                    {
                        this.configureStepperMotorFromCatalog(Item);
                    }

                    if (currentCurrent != DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit
                            = new Fenlenex.Units.UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent);
                    }

                    this.UpdateSafetySettings();
                    if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
                    {
                        this.comboBoxActuatorFenlenexMotorOption.SelectedItem =
                            this.comboBoxActuatorRotaryMotorOption.SelectedItem = this.comboBoxStepperMotorModel.SelectedItem;
                    }
                }
            }
            catch (Exception ex)
            {
                if (!radioButtonMotor3rdParty.Checked)
                {
                    MessageBox.Show(string.Format("Unable to update Motor Tab StepperMotorModel selection: {0}", ex.Message));
                }
            }
            DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
            updateStepperMotorEditorButtons();
        }

        private void configureStepperMotorFromCatalog(string motorKey)
        {
            // a blank motorKey would wipe out the current motor settings
            if(string.IsNullOrEmpty(motorKey) || motorKey == FenlenexActuatorOtherMotorString)
            {
                return;
            }
            // get proper motor
            switch (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType)
            {
                case ACSCommLink.ACSCommAPI.MotorTypeEnum.FenlenexMotor:
                    if (FenlenexStepperMotorCatalog.Instance._theCatalog.ContainsKey(motorKey))
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = FenlenexStepperMotorCatalog.Instance.Get(motorKey);
                        DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.HasBrake.Value;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = new Fenlenex.ACSModel.MotorStepper();
                    }
                    break;
                case ACSCommLink.ACSCommAPI.MotorTypeEnum.OtherMotor:
                    if (OtherStepperMotorCatalog.Instance._theCatalog.ContainsKey(motorKey))
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = OtherStepperMotorCatalog.Instance.Get(motorKey);
                        DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.HasBrake.Value;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = new Fenlenex.ACSModel.MotorStepper();
                    }
                    break;

                default:
                    throw new ApplicationException(string.Format("Invalid motorType: {0}",DriveActuatorMotorAssembly.Instance.ConfiguredMotorType));
            }

            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.Value;
            DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.Value;
            this.UpdateSafetySettings();
            this.configureStepperParameters();
            ConfigureTabIOControls();
            DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultEnabled.Value = DriveActuatorMotorAssembly.Instance.StepperMotor.HasEncoder.Value;

        }

        private void configureStepperParameters()
        {
            if ((null == DriveActuatorMotorAssembly.Instance.StepperMotor) ||
                (0 >= DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value.Length))
            {
                comboBoxStepperMotorModel.SelectedItem = null;
            }
            else
            {
                comboBoxStepperMotorModel.SelectedItem = DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value;
            }

            if (comboBoxStepperMotorModel.SelectedItem != null)
            {
                // Motor description...
                textBoxStepperMotorDescription.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.Description.Value;
                textBoxStepperStepAngle.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.DegreesPerStep.ToString();
                textBoxStepperStepCount.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.StepsPerRev.ToString();
                textBoxStepperResistance.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.Resistance.ToString();
                textBoxStepperInductance.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.Inductance.ToString();

                Fenlenex.Units.UserInertiaMeasurement inertiaValue = new Fenlenex.Units.UserInertiaMeasurement(DriveActuatorMotorAssembly.Instance.StepperMotor.Inertia);
                textBoxStepperInertia.Text = inertiaValue.Value.ToString("0.####");
                labelUnitsStepperInertia.Text = inertiaValue.UnitsAbbreviation();
                this.textBoxStepperMaxRPM.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxRPM.ToString();
                this.textBoxStepperContinuousCurrent.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxContinuousCurrent.ToString();
                this.textBoxStepperMaxHoldingCurrent.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.MaxHoldingCurrentPercent.ToString();
                Fenlenex.Units.UserTorqueMeasurement torqueValue = new Fenlenex.Units.UserTorqueMeasurement(DriveActuatorMotorAssembly.Instance.StepperMotor.MaxTorque);
                textBoxMaxTorque.Text = torqueValue.Value.ToString("0.####");
                labelUnitsDownMaxTorque.Text = torqueValue.UnitsAbbreviation();
                checkBoxStepperEncoder.Checked = DriveActuatorMotorAssembly.Instance.StepperMotor.HasEncoder.Value;
                checkBoxStepperHasBrake.Checked = DriveActuatorMotorAssembly.Instance.StepperMotor.HasBrake.Value;
                textBoxStepperLinesPerRev.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.EncoderLinesPerRev.ToString();
                textBoxStepperCountsPerRev.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.EncoderCountsPerRev.ToString();

                textBoxStepperMotorGearReduction.Text = DriveActuatorMotorAssembly.Instance.StepperMotor.GearReduction.Numerator.ToString("0.###") + ":" + DriveActuatorMotorAssembly.Instance.StepperMotor.GearReduction.Denominator.ToString("0.###");
                decimal turnsPerInch = 1 / DriveActuatorMotorAssembly.Instance.TurnsPerInch();
                Fenlenex.Units.UserDistanceMeasurement measure = new Fenlenex.Units.UserDistanceMeasurement();
                measure.SystemValue = turnsPerInch * 25.4M;
                textBoxStepperMotorTotalInchesPerRev.Text = measure.Value.ToString("0.####");
                labelUnitsStepperMotorTotalInchesPerRev.Text = measure.UnitsAbbreviation() + "/rev";

                if (DriveRuleSet.Instance.MicrostepUpdate == DriveRuleSet.Support.Yes)
                {
                    this.textBoxStepperMotorMicrostepMode.Visible = true;
                    this.labelStepperMicrostepMode.Visible = true;
                    MotorStepper.StepperMicrostepModes microstepMode = default(MotorStepper.StepperMicrostepModes);
                    try
                    {
                        microstepMode = (MotorStepper.StepperMicrostepModes)(int)DriveActuatorMotorAssembly.Instance.StepperMotor.Microstep.Value;
                    }
                    catch { }
                    this.textBoxStepperMotorMicrostepMode.Text = MotorStepper.MSM_ToString(microstepMode);
                }
                else
                {
                    this.textBoxStepperMotorMicrostepMode.Visible = false;
                    this.labelStepperMicrostepMode.Visible = false;
                }
            }
            else
            {
                // Motor description...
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
                checkBoxStepperHasBrake.Checked = false;
                checkBoxStepperEncoder.Checked = false;
                textBoxStepperLinesPerRev.Text = "";
                textBoxStepperCountsPerRev.Text = "";
                textBoxStepperMotorMicrostepMode.Text = "";
            }
            this.isConfigured_tabPageMotor();
            this.UpdateMainTabsEnabled();
        }

        private void updateStepperMotorEditorButtons()
        {
            this.buttonStepperMotorNew.Enabled = this.radioButtonMotor3rdParty.Checked;
            this.buttonStepperMotorEdit.Enabled = (this.radioButtonMotor3rdParty.Checked && (this.comboBoxStepperMotorModel.SelectedIndex != -1));
            this.buttonStepperMotorDelete.Enabled = (this.radioButtonMotor3rdParty.Checked && (this.comboBoxStepperMotorModel.SelectedIndex != -1));

        }

        private void _buttonStepperMotorCopy_Click(object sender, EventArgs e)
        {
            this.radioButtonMotor3rdParty.PerformClick();

            OtherMotorEditor otherMotorEditor = new OtherMotorEditor(DriveActuatorMotorAssembly.Instance.StepperMotor);
            otherMotorEditor.DefineNew = true;	// i.e. just copy
            otherMotorEditor.ShowDialog();
            if (!otherMotorEditor.WasCanceled)
            {
                this.configureStepperMotorModelListOther();
                this.comboBoxStepperMotorModel.SelectedItem = otherMotorEditor.ModelName;
                this.buttonStepperMotorEdit.Enabled = OtherStepperMotorCatalog.Instance.UnsavedChanges;
                this.configureStepperMotorFromCatalog(this.comboBoxStepperMotorModel.Text);
                this.updateStepperMotorEditorButtons();
                UpdateLimitSwitchFaultControls();
            }
        }

        private void _buttonStepperMotorNew_Click(object sender, EventArgs e)
        {
            OtherMotorEditor otherMotorEditor = new OtherMotorEditor(DriveActuatorMotorAssembly.Instance.StepperMotor);
            otherMotorEditor.DefineNew = true;
            otherMotorEditor.ModelName = "";
            otherMotorEditor.ShowDialog();
            if (!otherMotorEditor.WasCanceled)
            {
                this.configureStepperMotorModelListOther();
                this.comboBoxStepperMotorModel.SelectedItem = otherMotorEditor.ModelName;
                this.buttonStepperMotorEdit.Enabled = OtherStepperMotorCatalog.Instance.UnsavedChanges;
                this.configureStepperMotorFromCatalog(this.comboBoxStepperMotorModel.Text);
                this.updateStepperMotorEditorButtons();
                UpdateLimitSwitchFaultControls();
            }
        }

        private void _buttonStepperMotorEdit_Click(object sender, EventArgs e)
        {
            OtherMotorEditor otherMotorEditor = new OtherMotorEditor(DriveActuatorMotorAssembly.Instance.StepperMotor);
            otherMotorEditor.DefineNew = false;
            otherMotorEditor.ModelName = (this.comboBoxStepperMotorModel.SelectedItem == null) ? "" : this.comboBoxStepperMotorModel.SelectedItem.ToString();
            otherMotorEditor.ShowDialog();
            if (!otherMotorEditor.WasCanceled)
            {
                this.configureStepperMotorModelListOther();
                this.comboBoxStepperMotorModel.SelectedItem = otherMotorEditor.ModelName;
                this.buttonStepperMotorEdit.Enabled = OtherStepperMotorCatalog.Instance.UnsavedChanges;
                this.configureStepperMotorFromCatalog(this.comboBoxStepperMotorModel.Text);
                this.updateStepperMotorEditorButtons();
                UpdateLimitSwitchFaultControls();
            }
        }

        private void _buttonStepperMotorDelete_Click(object sender, EventArgs e)
        {
            if (comboBoxStepperMotorModel.SelectedIndex >= 0)
            {
                OtherStepperMotorCatalog.Instance.RemoveMotor(this.comboBoxStepperMotorModel.SelectedItem.ToString());
                OtherStepperMotorCatalog.Instance.Serialize();
                this.configureStepperMotorModelListOther(true);
                this.updateStepperMotorEditorButtons();
                // combobox AutoAdd can cause faults when modified later. This just makes sure
                // MotorModel and the combobox are in sync
                DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value = "";
                this.configureStepperParameters();
                UpdateLimitSwitchFaultControls();            
            }
        }

        private void _checkBoxMotorReverse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DriveActuatorMotorAssembly.Instance.MotorReverse = ((CheckBox)sender).Checked;
                
            }
            catch
            {
            }
            if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
            {
                this.updateActuatorControlsFromModel(DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value);
            }
            else
            {
                this.updateActuatorControlsFromModel(false);
            }
        }

        private void _comboBoxServoMotorModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxServoMotorModel.SelectedItem == null)
            {
                return;
            }

            try
            {
                string Item = comboBoxServoMotorModel.SelectedItem.ToString();

                if(Item.Equals(NewMotorComboboxItem)
                    && this.comboBoxServoMotorModel.SelectedIndex == this.comboBoxServoMotorModel.Items.Count - 1)
                {
                    this._buttonServoMotorNew_Click(sender, e);

                    //if _buttonServoMotorNew_Click() completes, then comboBoxServoMotorModel.Text != NewMotorComboboxItem
                    Item = comboBoxServoMotorModel.Text;
                    if (Item.Equals(NewMotorComboboxItem))
                    {
                        this.configureServoParameters();
                    }
                    return;
                }
                else
                {
                    if (comboBoxServoMotorModel.SelectedItem.ToString().ToLower() != DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value.ToLower())
                    {
                        this.configureServoMotorFromCatalog(Item);
                    }

                    UpdateTurnsPerInch();

                    if (previousItem.ToLower() != comboBoxServoMotorModel.SelectedItem.ToString().ToLower() && previousItem != String.Empty)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit = new Fenlenex.Units.UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.ServoMotor.ContinuousCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.EffectiveMaxContinuousCurrent.Value;
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit = new Fenlenex.Units.UserCurrentMeasurement(DriveActuatorMotorAssembly.Instance.MaxPeakCurrent);
                        DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value = DriveActuatorMotorAssembly.Instance.MaxPeakCurrent.Value;
                    }

                    previousItem = comboBoxServoMotorModel.SelectedItem.ToString();
                    this.UpdateSafetySettings();
                    if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
                    {
                        this.comboBoxActuatorFenlenexMotorOption.SelectedItem =
                            this.comboBoxActuatorRotaryMotorOption.SelectedItem = this.comboBoxServoMotorModel.SelectedItem;
                    }
                }
            }
            catch (Exception ex)
            {
                if (!radioButtonMotor3rdParty.Checked)
                {
                    MessageBox.Show(string.Format("Unable to update Motor Tab ServoMotorModel selection: {0}", ex.Message));
                }
            }
            DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
            updateServoMotorEditorButtons();

        }

        private void configureServoMotorFromCatalog(string motorKey)
        {
            // a blank motorKey would wipe out the current motor settings
            if (string.IsNullOrEmpty(motorKey) || motorKey == FenlenexActuatorOtherMotorString)
            {
                return;
            }
            switch (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType)
            {
                case ACSCommLink.ACSCommAPI.MotorTypeEnum.FenlenexMotor:
                    if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motorKey))
                    {
                        DriveActuatorMotorAssembly.Instance.ServoMotor =
                            Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motorKey);
                        DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value = DriveActuatorMotorAssembly.Instance.ServoMotor.HasBrake.Value;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.ServoMotor = new Fenlenex.ACSModel.Servo.MotorServo();
                    }
                    break;

                case ACSCommLink.ACSCommAPI.MotorTypeEnum.OtherMotor:
                    if (Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance._theCatalog.ContainsKey(motorKey))
                    {
                        DriveActuatorMotorAssembly.Instance.ServoMotor =
                            Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.Get(motorKey);
                        DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings.BrakeSubsystemEnable.Value = DriveActuatorMotorAssembly.Instance.ServoMotor.HasBrake.Value;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.ServoMotor = new Fenlenex.ACSModel.Servo.MotorServo();
                    }
                    break;

                default:
                    throw new ApplicationException(string.Format("Invalid motorType: {0}", DriveActuatorMotorAssembly.Instance.ConfiguredMotorType));
            }

            // update the tuners
            DriveActuatorMotorAssembly.Instance.ServoTuner.UpdateAllLoopInputParameters(DriveActuatorMotorAssembly.Instance.ServoMotor, DriveActuatorMotorAssembly.Instance.Drive);
            DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive(false);
            this.UpdateSafetySettings();
            this.configureServoParameters();
            ConfigureTabIOControls();
            DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultEnabled.Value = DriveActuatorMotorAssembly.Instance.ServoMotor.HasEncoder.Value;

            this.numericUpDownInertiaActuatorTab.Value = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value;
        }
    }
}
