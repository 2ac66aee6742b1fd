/*
 * Drives two tabs of the actuator setup form from the drive model held in theDrive_. The indexed
 * Mode Setup handlers teach the actuator's current position and profile into the grid's selected
 * move record and run that record: non-jog moves run on click, and jog moves run between mouse
 * press and release. The Analog Position handlers copy analog input and output settings into
 * spinners, sliders and labels, and validate them with colored feedback. They also switch between
 * software and hardware control and between live and simulated analog input, and write user edits
 * back to the model, sending them to the drive at once for some fields. The
 * _numericUpDownMinMaxUpdateInProgress flag is set while the model is being written into the
 * controls, so the control handlers skip writing those same values back. The _isOffline flag keeps
 * every drive read and send out of the way when no drive is connected.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Fenlenex.Model1;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
        #region Mode Setup
        /// <summary>
        /// Teach stores the actuator's actual position into the selected mode setup record as an
        /// INDEX move, bounded by the actuator stroke. Profile values are copied only when the host
        /// controls motion and the drive is enabled. Otherwise the record keeps whatever velocity,
        /// accel, decel and force it already had. The record is then validated, the indexed buttons
        /// are refreshed, and the selection moves to the next row, so positions can be taught one
        /// after another.
        /// </summary>
        private void buttonModeSetupTeach_Click(object sender, EventArgs e)
        {
            // Read once here and used for both the position and the profile values below.
            MotionManager motionManager = theDrive_.MotionManager;

            DataGridView dataGrid = dataGridViewModeSetupPositions;
            // CurrentRow is null when the grid has no selection, and the index lookup below would
            // fail without this check.
            if (dataGrid.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }

            // The grid row index is used directly as the record index, so the grid rows and
            // modeSetupRecords must stay in the same order.
            int index = dataGrid.CurrentRow.Index;
            ModeSetupRecord record = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];

            // An invalid record is overwritten without asking. Because || short-circuits, the
            // Overwrite prompt appears only for a valid record, and answering No leaves it
            // unchanged.
            if ((false == record.isValid()) ||
                    (DialogResult.Yes == MessageBox.Show("Overwrite existing move definition?", 
                    "Teach", MessageBoxButtons.YesNo)))
            {
                record.Type = ACSCommLink.ACSCommAPI.MoveType.INDEX;

                // Get the position data
                record.Distance = new Fenlenex.Units.UserDistanceMeasurement();
                // The taught distance takes the current actual position, with the stroke Min and
                // Max as its allowed range.
                record.Distance.Value = motionManager.ActualPosition.Value;
                record.Distance.Min = theDrive_.FenlenexActuator.Stroke.Min;
                record.Distance.Max = theDrive_.FenlenexActuator.Stroke.Max;

                // Without host control and an enabled drive, the motion manager's requested
                // profile is not copied, and only the position is taught.
                if (motionManager.HostInControl && motionManager.isEnabled)
                {
                    // Get the profile data
                    record.Velocity = new Fenlenex.Units.UserVelocityMeasurement(motionManager.RequestedVelocity);
                    record.Accel = new Fenlenex.Units.UserAccelerationMeasurement(motionManager.Acceleration);
                    record.Decel = new Fenlenex.Units.UserAccelerationMeasurement(motionManager.Deceleration);
                    record.ForcePercent.Value = motionManager.ForcePercent.Value;

                    // Runs on the same row index as the record just written, so the copied profile
                    // is limited before the validation step.
                    EnforceMotionLimitsForProfile(dataGrid.CurrentRow.Index);
                }

                // Validation runs in both cases, so a record that was taught by position only is
                // still checked.
                ValidateMotionProfile(dataGrid.CurrentRow.Index);
                
                // Enable and disable any buttons as needed
                updateModeSelectIndexedButtons();

                // Moves the selection forward except on the last record. For example, with 8
                // records, teaching rows 0 to 6 selects the next row, while teaching row 7 keeps
                // row 7 selected.
                if (index < (theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords - 1))
                {
                    dataGridViewModeSetupPositions_SelectRow(index + 1);
                    setMSLEDsForCurrentRow();
                }
                // EndEdit commits any pending cell edit, and Refresh repaints the grid so it shows
                // the record's new values.
                dataGrid.EndEdit();
                dataGrid.Refresh();
            }
        }

        /// <summary>
        /// Click runs the selected record according to its move type. CAPTURE_RELATIVE sends the
        /// actuator home. INDEX, ABSOLUTE and INCREMENTAL send the settings to the drive and then
        /// run the record. Jog types do nothing here, because MouseDown and MouseUp handle them.
        /// Types not listed also do nothing.
        /// </summary>
        private void buttonModeSetupExecuteMove_Click(object sender, EventArgs e)
        {
            DataGridView dataGrid = dataGridViewModeSetupPositions;
            if (dataGrid.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }

            int index = dataGrid.CurrentRow.Index;
            ModeSetupRecord record = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];


            // Each branch reads the type from the record, not from the grid cell, so the record
            // must already hold the type the user picked.
            switch (record.Type)
            {
                case ACSCommLink.ACSCommAPI.MoveType.CAPTURE_RELATIVE:
                    goHome();
                    break;
                case ACSCommLink.ACSCommAPI.MoveType.INDEX:
                case ACSCommLink.ACSCommAPI.MoveType.ABSOLUTE:
                case ACSCommLink.ACSCommAPI.MoveType.INCREMENTAL:
                    {
                        // run an absolute, incremental or indexed move
                        theDrive_.SendSettingsToDrive();
                        // Runs after SendSettingsToDrive, so the drive receives the form's
                        // settings first.
                        record.Run();
                        // Refreshes the motion manager window so it shows the move that was just
                        // started.
                        _formMotionManager.Refresh();
                        break;
                    }
                // Jog records are handled by holding the button: MouseDown starts the jog and
                // MouseUp stops it.
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_POS:
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_NEG:
                    break;
            }
        }

        /// <summary>
        /// Starts a jog record when the left button is pressed. The matching MouseUp handler stops
        /// it, so the motion lasts only while the button is held.
        /// </summary>
        private void buttonModeSetupExecuteMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle button presses are ignored, so they never start a jog.
            if (MouseButtons.Left != e.Button)
            {
                return;
            }


            DataGridView dataGrid = dataGridViewModeSetupPositions;
            if (dataGrid.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }

            int index = dataGrid.CurrentRow.Index;
            ModeSetupRecord record = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];

            // Non-jog types are skipped here, and the Click handler runs them instead.
            switch(record.Type)
            {
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_POS:
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_NEG:
                    {
                        // jog move
                        record.Run();
                        _formMotionManager.Refresh();
                        break;
                    }
            }
        }

        /// <summary>
        /// Stops a jog record when a mouse button is released. No button is checked here, so
        /// releasing any mouse button stops the jog.
        /// </summary>
        private void buttonModeSetupExecuteMove_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView dataGrid = dataGridViewModeSetupPositions;
            if (dataGrid.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }

            int index = dataGrid.CurrentRow.Index;
            ModeSetupRecord record = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];

            switch (record.Type)
            {
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_POS:
                case ACSCommLink.ACSCommAPI.MoveType.JOG_MOVE_NEG:
                    {
                        // jog move
                        theDrive_.MotionManager.Stop();
                        break;
                    }
            }
        }
        #endregion

        #region AnalogPosition
        /// <summary>
        /// Copies the analog position settings from the model into the tab's controls. It does this
        /// only when the drive's mode select type is AnalogPosition, and otherwise does nothing.
        /// The Voltage or Current units choose which calibration range, deadband and live readings
        /// fill the shared controls. Live input and output readings are loaded only when online. It
        /// finishes by validating the tab and making hardware control exclude software control and
        /// simulation.
        /// </summary>
        private void UpdateModeSetupAnalogPositionControls()
        {
            if (theDrive_.Drive.ModeSelectType == ACSCommLink.ACSCommAPI.ModeSelectType.AnalogPosition)
            {
                Drive drive = theDrive_.Drive;
                Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
                Fenlenex.Model1.AnalogOutputSettings analogOutputSettings = theDrive_.Drive.AnalogOutputSettings;
                // The simulate checkbox depends only on the analog input being available. The
                // setup group also needs host control.
                checkBoxSimulateAnalogInput.Enabled = analogInputSettings.isAvailable();
                groupBoxAnalogPosAnalogPositionSetup.Enabled = analogInputSettings.isAvailable() && theDrive_.MotionManager.HostInControl;
                // Both helpers read the current offline, host-control and simulation state, so
                // they run on every refresh.
                EnableAnalogInput();
                EnableAnalogOutput();

                // Position Update Rate
                long updateRate = analogInputSettings.AnalogPositionUpdateRate.Value;

                // Chooses the smallest listed interval that is at or above the stored rate. For
                // example, 30 selects 50, 10 or any lower value selects 10, and a rate above 100
                // changes no radio button.
                if (updateRate <= 10)
                {
                    radioButtonUpdateInterval_10.Checked = true;
                }
                else if (updateRate <= 25)
                {
                    radioButtonUpdateInterval_25.Checked = true;
                }
                else if (updateRate <= 50)
                {
                    radioButtonUpdateInterval_50.Checked = true;
                }
                else if (updateRate <= 75)
                {
                    radioButtonUpdateInterval_75.Checked = true;
                }
                else if (updateRate <= 100)
                {
                    radioButtonUpdateInterval_100.Checked = true;
                }

                // Units other than Voltage or Current skip this block, so the calibration labels,
                // deadband and live readings keep their earlier values.
                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        labelAnalogInputUnitsHeading.Text = "Voltage";
                        labelAnalogInputCalMin.Text = string.Format("{0} {1}", drive.AnalogIOVoltageMin.ToString(), drive.AnalogIOVoltageMin.UnitsAbbreviation());
                        labelAnalogInputCalMax.Text = string.Format("{0} {1}", drive.AnalogIOVoltageMax.ToString(), drive.AnalogIOVoltageMin.UnitsAbbreviation());
                        InitializeFromModel(drive.AnalogIOVoltageMin, numericUpDownAnalogInputValueMin, labelAnalogInputMinUnits);
                        InitializeFromModel(drive.AnalogIOVoltageMax, numericUpDownAnalogInputValueMax, labelAnalogInputMaxUnits);
                        InitializeFromModel(analogInputSettings.DeadbandVoltage, numericUpDownAnalogPositionDeadband, labelAnalogPositionDeadbandUnits);
                        // Offline there is no drive to read from, so the live input and output
                        // spinners are not loaded.
                        if (!_isOffline)
                        {
                            InitializeFromModel(analogInputSettings.InputVoltage, numericUpDownAnalogInput, labelUnitsAnalogInput);
                            InitializeFromModel(analogOutputSettings.OutputVoltage, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                        }
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        labelAnalogInputUnitsHeading.Text = "Current";
                        labelAnalogInputCalMin.Text = string.Format("{0} {1}", drive.AnalogIOCurrentMin.ToString(), drive.AnalogIOCurrentMin.UnitsAbbreviation());
                        labelAnalogInputCalMax.Text = string.Format("{0} {1}", drive.AnalogIOCurrentMax.ToString(), drive.AnalogIOCurrentMax.UnitsAbbreviation());
                        InitializeFromModel(drive.AnalogIOCurrentMin, numericUpDownAnalogInputValueMin, labelAnalogInputMinUnits);
                        InitializeFromModel(drive.AnalogIOCurrentMax, numericUpDownAnalogInputValueMax, labelAnalogInputMaxUnits);
                        InitializeFromModel(analogInputSettings.DeadbandCurrent, numericUpDownAnalogPositionDeadband, labelAnalogPositionDeadbandUnits);
                        if (!_isOffline)
                        {
                            InitializeFromModel(analogInputSettings.InputCurrent, numericUpDownAnalogInput, labelUnitsAnalogInput);
                            InitializeFromModel(analogOutputSettings.OutputCurrent, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                        }
                        break;
                }
                // The position range, velocity and accel are the same for both unit types and are
                // loaded after the switch.
                InitializeFromModel(analogInputSettings.PositionMin, numericUpDownAnalogPositionValueMin, labelAnalogInputValueMinUnits);
                InitializeFromModel(analogInputSettings.PositionMax, numericUpDownAnalogPositionValueMax, labelAnalogInputValueMaxUnits);
                InitializeFromModel(analogInputSettings.Velocity, numericUpDownAnalogPositionVelocity, labelAnalogPositionVelocityUnits);
                InitializeFromModel(analogInputSettings.Accel, numericUpDownAnalogPositionAccelDecel, labelAnalogPositionAccelUnits);
                // The calibration position labels show the same min and max as the position
                // spinners above, together with their units.
                labelAnalogInputCalPositionMin.Text = string.Format("{0} {1}", analogInputSettings.PositionMin.ToString(), analogInputSettings.PositionMin.UnitsAbbreviation());
                labelAnalogInputCalPositionMax.Text = string.Format("{0} {1}", analogInputSettings.PositionMax.ToString(), analogInputSettings.PositionMax.UnitsAbbreviation());

                // Force is written straight to the spinner's Value, with no units label.
                numericUpDownAnalogPositionForce.Value = analogInputSettings.Force.Value;

                // Validation runs after every control has been loaded, so the colors match what is
                // shown.
                Validate_tabPageModeSetupAnalogPosition();

                // With the host in control, hardware mode turns off software control and
                // simulation.
                if (radioButtonAnalogPosHardwareControlled.Checked && theDrive_.MotionManager.HostInControl)
                {
                    radioButtonAnalogPosSoftwareControlled.Checked = false;
                    checkBoxSimulateAnalogInput.Checked = false;
                }
            }
        }

        /// <summary>
        /// Delegates the flash write, and the current settings go to the drive's flash.
        /// </summary>
        private void buttonAnalogPositionWriteToFlash_Click(object sender, EventArgs e)
        {
            writeCurrentSettingsToDriveFlash();
        }

        //=================================================================================================
        // Returns true if the user settings are valid for Analog Position Mode
        private bool isAnalogIOConfigurationValid()
        {
            // The result is true only if position min is below position max, velocity, accel and
            // decel are all above zero, and the calibration min is below the calibration max for
            // the active units. Equal bounds fail: PositionMin 10 with PositionMax 10 gives false.
            // Units other than Voltage or Current skip the calibration check.
            Drive drive = theDrive_.Drive;
            Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
            
            bool isValid = (analogInputSettings.PositionMin.Value < analogInputSettings.PositionMax.Value) &&
                           (analogInputSettings.Velocity.Value > 0) &&
                           (analogInputSettings.Accel.Value > 0) && (analogInputSettings.Decel.Value > 0);

            // Only the calibration range for the active units is checked, and the other units'
            // range is ignored.
            switch (analogInputSettings.InputUnits)
            {
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                    isValid = isValid &&
                              (drive.AnalogIOVoltageMin.Value < drive.AnalogIOVoltageMax.Value);
                    break;
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                    isValid = isValid &&
                              (drive.AnalogIOCurrentMin.Value < drive.AnalogIOCurrentMax.Value);
                    break;
            }

            return isValid;
        }

        /// <summary>
        /// Colors each analog setup control as passing or failing through SetValidationColor, and
        /// does so only when the drive mode is analog. It applies the same rules as
        /// isAnalogIOConfigurationValid, except that decel has no check of its own, because the
        /// accel spinner also sets decel. Afterward, UpdateMainTabsEnabled runs.
        /// </summary>
        private void Validate_tabPageModeSetupAnalogPosition()
        {
            if (isDriveModeAnalog())
            {
                Drive drive = theDrive_.Drive;
                Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;

                // Validate Step Dist measurements 
                SetValidationColor(analogInputSettings.PositionMin.Value < analogInputSettings.PositionMax.Value,
                                   numericUpDownAnalogPositionValueMin,
                                   "Must be < Max");
                SetValidationColor(analogInputSettings.PositionMax.Value > analogInputSettings.PositionMin.Value,
                                   numericUpDownAnalogPositionValueMax,
                                   "Must be > Min");

                // The calibration spinners are checked against the range of the active units only.
                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        SetValidationColor(drive.AnalogIOVoltageMin.Value < drive.AnalogIOVoltageMax.Value,
                                           numericUpDownAnalogInputValueMin,
                                           "Must be < Max");
                        SetValidationColor(drive.AnalogIOVoltageMax.Value > drive.AnalogIOVoltageMin.Value,
                                           numericUpDownAnalogInputValueMax,
                                           "Must be > Min");
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        SetValidationColor(drive.AnalogIOCurrentMin.Value < drive.AnalogIOCurrentMax.Value,
                                           numericUpDownAnalogInputValueMin,
                                           "Must be < Max");
                        SetValidationColor(drive.AnalogIOCurrentMax.Value > drive.AnalogIOCurrentMin.Value,
                                           numericUpDownAnalogInputValueMax,
                                           "Must be > Min");
                        break;
                }

                // Validate Velocities
                SetValidationColor(analogInputSettings.Velocity.Value > 0,
                                   numericUpDownAnalogPositionVelocity,
                                   "Must be > 0");

                // Validate Accels, Decels
                SetValidationColor(analogInputSettings.Accel.Value > 0,
                                   numericUpDownAnalogPositionAccelDecel,
                                   "Must be > 0");

                // Runs once after all the validation colors are set, and only when the drive mode
                // is analog.
                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// Choosing software control takes host control, then enables the test group and the
        /// calibrate button. It also re-applies the simulate checkbox's current state by calling
        /// that handler directly.
        /// </summary>
        private void radioButtonAnalogPosSoftwareControlled_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when the button is unchecked too, so this check makes the
            // handler act only when the button becomes checked.
            if (radioButtonAnalogPosSoftwareControlled.Checked)
            {
                theDrive_.MotionManager.HostInControl = true;
                groupBoxAnalogPosTestAnalogPosition.Enabled = true;
                // Called directly so the simulated or live setup matches the checkbox each time
                // software control is chosen.
                checkBoxSimulateAnalogInput_CheckedChanged(sender, e);
                buttonAnalogPositionCalibrateAnalogIO.Enabled = true;
            }
        }

        /// <summary>
        /// Choosing hardware control while offline only disables the test and setup groups. Online,
        /// it asks for confirmation only when the drive mode is analog and the host is in control.
        /// If either condition is false, or the user answers No, the selection goes back to
        /// software control.
        /// </summary>
        private void radioButtonAnalogPosHardwareControlled_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnalogPosHardwareControlled.Checked)
            {
                if (_isOffline)
                {
                    groupBoxAnalogPosTestAnalogPosition.Enabled = false;
                    groupBoxAnalogPosAnalogPositionSetup.Enabled = false;
                }
                else
                {
                    // Because && short-circuits, the motion warning appears only when the first
                    // two conditions hold.
                    if (isDriveModeAnalog() && theDrive_.MotionManager.HostInControl &&
                        MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?", "Confirm OK for Motion", MessageBoxButtons.YesNo) == DialogResult.Yes) 
                    {
                        // Simulation is turned off before the drive is handed to standalone
                        // operation.
                        checkBoxSimulateAnalogInput.Checked = false;

                        // The named local makes the meaning of the false argument visible at the
                        // call.
                        bool setToCachedMode = false;
                        SwitchDriveToStandaloneOperation(setToCachedMode);

                        groupBoxAnalogPosTestAnalogPosition.Enabled = false;
                        groupBoxAnalogPosAnalogPositionSetup.Enabled = false;
                        buttonAnalogPositionCalibrateAnalogIO.Enabled = false;
                    }
                    else
                    {
                        // A declined or disallowed switch puts the selection back on software
                        // control.
                        radioButtonAnalogPosSoftwareControlled.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turning simulation on while online sets the drive's analog input to Simulated, starts
        /// the simulated input from the current actual position, shows it and sends it, and blocks
        /// motion manager control. Turning it off while online returns the input to Live, sends the
        /// settings, allows motion manager control again and shows that window. In both cases the
        /// setup group and the calibrate button are then set regardless of the offline state.
        /// </summary>
        private void checkBoxSimulateAnalogInput_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSimulateAnalogInput.Checked)
            {
                if (!_isOffline)
                {
                    theDrive_.Drive.AISimulationMode = ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated;
                    // The simulated value is derived before updateAnalogSimulatedInput reads it,
                    // so the controls and the settings sent next both hold the value that matches
                    // the current position.
                    theDrive_.Drive.DeriveSimulatedInputFromPosition(theDrive_.MotionManager.ActualPosition.SystemValue);
                    updateAnalogSimulatedInput();
                    theDrive_.Drive.SendSettingsToDrive();

                    EnableAnalogInput();
                    EnableAnalogOutput();
                    buttonAnalogPositionCalibrateAnalogIO.Enabled = true;

                    // Motion manager control stays blocked while simulating, and the unchecked
                    // branch allows it again.
                    theDrive_.MotionManager.MotionManagerControlAllowed = false;
                }

                groupBoxAnalogPosAnalogPositionSetup.Enabled = false;
                buttonAnalogPositionCalibrateAnalogIO.Enabled = false;
            }
            else // Unchecked
            {
                if (!_isOffline)
                {
                    theDrive_.Drive.AISimulationMode = ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live;
                    theDrive_.Drive.SendSettingsToDrive();

                    EnableAnalogInput();
                    EnableAnalogOutput();

                    theDrive_.MotionManager.MotionManagerControlAllowed = true;
                    // The motion manager is shown again once control is allowed again.
                    ShowMotionManager();
                }

                groupBoxAnalogPosAnalogPositionSetup.Enabled = true;
                buttonAnalogPositionCalibrateAnalogIO.Enabled = true;
            }
        }

        private void EnableAnalogInput()
        {
            Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;

            // The input slider and spinner can be edited only when all four conditions hold. A
            // live input, offline mode, a missing input or no host control leaves them read-only.
            bool enable = !_isOffline &&
                          analogInputSettings.isAvailable() &&
                          theDrive_.MotionManager.HostInControl && 
                          analogInputSettings.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated;

            trackBarAnalogInput.Enabled = enable;
            numericUpDownAnalogInput.Enabled = enable;
        }

        /// <summary>
        /// Output controls are shown whenever the drive has an analog output. They can be edited
        /// only when online, with host control and in Live mode.
        /// </summary>
        private void EnableAnalogOutput()
        {
            Fenlenex.Model1.AnalogOutputSettings analogOutputSettings = theDrive_.Drive.AnalogOutputSettings;
            bool available = analogOutputSettings.isAvailable();
            bool enable = !_isOffline &&
                theDrive_.MotionManager.HostInControl &&
                analogOutputSettings.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live;

            trackBarAnalogOutput.Enabled = enable;
            numericUpDownAnalogOutput.Enabled = enable;
            // Visibility depends only on availability, so a missing output hides these controls
            // whatever the enable result.
            labelUnitsAnalogOutput.Visible = available;
            trackBarAnalogOutput.Visible = available;
            numericUpDownAnalogOutput.Visible = available;
            labelAnalogOutput.Visible = available;
        }

        /// <summary>
        /// Each interval radio button writes its fixed rate and sends only the analog input
        /// settings. CheckedChanged also fires on the button being unchecked, so the Checked test
        /// lets only the newly chosen button write.
        /// </summary>
        private void radioButtonUpdateInterval_10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_10.Checked)
            {
                theDrive_.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 10;
                theDrive_.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void radioButtonUpdateInterval_25_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_25.Checked)
            {
                theDrive_.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 25;
                theDrive_.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void radioButtonUpdateInterval_50_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_50.Checked)
            {
                theDrive_.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 50;
                theDrive_.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void radioButtonUpdateInterval_75_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_75.Checked)
            {
                theDrive_.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 75;
                theDrive_.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void radioButtonUpdateInterval_100_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_100.Checked)
            {
                theDrive_.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 100;
                theDrive_.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        /// <summary>
        /// Handles edits to the calibration min spinner. The guard flag is set while the update
        /// methods below write into the controls, so values they set are not written back as user
        /// edits.
        /// </summary>
        private void numericUpDownAnalogInputValueMin_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                theDrive_.Drive.SetAnalogIOMin(numericUpDownAnalogInputValueMin.Value, false);

                // The order matters: the controls are rebuilt from the new model first, then the
                // input readings are refreshed, then the tab is validated.
                UpdateModeSetupAnalogPositionControls();    // Update the allowable values on the input spinners
                updateAnalogInputControlsFromModel();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionValueMin_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // Writes the position min to the model only, and nothing is sent to the drive
                // here.
                theDrive_.Drive.AnalogInputSettings.PositionMin.Value = numericUpDownAnalogPositionValueMin.Value;

                UpdateModeSetupAnalogPositionControls();    // Update the allowable values on the input spinners
                updateAnalogInputControlsFromModel();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogInputValueMax_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // Mirrors the min handler for the calibration max bound.
                theDrive_.Drive.SetAnalogIOMax(numericUpDownAnalogInputValueMax.Value, false);

                UpdateModeSetupAnalogPositionControls();    // Update the allowable values on the input spinners
                updateAnalogInputControlsFromModel();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionValueMax_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // Writes the position max to the model only, and nothing is sent to the drive
                // here.
                theDrive_.Drive.AnalogInputSettings.PositionMax.Value = numericUpDownAnalogPositionValueMax.Value;

                UpdateModeSetupAnalogPositionControls();    // Update the allowable values on the input spinners
                updateAnalogInputControlsFromModel();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionDeadband_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // The deadband is stored for the active units only. Switching units later shows
                // the deadband stored for those units.
                switch (theDrive_.Drive.AnalogInputSettings.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        theDrive_.Drive.AnalogInputSettings.DeadbandVoltage.Value = numericUpDownAnalogPositionDeadband.Value;
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        theDrive_.Drive.AnalogInputSettings.DeadbandCurrent.Value = numericUpDownAnalogPositionDeadband.Value;
                        break;
                }
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionVelocity_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // Velocity is stored without being sent, unlike accel, decel and force, which are
                // sent at once.
                theDrive_.Drive.AnalogInputSettings.Velocity.Value = numericUpDownAnalogPositionVelocity.Value;
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionAccelDecel_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // One spinner sets both accel and decel to the same value, so the two "> 0" checks
                // in isAnalogIOConfigurationValid pass or fail together.
                theDrive_.Drive.AnalogInputSettings.Accel.Value = numericUpDownAnalogPositionAccelDecel.Value;
                theDrive_.Drive.AnalogInputSettings.Decel.Value = numericUpDownAnalogPositionAccelDecel.Value;
                theDrive_.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void numericUpDownAnalogPositionForce_ValueChanged(object sender, EventArgs e)
        {
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                // Force is written and all drive settings are sent right away.
                theDrive_.Drive.AnalogInputSettings.Force.Value = numericUpDownAnalogPositionForce.Value;
                theDrive_.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        private void buttonAnalogPositionCalibrateAnalogIO_Click(object sender, EventArgs e)
        {
            // The calibration dialog is modal and owned by this form, and this handler blocks
            // until it closes.
            FormAnalogIOCalibration form = new FormAnalogIOCalibration();
            form.ShowDialog(this);
        }

        private void updateAnalogInputControlsFromModel()
        {
            // The flag stays set while this method writes the input spinner and slider, so their
            // ValueChanged and Scroll handlers ignore those writes. The finally block clears it
            // even if an update throws.
            _numericUpDownMinMaxUpdateInProgress = true;

            try
            {
                Drive drive = theDrive_.Drive;
                AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;

                // With host control, Live mode shows the live reading and Simulated mode shows the
                // simulated value. Without host control, the live reading is always shown.
                if (theDrive_.MotionManager.HostInControl)
                {
                    //host in control
                    switch (drive.AISimulationMode)
                    {
                        case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live:
                            UpdateLiveAnalogInputVoltageControls(numericUpDownAnalogInput, labelUnitsAnalogInput, trackBarAnalogInput);
                            break;
                        case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated:
                            updateAnalogSimulatedInput();
                            break;
                    }
                }
                else
                {
                    //host not in control
                    UpdateLiveAnalogInputVoltageControls(numericUpDownAnalogInput, labelUnitsAnalogInput, trackBarAnalogInput);
                }
            }
            finally
            {
                // Clearing the flag here lets user edits reach the model again.
                _numericUpDownMinMaxUpdateInProgress = false;
            }
        }
        
        //=================================================================================================
        // Various updates to the Simulated Analog Input (position) Settings screen fields   
        private void updateAnalogSimulatedInput()
        {
            // Shows the simulated input for the active units, and units other than Voltage or
            // Current leave the controls unchanged.
            AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
            Drive drive = theDrive_.Drive;
    
            switch (analogInputSettings.InputUnits)
            {
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                    SetValueFromModel(analogInputSettings.InputVoltageSimulated, numericUpDownAnalogInput, labelUnitsAnalogInput);
                    // The slider position is scaled against the drive's calibration range, not the
                    // measurement's own Min and Max.
                    trackBarAnalogInput.Value = numericToTrackbar(drive.AnalogIOVoltageMin.Value,
                                                                  drive.AnalogIOVoltageMax.Value,
                                                                  analogInputSettings.InputVoltageSimulated.Value);
                    break;
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                    SetValueFromModel(analogInputSettings.InputCurrentSimulated, numericUpDownAnalogInput, labelUnitsAnalogInput);
                    trackBarAnalogInput.Value = numericToTrackbar(drive.AnalogIOCurrentMin.Value,
                                                                  drive.AnalogIOCurrentMax.Value,
                                                                  analogInputSettings.InputCurrentSimulated.Value);
                    break;
            }
        }

        //=================================================================================================
        // Various updates to the Live Analog Input (position) Settings screen fields   
        // These fields update the numericUpDownAnalogInput value fields with the LIVE analog input values
        private void UpdateLiveAnalogInputVoltageControls(NumericUpDown v_numericUpDownAnalogInput, Label v_labelUnitsAnalogInput, TrackBar v_trackBarAnalogInput)
        {
            // Shows the live analog input reading in whichever spinner, label and slider the
            // caller passes in.
            Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
            switch (analogInputSettings.InputUnits)
            {
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                    SetValueFromModel(analogInputSettings.InputVoltage, v_numericUpDownAnalogInput, v_labelUnitsAnalogInput);
                    // Live readings scale the slider against the measurement's own Min and Max,
                    // unlike the simulated path, which uses the calibration range.
                    v_trackBarAnalogInput.Value = numericToTrackbar(analogInputSettings.InputVoltage.Min, analogInputSettings.InputVoltage.Max, analogInputSettings.InputVoltage.Value);
                    break;
                case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                    SetValueFromModel(analogInputSettings.InputCurrent, v_numericUpDownAnalogInput, v_labelUnitsAnalogInput);
                    v_trackBarAnalogInput.Value = numericToTrackbar(analogInputSettings.InputCurrent.Min, analogInputSettings.InputCurrent.Max, analogInputSettings.InputCurrent.Value);
                    break;
            }
        }

        //=================================================================================================
        // Handler for the trackbar with the SIMULATED analog input value.  Changes in simulated analog input
        // values translate directly to the drive.  
        private void trackBarAnalogInput_Scroll(object sender, EventArgs e)
        {
            // Converts the slider position back into units over the calibration range and stores
            // it as the simulated input. The analog input settings are sent only in Simulated
            // mode, and the controls are then redrawn from the model so the spinner and slider
            // agree.
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                Fenlenex.Model1.Drive drive = theDrive_.Drive;
                Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;

                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        // Uses the same calibration range that updateAnalogSimulatedInput scales
                        // with, so moving the slider and redrawing it map the value the same way.
                        analogInputSettings.InputVoltageSimulated.Value = trackbarToNumeric(drive.AnalogIOVoltageMin.Value, drive.AnalogIOVoltageMax.Value, trackBarAnalogInput.Value);
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        analogInputSettings.InputCurrentSimulated.Value = trackbarToNumeric(drive.AnalogIOCurrentMin.Value, drive.AnalogIOCurrentMax.Value, trackBarAnalogInput.Value);
                        break;
                }
                // In Live mode the simulated value is kept in the model but not sent.
                if (theDrive_.Drive.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated)
                {
                    analogInputSettings.SendSettingsToDrive();
                }
                // Redrawing sets the guard flag, so the redraw does not cause this handler to run
                // again.
                updateAnalogInputControlsFromModel();
            }
        }

        //=================================================================================================
        // Handler for the numeric up-down control with the SIMULATED analog input value.  Changes in simulated analog input
        // values translate directly to the drive.
        private void numericUpDownAnalogInput_ValueChanged(object sender, EventArgs e)
        {
            // Like the slider handler, except that the typed value is stored unchanged and all
            // drive settings are sent in Simulated mode, not just the analog input settings.
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                Fenlenex.Model1.AnalogInputSettings analogInputSettings = theDrive_.Drive.AnalogInputSettings;
                
                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        analogInputSettings.InputVoltageSimulated.Value = numericUpDownAnalogInput.Value;
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        analogInputSettings.InputCurrentSimulated.Value = numericUpDownAnalogInput.Value;
                        break;
                }
                if (theDrive_.Drive.AISimulationMode == ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated)
                {
                    theDrive_.Drive.SendSettingsToDrive();
                }

                updateAnalogInputControlsFromModel();
            }
        }

        //=================================================================================================
        // Update the analog output controls (Position screen).
        // Can show both the live and simulated analog output values through the control fields on the Position screen
        private void updateAnalogOutputControlsFromModel()
        {
            // Shows the configured output value on the output spinner and slider. The flag is set
            // while doing so, so the output handlers ignore these writes. When online, it then
            // sends all drive settings, so every call also pushes any pending model edits.
            _numericUpDownMinMaxUpdateInProgress = true;

            try
            {
                Drive drive = theDrive_.Drive;
                AnalogOutputSettings analogOutputSettings = theDrive_.Drive.AnalogOutputSettings;

                // Are we simulating the ANALOG INPUT PORT?  If so show the ANALOG OUTPUTS we're sending out
                switch (drive.AISimulationMode)
                {
                    // While simulating input, only current output is clamped to its Min and Max
                    // before it is converted to a slider position. For example, a value above Max
                    // places the slider at the Max position.
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Simulated:
                        switch (analogOutputSettings.OutputUnits)
                        {
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                                SetValueFromModel(analogOutputSettings.OutputVoltage, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(analogOutputSettings.OutputVoltage.Min, analogOutputSettings.OutputVoltage.Max, analogOutputSettings.OutputVoltage.Value);
                                break;
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                                SetValueFromModel(analogOutputSettings.OutputCurrent, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                                decimal value = boundedValue(analogOutputSettings.OutputCurrent.Min,
                                                             analogOutputSettings.OutputCurrent.Value,
                                                             analogOutputSettings.OutputCurrent.Max);
                                trackBarAnalogOutput.Value = numericToTrackbar(analogOutputSettings.OutputCurrent.Min,
                                                                               analogOutputSettings.OutputCurrent.Max,
                                                                               value);
                                break;
                        }
                        break;
                    // In Live mode the output value goes to the slider without clamping.
                    case ACSCommLink.ACSCommAPI.AnalogInputSimulationMode.Live:
                        switch (analogOutputSettings.OutputUnits)
                        {
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                                SetValueFromModel(analogOutputSettings.OutputVoltage, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(analogOutputSettings.OutputVoltage.Min, analogOutputSettings.OutputVoltage.Max, analogOutputSettings.OutputVoltage.Value);
                                break;
                            case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                                SetValueFromModel(analogOutputSettings.OutputCurrent, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                                trackBarAnalogOutput.Value = numericToTrackbar(analogOutputSettings.OutputCurrent.Min, analogOutputSettings.OutputCurrent.Max, analogOutputSettings.OutputCurrent.Value);
                                break;
                        }
                        break;
                }

                // Offline there is no drive to send to, so the refreshed values stay in the model
                // only.
                if (!_isOffline)
                {
                    drive.SendSettingsToDrive();
                }
            }
            finally
            {
                // Clearing the flag here lets user edits to the output controls reach the model
                // again.
                _numericUpDownMinMaxUpdateInProgress = false;
            }
        }

        //=================================================================================================
        // WHen "Simulating Analog Input" is checked, we are sending Simulated Input values to the drive.  In this case,
        // show the Analog Output values.
        private void trackBarAnalogOutput_Scroll(object sender, EventArgs e)
        {
            // Converts the output slider position into units over the drive's calibration range
            // and stores it for the active output units. It sends just the output value, then
            // redraws the output controls, which also sends all settings when online.
            if (false == _numericUpDownMinMaxUpdateInProgress)
            {
                Fenlenex.Model1.Drive drive = theDrive_.Drive;
                Fenlenex.Model1.AnalogOutputSettings analogOutputSettings = theDrive_.Drive.AnalogOutputSettings;

                // Output units other than Voltage or Current store nothing, but the output value
                // is still sent and the controls are redrawn.
                switch (analogOutputSettings.OutputUnits)
                {
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
                        analogOutputSettings.OutputVoltage.Value = trackbarToNumeric(drive.AnalogIOVoltageMin.Value, drive.AnalogIOVoltageMax.Value, trackBarAnalogOutput.Value);
                        break;
                    case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
                        analogOutputSettings.OutputCurrent.Value = trackbarToNumeric(drive.AnalogIOCurrentMin.Value, drive.AnalogIOCurrentMax.Value, trackBarAnalogOutput.Value);
                        break;
                }
                //send only the values which need to be sent
                analogOutputSettings.SendOutputValue();
                // Redrawing snaps the slider to the stored value and sets the guard flag, so this
                // handler does not run again.
                updateAnalogOutputControlsFromModel();
            }
        }
        #endregion        
    }
}
