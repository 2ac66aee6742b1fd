/*
 * Drives the indexed-position part of the actuator setup form: the grid of mode setup records held
 * by theDrive_.Drive, the 16 sequence step boxes, the MS LEDs and the fault checkboxes. Grid row
 * indexes map one-to-one onto ModeSetupRecordList.modeSetupRecords, and each record's Num is kept
 * at its row index plus one. Row edits, moves, copy, cut and paste change those records and then
 * run limit enforcement, validation and a grid refresh. updateModeSelectIndexedButtons is the
 * central place that derives the enabled state and tooltips of the teach, execute, copy, paste and
 * move buttons from the current row, the connection and the MotionManager state. The two radio
 * buttons switch between digital-input and software control of the sequence, locking or unlocking
 * the grid rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.Model1;
using Fenlenex.Units;
using MoveType = ACSCommLink.ACSCommAPI.MoveType;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : System.Windows.Forms.Form
    {
        #region Mode setup
        #region Sequence handlers

        /// <summary>
        /// Step 16 is passed to setSequenceN as the 1-based number 16, while SelectTextBoxSequence
        /// addresses the same box with the 0-based index 15.
        /// </summary>
        private void textBoxSequence16_TextChanged(object sender, System.EventArgs e)
        {
            setSequenceN((uint)16, textBoxSequence16.Text);
        }

        #endregion

        #region Mode setup indexed positions

        /// <summary>
        /// Hiding an LED also forces it to led_off, so when it is shown again it starts dark
        /// instead of in its earlier state.
        /// </summary>
        private static void showHideMSLED(bool isVisible,
            UserControlLED led, Label label)
        {
            led.Visible = isVisible;
            if (!isVisible)
            {
                led.UpdateImage(UserControlLED.LEDState.led_off);
            }
            label.Visible = isVisible;
        }

        /// <summary>
        /// Show or hide the MS LEDs needed to address the given number of positions
        /// </summary>
        private void showHideModeSetupMSControls(int numPositions)
        {
            // The thresholds grow with the count. For example, 8 positions show MS1 to MS3 and
            // hide MS4, 4 positions show only MS1 and MS2, and fewer than 4 hide every MS LED.
            showHideMSLED(numPositions >= 4, pictureBoxModeSetupMS1, labelModeSetupMS1);
            showHideMSLED(numPositions >= 4, pictureBoxModeSetupMS2, labelModeSetupMS2);
            showHideMSLED(numPositions >= 8, pictureBoxModeSetupMS3, labelModeSetupMS3);
            showHideMSLED(numPositions >= 16, pictureBoxModeSetupMS4, labelModeSetupMS4);
        }



        /// <summary>
        /// Recomputes enabled state and tooltips from the selected grid row, the drive connection
        /// and MotionManager. It is called after selection, copy and row moves so the buttons track
        /// the current row.
        /// </summary>
        private void updateModeSelectIndexedButtons()
        {
            // toolTipString stays empty when a valid row is selected. It is only applied to the
            // teach and execute buttons when they end up disabled, so it explains why.
            string toolTipString = "";

            // don't let user teach/execute move without a valid motion profile
            if (dataGridViewModeSetupPositions.CurrentRow == null)
            {
                toolTipString = "Select a row in the Indexed Position Definitions grid.";
            }
            else
            {
                int i = dataGridViewModeSetupPositions.CurrentRow.Index;
                // The grid row index is used directly as the index into modeSetupRecords, which
                // relies on the grid rows and the record list staying in the same order.
                ModeSetupRecord modeSetupRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[i];
                if (!modeSetupRecord.isValid())
                {
                    toolTipString = "Correct invalid value in selected row.";
                }
            }

            checkBoxModeSetupMotionManager.Enabled = ACSCommAPI.Instance.DriveConnected;
            this.buttonModeSetupWriteToFlash.Enabled = ACSCommAPI.Instance.DriveConnected;

            MotionManager mm = theDrive_.MotionManager;
            // && binds tighter than ||, so the move definitions are editable whenever the form is
            // offline, or otherwise only while a MotionManager exists and the host is in control.
            groupBoxMoveDefinitions.Enabled = _isOffline || mm != null && mm.HostInControl;

            // test enabled if motion manager enabled
            bool isMoveEnabled = (mm != null && mm.HostInControl && mm.isEnabled);
            // Teaching needs host control only. Executing a move also needs the MotionManager to
            // be enabled.
            bool isTeachEnabled = (mm != null && mm.HostInControl);

            // set this before use - derived value
            mm.TeachEnabled = isTeachEnabled && dataGridViewModeSetupPositions.CurrentRow != null;

            // The tooltip text depends on mm.isEnabled: when enabled, teach records the Motion
            // Manager settings, and otherwise it records the current position.
            if (isTeachEnabled) // connected and host in control
            {
                if (mm.isEnabled)
                {
                    toolTip1.SetToolTip(buttonModeSetupTeach, "Add the current Motion Manager settings to the selected row.");
                }
                else
                {
                    toolTip1.SetToolTip(buttonModeSetupTeach, "Add the current position to the selected row.");
                }

                // this is somewhat weak -- since MOTION manager has its own teach method
                this.buttonModeSetupTeach.Enabled = this.checkBoxModeSetupMotionManager.Checked;
            }
            else  // not connected or host not in control
            {
                toolTip1.SetToolTip(buttonModeSetupTeach, toolTipString);
                buttonModeSetupTeach.Enabled = false;
            }

            // Executing also needs a selected row. The row's isValid result is handed to
            // UpdateMoveActuatorToControls, so an invalid row keeps the execute controls disabled.
            if (isMoveEnabled && dataGridViewModeSetupPositions.CurrentRow != null)
            {
                toolTip1.SetToolTip(buttonModeSetupExecuteMove, "Execute selected move");

                // enable move actuator to controls -- if row is valid
                UpdateMoveActuatorToControls(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[dataGridViewModeSetupPositions.CurrentRow.Index].isValid());
            }
            else
            {
                toolTip1.SetToolTip(buttonModeSetupExecuteMove, toolTipString);

                // disable move actuator to controls
                UpdateMoveActuatorToControls(false);
            }

            buttonModeSetupRowPaste.Enabled = _modeSetupClipboard != null;
            buttonModeSetupRowCopy.Enabled = dataGridViewModeSetupPositions.CurrentRow != null;
            // Move up is disabled on row 0, so the row - 1 target in
            // buttonModeSetupRowMoveUp_Click never becomes -1 through the button.
            buttonModeSetupRowMoveUp.Enabled = dataGridViewModeSetupPositions.CurrentRow != null && dataGridViewModeSetupPositions.CurrentRow.Index > 0;
            // Move down needs a row below the current one. With 16 records, row index 15 gives 16
            // < 16, which is false, so the button is disabled on the last row.
            buttonModeSetupRowMoveDown.Enabled = dataGridViewModeSetupPositions.CurrentRow != null && dataGridViewModeSetupPositions.CurrentRow.Index + 1 < (int)theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords;

        }

        /// <summary>
        /// Does nothing unless the drive is in indexed mode. The button and the context-menu item
        /// are kept in step so both ways of executing a move agree.
        /// </summary>
        private void UpdateMoveActuatorToControls(bool value)
        {
            if (isDriveModeIndexed())
            {
                MotionManager mm = theDrive_.MotionManager;
                bool isMoveEnabled = value && (mm != null && mm.HostInControl && mm.isEnabled);
                // While the motion sequencer is running, both execute controls are disabled
                // whatever value says, and MotionManagerControlAllowed is cleared for the duration
                // of the run.
                bool theRunInProgress = theDrive_.Drive.MotionSequencer.RunInProgress;

                this.buttonModeSetupExecuteMove.Enabled = theRunInProgress ? false : isMoveEnabled;
                this.toolStripMenuItemExecuteMove.Enabled = theRunInProgress ? false : isMoveEnabled;
                theDrive_.MotionManager.MotionManagerControlAllowed = !theDrive_.Drive.MotionSequencer.RunInProgress;
            }
        }

        /// <summary>
        /// Exchanges the contents of two rows. The static overload also swaps Num, so Num is
        /// rewritten afterwards to each slot's index plus one. For example, moving row 2 up to 1
        /// leaves the records numbered 3 and 2 again.
        /// </summary>
        private void swap(int indexA, int indexB)
        {
            swap(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexA], theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexB]);
            theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexA].Num = (UInt32)(indexA + 1);
            theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexB].Num = (UInt32)(indexB + 1);
        }

        /// <summary>
        /// Num, Label, Type and ForcePercent are exchanged as whole objects. Distance, Velocity,
        /// Accel and Decel exchange only their decimal Value, leaving each record's own measurement
        /// objects in place.
        /// </summary>
        private static void swap(ModeSetupRecord a, ModeSetupRecord b)
        {
            UInt32 num = a.Num;
            a.Num = b.Num;
            b.Num = num;

            StringParameter label = a.Label;
            a.Label = b.Label;
            b.Label = label;

            MoveType type = a.Type;
            a.Type = b.Type;
            b.Type = type;

            decimal theDoubleCommDist = a.Distance.Value;
            a.Distance.Value = b.Distance.Value;
            b.Distance.Value = theDoubleCommDist;

            decimal theDoubleVel = a.Velocity.Value;
            a.Velocity.Value = b.Velocity.Value;
            b.Velocity.Value = theDoubleVel;

            decimal theAccel = a.Accel.Value;
            a.Accel.Value = b.Accel.Value;
            b.Accel.Value = theAccel;

            decimal theDecel = a.Decel.Value;
            a.Decel.Value = b.Decel.Value;
            b.Decel.Value = theDecel;

            PercentMeasurement theForcePercent = a.ForcePercent;
            a.ForcePercent = b.ForcePercent;
            b.ForcePercent = theForcePercent;
        }

        /// <summary>
        /// Sets a per-cell tooltip by column. Columns 2 to 5 show the valid range of that row's
        /// measurement, and column 6 shows force as a percent of the configured current limit.
        /// Columns outside 0 to 6 keep whatever tooltip they had.
        /// </summary>
        private void dataGridViewModeSetupPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "Up to 28 upper-case characters";
                    break;
                case 1:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = "";
                    break;
                case 2:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[e.RowIndex].Distance.RangeToString();
                    break;
                case 3:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[e.RowIndex].Velocity.RangeToString();
                    break;
                case 4:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[e.RowIndex].Accel.RangeToString();
                    break;
                case 5:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[e.RowIndex].Decel.RangeToString();
                    break;
                case 6:
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Format("% of {0} amp configured Current Limit", theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit.Value);
                    break;
            }
        }

        #endregion

        #region Mode setup fault handlers

        /// <summary>
        /// The combo follows the checkbox. The drive setting is written only while the checkbox
        /// itself is enabled, so a change made to a disabled checkbox leaves the fault setting
        /// untouched.
        /// </summary>
        private void checkBoxLimitSwitchPositive_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboBoxLimitSwitchPositive.Enabled = this.checkBoxLimitSwitchPositive.Checked;
            if (this.checkBoxLimitSwitchPositive.Enabled) theDrive_.Drive.FaultSettings.PositiveLimitSwitchFaultEnabled.Value = checkBoxLimitSwitchPositive.Checked;
        }

        private void checkBoxLimitSwitchNegative_CheckedChanged(object sender, System.EventArgs e)
        {
            comboBoxLimitSwitchNegative.Enabled = checkBoxLimitSwitchNegative.Checked;
            if (this.checkBoxLimitSwitchNegative.Enabled) theDrive_.Drive.FaultSettings.NegativeLimitSwitchFaultEnabled.Value = checkBoxLimitSwitchNegative.Checked;
        }

        /// <summary>
        /// Unlike the limit switch handlers, this one and the EStop handler always write the
        /// checkbox state to FaultSettings.
        /// </summary>
        private void checkBoxFaultPositionError_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboBoxFaultPositionError.Enabled = this.checkBoxFaultPositionError.Checked;
            theDrive_.Drive.FaultSettings.PositionErrorFaultEnabled.Value = this.checkBoxFaultPositionError.Checked;
        }

        private void checkBoxEStop_CheckedChanged(object sender, System.EventArgs e)
        {
            comboBoxEStop.Enabled = checkBoxEStop.Checked;
            theDrive_.Drive.FaultSettings.EStopFaultEnabled.Value = checkBoxEStop.Checked;
        }

        #endregion

        #region Mode setup sequence handlers

        private void dataGridViewModeSetupPositions_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires for both checking and unchecking, so the work is done only on the
        /// radio button that became checked.
        /// </summary>
        private void radioButtonDigitalInputControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDigitalInputControlled.Checked)
            {
                this.groupBoxSoftwareControlledSequence.Enabled = false;
                this.groupBoxDigitalInputControlledSequence.Enabled = true;
                // Run after the mode switch, while the software radio is unchecked, so every step
                // box gets SystemColors.Control and none is highlighted.
                this.SelectTextBoxSequence(-1);

                bool host = false;
                // Passing false hands control away from the host, the opposite of the
                // software-controlled path, which sets HostInControl to true.
                this.SwitchDriveToStandaloneOperation(host);

                // Rows are made read-only so positions can't be edited while digital inputs drive
                // the sequence.
                foreach (DataGridViewRow dataGridViewRow in dataGridViewModeSetupPositions.Rows)
                {
                    dataGridViewRow.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// The mirror of the digital-input handler. It enables the software sequence group, gives
        /// control to the host and makes the grid rows editable again.
        /// </summary>
        private void radioButtonSoftwareControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                this.groupBoxSoftwareControlledSequence.Enabled = true;
                this.groupBoxDigitalInputControlledSequence.Enabled = false;

                this.userControlLEDStartMotion.UpdateImage(false);

                // force to the ethernet for host control
                theDrive_.MotionManager.HostInControl = true;

                foreach (DataGridViewRow dataGridViewRow in dataGridViewModeSetupPositions.Rows)
                {
                    dataGridViewRow.ReadOnly = false;
                }

                // hide all of them
                this.SelectTextBoxSequence(-1);

                this.ShowMotionManager();
            }
        }

        private void checkBoxSequencerContinuous_CheckedChanged(object sender, System.EventArgs e)
        {
            theDrive_.Drive.MotionSequencer.Continuous = checkBoxSequencerContinuous.Checked;
        }

        /// <summary>
        /// which is 0-based: 3 highlights textBoxSequence04. Any value outside 0 to 15, such as -1,
        /// highlights none.
        /// </summary>
        private void SelectTextBoxSequence(int which)
        {
            // selected sequence or -1 for none 0-based

            Color colorStepSelected = Color.CornflowerBlue;
            Color colorStep = this.radioButtonSoftwareControlled.Checked ? Color.White : SystemColors.Control;
            textBoxSequence01.BackColor = (which == 0) ? colorStepSelected : colorStep;
            textBoxSequence02.BackColor = (which == 1) ? colorStepSelected : colorStep;
            textBoxSequence03.BackColor = (which == 2) ? colorStepSelected : colorStep;
            textBoxSequence04.BackColor = (which == 3) ? colorStepSelected : colorStep;
            textBoxSequence05.BackColor = (which == 4) ? colorStepSelected : colorStep;
            textBoxSequence06.BackColor = (which == 5) ? colorStepSelected : colorStep;
            textBoxSequence07.BackColor = (which == 6) ? colorStepSelected : colorStep;
            textBoxSequence08.BackColor = (which == 7) ? colorStepSelected : colorStep;
            textBoxSequence09.BackColor = (which == 8) ? colorStepSelected : colorStep;
            textBoxSequence10.BackColor = (which == 9) ? colorStepSelected : colorStep;
            textBoxSequence11.BackColor = (which == 10) ? colorStepSelected : colorStep;
            textBoxSequence12.BackColor = (which == 11) ? colorStepSelected : colorStep;
            textBoxSequence13.BackColor = (which == 12) ? colorStepSelected : colorStep;
            textBoxSequence14.BackColor = (which == 13) ? colorStepSelected : colorStep;
            textBoxSequence15.BackColor = (which == 14) ? colorStepSelected : colorStep;
            textBoxSequence16.BackColor = (which == 15) ? colorStepSelected : colorStep;
        }

        /// <summary>
        /// Only ticks the Motion Manager checkbox when a drive is connected. Offline, the checkbox
        /// keeps its current state.
        /// </summary>
        private void tabPageModeSetup_Enter(object sender, System.EventArgs e)
        {
            if (ACSCommAPI.Instance.DriveConnected)
            {
                this.checkBoxModeSetupMotionManager.Checked = true;
            }

        }

        private void toolStripMenuItemAddToTest_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;

                // addToSequence receives the 0-based grid row index, not the record's 1-based Num.
                addToSequence(currentRowIndex);
            }
        }

        #endregion

        #region Mode setup handlers

        private void dataGridViewModeSetupPositions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove an existing event-handler, if present, to avoid 
            // adding multiple handlers when the editing control is reused.
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                cb.SelectedIndexChanged -=
                     new EventHandler(cb_SelectedIndexChanged);

                // Add the event handler. 
                cb.SelectedIndexChanged +=
                    new EventHandler(cb_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// The combo's SelectedIndex is cast straight to MoveType, so the order of the combo items
        /// has to follow the order of the enum values.
        /// </summary>
        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridViewModeSetupPositions.CurrentRow;

            if (row != null)
            {
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;

                if (cb != null)
                {
                    theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[row.Index].Type = (MoveType)cb.SelectedIndex;
                }

                // Only the edited row is re-enforced and re-validated here. Whole-list changes
                // such as row moves and paste use the plural versions.
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
                UpdateMainTabsEnabled();
            }
        }

        private void buttonModeSetupRowMoveUp_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int row = dataGridViewModeSetupPositions.CurrentRow.Index;
                this.modeSetupRowMove(row, row - 1);
            }
        }

        private void buttonModeSetupRowMoveDown_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int row = dataGridViewModeSetupPositions.CurrentRow.Index;
                this.modeSetupRowMove(row, row + 1);
            }
        }

        /// <summary>
        /// The swap and the selection both move to indexB, so the moved record stays selected. The
        /// buttons, limits, validation, grid and MS LEDs are then refreshed for its new position.
        /// </summary>
        private void modeSetupRowMove(int indexA, int indexB)
        {
            if (this.isDriveModeIndexed() && dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int numberOfPositions = dataGridViewModeSetupPositions.CurrentRow.Index;
                if ((UInt32)numberOfPositions <= theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords)
                {
                    swap(indexA, indexB);
                    dataGridViewModeSetupPositions_SelectRow(indexB);
                    updateModeSelectIndexedButtons();
                    EnforceMotionLimitsForProfiles();
                    ValidateMotionProfiles();
                    dataGridViewModeSetupPositions.Refresh();
                    this.setMSLEDsForCurrentRow();
                }
            }
        }

        /// <summary>
        /// Copy works only in indexed mode. Refreshing the buttons afterwards is what enables
        /// paste, since paste is enabled once _modeSetupClipboard is set.
        /// </summary>
        private void buttonModeSetupRowCopy_Click(object sender, System.EventArgs e)
        {
            if (this.isDriveModeIndexed() && dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;
                _modeSetupClipboard = new ModeSetupRecord(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[currentRowIndex]);
                this.updateModeSelectIndexedButtons();
            }
        }

        private void buttonModeSetupRowPaste_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;

                ModeSetupRecord dest = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[currentRowIndex];
                // Num is taken from the destination row's position, not from the clipboard, so the
                // record numbering stays tied to row order.
                dest.Num = (uint)(currentRowIndex + 1);
                dest.Label = _modeSetupClipboard.Label;
                dest.Type = _modeSetupClipboard.Type;
                dest.Distance.Value = _modeSetupClipboard.Distance.Value;
                dest.Velocity.Value = _modeSetupClipboard.Velocity.Value;
                dest.Accel.Value = _modeSetupClipboard.Accel.Value;
                dest.Decel.Value = _modeSetupClipboard.Decel.Value;
                dest.ForcePercent.Value = _modeSetupClipboard.ForcePercent.Value;
            }

            // Enforcement, validation and the refresh run even when no row is selected.
            EnforceMotionLimitsForProfiles();
            ValidateMotionProfiles();
            dataGridViewModeSetupPositions.Refresh();
        }

        private void buttonModeSetupRowCut_Click(object sender, System.EventArgs e)
        {
            DataGridView dataGridView = dataGridViewModeSetupPositions;

            if (dataGridView.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
                return;
            }

            // The row's contents go to the clipboard before the row is reset, so a later paste
            // restores what was cut.
            _modeSetupClipboard = new ModeSetupRecord(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[dataGridView.CurrentRow.Index]);

            ModeSetupRecord msr = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[dataGridView.CurrentRow.Index];
            msr.Label = new StringParameter();
            msr.Type = MoveType.None;
            msr.Distance.Value = 0.0m;
            msr.Velocity.Value = 0.0m;
            msr.Accel.Value = 0.0m;
            msr.Decel.Value = 0.0m;
            // The cleared row gets the defaults: empty label, MoveType.None, zero motion values
            // and force at 100 percent.
            msr.ForcePercent.Value = 100;

            dataGridView.Refresh();
        }

        private void buttonModeSetupWriteToFlash_Click(object sender, EventArgs e)
        {
           writeCurrentSettingsToDriveFlash();
        }

        private void toolStripMenuItemExecuteMove_Click(object sender, System.EventArgs e)
        {
            // The menu item shares the execute button's handler, so both behave the same way.
            this.buttonModeSetupExecuteMove_Click(sender, e);
        }

        private void handleMotionManagerTeach()
        {
            // The teach handler is called with null sender and args, so it must not depend on
            // either.
            buttonModeSetupTeach_Click(null, null);
        }

        #endregion
        #endregion
    }
}
