/*
 * Drives the mode-setup tab and its motion sequencer. The sequencer's SequenceList holds
 * zero-based row indices into the position grid, with -1 marking an empty slot. Text boxes 01–16
 * show these slots as one-based numbers. Typed numbers go through setSequenceN into the list and
 * are re-rendered. Play and Next send the settings, then call RunNext, which advances the
 * sequencer, selects the matching grid row and arms a poll-timer watchdog. updateSequenceControls
 * recomputes the button states from host control, RunInProgress and NextUnused after each step.
 */
using System;
using System.Windows.Forms;
using Fenlenex.Model1;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
        /// <summary>
        /// Digital-input control is selectable only while a drive is connected.
        /// </summary>
        private void updateIndexedMoveControls()
        {
            radioButtonDigitalInputControlled.Enabled = (ACSCommLink.ACSCommAPI.Instance.DriveConnected);
        }

        /// <summary>
        /// In indexed mode, one record with a valid motion profile is enough. In analog mode, the
        /// analog I/O configuration decides. Any other mode is never configured.
        /// </summary>
        private bool isConfigured_tabPageModeSetup()
        {
            bool result = false;
            if (isDriveModeIndexed())
            {
                for (int i = 0; i < theDrive_.Drive.ModeSetupRecordList.numberOfModeSetupRecords; ++i)
                {
                    if (isMotionProfileValid(theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[i]))
                    {
                        result = true;
                        break;
                    }
                }
            }
            else if (isDriveModeAnalog())
            {
                result = isAnalogIOConfigurationValid();
            }
            return result;
        }

        /// <summary>
        /// Leaving the tab returns the visible sub-tab to software control. The analog button is
        /// set only when unchecked, so no redundant CheckedChanged is raised.
        /// </summary>
        private void tabPageModeSetup_Leave(object sender, EventArgs e)
        {
            if (tabControlModeSetup.SelectedTab == tabPageIndexSetup)
            {
                radioButtonSoftwareControlled.Checked = true;
            }
            if (tabControlModeSetup.SelectedTab == tabPageAnalogPosition)
            {
                if (!radioButtonAnalogPosSoftwareControlled.Checked)
                    radioButtonAnalogPosSoftwareControlled.Checked = true;
            }
        }

// Handler Methods
		private void UpdateSequenceListFromModel()
		{
		  	// Stored indices are zero-based and -1 marks an empty slot, so adding 1 gives the
		  	// shown number. For example, 2 shows "3" and -1 becomes 0, which shows blank. Slots
		  	// beyond 16 have no box and are ignored.
		  	for (int i=0; i < theDrive_.Drive.MotionSequencer.SequenceList.Length; ++i)
	      	{
	         	int val = theDrive_.Drive.MotionSequencer.SequenceList[i] + 1;
	         	setTextBoxSequenceN((uint)i + 1, val);
	      	}
	      	checkBoxSequencerContinuous.Checked = theDrive_.Drive.MotionSequencer.Continuous;
		}

		/// <summary>
		/// After the reset the boxes are re-rendered from the model, then the buttons are
		/// refreshed.
		/// </summary>
		private void buttonResetSequences_Click(object sender, EventArgs e)
		{	theDrive_.Drive.MotionSequencer.Reset();
			UpdateSequenceListFromModel();
        	updateSequenceControls();
		}

		/// <summary>
		/// Does nothing when the grid has no current row.
		/// </summary>
		private void buttonAddToSequences_Click(object sender, EventArgs e)
		{
			if (dataGridViewModeSetupPositions.CurrentRow != null)
			{
				addToSequence(dataGridViewModeSetupPositions.CurrentRow.Index);
				updateSequenceControls();
			}
		}

		/// <summary>
		/// Stores the row in the first slot NextUnused reports. A negative result means no free
		/// slot, and nothing is stored.
		/// </summary>
		private void addToSequence(int currentRowIndex)
		{
			ModeSetupRecord currentRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[currentRowIndex];
			int nextUnused = theDrive_.Drive.MotionSequencer.NextUnused();
			if (nextUnused >= 0)
			{
				theDrive_.Drive.MotionSequencer.SequenceList[nextUnused] = currentRowIndex;
			}
			UpdateSequenceListFromModel();
        	updateSequenceControls();
		}
		private void RunNext()
		{
			// Counted down in milliseconds by MoveStartTimer on each poll tick.
			_timeToWaitForMoveStart = 2000; // 2 seconds to wait for start of move
			// Any earlier handler is removed first, so only one is attached at a time.
			pollTimer_.Tick -= MoveStartTimer;
			pollTimer_.Tick += new EventHandler(MoveStartTimer);
			try {
				// The returned slot number is used only while a run is in progress. It maps
				// through SequenceList to the grid row that is highlighted.
				int textBoxSequenceIndex = theDrive_.Drive.MotionSequencer.RunNext();
				if (theDrive_.Drive.MotionSequencer.RunInProgress)
				{
					int selectedRowIndex = theDrive_.Drive.MotionSequencer.SequenceList[textBoxSequenceIndex];
			        dataGridViewModeSetupPositions_SelectRow(selectedRowIndex);
			        setMSLEDsForCurrentRow();
			        SelectTextBoxSequence(textBoxSequenceIndex);
				}

				// Direct motion-manager control is withheld while the sequencer is running.
				theDrive_.MotionManager.MotionManagerControlAllowed = !theDrive_.Drive.MotionSequencer.RunInProgress;
				updateSequenceControls();
			}
			catch (Exception ex)
			{
				// On failure the sequencer is stopped and motion-manager control follows the run
				// flag again.
				MessageBox.Show(String.Format("RunNext failed: {0}", ex.Message));
				theDrive_.Drive.MotionSequencer.Stop(); // stop the sequencer
				theDrive_.MotionManager.MotionManagerControlAllowed = !theDrive_.Drive.MotionSequencer.RunInProgress;
			}
			finally
			{
				updateSequenceControls();
			}
		}

		/// <summary>
		/// Watchdog for a move that never starts. With a 100 ms poll interval it fires after 20
		/// ticks, then detaches itself and raises the completion path as if the move had finished.
		/// </summary>
		void MoveStartTimer(object myObject, EventArgs myEventArgs)
		{
			_timeToWaitForMoveStart -= pollTimer_.Interval;
			if (_timeToWaitForMoveStart <= 0)
			{ // give up waiting for the move to start
				pollTimer_.Tick -= MoveStartTimer;
				OnMotionComplete(); // fake the complete move event
			}
		}

		/// <summary>
		/// Needs a selected grid row. The drive gets the current settings before the first step
		/// runs. The motion-manager window is refreshed whether or not the run started.
		/// </summary>
		private void buttonModeSetupSequencePlay_Click(object sender, EventArgs e)
		{	DataGridView theGrid = this.dataGridViewModeSetupPositions;
		  	if (theGrid.CurrentRow == null)
		  	{ MessageBox.Show ("No row selected in Indexed Position Definitions grid");
		    	return;
		  	}

			int rowIndex = theGrid.CurrentRow.Index;
			ModeSetupRecord theRecord = theDrive_.Drive.ModeSetupRecordList.modeSetupRecords[rowIndex];
			try
			{
				theDrive_.SendSettingsToDrive();
			    RunNext();
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("Run request failed: {0}", ex.Message), "ERROR");
			}
			_formMotionManager.Refresh();
		}

		private void buttonModeSetupSequenceStop_Click(object sender, EventArgs e)
		{	theDrive_.Drive.MotionSequencer.Stop();
        	updateSequenceControls();
		}

		private void buttonModeSetupSequencePause_Click(object sender, EventArgs e)
		{	theDrive_.Drive.MotionSequencer.RunInProgress = false;
        	updateSequenceControls();
		}

		/// <summary>
		/// Single-steps the sequence by running one RunNext with the flag set, then leaving the
		/// sequencer idle.
		/// </summary>
		private void buttonModeSetupSequenceNext_Click(object sender, EventArgs e)
		{	theDrive_.Drive.MotionSequencer.RunInProgress = true; // set flag for RunNext
			theDrive_.SendSettingsToDrive();
			RunNext();
			theDrive_.Drive.MotionSequencer.RunInProgress = false; // clear flag at end of RunNext
		}

		private void updateSequenceControls()
		{
			// Sequencing requires host control with the drive enabled. Losing either clears the
			// run flag, so Stop and Pause turn off too.
			bool bHostInControl = theDrive_.MotionManager.HostInControl && theDrive_.MotionManager.isEnabled;
			if (!bHostInControl)
			{	// if the Host loses control in the middle of a sequence, it is not clear what to do...
				// it may be enough just to prevent starting a sequence while scripting is in control
				theDrive_.Drive.MotionSequencer.RunInProgress = false;
			}
      		// -1 from NextUnused means every slot is used, so nothing more can be added.
      		bool bNoMotionSequencesDefined = theDrive_.Drive.MotionSequencer.NextUnused() == -1;;
			buttonAddToSequences.Enabled = !bNoMotionSequencesDefined;
			this.toolStripMenuItemAddToTest.Enabled = !bNoMotionSequencesDefined;

			// 0 from NextUnused is read as no slot filled yet. Play, Next and Reset then stay
			// disabled.
			bool bNoSelectedMotionSequence = theDrive_.Drive.MotionSequencer.NextUnused() == 0;
			bool bRunInProgress = theDrive_.Drive.MotionSequencer.RunInProgress;
			buttonResetSequences.Enabled = bHostInControl && !bNoSelectedMotionSequence && !bRunInProgress;
			buttonModeSetupSequencePlay.Enabled = bHostInControl && !bNoSelectedMotionSequence && !bRunInProgress;
			buttonModeSetupSequenceStop.Enabled = bHostInControl && bRunInProgress;
			buttonModeSetupSequencePause.Enabled = bHostInControl && bRunInProgress;
			buttonModeSetupSequenceNext.Enabled = bHostInControl && !bNoSelectedMotionSequence && !bRunInProgress;
		}

		/// <summary>
		/// Shows a value in box 1–16; any other index is ignored. Values of 0 or less are shown
		/// blank.
		/// </summary>
		private void setTextBoxSequenceN(uint index, int val)
		{
			string valString = val <= 0 ? "" : val.ToString();
		  	switch (index)
		  	{ case 1:  textBoxSequence01.Text = valString; break;
		  	  case 2:  textBoxSequence02.Text = valString; break;
		  	  case 3:  textBoxSequence03.Text = valString; break;
		  	  case 4:  textBoxSequence04.Text = valString; break;
		  	  case 5:  textBoxSequence05.Text = valString; break;
		  	  case 6:  textBoxSequence06.Text = valString; break;
		  	  case 7:  textBoxSequence07.Text = valString; break;
		  	  case 8:  textBoxSequence08.Text = valString; break;
		  	  case 9:  textBoxSequence09.Text = valString; break;
		  	  case 10: textBoxSequence10.Text = valString; break;
		  	  case 11: textBoxSequence11.Text = valString; break;
		  	  case 12: textBoxSequence12.Text = valString; break;
		  	  case 13: textBoxSequence13.Text = valString; break;
		  	  case 14: textBoxSequence14.Text = valString; break;
		  	  case 15: textBoxSequence15.Text = valString; break;
		  	  case 16: textBoxSequence16.Text = valString; break;
		  	}
      	}

		/// <summary>
		/// Turns a typed one-based number into a zero-based row clamped to the grid. With 8
		/// profiles, "12" becomes 7 (shown as 8) and "0" becomes 0 (shown as 1). Text that does not
		/// parse, such as an empty box, stores -1 and clears the slot.
		/// </summary>
		private void setSequenceN(uint textBoxSequenceNumber, string profileNumberString)
		{	int val = -1;
		  	if (int.TryParse(profileNumberString, out val))
		  	{
		    	int numProfiles = (int)DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords;
			    val = Math.Min(val - 1, numProfiles - 1);
			    val = Math.Max(val, 0);
		  	}
		  	else
		  	{	val = -1;
		  	}

			theDrive_.Drive.MotionSequencer.SequenceList[textBoxSequenceNumber - 1] = val;
			// Re-rendering rewrites the box with the clamped value, so the box can differ from
			// what was typed.
			UpdateSequenceListFromModel();
        	updateSequenceControls();
			SelectTextBoxSequence(-1); // no sequence selected
		}
		/// <summary>
		/// Box N writes slot N through setSequenceN.
		/// </summary>
		private void textBoxSequence01_TextChanged(object sender, EventArgs e) {setSequenceN(1, textBoxSequence01.Text); }
		private void textBoxSequence02_TextChanged(object sender, EventArgs e) {setSequenceN(2, textBoxSequence02.Text); }
		private void textBoxSequence03_TextChanged(object sender, EventArgs e) {setSequenceN(3, textBoxSequence03.Text); }
		private void textBoxSequence04_TextChanged(object sender, EventArgs e) {setSequenceN(4, textBoxSequence04.Text); }
		private void textBoxSequence05_TextChanged(object sender, EventArgs e) {setSequenceN(5, textBoxSequence05.Text); }
		private void textBoxSequence06_TextChanged(object sender, EventArgs e) {setSequenceN(6, textBoxSequence06.Text); }
		private void textBoxSequence07_TextChanged(object sender, EventArgs e) {setSequenceN(7, textBoxSequence07.Text); }
		private void textBoxSequence08_TextChanged(object sender, EventArgs e) {setSequenceN(8, textBoxSequence08.Text); }
		private void textBoxSequence09_TextChanged(object sender, EventArgs e) {setSequenceN(9, textBoxSequence09.Text); }
		private void textBoxSequence10_TextChanged(object sender, EventArgs e) {setSequenceN(10, textBoxSequence10.Text); }
		private void textBoxSequence11_TextChanged(object sender, EventArgs e) {setSequenceN(11, textBoxSequence11.Text); }
		private void textBoxSequence12_TextChanged(object sender, EventArgs e) {setSequenceN(12, textBoxSequence12.Text); }
		private void textBoxSequence13_TextChanged(object sender, EventArgs e) {setSequenceN(13, textBoxSequence13.Text); }
		private void textBoxSequence14_TextChanged(object sender, EventArgs e) {setSequenceN(14, textBoxSequence14.Text); }
		private void textBoxSequence15_TextChanged(object sender, EventArgs e) {setSequenceN(15, textBoxSequence15.Text); }

    }
}
