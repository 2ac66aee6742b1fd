/*
 * Moves drive, actuator and motor settings between the connected drive, the shared
 * DriveActuatorMotorAssembly singleton model and the form's controls. Reading from the drive fills
 * the model first and only then refreshes the controls from it. Writing to flash, restoring from
 * flash and restoring factory defaults each act on the drive and then re-read it or reset the GUI.
 * Servo tuning values are copied into form fields by StoreTuningParameters, and
 * RestoreTuningParameters later puts either that copy or the motor catalog's defaults back on the
 * motor before sending them. The monitorOnly flag stops flash writes and flash restores, and
 * _preventActuatorChangedEvent is raised around some programmatic combo box selections.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using ACSCommLink;

using CustomControls;

using IPAddressControlLib;

using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        #region Fields from MotorTuningFenlenexMovingLoad
        /// <summary>
        /// Takes a copy of eleven tuning values, each with its Min and Max, into the form's fields.
        /// It builds new parameter objects instead of keeping references to the motor's own
        /// objects, so replacing the motor's parameters later leaves this copy as it was.
        /// RestoreTuningParameters reads these fields whenever it does not load catalog defaults,
        /// so this method must run on a motor before that restore.
        /// </summary>
        private void StoreTuningParameters( Fenlenex.ACSModel.Servo.MotorServo motor )
        {
            // The first seven values are DecimalParameter objects, and each one is copied field by
            // field with Value, Min and Max.
            _fii = new DecimalParameter()
            {
                Value = motor.Fii.Value,
                Min = motor.Fii.Min,
                Max = motor.Fii.Max
            };
            _fip = new DecimalParameter()
            {
                Value = motor.Fip.Value,
                Min = motor.Fip.Min,
                Max = motor.Fip.Max
            };
            _fiv = new DecimalParameter()
            {
                Value = motor.Fiv.Value,
                Min = motor.Fiv.Min,
                Max = motor.Fiv.Max
            };
            _fpi = new DecimalParameter()
            {
                Value = motor.Fpi.Value,
                Min = motor.Fpi.Min,
                Max = motor.Fpi.Max
            };
            _fpp = new DecimalParameter()
            {
                Value = motor.Fpp.Value,
                Min = motor.Fpp.Min,
                Max = motor.Fpp.Max
            };
            _fpv = new DecimalParameter()
            {
                Value = motor.Fpv.Value,
                Min = motor.Fpv.Min,
                Max = motor.Fpv.Max
            };
            _jRatio = new DecimalParameter()
            {
                Value = motor.JRatio.Value,
                Min = motor.JRatio.Min,
                Max = motor.JRatio.Max
            };

            // The last four values use measurement types: two percentages and two frequencies.
            // Each is copied the same way on a single line.
            _vff = new PercentMeasurement() { Value = motor.Vff.Value, Min = motor.Vff.Min, Max = motor.Vff.Max };
            _bwvfreq = new FrequencyMeasurement() { Value = motor.BWVelFreq.Value, Min = motor.BWVelFreq.Min, Max = motor.BWVelFreq.Max };
            _bwvres = new FrequencyMeasurement() { Value = motor.BWVelRes.Value, Min = motor.BWVelRes.Min, Max = motor.BWVelRes.Max };
            _lDrag = new PercentMeasurement() { Value = motor.LowDragPercent.Value, Min = motor.LowDragPercent.Min, Max = motor.LowDragPercent.Max };
        }

        /// <summary>
        /// Chooses between the stored copy and the catalog defaults through up to two dialogs,
        /// writes the chosen values onto the motor, and then recalculates the loop inputs and sends
        /// them to the drive. The source argument is only used in the prompt text.
        /// </summary>
        private void RestoreTuningParameters( Fenlenex.ACSModel.Servo.MotorServo motor, string source )
        {
            // True means the catalog defaults are loaded and false means the copy taken by
            // StoreTuningParameters is used.
            bool bDefault = false;

            // Answering No goes straight to the defaults and skips the firmware version check
            // below.
            if (MessageBox.Show( "Use Tuning Values from " + source + "?\r\nClick 'No' to restore tuning to factory defaults",
                                "Servo Tuning Values", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No )
            {
                bDefault = true;
            }
            else
            {
                //test the version of the loaded file, if it predates the tuning update for this drive then ask again
                string[] ver = _loadedFileFWVersion.Split(new char[]{'.'});
                // These starting values only survive when the version string has fewer than two
                // dot-separated parts. For example, "abc" stays 1.0, which meets both "older than"
                // tests below. int.TryParse sets its output to 0 when it fails, so "x.y" becomes
                // 0.0, and because the major version is not 1, no second prompt appears. "1.12.3"
                // parses to major 1 and minor 12.
                int iMinor = 0;
                int iMajor = 1;
                bool updateDefault = false;

                //if there is an issue with parsing the file version assume we need to update tuning
                if (ver.Length >= 2) 
                {
                    int.TryParse(ver[0], out iMajor);
                    int.TryParse(ver[1], out iMinor);
                }

                // The model is matched by a case-insensitive substring. With version 1.12, a model
                // containing "sv2048" gets the second prompt (12 < 15), but one containing "acsi"
                // does not (12 is not < 2). The two checks are independent, so either one alone
                // can set the flag.
                if( DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("sv2048") 
                    && iMajor == 1 && iMinor < 15 )
                {
                    updateDefault = true;
                }
                if (DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower().Contains("acsi")
                    && iMajor == 1 && iMinor < 2)
                {
                    updateDefault = true;
                }

                // Only a flagged drive and version gets the second prompt. There, Yes switches to
                // defaults and No keeps the stored copy. Without the flag, the stored copy is
                // used.
                if( updateDefault )
                {
                    if( MessageBox.Show("Fenlenex has updated tuning for this drive since this file was created.\r\n" + 
                                        "Fenlenex recommends loading defaults for this motor and re-tuning for higher performance.\r\n" +
                                        "Would you like to load defaults and re-tune?",
                                        "Servo Tuning Values", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No )
                    {
                        bDefault = false;
                    }
                    else
                    {
                        bDefault = true;
                    }
                }
                else
                {
                    bDefault = false;
                }
            }

            if (bDefault)
            {
                // The catalog is keyed by the motor's model string. If the model is not in the
                // catalog, an error is shown and the method returns before anything is written to
                // the motor or sent to the drive.
                if (Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.ContainsKey(motor.MotorModel.Value))
                {
                    // Each parameter is replaced with a new object built from the catalog entry.
                    // The motor therefore holds its own objects rather than the catalog entry's
                    // objects.
                    Fenlenex.ACSModel.Servo.MotorServo defaults = Fenlenex.ACSModel.Servo.FenlenexServoMotorCatalog.Instance.Get(motor.MotorModel.Value);

                    motor.Fii = new DecimalParameter()
                    {
                        Value = defaults.Fii.Value,
                        Min = defaults.Fii.Min,
                        Max = defaults.Fii.Max
                    };
                    motor.Fip = new DecimalParameter()
                    {
                        Value = defaults.Fip.Value,
                        Min = defaults.Fip.Min,
                        Max = defaults.Fip.Max
                    };
                    motor.Fiv = new DecimalParameter()
                    {
                        Value = defaults.Fiv.Value,
                        Min = defaults.Fiv.Min,
                        Max = defaults.Fiv.Max
                    };
                    motor.Fpi = new DecimalParameter()
                    {
                        Value = defaults.Fpi.Value,
                        Min = defaults.Fpi.Min,
                        Max = defaults.Fpi.Max
                    };
                    motor.Fpp = new DecimalParameter()
                    {
                        Value = defaults.Fpp.Value,
                        Min = defaults.Fpp.Min,
                        Max = defaults.Fpp.Max
                    };
                    motor.Fpv = new DecimalParameter()
                    {
                        Value = defaults.Fpv.Value,
                        Min = defaults.Fpv.Min,
                        Max = defaults.Fpv.Max
                    };
                    motor.JRatio = new DecimalParameter()
                    {
                        Value = defaults.JRatio.Value,
                        Min = defaults.JRatio.Min,
                        Max = defaults.JRatio.Max
                    };
                    motor.Vff = new PercentMeasurement() { Value = defaults.Vff.Value, Min = defaults.Vff.Min, Max = defaults.Vff.Max };
                    motor.BWVelFreq = new FrequencyMeasurement() { Value = defaults.BWVelFreq.Value, Min = defaults.BWVelFreq.Min, Max = defaults.BWVelFreq.Max };
                    motor.BWVelRes = new FrequencyMeasurement() { Value = defaults.BWVelRes.Value, Min = defaults.BWVelRes.Min, Max = defaults.BWVelRes.Max };
                    motor.LowDragPercent = new PercentMeasurement() { Value = defaults.LowDragPercent.Value, Min = defaults.LowDragPercent.Min, Max = defaults.LowDragPercent.Max };
                }
                else
                {
                    MessageBox.Show("Error: Unsupported Motor - Tuning Parameters", "Unsupported Motor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // This branch copies from the fields that StoreTuningParameters filled. Because
                // each field is rebuilt into a new object, the stored copy can be applied again by
                // a later restore.
                motor.Fii = new DecimalParameter()
                {
                    Value = _fii.Value,
                    Min = _fii.Min,
                    Max = _fii.Max
                };
                motor.Fip = new DecimalParameter()
                {
                    Value = _fip.Value,
                    Min = _fip.Min,
                    Max = _fip.Max
                };
                motor.Fiv = new DecimalParameter()
                {
                    Value = _fiv.Value,
                    Min = _fiv.Min,
                    Max = _fiv.Max
                };
                motor.Fpi = new DecimalParameter()
                {
                    Value = _fpi.Value,
                    Min = _fpi.Min,
                    Max = _fpi.Max
                };
                motor.Fpp = new DecimalParameter()
                {
                    Value = _fpp.Value,
                    Min = _fpp.Min,
                    Max = _fpp.Max
                };
                motor.Fpv = new DecimalParameter()
                {
                    Value = _fpv.Value,
                    Min = _fpv.Min,
                    Max = _fpv.Max
                };
                motor.JRatio = new DecimalParameter()
                {
                    Value = _jRatio.Value,
                    Min = _jRatio.Min,
                    Max = _jRatio.Max
                };
                motor.Vff = new PercentMeasurement() { Value = _vff.Value, Min = _vff.Min, Max = _vff.Max };
                motor.BWVelFreq = new FrequencyMeasurement() { Value = _bwvfreq.Value, Min = _bwvfreq.Min, Max = _bwvfreq.Max };
                motor.BWVelRes = new FrequencyMeasurement() { Value = _bwvres.Value, Min = _bwvres.Min, Max = _bwvres.Max };
                motor.LowDragPercent = new PercentMeasurement() { Value = _lDrag.Value, Min = _lDrag.Min, Max = _lDrag.Max };
            }
            // This runs after either branch has applied values. It works from the assembly's
            // ServoMotor and Drive and not from the motor argument.
            DriveActuatorMotorAssembly.Instance.ServoTuner.UpdateAllLoopInputParameters(DriveActuatorMotorAssembly.Instance.ServoMotor, DriveActuatorMotorAssembly.Instance.Drive);            
            // Sends the tuner's settings to the drive after the loop inputs above have been
            // recalculated.
            DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive( false ); 
        }

        #endregion


        /// <summary>
        /// Builds the window title from an optional monitor-only prefix, FormTitle and the current
        /// file name. For example, with monitor-only on and a path ending in "b.cfg", the title
        /// becomes "MONITOR ONLY -- " + FormTitle + " - b.cfg".
        /// </summary>
        private void UpdateTitleBar()
        {
            // Assigning here instead of appending throws away the previous title, so repeated
            // calls do not stack the prefix or file name.
            this.Text = DriveActuatorMotorAssembly.Instance.monitorOnly ? "MONITOR ONLY -- " : "";
            this.Text += FormTitle;
            string filename = Path.GetFileName(CurrentFilePathname);
            // A null or empty path, or a path with no file name, adds no " - name" suffix.
            if( !string.IsNullOrEmpty(filename))
                this.Text += string.Format(" - {0}", Path.GetFileName(filename));
        }

        /// <summary>
        /// Copies the actuator model into the actuator controls. rotaryTab picks the rotary page
        /// over the linear one, and it only matters when the configured type is Fenlenex.
        /// </summary>
        private void updateActuatorControlsFromModel(bool rotaryTab = false)
        {
            // Actuator types other than Fenlenex and Other leave the actuator controls untouched.
            // The inertia block after the switch runs for every type.
            switch (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType)
            {
                case DriveActuatorMotorAssembly.ActuatorType.Fenlenex:

                    // Linear Fenlenex page: the radio buttons and tab Enabled states are set so
                    // that only the Fenlenex page is active, and then that page is selected.
                    if (rotaryTab == false)
                    {

                        radioButtonActuatorOther.Checked = false;
                        radioButtonActuatorFenlenex.Checked = true;
                        radioButtonActuatorRotary.Checked = false;

                        tabPageActuatorModelFenlenex.Enabled = true;
                        tabPageActuatorModelCustom.Enabled = false;
                        tabPageActuatorModelRotary.Enabled = false;

                        tabControlActuatorModel.SelectedTab = tabPageActuatorModelFenlenex;

                        comboBoxActuatorFenlenexModel.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.ModelName.Value;
                        //The above code may fail if the selected model has actuator specific limits
                        //so we override the model selection with the selection in the drive
                        configureFenlenexSizesForModel(DriveActuatorMotorAssembly.Instance.FenlenexActuator.ModelName);

                        // The stroke stored on the actuator (the value that is converted from
                        // millimetres below) is compared with the spinner limits. If it lies
                        // outside them, the limit is pushed 0.1 beyond it. For example, a stroke
                        // of 1200 with a Maximum of 1000 sets the Maximum to 1200.1.
                        NumericUpDown num = numericUpDownActuatorFenlenexStroke;
                        Fenlenex.Units.DistanceMeasurement val = DriveActuatorMotorAssembly.Instance.FenlenexActuator.Stroke;

                        // recalc padding on minimum value 
                        if (val.Value < num.Minimum)
                        {
                            num.Minimum = val.Value - 0.1M;
                        }
                        // recalc padding on maximum value 
                        if (val.Value > num.Maximum)
                        {
                            num.Maximum     = val.Value + 0.1M;
                        }

                        // The units combo box is selected by the enum's ToString text, so its
                        // items must match those names.
                        comboBoxActuatorFenlenexUnits.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits.ToString();

                        // The stroke is converted from millimetres into the chosen unit for
                        // display. A unit not listed here leaves the spinner value unchanged.
                        switch (DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits)
                        {
                            case ACSCommAPI.ActuatorStrokeUnits.Inches:
                                numericUpDownActuatorFenlenexStroke.Value = DistanceConversion.ConvertFromMM(DriveActuatorMotorAssembly.Instance.FenlenexActuator.Stroke.Value, DistanceMeasurement.DistanceUnit.inch);
                                break;
                            case ACSCommAPI.ActuatorStrokeUnits.mm:
                                numericUpDownActuatorFenlenexStroke.Value = DistanceConversion.ConvertFromMM(DriveActuatorMotorAssembly.Instance.FenlenexActuator.Stroke.Value, DistanceMeasurement.DistanceUnit.millimeter);
                                break;
                            case ACSCommAPI.ActuatorStrokeUnits.Meters:
                                numericUpDownActuatorFenlenexStroke.Value = DistanceConversion.ConvertFromMM(DriveActuatorMotorAssembly.Instance.FenlenexActuator.Stroke.Value, DistanceMeasurement.DistanceUnit.meter);
                                break;
                            case ACSCommAPI.ActuatorStrokeUnits.REV:
                                // The value is rounded to whole revolutions. Math.Round on a
                                // decimal rounds halves to even, so 2.5 becomes 2 and 12.6 becomes
                                // 13. The result is then clamped into the spinner range, because
                                // NumericUpDown.Value throws when given a value outside Minimum
                                // and Maximum. For example, 13 with a Maximum of 10 becomes 10.
                                decimal revolutions = Math.Round( DistanceConversion.ConvertFromMM( DriveActuatorMotorAssembly.Instance.FenlenexActuator.Stroke.Value, 
                                    DistanceMeasurement.DistanceUnit.rev ) );
                                if( revolutions > numericUpDownActuatorFenlenexStroke.Maximum )
                                    revolutions = numericUpDownActuatorFenlenexStroke.Maximum;
                                else if( revolutions < numericUpDownActuatorFenlenexStroke.Minimum )
                                    revolutions = numericUpDownActuatorFenlenexStroke.Minimum;
                                numericUpDownActuatorFenlenexStroke.Value = revolutions;
                                break;
                        }
                        
                        // When the actuator has no size, screw/nut configuration or motor mount,
                        // the matching combo box selection is cleared.
                        comboBoxActuatorFenlenexSize.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.Size != null ? 
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.Size.Value : null;

                        comboBoxActuatorFenlenexScrewNut.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.NutScrewConfiguration != null ? 
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.NutScrewConfiguration.Value : null;

                        comboBoxActuatorFenlenexMotorMount.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount != null ? 
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount.Value : null;

                        // If the actuator has no motor option, the selection is cleared. Otherwise
                        // the item to select depends on the configured motor type, and motor types
                        // other than Fenlenex and Stepper leave the selection as it is.
                        if (DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption == null)
                        {
                            comboBoxActuatorFenlenexMotorOption.SelectedItem = null;
                        }
                        else
                        {
                            switch (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType)
                            {
                                case ACSCommLink.ACSCommAPI.MotorTypeEnum.Fenlenex:
                                    // Items are compared case-insensitively with the actuator's
                                    // stored option, and the first match is selected. If nothing
                                    // matches, the previous selection stays.
                                    foreach (object o in comboBoxActuatorFenlenexMotorOption.Items)
                                    {
                                        if (o.ToString().ToLower() == DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value.ToLower())
                                        {
                                            // The flag is raised only while the selection is made,
                                            // so code that checks _preventActuatorChangedEvent
                                            // sees this as a programmatic change. The saved value
                                            // is put back instead of false, so an outer caller's
                                            // guard stays in force.
                                            bool saveEventState = _preventActuatorChangedEvent;
                                            _preventActuatorChangedEvent = true;
                                            comboBoxActuatorFenlenexMotorOption.SelectedItem = o;
                                            _preventActuatorChangedEvent = saveEventState;
                                            break;
                                        }
                                    }
                                    break;
                                // For a Stepper, the item matching
                                // FenlenexActuatorOtherMotorString is selected no matter what
                                // option the actuator stores. This selection is made without
                                // raising _preventActuatorChangedEvent.
                                case ACSCommLink.ACSCommAPI.MotorTypeEnum.Stepper:
                                    foreach (object o in comboBoxActuatorFenlenexMotorOption.Items)
                                    {
                                        if (o.ToString().ToLower() == FenlenexActuatorOtherMotorString.ToLower())
                                        {
                                            comboBoxActuatorFenlenexMotorOption.SelectedItem = o;
                                            break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {

                        // Rotary page: the same pattern as the linear branch, but only the rotary
                        // tab is enabled and selected.
                        radioButtonActuatorOther.Checked = false;
                        radioButtonActuatorFenlenex.Checked = false;
                        radioButtonActuatorRotary.Checked = true;

                        tabPageActuatorModelFenlenex.Enabled = false;
                        tabPageActuatorModelCustom.Enabled = false;
                        tabPageActuatorModelRotary.Enabled = true;

                        tabControlActuatorModel.SelectedTab = tabPageActuatorModelRotary;

                        // Size is read without a null check here, unlike on the linear page, so a
                        // rotary Fenlenex actuator must have a Size set.
                        comboBoxActuatorRotaryModel.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.Size.Value;

                        comboBoxActuatorRotaryMotorMount.SelectedItem = DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount != null ? 
                            DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorMount.Value : null;

                        if (DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption == null)
                        {
                            comboBoxActuatorRotaryMotorOption.SelectedItem = null;
                        }
                        else
                        {
                            switch (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType)
                            {
                                case ACSCommLink.ACSCommAPI.MotorTypeEnum.Fenlenex:
                                    foreach (object o in comboBoxActuatorRotaryMotorOption.Items)
                                    {
                                        if (o.ToString().ToLower() == DriveActuatorMotorAssembly.Instance.FenlenexActuator.MotorOption.Value.ToLower())
                                        {
                                            bool saveEventState = _preventActuatorChangedEvent;
                                            _preventActuatorChangedEvent = true;
                                            comboBoxActuatorRotaryMotorOption.SelectedItem = o;
                                            _preventActuatorChangedEvent = saveEventState;
                                            break;
                                        }
                                    }
                                    break;
                                case ACSCommLink.ACSCommAPI.MotorTypeEnum.Stepper:
                                    foreach (object o in comboBoxActuatorRotaryMotorOption.Items)
                                    {
                                        if (o.ToString().ToLower() == FenlenexActuatorOtherMotorString.ToLower())
                                        {
                                            comboBoxActuatorRotaryMotorOption.SelectedItem = o;
                                            break;
                                        }
                                    }
                                    break;
                            }
                        }

                    }
                    break;
                // Other actuator: only the Other and Fenlenex radio buttons and the Fenlenex and
                // Custom tabs are set. The rotary radio button and rotary tab keep their previous
                // state.
                case DriveActuatorMotorAssembly.ActuatorType.Other:
                    updateActuatorOtherCombobox();

                    radioButtonActuatorOther.Checked = true;
                    radioButtonActuatorFenlenex.Checked = false;

                    tabPageActuatorModelFenlenex.Enabled = false;
                    tabPageActuatorModelCustom.Enabled = true;

                    tabControlActuatorModel.SelectedTab = tabPageActuatorModelCustom;

                    UpdateOtherActuatorFromModel();
                    break;
            }


            // The inertia spinner is only touched when the rule set supports tuning and JRATIO is
            // not zero. A zero leaves the spinner as it was, and a value below the spinner's
            // Minimum is raised to that Minimum.
            if (Fenlenex.ACSModel.DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Yes 
                && DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value != 0M)
            {
                if (DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value < numericUpDownInertiaActuatorTab.Minimum)
                {
                    numericUpDownInertiaActuatorTab.Value = numericUpDownInertiaActuatorTab.Minimum;
                }
                else
                {
                    numericUpDownInertiaActuatorTab.Value = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value;
                }
            }
        }

        private void updateMotorControlsFromModel()
        {
            // When the rule set marks both servo and stepper support, the servo tab wins because
            // it is checked first. When it marks neither, the selected tab stays unchanged.
            if (Fenlenex.ACSModel.DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Yes)
            {
                tabControlMotorSetup.SelectedTab = tabPageServoSetup;
            }
            else if (Fenlenex.ACSModel.DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Yes)
            {
                tabControlMotorSetup.SelectedTab = tabPageStepperSetup;
            }


            // The rule set decides whether third-party motors can be chosen and whether the new
            // servo motor button is shown.
            radioButtonMotor3rdParty.Visible = Fenlenex.ACSModel.DriveRuleSet.Instance.ThirdPartyMotors == DriveRuleSet.Support.Yes;

            buttonServoMotorNew.Visible = Fenlenex.ACSModel.DriveRuleSet.Instance.ThirdPartyMotorsEditSupport == DriveRuleSet.Support.Yes;

            switch (DriveActuatorMotorAssembly.Instance.ConfiguredMotorType)
            {
                case ACSCommAPI.MotorTypeEnum.Fenlenex:
                    radioButtonMotorFenlenex.Checked = true;
                    // The handlers are called directly with null sender and arguments because
                    // CheckedChanged only fires when the Checked state actually changes. This
                    // refreshes the dependent controls even if the button was already checked, so
                    // these handlers must tolerate null arguments.
                    radioButtonMotorFenlenex_CheckedChanged(null, null);
                    break;
                case ACSCommAPI.MotorTypeEnum.Stepper:
                    radioButtonMotor3rdParty.Checked = true;
                    radioButtonMotor3rdParty_CheckedChanged(null, null);
                    break;
            }

            // A chained assignment sets both the stepper and servo reverse check boxes from the
            // one model flag.
            checkBoxMotorReverse.Checked = checkboxServoMotorReverse.Checked = DriveActuatorMotorAssembly.Instance.MotorReverse;
        }

        /// <summary>
        /// Reads everything from the drive into the model in a fixed order: drive settings, motor
        /// part number, actuator, and then the servo or stepper motor as the rule set allows. After
        /// that it refreshes every dependent control. It returns true only when the whole sequence
        /// finishes without an exception.
        /// </summary>
        private bool ReadSettingsFromDrive()
        {
            bool readedSucessfully = false;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                ClearPreviousMaximumVelocity();

                DriveActuatorMotorAssembly.Instance.Drive.ReadSettingsFromDrive();
                DriveActuatorMotorAssembly.Instance.Drive.ReadMotorPartNumberFromDrive();

                DriveActuatorMotorAssembly.Instance.ReadActuatorSettingsFromDrive();

                if (Fenlenex.ACSModel.DriveRuleSet.Instance.ServoSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    DriveActuatorMotorAssembly.Instance.ServoMotor.ReadSettingsFromDrive();
                }
                else if (Fenlenex.ACSModel.DriveRuleSet.Instance.StepperSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Yes)
                {
                    DriveActuatorMotorAssembly.Instance.StepperMotor.ReadSettingsFromDrive();
                }

                // The bus voltage combo box is selected by the voltage's integer part as text. The
                // cast truncates, so 24.9 selects "24", and a value with no matching item leaves
                // no selection.
                comboBoxBusVoltage.SelectedItem = ((int)DriveActuatorMotorAssembly.Instance.Drive.BusVoltage.Value).ToString();

                // Unlike updateActuatorControlsFromModel, this path does not skip a zero JRATIO. A
                // zero below the spinner's Minimum is raised to that Minimum.
                if (Fenlenex.ACSModel.DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Yes)
                {
                    panelReflectedInertiaActuatorTab.Visible = true;
                    if (DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value < numericUpDownInertiaActuatorTab.Minimum)
                    {
                        numericUpDownInertiaActuatorTab.Value = numericUpDownInertiaActuatorTab.Minimum;
                    }
                    else
                    {
                        numericUpDownInertiaActuatorTab.Value = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.JRATIO.Value;
                    }
                }
                else
                {
                    panelReflectedInertiaActuatorTab.Visible = false;
                }

                // Stores the turns-per-mm factor on the assembly, then updates the range of
                // motion. The safety settings are refreshed before the range is enforced.
                DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                DriveActuatorMotorAssembly.Instance.UpdateRangeOfMotion();

                UpdateSafetySettings();
                DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();

                // Controls are refreshed only after the whole model has been read, so they reflect
                // what the drive just reported.
                UpdateAllControlsFromModel();

                UpdateDependentModeSelectControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType);
                UpdateModeSetupDependentControls();
                tabPageMotionSafetyParametersInitializeFromModel();
                _formMotionManager.motionManagerParametersInitializeFromModel();
                updateNetworkAddressInfo();
                updateBusVolatageInfo();
                readedSucessfully = true;
            }
            catch (Exception ex)
            {
                // A lost connection is recognised by text in the exception message. Those cases go
                // to OnConnectionLost with no log entry or dialog, while every other error is
                // logged and shown. In both cases the method returns false.
                if (ex.Message.Contains("<timeout>") || ex.Message.Contains("The write timed out.") || ex.Message.Contains("A device attached to the system is not functioning"))
                {
                    OnConnectionLost();
                }
                else
                {
                    ErrorLog.Log( ex );
                    MessageBox.Show(string.Format("Unable to read setting from drive: {0}", ex.Message));
                }
            }
            finally
            {
               // The cursor goes back to the default in finally, so it is reset even when the read
               // fails.
               Cursor.Current = Cursors.Default;
            }

            return readedSucessfully;
        }

        private void UpdateAllControlsFromModel()
        {
            // The supported-model setup and updateActuatorControlsFromModel receive the same
            // rotary flag, so the model list and the page shown agree. For non-Fenlenex actuators,
            // both receive false.
            if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
            {
                configureSupportedFenlenexActuatorModels(DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value);
            }
            else
            {
                configureSupportedFenlenexActuatorModels(false);
            }

            if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Fenlenex)
            {
                updateActuatorControlsFromModel(DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value);
           }
            else
            {
                updateActuatorControlsFromModel(false);
            }
            // The remaining pages are refreshed from the model one after another. This list sets
            // which controls follow a read from the drive or a restore.
            updateMotorControlsFromModel();
            configureStepperParameters();
            UpdateModeSelectConfigurationFromModel();
            UpdateHomeControls();
            UpdateSafetySettings();
            UpdateLimitSwitchFaultControls();
            updateConfigurableIOControls();
            UpdateSequenceListFromModel();
            updateSequenceControls();
            updateAnalogInputControlsFromModel();
            updateAnalogOutputControlsFromModel();
        }

        private void toolStripMenuItemWriteToDriveFlash_Click(object sender, EventArgs e)
        {
            writeCurrentSettingsToDriveFlash();
        }

        /// <summary>
        /// Returns false in monitor-only mode, while the drive is in motion, or on an exception,
        /// and true otherwise. That includes the case where the user answers No to the flash
        /// prompt, even though the current settings were already sent to the drive before the
        /// question.
        /// </summary>
        private bool writeCurrentSettingsToDriveFlash()
        {
            try
            {
                if( DriveActuatorMotorAssembly.Instance.monitorOnly )
                {
                    MessageBox.Show("Flash values not saved", "Monitor Only Mode", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Focus is moved first so a control still being edited commits its value before
                // the settings are sent.
                ForcePendingEditCompletion();

                Cursor.Current = Cursors.WaitCursor;

                DriveActuatorMotorAssembly.Instance.SendSettingsToDrive();

                if (MessageBox.Show("Update drive flash memory?", "Write Current Settings to Drive Flash", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The motion check uses the last drive status recorded by the communication
                    // API, and it runs only after the user has confirmed.
                    if (ACSCommLink.ACSCommAPI.Instance.LastDriveStatus.HasFlag(ACSCommAPI.STATType.DriveInMotion))
                    {
                        MessageBox.Show("The drive cannot write its settings to flash while the drive is in motion\r\n",
                            "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    DriveActuatorMotorAssembly.Instance.Drive.WriteParametersToFlash();
     
                    // The notice is shown with Control.Show, which does not block, so the method
                    // returns without waiting for it to close.
                    Control ctrl = new AutoCloseMessageBox("Flash written.", "Write Current Settings to Drive Flash", 2000, SystemIcons.Information );
                    ctrl.Show();
                    ctrl.BringToFront();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to write drive settings to Flash: {0}", ex.Message));
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return true;
        }

        private void ForcePendingEditCompletion()
        {
            //By forcing the focus away from whatever control might be editing acquire the post-edit value.
            tabControlTMI.Focus();
        }

        private void toolStripMenuItemRestoreFromFlash_Click(object sender, EventArgs e)
        {
            // Monitor-only mode blocks the restore before anything is read from the drive.
            if (DriveActuatorMotorAssembly.Instance.monitorOnly)
            {
                MessageBox.Show("Flash values cannot be restored while in Monitor Only mode.", "MONITOR ONLY");
                return;
            }

            // Restores from flash, then re-reads the drive to refresh the model and controls, then
            // updates the drive name box. The read result is not checked, so the name is set even
            // if the read failed.
            RestoreDriveFromFlash();
            ReadSettingsFromDrive();
            textBoxDriveName.Text = DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
        }

        private void RestoreDriveFromFlash()
        {
            try
            {
                // Loads the drive's flash contents, then updates which main tabs are enabled, then
                // shows a non-blocking notice.
                DriveActuatorMotorAssembly.Instance.Drive.ReadParametersFromFlash();

                UpdateMainTabsEnabled();
      
                     Control ctrl = new AutoCloseMessageBox("Current drive settings restored from Flash", "Settings Updated", 2000, SystemIcons.Information );
                ctrl.Show();
                ctrl.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to restore drive setting from Flash: {0}", ex.Message));
            }

            // ResetGUI runs after the try/catch, so it runs whether the restore succeeded or
            // failed.
            ResetGUI();
        }

        private void toolStripMenuItemRestoreDriveToFactorySettings_Click(object sender, EventArgs e)
        {
            restoreCurrentAndFlashSettingsToFactoryDefaults();
        }

        private void restoreCurrentAndFlashSettingsToFactoryDefaults()
        {
            // Set only when the user confirms, or when disableFactoryDefaultUserQuery skips the
            // question.
            bool readyToClear = false;

            try
            {
                // When disableFactoryDefaultUserQuery is true, the monitor-only guard, the
                // confirmation and the closing notice are all skipped, so the reset runs without
                // any prompt.
                if( DriveActuatorMotorAssembly.Instance.monitorOnly && disableFactoryDefaultUserQuery==false )
                {
                    MessageBox.Show("Factory settings cannot be restored while in Monitor Only mode.", "MONITOR ONLY");
                    return;
                }

                if( disableFactoryDefaultUserQuery==false )
                {
                    if( MessageBox.Show("Restoring factory settings will revert the current settings and reprogram the Flash memory " +
                        "in the drive.  OK?",  "Confirm restore factory settings", MessageBoxButtons.OKCancel) == DialogResult.OK )
                    {
                        readyToClear = true;
                    }
                }
                else
                {
                    readyToClear = true;
                }

                if (readyToClear)
                {
                    MotionManager motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
                    // If the motion manager reports the drive as enabled, the drive is disabled
                    // before the factory reset is sent.
                    if( motionManager.isEnabled )
                    {
                        motionManager.DisableDrive(  );
                    }

                    // After the reset, the motion sequencer is cleared and the sequence list is
                    // refreshed at once. The list is refreshed again inside ReadSettingsFromDrive,
                    // but only if that read succeeds.
                    DriveActuatorMotorAssembly.Instance.Drive.RestoreFactoryDefaults();
                    DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Reset();
                    UpdateSequenceListFromModel();

                    // Re-reads the drive so the model and controls show the factory values. Its
                    // result is not checked before the tabs and GUI are reset.
                    ReadSettingsFromDrive();
                    UpdateMainTabsEnabled();

                    ResetGUI();

                    if( disableFactoryDefaultUserQuery==false )
                    {
                    Control ctrl = new AutoCloseMessageBox("Drive restored to factory defaults.", "Settings Restored", 2000, SystemIcons.Information );
                        ctrl.Show();
                        ctrl.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog even when disableFactoryDefaultUserQuery has
                // suppressed the other prompts.
                MessageBox.Show(string.Format("Unable to restore drive to factory settings: {0}", ex.Message));
            }
        }
    }
}
