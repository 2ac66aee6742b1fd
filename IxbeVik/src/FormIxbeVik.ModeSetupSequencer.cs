/*
 * Drives the mode-setup tab of the main form: switching monitor-only mode between host and analog
 * hardware control, the drive message log, the 16 sequence text boxes and their play, step, pause
 * and stop buttons, and the position-select indicator LEDs. Sequence slots live in the model's
 * MotionSequencer.SequenceList as 0-based record indexes with -1 meaning skip. The boxes show them
 * 1-based, and each edit goes through setSequenceN, which writes the slot and then rewrites every
 * box from the model. Starting a move goes through RunNext, which arms a poll-timer countdown
 * (_MoveStartTimer) before asking the sequencer for the next slot. updateSequenceControls
 * recomputes button enablement after each of these actions. The two monitor-only check boxes are
 * kept in step, and both set the same DriveActuatorMotorAssembly flags.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;

using Fenlenex.ACSModel;

using Fenlenex.Application;

using IxdaTra;

using CustomControls;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Enters or leaves monitor-only mode from the first check box and mirrors the state into
        /// the Ethernet check box and monitorOnlyMode. Setting the twin box raises its
        /// CheckedChanged only when its value actually changes, so the mirror handler below also
        /// runs its body when the user clicks here.
        /// </summary>
        private void _checkBoxMonitorOnly_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxMonitorOnlyEthernet.Checked = monitorOnlyMode = checkBoxMonitorOnly.Checked;
            // When entering monitor-only with a connected drive in analog mode while the host
            // holds control, giving up host control may cause motion, so the user must confirm. In
            // every other case && stops before MessageBox.Show and no prompt appears.
            if (checkBoxMonitorOnly.Checked)
            {
                // the switch from Host to Analog Position controlled hardware control, now that we have servo is ok
                if ((DriveActuatorMotorAssembly.Instance.DriveConnected()) &&
                    (isDriveModeAnalog()) &&
                    (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) &&
                    MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?",
                                     "Confirm OK for Motion",
                                     MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    // Cancel reverts both boxes and the flag. Clearing a box that was checked
                    // raises its CheckedChanged again, which runs the unchecked branch before this
                    // return.
                    checkBoxMonitorOnly.Checked = monitorOnlyMode = checkBoxMonitorOnlyEthernet.Checked = false;
                    return;
                }
                else
                {
                    // first time we enter monitor mode switch to analog control for the hardware enable.
                    if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                    {
                        // Host control is dropped only on the transition into monitor-only and
                        // only while a drive is connected. A repeat entry while the model flag is
                        // already set leaves HostInControl alone.
                        if (DriveActuatorMotorAssembly.Instance.DriveConnected())
                        {
                            DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = false;
                        }
                    }
                    // Clearing MotionManagerControlAllowed and then calling updateStatus lets the
                    // motion manager form reflect the withdrawn permission.
                    DriveActuatorMotorAssembly.Instance.monitorOnly = true;
                    DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = false;
                    _formMotionManager.updateStatus();
                }
            }
            else
            {
                // Leaving monitor-only restores motion manager permission first. The model flag is
                // cleared before the check below, so host control is taken back whenever the drive
                // is connected.
                DriveActuatorMotorAssembly.Instance.monitorOnly = false;
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = true;
                _formMotionManager.updateStatus();
                if (!DriveActuatorMotorAssembly.Instance.monitorOnly && DriveActuatorMotorAssembly.Instance.DriveConnected())
                {
                    DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                }
            }
            // The title bar is refreshed on every path except the cancelled prompt, which returns
            // early.
            UpdateTitleBar();
        }


        /// <summary>
        /// Ethernet-tab twin of the handler above, with the same body, driven from
        /// checkBoxMonitorOnlyEthernet. A change to one handler has to be made to both to keep the
        /// two paths alike.
        /// </summary>
        private void _checkBoxMonitorOnlyEthernet_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxMonitorOnly.Checked = monitorOnlyMode = checkBoxMonitorOnlyEthernet.Checked;
            if (checkBoxMonitorOnly.Checked)
            {
                // the switch from Host to Analog Position controlled hardware control, now that we have servo is ok
                if ((DriveActuatorMotorAssembly.Instance.DriveConnected()) &&
                    (isDriveModeAnalog()) &&
                    (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) &&
                    MessageBox.Show("Switching to Analog Position hardware control may result in motion.  OK?",
                                     "Confirm OK for Motion",
                                     MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    // Same revert as in the first handler: both boxes and the flag go back to
                    // false.
                    checkBoxMonitorOnly.Checked = monitorOnlyMode = checkBoxMonitorOnlyEthernet.Checked = false;
                    return;
                }
                else
                {
                    // first time we enter monitor mode switch to analog control for the hardware enable.
                    if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                    {
                        if (DriveActuatorMotorAssembly.Instance.DriveConnected())
                        {
                            DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = false;
                        }
                    }
                    DriveActuatorMotorAssembly.Instance.monitorOnly = true;
                    DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = false;
                    _formMotionManager.updateStatus();
                }
            }
            else
            {
                DriveActuatorMotorAssembly.Instance.monitorOnly = false;
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = true;
                _formMotionManager.updateStatus();
                if (!DriveActuatorMotorAssembly.Instance.monitorOnly && DriveActuatorMotorAssembly.Instance.DriveConnected())
                {
                    DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                }
            }
            UpdateTitleBar();

        }
        /// <summary>
        /// Empties the drive message log that displayMessageFromController appends to.
        /// </summary>
        private void clearMessagesFromController()
        {
            richTextBoxDriveInfo.Clear();
        }

        /// <summary>
        /// Appends controller text to the drive info box from any thread. Off the UI thread it
        /// calls itself again through Invoke, which blocks until the UI thread has run the append.
        /// </summary>
        private void displayMessageFromController(string str)
        {
            if (richTextBoxDriveInfo.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(displayMessageFromController);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                // Empty strings are skipped, and a disposed box is left alone.
                if ((str.Length > 0) && !richTextBoxDriveInfo.IsDisposed)
                {
                    // When the whole text is selected, as the previous call's SelectAll leaves it,
                    // assigning SelectedText plus str replaces the selection with the old text
                    // followed by str, so this is an append. Example: the box holds "A" with
                    // everything selected, and str "B" gives "AB".
                    richTextBoxDriveInfo.SelectedText += str;
                    // Reselecting everything applies the 100-pixel tab stop to all the text and
                    // leaves the selection covering it for the next append.
                    richTextBoxDriveInfo.SelectAll();
                    richTextBoxDriveInfo.SelectionTabs = new int[] { 100 };
                }
            }
        }

        /// <summary>
        /// Writes the typed name into the drive model on every keystroke and mirrors it in the
        /// window title. "X1" gives "IxbeVik - X1", and an empty name gives just "IxbeVik".
        /// </summary>
        private void _textBoxDriveName_TextChanged(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.Name.Value = this.textBoxDriveName.Text;
            if (DriveActuatorMotorAssembly.Instance.Drive.Name.Value != "")
            {
                this.Text = "IxbeVik" + " - " + DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
            }
            else
            {
                this.Text = "IxbeVik";
            }
        }

        /// <summary>
        /// Digital-input control is offered only with a live drive. The sequence group also shows
        /// for a simulated drive, as long as the mode is indexed or pneumatic.
        /// </summary>
        private void updateIndexedMoveControls()
        {
            radioButtonDigitalInputControlled.Enabled = (DriveActuatorMotorAssembly.Instance.DriveConnected());
            groupBoxDigitalInputControlledSequence.Visible = ((DriveActuatorMotorAssembly.Instance.DriveConnected() || DriveActuatorMotorAssembly.Instance.isSimulated) && (isDriveModeIndexedOrPneumatic()));
            radioButtonSoftwareControlled.Enabled = !DriveActuatorMotorAssembly.Instance.monitorOnly;

            // In monitor-only mode with a connected drive, software control is disabled and the
            // digital-input option is forced on, so the selection cannot stay on software control.
            if ((DriveActuatorMotorAssembly.Instance.monitorOnly) && (DriveActuatorMotorAssembly.Instance.DriveConnected()))
            {
                radioButtonSoftwareControlled.Enabled = false;
                radioButtonDigitalInputControlled.Checked = true;
            }
        }

        /// <summary>
        /// Reports whether the mode setup tab holds a usable configuration for the drive's current
        /// mode, and as a side step hooks the model's sequencer and IO update events.
        /// </summary>
        private bool isConfigured_tabPageModeSetup()
        {
            bool ret = false;

            // Indexed, pneumatic and network-controlled modes count as configured once any one
            // record passes isMotionProfileValid, and the scan stops at the first valid record.
            // With zero records the loop never runs and the result stays false.
            if (isDriveModeIndexedOrPneumatic() || isDriveModeNetworkControlled())
            {
                for (int ii = 0; ii < DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords; ii++)
                {
                    if (isMotionProfileValid(DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[ii]))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            else if (isDriveModeAnalog())
            {
                // Analog mode depends on the IO configuration instead. Simulated analog input can
                // only be enabled when that configuration is valid and the drive is not
                // monitor-only. Any other mode returns false.
                ret = isAnalogIOConfigurationValid();
                checkBoxSimulateAnalogInput.Enabled = (ret && !(DriveActuatorMotorAssembly.Instance.monitorOnly));
            }

            // Each subscription is made only when the model's Has...EventBeenAdded check returns
            // false, so repeated calls of this method rely on that check to avoid stacking
            // handlers.
            if (!DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.HasMotionSequencerEventBeenAdded())
            {
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.OnMotionSequencerUpdated += MotionSequencer_OnMotionSequencerUpdated;
            }
            if (!DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.HasIOConfigEventBeenAdded())
            {
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.OnIOConfigurationUpdated += IOConfiguration_OnIOConfigurationUpdated;
            }

            return (ret);
        }

        private void IOConfiguration_OnIOConfigurationUpdated()
        {

        }


        /// <summary>
        /// Sequencer changes made in the model are pushed into the sequence text boxes.
        /// </summary>
        private void MotionSequencer_OnMotionSequencerUpdated()
        {
            UpdateSequenceListFromModel();
        }

        /// <summary>
        /// On leaving the tab, the control-source radio of whichever sub-tab is showing is set back
        /// to software control unless monitor-only is active. On the index sub-tab in monitor-only
        /// mode, the radio is cleared instead.
        /// </summary>
        private void _tabPageModeSetup_Leave(object sender, EventArgs e)
        {
            if (tabControlModeSetup.SelectedTab == tabPageIndexSetup)
            {
                radioButtonSoftwareControlled.Checked = !(DriveActuatorMotorAssembly.Instance.monitorOnly);
            }

            if (tabControlModeSetup.SelectedTab == tabPageAnalogPosition)
            {
                if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                {
                    if (!radioButtonAnalogPosSoftwareControlled.Checked)
                    {
                        radioButtonAnalogPosSoftwareControlled.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the sequence boxes and the continuous check box from the model. Slot i goes to
        /// box i+1, and entries past the sixteenth box match no case in setTextBoxSequenceN, so
        /// they are not shown.
        /// </summary>
        private void UpdateSequenceListFromModel()
        {
            //Update Index Sequence Text Boxes
            for (uint i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length; i++)
            {
                // Slots hold 0-based record indexes with -1 for skip, so adding 1 gives the shown
                // number. A slot of 2 shows as "3", and -1 becomes 0, which displays as blank.
                int sequenceEntry = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i] + 1;
                setTextBoxSequenceN(i + 1, sequenceEntry);
            }

            checkBoxSequencerContinuous.Checked = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Continuous;
        }

        /// <summary>
        /// Reset clears the sequence in the model, then the boxes and button states are rebuilt
        /// from it.
        /// </summary>
        private void _buttonResetSequences_Click(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Reset();
            UpdateSequenceListFromModel();
            updateSequenceControls();
        }

        /// <summary>
        /// Adds the grid's current row to the sequence. With no current row nothing happens.
        /// </summary>
        private void _buttonAddToSequences_Click(object sender, EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow != null)
            {
                int currentRowIndex = dataGridViewModeSetupPositions.CurrentRow.Index;
                addToSequence(currentRowIndex);
                updateSequenceControls();
            }
        }

        /// <summary>
        /// Stores the grid row index, used directly as the record index, in the first free slot
        /// reported by NextUnused. A negative result means no slot is free and the sequence is left
        /// as is, though the boxes and buttons are still refreshed.
        /// </summary>
        private void addToSequence(int currentRowIndex)
        {
            ModeSetupRecord modeSetupRecord = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[currentRowIndex];
            int nextUnused = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.NextUnused();
            if (nextUnused >= 0)
            {
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[nextUnused] = currentRowIndex;
            }
            UpdateSequenceListFromModel();
            updateSequenceControls();
        }

        /// <summary>
        /// Poll-timer tick handler armed by RunNext. Each tick subtracts the timer interval from
        /// the remaining wait, so with a 2000 ms timeout and a 100 ms interval it expires on the
        /// twentieth tick.
        /// </summary>
        private void _MoveStartTimer(Object myObject, EventArgs myEventArgs)
        {
            _timeToWaitForMoveStart -= pollTimer_.Interval;
            if (_timeToWaitForMoveStart <= 0)
            {
                // The handler detaches itself before acting, so expiry is handled on one tick
                // only.
                pollTimer_.Tick -= _MoveStartTimer;

                // A run still in progress whose current position is not interruptable is treated
                // as a move that never started: it is logged and completed.
                if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress)
                {
                    if (!DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.IsInterruptable(DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.CurrPosition, DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.CurrPosition))
                    {
                        ACSCommLink.ACSLinkManager.Instance.CurrentLink().LogLine("Sequencer timed out waiting for move to start.");
                        OnMotionComplete();
                    }
                }

                // A run that has already ended is completed here as well. A run still in progress
                // at an interruptable position gets neither call.
                if (!DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress)
                {
                    OnMotionComplete();
                }
            }
        }

        private void RunNext()
        {
            // Cannot call OnMotionComplete() directly.
            // - We are called by _buttonModeSetupSequenceNext_Click() and _buttonModeSetupSequencePlay_Click(), we grab the current reference position
            //   _after_ calling RunNext(), since the next indexed move will change the abosulte location.
            // - Must detect the new move "started" before looking for it to be "done".  Someone else could be moving the drive too.
            _timeToWaitForMoveStart = Properties.Settings.Default.SequenceMoveTimeoutMs;
            // The handler is attached before the move is issued so the countdown covers the
            // start-up delay. Any earlier subscription is removed first, so only one is active.
            pollTimer_.Tick -= _MoveStartTimer;
            pollTimer_.Tick += _MoveStartTimer;
            
            // Attempt to initiate the Run
            try
            {
                // The sequencer returns the slot index it started, or a negative value. On a hit,
                // the grid row, the position-select LEDs and the matching sequence box are
                // highlighted to follow it.
                int nextSequenceListArrayIndex = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunNext();
                if (nextSequenceListArrayIndex >= 0)
                {
                    int modeSetupRecordIndex = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[nextSequenceListArrayIndex];
                    dataGridViewModeSetupPositions_SelectRow(modeSetupRecordIndex);
                    setMSLEDsForCurrentRow();
                    SelectTextBoxSequence(nextSequenceListArrayIndex); 
                }
                // While the run flag is set, the motion manager form loses control permission, and
                // it regains it once the flag is clear.
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
                updateSequenceControls();
            }
            catch (Exception ex)
            {
                // With no connected drive the failure stays silent. A drive reported in motion
                // gets a specific warning, and other errors are shown unless their text matches
                // one of the two communication failures listed.
                if (DriveActuatorMotorAssembly.Instance.DriveConnected())
                {
                    // The move itself will throw if the drive is already in  motion
                    if (ACSCommLink.ACSCommAPI.Instance.LastDriveStatus.HasFlag(ACSCommLink.ACSCommAPI.STATType.DriveInMotion))
                    {
                        MessageBox.Show("Cannot execute move while the drive is in motion", "Warning - In Motion", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
                        DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
                    }
                    else
                    {
                        //Don't pop up a window if the drive isn't communicating
                        if (!ex.Message.Contains("RUN'=>'ERR:Parameter not found") && //Device not connected
                            !ex.Message.Contains("is not functioning"))              //Object timed out
                        {
                            MessageBox.Show(string.Format("RunNext failed: {0}", ex.Message));
                        }
                    }
                }

                // Whatever the cause, the sequencer is stopped and motion manager permission is
                // recomputed, so permission follows whatever run state Stop leaves.
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
            }
            finally
            {
                // Button states are refreshed on both the success and the failure path.
                updateSequenceControls();
            }
        }

        /// <summary>
        /// Starts a run from the Play button. A current grid row is required before any settings
        /// are sent.
        /// </summary>
        private void _buttonModeSetupSequencePlay_Click(object sender, EventArgs e)
        {
            if (dataGridViewModeSetupPositions.CurrentRow == null)
            {
                MessageBox.Show("No row selected in Indexed Position Definitions grid");
            }
            else
            {
                int modeSetupRecordIndex = dataGridViewModeSetupPositions.CurrentRow.Index;
                ModeSetupRecord modeSetupRecord = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[modeSetupRecordIndex];

                try
                {
                    // Settings are sent before the motion check. A drive already in motion is
                    // turned into an exception so it reaches the same error box as a failed send.
                    DriveActuatorMotorAssembly.Instance.SendSettingsToDrive();
                    if (ACSCommLink.ACSCommAPI.Instance.LastDriveStatus.HasFlag(ACSCommLink.ACSCommAPI.STATType.DriveInMotion))
                    {
                        throw new Exception("Drive already in motion");
                    }
                    else
                    {
                        RunNext();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Run request failed: {0}", ex.Message), "ERROR");
                }

                // The motion manager form is refreshed whether or not the run started.
                this._formMotionManager.Refresh();
            }

        }

        /// <summary>
        /// Stops the model sequencer, sends STOP to the drive and cancels the move-delay timer,
        /// then refreshes the buttons and reuses the tab click handler to update the tab.
        /// </summary>
        private void _buttonModeSetupSequenceStop_Click(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.Stop();
            ACSCommLink.ACSCommAPI cmd = ACSCommLink.ACSCommAPI.Instance;
            cmd.STOP.Send();
            timerMoveDelay.Enabled = false;

            updateSequenceControls();
            tabControlTMI_Click(sender, e);
        }

        /// <summary>
        /// Pause only clears the run flag in the model; no command goes to the drive from here.
        /// </summary>
        private void _buttonModeSetupSequencePause_Click(object sender, EventArgs e)
        {
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress = false;

            updateSequenceControls();
        }

        /// <summary>
        /// Single-steps the sequence. isOK says whether the move from the current to the next
        /// position may interrupt one in progress, and the step is allowed when the drive is idle
        /// or that holds.
        /// </summary>
        private void _buttonModeSetupSequenceNext_Click(object sender, EventArgs e)
        {
            bool isOK = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.IsInterruptable(DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.CurrPosition, DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.NextPosition);

            if (!ACSCommLink.ACSCommAPI.Instance.LastDriveStatus.HasFlag(ACSCommLink.ACSCommAPI.STATType.DriveInMotion) || isOK)
            {
                // The run flag is set before RunNext, so RunNext withdraws motion manager
                // permission while it issues the step.
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress = true;

                //Failed if we don't clear the error
                DriveActuatorMotorAssembly.Instance.SendSettingsToDrive();

                RunNext();
                // For a step that cannot interrupt, the flag is cleared again after the move is
                // issued, leaving the sequencer not running after this one step.
                if (!isOK)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress = false;
                }
            }
            else
            {
                MessageBox.Show("Drive Already In Motion", "Warning - In Motion", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Recomputes sequencer button states from host control, motion manager enablement, tuning
        /// activity and the sequence contents.
        /// </summary>
        private void updateSequenceControls()
        {
            bool isEnabled = DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled;
            // Without host control or an enabled motion manager, the run flag is dropped. On
            // drives with full tuning support, any tests on the open tuning form are stopped as
            // well.
            if (!isEnabled)
            {
                //Update internal state
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress = false;
                if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Full)
                {
                    if (FormTuningFilter.InstanceReference != null)
                    {
                        FormTuningFilter.InstanceReference.StopAllRunningTestsExcept(null);
                    }
                }
            }

            bool TuningRunning = false;
            if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Full)
            {
                if (FormTuningFilter.InstanceReference != null)
                {
                    // The tuning form is told whether the sequencer may run. A running tuning test
                    // then turns off isEnabled, which disables the sequencer's motion buttons.
                    FormTuningFilter.InstanceReference.SequencerAllowed(isEnabled && !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress);
                    TuningRunning = FormTuningFilter.InstanceReference.Running;
                }
            }
            isEnabled &= !TuningRunning;

            //Add To Sequences buttons only enabled when there is a sequence to add to
            {
                // NextUnused returning -1 means every slot is taken, so adding is disabled on both
                // the button and the menu item.
                bool addEnabled = (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.NextUnused() != -1);//If there is no free sequences, disable
                buttonAddToSequences.Enabled = addEnabled;
                toolStripMenuItemAddToTest.Enabled = addEnabled;
            }

            //Edge case: Even with Reset Sequences, a run is technically still in progress until the user issues NEXT or PLAY
            bool sequencerIsReset = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.NextUnused() == 0;

            // Interruptability only counts during a run, where it decides whether Next stays
            // enabled mid-move.
            bool sequencerInProgress = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
            bool sequencerInterruptable = sequencerInProgress && DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.IsInterruptable(DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.CurrPosition, DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.NextPosition);

            // Example: with control enabled, two slots filled and no run, Reset, Play, Stop and
            // Next are on and Pause is off. During an interruptable run Play and Reset go off
            // while Pause and Next stay on. Reset ignores isEnabled, so it works without host
            // control.
            buttonResetSequences.Enabled = !sequencerIsReset && !sequencerInProgress;
            buttonModeSetupSequencePlay.Enabled = isEnabled && !sequencerIsReset && !sequencerInProgress;
            buttonModeSetupSequenceStop.Enabled = isEnabled;
            buttonModeSetupSequencePause.Enabled = isEnabled && sequencerInProgress;
            buttonModeSetupSequenceNext.Enabled = isEnabled && !sequencerIsReset && (!sequencerInProgress || sequencerInterruptable);
        }

        /// <summary>
        /// Shows a slot value in box 1 to 16. Zero or negative values display as blank, and indexes
        /// outside 1 to 16 change nothing.
        /// </summary>
        private void setTextBoxSequenceN(uint index, int val)
        {
            string str = val > 0 ? val.ToString() : "";

            switch (index)
            {
                case 1:
                    {
                        textBoxSequence01.Text = str;
                        break;
                    }
                case 2:
                    {
                        textBoxSequence02.Text = str;
                        break;
                    }
                case 3:
                    {
                        textBoxSequence03.Text = str;
                        break;
                    }
                case 4:
                    {
                        textBoxSequence04.Text = str;
                        break;
                    }
                case 5:
                    {
                        textBoxSequence05.Text = str;
                        break;
                    }
                case 6:
                    {
                        textBoxSequence06.Text = str;
                        break;
                    }
                case 7:
                    {
                        textBoxSequence07.Text = str;
                        break;

                    }
                case 8:
                    {
                        textBoxSequence08.Text = str;
                        break;
                    }
                case 9:
                    {
                        textBoxSequence09.Text = str;
                        break;
                    }
                case 10:
                    {
                        textBoxSequence10.Text = str;
                        break;
                    }
                case 11:
                    {
                        textBoxSequence11.Text = str;
                        break;
                    }
                case 12:
                    {
                        textBoxSequence12.Text = str;
                        break;
                    }
                case 13:
                    {
                        textBoxSequence13.Text = str;
                        break;

                    }
                case 14:
                    {
                        textBoxSequence14.Text = str;
                        break;
                    }
                case 15:
                    {
                        textBoxSequence15.Text = str;
                        break;
                    }
                case 16:
                    {
                        textBoxSequence16.Text = str;
                        break;
                    }
            }
        }

        ///<summary>
        /// textboxSequenceNumber is [1..n]
        /// profileNumberString is [1..m], or an empty string
        /// profileNumberString.empty() => set to -1 (skip)
        ///</summary>
        private void setSequenceN(uint textBoxSequenceNumber, string profileNumberString)
        {
            //Validate data, profileNumberString
            int profileNumber = -1; // an invalid profile number means skip
            // Any text that fails to parse, such as "abc" or "3.5", also becomes skip.
            bool result = Int32.TryParse(profileNumberString, out profileNumber);
            if (result == false) //empty string, parse failed
            {
                profileNumber = -1;// force skip
            }
            else
            {
                int numberOfModeSetupRecords = (int)DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords;

                profileNumber -= 1; //convert [1..m] to [0..m-1]
                
                // Clamping keeps the index inside the record list. With 8 records, "12" becomes 11
                // and then 7, while "0" or "-5" become 0. With no records at all, the upper clamp
                // gives -1 and the lower clamp raises it to 0.
                profileNumber = Math.Min(profileNumber, numberOfModeSetupRecords - 1);// force to upper limit bound
                profileNumber = Math.Max(profileNumber, 0); // force to lower limit bound
            }


            // The box number is 1-based, so box 1 writes slot 0. All boxes are then rewritten from
            // the model, so a clamped entry such as "12" with 8 records shows as "8" right after
            // typing.
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[textBoxSequenceNumber-1] = profileNumber;
            UpdateSequenceListFromModel();
            updateSequenceControls();
            SelectTextBoxSequence(-1);
        }

        #region Wire up textbox sequencenumbers to content
        /// <summary>
        /// Each box's TextChanged writes its own slot on every edit, box N to slot N-1.
        /// </summary>
        private void _textBoxSequence01_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(1, textBoxSequence01.Text);
        }

        private void _textBoxSequence02_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(2, textBoxSequence02.Text);
        }

        private void _textBoxSequence03_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(3, textBoxSequence03.Text);
        }

        private void _textBoxSequence04_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(4, textBoxSequence04.Text);

        }

        private void _textBoxSequence05_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(5, textBoxSequence05.Text);
        }

        private void _textBoxSequence06_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(6, textBoxSequence06.Text);
        }

        private void _textBoxSequence07_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(7, textBoxSequence07.Text);
        }

        private void _textBoxSequence08_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(8, textBoxSequence08.Text);
        }

        private void _textBoxSequence09_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(9, textBoxSequence09.Text);
        }

        private void _textBoxSequence10_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(10, textBoxSequence10.Text);

        }

        private void _textBoxSequence11_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(11, textBoxSequence11.Text);

        }

        private void _textBoxSequence12_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(12, textBoxSequence12.Text);
        }

        private void _textBoxSequence13_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(13, textBoxSequence13.Text);
        }

        private void _textBoxSequence14_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(14, textBoxSequence14.Text);
        }

        private void _textBoxSequence15_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(15, textBoxSequence15.Text);

        }

        private void _textBoxSequence16_TextChanged(object sender, EventArgs e)
        {
            setSequenceN(16, textBoxSequence16.Text);
        }
        #endregion //Wire up textbox sequencenumbers to content

        /// <summary>
        /// Hiding an LED also switches it to Off, so it does not show a stale state when shown
        /// again. The label follows the LED's visibility.
        /// </summary>
        private static void showHideMSLED(bool isVisible, UserControlLED led, Label label)
        {
            led.Visible = isVisible;
            if (!isVisible)
            {
                led.UpdateImage(UserControlLED.LEDState.Off);
            }

            label.Visible = isVisible;
        }
        /// <summary>
        /// Starts with all four position-select LEDs hidden, and indexer mode keeps them hidden.
        /// Otherwise each LED is shown when any of the eight digital inputs carries its function,
        /// whatever the pin: select 1, 2 and 3, and the fourth LED for Stop. Example: DigIn5 set to
        /// PositionSelect2, with no other assignments, shows only the second LED.
        /// </summary>
        private void showHideModeSetupMSControls(IOConfiguration iOConfiguration)
        {
            showHideMSLED(false, pictureBoxModeSetupMS1, labelModeSetupMS1);
            showHideMSLED(false, pictureBoxModeSetupMS2, labelModeSetupMS2);
            showHideMSLED(false, pictureBoxModeSetupMS3, labelModeSetupMS3);
            showHideMSLED(false, pictureBoxModeSetupMS4, labelModeSetupMS4);
            if (isDriveModeIndexer())
            {
                return;
            }

            // DigitalInputConfiguration 
            ACSCommLink.ACSCommAPI.DigitalInputConfiguration MS1 = ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionSelect1;
            ACSCommLink.ACSCommAPI.DigitalInputConfiguration MS2 = ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionSelect2;
            ACSCommLink.ACSCommAPI.DigitalInputConfiguration MS3 = ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionSelect3;
            ACSCommLink.ACSCommAPI.DigitalInputConfiguration STP = ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Stop;

            // Set show hide for each LED regardless which pin its input is mapped to.
            if (iOConfiguration.DigIn1 == MS1 || iOConfiguration.DigIn2 == MS1
                || iOConfiguration.DigIn3 == MS1 || iOConfiguration.DigIn4 == MS1
                || iOConfiguration.DigIn5 == MS1 || iOConfiguration.DigIn6 == MS1
                || iOConfiguration.DigIn7 == MS1 || iOConfiguration.DigIn8 == MS1)
            {
                showHideMSLED(true, pictureBoxModeSetupMS1, labelModeSetupMS1);
            }

            if (iOConfiguration.DigIn1 == MS2 || iOConfiguration.DigIn2 == MS2
                || iOConfiguration.DigIn3 == MS2 || iOConfiguration.DigIn4 == MS2
                || iOConfiguration.DigIn5 == MS2 || iOConfiguration.DigIn6 == MS2
                || iOConfiguration.DigIn7 == MS2 || iOConfiguration.DigIn8 == MS2)
            {
                showHideMSLED(true, pictureBoxModeSetupMS2, labelModeSetupMS2);
            }

            if (iOConfiguration.DigIn1 == MS3 || iOConfiguration.DigIn2 == MS3
                || iOConfiguration.DigIn3 == MS3 || iOConfiguration.DigIn4 == MS3
                || iOConfiguration.DigIn5 == MS3 || iOConfiguration.DigIn6 == MS3
                || iOConfiguration.DigIn7 == MS3 || iOConfiguration.DigIn8 == MS3)
            {
                showHideMSLED(true, pictureBoxModeSetupMS3, labelModeSetupMS3);
            }

            if (iOConfiguration.DigIn1 == STP || iOConfiguration.DigIn2 == STP
                || iOConfiguration.DigIn3 == STP || iOConfiguration.DigIn4 == STP
                || iOConfiguration.DigIn5 == STP || iOConfiguration.DigIn6 == STP
                || iOConfiguration.DigIn7 == STP || iOConfiguration.DigIn8 == STP)
            {
                showHideMSLED(true, pictureBoxModeSetupMS4, labelModeSetupMS4);
            }

        }
    }
}
