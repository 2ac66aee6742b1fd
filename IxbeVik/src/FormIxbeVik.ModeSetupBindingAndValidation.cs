/*
 * Runs the mode setup tab of the main form for indexed drive mode. It binds the grid to the
 * drive's list of position records and clamps each record's distance, velocity, accel, decel and
 * force into the configured limits. It then colors the cells to mark zero values as invalid, or
 * grays them out for move types that take no motion values. Four LED controls show the current row
 * index as a 4-bit number; when software control is selected, clicking an LED flips its bit and
 * selects the matching row. UpdateMainTabsEnabled enables the configuration tabs one after
 * another, stopping after the tab that NextTabNeedingAttention returns, and sets toolbar buttons
 * from the drive connection state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ACSCommLink;
using Dotnetrix.Controls;
using CustomControls;
using Fenlenex.ACSModel;
using Fenlenex.Units;
using MoveType = ACSCommLink.ACSCommAPI.MoveType;

namespace IxbeVik
{
    public partial class FormIxbeVik
    {
        /// <summary>
        /// On success only the text before the first carriage return is kept and its double quotes
        /// are removed, then it is shown as "label:    value\r"; on failure the raw response text
        /// is shown unchanged. Example: label "Pos" with response "\"1.25\"\r\n" gives "Pos:
        /// 1.25\r".
        /// </summary>
        private void displayMessageFromController(string label, ACSCommandResponse cmdResponse)
        {
            if (cmdResponse.WasSuccessful())
            {
                // Split always returns at least one element, so element 0 exists even when the
                // response has no carriage return.
                string[] firstLineOfResponse = cmdResponse.Response.Split('\r');
                string resp = firstLineOfResponse[0];

                resp = resp.Replace("\"", "");

                displayMessageFromController(String.Format("{0}:    {1}\r", label, resp));
            }
            else
            {
                displayMessageFromController(cmdResponse.Response);
            }
        }

        /// <summary>
        /// Uses the same "label:    value\r" layout as the success path of the overload above, for
        /// values that did not come from a command response.
        /// </summary>
        private void displayMessageFromController(string label, string value)
        {
            displayMessageFromController(String.Format("{0}:    {1}\r", label, value));
        }

        
        /// <summary>
        /// The tabs form a chain in a fixed order: Drive, Actuator, Motor, Mode, I/O, Fault,
        /// Safety, Home, ModeSetup. The tab equal to tabPageNext stays enabled, and every tab after
        /// it is disabled with that tab's tooltip. Example: if tabPageMotor is next, Actuator and
        /// Motor stay enabled, while Mode through ModeSetup are disabled with the Motor message. If
        /// no tab matches, every tab is enabled with an empty tooltip.
        /// </summary>
        private void UpdateMainTabsEnabled()
        {
            TabPageEX markedTab;
            // markedTab comes back through the out parameter and is passed to
            // MarkTabNeedingAttention for every tab page, so the marking is refreshed on every
            // call.
            TabPageEX tabPageNext = NextTabNeedingAttention(out markedTab);

            foreach (TabPageEX t in tabControlTMI.TabPages)
            {
                MarkTabNeedingAttention(t, markedTab);
            }

            bool enabled = true;
            string tooltip_text = "";

            // enabled is tested first on each step, so once one tab in the chain fails, later
            // matches cannot change the tooltip that was chosen.
            if (enabled && tabPageDrive == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when connected to Drive.";
            }
            tabPageActuator.Enabled = enabled;
            tabPageActuator.ToolTipText = tooltip_text;

            if (enabled && tabPageActuator == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when Actuator configuration is complete.";
            }
            tabPageMotor.Enabled = enabled;
            tabPageMotor.ToolTipText = tooltip_text;

            if (enabled && tabPageMotor == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when Motor configuration is complete.";
            }
            tabPageMode.Enabled = enabled;
            tabPageMode.ToolTipText = tooltip_text;

            if (enabled && tabPageMode == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when Mode configuration is complete.";
            }
            tabPageIO.Enabled = enabled;
            tabPageIO.ToolTipText = tooltip_text;

            if (enabled && tabPageIO == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when I/O configuration is complete.";
            }
            tabPageFault.Enabled = enabled;
            tabPageFault.ToolTipText = tooltip_text;

            if (enabled && tabPageFault == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when Fault configuration is complete.";
            }
            tabPageSafetyLimits.Enabled = enabled;
            tabPageSafetyLimits.ToolTipText = tooltip_text;

            if (enabled && tabPageSafetyLimits == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when Safety configuration is complete.";
            }
            tabPageHome.Enabled = enabled;
            tabPageHome.ToolTipText = tooltip_text;

            if (enabled && tabPageHome == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when the Home configuration and Homing is complete.";
            }
            // The Home toolbar button shares the ModeSetup tab's state, so it is enabled only when
            // no step up to and including Home is the next tab.
            toolStripButtonHome.Enabled = enabled;
            tabPageModeSetup.Enabled = enabled;
            tabPageModeSetup.ToolTipText = tooltip_text;

            if (enabled && tabPageModeSetup == tabPageNext)
            {
                enabled = false;
                tooltip_text = "This tab will be enabled when ModeSetup configuration is complete.";
            }


            // These buttons depend only on whether the drive is connected, not on the tab chain
            // above.
            bool isConnected = DriveActuatorMotorAssembly.Instance.DriveConnected();
            toolStripButtonDriveRestoreFromFlash.Enabled = isConnected;
            toolStripButtonDriveFlashWrite.Enabled = isConnected;
            toolStripButtonAnalogIO.Enabled = isConnected;
            toolStripButtonDigitalIO.Enabled = isConnected;

            toolStripButtonFaultHistory.Enabled = false;
            toolStripButtonDriveStatus.Enabled = isConnected;
            toolStripButtonMotionManager.Enabled = isConnected;
            UpdateServoMotorTunable();
            toolStripMenuItemWriteToDriveFlash.Enabled = isConnected;
            toolStripMenuItemRestoreFromFlash.Enabled = isConnected;
            toolStripMenuItemRestoreDriveToFactorySettings.Enabled = isConnected;
            toolStripButtonDriveFlashWrite.ToolTipText = "Write Current Settings to Drive Flash";

            // Motion is allowed only when both the actuator tab and the motor tab report as
            // configured.
            DriveActuatorMotorAssembly.Instance.MotionManager.MotionEnabled = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
        }

        /// <summary>
        /// Shows the zero-based current row index as bits: MS1 is bit 0, MS2 bit 1, MS3 bit 2, MS4
        /// bit 3. Example: row index 5 (header "6") turns on MS1 and MS3 and turns off MS2 and MS4.
        /// Only the low four bits are shown, and nothing changes when there is no current row.
        /// </summary>
        private void setMSLEDsForCurrentRow()
        {
            if (this.dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int indexLimit2 = this.dataGridViewModeSetupPositions.CurrentRow.Index;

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
            // Does the reverse of setMSLEDsForCurrentRow by adding up the bit weights of the LEDs
            // that are lit. Example: MS2 and MS3 lit gives 2 + 4 = 6, which selects row index 6
            // (header "7"). An LED that is hidden counts as off because isLEDOn also checks
            // Visible.
            int indexLimit2 = 0;

            indexLimit2 += isLEDOn(pictureBoxModeSetupMS1) ? (0x01) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS2) ? (0x02) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS3) ? (0x04) : (0x00);
            indexLimit2 += isLEDOn(pictureBoxModeSetupMS4) ? (0x08) : (0x00);

            // The selection is ignored when the index is past the last row or points at a hidden
            // row, so the LEDs can show a pattern that selects no row.
            this.dataGridViewModeSetupPositions_SelectRow(indexLimit2);
        }

        /// <summary>
        /// Each of the four LED click handlers works only when software control is selected;
        /// otherwise the click is ignored and the LEDs keep their state.
        /// </summary>
        private void _pictureBoxModeSetupMS1_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(pictureBoxModeSetupMS1);
                updateSelectedRowForMSLEDs();
            }
        }

        private void _pictureBoxModeSetupMS2_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(pictureBoxModeSetupMS2);
                updateSelectedRowForMSLEDs();
            }
        }

        private void _pictureBoxModeSetupMS3_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(this.pictureBoxModeSetupMS3);
                updateSelectedRowForMSLEDs();
            }
        }

        private void _pictureBoxModeSetupMS4_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonSoftwareControlled.Checked)
            {
                toggleLED(this.pictureBoxModeSetupMS4);
                updateSelectedRowForMSLEDs();
            }
        }

        /// <summary>
        /// A hidden LED reads as off, so toggling it always sets it to On. Refresh repaints the
        /// form so the new state shows before the row selection changes.
        /// </summary>
        private void toggleLED(UserControlLED led)
        {
            led.UpdateImage(!isLEDOn(led));
            this.Refresh();
        }

        private static bool isLEDOn(UserControlLED led)
        {
            // Both conditions must hold: a hidden LED never counts as lit, whatever its State.
            return led.Visible && (led.State == UserControlLED.LEDState.On);
        }

        /// <summary>
        /// Does nothing unless the drive is in indexed mode. Setting DataSource to null before
        /// assigning the record list makes the grid drop its old rows and bind again. After
        /// binding, it numbers the rows, hides unsupported rows, clamps and validates values,
        /// relabels the unit columns, and syncs the LEDs with the selection.
        /// </summary>
        private void InitializeModeSetupBindData()
        {
            if (isDriveModeIndexed())
            {
                int numberOfPositions = (int)DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords;

                this.dataGridViewModeSetupPositions.DataSource = null;
                this.dataGridViewModeSetupPositions.DataSource = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords;

                // Row headers count from 1, so each header equals the row index plus one, while
                // the LED and row-selection code use the zero-based index.
                UInt32 rowHeaderCount = 1u;
                foreach (DataGridViewRow dgvr in dataGridViewModeSetupPositions.Rows)
                {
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
                // The record list can hold more records than the drive supports. The
                // post-increment compares each header number before it advances. Example: with
                // numberOfPositions 8 and 16 records, rows with headers 1 to 8 are shown and rows
                // 9 to 16 are hidden.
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

                showHideModeSetupMSControls(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration);

                // Switches to software control, so the LED click handlers respond right after
                // binding.
                this.radioButtonSoftwareControlled.Checked = true;

                // With no current row, the selection is taken from the LED states; otherwise the
                // LEDs are set from the selected row.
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

        /// <summary>
        /// Relabels columns 2 to 5 with the abbreviations of the current user units for distance,
        /// velocity and acceleration. This assumes the column order fixed by the bound record type.
        /// The column check skips relabeling when the grid has no columns yet, but the analog
        /// position controls are updated either way.
        /// </summary>
        private void ModeSetupHandleUnitsChange()
        {
            if (dataGridViewModeSetupPositions.Columns.Count > 0)
            {
                // NOTE: note the colums are configured in generic class ModeSetupRecord not this class

                // position column is #2
                UserDistanceMeasurement positionUnits = new UserDistanceMeasurement();
                string posTitle = positionUnits.UnitsAbbreviation();
                string positionHeader = String.Format("Position     ({0})", posTitle);
                dataGridViewModeSetupPositions.Columns[2].HeaderText = positionHeader;

                // velocity column is #3
                UserVelocityMeasurement velocityUnits = new UserVelocityMeasurement();
                string velTitle = velocityUnits.UnitsAbbreviation();
                string velocityHeader = String.Format("Velocity ({0})", velTitle);
                dataGridViewModeSetupPositions.Columns[3].HeaderText = velocityHeader;

                // accel, decel columns are #4, #5
                UserAccelerationMeasurement accelUnits = new UserAccelerationMeasurement();
                string accelDecelTitle = accelUnits.UnitsAbbreviation();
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

        /// <summary>
        /// Acts only in indexed mode. The motion manager is shown only when the drive is connected
        /// and the box is checked; in every other case it is hidden. The indexed buttons are
        /// refreshed afterward in both cases.
        /// </summary>
        private void _checkBoxModeSetupMotionManager_Click(object sender, System.EventArgs e)
        {
            if (this.isDriveModeIndexed())
            {
                if (DriveActuatorMotorAssembly.Instance.DriveConnected() && this.checkBoxModeSetupMotionManager.Checked)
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

        /// <summary>
        /// Shows the motion manager form, aligns its top with this form, and places it against this
        /// form's right edge. It refreshes the manager's status so its buttons match the current
        /// state, then brings it to the front.
        /// </summary>
        private void ShowMotionManager()
        {
            // NOTE: this is MOTION manager does not really have a public SHOW so use call directly
            this._formMotionManager.Show();

            // reposition MM
            this._formMotionManager.Top = this.Top;
            // Using this form's Right as the manager's Left places the manager directly beside the
            // main window, with no overlap.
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

        /// <summary>
        /// First passes the range of motion and the maximum velocity and accel to the record list,
        /// then clamps each of the first numberOfModeSetupRecords records. Records in hidden rows
        /// beyond that count are not clamped here.
        /// </summary>
        private void EnforceMotionLimitsForProfiles()
        {
            SafetyAndMotionSettings sm = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings;

            // enforce and bound values
            DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.UpdateMotionLimits(DriveActuatorMotorAssembly.Instance.RangeOfMotion, sm.MotionLimits.MaximumVelocity, sm.MotionLimits.MaximumAccel);

            for (int i = 0; i < (int)DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords; i++)
            {
                EnforceMotionLimitsForProfile(i);
            }
        }

        /// <summary>
        /// Clamps the value into the range [Min, Max]. Example: Min 0, Max 100, Value 120 gives
        /// 100; Value -5 gives 0. If Min were above Max, the result would be Min.
        /// </summary>
        private void boundValue(IMeasurement msmt)
        {
            msmt.Value = Math.Max(msmt.Min, Math.Min(msmt.Value, msmt.Max));
        }

        /// <summary>
        /// Clamps one record through boundedValue, called as (lower, value, upper). Distance is
        /// held to the actuator's range of motion; velocity, accel and decel are held between 0 and
        /// their configured maximums; force percent is held between 10 and 100. The comment below
        /// explains the force bounds in terms of i2t.
        /// </summary>
        private void EnforceMotionLimitsForProfile(int index)
        {
            ModeSetupRecord modeSetupRecord = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[index];
            DataGridViewRow dataGridViewRow = dataGridViewModeSetupPositions.Rows[index];

            SafetyAndMotionSettings sm = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings;

            // NOTE: the sequencer can make demands other than the normal limits
            //       we therefore maintain the UI bounds to programmed limits
            //       in the case of position, velocity, accel

            // adjust position to range of motion
            modeSetupRecord.Distance.Value = boundedValue(DriveActuatorMotorAssembly.Instance.RangeOfMotion.Min, modeSetupRecord.Distance.Value, DriveActuatorMotorAssembly.Instance.RangeOfMotion.Max);

            // enforce velocity accel and decel limits
            modeSetupRecord.Velocity.Value = boundedValue(0, modeSetupRecord.Velocity.Value, sm.MotionLimits.MaximumVelocity.Value);
            modeSetupRecord.Accel.Value = boundedValue(0, modeSetupRecord.Accel.Value, sm.MotionLimits.MaximumAccel.Value);
            modeSetupRecord.Decel.Value = boundedValue(0, modeSetupRecord.Decel.Value, sm.MotionLimits.MaximumDecel.Value);

            // NOTE: for force the demand is i2t Percentage (limit of 200% by product)
            //       an axis at rest (0  or 100%) with a desired force of 100% is
            //       effectively demanding 200% because it is pulling to support a load
            modeSetupRecord.ForcePercent.Value = boundedValue(10, modeSetupRecord.ForcePercent.Value, 100);

        }

        private void ValidateMotionProfiles()
        {
            for (int i = 0; i < (int)DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords; i++)
            {
                ValidateMotionProfile(i);
            }
        }

        /// <summary>
        /// For motion move types, the position and force cells are always marked valid, while
        /// velocity, accel and decel turn pink when zero; all of these cells stay editable. For
        /// SERVOOFF and FIRMSTOP, all five value cells are grayed out and made read-only. Any other
        /// move type leaves the cell styles as they are. Example: an Absolute move with accel 0
        /// gets a pink accel cell (column 4).
        /// </summary>
        private void ValidateMotionProfile(int index)
        {

            ModeSetupRecord modeSetupRecord = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[index];
            DataGridViewRow dataGridViewRow = dataGridViewModeSetupPositions.Rows[index];

            switch (modeSetupRecord.Type)
            {
                case MoveType.NoAction:
                case MoveType.Absolute:
                case MoveType.IncrPosRotary:
                case MoveType.IncrNegRotary:
                case MoveType.Force:

                    // highlight position if is zero
                    SetCellColor(true, dataGridViewRow.Cells[2]);

                    // highlight velocity, accel, decel as cell color status
                    SetCellColor(modeSetupRecord.Velocity.Value != 0, dataGridViewRow.Cells[3]);
                    SetCellColor(modeSetupRecord.Accel.Value != 0, dataGridViewRow.Cells[4]);
                    SetCellColor(modeSetupRecord.Decel.Value != 0, dataGridViewRow.Cells[5]);

                    // force always valid
                    SetCellColor(true, dataGridViewRow.Cells[6]);

                    break;

                case MoveType.SERVOOFF:
                case MoveType.FIRMSTOP:
                    SetDisableCellColor(dataGridViewRow.Cells[2]);
                    SetDisableCellColor(dataGridViewRow.Cells[3]);
                    SetDisableCellColor(dataGridViewRow.Cells[4]);
                    SetDisableCellColor(dataGridViewRow.Cells[5]);
                    SetDisableCellColor(dataGridViewRow.Cells[6]);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Making the fore color match the gray back color hides the value. The highlight selection
        /// color keeps the value readable only while the cell is selected, and ReadOnly blocks
        /// edits.
        /// </summary>
        private void SetDisableCellColor(DataGridViewCell cell)
        {
            cell.Style.BackColor = Color.Gray;
            cell.Style.ForeColor = Color.Gray;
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
            // Uses the same rule that turns the velocity, accel and decel cells pink: a profile
            // counts as valid only when all three values are nonzero.
            return profile.Velocity.Value != 0.0m
                && profile.Accel.Value != 0.0m
                && profile.Decel.Value != 0.0m;
        }

        /// <summary>
        /// Pink marks a value that fails validation; valid cells go back to white.
        /// </summary>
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

        /// <summary>
        /// ReadOnly is set back to false, so a row whose type changes from SERVOOFF or FIRMSTOP to
        /// a motion type becomes editable again.
        /// </summary>
        private static void SetCellColor(bool isValid, DataGridViewCell cell)
        {
            cell.Style.BackColor = GetValidInvalidNumericBackgroundColor(isValid);
            cell.Style.ForeColor = Color.Black;
            cell.Style.SelectionForeColor = Color.White;
            cell.ReadOnly = false;
        }

        /// <summary>
        /// Runs for the new current row: it clamps and revalidates that row, then reruns the
        /// tab-enabling chain.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            DataGridViewRow row = (DataGridViewRow)dg.CurrentRow;

            if (row != null)
            {
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// In indexed mode a cell click moves the LEDs to the clicked row and refreshes the indexed
        /// buttons.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isDriveModeIndexed())
            {
                this.setMSLEDsForCurrentRow();
                updateModeSelectIndexedButtons();
            }
        }

        /// <summary>
        /// The row is taken from the grid's CurrentRow rather than from the event arguments, so the
        /// current row is the one clamped and revalidated.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            DataGridViewRow row = (DataGridViewRow)dg.CurrentRow;

            if (row != null)
            {
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
            }
        }

        /// <summary>
        /// Row header clicks are sent here as well, so both kinds of click sync the LEDs with the
        /// current row.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellContentClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.setMSLEDsForCurrentRow();
        }

        private void _dataGridViewModeSetupPositions_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this._dataGridViewModeSetupPositions_CellContentClick(sender, e);
        }

        /// <summary>
        /// The checks reject an index at or past the row count and any row whose column 0 cell is
        /// hidden. Example: with 8 supported positions, index 12 falls on a hidden row and nothing
        /// is selected.
        /// </summary>
        private void dataGridViewModeSetupPositions_SelectRow(int index)
        {
            if (dataGridViewModeSetupPositions.Rows != null &&
                dataGridViewModeSetupPositions.Rows.Count > 0 &&
                dataGridViewModeSetupPositions.Rows.Count > index &&
                (bool)dataGridViewModeSetupPositions[0, index].Visible) // column zero (0)
            {
                dataGridViewModeSetupPositions.Rows[index].Selected = true;
                dataGridViewModeSetupPositions.CurrentCell = dataGridViewModeSetupPositions[0, index];
            }
        }

        /// <summary>
        /// A right-click selects the clicked row before the buttons are refreshed. A click on the
        /// column header (RowIndex -1) reselects the current row instead.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.isDriveModeIndexed() && e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dataGridViewModeSetupPositions_SelectRow(e.RowIndex);
                }
                else
                {
                    dataGridViewModeSetupPositions.Rows[dataGridViewModeSetupPositions.CurrentRow.Index].Selected = true;
                }

                updateModeSelectIndexedButtons();
            }
        }

        #region Set Text Inter-thread methods
        private delegate void SetTextCallback(string str);
        #endregion
    }
}
