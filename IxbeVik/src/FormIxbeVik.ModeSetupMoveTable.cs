/*
 * Drives the mode-setup tab's table of indexed move definitions, keeping its buttons, tooltips and
 * grid rows in step with the drive's list of mode-setup records and with the motion manager's
 * state. Grid row N maps straight to record N of that list, so edits, swaps, cut, copy, paste and
 * teach change the records directly and then refresh the grid. After most changes the code reruns
 * limit enforcement and validation for the affected rows, updates the indexer configuration form
 * when it is open, and recomputes which buttons are enabled through
 * updateModeSelectIndexedButtons. The choice between software control and digital-input control
 * decides whether rows can be edited and whether the host takes control of the motion manager. The
 * copy, cut and paste handlers share a single clipboard record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Fenlenex.ACSModel;
using Fenlenex.Units;
using ACSCommLink;
using IxbeVik.Controls;
using CustomControls;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Recomputes the enable states and tooltips of the mode-setup controls from the selected
        /// grid row, the drive connection, offline mode, host control of the motion manager and the
        /// software-controlled radio button. It is called again after row moves, copies and teaches
        /// so the buttons follow the new selection.
        /// </summary>
        private void updateModeSelectIndexedButtons()
        {
            MotionManager motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
            // Reason text for disabled teach and execute buttons; it stays empty when a valid row
            // is selected, which clears those tooltips.
            string sToolTip = "";
            if ( dataGridViewModeSetupPositions.CurrentRow == null )
            {
                sToolTip = "Select a row in the Indexed Position Definitions grid.";
            }
            else
            {
                int iRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                // The grid row index is used directly as the record index, so the grid and the
                // record list must hold rows in the same order.
                if ( !DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].isValid() )
                {
                    sToolTip = "Correct invalid value in selected row.";
                }
            }
            checkBoxModeSetupMotionManager.Enabled = DriveActuatorMotorAssembly.Instance.DriveConnected();
            checkBoxModeSetupMotionManager.Checked = DriveActuatorMotorAssembly.Instance.DriveConnected() && 
                                                     _formMotionManager.Visible;

            buttonModeSetupWriteToFlash.Enabled = DriveActuatorMotorAssembly.Instance.DriveConnected();

            // Offline mode enables the move definitions even without a motion manager; otherwise
            // the host must hold control and software control must be selected.
            bool enabled = _isOfflineMode || (motionManager != null &&
                                              DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && 
                                             radioButtonSoftwareControlled.Checked);
            groupBoxMoveDefinitions.Enabled = enabled;
            // Write-to-flash, execute and teach first take the group's state here; teach and
            // execute are narrowed further below.
            buttonModeSetupWriteToFlash.Enabled = buttonModeSetupExecuteMove.Enabled = buttonModeSetupTeach.Enabled = groupBoxMoveDefinitions.Enabled;
            // These three depend only on a motion manager existing, and this replaces the
            // connection-based value given to the motion-manager checkbox above.
            buttonLaunchIndexer.Enabled = indexerConfigToolStripMenuItem.Enabled = checkBoxModeSetupMotionManager.Enabled = (motionManager != null);

            // Executing a move needs everything teaching needs plus an enabled motion manager.
            bool executeModeSetupMove = motionManager != null &&
                                                      DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl &&
                                                      radioButtonSoftwareControlled.Checked && motionManager.isEnabled;

            bool teachModeSetupMove = motionManager != null && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && 
                                       radioButtonSoftwareControlled.Checked;

            // TeachEnabled is set only when a MotionManager exists, matching the null checks used
            // above.
            if (motionManager != null)
                motionManager.TeachEnabled = teachModeSetupMove && 
                                              (dataGridViewModeSetupPositions.CurrentRow != null);

            // motionManager is dereferenced inside this block only after teachModeSetupMove has
            // already shown it is not null.
            if (teachModeSetupMove)
            {
                // With the motion manager enabled a teach stores the whole profile, otherwise only
                // the position, matching what _buttonModeSetupTeach_Click copies.
                if (motionManager.isEnabled)
                {
                    buttonModeSetupTeach.Text = "Teach Profile";
                    toolTip1.SetToolTip(buttonModeSetupTeach,
                                    "Add the current Motion Manager settings to the selected row.");
                }
                else
                {
                    buttonModeSetupTeach.Text = "Teach Position";
                    toolTip1.SetToolTip(buttonModeSetupTeach, "Add the current position to the selected row.");
                }
                // Teach also requires the motion-manager window to be visible.
                buttonModeSetupTeach.Enabled = _formMotionManager.Visible;
            }
            else
            {
                toolTip1.SetToolTip(buttonModeSetupTeach, sToolTip);
                buttonModeSetupTeach.Enabled =  false;
            }

            if ( executeModeSetupMove && (dataGridViewModeSetupPositions.CurrentRow != null))
            {
                toolTip1.SetToolTip(buttonModeSetupExecuteMove, "Execute selected move");
                // Execute is offered only if the selected record is valid;
                // UpdateMoveActuatorToControls adds the run-in-progress and drive-mode checks.
                UpdateMoveActuatorToControls(DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[dataGridViewModeSetupPositions.CurrentRow.Index].isValid());
            }
            else
            {
                toolTip1.SetToolTip(buttonModeSetupExecuteMove, sToolTip);
                UpdateMoveActuatorToControls(false);
            }

            // Paste becomes available once any record has been copied or cut into the clipboard.
            buttonModeSetupRowPaste.Enabled = (_modeSetupClipboard != null);
            buttonModeSetupRowCopy.Enabled = (dataGridViewModeSetupPositions.CurrentRow != null);
            // Move up needs a row above, so it stays disabled on the first row.
            buttonModeSetupRowMoveUp.Enabled = ((dataGridViewModeSetupPositions.CurrentRow != null) && (dataGridViewModeSetupPositions.CurrentRow.Index > 0) );
            // Move down needs a row below: with 16 records, row index 15 gives 16 < 16, which is
            // false, so the button is disabled on the last row.
            buttonModeSetupRowMoveDown.Enabled = ((dataGridViewModeSetupPositions.CurrentRow != null) &&
                                                  (( dataGridViewModeSetupPositions.CurrentRow.Index + 1 ) <
                                                  DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords));
        }

        /// <summary>
        /// Sets the execute-move button and menu item from value, host control and whether the
        /// motion sequencer is running; nothing changes unless the drive mode is indexed, pneumatic
        /// or network controlled.
        /// </summary>
        private void UpdateMoveActuatorToControls(bool value)
        {
            if (isDriveModeIndexedOrPneumatic() || isDriveModeNetworkControlled())
            {

                MotionManager motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
                //are we even allowed to run
                bool hostIsInControl = motionManager != null &&
                                       DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl &&
                                       radioButtonSoftwareControlled.Checked && motionManager.isEnabled;
                // While a sequence runs both execute controls are disabled even if the row is
                // valid, and motion-manager control is withdrawn below.
                bool isRunInProgress = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;

                buttonModeSetupExecuteMove.Enabled = !isRunInProgress && hostIsInControl 
                                                     && value;
                toolStripMenuItemExecuteMove.Enabled = !isRunInProgress && hostIsInControl
                                      && value;
                // We need to not allow the MM if Indexer is executing a move            
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed =
                            !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
            }
        }

        /// <summary>
        /// Swaps the records at two list positions, then renumbers both so each Num equals its
        /// position plus one; swapping indices 2 and 3 leaves Num 3 at index 2 and Num 4 at index
        /// 3.
        /// </summary>
        private void swap(int indexA, int indexB)
        {
            swap(DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[indexA],
                  DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[indexB]);
            // The static swap exchanged the Num values too; these lines set numbering by position
            // again, so Num never travels with the moved content.
            DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[indexA].Num = (uint)(indexA + 1);
            DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[indexB].Num = (uint)(indexB + 1);
            // The indexer configuration form shows the same records and is refreshed only when it
            // exists.
            if (_formIndexerConfig != null)
                _formIndexerConfig.UpdateAll();
        }

        /// <summary>
        /// Exchanges the contents of two records field by field while each record keeps its own
        /// Distance, Velocity, Accel, Decel and ForcePercent objects; only their Value properties
        /// move. Labels are rebuilt through the StringParameter constructor from the other record's
        /// label.
        /// </summary>
        private static void swap(ModeSetupRecord a, ModeSetupRecord b)
        {
            uint num = a.Num;
            a.Num = b.Num;
            b.Num = num;

            // The old label is held before a.Label is replaced so that b can receive it.
            StringParameter lbl = a.Label;
            a.Label = new StringParameter(b.Label);
            b.Label = new StringParameter(lbl);

            ACSCommAPI.MoveType type = a.Type;
            a.Type = b.Type;
            b.Type = type;

            decimal dist = a.Distance.Value;
            a.Distance.Value = b.Distance.Value;
            b.Distance.Value = dist;

            decimal vel = a.Velocity.Value;
            a.Velocity.Value = b.Velocity.Value;
            b.Velocity.Value = vel;

            decimal accel = a.Accel.Value;
            a.Accel.Value = b.Accel.Value;
            b.Accel.Value = accel;

            decimal decel = a.Decel.Value;
            a.Decel.Value = b.Decel.Value;
            b.Decel.Value = decel;

            decimal percent = a.ForcePercent.Value;
            a.ForcePercent.Value = b.ForcePercent.Value;
            b.ForcePercent.Value = percent;
        }

        /// <summary>
        /// Sets each cell's tooltip to the allowed input for its column, read from the drive's
        /// current range of motion and its motion and current limits, so the text follows the live
        /// settings.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any exception while building a tooltip is dropped, so formatting carries on with the
            // cell's tooltip as it was.
            try
            {
                int col = e.ColumnIndex;
                switch ( col )
                {
                    case 0:
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            "Up to 28 upper-case characters";
                        break;
                    case 1:
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            "";
                        break;
                    // The column 2 tooltip shows the actuator's range of motion.
                    case 2:
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            DriveActuatorMotorAssembly.Instance.RangeOfMotion.RangeToString();
                        break;
                    case 3:
                        // Columns 3 to 5 build a throwaway measurement with a range from zero to
                        // the configured maximum, only to use its RangeToString text.
                        UserVelocityMeasurement vel = new UserVelocityMeasurement() { Min = new decimal(0.0), Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value };
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                             vel.RangeToString();
                        break;
                    case 4:
                        UserAccelerationMeasurement accel = new UserAccelerationMeasurement() { Min = new decimal(0.0), Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value };
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            accel.RangeToString();
                        break;
                    case 5:
                        UserAccelerationMeasurement decel = new UserAccelerationMeasurement() { Min = new decimal(0.0), Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value };
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                           decel.RangeToString();
                        break;
                    case 6:
                        // The column 6 tooltip states the value as a percentage of the configured
                        // peak current limit, shown with its value and units.
                        dataGridViewModeSetupPositions.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText =
                            String.Format("% of {0} {1} configured Peak Current Limit", DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.Value, DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit.UnitsAbbreviation());
                        break;
                    // Any column beyond index 6 pops a warning box each time one of its cells is
                    // formatted.
                    default:
                        MessageBox.Show(String.Format("ModeSetupPositions_CellFormatting: Invalid column index: {0}", e.ColumnIndex), "Warning");
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// When attached to the grid's DataError event, even an empty handler keeps the grid from
        /// showing its default error dialog for bad cell values.
        /// </summary>
        private void _dataGridViewModeSetupPositions_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Switching to digital-input control disables the software sequence controls, clears the
        /// sequence highlight and makes every grid row read-only.
        /// </summary>
        private void _radioButtonDigitalInputControlled_CheckedChanged(object sender, EventArgs e)
        {
            if ( radioButtonDigitalInputControlled.Checked )
            {
                groupBoxSoftwareControlledSequence.Enabled = false;
                groupBoxDigitalInputControlledSequence.Text = "Digital Input Controlled Move";
                SelectTextBoxSequence( -1 );
                // false is passed to the standalone-operation switch when the inputs take over.
                SwitchDriveToStandaloneOperation( false );

                foreach ( DataGridViewRow row in dataGridViewModeSetupPositions.Rows )
                    row.ReadOnly = true;    // Do not allow editing profile when driven via digital I/O
            }
        }

        /// <summary>
        /// Does nothing unless tab index 8 is selected, so checking the radio button while another
        /// tab is shown leaves host control unchanged.
        /// </summary>
        private void _radioButtonSoftwareControlled_CheckedChanged(object sender, EventArgs e)
        {
            if ( tabControlTMI.SelectedIndex != 8 )
                return;

            if ( radioButtonSoftwareControlled.Checked )
            {
                groupBoxSoftwareControlledSequence.Enabled = true;
                groupBoxDigitalInputControlledSequence.Text = "Simulated Input Controlled Move";

                userControlLEDStartMotion.UpdateImage( false );
                // Taking software control hands the motion manager to the host, which
                // updateModeSelectIndexedButtons requires before it enables teach or execute.
                DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                foreach (DataGridViewRow row in dataGridViewModeSetupPositions.Rows)
                    row.ReadOnly = false;    // Allow editing profile when software controlled
                SelectTextBoxSequence( -1 );
            }
        }

        /// <summary>
        /// Click also fires when the radio button is already checked, so the motion manager window
        /// is shown either way.
        /// </summary>
        private void _radioButtonSoftwareControlled_Click(object sender, EventArgs e)
        {
            ShowMotionManager();
        }

        private void _checkBoxSequencerContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox state straight to the sequencer's Continuous flag.
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Continuous = checkBoxSequencerContinuous.Checked;
        }

        /// <summary>
        /// Highlights the sequence text box at zero-based position which among the sixteen boxes;
        /// -1, or any value outside 0 to 15, highlights none.
        /// </summary>
        private void SelectTextBoxSequence( int which )
        {
            Color cSelected    = Color.CornflowerBlue;
            // Unhighlighted boxes are white under software control and use the system control
            // colour otherwise.
            Color cNotSelected = radioButtonSoftwareControlled.Checked ?
                                    Color.White : SystemColors.Control;
            textBoxSequence01.BackColor = (which == 0) ? cSelected : cNotSelected;
            textBoxSequence02.BackColor = (which == 1) ? cSelected : cNotSelected;
            textBoxSequence03.BackColor = (which == 2) ? cSelected : cNotSelected;
            textBoxSequence04.BackColor = (which == 3) ? cSelected : cNotSelected;
            textBoxSequence05.BackColor = (which == 4) ? cSelected : cNotSelected;
            textBoxSequence06.BackColor = (which == 5) ? cSelected : cNotSelected;
            textBoxSequence07.BackColor = (which == 6) ? cSelected : cNotSelected;
            textBoxSequence08.BackColor = (which == 7) ? cSelected : cNotSelected;
            textBoxSequence09.BackColor = (which == 8) ? cSelected : cNotSelected;
            textBoxSequence10.BackColor = (which == 9) ? cSelected : cNotSelected;
            textBoxSequence11.BackColor = (which == 10) ? cSelected : cNotSelected;
            textBoxSequence12.BackColor = (which == 11) ? cSelected : cNotSelected;
            textBoxSequence13.BackColor = (which == 12) ? cSelected : cNotSelected;
            textBoxSequence14.BackColor = (which == 13) ? cSelected : cNotSelected;
            textBoxSequence15.BackColor = (which == 14) ? cSelected : cNotSelected;
            textBoxSequence16.BackColor = (which == 15) ? cSelected : cNotSelected;
        }

        /// <summary>
        /// The motion manager window opens on entering the tab only when a drive is connected.
        /// </summary>
        private void _tabPageModeSetup_Enter(object sender, EventArgs e)
        {
            if ( DriveActuatorMotorAssembly.Instance.DriveConnected() )
                ShowMotionManager();
        }

        /// <summary>
        /// Adds the selected row's index to the sequence; nothing happens when no row is selected.
        /// </summary>
        private void _toolStripMenuItemAddToTest_Click(object sender, EventArgs e)
        {
            if ( dataGridViewModeSetupPositions.CurrentRow != null )
            {
                int iIndex = dataGridViewModeSetupPositions.CurrentRow.Index;
                addToSequence(iIndex);
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so each handler is removed before it is added;
        /// without that, every edit would add another subscription and the handler would fire once
        /// more each time.
        /// </summary>
        private void _dataGridViewModeSetupPositions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cb = e.Control as ComboBox;

            if (cb != null)
            {
                // first remove event handler to keep from attaching multiple:
                cb.SelectedIndexChanged -= new EventHandler(_cb_SelectedIndexChanged);

                // now attach the event handler
                cb.SelectedIndexChanged += new EventHandler(_cb_SelectedIndexChanged);
                cb.FormattingEnabled = true;
                cb.Format -= _cb_Format;
                cb.Format += _cb_Format;
            }
        }

        /// <summary>
        /// Writes the move type chosen in the grid's combo box into the current row's record as
        /// soon as the selection changes, then reruns limit enforcement and validation for that
        /// row.
        /// </summary>
        private void _cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridViewModeSetupPositions.CurrentRow;
            if (row != null)
            {
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;
                if (cb != null)
                {
                    // A null selection leaves the record unchanged and skips every refresh step
                    // below.
                    if (cb.SelectedItem != null)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[row.Index].Type = (ACSCommAPI.MoveType)cb.SelectedItem;
                    }
                    else { return; }
                }
                // The indexer form's position-index combo box is refreshed after the record's type
                // changes.
                if (_formIndexerConfig != null) 
                    _formIndexerConfig.UpdatePositionIndexCB();
                // Limits are applied before validation, so the row is validated with the values
                // left after enforcement.
                EnforceMotionLimitsForProfile(row.Index);
                ValidateMotionProfile(row.Index);
                UpdateMainTabsEnabled();
            }
        }

        /// <summary>
        /// Moves the cell selection one column left or right within the current row, staying on the
        /// same cell at the first or last column.
        /// </summary>
        private void _dataGridViewModeSetupPositions_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridViewCell c = dataGridViewModeSetupPositions.CurrentCell;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    // The current cell is deselected first so that only one cell stays selected.
                    c.Selected = false;
                    if (c.ColumnIndex > 0)
                        dataGridViewModeSetupPositions.Rows[c.RowIndex].Cells[c.ColumnIndex - 1].Selected = true;
                    else
                        dataGridViewModeSetupPositions.Rows[c.RowIndex].Cells[c.ColumnIndex].Selected = true;
                    break;
                case Keys.Right:
                    c.Selected = false;
                    // An exception here is ignored, which can leave no cell selected.
                    try
                    {
                        if (c.ColumnIndex < (dataGridViewModeSetupPositions.ColumnCount - 1))
                            dataGridViewModeSetupPositions.Rows[c.RowIndex].Cells[c.ColumnIndex + 1].Selected = true;
                        else
                            dataGridViewModeSetupPositions.Rows[c.RowIndex].Cells[c.ColumnIndex].Selected = true;
                    }
                    catch { }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves the current row up one place; the button is enabled only when a row above exists.
        /// </summary>
        private void _buttonModeSetupRowMoveUp_Click(object sender, EventArgs e)
        {
            if ( dataGridViewModeSetupPositions.CurrentRow != null )
            {
                int iSelectFromRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                modeSetupRowMove( iSelectFromRow, iSelectFromRow - 1);
            }
        }

        /// <summary>
        /// Moves the current row down one place; the button is enabled only when a row below
        /// exists.
        /// </summary>
        private void _buttonModeSetupRowMoveDown_Click(object sender, EventArgs e)
        {
            if ( dataGridViewModeSetupPositions.CurrentRow != null )
            {
                int iSelectFromRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                modeSetupRowMove( iSelectFromRow, iSelectFromRow + 1 );
            }
        }

        /// <summary>
        /// Swaps the records at indexA and indexB, selects the moved row at its new place and
        /// reruns the refresh steps; it acts only in indexed, pneumatic or network-controlled drive
        /// modes.
        /// </summary>
        private void modeSetupRowMove(int indexA, int indexB)
        {
            if ( isDriveModeIndexedOrPneumatic() || isDriveModeNetworkControlled() )
            {
                if ( ( dataGridViewModeSetupPositions.CurrentRow != null ) &&
                     ( dataGridViewModeSetupPositions.CurrentRow.Index <= DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords ) )
                {
                    swap(indexA, indexB);
                    // The selection moves with the row before the buttons are updated, so move up
                    // and move down are judged from the row's new position.
                    dataGridViewModeSetupPositions_SelectRow(indexB);
                    updateModeSelectIndexedButtons();
                    // Limits and validation run for all rows because two rows changed.
                    EnforceMotionLimitsForProfiles();
                    ValidateMotionProfiles();
                    dataGridViewModeSetupPositions.Refresh();
                    setMSLEDsForCurrentRow();
                }
            }
        }

        /// <summary>
        /// Stores a new record built from the current row in the shared clipboard; it acts only in
        /// indexed, pneumatic or network-controlled modes.
        /// </summary>
        private void _buttonModeSetupRowCopy_Click(object sender, EventArgs e)
        {
            if ( isDriveModeIndexedOrPneumatic() || isDriveModeNetworkControlled() )
            {
                if ( dataGridViewModeSetupPositions.CurrentRow != null )
                {
                    int iRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                    _modeSetupClipboard = new ModeSetupRecord(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow] );

                    // Updating the buttons enables Paste now that the clipboard holds a record.
                    updateModeSelectIndexedButtons();

                }
            }
        }

        /// <summary>
        /// Overwrites the current row's record with the clipboard's values, gives it a number from
        /// its own position and then selects the next row.
        /// </summary>
        private void _buttonModeSetupRowPaste_Click(object sender, EventArgs e)
        {
            if ( dataGridViewModeSetupPositions.CurrentRow != null )
            {
                int iRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                ModeSetupRecord r = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow];

                // Num comes from the target position, so pasting into row index 4 gives Num 5
                // whatever row the clipboard came from.
                r.Num   = (uint)( iRow + 1 );
                r.Label = _modeSetupClipboard.Label;
                r.Type  = _modeSetupClipboard.Type;
                r.Distance.Value = _modeSetupClipboard.Distance.Value;
                r.Velocity.Value = _modeSetupClipboard.Velocity.Value;
                r.Accel.Value    = _modeSetupClipboard.Accel.Value;
                r.Decel.Value    = _modeSetupClipboard.Decel.Value;
                r.ForcePercent.Value = _modeSetupClipboard.ForcePercent.Value;

                advanceToNextRow();
            }
            // These refresh steps run even when no row was selected.
            if (_formIndexerConfig != null)
                _formIndexerConfig.UpdateAll();
            EnforceMotionLimitsForProfiles();
            ValidateMotionProfiles();
            dataGridViewModeSetupPositions.Refresh();
        }

        /// <summary>
        /// Cut copies the row to the clipboard, then resets it to an empty label, NotConfigured type,
        /// zeros, and 100 force percent.
        /// </summary>
        private void _buttonModeSetupRowCut_Click(object sender, EventArgs e)
        {
            CustomDataGridView cdgv = dataGridViewModeSetupPositions;
            if (cdgv.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
            }
            else
            {
                // The record is stored in the clipboard before the row is reset, so Paste can
                // restore the values the row held before the cut.
                _modeSetupClipboard = new ModeSetupRecord(DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index]);

                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Label = new StringParameter();
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Type = ACSCommAPI.MoveType.NotConfigured;
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Distance.Value = new decimal( 0.0 );
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Velocity.Value = new decimal(0.0);
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Accel.Value = new decimal(0.0);
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].Decel.Value = new decimal(0.0);
                DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[cdgv.CurrentRow.Index].ForcePercent.Value = new decimal(100);
                cdgv.Refresh();
            }
        }

        /// <summary>
        /// Opens a chart of the selected move's profile, calculated both as trapezoidal and as
        /// triangular from the same acceleration, deceleration, velocity and stroke.
        /// </summary>
        private void _buttonModeSetupRowViewProfile_Click(object sender, EventArgs e)
        {
            if ( isDriveModeIndexedOrPneumatic() || isDriveModeNetworkControlled() )
            {
                if ( dataGridViewModeSetupPositions.CurrentRow != null )
                {
                    int iRow = dataGridViewModeSetupPositions.CurrentRow.Index;
                    
                    FormModeProfileView formModeProfileView = new FormModeProfileView();
                    IxdaTra.ProfileCalculationTrapezoidal trapIn = new IxdaTra.ProfileCalculationTrapezoidal();
                    IxdaTra.ProfileCalculationTriangular triIn = new IxdaTra.ProfileCalculationTriangular();
                    trapIn.SetAccel(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Accel.Value
                        ));
                    trapIn.SetDecel(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Decel.Value
                        ));
                    trapIn.SetConstV(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Velocity.Value
                        ));
                    // Stroke is the distance still to travel from the actuator's actual position:
                    // a row distance of 50 with the actuator at 20 gives 30, and a row distance
                    // behind the actuator gives a negative stroke.
                    trapIn.SetStroke(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Distance.Value -
                            DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.Value
                        ));
                    triIn.SetAccel(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Accel.Value
                        ));
                    triIn.SetDecel(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Decel.Value
                        ));
                    triIn.SetConstV(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Velocity.Value
                        ));
                    triIn.SetStroke(Convert.ToDouble(
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow].Distance.Value -
                            DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.Value
                        ));

                    // The chart starts at the actuator's actual position, so start plus stroke
                    // lands on the row's distance.
                    formModeProfileView.MotionProfileView.StartingPositionX = Convert.ToDouble(
                            DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.Value
                            );

                    // The view gets a new list holding only this one pair of profiles.
                    formModeProfileView.MotionProfileView.Profiles = new List<IxdaTra.ProfileCalc>();
                    formModeProfileView.MotionProfileView.Profiles.Add( new IxdaTra.ProfileCalc()
                    {
                        TriProf = triIn,
                        TrapProf = trapIn
                    }
                    );
                    formModeProfileView.Refresh();
                    // Show returns at once without waiting for the window to close.
                    formModeProfileView.Show();
                }
            }
        }

        private void _buttonModeSetupWriteToFlash_Click(object sender, EventArgs e)
        {
            writeCurrentSettingsToDriveFlash();
        }

        /// <summary>
        /// The menu item reuses the execute button's click handler.
        /// </summary>
        private void _toolStripMenuItemExecuteMove_Click(object sender, EventArgs e)
        {
            buttonModeSetupExecuteMove_Click(sender, e);
        }

        /// <summary>
        /// Enables the motion-manager toolbar button when control is allowed, the host is in
        /// control and motion is enabled; the MotionManagerTest setting enables it regardless.
        /// </summary>
        private void handleMotionManagerStateChange()
        {
            toolStripButtonMotionManager.Enabled =
                ( DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed && 
                DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && 
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionEnabled ) ||
                IxbeVik.Properties.Settings.Default.MotionManagerTest;
            UpdateServoMotorTunable();
        }

        /// <summary>
        /// Routes a teach request to the same handler as the Teach button; that handler does not
        /// read its sender or event arguments, so nulls are passed.
        /// </summary>
        private void handleMotionManagerTeach()
        {
            _buttonModeSetupTeach_Click(null, null);
        }

        /// <summary>
        /// Writes the motion manager's state into the selected row: always the actual position, and
        /// under software control with an enabled motion manager also velocity, acceleration,
        /// deceleration and force percent.
        /// </summary>
        private void _buttonModeSetupTeach_Click(object sender, EventArgs e)
        {
            MotionManager motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
            CustomDataGridView cdgv = dataGridViewModeSetupPositions;
            if ( cdgv.CurrentRow == null )
            {
                MessageBox.Show( "No row selected in Indexed Position Definitions grid" );
            }
            else
            {
                int iRow = cdgv.CurrentRow.Index;
                ModeSetupRecord r = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[iRow];
                // Only a row that is already valid asks for confirmation; an invalid row is
                // overwritten without a prompt, and answering No leaves a valid row unchanged.
                if ( r.isValid() 
                     && (MessageBox.Show( "Overwrite existing move definition?", "Teach", 
                                          MessageBoxButtons.YesNo ) != DialogResult.Yes) )
                { return; }

                // The type is reset to NotConfigured, so a taught row still needs a move type before
                // it is valid.
                r.Type = ACSCommAPI.MoveType.NotConfigured;
                r.Distance.Value = motionManager.ActualPosition.Value;
                //We only get to teach for host in control and mm enabled (TeachEnabled blocks it)
                if ( (radioButtonSoftwareControlled.Checked) && (motionManager.isEnabled) )
                    {
                        // New measurement objects replace the record's velocity, acceleration and
                        // deceleration, while force percent is set through its Value.
                        r.Velocity = new UserVelocityMeasurement(
                            motionManager.RequestedVelocity );
                        r.Accel = new UserAccelerationMeasurement(
                            motionManager.Acceleration);
                        r.Decel = new UserAccelerationMeasurement(
                            motionManager.Deceleration);
                        r.ForcePercent.Value = motionManager.ForcePercent.Value;

                        EnforceMotionLimitsForProfile( cdgv.CurrentRow.Index );
                    }
                // Validation runs for the taught row before advanceToNextRow moves CurrentRow, so
                // it checks the row just written.
                ValidateMotionProfile( cdgv.CurrentRow.Index );

                updateModeSelectIndexedButtons();

                advanceToNextRow();

                // EndEdit commits any open cell edit before the grid is redrawn.
                cdgv.EndEdit();
                cdgv.Refresh();
            }
        }
        
        /// <summary>
        /// Selects the row after the current one and stays put on the last row: with 16 records,
        /// index 14 moves to 15 and index 15 stays. CurrentRow must not be null.
        /// </summary>
        private void advanceToNextRow()
        {
            int iRow = dataGridViewModeSetupPositions.CurrentRow.Index;
            if (iRow < DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords - 1)
            {
                dataGridViewModeSetupPositions_SelectRow(iRow + 1);
                // The LEDs are updated only in indexed or pneumatic mode, not in
                // network-controlled mode.
                if ( isDriveModeIndexedOrPneumatic() )
                {
                    setMSLEDsForCurrentRow();
                }
            }
        }
    }
}
