/*
 * Handles the mode-setup tab of the form, in two parts. The first runs the indexed-position record
 * picked in the grid, choosing a handler by move type: a click runs discrete moves, while mouse
 * down and mouse up start and stop a jog while the button is held. The second loads the analog
 * position/velocity setup page from the drive model, marks invalid ranges and switches between
 * host control, hardware control and simulated analog input. Every handler works on the shared
 * DriveActuatorMotorAssembly.Instance singleton and checks _isOfflineMode. The value handlers
 * write the model first, reload the controls, send the settings to the drive and then revalidate,
 * and the _numericUpDownMinMaxUpdateInProgress flag keeps their own reloads from starting that
 * chain again.
 */
using System;
using System.Windows.Forms;
using static ACSCommLink.ACSCommAPI;
using System.Net.Sockets;
using Fenlenex.Units;
using Fenlenex.ACSModel;
using ACSCommLink;
using TFUTCommon;
using System.Xml.Serialization;
using Fenlenex.Application;
using IxbeVik.Controls;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {        
        /// <summary>
        /// The grid's current row index is used directly as the index into modeSetupRecords, so the
        /// grid rows must match the list order one to one. Jog types do nothing here because the
        /// MouseDown/MouseUp handlers run them. A click arrives after MouseUp, so it must not start
        /// a second jog.
        /// </summary>
        private void _buttonModeSetupExecuteMove_Click(object sender, EventArgs e)
        {
            CustomDataGridView indexedPositionsGrid = dataGridViewModeSetupPositions;
            // With no current row the user gets a message and nothing is sent to the drive.
            if (indexedPositionsGrid.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }
            int index = indexedPositionsGrid.CurrentRow.Index;
            ModeSetupRecord modeSetupRecord = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[index];
            switch (modeSetupRecord.Type)
            {
                // These record types run the same way. The drive settings are pushed first, then
                // the record runs, so the drive has the form's current settings before the move
                // starts.
                case ACSCommAPI.MoveType.Absolute:
                case ACSCommAPI.MoveType.SNAPSHOT:
                case ACSCommAPI.MoveType.MOVE_TYPE_9_PT:
                case ACSCommAPI.MoveType.MOVE_TYPE_11_PVT:
                case ACSCommAPI.MoveType.MOVE_TYPE_12_PARAMETER_SET_SWITCH:
                case ACSCommAPI.MoveType.MOVE_TYPE_13_MECHANICAL_ZERO:
                case ACSCommAPI.MoveType.MOVE_TYPE_14_ENABLE:
                case ACSCommAPI.MoveType.MOVE_TYPE_16_PT_NO_DWELL:
                    Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.SendSettingsToDrive();
                    modeSetupRecord.Run();
                    // Refreshes the motion manager form so it shows the motion the record has just
                    // started.
                    _formMotionManager.Refresh();
                    break;
                // Home does not go through the record's Run; it uses goHome instead.
                case ACSCommAPI.MoveType.Home:
                    goHome();
                    break;
                // Jog types are run by the MouseDown/MouseUp pair. VELOCITY, SERVOOFF, MovePause,
                // StopMove, NoAction and any unlisted type do nothing on click.
                case ACSCommAPI.MoveType.JogNeg:
                case ACSCommAPI.MoveType.JogPos:
                case ACSCommAPI.MoveType.VELOCITY:
                case ACSCommAPI.MoveType.SERVOOFF:
                case ACSCommAPI.MoveType.MovePause:
                case ACSCommAPI.MoveType.StopMove:
                case ACSCommAPI.MoveType.NoAction:
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts a jog when the left button is pressed on a jog record. The jog keeps going until
        /// the matching MouseUp handler calls Stop, which gives press-and-hold jogging. Records of
        /// any other type are ignored here and handled by the Click handler.
        /// </summary>
        private void _buttonModeSetupExecuteMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts motion; a right or middle press returns before the grid
            // is read.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            CustomDataGridView indexedPositionsGrid = dataGridViewModeSetupPositions;
            if (indexedPositionsGrid.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }
            int index = indexedPositionsGrid.CurrentRow.Index;
            ModeSetupRecord modeSetupRecord = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[index];
            switch (modeSetupRecord.Type)
            {
                case ACSCommAPI.MoveType.JogNeg:
                case ACSCommAPI.MoveType.JogPos:
                    modeSetupRecord.Run();
                    _formMotionManager.Refresh();
                    break;
            }
        }
       
        /// <summary>
        /// Ends the jog started in MouseDown by stopping the motion manager. Unlike MouseDown there
        /// is no button check, so releasing any mouse button over a jog record calls Stop. For
        /// non-jog records nothing happens beyond the row check.
        /// </summary>
        private void _buttonModeSetupExecuteMove_MouseUp(object sender, MouseEventArgs e)
        {
            CustomDataGridView indexedPositionsGrid = dataGridViewModeSetupPositions;
            if (indexedPositionsGrid.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }
            int index = indexedPositionsGrid.CurrentRow.Index;
            ModeSetupRecord modeSetupRecord = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[index];
            switch (modeSetupRecord.Type)
            {
                case ACSCommAPI.MoveType.JogNeg:
                case ACSCommAPI.MoveType.JogPos:
                    // Stop goes to the motion manager rather than the record, so it halts whatever
                    // motion is running.
                    DriveActuatorMotorAssembly.Instance.MotionManager.Stop();
                    break;
            }
        }

        /// <summary>
        /// Reloads every control on the analog setup page from the drive model. It does nothing
        /// unless the mode select type is AnalogPosition. The numeric value handlers below call it
        /// after each edit, so it must show the model as it stands, not the user's input.
        /// </summary>
        private void UpdateModeSetupAnalogPositionControls()
        {
            if (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.AnalogPosition)
            {
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
                AnalogInputSettings analogInputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;
                AnalogOutputSettings analogOutputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;

                checkBoxSimulateAnalogInput.Enabled = analogInputSettings.isAvailable();
                // The setup group can be edited only when the drive has an analog input and either
                // the host is in control or the form is offline.
                groupBoxAnalogPositionSetup.Enabled = analogInputSettings.isAvailable() && (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl || _isOfflineMode);

                EnableAnalogInput();
                EnableAnalogOutput();
                
                // Snaps the stored rate to the smallest radio choice at or above it. For example,
                // 30 fails the 10 and 25 tests and checks the 50 button, and exactly 75 checks the
                // 75 button. A rate above 100 matches no branch and leaves the radio buttons as
                // they were.
                long updateRate = analogInputSettings.AnalogPositionUpdateRate.Value;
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

                // Picks the calibration range, deadband and live input/output fields for voltage
                // or current input. Any other unit value leaves these controls untouched.
                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        labelAnalogInputUnitsHeading.Text = "Voltage";
                        labelAnalogInputCalMin.Text = String.Format("{0} {1}", drive.AnalogIOVoltageMin.ToString(),drive.AnalogIOVoltageMin.UnitsAbbreviation());
                        labelAnalogInputCalMax.Text = String.Format("{0} {1}", drive.AnalogIOVoltageMax.ToString(),drive.AnalogIOVoltageMin.UnitsAbbreviation());
                        InitializeFromModel(drive.AnalogIOVoltageMin,    numericUpDownAnalogInputValueMin, labelAnalogInputMinUnits);
                        InitializeFromModel(drive.AnalogIOVoltageMax,    numericUpDownAnalogInputValueMax, labelAnalogInputMaxUnits);
                        InitializeFromModel(analogInputSettings.DeadbandVoltage, numericUpDownAnalogPositionDeadband, labelAnalogPositionDeadbandUnits);
                        // Offline there is no drive to read live input/output from, so only the
                        // unit labels are set and the numeric controls keep their values.
                        if (!_isOfflineMode)
                        {
                            InitializeFromModel(analogInputSettings.InputVoltage,    numericUpDownAnalogInput, labelUnitsAnalogInput);
                            InitializeFromModel(analogOutputSettings.OutputVoltage,   numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                        }
                        else
                        {
                            labelUnitsAnalogInput.Text = drive.AnalogIOVoltageMin.UnitsAbbreviation();
                            labelUnitsAnalogOutput.Text = drive.AnalogIOVoltageMin.UnitsAbbreviation();
                        }
                        
                    break;
                    
                    case ACSCommAPI.AnalogIOUnits.Current:
                        labelAnalogInputUnitsHeading.Text = "Current";
                        labelAnalogInputCalMin.Text = String.Format("{0} {1}", drive.AnalogIOCurrentMin.ToString(),drive.AnalogIOCurrentMin.UnitsAbbreviation());
                        labelAnalogInputCalMax.Text = String.Format("{0} {1}", drive.AnalogIOCurrentMax.ToString(),drive.AnalogIOCurrentMax.UnitsAbbreviation());
                        InitializeFromModel(drive.AnalogIOCurrentMin, numericUpDownAnalogInputValueMin, labelAnalogInputMinUnits);
                        InitializeFromModel(drive.AnalogIOCurrentMax, numericUpDownAnalogInputValueMax, labelAnalogInputMaxUnits);
                        InitializeFromModel(analogInputSettings.DeadbandCurrent, numericUpDownAnalogPositionDeadband, labelAnalogPositionDeadbandUnits);
                        if (!_isOfflineMode)
                        {
                            InitializeFromModel(analogInputSettings.InputCurrent, numericUpDownAnalogInput, labelUnitsAnalogInput);
                            InitializeFromModel(analogOutputSettings.OutputCurrent, numericUpDownAnalogOutput, labelUnitsAnalogOutput);
                        }
                        else
                        {
                            labelUnitsAnalogInput.Text = drive.AnalogIOCurrentMin.UnitsAbbreviation();
                            labelUnitsAnalogOutput.Text = drive.AnalogIOCurrentMin.UnitsAbbreviation();
                        }
                        break;
                }


                // If the rule set has no analog velocity support, the parameter type is written
                // back to position mode before the switch. The switch below then always takes the
                // position branch, and the model itself is changed, not just the display.
                if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.NotAvailable)
                {
                    drive.AnalogInputParameterType.Value = (long)ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION;
                }
                
                // In position mode the Min/Max fields hold PositionMin/PositionMax and the
                // separate velocity field is shown. In velocity mode they hold
                // VelocityMin/VelocityMax and the velocity field is hidden. The group, label and
                // update-rate texts follow the mode. Any other mode value leaves these controls as
                // they were.
                switch ((ACSCommAPI.AnalogIOMode)drive.AnalogInputParameterType.Value)
                {
                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION:
                        InitializeFromModel(analogInputSettings.PositionMin, numericUpDownAnalogValueMin, labelAnalogInputValueMinUnits);
                        InitializeFromModel(analogInputSettings.PositionMax, numericUpDownAnalogValueMax, labelAnalogInputValueMaxUnits);
                        InitializeFromModel(analogInputSettings.Velocity, numericUpDownAnalogVelocity, labelAnalogVelocityUnits);
                        InitializeFromModel(analogInputSettings.Accel, numericUpDownAnalogAccelDecel, labelAnalogAccelUnits);

                        labelAnalogInputCalUnitsMin.Text = string.Format("{0} {1}", analogInputSettings.PositionMin.ToString(),  analogInputSettings.PositionMin.UnitsAbbreviation());
                        labelAnalogInputCalUnitsMax.Text = string.Format("{0} {1}", analogInputSettings.PositionMax.ToString(),  analogInputSettings.PositionMax.UnitsAbbreviation());
                        labelAnalogVelocityUnits.Visible = labelVelocity.Visible = numericUpDownAnalogVelocity.Visible = true;
                        groupBoxAnalogPositionSetup.Text = "Analog Position Setup";
                        groupBoxAnalogTestAnalog.Text = "Test Analog Position";
                        labelAnalogModeType.Text = "Position";
                        labelAnalogUnitsOutput.Text = "Position";
                        labelAnalogUpdateRate.Text = "Position Update Rate:";
                        break;

                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_1_VELOCITY:
                        InitializeFromModel(analogInputSettings.VelocityMin, numericUpDownAnalogValueMin, labelAnalogInputValueMinUnits);
                        InitializeFromModel(analogInputSettings.VelocityMax, numericUpDownAnalogValueMax, labelAnalogInputValueMaxUnits);
                        InitializeFromModel(analogInputSettings.Velocity, numericUpDownAnalogVelocity, labelAnalogVelocityUnits);
                        InitializeFromModel(analogInputSettings.Accel, numericUpDownAnalogAccelDecel, labelAnalogAccelUnits);

                        labelAnalogInputCalUnitsMin.Text = string.Format("{0} {1}", analogInputSettings.VelocityMin.ToString(),  analogInputSettings.VelocityMin.UnitsAbbreviation());
                        labelAnalogInputCalUnitsMax.Text = string.Format("{0} {1}", analogInputSettings.VelocityMax.ToString(), analogInputSettings.VelocityMax.UnitsAbbreviation());
                        labelAnalogVelocityUnits.Visible = labelVelocity.Visible = numericUpDownAnalogVelocity.Visible = false;
                        groupBoxAnalogPositionSetup.Text = "Analog Velocity Setup";
                        groupBoxAnalogTestAnalog.Text = "Test Analog Velocity";
                        labelAnalogModeType.Text = "Velocity";
                        labelAnalogUnitsOutput.Text = "Velocity";
                        labelAnalogUpdateRate.Text = "Velocity Update Rate:";
                        break;
                }

                // Force is copied straight to the control. NumericUpDown.Value throws
                // ArgumentOutOfRangeException if the value falls outside the control's
                // Minimum..Maximum.
                numericUpDownAnalogPositionForce.Value = analogInputSettings.Force.Value;
                        
                // Runs after every control is loaded, so the validation colors match the values
                // now shown.
                Validate_tabPageModeSetupAnalogPosition();
                // If hardware control is selected while the host still has control, the software
                // button and the simulation box are cleared so that only hardware control appears
                // selected.
                if (radioButtonAnalogPosHardwareControlled.Checked && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
                {
                    radioButtonAnalogPosSoftwareControlled.Checked = false;
                    checkBoxSimulateAnalogInput.Checked = false;
                }
                if (DriveActuatorMotorAssembly.Instance.monitorOnly && DriveActuatorMotorAssembly.Instance.DriveConnected())
                {
                    radioButtonAnalogPosHardwareControlled.Checked = true;
                }
                radioButtonAnalogPosSoftwareControlled.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly;
            }
        }

        /// <summary>
        /// Writes the drive's current settings to its flash through
        /// writeCurrentSettingsToDriveFlash; nothing on this page is validated first.
        /// </summary>
        private void _buttonAnalogPositionWriteToFlash_Click(object sender, EventArgs e)
        {
            writeCurrentSettingsToDriveFlash();
        }
                
        /// <summary>
        /// Returns true only if both checks pass. The first checks the range for the current
        /// parameter type, and the second checks the input calibration range for the current units.
        /// An unknown parameter type leaves valid false whatever the units. An unknown unit value
        /// keeps the result of the first check. For example, position mode with PositionMin 0,
        /// PositionMax 100, Velocity 10, Accel 5, Decel 5 and voltage 0..10 gives true; setting
        /// PositionMax to 0 gives false.
        /// </summary>
        private bool isAnalogIOConfigurationValid()
        {
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            AnalogInputSettings analogInputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            bool valid = false;
            switch ((ACSCommAPI.AnalogIOMode)DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value)
            {
                case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION:
                    // Position mode needs a strictly increasing range plus positive velocity,
                    // accel and decel. Equal Min and Max count as invalid.
                    valid = analogInputSettings.PositionMin.Value < analogInputSettings.PositionMax.Value && analogInputSettings.Velocity.Value > 0 && analogInputSettings.Accel.Value > 0 && analogInputSettings.Decel.Value > 0;
                    break;

                case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_1_VELOCITY:
                    // Velocity mode has no velocity term to check, only the
                    // VelocityMin/VelocityMax range and positive accel and decel.
                    valid = analogInputSettings.VelocityMin.Value < analogInputSettings.VelocityMax.Value && analogInputSettings.Accel.Value > 0 && analogInputSettings.Decel.Value > 0;
                    break;

                default:
                    break;
            }

            switch (analogInputSettings.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    // Anded with the mode result, so a failed mode check cannot be turned back to
                    // true here.
                    valid = valid && drive.AnalogIOVoltageMin.Value < drive.AnalogIOVoltageMax.Value;
                    break;

                case ACSCommAPI.AnalogIOUnits.Current:
                    valid = valid && drive.AnalogIOCurrentMin.Value < drive.AnalogIOCurrentMax.Value;
                    break;

                default:
                    break;
            }

            return valid;
        }

        /// <summary>
        /// Colors each analog setup control by the same rules as isAnalogIOConfigurationValid, but
        /// Decel is not checked. It does nothing unless isDriveModeAnalog is true. It ends with
        /// UpdateMainTabsEnabled so the tabs can react to the new validity.
        /// </summary>
        private void Validate_tabPageModeSetupAnalogPosition()
        {
            if (isDriveModeAnalog())
            {
                Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
                AnalogInputSettings analogInputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

                switch ((ACSCommAPI.AnalogIOMode)DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value)
                {
                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION:
                        // Min and Max are tested with mirrored conditions, so an inverted or equal
                        // range marks both controls and not just the one that was last edited.
                        SetValidationColor(analogInputSettings.PositionMin.Value < analogInputSettings.PositionMax.Value, numericUpDownAnalogValueMin, "Must be less than Max");
                        SetValidationColor(analogInputSettings.PositionMax.Value > analogInputSettings.PositionMin.Value, numericUpDownAnalogValueMax, "Must be greater than Min");
                        SetValidationColor(analogInputSettings.Velocity.Value > 0, numericUpDownAnalogVelocity, "Must be > 0");
                        break;

                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_1_VELOCITY:
                        SetValidationColor(analogInputSettings.VelocityMin.Value < analogInputSettings.VelocityMax.Value, numericUpDownAnalogValueMin, "Must be less than Max");
                        SetValidationColor(analogInputSettings.VelocityMax.Value > analogInputSettings.VelocityMin.Value, numericUpDownAnalogValueMax, "Must be greater than Min");
                        break;

                    default:
                        break;
                }

                switch (analogInputSettings.InputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        SetValidationColor(drive.AnalogIOVoltageMin.Value < drive.AnalogIOVoltageMax.Value, numericUpDownAnalogInputValueMin, "Must be < Max");
                        SetValidationColor(drive.AnalogIOVoltageMax.Value > drive.AnalogIOVoltageMin.Value, numericUpDownAnalogInputValueMax, "Must be > Min");
                        break;

                    case ACSCommAPI.AnalogIOUnits.Current:
                        SetValidationColor(drive.AnalogIOCurrentMin.Value < drive.AnalogIOCurrentMax.Value, numericUpDownAnalogInputValueMin, "Must be < Max");
                        SetValidationColor(drive.AnalogIOCurrentMax.Value > drive.AnalogIOCurrentMin.Value, numericUpDownAnalogInputValueMax, "Must be > Min");
                        break;

                    default:
                        break;
                }
                // Accel is checked in every mode and drives the color of the combined Accel/Decel
                // control.
                SetValidationColor(analogInputSettings.Accel.Value > 0, numericUpDownAnalogAccelDecel, "Must be > 0");

                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// Only the newly checked button acts; the CheckedChanged event that fires when the button
        /// is unchecked is ignored. HostInControl is set before
        /// checkBoxSimulateAnalogInput_CheckedChanged is called with the same sender and arguments,
        /// so that call sees the host in control.
        /// </summary>
        private void _radioButtonAnalogPosSoftwareControlled_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnalogPosSoftwareControlled.Checked)
            {
                DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                groupBoxAnalogTestAnalog.Enabled = true;
                checkBoxSimulateAnalogInput_CheckedChanged(sender, e);
                buttonAnalogPositionCalibrateAnalogIO.Enabled = true;
            }
        }

        /// <summary>
        /// Hands control to the drive's hardware analog input. Offline it only disables both
        /// groups. Online it asks for confirmation when the drive is in analog mode and the host
        /// has control, because the drive may start moving toward the commanded analog position.
        /// </summary>
        private void _radioButtonAnalogPosHardwareControlled_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnalogPosHardwareControlled.Checked)
            {
                if (_isOfflineMode)
                {
                    groupBoxAnalogTestAnalog.Enabled = false;
                    groupBoxAnalogPositionSetup.Enabled = false;
                    return;
                }

                // There is the case of command from the C# app running, and when directed to switch back to standalone
                // by setting the Mode Select radio button off of Analog Pos 1, the motion manager may be executing
                // a move.  In this case, ask for confirmation.
                if (isDriveModeAnalog() && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
                {
                    // On OK, simulation is cleared before SwitchDriveToStandaloneOperation is
                    // called, and the test, setup and calibrate controls are locked. On Cancel the
                    // software button is checked again so the page goes back to host control.
                    if (MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?", "Confirm OK for Motion", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        checkBoxSimulateAnalogInput.Checked = false;
                        SwitchDriveToStandaloneOperation(false);
                        groupBoxAnalogTestAnalog.Enabled = false;
                        groupBoxAnalogPositionSetup.Enabled = false;
                        buttonAnalogPositionCalibrateAnalogIO.Enabled = false;
                    }
                    else
                    {
                        radioButtonAnalogPosSoftwareControlled.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the drive's analog input between simulated and real. Online with simulation on,
        /// the simulated input is first derived from the actual position so the drive is not
        /// commanded somewhere else. The settings are then sent, the motion manager loses control
        /// and the drive is enabled if needed. Switching off stops motion before simulation is
        /// turned off and sent, then gives control back to the motion manager and shows it.
        /// </summary>
        private void _checkBoxSimulateAnalogInput_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSimulateAnalogInput.Checked)
            {
                if (!_isOfflineMode)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode = ACSCommAPI.AnalogInputSimulationMode.ANALOG_INPUT_SIMULATION_1_SIMULATION_ON;
                    DriveActuatorMotorAssembly.Instance.Drive.DeriveSimulatedInputFromPosition(DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.SystemValue);
                    updateAnalogSimulatedInput();
                    DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                    EnableAnalogInput();
                    EnableAnalogOutput();
                    buttonAnalogPositionCalibrateAnalogIO.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly;
                    DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = false;
                    if (!DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled)
                    {
                        DriveActuatorMotorAssembly.Instance.MotionManager.EnableDrive();
                    }
                }
                // Runs online and offline alike and comes after the calibrate setting above, so
                // Calibrate ends up disabled whenever simulation is on.
                groupBoxAnalogPositionSetup.Enabled = false;
                buttonAnalogPositionCalibrateAnalogIO.Enabled = false;
            }
            else
            {
                if (!_isOfflineMode)
                {
                    DriveActuatorMotorAssembly.Instance.MotionManager.Stop();
                    DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode = ACSCommAPI.AnalogInputSimulationMode.ANALOG_INPUT_SIMULATION_0_SIMULATION_OFF;
                    DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                    EnableAnalogInput();
                    EnableAnalogOutput();
                    DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = true;
                    ShowMotionManager();
                }
                // With simulation off, setup and calibrate follow monitor-only mode.
                // Write-to-flash also needs a connected drive.
                groupBoxAnalogPositionSetup.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly;
                buttonAnalogPositionCalibrateAnalogIO.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly;
                buttonAnalogPositionWriteToFlash.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly && DriveActuatorMotorAssembly.Instance.DriveConnected();
            }
            // The motion manager status is refreshed on every path, offline included.
            _formMotionManager.updateStatus();
        }

        /// <summary>
        /// The input slider and value box can be edited only when all four conditions hold: online,
        /// input available, host in control and simulation on. For example, turning simulation off
        /// disables them even while the host is in control, since the real input then sets the
        /// value.
        /// </summary>
        private void EnableAnalogInput()
        {
            AnalogInputSettings analogInputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings;

            bool enabled = !_isOfflineMode                                                               &&
                           analogInputSettings.isAvailable()                                           &&
                           DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl &&
                           analogInputSettings.AISimulationMode == AnalogInputSimulationMode.ANALOG_INPUT_SIMULATION_1_SIMULATION_ON;

            trackBarAnalogInput.Enabled = enabled;
            numericUpDownAnalogInput.Enabled = enabled;

        }

        /// <summary>
        /// Enabled and Visible are worked out separately. The output controls are editable only
        /// online, with the host in control and simulation off, which is the opposite simulation
        /// state from the input controls. They are shown only when an analog output exists and
        /// position feedback is available.
        /// </summary>
        private void EnableAnalogOutput()
        {
            AnalogOutputSettings analogOutputSettings = DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings;
            bool analogOutputFlagEnabled = analogOutputSettings.isAvailable() && DriveRuleSet.Instance.PositionFeedback == Fenlenex.ACSModel.DriveRuleSet.Support.Available;

            bool enabled = !_isOfflineMode                                                                  &&
                           DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl  &&
                           analogOutputSettings.AISimulationMode == AnalogInputSimulationMode.ANALOG_INPUT_SIMULATION_0_SIMULATION_OFF;

            trackBarAnalogOutput.Enabled = enabled;
            numericUpDownAnalogOutput.Enabled = enabled;

            labelUnitsAnalogOutput.Visible = analogOutputFlagEnabled;
            trackBarAnalogOutput.Visible = analogOutputFlagEnabled;
            numericUpDownAnalogOutput.Visible = analogOutputFlagEnabled;
            labelAnalogOutput.Visible = analogOutputFlagEnabled;
        }

        /// <summary>
        /// Each update-rate handler acts only when its own button becomes checked. The unchecking
        /// of the previous button fires too but is ignored. Only the analog input settings are
        /// sent, not the whole drive.
        /// </summary>
        private void _radioButtonUpdateInterval_10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_10.Checked)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 10;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void _radioButtonUpdateInterval_25_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_25.Checked)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 25;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void _radioButtonUpdateInterval_50_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_50.Checked)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 50;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void _radioButtonUpdateInterval_75_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_75.Checked)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 75;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        private void _radioButtonUpdateInterval_100_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUpdateInterval_100.Checked)
            {
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.AnalogPositionUpdateRate.Value = 100;
                DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.SendSettingsToDrive();
            }
        }

        /// <summary>
        /// Skipped while _numericUpDownMinMaxUpdateInProgress is set. The new calibration minimum
        /// goes to the model through SetAnalogIOMin, then the page is reloaded from the model, the
        /// drive is updated and the controls are revalidated, in that order. The displayed value is
        /// therefore whatever the model accepted.
        /// </summary>
        private void _numericUpDownAnalogInputValueMin_ValueChanged(object sender, EventArgs e)
        {
            // Setting the values below result in a ValueChanged event.  The flag is to stop the propagation.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMin(numericUpDownAnalogInputValueMin.Value, false);
                UpdateModeSetupAnalogPositionControls();
                updateAnalogInputControlsFromModel();
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// Writes to PositionMin or VelocityMin according to the parameter type. Any other type
        /// writes nothing, but the page is still reloaded, sent and revalidated.
        /// </summary>
        private void _numericUpDownAnalogPositionValueMin_ValueChanged(object sender, EventArgs e)
        {
            // Setting the values below result in a ValueChanged event.  The flag is to stop the propagation.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                switch ((ACSCommAPI.AnalogIOMode)DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value)
                {
                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.PositionMin.Value = numericUpDownAnalogValueMin.Value;
                        break;

                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_1_VELOCITY:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.VelocityMin.Value = numericUpDownAnalogValueMin.Value;
                        break;
                }
                UpdateModeSetupAnalogPositionControls();
                updateAnalogInputControlsFromModel();
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// Same chain as the minimum handler, using SetAnalogIOMax for the top of the calibration
        /// range.
        /// </summary>
        private void _numericUpDownAnalogInputValueMax_ValueChanged(object sender, EventArgs e)
        {
            // Setting the values below result in a ValueChanged event.  The flag is to stop the propagation.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMax(numericUpDownAnalogInputValueMax.Value, false);
                UpdateModeSetupAnalogPositionControls();
                updateAnalogInputControlsFromModel();
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// Writes to PositionMax or VelocityMax according to the parameter type, then follows the
        /// same reload, send and validate order as the minimum handler.
        /// </summary>
        private void _numericUpDownAnalogPositionValueMax_ValueChanged(object sender, EventArgs e)
        {
            // Setting the values below result in a ValueChanged event.  The flag is to stop the propagation.
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                switch ((ACSCommAPI.AnalogIOMode)DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value)
                {
                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_0_POSITION:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.PositionMax.Value = numericUpDownAnalogValueMax.Value;
                        break;

                    case ACSCommAPI.AnalogIOMode.ANALOG_IO_MODE_1_VELOCITY:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.VelocityMax.Value = numericUpDownAnalogValueMax.Value;
                        break;
                }
                UpdateModeSetupAnalogPositionControls();
                updateAnalogInputControlsFromModel();
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }

        /// <summary>
        /// The deadband goes to the voltage or current field according to the input units. Other
        /// units store nothing. Unlike the min/max handlers, the page is not reloaded from the
        /// model before the settings are sent.
        /// </summary>
        private void _numericUpDownAnalogPositionDeadband_ValueChanged(object sender, EventArgs e)
        {
            if (!_numericUpDownMinMaxUpdateInProgress)
            {
                switch (DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.InputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.DeadbandVoltage.Value = numericUpDownAnalogPositionDeadband.Value;
                        break;

                    case ACSCommAPI.AnalogIOUnits.Current:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.DeadbandCurrent.Value = numericUpDownAnalogPositionDeadband.Value;
                        break;
                }
                DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                Validate_tabPageModeSetupAnalogPosition();
            }
        }
    }
}
