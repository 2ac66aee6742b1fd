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

        private void textBoxSequence16_TextChanged(object sender, System.EventArgs e)
        {
            setSequenceN((uint)16, textBoxSequence16.Text);
        }

        #endregion

        #region Mode setup indexed positions

        /// <summary>
        /// A hidden LED is also switched off, so its image never shows a stale lit state when it
        /// becomes visible again.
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
            // Each MS LED is one bit of the zero-based row index. Four positions need two bits,
            // eight need three and sixteen need four. With fewer than four positions every MS LED
            // is hidden.
            showHideMSLED(numPositions >= 4, pictureBoxModeSetupMS1, labelModeSetupMS1);
            showHideMSLED(numPositions >= 4, pictureBoxModeSetupMS2, labelModeSetupMS2);
            showHideMSLED(numPositions >= 8, pictureBoxModeSetupMS3, labelModeSetupMS3);
            showHideMSLED(numPositions >= 16, pictureBoxModeSetupMS4, labelModeSetupMS4);
        }

        private void setMSLEDsForCurrentRow()
        {
            if (this.dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int indexLimit2 = this.dataGridViewModeSetupPositions.CurrentRow.Index;

                // The zero-based row index is shown in binary on the LEDs. For example, row index
                // 5 (0b0101, header "6") lights MS1 and MS3 and leaves MS2 and MS4 off.
                this.pictureBoxModeSetupMS1.UpdateImage((indexLimit2 & 0x01) != 0);
                this.pictureBoxModeSetupMS2.UpdateImage((indexLimit2 & 0x02) != 0);
                this.pictureBoxModeSetupMS3.UpdateImage((indexLimit2 & 0x04) != 0);
                this.pictureBoxModeSetupMS4.UpdateImage((indexLimit2 & 0x08) != 0);
            }
        }

        // NOTE: 
        // This at the moment implies TEcircuit boards have MS inputs. If they did not
        //       then this code easily changes to just set the selected row to the low position of list.
        //       It works both ways now! 
        private void updateSelectedRowForMSLEDs()
        {
            int indexLimit2 = 0;

            // This builds the zero-based row index back from the LEDs. A hidden LED reads as off,
            // so with four positions only MS1 and MS2 count and the result stays within 0..3.
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS1) ? (0x01) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS2) ? (0x02) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS3) ? (0x04) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS4) ? (0x08) : (0x00);

            // The index is only applied if that row exists and is visible. Otherwise the current
            // selection is left as it is.
            this.dataGridViewModeSetupPositions_SelectRow(indexLimit2);
        }

        private void pictureBoxModeSetupMS1_Click(object sender, System.EventArgs e)
        {
            // The LEDs can be toggled by hand only under software control. Under digital input
            // control they must not steer the row selection.
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(pictureBoxModeSetupMS1);
                updateSelectedRowForMSLEDs();
            }
        }

        private void pictureBoxModeSetupMS2_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(pictureBoxModeSetupMS2);
                updateSelectedRowForMSLEDs();
            }
        }

        private void pictureBoxModeSetupMS3_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(this.pictureBoxModeSetupMS3);
                updateSelectedRowForMSLEDs();
            }
        }

        private void pictureBoxModeSetupMS4_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(this.pictureBoxModeSetupMS4);
                updateSelectedRowForMSLEDs();
            }
        }

        private void toggleLED(UserControlLED led)
        {
            led.UpdateImage(!isLEDOn(led));
            // The form is repainted at once so the LED change shows before the row selection
            // moves.
            this.Refresh();
        }

        private static bool isLEDOn(UserControlLED led)
        {
            // An invisible LED always counts as off, whatever state it last held.
            return led.Visible && (led.State == UserControlLED.LEDState.led_on);
        }

        private void InitializeModeSetupBindData()
        {
            if (isDriveModeIndexed())
            {
                int numberOfPositions = (int)theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords;

                // Clearing the DataSource first makes the grid rebind even when the same list
                // instance is assigned again.
                this.dataGridViewModeSetupPositions.DataSource = null;
                this.dataGridViewModeSetupPositions.DataSource = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords;

                UInt32 rowHeaderCount = 1u;
                foreach (DataGridViewRow dgvr in dataGridViewModeSetupPositions.Rows)
                {
                    // Row headers are 1-based, so the first record shows "1" while its index is 0.
                    dgvr.HeaderCell.Value = rowHeaderCount.ToString();
                    rowHeaderCount++;
                }

                // derived values
                UpdateSequenceListFromModel();

                // flow control
                updateSequenceControls();

                // NOTE: set current cell to null to avoid stale amounts on row deletes
                //       when deleting a row that is not the last, the next item becomes
                //       an odd amount because it is pushing the value that is still in 
                //       the "hidden" old rows - this is minor bug in the IHM, but annoying!
                if (this.dataGridViewModeSetupPositions.CurrentCell != null &&
                    this.dataGridViewModeSetupPositions.CurrentCell.RowIndex >= numberOfPositions)
                {
                    // set current cell to null
                    dataGridViewModeSetupPositions.CurrentCell = null;
                }

                // hide some rows
                rowHeaderCount = 1u;
                foreach (DataGridViewRow dgvr in dataGridViewModeSetupPositions.Rows)
                {
                    // hide row not supported by smart actuator
                    if ((UInt32)rowHeaderCount++ > numberOfPositions)
                    {
                        dgvr.Visible = false;
                    }
                    else
                    {
                        dgvr.Visible = true;
                    }

                }

                // within range of motion
                EnforceMotionLimitsForProfiles();

                // show valid/invalid motion profiles
                ValidateMotionProfiles();

                // enable/disable buttons
                updateModeSelectIndexedButtons();

                // show measurement column headers in correct dimensions
                ModeSetupHandleUnitsChange();

                // This must run before the LEDs are read or set below. isLEDOn treats hidden LEDs
                // as off, so the visible set decides which bits count.
                showHideModeSetupMSControls(numberOfPositions);

                // If this changes the checked state, the CheckedChanged handler runs. It puts the
                // host in control, makes rows editable and shows the Motion Manager.
                this.radioButtonSoftwareControlled.Checked = true;

                // With no current row, the row is chosen from the LED pattern. Otherwise the LEDs
                // are updated to match the row that is already current.
                if (this.dataGridViewModeSetupPositions.CurrentRow == null)
                {
                    this.updateSelectedRowForMSLEDs();
                }
                else
                {
                    this.setMSLEDsForCurrentRow();
                }
            }
        }

        private void ModeSetupHandleUnitsChange()
        {
            // The header texts need the columns to exist, which they only do after the DataSource
            // has been bound.
            if (dataGridViewModeSetupPositions.Columns.Count > 0)
            {
                // NOTE: note the colums are configured in generic class ModeSetupRecord not this class

                // position column is #2
                UserDistanceMeasurement tmp = new UserDistanceMeasurement();
                string posTitle = tmp.UnitsAbbreviation();
                string positionHeader = String.Format("Position     ({0})", posTitle);
                // The column indices 2..5 must match the column order produced by ModeSetupRecord.
                // Every Cells[n] access in this region relies on that same layout.
                dataGridViewModeSetupPositions.Columns[2].HeaderText = positionHeader;

                // velocity column is #3
                UserVelocityMeasurement tmp2 = new UserVelocityMeasurement();
                string velTitle = tmp2.UnitsAbbreviation();
                string velocityHeader = String.Format("Velocity ({0})", velTitle);
                dataGridViewModeSetupPositions.Columns[3].HeaderText = velocityHeader;

                // accel, decel columns are #4, #5
                UserAccelerationMeasurement tmp3 = new UserAccelerationMeasurement();
                string accelDecelTitle = tmp3.UnitsAbbreviation();
                string accelHeader = String.Format("Accel ({0})", accelDecelTitle);
                string decelHeader = String.Format("Decel ({0})", accelDecelTitle);
                dataGridViewModeSetupPositions.Columns[4].HeaderText = accelHeader;
                dataGridViewModeSetupPositions.Columns[5].HeaderText = decelHeader;

                // refresh 
                dataGridViewModeSetupPositions.Refresh();
            }

            // only update one time
            UpdateModeSetupAnalogPositionControls();
        }

        private void checkBoxModeSetupMotionManager_Click(object sender, System.EventArgs e)
        {
            if (this.isDriveModeIndexed())
            {
                // The Motion Manager is shown only while a drive is connected and the box is
                // checked. In every other case it is hidden.
                if (ACSCommAPI.Instance.DriveConnected && this.checkBoxModeSetupMotionManager.Checked)
                {
                    ShowMotionManager();
                }
                else
                {
                    // NOTE: this is MOTION manager does not really have a public HIDE so use call directly
                    this._formMotionManager.Hide();
                }

                updateModeSelectIndexedButtons();
            }
        }

        private void ShowMotionManager()
        {
            // NOTE: this is MOTION manager does not really have a public SHOW so use call directly
            this._formMotionManager.Show();

            // reposition MM
            this._formMotionManager.Top = this.Top;
            // The Motion Manager is docked against the right edge of this form, aligned with its
            // top edge.
            this._formMotionManager.Left = this.Right;

            // reset to alter button state
            this._formMotionManager.updateStatus();

            // force to top
            this._formMotionManager.BringToFront();
        }

        private void HideMotionManager()
        {
            // NOTE: this is MOTION manager does not really have a public HIDE so use call directly
            this._formMotionManager.Hide();

            // reset to alter button state
            this._formMotionManager.updateStatus();
        }

        private void EnforceMotionLimitsForProfiles()
        {
            // The list limits are updated first, then every active record is clamped to them.
            // Records beyond numberOfModeSetupRecords are left unchanged.
            SafetyAndMotionSettings sm = theDrive_.Drive.SafetyAndMotionSettings;

            // enforce and bound values
            theDrive_.Drive.ModeSetupRecordList.UpdateMotionLimits(theDrive_.RangeOfMotion, sm.MotionLimits.MaximumVelocity, sm.MotionLimits.MaximumAccel);

            for (int i = 0; i < (int)theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords; i++)
            {
                EnforceMotionLimitsForProfile(i);
            }
        }

        private void boundValue(IMeasurement msmt)
        {
            // This clamps to [Min, Max]. For example, with Min 0, Max 100 and Value 120 the result
            // is 100, and with Value -5 it is 0.
            msmt.Value = Math.Max(msmt.Min, Math.Min(msmt.Value, msmt.Max));
        }

        private void EnforceMotionLimitsForProfile(int index)
        {
            ModeSetupRecord modeSetupRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];
            DataGridViewRow dataGridViewRow = dataGridViewModeSetupPositions.Rows[index];

            SafetyAndMotionSettings sm = theDrive_.Drive.SafetyAndMotionSettings;

            // NOTE: the sequencer can make demands other than the normal limits
            //       we therefore maintain the UI bounds to programmed limits
            //       in the case of position, velocity, accel

            // adjust position to range of motion
            modeSetupRecord.Distance.Value = boundedValue(theDrive_.RangeOfMotion.Min, modeSetupRecord.Distance.Value, theDrive_.RangeOfMotion.Max);

            // enforce velocity accel and decel limits
            modeSetupRecord.Velocity.Value = boundedValue(0, modeSetupRecord.Velocity.Value, sm.MotionLimits.MaximumVelocity.Value);
            // The lower bound of 0 rejects negative values but still allows zero. Zero is then
            // flagged as invalid by ValidateMotionProfile.
            modeSetupRecord.Accel.Value = boundedValue(0, modeSetupRecord.Accel.Value, sm.MotionLimits.MaximumAccel.Value);
            modeSetupRecord.Decel.Value = boundedValue(0, modeSetupRecord.Decel.Value, sm.MotionLimits.MaximumDecel.Value);

            // NOTE: for force the demand is i2t Percentage (limit of 200% by product)
            //       an axis at rest (0  or 100%) with a desired force of 100% is
            //       effectively demanding 200% because it is pulling to support a load
            modeSetupRecord.ForcePercent.Value = boundedValue(10, modeSetupRecord.ForcePercent.Value, (decimal)pollTimerPollInterval);

        }

        private void ValidateMotionProfiles()
        {
            for (int i = 0; i < (int)theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords; i++)
            {
                ValidateMotionProfile(i);
            }
        }

        private void ValidateMotionProfile(int index)
        {

            ModeSetupRecord modeSetupRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[index];
            DataGridViewRow dataGridViewRow = dataGridViewModeSetupPositions.Rows[index];

            switch (modeSetupRecord.Type)
            {
                case MoveType.None:
                case MoveType.ACSShortestPointToPoint:
                case MoveType.ACSClockwiseForwardPointToPoint:
                case MoveType.ACSCounterClockwiseReversePointToPoint:
                case MoveType.ACSProfiledTorque:

                    // highlight position if is zero
                    SetCellColor(true, dataGridViewRow.Cells[2]);

                    // highlight velocity, accel, decel as cell color status
                    SetCellColor(modeSetupRecord.Velocity.Value != 0, dataGridViewRow.Cells[3]);
                    SetCellColor(modeSetupRecord.Accel.Value != 0, dataGridViewRow.Cells[4]);
                    SetCellColor(modeSetupRecord.Decel.Value != 0, dataGridViewRow.Cells[5]);

                    // force always valid
                    SetCellColor(true, dataGridViewRow.Cells[6]);

                    break;

                // Free run and immediate stop use none of the row's parameters. Their cells are
                // greyed out and made read-only, and gray text on a gray background hides the
                // stored values.
                case MoveType.ACSFreeRun:
                case MoveType.ACSImmediateStop:
                    SetDisableCellColor(dataGridViewRow.Cells[2]);
                    SetDisableCellColor(dataGridViewRow.Cells[3]);
                    SetDisableCellColor(dataGridViewRow.Cells[4]);
                    SetDisableCellColor(dataGridViewRow.Cells[5]);
                    SetDisableCellColor(dataGridViewRow.Cells[6]);
                    break;
                default:
                    // Any other move type leaves the cell styles exactly as they were before.
                    return;
            }
        }

        private void SetDisableCellColor(DataGridViewCell cell)
        {
            cell.Style.BackColor = Color.Gray;
            cell.Style.ForeColor = Color.Gray;
            // The selection text colour stays visible even though the normal text blends into the
            // gray background.
            cell.Style.SelectionForeColor = SystemColors.Highlight;
            cell.ReadOnly = true;
        }

        /// <summary>
        /// Any invalid motion profile parameters?
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        private bool isMotionProfileValid(ModeSetupRecord profile)
        {
            // This is the same zero test that ValidateMotionProfile uses to colour the cells. A
            // row is valid only if velocity, accel and decel are all nonzero.
            return profile.Velocity.Value != 0.0m
                && profile.Accel.Value != 0.0m
                && profile.Decel.Value != 0.0m;
        }

        private static Color GetValidInvalidNumericBackgroundColor(bool isValid)
        {
            if (!isValid)
            {
                return Color.Pink;
            }
            else
            {
                return Color.White;
            }
        }

        private static void SetCellColor(bool isValid, DataGridViewCell cell)
        {
            cell.Style.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
            cell.Style.ForeColor = Color.Black;
            cell.Style.SelectionForeColor = Color.White;
            // The cell is made editable again here. This undoes the read-only state if the row's
            // move type changed from free run or stop.
            cell.ReadOnly = false;
        }

        private void dataGridViewModeSetupPositions_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            DataGridViewRow row = (DataGridViewRow)dg.CurrentRow;

            if (row != null)
            {
                // Limits are applied before validation so the colours match the clamped values.
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
                UpdateMainTabsEnabled();
            }
        }

        private void dataGridViewModeSetupPositions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isDriveModeIndexed())
            {
                this.setMSLEDsForCurrentRow();
                updateModeSelectIndexedButtons();
            }
        }

        private void dataGridViewModeSetupPositions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            DataGridViewRow row = (DataGridViewRow)dg.CurrentRow;

            if (row != null)
            {
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
            }
        }

        private void dataGridViewModeSetupPositions_CellContentClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.setMSLEDsForCurrentRow();
        }

        private void dataGridViewModeSetupPositions_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row header click is handled the same way as a cell content click, so the LEDs
            // follow the clicked row.
            this.dataGridViewModeSetupPositions_CellContentClick(sender, e);
        }

        private void dataGridViewModeSetupPositions_SelectRow(int index)
        {
            // The row index must lie inside the grid and the row must be visible. Hidden rows,
            // beyond the drive's position count, can never become current.
            if (dataGridViewModeSetupPositions.Rows != null &&
                dataGridViewModeSetupPositions.Rows.Count > 0 &&
                dataGridViewModeSetupPositions.Rows.Count > index &&
                (bool)dataGridViewModeSetupPositions[0, index].Visible) // column zero (0)
            {
                dataGridViewModeSetupPositions.Rows[index].Selected = true;
                dataGridViewModeSetupPositions.CurrentCell = dataGridViewModeSetupPositions[0, index];
            }
        }

        private void dataGridViewModeSetupPositions_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.isDriveModeIndexed() && e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewModeSetupPositions_SelectRow(e.RowIndex);
                }
                else
                {
                    // A right click on the column header row gives a RowIndex of -1. In that case
                    // the current row is reselected, which requires a current row to exist.
                    dataGridViewModeSetupPositions.Rows[dataGridViewModeSetupPositions.CurrentRow.Index].Selected = true;
                }

                updateModeSelectIndexedButtons();
            }
        }

        private void updateModeSelectIndexedButtons()
        {
            string toolTipString = "";

            // don't let user teach/execute move without a valid motion profile
            if (dataGridViewModeSetupPositions.CurrentRow == null)
            {
                toolTipString = "Select a row in the Indexed Position Definitions grid.";
            }
            else
            {
                int i = dataGridViewModeSetupPositions.CurrentRow.Index;
                ModeSetupRecord modeSetupRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[i];
                if (!modeSetupRecord.isValid())
                {
                    toolTipString = "Correct invalid value in selected row.";
                }
            }

            checkBoxModeSetupMotionManager.Enabled = ACSCommAPI.Instance.DriveConnected;
            this.buttonModeSetupWriteToFlash.Enabled = ACSCommAPI.Instance.DriveConnected;

            MotionManager mm = theDrive_.MotionManager;
            // The && binds tighter than ||. Move definitions can therefore always be edited
            // offline, but online only while the host is in control.
            groupBoxMoveDefinitions.Enabled = _isOffline || mm != null && mm.HostInControl;

            // test enabled if motion manager enabled
            bool isMoveEnabled = (mm != null && mm.HostInControl && mm.isEnabled);
            bool isTeachEnabled = (mm != null && mm.HostInControl);

            // set this before use - derived value
            mm.TeachEnabled = isTeachEnabled && dataGridViewModeSetupPositions.CurrentRow != null;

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

            // Execute needs the drive enabled under host control and a selected row.
            // UpdateMoveActuatorToControls then also requires that row to be valid.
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
            // Move up is disabled on the first row. Move down is disabled on the last active row,
            // so a swap never reaches a hidden record.
            buttonModeSetupRowMoveUp.Enabled = dataGridViewModeSetupPositions.CurrentRow != null && dataGridViewModeSetupPositions.CurrentRow.Index > 0;
            buttonModeSetupRowMoveDown.Enabled = dataGridViewModeSetupPositions.CurrentRow != null && dataGridViewModeSetupPositions.CurrentRow.Index + 1 < (int)theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords;

        }

        private void UpdateMoveActuatorToControls(bool value)
        {
            if (isDriveModeIndexed())
            {
                MotionManager mm = theDrive_.MotionManager;
                bool isMoveEnabled = (mm != null && mm.HostInControl && mm.isEnabled);
                bool theRunInProgress = theDrive_.Drive.MotionSequencer.RunInProgress;

                // While a sequencer run is in progress, executing a move and Motion Manager
                // control are both blocked, whatever the enable state.
                this.buttonModeSetupExecuteMove.Enabled = theRunInProgress ? false : isMoveEnabled;
                this.toolStripMenuItemExecuteMove.Enabled = theRunInProgress ? false : isMoveEnabled;
                theDrive_.MotionManager.MotionManagerControlAllowed = !theDrive_.Drive.MotionSequencer.RunInProgress;
            }
        }

        private void swap(int indexA, int indexB)
        {
            swap(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexA], theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexB]);
            // Num is reset to position + 1 after the swap, because the record swap also exchanged
            // the Num values.
            theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexA].Num = (UInt32)(indexA + 1);
            theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[indexB].Num = (UInt32)(indexB + 1);
        }

        /// <summary>
        /// Num, Label, Type and ForcePercent are exchanged as references or values. Distance,
        /// Velocity, Accel and Decel swap only their Value, so each record keeps its own
        /// measurement objects and their limits.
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

        private void dataGridViewModeSetupPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    // The 28 character limit is only shown here as a hint. This handler does not
                    // enforce it.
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
                    // The force column is a percentage of the configured current limit. For
                    // example, 50 with a 4 amp limit means 2 amps.
                    dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Format("% of {0} amp configured Current Limit", theDrive_.Drive.SafetyAndMotionSettings.CurrentLimits.CurrentLimit.Value);
                    break;
            }
        }

        #endregion

        #region Mode setup fault handlers

        private void checkBoxLimitSwitchPositive_CheckedChanged(object sender, System.EventArgs e)
        {
            // The option combo box is enabled only while its fault checkbox is checked.
            this.comboBoxLimitSwitchPositive.Enabled = this.checkBoxLimitSwitchPositive.Checked;
            if (this.checkBoxLimitSwitchPositive.Enabled) theDrive_.Drive.FaultSettings.PositiveLimitSwitchFaultEnabled.Value = checkBoxLimitSwitchPositive.Checked;
        }

        private void checkBoxLimitSwitchNegative_CheckedChanged(object sender, System.EventArgs e)
        {
            comboBoxLimitSwitchNegative.Enabled = checkBoxLimitSwitchNegative.Checked;
            if (this.checkBoxLimitSwitchNegative.Enabled) theDrive_.Drive.FaultSettings.NegativeLimitSwitchFaultEnabled.Value = checkBoxLimitSwitchNegative.Checked;
        }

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

        private void radioButtonDigitalInputControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDigitalInputControlled.Checked)
            {
                this.groupBoxSoftwareControlledSequence.Enabled = false;
                this.groupBoxDigitalInputControlledSequence.Enabled = true;
                // -1 clears the highlight on every sequence step.
                this.SelectTextBoxSequence(-1);

                bool host = false;
                // This passes control to the drive's inputs. The rows are made read-only so the
                // grid cannot be edited while the drive runs on its own.
                this.SwitchDriveToStandaloneOperation(host);

                foreach (DataGridViewRow dataGridViewRow in dataGridViewModeSetupPositions.Rows)
                {
                    dataGridViewRow.ReadOnly = true;
                }
            }
        }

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

        private void SelectTextBoxSequence(int which)
        {
            // selected sequence or -1 for none 0-based

            Color colorStepSelected = Color.CornflowerBlue;
            // Steps show a white background only under software control. Otherwise they use the
            // disabled control colour.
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

        private void tabPageModeSetup_Enter(object sender, System.EventArgs e)
        {
            if (ACSCommAPI.Instance.DriveConnected)
            {
                // Checking the box here only sets its state. The Motion Manager itself is shown
                // through the checkbox Click handler.
                this.checkBoxModeSetupMotionManager.Checked = true;
            }

        }

        private void toolStripMenuItemAddToTest_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;

                // The zero-based row index is passed to addToSequence as is.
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
                // The editing ComboBox is reused between edits. Removing the handler before adding
                // it keeps exactly one subscription.
                cb.SelectedIndexChanged -=
                     new EventHandler(cb_SelectedIndexChanged);

                // Add the event handler. 
                cb.SelectedIndexChanged +=
                    new EventHandler(cb_SelectedIndexChanged);
            }
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridViewModeSetupPositions.CurrentRow;

            if (row != null)
            {
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;

                if (cb != null)
                {
                    // SelectedIndex is cast straight to MoveType, so the combo items must be
                    // listed in MoveType value order.
                    theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[row.Index].Type = (MoveType)cb.SelectedIndex;
                }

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
                // modeSetupRowMove swaps the two records and then selects the destination row, so
                // the selection follows the moved row.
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

        private void buttonModeSetupRowCopy_Click(object sender, System.EventArgs e)
        {
            if (this.isDriveModeIndexed() && dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;
                // A copy is stored in the clipboard, so later edits to the row do not change what
                // will be pasted.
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
                // Num comes from the destination row's position, not from the clipboard, so the
                // numbering stays 1..n.
                dest.Num = (uint)(currentRowIndex + 1);
                dest.Label = _modeSetupClipboard.Label;
                dest.Type = _modeSetupClipboard.Type;
                dest.Distance.Value = _modeSetupClipboard.Distance.Value;
                dest.Velocity.Value = _modeSetupClipboard.Velocity.Value;
                dest.Accel.Value = _modeSetupClipboard.Accel.Value;
                dest.Decel.Value = _modeSetupClipboard.Decel.Value;
                dest.ForcePercent = _modeSetupClipboard.ForcePercent;
            }

            // Limits are enforced again after pasting, since the clipboard may hold values from a
            // row with different bounds.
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

            // The row is copied to the clipboard before it is cleared. The row then becomes a move
            // of type None with zero motion values.
            _modeSetupClipboard = new ModeSetupRecord(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[dataGridView.CurrentRow.Index]);

            ModeSetupRecord msr = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[dataGridView.CurrentRow.Index];
            msr.Label = new StringParameter();
            msr.Type = MoveType.None;
            msr.Distance.Value = 0.0m;
            msr.Velocity.Value = 0.0m;
            msr.Accel.Value = 0.0m;
            msr.Decel.Value = 0.0m;
            msr.ForcePercent.Value = pollTimerPollInterval;

            dataGridView.Refresh();
        }

        private void buttonModeSetupWriteToFlash_Click(object sender, EventArgs e)
        {
           writeCurrentSettingsToDriveFlash();
        }

        private void toolStripMenuItemExecuteMove_Click(object sender, System.EventArgs e)
        {
            this.buttonModeSetupExecuteMove_Click(sender, e);
        }

        private void handleMotionManagerTeach()
        {
            // The teach button handler is reused with null sender and args, so it must not read
            // either of them.
            buttonModeSetupTeach_Click(null, null);
        }

        #endregion
        #endregion
    }
}
