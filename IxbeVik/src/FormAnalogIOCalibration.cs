using System;
using System.Drawing;
using System.Windows.Forms;
using Fenlenex.ACSModel;
using ACSCommLink;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormAnalogIOCalibration : Form
    {
        AnalogInputSettings originalInputSettings;
        AnalogOutputSettings originalOutputSettings;

        private Timer pollTimer_;
        private bool pollTimerRecoveringFromError;
        private const int pollTimerPollInterval = 100;
        private const int pollTimerRecoveryPollInterval = 5000;

        public FormAnalogIOCalibration()
        {
            InitializeComponent();
            InitializeTimer();
            // The handler re-runs InitializeControl whenever user units change. That re-reads the
            // drive and replaces the saved originals used by Cancel.
            UserUnits.Instance.OnUserUnitsChanged    += new UserUnits.UserUnitsChangeHandler(Instance_OnUserUnitsChanged);
            InitializeControl();
        }

        private void InitializeControl()
        {
            // Initialize
            checkBoxAnalogIOCalibration.Checked = false;
            pollTimer_.Start();
            AnalogIOCalibrationParametersInitializeFromModel();
            UpdateGroupboxEnables();

            // Only able to use Analog Out if position feedback is available
            if (DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.isAvailable())
            {
                if (DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Supported)
                {
                    richTextBoxOutputCalibrationInstructions.Text = string.Format(
"Press Test Min or Max to output the specified {0}.  "
+ "Enter the corresponding Measured {0} then press the associated calibrate button.",
DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.OutputUnits.ToString());
                }
                else
                {
                    richTextBoxOutputCalibrationInstructions.Text = "Analog Output has been disabled because the configured motor does not have an encoder.";
                }
            }
            else
            {
                richTextBoxOutputCalibrationInstructions.Text = "This ACS drive does not support Analog Output.";
            }
            richTextBoxOutputCalibrationInstructions.Enabled = false;
            richTextBoxOutputCalibrationInstructions.SelectAll();
            richTextBoxOutputCalibrationInstructions.SelectionColor = Color.Black;

            //===============================================
            //Get the original calibration settings in case
            //the user wants to cancel his actions
            //===============================================
            originalInputSettings = new AnalogInputSettings();
            originalInputSettings.ReadSettingsFromDrive();
            originalOutputSettings = new AnalogOutputSettings();
            originalOutputSettings.ReadSettingsFromDrive();
        }   // End InitializeControl

        private void Instance_OnUserUnitsChanged(object sender, EventArgs e)
        {
            if (this != null && !this.IsDisposed)
                InitializeControl();
        }


        private void UpdateGroupboxEnables ()
        {
            groupBoxAnalogInputCalibration.Enabled = (DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.isAvailable() && checkBoxAnalogIOCalibration.Checked);

            // Output calibration needs three things: output available, position feedback
            // supported, and the calibration box checked. The instruction text above explains
            // which of these is missing.
            groupBoxAnalogOutputCalibration.Enabled = (DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.isAvailable()
                && DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Supported
                && checkBoxAnalogIOCalibration.Checked);
        }


        /// <summary>
        /// Updates the values in the contained controls based only the model data.
        /// This will not update values from the drive.  The client typically calls
        /// this method from OnShown, after the form and controls have been constructed
        /// and drawn for the first time.
        /// </summary>
        public void AnalogIOCalibrationParametersInitializeFromModel()
        {
            Drive drv = DriveActuatorMotorAssembly.Instance.Drive;
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

            // Only Volts and Milliamps are handled. Any other unit leaves the controls unchanged.
            switch(input.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    // Analog Input
                    InitializeFromModel(input.InputVoltage, numericUpDownAnalogInput, labelUnitsAnalogInput);
                    InitializeFromModel(input.InputVoltageTestMin, textBoxAnalogInputSampledMin, labelUnitsAnalogInputSampledMin);
                    InitializeFromModel(input.MeasuredInputVoltageMin, numericUpDownAnalogInputMeasuredMin , labelUnitsAnalogInputMeasuredMin);

                    InitializeFromModel(input.InputVoltageTestMax, textBoxAnalogInputSampledMax, labelUnitsAnalogInputSampledMax);
                    InitializeFromModel(input.MeasuredInputVoltageMax, numericUpDownAnalogInputMeasuredMax, labelUnitsAnalogInputMeasuredMax);

                    // Analog Output
                    InitializeFromModel(output.OutputVoltageTestMin, numericUpDownAnalogOutputTestMin, labelUnitsAnalogOutputTestMin);
                    InitializeFromModel(output.OutputVoltageTestMax, numericUpDownAnalogOutputTestMax, labelUnitsAnalogOutputTestMax);

                    InitializeFromModel(output.MeasuredOutputVoltageMin, numericUpDownAnalogOutputMeasuredMin, labelUnitsAnalogOutputMeasuredMin);
                    InitializeFromModel(output.MeasuredOutputVoltageMax, numericUpDownAnalogOutputMeasuredMax, labelUnitsAnalogOutputMeasuredMax);

                    labelAnalogInputCalInputMin.Text = string.Format("{0} {1}", drv.AnalogIOVoltageMin.ToString(), drv.AnalogIOVoltageMin.UnitsAbbreviation());
                    // The max label takes its units abbreviation from the min measurement.
                    labelAnalogInputCalInputMax.Text = string.Format("{0} {1}", drv.AnalogIOVoltageMax.ToString(), drv.AnalogIOVoltageMin.UnitsAbbreviation());
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    // Analog Input
                    InitializeFromModel(input.InputCurrent, numericUpDownAnalogInput, labelUnitsAnalogInput);
                    InitializeFromModel(input.InputCurrentTestMin, textBoxAnalogInputSampledMin, labelUnitsAnalogInputSampledMin);
                    InitializeFromModel(input.MeasuredInputCurrentMin, numericUpDownAnalogInputMeasuredMin, labelUnitsAnalogInputMeasuredMin);

                    InitializeFromModel(input.InputCurrentTestMax, textBoxAnalogInputSampledMax, labelUnitsAnalogInputSampledMax);
                    InitializeFromModel(input.MeasuredInputCurrentMax, numericUpDownAnalogInputMeasuredMax, labelUnitsAnalogInputMeasuredMax);

                    // Analog Output
                    InitializeFromModel(output.OutputCurrentTestMin, numericUpDownAnalogOutputTestMin, labelUnitsAnalogOutputTestMin);
                    InitializeFromModel(output.OutputCurrentTestMax, numericUpDownAnalogOutputTestMax, labelUnitsAnalogOutputTestMax);

                    InitializeFromModel(output.MeasuredOutputCurrentMin, numericUpDownAnalogOutputMeasuredMin, labelUnitsAnalogOutputMeasuredMin);
                    InitializeFromModel(output.MeasuredOutputCurrentMax, numericUpDownAnalogOutputMeasuredMax, labelUnitsAnalogOutputMeasuredMax);

                    labelAnalogInputCalInputMin.Text = string.Format("{0} {1}", drv.AnalogIOCurrentMin.ToString(), drv.AnalogIOCurrentMin.UnitsAbbreviation());
                    labelAnalogInputCalInputMax.Text = string.Format("{0} {1}", drv.AnalogIOCurrentMax.ToString(), drv.AnalogIOCurrentMax.UnitsAbbreviation());
                    break;
            };

            // Initialize Filter trackbar
            trackBarAnalogInputFilter.Value = (int)boundedValue(trackBarAnalogInputFilter.Minimum, input.AnalogInputFilter.Value, trackBarAnalogInputFilter.Maximum);

        }   // End AnalogIOCalibrationParametersInitializeFromModel()

        /// <summary>
        /// Each min/max pair is checked in both directions, so both boxes turn pink when the values
        /// are equal or crossed. The colour only warns; the calibrate buttons still send the
        /// values.
        /// </summary>
        private void ValidateSettings(object sender, EventArgs e)
        {
            SetValidationColor(numericUpDownAnalogInputMeasuredMin.Value < numericUpDownAnalogInputMeasuredMax.Value, numericUpDownAnalogInputMeasuredMin, "Must be < Max");
            SetValidationColor(numericUpDownAnalogInputMeasuredMax.Value > numericUpDownAnalogInputMeasuredMin.Value, numericUpDownAnalogInputMeasuredMax, "Must be > Min");

            SetValidationColor(numericUpDownAnalogOutputTestMin.Value < numericUpDownAnalogOutputTestMax.Value, numericUpDownAnalogOutputTestMin, "Must be < Max");
            SetValidationColor(numericUpDownAnalogOutputTestMax.Value > numericUpDownAnalogOutputTestMin.Value, numericUpDownAnalogOutputTestMax, "Must be > Min");

            SetValidationColor(numericUpDownAnalogOutputMeasuredMin.Value < numericUpDownAnalogOutputMeasuredMax.Value, numericUpDownAnalogOutputMeasuredMin, "Must be < Max");
            SetValidationColor(numericUpDownAnalogOutputMeasuredMax.Value > numericUpDownAnalogOutputMeasuredMin.Value, numericUpDownAnalogOutputMeasuredMax, "Must be > Min");
        }   // End ValidateSettings

        /// <summary>
        /// Scales the live input to the 0..100 trackbar. Example: 4.2 of a 10 maximum gives 42.
        /// </summary>
        private void numericUpDownAnalogOutput1_ValueChanged(object sender, EventArgs e)
        {
            // Scale the value to the trackbar range of 0...100
            trackBarAnalogInput.Value = (int)Math.Round(100 * numericUpDownAnalogInput.Value / numericUpDownAnalogInput.Maximum);
        }   // End numericUpDownAnalogOutput1_ValueChanged

        private void trackBarAnalogOutput1_Scroll(object sender, EventArgs e)
        {
            numericUpDownAnalogInput.Value = trackBarAnalogInput.Value / 100.0M * numericUpDownAnalogInput.Maximum;
        }   // --- end of trackBarAnalogOutput1_Scroll ---

        /// <summary>
        /// Stops polling first so no ADC read runs while calibration mode is being turned off.
        /// Calibration mode is cleared for every close reason. The save prompt appears only when
        /// the user closes the form. Answering No runs the same restore path as Cancel.
        /// </summary>
        private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Note:  This function, via the InitializeParameterFile method, eventually gets called when switching modes; this ^
            // very important consideration must be taken into account regarding what this function is doing to the drive!
            pollTimer_.Stop();

            // Turn off Cal Mode
            UpdateDriveCalMode(false);

            // Ask to save if changed
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Input and output are each compared with the originals in the unit currently
                // selected. Changes made under the other unit are not seen.
                if (InputCalibrationHasChanged() || OutputCalibrationHasChanged())
                {
                    if (MessageBox.Show("Calibration settings have changed.  Do you wish to save?", "Calibration Settings", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        buttonCancel_Click(null, null);
                }
            }
        }   // End OnClosing

        /// <summary>
        /// Restore saved values on input object in model
        /// </summary>
        private void RestoreInputCalibration()
        {
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            switch (input.InputUnits)
            {
            case ACSCommAPI.AnalogIOUnits.Voltage:
                input.InputVoltageTestMin.Value = originalInputSettings.InputVoltageTestMin.Value;
                input.MeasuredInputVoltageMin.Value = originalInputSettings.MeasuredInputVoltageMin.Value;
                input.InputVoltageTestMax.Value = originalInputSettings.InputVoltageTestMax.Value;
                input.MeasuredInputVoltageMax.Value = originalInputSettings.MeasuredInputVoltageMax.Value;
                input.RestoreCalibration();
                break;
            case ACSCommAPI.AnalogIOUnits.Current:
                input.InputCurrentTestMin.Value = originalInputSettings.InputCurrentTestMin.Value;
                input.MeasuredInputCurrentMin.Value = originalInputSettings.MeasuredInputCurrentMin.Value;
                input.InputCurrentTestMax.Value = originalInputSettings.InputCurrentTestMax.Value;
                input.MeasuredInputCurrentMax.Value = originalInputSettings.MeasuredInputCurrentMax.Value;
                input.RestoreCalibration();
                break;
            }
        }   // End RestoreInputCalibration


        /// <summary>
        /// Determine if input values have changed in model
        /// </summary>
        /// <returns></returns>
        private bool InputCalibrationHasChanged()
        {
            bool bChanged = false;
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            switch (input.InputUnits)
            {
            case ACSCommAPI.AnalogIOUnits.Voltage:
                bChanged = (input.InputVoltageTestMin.Value != originalInputSettings.InputVoltageTestMin.Value ||
                    input.MeasuredInputVoltageMin.Value != originalInputSettings.MeasuredInputVoltageMin.Value ||
                    input.InputVoltageTestMax.Value != originalInputSettings.InputVoltageTestMax.Value ||
                    input.MeasuredInputVoltageMax.Value != originalInputSettings.MeasuredInputVoltageMax.Value);
                break;
            case ACSCommAPI.AnalogIOUnits.Current:
                bChanged = (input.InputCurrentTestMin.Value != originalInputSettings.InputCurrentTestMin.Value ||
                    input.MeasuredInputCurrentMin.Value != originalInputSettings.MeasuredInputCurrentMin.Value ||
                    input.InputCurrentTestMax.Value != originalInputSettings.InputCurrentTestMax.Value ||
                    input.MeasuredInputCurrentMax.Value != originalInputSettings.MeasuredInputCurrentMax.Value);
                break;
            }

            return bChanged;
        }   // End InputCalibrationHasChanged

        /// <summary>
        /// Restore saved values on output object in model
        /// </summary>
        private void RestoreOutputCalibration()
        {
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

            switch (output.OutputUnits)
            {
            case ACSCommAPI.AnalogIOUnits.Voltage:
                output.OutputVoltageTestMin.Value = originalOutputSettings.OutputVoltageTestMin.Value;
                output.MeasuredOutputVoltageMin.Value = originalOutputSettings.MeasuredOutputVoltageMin.Value;
                output.OutputVoltageTestMax.Value = originalOutputSettings.OutputVoltageTestMax.Value;
                output.MeasuredOutputVoltageMax.Value = originalOutputSettings.MeasuredOutputVoltageMax.Value;
                output.RestoreCalibration();
                break;
            case ACSCommAPI.AnalogIOUnits.Current:
                output.OutputCurrentTestMin.Value = originalOutputSettings.OutputCurrentTestMin.Value;
                output.MeasuredOutputCurrentMin.Value = originalOutputSettings.MeasuredOutputCurrentMin.Value;
                output.OutputCurrentTestMax.Value = originalOutputSettings.OutputCurrentTestMax.Value;
                output.MeasuredOutputCurrentMax.Value = originalOutputSettings.MeasuredOutputCurrentMax.Value;
                output.RestoreCalibration();
                break;
            }
        }   // End RestoreOutputCalibration

        /// <summary>
        /// Determine if output values have changed in model
        /// </summary>
        /// <returns></returns>
        private bool OutputCalibrationHasChanged()
        {
            bool bChanged = false;
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

            switch (output.OutputUnits)
            {
            case ACSCommAPI.AnalogIOUnits.Voltage:
                bChanged = (output.OutputVoltageTestMin.Value != originalOutputSettings.OutputVoltageTestMin.Value ||
                    output.MeasuredOutputVoltageMin.Value != originalOutputSettings.MeasuredOutputVoltageMin.Value ||
                    output.OutputVoltageTestMax.Value != originalOutputSettings.OutputVoltageTestMax.Value ||
                    output.MeasuredOutputVoltageMax.Value != originalOutputSettings.MeasuredOutputVoltageMax.Value);
                break;
            case ACSCommAPI.AnalogIOUnits.Current:
                bChanged = (output.OutputCurrentTestMin.Value != originalOutputSettings.OutputCurrentTestMin.Value ||
                    output.MeasuredOutputCurrentMin.Value != originalOutputSettings.MeasuredOutputCurrentMin.Value ||
                    output.OutputCurrentTestMax.Value != originalOutputSettings.OutputCurrentTestMax.Value ||
                    output.MeasuredOutputCurrentMax.Value != originalOutputSettings.MeasuredOutputCurrentMax.Value);
                break;
            }

            return bChanged;
        }   // End OutputCalibrationHasChanged


        private void checkBoxAnalogIOCalibration_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGroupboxEnables();
            Drive drv = DriveActuatorMotorAssembly.Instance.Drive;

            UpdateDriveCalMode(checkBoxAnalogIOCalibration.Checked);

        } // End checkBoxAnalogIOCalibration_CheckedChanged

        private void UpdateDriveCalMode(bool enableCalMode)
        {
            Drive drv = DriveActuatorMotorAssembly.Instance.Drive;

            // Calibration mode travels as 1 or 0 and is sent straight away with the full drive
            // settings.
            drv.AnalogCalMode.Value = enableCalMode ? 1 : 0;
            drv.SendSettingsToDrive();
        }


        /// <summary>
        /// Creates the timer used for periodic polling of the analog input from the drive.
        /// </summary>
        private void InitializeTimer()
        {
            // Initialize timer for periodic polling of status from ACS
            pollTimer_ = new Timer();
            pollTimer_.Tick += new EventHandler(PollACSStatus);
            pollTimer_.Interval = pollTimerPollInterval;
        }   // End InitializeTimer


        /// <summary>
        /// Basic periodic status polling error-trapper.
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        private void PollACSStatus(object myObject, EventArgs myEventArgs)
        {
            // Early out of on disabled or not connected
            if (this.Enabled == false || ACSLinkManager.Instance.CurrentLink().IsConnected() == false)
                return;

            // Stop timer while processing
            pollTimer_.Stop();

            // Fetch the data
            try
            {
                // A successful pass clears the recovery flag and goes back to the 100 ms interval.
                // After an error the timer runs at 5000 ms, and only the first failure in a row
                // shows a message box. Later failures stay quiet until a read succeeds.
                decimal value = 0;
                try
                {
                    value = ACSCommAPI.Instance.ADC.Get().ResponseValueDecimal();
                }
                catch (ApplicationException a)
                {
                    // Only an ApplicationException whose message contains "parse" gets a single
                    // retry. Any other ApplicationException is swallowed, and value stays 0, which
                    // is then written to the model as the live input.
                    if (a.Message.Contains("parse"))
                        //Try again, as we're showing rounding errors
                        value = ACSCommAPI.Instance.ADC.Get().ResponseValueDecimal();
                }
                switch (DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits)
                {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.InputVoltage.Value = value;
                    break;

                case ACSCommAPI.AnalogIOUnits.Current:
                    DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.InputCurrent.Value = value;
                    break;
                };
                pollTimerRecoveringFromError = false;
                pollTimer_.Interval = pollTimerPollInterval;
                
            }
            catch (Exception ex)
            {
                // Report error and turn off timer
                if (!pollTimerRecoveringFromError)
                {
                    MessageBox.Show(String.Format("Exception: {0}", ex.Message));
                    pollTimerRecoveringFromError = true;

                    pollTimer_.Interval = pollTimerRecoveryPollInterval;
                }
            }
            // Runs after both success and failure, so after a failed read the controls show
            // whatever the model last held.
            UpdateLiveAnalogInputVoltageControls(numericUpDownAnalogInput, labelUnitsAnalogInput, trackBarAnalogInput);

            // Start timer again
            pollTimer_.Start();

            // Make sure the form gets updated
            Application.DoEvents();
        }   // End PollACSStatus

        private void UpdateLiveAnalogInputVoltageControls(NumericUpDown v_numericUpDownAnalogInput, Label v_labelUnitsAnalogInput, TrackBar v_trackBarAnalogInput)
        {
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            switch(input.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    // Analog Input
                    SetValueFromModel(input.InputVoltage, v_numericUpDownAnalogInput);
                    v_trackBarAnalogInput.Value = numericToTrackbar(input.InputVoltage.Min, input.InputVoltage.Max, input.InputVoltage.Value);
                     break;

                case ACSCommAPI.AnalogIOUnits.Current:
                     SetValueFromModel(input.InputCurrent, v_numericUpDownAnalogInput);
                     v_trackBarAnalogInput.Value = numericToTrackbar(input.InputCurrent.Min, input.InputCurrent.Max, input.InputCurrent.Value);
                    break;
            };
        }   // End UpdateLiveAnalogInputVoltageControls()


        /// <summary>
        /// Initializes the given UI controls based on meta-data and value from the given model.
        /// </summary>
        /// <param name="view">Model providing the meta-data.</param>
        /// <param name="numericUpDown">Control to initialize.</param>
        /// <param name="label">Units label to initialize.</param>
        private void InitializeFromModel(IMeasurement view, NumericUpDown numericUpDown, Label label)
        {
            InitializeMetaDataFromModel(view, numericUpDown, label);
            SetValueFromModel(view, numericUpDown);
        }   // End InitializeFromModel


        /// <summary>
        /// Initializes the given UI controls based on the value and units of the given model.
        /// </summary>
        /// <param name="view">Model providing the data.</param>
        /// <param name="textBox">Control to initialize.</param>
        /// <param name="label">Units label to initialize.</param>
        private void InitializeFromModel(IMeasurement view, TextBox textBox, Label label)
        {
            textBox.Text = view.ToString();
            label.Text = view.UnitsAbbreviation();
        }   // End InitializeFromModel


        /// <summary>
        /// Initializes the given UI controls based on meta-data from the given model.  Control values
        /// are intentionally not effected because this method is also intended to be used by clients
        /// interested in updating UI control values live for the sake of real-time status display.
        /// </summary>
        /// <param name="view">Model providing the meta data.</param>
        /// <param name="numericUpDown">Control to initialize.</param>
        /// <param name="label">Units label to initialize.</param>
        private void InitializeMetaDataFromModel(IMeasurement view, NumericUpDown numericUpDown, Label label)
        {
            // Minimum is set before Maximum. If the new Minimum is above the old Maximum, the
            // control raises its Maximum to match, and the next line then sets it.
            numericUpDown.Minimum = view.Min;
            numericUpDown.Maximum = view.Max;
            numericUpDown.DecimalPlaces = view.DecimalPlaces;
            label.Text = view.UnitsAbbreviation();

            // The tooltip shows the range at the model's precision. Example: 3 places, 0..10 gives
            // "0.000...10.000".
            string format = String.Format("F{0}", view.DecimalPlaces);
            string formatString = "{0:" + format + "}...{1:" + format + "}";
            toolTip1.SetToolTip(numericUpDown, String.Format(formatString, numericUpDown.Minimum, numericUpDown.Maximum));
        }   // End InitializeMetaDataFromModel

        /// <summary>
        /// Sets the value of the given numeric control from the value in the given model (view).
        /// </summary>
        /// <param name="view"></param>
        /// <param name="numericUpDown"></param>
        private void SetValueFromModel(IMeasurement view, NumericUpDown numericUpDown)
        {
            // Initialize the value
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(view.Value, numericUpDown.Maximum));
        }   // End SetValueFromModel

        /// <summary>
        /// Converts a range (min..max) and value that are decimals in the range of min...max to the value
        /// translated into an integer on the scale of 0...100.
        /// </summary>
        /// <param name="min">Minimum in the range of min...max.</param>
        /// <param name="max">Maximum in the range of min...max.</param>
        /// <param name="value">Value in the range of min...max.</param>
        /// <returns>value in integers matching the scale of 0...100.</returns>
        private static int numericToTrackbar(decimal min, decimal max, decimal value)
        {
            // Convert value to trackbar 0 ... 100
            decimal range = max - min;
            decimal bounded = boundedValue(min, value, max);
            int trackBarValue;
            if (range == decimal.Zero)
                trackBarValue = 0;
            else
                trackBarValue = (int)Math.Round(100 * ((bounded - min) / range));

            // The input is clamped to min..max first, so the result is 0..100. Example: min 0, max
            // 10, value 4.2 gives 42. A zero range gives 0 instead of dividing by zero.
            return Math.Min(trackBarValue, 100); // Take care not to exceed Trackbar.Maximum
        }   // End numericToTrackbar()

        /// <summary>
        /// Returns the value between the given minimum and maximum range, inclusively.  If
        /// the value is below the minimum, min is returned.  If the value exceeds the maximum,
        /// max is returned.
        /// </summary>
        /// <param name="min">The minimum range.</param>
        /// <param name="value">The value to check.</param>
        /// <param name="max">The maximum range.</param>
        /// <returns>The value bounded between the minimum and maximum range.</returns>
        private static decimal boundedValue(decimal min, decimal value, decimal max)
        {
            return Math.Max(min, Math.Min(value, max));
        }   // End boundedValue()


        #region Event Handlers
        private void buttonAnalogInputCalibrateMin_Click(object sender, EventArgs e)
        {
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            decimal value = numericUpDownAnalogInputMeasuredMin.Value;
            switch (input.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    input.MeasuredInputVoltageMin.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    input.MeasuredInputCurrentMin.Value = value;
                    break;
            }
            // The measured min is stored in the model, then sent as the low calibration. The
            // reload afterwards refreshes the sampled values the drive now reports.
            input.SendLowCalibration();
            AnalogIOCalibrationParametersInitializeFromModel();
        }

        private void buttonAnalogInputCalibrateMax_Click(object sender, EventArgs e)
        {
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            decimal value = numericUpDownAnalogInputMeasuredMax.Value;

            switch (input.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    input.MeasuredInputVoltageMax.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    input.MeasuredInputCurrentMax.Value = value;
                    break;
            }

            input.SendHighCalibration();
            AnalogIOCalibrationParametersInitializeFromModel();
        }

        private void buttonCalibrateAOutTestMin_Click(object sender, EventArgs e)
        {
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            decimal value = numericUpDownAnalogOutputTestMin.Value;
            switch(output.OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    output.OutputVoltage.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    output.OutputCurrent.Value = value;
                    break;
            }
            // Drives the analog output to the Test Min value so the technician can measure it.
            output.SendOutputValue();

        }

        private void buttonCalibrateAOutTestMax_Click(object sender, EventArgs e)
        {
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            decimal value = numericUpDownAnalogOutputTestMax.Value;
            switch (output.OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    output.OutputVoltage.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    output.OutputCurrent.Value = value;
                    break;
            }
            output.SendOutputValue();
        }

        private void buttonAnalogOutputCalibrateMin_Click(object sender, EventArgs e)
        {
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            decimal value = numericUpDownAnalogOutputMeasuredMin.Value;
            switch (output.OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    output.MeasuredOutputVoltageMin.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    output.MeasuredOutputCurrentMin.Value = value;
                    break;
            }

            // No reload follows here, unlike the input calibrate handlers.
            output.SendLowCalibration();
        }

        private void buttonAnalogOutputCalibrateMax_Click(object sender, EventArgs e)
        {
            // Drives the output to the Test Max value first, so the drive is at the high test
            // point when the measured max is sent. Because the sender is null, that handler must
            // not depend on its arguments.
            buttonCalibrateAOutTestMax_Click(null, null);
            AnalogOutputSettings output = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            decimal value = numericUpDownAnalogOutputMeasuredMax.Value;

            switch (output.OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    output.MeasuredOutputVoltageMax.Value = value;
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    output.MeasuredOutputCurrentMax.Value = value;
                    break;
            }
            output.SendHighCalibration();
        }


        /// <summary>
        /// Sets the background color of the given control based upon the validity flag.
        /// The control is expected to be a NumericUpDown instance.
        /// </summary>
        /// <param name="isValid"></param>
        /// <param name="control"></param>
        private void SetValidationColor(bool isValid, NumericUpDown control, string toolTipError)
        {
            // Change the background color of the control if invalid
            control.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
        } // End SetValidationColor



        /// <summary>
        /// Returns a background color for the given validity flag.
        /// </summary>
        /// <param name="isValid"></param>
        /// <returns></returns>
        private static Color GetValidInvalidNumericBackgroundColor(bool isValid)
        {
            // Pink marks an invalid value and white a valid one. The designer's default back
            // colour is ControlLightLight.
            if (isValid == false)
                return Color.Pink;
            else
                return Color.White;
        }   // End GetValidInvalidNumericBackgroundColor


        /// <summary>
        /// Sets the background color of the given dataGridView cell in accordance with
        /// the given validity flag.
        /// </summary>
        /// <param name="isValid"></param>
        /// <param name="cell"></param>
        private static void SetCellColor(bool isValid, DataGridViewCell cell)
        {
            cell.Style.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
        }   // End SetCellColor


        private void trackBarAnalogInputFilter_Scroll(object sender, EventArgs e)
        {
            AnalogInputSettings input = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
            // Each scroll step sends the filter to the drive at once. Cancel does not restore the
            // filter.
            input.AnalogInputFilter.Value = trackBarAnalogInputFilter.Value;
            input.SendSettingsToDrive();
        }

        /// <summary>
        /// Restores only the groups whose values differ from the originals. Both restore methods
        /// also call RestoreCalibration on the drive settings.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Restore values if changed
            if(InputCalibrationHasChanged())
                RestoreInputCalibration();
            if (OutputCalibrationHasChanged())
                RestoreOutputCalibration();
        }

        private void FormAnalogIOCalibration_Shown(object sender, EventArgs e)
        {
            // Reloads the controls once the form is shown, so they reflect the model at display
            // time.
            AnalogIOCalibrationParametersInitializeFromModel();
        }
        #endregion
    }   // end of class
}   // end of namespace
