/*
 * Partial of the main form that fills the servo motor panel from the shared drive-actuator-motor
 * model, keeps the third-party motor catalog and its editor buttons in step with the combo box,
 * and drives the homing tab. Both halves read and write the singleton
 * DriveActuatorMotorAssembly.Instance and the DriveRuleSet feature flags directly, so the widgets
 * always reflect whatever the model holds at the moment of the call. Motor list builders run first
 * and pick a combo entry; configureServoParameters then copies that motor's values into the text
 * boxes. Home controls are rebuilt by UpdateHomeControls, which rebuilds the method list and lets
 * the method combo's change handler write the chosen method back to the model.
 */
namespace IxbeVik {
    using System;
    using System.Windows.Forms;
    
    
    public partial class FormIxbeVik : System.Windows.Forms.Form {
        /// <summary>
        /// Copies every property of the model's current servo motor into the panel, or blanks the
        /// panel when no motor is selected, then refreshes tab state.
        /// </summary>
        private void configureServoParameters() {
            // An absent motor or an empty model name clears the selection, which sends control to
            // the blanking branch below.
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor == null || Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value.Length <= 0) {
                this.comboBoxServoMotorModel.SelectedItem = null;
            } else {
                // Case-insensitive match against the listed names; if no entry matches, the combo
                // keeps whatever it had selected before, and the fields are still filled from the
                // model's motor.
                foreach (string item in this.comboBoxServoMotorModel.Items) {
                    if (item.ToLower() == Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value.ToLower()) {
                        this.comboBoxServoMotorModel.SelectedItem = item;
                        break;
                    }
                }
            }
            if (this.comboBoxServoMotorModel.SelectedItem != null) {
                // Plain numeric properties go through ToString with no format, while torque and
                // inertia are wrapped in user-unit measurements so the value and its unit label
                // match the user's unit choice.
                this.textBoxServoMotorDescription.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Description.Value;
                this.textBoxServoMotorNumberOfPoles.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.NumberOfPoles.ToString();
                this.textBoxServoMotorKe.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Ke.ToString();
                // Kt is rebuilt as a torque measurement so it converts like any torque; the label
                // then gets "/A" appended, e.g. a torque unit abbreviation followed by "/A".
                Fenlenex.Units.UserTorqueMeasurement kt = new Fenlenex.Units.UserTorqueMeasurement(new Fenlenex.Units.TorqueMeasurement() { Value = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Kt.Value });
                // "0.####" keeps at most four decimals and drops trailing zeros, e.g. 0.12500
                // shows as "0.125".
                this.textBoxServoMotorKt.Text = kt.Value.ToString("0.####");
                this.labelUnitsServoKt.Text = (kt.UnitsAbbreviation() + "/A");
                this.textBoxServoMotorResistance.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Resistance.ToString();
                this.textBoxServoMotorInductance.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Inductance.ToString();
                Fenlenex.Units.UserInertiaMeasurement inertia = new Fenlenex.Units.UserInertiaMeasurement(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.Inertia);
                this.textBoxServoMotorInertia.Text = inertia.Value.ToString("0.####");
                this.labelUnitsServoInertia.Text = inertia.UnitsAbbreviation();
                this.textBoxServoMotorMaxRPM.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MaxRPM.ToString();
                this.textBoxServoMotorContinuousCurrent.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.ContinuousCurrent.ToString();
                this.textBoxServoMotorPeakCurrent.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.PeakCurrent.ToString();
                Fenlenex.Units.UserTorqueMeasurement servoMotorContinuousTorque = new Fenlenex.Units.UserTorqueMeasurement(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.ContinuousTorque);
                this.textBoxServoMotorContinuousTorque.Text = servoMotorContinuousTorque.Value.ToString("0.####");
                this.labelUnitsServoContinuousTorque.Text = servoMotorContinuousTorque.UnitsAbbreviation();
                Fenlenex.Units.UserTorqueMeasurement userTorqueMeasurement1 = new Fenlenex.Units.UserTorqueMeasurement(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.PeakTorque);
                this.textBoxServoMotorPeakTorque.Text = userTorqueMeasurement1.Value.ToString("0.####");
                this.labelUnitsServoPeakTorque.Text = userTorqueMeasurement1.UnitsAbbreviation();
                this.checkBoxServoEncoder.Checked = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.HasEncoder.Value;
                this.checkBoxServoHasBrake.Checked = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.HasBrake.Value;
                this.textBoxServoEncoderLinesPerRev.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.EncoderLinesPerRev.ToString();
                this.textBoxServoEncoderCountsPerRev.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.EncoderCountsPerRev.ToString();
                this.textBoxServoEncoderOffset.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.EncoderOffsetDegrees.ToString();
                // The hall offset box and its two labels are shown only when the rule set enables
                // hall offset support; otherwise all three are hidden and their text is left
                // alone.
                if ((Fenlenex.ACSModel.DriveRuleSet.Instance.EncoderHallOffsetSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled)) {
                    // The chained assignment gives all three controls the same Visible value.
                    this.textBoxServoEncoderHallOffset.Visible = (this.labelSevoHallOffset.Visible = (this.labelUnitsServoEncoderHallOffset.Visible = true));
                    // Format "0" rounds to a whole number, e.g. 12.6 shows as "13".
                    this.textBoxServoEncoderHallOffset.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.EncoderHallOffset.Value.ToString("0");
                } else {
                    this.textBoxServoEncoderHallOffset.Visible = (this.labelSevoHallOffset.Visible = (this.labelUnitsServoEncoderHallOffset.Visible = false));
                }
                // The raw stored value is cast to the gate configuration enum so ToString gives
                // its member name; a value with no matching member prints as its number.
                ACSCommLink.ACSCommAPI.EncoderGateConfigs encGateCfg = ((ACSCommLink.ACSCommAPI.EncoderGateConfigs)(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.EncoderGateConfiguration.Value));
                this.textBoxServoEncoderIdxGateCfg.Text = encGateCfg.ToString();
                // Shown as numerator:denominator with up to three decimals each, e.g. 10 and 1
                // give "10:1", 2.5 and 1 give "2.5:1".
                this.textBoxServoMotorGearReduction.Text = (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.GearReduction.Numerator.ToString("0.###") + ":" + Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.GearReduction.Denominator.ToString("0.###"));
                // Inverts turns per inch to get inches per turn, e.g. 5 turns per inch gives 0.2;
                // a TurnsPerInch of zero throws DivideByZeroException for decimal.
                decimal invTurnsPerInch = decimal.One / Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.TurnsPerInch();
                Fenlenex.Units.UserDistanceMeasurement totalInPerRev = new Fenlenex.Units.UserDistanceMeasurement();
                // decimal(254, 0, 0, false, 1) is 254 with scale 1, i.e. 25.4; with 0.2 inches per
                // turn the SystemValue becomes 5.08 before conversion to the user's distance unit.
                totalInPerRev.SystemValue = (invTurnsPerInch * new decimal(254, 0, 0, false, 1));
                this.textBoxServoMotorTotalInchesPerRev.Text = totalInPerRev.Value.ToString("0.####");
                this.labelUnitsServoMotorTotalInchesPerRev.Text = (totalInPerRev.UnitsAbbreviation() + "/rev");
            } else {
                // Every field the other branch fills is emptied here, so a motor switch never
                // leaves values from the previous one behind.
                this.textBoxServoMotorDescription.Text = string.Empty;
                this.textBoxServoMotorNumberOfPoles.Text = string.Empty;
                this.textBoxServoMotorKe.Text = string.Empty;
                this.textBoxServoMotorKt.Text = string.Empty;
                this.textBoxServoMotorResistance.Text = string.Empty;
                this.textBoxServoMotorInductance.Text = string.Empty;
                this.textBoxServoMotorInertia.Text = string.Empty;
                this.textBoxServoMotorMaxRPM.Text = string.Empty;
                this.textBoxServoMotorContinuousCurrent.Text = string.Empty;
                this.textBoxServoMotorPeakCurrent.Text = string.Empty;
                this.textBoxServoMotorContinuousTorque.Text = string.Empty;
                this.textBoxServoMotorPeakTorque.Text = string.Empty;
                this.checkBoxServoEncoder.Checked = false;
                this.checkBoxServoHasBrake.Checked = false;
                this.textBoxServoEncoderLinesPerRev.Text = string.Empty;
                this.textBoxServoEncoderCountsPerRev.Text = string.Empty;
                this.textBoxServoEncoderOffset.Text = string.Empty;
                this.textBoxServoEncoderIdxGateCfg.Text = string.Empty;
                this.textBoxServoEncoderHallOffset.Text = string.Empty;
                this.textBoxServoMotorGearReduction.Text = string.Empty;
                this.textBoxServoMotorTotalInchesPerRev.Text = string.Empty;
            }
            // Runs in both branches, after the fields are set, so the motor tab's state and the
            // enabled main tabs reflect the final panel contents.
            this.isConfigured_tabPageMotor();
            this.UpdateMainTabsEnabled();
        }
        
        /// <summary>
        /// Picks which motor list to build from the actuator and motor radio buttons, checked in
        /// the order Fenlenex actuator, other actuator, rotary actuator.
        /// </summary>
        private void configureServoMotorModelList() {
            if (this.radioButtonActuatorFenlenex.Checked) {
                // A stepper motor type always gets the other-catalog list, whatever actuator is
                // chosen.
                if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredMotorType == ACSCommLink.ACSCommAPI.MotorTypeEnum.STEPPER) {
                    this.configureServoMotorModelListOther(false);
                    return;
                } else {
                    object oFenlenexModel = this.comboBoxActuatorFenlenexModel.SelectedItem;
                    object oFenlenexSize = this.comboBoxActuatorFenlenexSize.SelectedItem;
                    // Both the actuator model and size must be picked; until then the motor list
                    // is left as it was.
                    if (((oFenlenexModel != null) 
                                && (oFenlenexSize != null))) {
                        // Looks the size entry up by the two combo texts, so the strings shown in
                        // those combos must be keys in the actuator catalog.
                        Fenlenex.ACSModel.FenlenexActuatorModelSizeCatalogEntry fenlenexActuatorSelectedSize = Fenlenex.ACSModel.FenlenexActuatorCatalog.Instance.SupportedModels[oFenlenexModel.ToString()].SupportedSizes[oFenlenexSize.ToString()];
                        this.configureServoMotorModelListForFenlenexSize(fenlenexActuatorSelectedSize);
                        // The motor chosen in the actuator's own motor option combo is mirrored
                        // into the servo motor combo after the list is rebuilt.
                        this.comboBoxServoMotorModel.SelectedItem = this.comboBoxActuatorFenlenexMotorOption.SelectedItem;
                    }
                }
            } else if (this.radioButtonActuatorOther.Checked) {
                if (this.radioButtonMotorFenlenex.Checked) {
                    // The stepper rule is tested before the servo rule, so when both are enabled
                    // the stepper list wins; with neither enabled the list is left unchanged.
                    if (Fenlenex.ACSModel.DriveRuleSet.Instance.StepperSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled) {
                        this.configureStepperMotorModelListForFenlenexAll();
                        return;
                    }
                    if (Fenlenex.ACSModel.DriveRuleSet.Instance.ServoSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled) {
                        this.configureServoMotorModelListForFenlenexAll();
                        return;
                    }
                }
                else if (this.radioButtonMotor3rdParty.Checked) {
                     this.configureServoMotorModelListOther(false);
                    return;
                }
            }
            else if (this.radioButtonActuatorRotary.Checked) {
                if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredMotorType == ACSCommLink.ACSCommAPI.MotorTypeEnum.STEPPER) {
                    this.configureServoMotorModelListOther(false);
                    return;
                } else {
                    // The rotary path uses a fixed model name and takes the size from the rotary
                    // model combo, then follows the same lookup as the Fenlenex actuator path.
                    string oFenlenexModel = FenlenexActuatorRotaryString;
                    object oFenlenexSize = this.comboBoxActuatorRotaryModel.SelectedItem;
                    if (((oFenlenexModel != null) 
                                && (oFenlenexSize != null))) {
                        Fenlenex.ACSModel.FenlenexActuatorModelSizeCatalogEntry fenlenexActuatorSelectedSize = Fenlenex.ACSModel.FenlenexActuatorCatalog.Instance.SupportedModels[oFenlenexModel.ToString()].SupportedSizes[oFenlenexSize.ToString()];
                        this.configureServoMotorModelListForFenlenexSize(fenlenexActuatorSelectedSize);
                        this.comboBoxServoMotorModel.SelectedItem = this.comboBoxActuatorRotaryMotorOption.SelectedItem;
                    }
                }
            }
            else {
                System.Diagnostics.Trace.WriteLine(string.Format("Neither actuator radio button is checked!"));
            }
        }
        
        /// <summary>
        /// Rebuilds the combo from the third-party catalog, may save the current motor into that
        /// catalog, and selects the model's current motor by name.
        /// </summary>
        private void configureServoMotorModelListOther(bool skipAutoAdd=false) {
            // Clearing first means the list holds only catalog keys plus the items appended below,
            // in that order.
            this.comboBoxServoMotorModel.Items.Clear();
            foreach (string motor in Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance._theCatalog.Keys) {
                this.comboBoxServoMotorModel.Items.Add(motor);
            }
            // The current motor is added only if it is not a Fenlenex catalog motor, is not
            // already listed, and has a non-empty name.
            if (!Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.ToString()) && !skipAutoAdd && (!this.comboBoxServoMotorModel.Items.Contains(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.ToString())) && Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value != string.Empty) {
                // The existing motor is a third-party (not in other, not Fenlenex). Automatically add this motor to the other catalog
                Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.AddMotor(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor);
                // The catalog is written out as soon as the current motor is added, so the
                // auto-added entry persists even if nothing else is saved.
                Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.Serialize();
                this.comboBoxServoMotorModel.Items.Add(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.ToString());
            }
            if ((Fenlenex.ACSModel.DriveRuleSet.Instance.ThirdPartyMotors == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled)) {
                // The new-motor entry is appended last, after all catalog names, and only when the
                // third-party motor rule is enabled.
                this.comboBoxServoMotorModel.Items.Add(NewMotorComboboxItem);
            }
            // Selection is by the motor's model string; it lands on the matching list entry when
            // that name is present.
            this.comboBoxServoMotorModel.SelectedItem = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.ToString();
        }
        
        /// <summary>
        /// Each editor button's Visible and Enabled are set to the same value, so a button is
        /// either usable or hidden.
        /// </summary>
        private void updateServoMotorEditorButtons() {
            // New needs the third-party motor radio and the edit-support rule; it does not depend
            // on a selection.
            this.buttonServoMotorNew.Visible = (this.buttonServoMotorNew.Enabled = (this.radioButtonMotor3rdParty.Checked && Fenlenex.ACSModel.DriveRuleSet.Instance.ThirdPartyMotorsEditSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled));
            // Copy is always hidden and disabled here, whatever the mode.
            this.buttonServoMotorCopy.Visible = (this.buttonServoMotorCopy.Enabled = false);
            this.buttonServoMotorEdit.Visible = (this.buttonServoMotorEdit.Enabled = (this.radioButtonMotor3rdParty.Checked && (this.comboBoxServoMotorModel.SelectedIndex != -1) && Fenlenex.ACSModel.DriveRuleSet.Instance.ThirdPartyMotorsEditSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled));
            // Delete needs only the third-party radio and a selection; unlike New and Edit it is
            // not gated by the edit-support rule.
            this.buttonServoMotorDelete.Visible = (this.buttonServoMotorDelete.Enabled = (this.radioButtonMotor3rdParty.Checked && !(this.comboBoxServoMotorModel.SelectedIndex == -1)));
        }
        
        /// <summary>
        /// Opens the editor seeded with the current motor so its values can be saved under a new
        /// entry, then refreshes the list and panel.
        /// </summary>
        private void _buttonServoMotorCopy_Click(object sender, System.EventArgs e) {
            // Switches to third-party motor mode first, so the list rebuilt afterward is the
            // third-party one the copy belongs in.
            this.radioButtonMotor3rdParty.PerformClick();
            OtherServoMotorEditor servoMotorEditor = new OtherServoMotorEditor(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor);
            servoMotorEditor.DefineNew = true;
            servoMotorEditor.ShowDialog();
            // Everything below runs only when the editor was closed without cancel; on cancel the
            // panel is untouched.
            if (!servoMotorEditor.WasCanceled) {
                this.configureServoMotorModelListOther(false);
                this.comboBoxServoMotorModel.SelectedItem = servoMotorEditor.ModelName;
                // updateServoMotorEditorButtons sets Edit's Enabled again from its own rule a few
                // lines later, so that value is the one that remains.
                this.buttonServoMotorEdit.Enabled = Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.UnsavedChanges;
                // Loads the motor by the combo's text, i.e. the name just selected from the
                // editor.
                this.configureServoMotorFromCatalog(this.comboBoxServoMotorModel.Text);
                this.updateServoMotorEditorButtons();
                this.UpdateLimitSwitchFaultControls();
            }
        }
        
        /// <summary>
        /// Same flow as copy, but the model name is blanked so the editor starts a new entry from
        /// the current motor's values without its name.
        /// </summary>
        private void _buttonServoMotorNew_Click(object sender, System.EventArgs e) {
            OtherServoMotorEditor servoMotorEditor = new OtherServoMotorEditor(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor);
            servoMotorEditor.DefineNew = true;
            servoMotorEditor.ModelName = "";
            servoMotorEditor.ShowDialog();
            if (!servoMotorEditor.WasCanceled) {
                this.configureServoMotorModelListOther(false);
                this.comboBoxServoMotorModel.SelectedItem = servoMotorEditor.ModelName;
                this.buttonServoMotorEdit.Enabled = Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.UnsavedChanges;
                this.configureServoMotorFromCatalog(this.comboBoxServoMotorModel.Text);
                this.updateServoMotorEditorButtons();
                this.UpdateLimitSwitchFaultControls();
            }
        }
        
        /// <summary>
        /// Opens the editor on the selected third-party motor for in-place changes, then reloads
        /// the motor from the catalog and rebuilds the list.
        /// </summary>
        private void _buttonServoMotorEdit_Click(object sender, System.EventArgs e) {
            OtherServoMotorEditor servoMotorEditor = new OtherServoMotorEditor(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor);
            servoMotorEditor.DefineNew = false;
            // With nothing selected the editor gets an empty name.
            servoMotorEditor.ModelName = ((this.comboBoxServoMotorModel.SelectedItem == null) 
                        ? "" : this.comboBoxServoMotorModel.SelectedItem.ToString());
            servoMotorEditor.ShowDialog();
            if (!servoMotorEditor.WasCanceled) {
                // The edited motor is loaded into the model before the list is rebuilt, so the
                // auto-add check in configureServoMotorModelListOther sees the edited motor.
                this.configureServoMotorFromCatalog(servoMotorEditor.ModelName);
                this.configureServoMotorModelListOther(false);
                // The list was just rebuilt; the empty string is selected first and the edited
                // name second, so the final selection is the edited entry by name.
                this.comboBoxServoMotorModel.SelectedItem = string.Empty;
                this.comboBoxServoMotorModel.SelectedItem = servoMotorEditor.ModelName;
                this.buttonServoMotorEdit.Enabled = Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.UnsavedChanges;
                this.configureServoMotorFromCatalog(this.comboBoxServoMotorModel.Text);
                this.updateServoMotorEditorButtons();
                this.UpdateLimitSwitchFaultControls();
            }
        }
        
        /// <summary>
        /// Removes the selected third-party motor from the catalog, saves, and leaves the model
        /// with no motor name.
        /// </summary>
        private void _buttonServoMotorDelete_Click(object sender, System.EventArgs e) {
            if (this.comboBoxServoMotorModel.SelectedIndex >= 0) {
                // SelectedIndex >= 0 above ensures SelectedItem is non-null here.
                Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.RemoveMotor(this.comboBoxServoMotorModel.SelectedItem.ToString());
                Fenlenex.ACSModel.Servo.OtherServoMotorCatalog.Instance.Serialize();
                // skipAutoAdd is true because the model's motor still carries the deleted name
                // until the next lines; without it the rebuild would add and save the deleted
                // motor back.
                this.configureServoMotorModelListOther(true);
                this.updateServoMotorEditorButtons();
                // An empty model name makes configureServoParameters clear the selection and blank
                // every field.
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value = "";
                this.configureServoParameters();
                this.UpdateLimitSwitchFaultControls();
            }
        }

        /// <summary>
        /// Torque constant as torque per amp, e.g. 2.0 and 4.0 give 0.5; a zero current follows
        /// double division and yields infinity or NaN.
        /// </summary>
        double kT (double maxTorque, double maxCurrent) {
            return maxTorque / maxCurrent;
        }
        
        /// <summary>
        /// Equals pi times kt times current times threads per inch, e.g. kt 0.5, current 2, tpi 5
        /// gives 0.5·2·2π·5·½ = 5π ≈ 15.71.
        /// </summary>
        double estimatedForce(double kt, double current, double threadsPerInch) {
            return (kt*current*2*Math.PI*threadsPerInch) * (1.0/2.0);
        }
        
        /// <summary>
        /// Reports whether the four home motion values are usable and, through the out parameter,
        /// whether the axis still needs homing.
        /// </summary>
        private bool isConfigured_tabPageHome(out bool shouldBeHomed) {
            Fenlenex.ACSModel.HomeSettings home = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings;
            bool isRotary = false;
            // Rotary is taken from whichever actuator, Fenlenex or other, is the configured type;
            // the other actuator's flag is ignored.
            if ((((Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value == true) 
                        && (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == Fenlenex.ACSModel.DriveActuatorMotorAssembly.ActuatorType.FENLENEX)) 
                        || ((Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.OtherActuator.IsRotary.Value == true) 
                        && (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == Fenlenex.ACSModel.DriveActuatorMotorAssembly.ActuatorType.OTHER)))) {
                isRotary = true;
            }
            // A linear axis that is not yet homed should be homed; a rotary axis never reports
            // that it should.
            if (((isRotary == false) 
                        && (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.MotionManager.isHomed == false))) {
                shouldBeHomed = true;
            } else {
                shouldBeHomed = false;
            }
            // All four of VelocityToStopOrLimit, VelocityToOffset, Accel and Decel must be
            // strictly positive; any zero or negative value returns false.
            return ((home.VelocityToStopOrLimit.Value > decimal.Zero) 
                        && ((home.VelocityToOffset.Value > decimal.Zero) 
                        && ((home.Accel.Value > decimal.Zero) && (home.Decel.Value > decimal.Zero))));
        }
        
        /// <summary>
        /// Colors each home velocity and acceleration box by whether its model value is positive,
        /// with the hint text for the failing case, then refreshes which main tabs are enabled.
        /// </summary>
        private void Validate_tabPageHome() {
            Fenlenex.ACSModel.HomeSettings homeSettings = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings;
            SetValidationColor((homeSettings.VelocityToStopOrLimit.Value > decimal.Zero), this.numericUpDownHomeVelocityToHome, "Must be > 0");
            SetValidationColor((homeSettings.VelocityToOffset.Value > decimal.Zero), this.numericUpDownHomeVelocityToOffset, "Must be > 0");
            SetValidationColor((homeSettings.Accel.Value > decimal.Zero), this.numericUpDownHomeAccel, "Must be > 0");
            UpdateMainTabsEnabled();
        }
        
        /// <summary>
        /// Writes the chosen home method into the model, relabels the velocity field, and enables
        /// the home groups; a real method change also resets motion limits.
        /// </summary>
        private void _comboBoxHomeMethod_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Caps the index at 2, the third slot; -1 passes through unchanged since Min(-1, 2) is
            // -1.
            this.comboBoxHomeMethod.SelectedIndex = System.Math.Min(this.comboBoxHomeMethod.SelectedIndex, 2);
            // Returns early when nothing is selected, such as when SelectedIndex is -1.
            if (this.comboBoxHomeMethod.SelectedItem == null) {
                return;
            }

            // The previous method is saved so the limit resets below run only on an actual change,
            // not when UpdateHomeMethod reselects the same method.
            Fenlenex.ACSModel.HomeMethod prevMethod = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method;
            if ((this.comboBoxHomeMethod.SelectedItem.ToString() == c_str_HomeToHardStop)) {
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method = Fenlenex.ACSModel.HomeMethod.FIND_HARD_STOP;
                this.labelHomeVelocityToHome.Text = "Velocity to Hard Stop";
                // Each of the three methods enables the same three groups; only the model method
                // and the velocity label differ.
                this.groupBoxHomeMotionProfile.Enabled = true;
                this.groupBoxHomeAdditionalSettings.Enabled = true;
                this.groupBoxHomeDirection.Enabled = true;
            }
            else if ((this.comboBoxHomeMethod.SelectedItem.ToString() == c_str_HomeToLimit)) {
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method = Fenlenex.ACSModel.HomeMethod.FIND_LIMIT;
                this.labelHomeVelocityToHome.Text = "Velocity to Limit Switch";
                this.groupBoxHomeMotionProfile.Enabled = true;
                this.groupBoxHomeAdditionalSettings.Enabled = true;
                this.groupBoxHomeDirection.Enabled = true;
            }
            else if ((this.comboBoxHomeMethod.SelectedItem.ToString() == c_str_HomeToIndex)) {
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method = Fenlenex.ACSModel.HomeMethod.FIND_INDEX_PULSE;
                this.labelHomeVelocityToHome.Text = "Velocity to Index Pulse";
                this.groupBoxHomeMotionProfile.Enabled = true;
                this.groupBoxHomeAdditionalSettings.Enabled = true;
                this.groupBoxHomeDirection.Enabled = true;
            }
            if ((prevMethod != Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method)) {
                // On a method change the range of motion is recomputed and the position limits are
                // set to their extremes, in that order.
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.setPositionLimitsToExtremeValues();
                
                // Index pulse homing additionally loads its default values and then redraws the
                // home controls so they show those defaults.
                if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Method == Fenlenex.ACSModel.HomeMethod.FIND_INDEX_PULSE) {
                    Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.setHometoIndexPulseDefaultValues();
                    this.UpdateHomeControls();
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the home method choices from I/O mapping and rule flags, falls back to hard
        /// stop when the stored method is no longer offered, and selects the model's method.
        /// </summary>
        private void UpdateHomeMethod() {
            Fenlenex.ACSModel.HomeSettings home = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings;
            this.comboBoxHomeMethod.Items.Clear();
            // Hard stop is always offered and always at index 0; limit, when present, is at 1, and
            // index pulse is at 1 or 2 depending on whether limit was added.
            this.comboBoxHomeMethod.Items.Add(c_str_HomeToHardStop);
            // Home to limit is offered only when the limit for the home direction is mapped:
            // NegativeLimitSW when homing negative, PositiveLimitSW when homing positive.
            if ((home.Direction == Fenlenex.ACSModel.HomeDirection.HomeDirectionNegative && Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IsMapped(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.NegativeLimitSW))
                || (home.Direction == Fenlenex.ACSModel.HomeDirection.HomeDirectionPositive && Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IsMapped(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositiveLimitSW))) {
                this.comboBoxHomeMethod.Items.Add(c_str_HomeToLimit);
            }
            else if (home.Method == Fenlenex.ACSModel.HomeMethod.FIND_LIMIT) { //limit switch configuration error; switch to a valid method
                // Writes the fallback to the model itself, not just the combo.
                home.Method = Fenlenex.ACSModel.HomeMethod.FIND_HARD_STOP;
            }

            // Index pulse homing needs both position feedback and index pulse support enabled.
            if ((Fenlenex.ACSModel.DriveRuleSet.Instance.PositionFeedback == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled && Fenlenex.ACSModel.DriveRuleSet.Instance.HomeToIndexPulseSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled)) {
                this.comboBoxHomeMethod.Items.Add(c_str_HomeToIndex);
            }
            else if (home.Method == Fenlenex.ACSModel.HomeMethod.FIND_INDEX_PULSE) { //not supported; switch to a valid method
                home.Method = Fenlenex.ACSModel.HomeMethod.FIND_HARD_STOP;
            }
            // Setting SelectedItem here lets the combo's change handler map the text back to the
            // same method, so no limit reset follows.
            switch (home.Method) {
                case Fenlenex.ACSModel.HomeMethod.FIND_HARD_STOP:
                    this.comboBoxHomeMethod.SelectedItem = c_str_HomeToHardStop;
                    break;
                case Fenlenex.ACSModel.HomeMethod.FIND_LIMIT:
                    this.comboBoxHomeMethod.SelectedItem = c_str_HomeToLimit;
                    break;
                case Fenlenex.ACSModel.HomeMethod.FIND_INDEX_PULSE:
                    this.comboBoxHomeMethod.SelectedItem = c_str_HomeToIndex;
                    break;
                default:
                    // An unrecognized method leaves the combo with no selection, which the change
                    // handler returns from early.
                    this.comboBoxHomeMethod.SelectedIndex = -1;
                    break;
            }
        }
        
        /// <summary>
        /// Refreshes the whole home tab from the model: limits, status images, method list,
        /// direction, motion values, auto-home options and, when connected, the actual position.
        /// </summary>
        private void UpdateHomeControls() {
            // Home limits are enforced before any value is read from the model, so the controls
            // below show the enforced values.
            this.enforceHomeLimits();
            Fenlenex.ACSModel.MotionManager mmgr = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.MotionManager;
            
            this.pictureBoxHomeStatusEnabled.UpdateImage(mmgr.isEnabled);
            // Homing is allowed only with a connected drive that is not in monitor-only mode.
            this.buttonHome.Enabled = (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected() && !Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.monitorOnly);
            
            // The homed image is updated here only while the drive is disconnected.
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected() == false) {
                this.pictureBoxHomeStatusHomed.UpdateImage(mmgr.isHomed);
            }
            // The method list is rebuilt before the direction radios are set; it reads the
            // direction from the model, not from the radios.
            this.UpdateHomeMethod();
            
            Fenlenex.ACSModel.HomeSettings home = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings;

            if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Direction == Fenlenex.ACSModel.HomeDirection.HomeDirectionNegative) {
                this.radioButtonHomeDirNegative.Checked = true;
            } else {
                this.radioButtonHomeDirPositive.Checked = true;
            }
                                   
            // Each call loads one home setting into its numeric box and unit label.
            this.InitializeFromModel(home.VelocityToStopOrLimit, this.numericUpDownHomeVelocityToHome, this.labelUnitsHomeVelocityToHome);
            this.InitializeFromModel(home.VelocityToOffset, this.numericUpDownHomeVelocityToOffset, this.labelUnitsHomeVToOffset);
            this.InitializeFromModel(home.Accel, this.numericUpDownHomeAccel, this.labelUnitsHomeAccel);
            this.InitializeFromModel(home.Offset, this.numericUpDownHomeOffset, this.labelUnitsHomeOffset);
            this.InitializeFromModel(home.Force, this.numericUpDownHomeForcePercent, this.labelUnitsHomeForce);
            
            // Auto-home on power-up is cleared in the model when network mode cannot configure it,
            // or when indexer-on-startup is on and the rule set disables indexer-on-powerup home
            // support.
            if ((this.isModeSelectNetworkControlled() && !this.isAutoHomeConfigurable()) || (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value && Fenlenex.ACSModel.DriveRuleSet.Instance.IndexerOnPowerupRequiresHomeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Disabled)) {
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp = false;
            }
            this.checkBoxAutoHome.Checked = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp;
            // The checkbox shows the model value but stays editable only where
            // isAutoHomeConfigurable allows.
            this.checkBoxAutoHome.Enabled = this.isAutoHomeConfigurable();

            this.checkBoxAutoHomeOnEnable.Checked = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnEnable;
            // Home on enable is hidden entirely unless the rule set enables it; its checked state
            // is still loaded from the model.
            this.checkBoxAutoHomeOnEnable.Visible = (Fenlenex.ACSModel.DriveRuleSet.Instance.HomeOnEnableSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled);
            
            this.UpdateMainTabsEnabled();
            
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected()) {
                string strPos = "";
                // A failed position read is logged and shown as "unknown" instead of stopping the
                // refresh; the unit label still comes from the requested position.
                try {
                    strPos = mmgr.ActualPosition.ToString();
                }
                catch(Exception e) {
                    System.Diagnostics.Trace.WriteLine(string.Format("exception: {0}", e.Message));
                    strPos = "unknown";
                }
                this.textBoxHomeStatusActualPosition.Text = strPos;
                this.labelUnitsHomeStatusActualPosition.Text = mmgr.RequestedPosition.UnitsAbbreviation();
            }
        }
        
        /// <summary>
        /// In pneumatic mode auto-home needs both rotary-move and expanded-pneumatic support. In
        /// network mode it needs DigIn1 set to Enable. Indexer-on-startup needs the
        /// home-support rule.
        /// </summary>
        private bool isAutoHomeConfigurable() {
            // Defaults to true; the checks are exclusive in order, so the indexer rule is only
            // checked when the drive is not pneumatic and not network mode with DigIn1 off Enable.
            bool ret = true;
            if (this.isModeSelectPneumatic()) {
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.RotaryMoveSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled && Fenlenex.ACSModel.DriveRuleSet.Instance.ExpandedPneumaticModeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Enabled) {
                    ret = true;
                } else {
                    ret = false;
                }
            } else if (this.isModeSelectNetworkControlled() && Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1 != ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Enable) {
                ret = false;
            } else if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value && Fenlenex.ACSModel.DriveRuleSet.Instance.IndexerOnPowerupRequiresHomeSupport != Fenlenex.ACSModel.DriveRuleSet.Support.Enabled) {
                ret = false;
            }
            return ret;
        }
        
        /// <summary>
        /// Starts a homing move and shows any exception from goHome in an error message box, so a
        /// failed request leaves the form open and usable.
        /// </summary>
        private void _buttonHome_Click(object sender, System.EventArgs e) {
            Fenlenex.ACSModel.MotionManager mm = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.MotionManager;
            try {
                this.goHome();
            } catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(string.Format("Home request failed: {0}", ex.Message), "ERROR");
            }
        }
    }
}
