/*
 * Moves settings between a connected drive, the in-memory model held in theDrive_, and this form's
 * controls. Reading pulls actuator, drive and motor settings into the model, recomputes turns per
 * mm and the range of motion, then refreshes every control group from the model. Writing sends the
 * model to the drive and commits it to flash only after the user confirms. Restoring from flash
 * and restoring factory defaults both change the drive's parameters first and then re-read them,
 * so the form matches the drive. Failures are caught and shown in a message box rather than passed
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.Model1;
using Fenlenex.Units;
using IxbeVik.Properties;

namespace IxbeVik {
    public partial class FormSmartActuatorSetup : Form {






        /// <summary>
        /// Selects the radio button, enabled tab page and combo values that match the model's
        /// configured actuator type. An actuator type other than the two handled cases leaves the
        /// controls unchanged.
        /// </summary>
        private void updateActuatorControlsFromModel() {
            switch (theDrive_.ConfiguredActuatorType) {
                case DriveActuatorMotorAssembly.ActuatorType.Fenlenex:
                    radioButtonActuatorOther.Checked = false;
                    radioButtonActuatorFenlenex.Checked = true;
                    tabPageActuatorModelFenlenex.Enabled = true;
                    tabPageActuatorModelCustom.Enabled = false;
                    tabControlActuatorModel.SelectedTab = tabPageActuatorModelFenlenex;

                    comboBoxActuatorFenlenexModel.SelectedItem = theDrive_.FenlenexActuator.ModelName.Value;
                    // Runs before the size is assigned, so any item list it builds for the model
                    // is already in place when SelectedItem is set.
                    ConfigureFenlenexSizesForModel(theDrive_.FenlenexActuator.ModelName);
                    // A null Size, screw/nut configuration or motor mount sets a null selection,
                    // which clears that combo.
                    comboBoxActuatorFenlenexSize.SelectedItem =
                            theDrive_.FenlenexActuator.Size == null ? null : theDrive_.FenlenexActuator.Size.Value;
                    comboBoxActuatorFenlenexScrewNut.SelectedItem = theDrive_.FenlenexActuator.NutScrewConfiguration == null
                            ? null
                            : theDrive_.FenlenexActuator.NutScrewConfiguration.Value;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the stroke is
                    // outside the control's Minimum..Maximum. During a read, ReadSettingsFromDrive
                    // catches that exception and reports it.
                    numericUpDownActuatorFenlenexStroke.Value = (decimal)theDrive_.FenlenexActuator.Stroke.Value;
                    comboBoxActuatorFenlenexMotorMount.SelectedItem = theDrive_.FenlenexActuator.MotorMount == null
                            ? null
                            : theDrive_.FenlenexActuator.MotorMount.Value;
                    if (theDrive_.FenlenexActuator.MotorOption == null) {
                        comboBoxActuatorFenlenexMotorOption.SelectedItem = null;
                    } else {
                        // A Fenlenex actuator with a third-party motor shows the fixed "other
                        // motor" entry instead of a model option.
                        switch (theDrive_.ConfiguredMotorType) {
                            case ACSCommAPI.MotorTypeEnum.Fenlenex:
                                comboBoxActuatorFenlenexMotorOption.SelectedItem = theDrive_.FenlenexActuator.MotorOption.Value;
                                break;
                            case ACSCommAPI.MotorTypeEnum.ThirdParty:
                                comboBoxActuatorFenlenexMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
                                break;
                        }
                    }


                    break;

                // The combo is refreshed before the radio buttons and tab are switched. The custom
                // fields are then filled from the model.
                case DriveActuatorMotorAssembly.ActuatorType.Other:
                    updateActuatorOtherCombobox();
                    radioButtonActuatorOther.Checked = true;
                    radioButtonActuatorFenlenex.Checked = false;
                    tabPageActuatorModelFenlenex.Enabled = false;
                    tabPageActuatorModelCustom.Enabled = true;
                    tabControlActuatorModel.SelectedTab = tabPageActuatorModelCustom;
                    UpdateOtherActuatorFromModel();
                    break;
            }
        }

        /// <summary>
        /// The CheckedChanged handlers are called directly with null arguments. Setting Checked
        /// raises the event only when the value actually changes, so a direct call still refreshes
        /// the dependent controls when the button was already checked. The reverse checkbox is set
        /// for every motor type.
        /// </summary>
        private void updateMotorControlsFromModel() {
            switch (theDrive_.ConfiguredMotorType) {
                case ACSCommAPI.MotorTypeEnum.Fenlenex:
                    radioButtonMotorFenlenex.Checked = true;
                    radioButtonMotorFenlenex_CheckedChanged(null, null);
                    break;
                case ACSCommAPI.MotorTypeEnum.ThirdParty:
                    radioButtonMotorStepper3rdParty.Checked = true;
                    radioButtonMotorStepper3rdParty_CheckedChanged(null, null);
                    break;
            }

            checkBoxMotorReverse.Checked = theDrive_.MotorReverse;
        }

        private void toolStripButtonDriveReadSettings_Click(object sender, EventArgs e) {
            ReadSettingsFromDrive();
        }

        /// <summary>
        /// Returns true only when every step completes. Any exception stops the remaining steps and
        /// shows a message, and the model may be left partly updated. Order matters: all three
        /// reads finish before TurnsPerMM is recomputed and stored, and the range of motion is
        /// updated from it. Safety settings are applied before the range is enforced. Controls and
        /// the motion-safety and motion-manager parameters are refreshed last, from the final
        /// model.
        /// </summary>
        private bool ReadSettingsFromDrive() {
            bool success = false;
            Cursor.Current = Cursors.WaitCursor;
            try {
                ClearPreviousMaximumVelocity();  // DriveModel ReadSettingsFromDrive testing against old max velocity

                theDrive_.ReadActuatorSettingsFromDrive();
                theDrive_.Drive.ReadSettingsFromDrive();
                theDrive_.Motor.ReadSettingsFromDrive();

                theDrive_.TurnsPerMM = theDrive_.TurnsPerMm();
                theDrive_.UpdateRangeOfMotion();

                UpdateSafetySettings();

                theDrive_.UpdateAndEnforceRangeOfMotion();

                UpdateAllControlsFromModel();

                tabPageMotionSafetyParametersInitializeFromModel();
                _formMotionManager.motionManagerParametersInitializeFromModel();
                success = true;
            } catch (Exception e) {
                MessageBox.Show(string.Format("Unable to read setting from drive: {0}", e.Message));
            } finally {
                // Restored in finally, so the wait cursor is cleared on both success and failure.
                Cursor.Current = Cursors.Default;
            }
            return success;
        }

        /// <summary>
        /// Supported actuator models are configured first, ahead of
        /// updateActuatorControlsFromModel, which selects a model in comboBoxActuatorFenlenexModel.
        /// </summary>
        private void UpdateAllControlsFromModel() {
            ConfigureSupportedFenlenexActuatorModels();
            updateActuatorControlsFromModel();
            updateMotorControlsFromModel();
            configureStepperParameters();

            UpdateModeSelectConfigurationFromModel();
            UpdateHomeControls();

            UpdateSafetySettings();
            UpdateLimitSwitchFaultControls();
            updateConfigurableIOControls();
            UpdateSequenceListFromModel();
            updateSequenceControls();

            updateAnalogInputControlsFromModel();
            updateAnalogOutputControlsFromModel();
        }


        private void toolStripMenuItemWriteToDriveFlash_Click(object sender, EventArgs e) {
            writeCurrentSettingsToDriveFlash();
        }

        /// <summary>
        /// Settings are sent to the drive before the user is asked. Answering No leaves the drive
        /// using the sent settings, but its flash memory is not rewritten.
        /// </summary>
        private void writeCurrentSettingsToDriveFlash() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                theDrive_.SendSettingsToDrive();
                if (MessageBox.Show("Update drive flash memory?", "Write Current Settings to Drive Flash",
                        MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    theDrive_.Drive.WriteParametersToFlash();
                    MessageBoxEx.Show("Flash written.", 2000);
                }
            } catch (Exception e) {
                MessageBox.Show(string.Format("Unable to write drive settings to Flash: {0}", e.Message));
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The read runs even when the restore fails, because RestoreDriveFromFlash catches and
        /// reports its own exceptions.
        /// </summary>
        private void toolStripMenuItemRestoreFromFlash_Click(object sender, EventArgs e) {
            RestoreDriveFromFlash();
            ReadSettingsFromDrive();
        }

        /// <summary>
        /// ResetGUI sits outside the try, so it runs whether or not the flash read succeeded.
        /// </summary>
        private void RestoreDriveFromFlash() {
            try {
                theDrive_.Drive.ReadParametersFromFlash();
                UpdateMainTabsEnabled();
                MessageBoxEx.Show("Current drive settings restored from Flash", 2000);
            } catch (Exception e) {
                MessageBox.Show(string.Format("Unable to restore drive setting from Flash: {0}", e.Message));
            }
            ResetGUI();
        }

        private void toolStripMenuItemRestoreDriveToFactorySettings_Click(object sender, EventArgs e) {
            restoreCurrentAndFlashSettingsToFactoryDefaults();
        }

        /// <summary>
        /// Declining the confirmation changes nothing. After the reset, the motion sequencer is
        /// cleared and the sequence list is refreshed before the settings are read back.
        /// ReadSettingsFromDrive reports its own errors and does not throw, so the final success
        /// message is shown even when that read fails.
        /// </summary>
        private void restoreCurrentAndFlashSettingsToFactoryDefaults() {
            try {
                if (MessageBox.Show(
                        "Restoring factory settings will revert the current settings and reprogram the Flash memory in the drive.  OK?",
                        "Confirm restore factory settings", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    theDrive_.Drive.RestoreFactoryDefaults();
                    theDrive_.Drive.MotionSequencer.Reset();
                    UpdateSequenceListFromModel();
                    ReadSettingsFromDrive();
                    UpdateMainTabsEnabled();
                    ResetGUI();
                    MessageBoxEx.Show("Drive restored to factory defaults.", 2000);
                }
            } catch (Exception e) {
                MessageBox.Show(string.Format("Unable to restore drive to factory settings: {0}", e.Message));
            }
        }


        /// <summary>
        /// Builds a mailto URI from a fixed address, subject and body, where the body names the log
        /// folder. It opens that URI and then the log folder itself, so files from the folder can
        /// be attached to the message.
        /// </summary>
        private void toolStripMenuItemReportProblem_Click(object sender, EventArgs e) {
            var address = "support@example.com";
            var subject = "IxbeVik Problem Report";
            var logFolder = Environment.DataFolderPathname("Logs");
            var body = string.Format(
                    "Provide a detailed description of the problem, how to reproduce, etc.  If applicable, attach any pertinent files, such as the files in <{0}>",
                    logFolder);

            var uri = "mailto:" + address;
            uri += "?subject=" + subject;
            uri += "&body=" + body;

            // Process.Start with a URI relies on shell execution, which hands a mailto link to the
            // system's default mail handler.
            System.Diagnostics.Process.Start(uri);
            System.Diagnostics.Process.Start(logFolder);
        }

    }
}
