/*
 * Handles the tuning form's controls: a Run/Stop button for a test move, edits to velocity-loop
 * bandwidth and drag settings, and opening a reference PDF. The move button's own Text shows
 * whether a test is running, and each click flips it. Setting edits follow one sequence: write the
 * value into both the servo tuner's velocity loop and the servo motor model, refresh the GUI,
 * recompute the loop, refresh the text boxes, and send the settings to the drive only when
 * autoSend is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Fenlenex.ACSModel;
using Fenlenex.Units;
using IxdaTra;


namespace IxbeVik
{
	public partial class FormTuningFilter : Form, IInstanceControl
	{
		private void buttonSetupMoveVelocity_Click(object sender, EventArgs e)
		{
			MotionManager manager = DriveActuatorMotorAssembly.Instance.MotionManager;
            _servicing = false;
            // Text equal to the run caption means no test is running, so this branch starts a
            // move; otherwise the click stops it.
            if (buttonSetupMoveVelocity.Text == button_RunTxt)
			{
				try
				{
                    if (!checkDriveEnable())
                    {
                        // If the drive is not enabled, every test is stopped and the handler
                        // returns early, skipping updateButtons and the TuningSequencerUpdated
                        // notification.
                        StopAllRunningTestsExcept(null);
                        return;
                    }
                    StopAllRunningTestsExcept(buttonSetupMoveVelocity);
					manager.EnableDrive();
					// Each value is marked IsModified right after it is set, before Move.
					// Acceleration and deceleration are taken from the drive's maximum motion
					// limits, not from the form.
					manager.ForcePercent.Value = numericUpDownForceVelocity.Value;
					manager.ForcePercent.IsModified = true;
					manager.RequestedPosition.Value = numericUpDownDistanceVelocity.Value;
					manager.RequestedPosition.IsModified = true;
					manager.RequestedVelocity.Value = numericUpDownVelocityVelocity.Value;
					manager.RequestedVelocity.IsModified = true;
					manager.Acceleration.Value = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel.Value;
					manager.Acceleration.IsModified = true;
					manager.Deceleration.Value = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value;
					manager.Deceleration.IsModified = true;
					manager.MoveType = ACSCommLink.ACSCommAPI.MoveType.IncrPos;
					manager.Move();
					// Scope capture is set up and started after the move command, and only on
					// drives that support onboard sampling. A failed SUBSTART throws into the
					// catch below, which stops all tests and leaves the button showing the run
					// caption.
					if (DriveRuleSet.Instance.OnboardSampling == DriveRuleSet.Support.Supported)
					{
						this.initializeScope();
						if (!ACSCommLink.ACSCommAPI.Instance.SUBSTART.Send().WasSuccessful())
						{
							throw new Exception("Command Not Successful");
						}
					}
					buttonSetupMoveVelocity.Text = button_StopTxt;
				}
				catch (Exception exception)
				{
					MessageBox.Show(string.Format("Move request failed: {0}", exception.Message), "ERROR");
					StopAllRunningTestsExcept(null);
				}
			}
			else
			{
				// A failed disable is reported and the button and state are left as running.
				try
				{
					manager.DisableDrive();
				}
				catch (Exception exception)
				{
					MessageBox.Show(string.Format("Disable request failed: {0}", exception.Message), "ERROR");
					return;
				}
				// A negative force percent is made positive once the drive is disabled, so the
				// next run starts with a non-negative value.
				if (manager.ForcePercent.Value < 0)
				{
					manager.ForcePercent.Value *= -1;
				}
                buttonSetupMoveVelocity.Text = button_RunTxt;
			}
			updateButtons();
            // Listeners get the current Running state after either branch, unless the handler
            // returned early above.
            if (TuningSequencerUpdated != null)
            {
                TuningSequencerUpdated(this.Running);
            }
		}

		private void numericUpDownBWVelFreq_ValueChanged(object sender, EventArgs e)
		{
			// The controlInitializing guard stops programmatic value changes during setup from
			// writing to the model or sending to the drive.
			if (!controlInitializing)
			{
				// Update model with values from GUI
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.BWVFREQ.Value = numericUpDownBWVelFreq.Value;
				DriveActuatorMotorAssembly.Instance.ServoMotor.BWVelFreq.Value = numericUpDownBWVelFreq.Value;
				// Update GUI and plots from model
				UpdateFromModel();
				// Update model
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.Compute(DriveActuatorMotorAssembly.Instance.ServoMotor);
				// Update GUI from revised model
				updateTextboxInfoFromModel();
				// If running tuning mode
				if (this.autoSend)
				{
                    // Settings are sent only while autoSend is set. Otherwise the changes stay in
                    // the model.
                    DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive(TuningOnly);
				}
			}
		}

		private void numericUpDownBWVelRes_ValueChanged(object sender, EventArgs e)
		{
			if (!controlInitializing)
			{
				// Update model with values from GUI
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.BWVRES.Value = numericUpDownBWVelRes.Value;
				DriveActuatorMotorAssembly.Instance.ServoMotor.BWVelRes.Value = numericUpDownBWVelRes.Value;
				// Update GUI and plots from model
				UpdateFromModel();
				// Update model
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.Compute(DriveActuatorMotorAssembly.Instance.ServoMotor);
				// Update GUI from revised model
				updateTextboxInfoFromModel();
				// If running tuning mode
				if (this.autoSend)
				{
                    DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive(TuningOnly);
				}
			}
		}

		private void label11_Click(object sender, EventArgs e)
		{

		}

		private void checkBoxHighDrag_CheckedChanged(object sender, EventArgs e)
		{
			if (!controlInitializing)
			{
				// This decimal has scale 1, so its value is 100.0. Checking High Drag replaces it
				// with 0.0, and that value goes into both the velocity loop and the motor model.
				decimal lowDrag = new decimal(1000, 0, 0, false, 1);
				if (checkBoxHighDrag.Checked)
				{
					lowDrag = new decimal(0, 0, 0, false, 1);
				}
				// Update model with values from GUI
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.LOWDRAGPERCENT.Value = lowDrag;
				DriveActuatorMotorAssembly.Instance.ServoMotor.LowDragPercent.Value = lowDrag;
				// Update GUI and plots from model
				UpdateFromModel();
				// Update model
                DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.Compute(DriveActuatorMotorAssembly.Instance.ServoMotor);
				// Update GUI from revised model
				updateTextboxInfoFromModel();
				// If running tuning mode
				if (this.autoSend)
				{
                    DriveActuatorMotorAssembly.Instance.ServoTuner.SendSettingsToDrive(TuningOnly);
				}
			}
		}

		private void buttonQuickReference_Click(object sender, EventArgs e)
		{
			string appFolderPath = Environment.ApplicationFolderManualPathname(".");
			// The last character of the returned folder path is dropped before the file name is
			// appended.
			string pdfFilePath = appFolderPath.Remove(appFolderPath.Length - 1) + "ACS_TuningQuickReference.pdf";
			try
			{
				System.Diagnostics.Process.Start(pdfFilePath);
			}
			catch (Exception)
			{
				// Any failure to start the file is reported in a message box rather than thrown.
				MessageBox.Show(string.Format("Unable to launch Fenlenex manual file ACS_TuningQuickReference.pdf"));
			}
		}

		/// <summary>
		/// Disposes the designer's component container, if present, only when called with disposing
		/// true, then hands off to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


    }
}
