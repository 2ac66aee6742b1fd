using System.Linq;

namespace IxbeVik
{
    partial class FormIxbeVik
    {
        /// <summary>
        /// The negative zone shares the safety-limits handler.
        /// </summary>
        private void controlNumericScrollLimitConfigNegZone_ValueUpdated(object sender, decimal updatedValue)
        {
            _controlNumericScrollLimitConfigSafetyLimits_ValueUpdated(sender, updatedValue);
        }

        private void comboBoxHomeMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _comboBoxHomeMethod_SelectedIndexChanged(sender, e);
        }

        private void buttonHome_Click(object sender, System.EventArgs e)
        {
            _buttonHome_Click(sender, e);
        }

        private void radioButtonHomeDirPositive_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonHomeDirPositive_CheckedChanged(sender, e);
        }

        private void radioButtonHomeDirNegative_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonHomeDirNegative_CheckedChanged(sender, e);
        }

        private void numericUpDownHomeVelocityToHome_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownHomeVelocityToHome_ValueChanged(sender, e);
        }

        private void numericUpDownHomeVToOffset_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownHomeVToOffset_ValueChanged(sender, e);
        }

        private void numericUpDownHomeAccel_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownHomeAccel_ValueChanged(sender, e);
        }

        private void numericUpDownHomeOffset_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownHomeOffset_ValueChanged(sender, e);
        }

        private void numericUpDownHomeForcePercent_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownHomeForcePercent_ValueChanged(sender, e);
        }

        private void checkBoxAutoHome_CheckedChanged(object sender, System.EventArgs e)
        {
            _checkBoxAutoHome_CheckedChanged(sender, e);
        }

        private void checkBoxAutoHomeOnEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            _checkBoxAutoHomeOnEnable_CheckedChanged(sender, e);
        }

        private void tabPageModeSetup_Leave(object sender, System.EventArgs e)
        {
            _tabPageModeSetup_Leave(sender, e);
        }

        private void buttonResetSequences_Click(object sender, System.EventArgs e)
        {
            _buttonResetSequences_Click(sender, e);
        }

        private void buttonAddToSequences_Click(object sender, System.EventArgs e)
        {
            _buttonAddToSequences_Click(sender, e);
        }

        private void MoveStartTimer(object myObject, System.EventArgs myEventArgs)
        {
            _MoveStartTimer(myObject, myEventArgs);
        }

        private void buttonModeSetupSequencePlay_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupSequencePlay_Click(sender, e);
        }

        private void buttonModeSetupSequenceStop_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupSequenceStop_Click(sender, e);
        }

        private void buttonModeSetupSequencePause_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupSequencePause_Click(sender, e);
        }

        private void buttonModeSetupSequenceNext_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupSequenceNext_Click(sender, e);
        }

        private void textBoxSequence01_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence01_TextChanged(sender, e);
        }

        private void textBoxSequence02_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence02_TextChanged(sender, e);
        }

        private void textBoxSequence03_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence03_TextChanged(sender, e);
        }

        private void textBoxSequence04_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence04_TextChanged(sender, e);
        }

        private void textBoxSequence05_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence05_TextChanged(sender, e);
        }

        private void textBoxSequence06_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence06_TextChanged(sender, e);
        }

        private void textBoxSequence07_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence07_TextChanged(sender, e);
        }

        private void textBoxSequence08_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence08_TextChanged(sender, e);
        }

        private void textBoxSequence09_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence09_TextChanged(sender, e);
        }

        private void textBoxSequence10_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence10_TextChanged(sender, e);
        }

        private void textBoxSequence11_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence11_TextChanged(sender, e);
        }

        private void textBoxSequence12_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence12_TextChanged(sender, e);
        }

        private void textBoxSequence13_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence13_TextChanged(sender, e);
        }

        private void textBoxSequence14_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence14_TextChanged(sender, e);
        }

        private void textBoxSequence15_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence15_TextChanged(sender, e);
        }

        private void textBoxSequence16_TextChanged(object sender, System.EventArgs e)
        {
            _textBoxSequence16_TextChanged(sender, e);
        }

        private void pictureBoxModeSetupMS1_Click(object sender, System.EventArgs e)
        {
            _pictureBoxModeSetupMS1_Click(sender, e);
        }

        private void pictureBoxModeSetupMS2_Click(object sender, System.EventArgs e)
        {
            _pictureBoxModeSetupMS2_Click(sender, e);
        }

        private void pictureBoxModeSetupMS3_Click(object sender, System.EventArgs e)
        {
            _pictureBoxModeSetupMS3_Click(sender, e);
        }

        private void pictureBoxModeSetupMS4_Click(object sender, System.EventArgs e)
        {
            _pictureBoxModeSetupMS4_Click(sender, e);
        }

        private void checkBoxModeSetupMotionManager_Click(object sender, System.EventArgs e)
        {
            _checkBoxModeSetupMotionManager_Click(sender, e);
        }

        private void dataGridViewModeSetupPositions_CurrentCellChanged(object sender, System.EventArgs e)
        {
            _dataGridViewModeSetupPositions_CurrentCellChanged(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellClick(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellEnter(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellValueChanged(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellContentClick(sender, e);
        }

        private void dataGridViewModeSetupPositions_RowHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            _dataGridViewModeSetupPositions_RowHeaderMouseClick(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellMouseDown(sender, e);
        }

        private void dataGridViewModeSetupPositions_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            _dataGridViewModeSetupPositions_CellFormatting(sender, e);
        }

        private void dataGridViewModeSetupPositions_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            _dataGridViewModeSetupPositions_DataError(sender, e);
        }

        private void radioButtonDigitalInputControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonDigitalInputControlled_CheckedChanged(sender, e);
        }

        private void radioButtonSoftwareControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonSoftwareControlled_CheckedChanged(sender, e);
        }

        private void radioButtonSoftwareControlled_Click(object sender, System.EventArgs e)
        {
            _radioButtonSoftwareControlled_Click(sender, e);
        }

        private void checkBoxSequencerContinuous_CheckedChanged(object sender, System.EventArgs e)
        {
            _checkBoxSequencerContinuous_CheckedChanged(sender, e);
        }

        private void tabPageModeSetup_Enter(object sender, System.EventArgs e)
        {
            _tabPageModeSetup_Enter(sender, e);
        }

        private void toolStripMenuItemAddToTest_Click(object sender, System.EventArgs e)
        {
            _toolStripMenuItemAddToTest_Click(sender, e);
        }

        private void dataGridViewModeSetupPositions_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            _dataGridViewModeSetupPositions_EditingControlShowing(sender, e);
        }

        private void dataGridViewModeSetupPositions_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            _dataGridViewModeSetupPositions_PreviewKeyDown(sender, e);
        }

        private void cb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _cb_SelectedIndexChanged(sender, e);
        }

        private void buttonModeSetupRowMoveUp_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowMoveUp_Click(sender, e);
        }

        private void buttonModeSetupRowMoveDown_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowMoveDown_Click(sender, e);
        }

        private void buttonModeSetupRowCopy_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowCopy_Click(sender, e);
        }

        private void buttonModeSetupRowPaste_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowPaste_Click(sender, e);
        }

        private void buttonModeSetupRowCut_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowCut_Click(sender, e);
        }

        /// <summary>
        /// This button runs the view-profile handler of the row buttons.
        /// </summary>
        private void buttonModeSetupMoveProfile_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupRowViewProfile_Click(sender, e);
        }

        private void buttonModeSetupWriteToFlash_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupWriteToFlash_Click(sender, e);
        }

        private void toolStripMenuItemExecuteMove_Click(object sender, System.EventArgs e)
        {
            _toolStripMenuItemExecuteMove_Click(sender, e);
        }

        private void buttonModeSetupTeach_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupTeach_Click(sender, e);
        }

        private void buttonModeSetupExecuteMove_Click(object sender, System.EventArgs e)
        {
            _buttonModeSetupExecuteMove_Click(sender, e);
        }

        private void buttonModeSetupExecuteMove_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _buttonModeSetupExecuteMove_MouseDown(sender, e);
        }

        private void buttonModeSetupExecuteMove_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _buttonModeSetupExecuteMove_MouseUp(sender, e);
        }

        private void buttonAnalogPositionWriteToFlash_Click(object sender, System.EventArgs e)
        {
            _buttonAnalogPositionWriteToFlash_Click(sender, e);
        }

        private void radioButtonAnalogPosSoftwareControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonAnalogPosSoftwareControlled_CheckedChanged(sender, e);
        }

        private void radioButtonAnalogPosHardwareControlled_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonAnalogPosHardwareControlled_CheckedChanged(sender, e);
        }

        private void checkBoxSimulateAnalogInput_CheckedChanged(object sender, System.EventArgs e)
        {
            _checkBoxSimulateAnalogInput_CheckedChanged(sender, e);
        }

        private void radioButtonUpdateInterval_10_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonUpdateInterval_10_CheckedChanged(sender, e);
        }

        private void radioButtonUpdateInterval_25_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonUpdateInterval_25_CheckedChanged(sender, e);
        }

        private void radioButtonUpdateInterval_50_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonUpdateInterval_50_CheckedChanged(sender, e);
        }

        private void radioButtonUpdateInterval_75_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonUpdateInterval_75_CheckedChanged(sender, e);
        }

        private void radioButtonUpdateInterval_100_CheckedChanged(object sender, System.EventArgs e)
        {
            _radioButtonUpdateInterval_100_CheckedChanged(sender, e);
        }

        private void numericUpDownAnalogInputValueMin_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogInputValueMin_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionValueMin_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionValueMin_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogInputValueMax_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogInputValueMax_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionValueMax_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionValueMax_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionDeadband_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionDeadband_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionVelocity_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionVelocity_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionAccelDecel_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionAccelDecel_ValueChanged(sender, e);
        }

        private void numericUpDownAnalogPositionForce_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogPositionForce_ValueChanged(sender, e);
        }

        private void buttonAnalogPositionCalibrateAnalogIO_Click(object sender, System.EventArgs e)
        {
            _buttonAnalogPositionCalibrateAnalogIO_Click(sender, e);
        }

        private void trackBarAnalogInput_Scroll(object sender, System.EventArgs e)
        {
            _trackBarAnalogInput_Scroll(sender, e);
        }

        private void numericUpDownAnalogInput_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogInput_ValueChanged(sender, e);
        }

        private void trackBarAnalogOutput_Scroll(object sender, System.EventArgs e)
        {
            _trackBarAnalogOutput_Scroll(sender, e);
        }

        private void numericUpDownAnalogOutput_ValueChanged(object sender, System.EventArgs e)
        {
            _numericUpDownAnalogOutput_ValueChanged(sender, e);
        }

        /// <summary>
        /// This goes to a handler separate from the one that buttonAnalogPositionWriteToFlash_Click
        /// calls.
        /// </summary>
        private void buttonAnalogPositionWriteToFlash_Click_1(object sender, System.EventArgs e)
        {
            _buttonAnalogPositionWriteToFlash_Click_1(sender, e);
        }

        /// <summary>
        /// One window at a time: it is reused while open, and its close event clears the field so
        /// the next click builds a new one. The layout is applied before the window is shown.
        /// </summary>
        private void ethernetMIBCountersToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (_formEthernetMIBCounters == null)
            {
                _formEthernetMIBCounters = new FormEthernetMIBCounters();
                _formEthernetMIBCounters.OnEthernetMIBCounterCloseRequested += closeEthernetMIBCountersForm;
            }
            UpdateFormLayout(_formEthernetMIBCounters);
            _formEthernetMIBCounters.BringToFront();
            _formEthernetMIBCounters.Show();
        }

        /// <summary>
        /// Called when that window closes. Without it, the field would still hold the closed
        /// window.
        /// </summary>
        private void closeEthernetMIBCountersForm()
        {
            _formEthernetMIBCounters = null;
        }

        private void upgradeACSFirmwareToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The link is dropped and the GUI is set to disconnected before the upgrade dialog
                // opens. Nothing here connects again afterwards.
                SwitchDriveToStandaloneOperation(false);
                DisconnectFromInterface();
                UpdateGUIForDisconnect();
                TFUTCommon.FormTFUT firmwareUpgradeForm = new TFUTCommon.FormTFUT(Environment.ApplicationFolder, Properties.Settings.Default.TFUT_FactoryIAP, false, Properties.Settings.Default.TFUT_USBCompatibilityMode);
                firmwareUpgradeForm.SaveDriveIP = true;
                // A default port is given only when a serial port is selected.
                if (comboBoxRS232Port.SelectedItem != null)
                {
                    firmwareUpgradeForm.SetDefaultPort(comboBoxRS232Port.SelectedItem.ToString());
                }
                firmwareUpgradeForm.ShowDialog();
                // The compatibility choice is read from the dialog after it closes, and then
                // saved. If the upgrade throws, the choice is not saved.
                Properties.Settings.Default.TFUT_USBCompatibilityMode = firmwareUpgradeForm.checkBoxUsbCompatibility.Checked;
                Properties.Settings.Default.Save();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Firmware upgrade failed: {0}", ex.Message));
            }
            // Runs after success and after a caught failure alike.
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// Refused while the tuning window is visible. Each call makes a new window and replaces
        /// the field, and earlier windows stay open.
        /// </summary>
        private void softScopeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (_formTuningFilter != null && _formTuningFilter.Visible)
            {
                System.Windows.Forms.MessageBox.Show("This tool is not available while the Tuning tool is open");
                return;
            }
            _formSoftScope = new FormSoftScope();
            UpdateFormLayout(_formSoftScope);
            _formSoftScope.Show();
        }

        private void toolStripButtonSoftwareOscilloscope_Click(object sender, System.EventArgs e)
        {
            // Unlike the menu item, this refuses only when onboard sampling is also supported.
            if (_formTuningFilter != null && _formTuningFilter.Visible && Fenlenex.ACSModel.DriveRuleSet.Instance.OnboardSampling == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
            {
                System.Windows.Forms.MessageBox.Show("This tool is not available while the scoping tool is open");
                return;
            }
            _formSoftScope = new FormSoftScope();
            UpdateFormLayout(_formSoftScope);
            _formSoftScope.Show();
        }

        private void advancedNetworkCountersToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A new window opens on each click, and the field keeps only the latest.
            _formNetworkCounters = new FormNetworkCounters();
            UpdateFormLayout(_formNetworkCounters);
            _formNetworkCounters.Show();
        }

        private void audibleFaultAlarmToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Not kept in a field, so each click opens another alarm window. Each one detaches
            // from the status event when closed.
            FormFaultAlarm faultAlarmForm = new FormFaultAlarm();
            faultAlarmForm.Show();
        }

        private void communicationsCountersToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Not kept in a field, so each click opens another window.
            FormCommCounters commCountersForm = new FormCommCounters();
            commCountersForm.Show();
        }

        private void resetFormLocationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Stored layouts are reset first, then re-applied to every tracked form that is not
            // yet disposed.
            Fenlenex.Application.ApplicationFormLayout.Instance.ResetAllLayouts();
            foreach (System.Windows.Forms.Form form in _updatedForms)
            {
                if (!form.IsDisposed)
                {
                    UpdateFormLayout(form);
                }
            }
        }

        private void toolStripMenuItemEmailProblemReport_Click(object sender, System.EventArgs e)
        {
            // Saving the configuration is best effort: any failure is swallowed so that the report
            // is still tried.
            try
            {
                string configPath = Environment.DataFolderPathname("Configurations") + "\\ProblemReportConfig.xml";
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.SyncAnalogIOMinMax();
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Serialize(configPath);
            }
            catch
            {
            }
            // When the report is not sent, the log files are shown for the user to send by hand.
            if (!Fenlenex.Application.ProblemReport.EmailProblemReport(true, true, true))
            {
                FormReportProblem reportForm = new FormReportProblem("Message", "Title");
                reportForm.Show();
                reportForm.ShowLogFiles();
                System.Windows.Forms.MessageBox.Show("Please Attach all .log files to an email and send it to support@vendor.example");
            }
        }

        /// <summary>
        /// Focus comes first so the selection shows. The catch covers a sender that is not a
        /// TextBox, where the cast gives null.
        /// </summary>
        private void textBoxSelectText_OnClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
                if (!textBox.Focused)
                {
                    textBox.Focus();
                }
                textBox.SelectAll();
            }
            catch
            {
            }
        }

        private void numericUpDownSelectText_OnClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.NumericUpDown numericUpDown = sender as System.Windows.Forms.NumericUpDown;
                if (!numericUpDown.Focused)
                {
                    numericUpDown.Focus();
                }
                // Selecting 100 characters from the start covers the whole text of the value
                // shown.
                numericUpDown.Select(0, 100);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the click handler, but run whenever the box gets focus.
        /// </summary>
        private void textBoxSelectText_OnEnter(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
                if (!textBox.Focused)
                {
                    textBox.Focus();
                }
                textBox.SelectAll();
            }
            catch
            {
            }
        }

        private void numericUpDownSelectText_OnEnter(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.NumericUpDown numericUpDown = sender as System.Windows.Forms.NumericUpDown;
                if (!numericUpDown.Focused)
                {
                    numericUpDown.Focus();
                }
                numericUpDown.Select(0, 100);
            }
            catch
            {
            }
        }

        private void importOtherMotorActuatorCatalogToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormImportExportOtherCatalogs catalogsForm = new FormImportExportOtherCatalogs();
            // After an import, the actuator list and the shown actuator are refreshed from the
            // catalogs.
            catalogsForm.Imported += (s, a) => { updateActuatorOtherCombobox(); UpdateOtherActuatorFromModel(); };
            catalogsForm.Show();
        }

        private void sessionRestoreToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormSession sessionForm = new FormSession();
            // Cancel does nothing, and OK without a waypoint is refused with a message.
            if (sessionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (sessionForm.SelectedWaypoint != null)
                {
                    loadFromExisting(sessionForm.SelectedWaypoint.DriveModel);
                    return;
                }
                System.Windows.Forms.MessageBox.Show("No Waypoint Selected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void checkBoxEcoMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // This writes into the model only; nothing is sent to the drive here.
            Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.EcoMode.Value = checkBoxEcoMode.Checked;
        }

        private void tabHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The topic is the tab's text plus " Tab", for example "Mode Setup Tab", so tab texts
            // must match topic names.
            ShowFenlenexHelpUrl(TMISoftwareGuide, tabControlTMI.SelectedTab.Text + " Tab");
        }

        private void GroupBoxConfigurationString_Enter(object sender, System.EventArgs e)
        {
        }

        private void tabControlActuatorModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void groupBoxHomeAdditionalSettings_Enter(object sender, System.EventArgs e)
        {
        }

        private void buttonScanEthernet_Click(object sender, System.EventArgs e)
        {
            _formScanNetwork = new FormScanNetwork();
            // The address field changes only when the scan dialog returns OK.
            if (_formScanNetwork.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ipAddressControlIPAddress.Text = _formScanNetwork.SelectedIP;
            }
        }

        private void buttonLaunchIndexer_Click(object sender, System.EventArgs e)
        {
            // Runs the same handler as the indexer menu item.
            indexerConfigToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Widens the drop-down to the widest item, plus the scroll bar width when the list
        /// scrolls, and never narrows it. For example, a 180-pixel item with a 17-pixel bar makes a
        /// 150-pixel list 197 pixels wide.
        /// </summary>
        private void comboBoxOfflineDriveModel_DropDown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)sender;
            int dropDownWidth = comboBox.DropDownWidth;
            System.Drawing.Graphics graphics = comboBox.CreateGraphics();
            System.Drawing.Font font = comboBox.Font;
            int scrollBarWidth = comboBox.Items.Count > comboBox.MaxDropDownItems ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;
            foreach (string itemText in comboBox.Items.Cast<object>().Select(item => item.ToString()))
            {
                int itemWidth = (int)graphics.MeasureString(itemText, font).Width + scrollBarWidth;
                if (dropDownWidth < itemWidth)
                {
                    dropDownWidth = itemWidth;
                }
            }
            comboBox.DropDownWidth = dropDownWidth;
        }

        private void testPointsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormTestPoints testPointsForm = new FormTestPoints();
            testPointsForm.Show();
        }

        private void buttonDefaultIOSettings_Click(object sender, System.EventArgs e)
        {
            // Asks first because the defaults overwrite the current I/O settings.
            if (System.Windows.Forms.MessageBox.Show("Apply Recommended I/O Settings?\r\nThis will overwrite your existing I/O settings.", "Update I/O Settings?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                setDefaultIOControls();
            }
        }

        private void resetDriveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            handleConnectDisconnect(true);
        }

        private void ToolStripMenuItemNetworkAssemblyRemap_Click(object sender, System.EventArgs e)
        {
            // A new window opens on each click, and the field keeps only the latest.
            _formNetworkAssyUpdate = new FormNetworkAssemblyUpdate();
            _formNetworkAssyUpdate.Show();
        }

        /// <summary>
        /// Disposes the designer's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
