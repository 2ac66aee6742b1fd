/*
 * Connects the form to a drive through the ACS command API, checks the drive's part number and
 * firmware against this application, reads the drive's settings, and updates the GUI from the
 * model. InterrogateModel calls ConnectToDrive first, which reads the drive's identity and asks
 * ACSFirmwareVersionCompatible for the verdict. That check may prompt the user and, on a model
 * mismatch, rewrite the drive's protocol and part number through SetDriveProtocol and
 * SetDriveModelNumber. Only after a successful connect does InterrogateModel read settings, show
 * network details, choose the model picture and start the poll timer. State is shared through
 * _driveConnected, _isOfflineMode and the DriveActuatorMotorAssembly, DriveRuleSet and ACSCommAPI
 * singletons.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using Fenlenex.ACSModel;
using Fenlenex.Units;

using Dotnetrix.Controls;

using ACSCommLink;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Returns true only when ConnectToDrive succeeds and isConfigured_tabPageDrive reports the
        /// drive as configured. If ConnectToDrive fails, nothing else runs and the method returns
        /// false without showing the emergency-stop form.
        /// </summary>
        bool InterrogateModel()
        {
            bool success = false;

            if (ConnectToDrive())
            {
                // _driveConnected is set before the settings read, and every later step that talks
                // to the drive or shows its data is gated on it.
                _driveConnected = isConfigured_tabPageDrive();

                // In monitor-only mode the host does not take control, so the drive keeps running
                // under its own configuration.
                if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
                {
                    DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = true;
                }
                
                _formEmergencyStop.Show(); //Emergency Stop always available no matter what
                
                // The chained assignment turns all three drive-identity controls white at once.
                textBoxDriveName.BackColor = pictureBoxDriveModel.BackColor = richTextBoxDriveInfo.BackColor = Color.White;

                // Repaints before the settings read, which can take a while, so the colour change
                // and the emergency-stop form appear first.
                Refresh();

                DateTime begin = DateTime.Now;

                // If the read fails, _driveConnected is recomputed. The factory-restore offer
                // appears only when the drive still counts as configured and the user answers Yes.
                if (!ReadSettingsFromDrive())
                {
                    _driveConnected = isConfigured_tabPageDrive();

                    if (_driveConnected && MessageBox.Show("Unable to read current settings from ACS drive.  Restore drive to Factory Settings?", "Restore Defaults", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        restoreCurrentAndFlashSettingsToFactoryDefaults();
                    }
                }
                else
                {   
                    // After a successful read in this mode-select type, analog-input simulation is
                    // forced to Live and sent to the drive immediately, rather than waiting for a
                    // later send.
                    if (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.MODE_SWITCH_SPEED_FAULT)
                    {
                        DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode = ACSCommAPI.AnalogInputSimulationMode.Live;
                        DriveActuatorMotorAssembly.Instance.Drive.SendSettingsToDrive();
                    }
                }

                // Network version and MAC address are shown only when the drive is connected,
                // supports network control and has Ethernet settings available.
                if (_driveConnected &&
                    DriveActuatorMotorAssembly.Instance.Drive.driveSupportsNetworkControl() &&
                    DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.isAvailable())
                {
                    // Only the four Ethernet-based network types reach the query block. ModbusRTU
                    // and any other type skip it.
                    switch (DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType)
                    {
                        case Drive.ACSNetworkType.EtherNetIP:
                        case Drive.ACSNetworkType.ModbusTCP:
                        case Drive.ACSNetworkType.PROFINET:
                        case Drive.ACSNetworkType.EtherCAT:
                            if (DriveRuleSet.Instance.NVMEthernetSupport != DriveRuleSet.Support.Supported)
                            {
                                displayMessageFromController("Network Version", ACSCommAPI.Instance.NETVER.Get());

                                // Each round sends two MACADDR queries, so at most ten are sent.
                                // If no round gets two successful, matching replies, macAddr stays
                                // empty and an empty value is displayed.
                                const int maxQuery = 5;
                                string macAddr = string.Empty;
                                // Must query mac address multiple times to read a good response from the drive in some revisions
                                for (int macQuery = 0; macQuery < maxQuery; macQuery++)
                                {
                                    ACSCommandResponse res = ACSCommAPI.Instance.MACADDR.Get();
                                    ACSCommandResponse res2 = ACSCommAPI.Instance.MACADDR.Get();
                                    // Drive holds response value in the 2nd query but front loads the correct value, just validate
                                    // the connection is stable, then read data
                                    if (res.WasSuccessful() && res2.WasSuccessful() && res.ResponseValueString() == res2.ResponseValueString())
                                    {
                                        macAddr = res.ResponseValueString();
                                        break;
                                    }
                                }
                                displayMessageFromController("MAC Address", macAddr);
                            }
                            break;
                    }
                }

                // The reset reason is only shown for servo drives.
                if (_driveConnected && DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
                {
                    displayMessageFromController("Reset Reason", DriveActuatorMotorAssembly.Instance.Drive.ResetReason);
                }

                if (_driveConnected)
                {
                    textBoxDriveName.Text = DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
                }
             
                // Stepper support takes precedence over servo support. A servo with
                // integrated-motor support gets its own image, and a drive that is neither has its
                // picture cleared.
                if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supported)
                {
                    pictureBoxDriveModel.Image = IxbeVik.Properties.Resources.ACS_Stepper;
                }
                else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
                {
                    if (DriveRuleSet.Instance.IntegratedServoMotorSupport == DriveRuleSet.Support.Supported)
                    {
                        pictureBoxDriveModel.Image = IxbeVik.Properties.Resources.ACSI_Motor_Control;
                    }
                    else
                    {
                        pictureBoxDriveModel.Image = IxbeVik.Properties.Resources.ACS_Servo;
                    }
                }
                else
                {
                    pictureBoxDriveModel.Image = null;
                }

                // Motion-manager control depends only on the actuator and motor tabs being
                // configured. It is set even when the drive did not count as connected.
                DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = isConfigured_tabPageActuator() && isConfigured_tabPageMotor();
                
                if (_driveConnected)
                {
                    // The poll timer starts, and the method reports success, only for a configured
                    // drive. A drive that answered but is not configured still leaves the
                    // emergency-stop form shown and returns false.
                    pollTimer_.Start();
                    success = true;
                }

                // Check for and display messages about performance if network speed related parameters are available
                if (_driveConnected && DriveRuleSet.Instance.EthernetStatistics == DriveRuleSet.Support.Supported)
                {
                    // As this process takes some time to complete and should provide helpful information 
                    // before user begins motion control, only running when connecting to the drive.
                    try
                    {
                        // Refreshes LinkDuplex, LinkSpeed and LinkStatus before they are read
                        // below. Any exception in this block is swallowed, so the connect result
                        // is already decided and stays unchanged.
                        DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.PollEthernetStatus();

                        bool speedFlag = false;
                        bool rateFlag = false;
                        bool isAvailable = false;

                        // speedFlag marks half duplex, despite its name. rateFlag marks the link
                        // speed.
                        if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.LinkDuplex == EthernetSettings.LinkDuplexMode.Half)
                        {
                            speedFlag = true;
                        }

                        // For example, a LinkSpeed value of 10 sets rateFlag, while 100 or 1000
                        // leaves it clear.
                        if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.LinkSpeed.Value < 100)
                        {
                            rateFlag = true;
                        }

                        if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.LinkStatus == EthernetSettings.LinkStat.Up)
                        {
                            isAvailable = true;
                        }

                        // The notice is shown only while the link is up and at least one of the
                        // two conditions holds, e.g. a full-duplex link at 10 Mbps.
                        if (isAvailable && (speedFlag || rateFlag))
                        {
                            string speedText = "Information: Sub-Optimal Ethernet Settings Detected\r\n";
                            if (speedFlag)
                            {
                                speedText += "  - Detected Half Duplex\r\n";
                            }
                            if (rateFlag)
                            {
                                speedText += "  - Detected " + DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.LinkSpeed + " Mbps\r\n";
                            }
                            speedText += "\r\nBe advised that underperforming network configuration\r\n";
                            speedText += "may cause communications errors and effect motion performance.\r\n\r\n";
                            // Advice is added only where the drive supports speed and duplex
                            // configuration. Under auto-negotiation it points to peripherals or
                            // wiring; with a fixed link configuration it points to Ethernet Setup.
                            if (DriveRuleSet.Instance.EthernetSpeedDuplexConfig == DriveRuleSet.Support.Supported)
                            {
                                if (DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.LinkConfig == ACSCommAPI.NetworkLinkConfig.AutoNegotiate)
                                {
                                    speedText += "Common causes include a subperforming peripheral on the network\r\n";
                                    speedText += "running at a slower speed, or network wiring and connection issues\r\n\r\n";
                                }
                                else
                                {
                                    speedText += "To correct this, update your link configuration in Ethernet Setup\r\n\r\n";
                                }
                            }
                            MessageBox.Show(speedText, "Network Performance Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                        // return to normail program flow on exception
                    }
                }

            }

            return success;
        }

        /// <summary>
        /// Hides the tool windows, returns to the first tab and refreshes the drive name, but only
        /// reads the name when a drive is connected.
        /// </summary>
        private void ResetGUI()
        {
            hideAllToolWindows();

            tabControlTMI.SelectedIndex = 0; // set to ACTUATOR tab as first important (always has some default)
            if (_driveConnected)
            {
                textBoxDriveName.Text = DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
            }
        }

        /// <summary>
        /// Tool forms are created on demand, so any of them may still be null here.
        /// </summary>
        private void hideIfNotNull(Control control)
        {
            if (control != null)
            {
                control.Hide();
            }
        }

        /// <summary>
        /// Only the MIB counters form is closed. The others are just hidden, so their instances and
        /// contents remain available to be shown again.
        /// </summary>
        private void hideAllToolWindows()
        {
            if (_formEthernetMIBCounters != null)
                _formEthernetMIBCounters.Close(); // Triggers removal of open flag in child class.

            hideIfNotNull(_formMotionManager);
            hideIfNotNull(_formUserUnits);
            hideIfNotNull(_formMonitorDigitalIO);
            hideIfNotNull(_formMonitorAnalogIO);
            hideIfNotNull(_formMonitorStatus);
            hideIfNotNull(_formTuningFilter);
            hideIfNotNull(_formAbout);
        }

        /// <summary>
        /// When offline or not connected, nothing is sent and the method returns true. Otherwise
        /// the inline IO controls are pushed to the assembly first, so the settings that are sent
        /// include their edits.
        /// </summary>
        private bool SwitchDriveToStandaloneOperation(bool updateFlash)
        {
            if (!_isOfflineMode && _driveConnected)
            {
                try
                {
                    updateConfigurableIOControls(); // set any changed (and now writable) inline controls back to the assembly

                    if (updateFlash)
                    {
                        if (!writeCurrentSettingsToDriveFlash())
                        {
                            // Host control is released even when the flash write fails, and false
                            // tells the caller that the settings were not stored.
                            DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = false;
                            return false;
                        }

                        DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = false;       // switch drive to standalone operation
                        return true;
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.SendSettingsToDrive(); // send changes without updating flash (this should succeed, but will throw an exception if it fails)
                        DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl = false;       // switch drive to standalone operation
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Unable to write settings to drive.  '{0}'", ex.Message));
                    return false;
                }
            }

            // Reached for offline mode, a disconnected drive, or a successful send without a flash
            // write.
            return true;
        }

        /// <summary>
        /// Reads product name, part number, hardware revision and firmware version, then returns
        /// the verdict of ACSFirmwareVersionCompatible. Any exception along the way makes the
        /// result false.
        /// </summary>
        private bool ConnectToDrive()
        {
            ACSCommAPI acsCommAPI = ACSCommAPI.Instance;

            bool success = false;

            try
            {
                displayMessageFromController("Product Name", acsCommAPI.DRVMDL.Get());

                ACSCommandResponse part = acsCommAPI.DRVPART.Get();
                // An empty part number opens a modal dialog, then the part number is read again.
                // If it is still empty, the checks below go ahead with the empty string.
                if (part.ResponseValueString() == string.Empty)
                {
                    FormDrivePart frmDrivePart = new FormDrivePart();
                    frmDrivePart.ShowDialog();

                    part = acsCommAPI.DRVPART.Get();
                }

                displayMessageFromController("Model", part);

                ACSCommandResponse hwrev = acsCommAPI.HWREV.Get();
                displayMessageFromController("Hardware Revision", hwrev);

                // Hardware status is updated once the hardware revision has been read.
                DriveActuatorMotorAssembly.Instance.Drive.UpdateHWStatus();

                ACSCommandResponse firmwareVersion = acsCommAPI.VER.Get();
                displayMessageFromController("Firmware Version", firmwareVersion);

                // check the list of compatible part numbers to see if the drive part number is compatible with manufacturing mode
                bool part_number_compatible = false;
                // Matches by case-insensitive substring: an entry qualifies if it contains the
                // drive's part number. An empty part number is contained in every string, so it
                // matches any entry in the list.
                foreach (string partNumber in DriveRuleSet.Instance.ManufacturingModeSupportString)
                {
                    if (partNumber.ToLower().Contains(part.ResponseValueString().ToLower()))
                    {
                        part_number_compatible = true;
                        break;
                    }
                }
                if (part_number_compatible)
                {
                    // Logging is switched off before the manufacturing-mode value is sent. MCONFIG
                    // is then read while that mode is set, and MANMODE is set back to 0 before
                    // continuing.
                    acsCommAPI.MANMODE.logThis = false;
                    acsCommAPI.MANMODE.Set(900557394L);
                    ACSCommandResponse manufProto = acsCommAPI.MCONFIG.Get();
                    
                    acsCommAPI.MANMODE.Set(0L);
                    

                    // Needed to validate this so the connection process aborted with drives without MCONFIG support
                    if (!manufProto.WasSuccessful())
                    {
                        // check to see if the application version is compatible with the model
                        if (ACSFirmwareVersionCompatible(part.ResponseValueString(), firmwareVersion.ResponseValueString(), 0))
                        {
                            success = true;
                        }
                        else
                        {
                            success = false;
                            return success;
                        }
                    }
                    else
                    {                   
                        // validate the Manufacturing Mode Compatible Model Number
                        // check to see if the application version is compatible with the model
                        if (ACSFirmwareVersionCompatible(part.ResponseValueString(), firmwareVersion.ResponseValueString(), (int)manufProto.ResponseValueLong()))
                        {
                            success = true;
                        }
                        else
                        {
                            success = false;
                            return success;
                        }
                    }
                    
                } else // check the part number is compatible with the firmware version
                {
                    // Part numbers outside the manufacturing-mode list go straight to the version
                    // check with manufacturing part number 0.
                    if (ACSFirmwareVersionCompatible(part.ResponseValueString(), firmwareVersion.ResponseValueString(), 0))
                    {
                        success = true;
                    }
                    else
                    {
                        success = false;
                        return success;
                    }
                }
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// check to see if the applcation version is compatible with the drive and perform some mitigation steps
        /// </summary>
        private bool ACSFirmwareVersionCompatible(string ACSModel, string ACSFirmwareVersion, int ACSManufPartNum)
        {
            bool ACSFirmwareVersionCompatible = true;
            string appVersion = Application.ProductVersion;
            bool customFirmwarePart = false;
            VersionCompatibility versionCompatibility = new VersionCompatibility();
            bool modelNumberMismatch = false; // check if there was an error in manufacturing mode
            ACSVersion localACSFirmwareVersion = new ACSVersion();
            List<string> versionMessages = new List<string>();
            VersionCompatibility.CompatibilityCheck versionCheck;

            // Unlike the substring test in ConnectToDrive, this needs a case-insensitive exact
            // match between the model and a list entry.
            foreach (string partNumber in DriveRuleSet.Instance.ManufPartNumberSupportString)
            {
                if (partNumber.ToLower() == ACSModel.ToLower())
                {
                    customFirmwarePart = true;
                    break;
                }
            }
            // isCompatible supplies both the verdict and, through its out parameters, the firmware
            // version to offer and the list of supported-revision messages shown on a mismatch.
            versionCheck = versionCompatibility.isCompatible(ACSModel, ACSFirmwareVersion, out localACSFirmwareVersion, out versionMessages);
            // For listed custom parts, a model that does not agree with the manufacturing part
            // number overrides any earlier verdict and sends control to the mismatch branch. When
            // MCONFIG failed, the number compared is "0".
            if (customFirmwarePart && versionCompatibility.isCompatibleWithEachOther(ACSModel, ACSManufPartNum.ToString()) ==VersionCompatibility.CompatibilityCheck.COMPATIBILITY_MANUFACTURING_MISMATCH)
            {
                modelNumberMismatch = true;
                versionCheck = VersionCompatibility.CompatibilityCheck.COMPATIBILITY_MANUFACTURING_MISMATCH;
            }
            if (versionCheck == VersionCompatibility.CompatibilityCheck.COMPATIBLE)
            {
                ACSFirmwareVersionCompatible = true;
                // On a full match, the RS232 link's legacy support is taken from the LegacyCDCCom
                // user setting.
                ACSLinkManager.Instance.RS232Link().LegacySupport = Properties.Settings.Default.LegacyCDCCom;
            }
            else if(versionCheck == VersionCompatibility.CompatibilityCheck.COMPATIBLE_WITH_UPDATE)
            {
                ACSFirmwareVersionCompatible = true;
                string firmwareVersion = ACSFirmwareVersion.Split('\r')[0];

                //ask if they want to download the latest firmware from Fenlenex
                string message = string.Format("There is an updated firmware available ({0}) with this application version.\n\nYou can upgrade the firmware on the ACS Drive firmware version using the Fenlenex Firmware Upgrade Tool (Tools->Upgrade ACS Firmware).\n\nWould you like to continue to connect?", localACSFirmwareVersion.major+"."+ localACSFirmwareVersion.minor, appVersion);

                // With AutoConfigureActuator set, no prompt appears and the connection proceeds.
                // Otherwise answering No aborts it and may offer an older application version
                // instead.
                if (startupArguments.AutoConfigureActuator == false)
                {
                    if (MessageBox.Show(message, "Information - Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        ACSFirmwareVersionCompatible = false;

                        //if there is a TMI version available that is compatible with the drive, give the user a chance to get it
                        PreviousVersions previousVersions = new PreviousVersions();
                        ACSVersion PreviousVersion = new ACSVersion();
                        if (previousVersions.isFound(ACSModel, ACSFirmwareVersion, out PreviousVersion))
                        {
                            if (MessageBox.Show("Would you like to connect to Fenlenex and download the compatible IxbeVik for your version of firmware?", "Download previous TMI?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==DialogResult.Yes)
                            {
                                FormPreviousVersions formPreviousVersions = new FormPreviousVersions();
                                formPreviousVersions.HyperLink = PreviousVersion.driveFirmwareDownloadURL;
                                formPreviousVersions.Show(); //load the window
                            }
                        }
                    }
                }

                //post to the notifications system what the firmware error is
                displayMessageFromController(String.Format("Alert: Firmware Update Available\n{0}", message));
            }
            else
            {
                // Covers every other verdict. A plain version mismatch is downgraded to a warning
                // when the default settings allow it, but a model mismatch always fails.
                string mismatchType = "";
                if (defaultSettings_.AllowACSTMIVersionMismatch && !modelNumberMismatch)
                {
                    mismatchType = "Warning";
                    ACSFirmwareVersionCompatible = true;
                }
                else
                {
                    mismatchType = "ERROR";
                    ACSFirmwareVersionCompatible = false;
                }


                // Each supported-revision message is followed by a newline, e.g. two entries give
                // "a\nb\n".
                string versionMessagesString = string.Empty;
                foreach (string temp in versionMessages)
                {
                    versionMessagesString += temp + "\n";
                }

                // Keeps only the text before the first carriage return, e.g. "1.2\r\n" becomes
                // "1.2".
                string firmwareVersion = ACSFirmwareVersion.Split('\r')[0];

                //inform the user that the application is not compatable with the drive.
                string message = string.Format("ACS Drive firmware version {0} incompatible with TMI Application version {1}.\n\nPlease use a different version of this application or change the ACS Drive firmware version using the Fenlenex Firmware Upgrade Tool.\n\nThis version of TMI supports the following firmware revisions for this drive model:\n{2}\n\nWould you like to launch Fenlenex Firmware Upgrade Tool?", firmwareVersion, appVersion, versionMessagesString);

                // A model mismatch replaces the version message with an offer to rewrite the
                // model. Whatever the outcome, the result stays false, so the user must reconnect.
                if (modelNumberMismatch)
                {
                    message = string.Format("Configured ACS Model {0} must be updated to match drive part number {1}.\n\nWould you TMI to update the model name?", ACSModel, ACSManufPartNum);
                    mismatchType = "Update Model Name?";
                    if (MessageBox.Show(message, mismatchType, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string compatibleModel = string.Empty;
                        // The rewrite is attempted only when a compatible model exists for the
                        // manufacturing part number.
                        if (versionCompatibility.getCompatible(ACSManufPartNum.ToString(), out compatibleModel) != string.Empty)
                        {
                            if (UpdateACSFirmwareModelFromPartNumber(ACSManufPartNum.ToString()))
                            {
                                message = string.Format("Update Complete.  Please Reconnect to drive.");
                                mismatchType = "Success!";
                                MessageBox.Show(message, mismatchType, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                message = string.Format("Unable to update Model for drive part number {0}.\n\nPlease contact Fenlenex for further assistance.", ACSManufPartNum);
                                mismatchType = "CRITCIAL ERROR";
                                MessageBox.Show(message, mismatchType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            message = string.Format("Unable to find compatible Model for drive part number {0}.\n\nPlease contact Fenlenex for further assistance.", ACSManufPartNum);
                            mismatchType = "CRITCIAL ERROR";
                            MessageBox.Show(message, mismatchType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        message = string.Format("ACS Model {0} is incompatible with drive part number {1}.\n\nPlease contact Fenlenex for further assistance.", ACSModel, ACSManufPartNum);
                        mismatchType = "CRITCIAL ERROR";
                        MessageBox.Show(message, mismatchType, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (MessageBox.Show(message, mismatchType, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    upgradeACSFirmwareToolStripMenuItem_Click(this, new EventArgs());
                    ACSFirmwareVersionCompatible = false; // return to abort the connection proccess
                    mismatchType = string.Empty;
                    message = string.Empty;
                }
                else
                {
                    //ask if they want to download the compatible TMI
                    PreviousVersions previousVersions = new PreviousVersions();
                    ACSVersion PreviousVersion = new ACSVersion();
                    if (previousVersions.isFound(ACSModel, ACSFirmwareVersion, out PreviousVersion))
                    {
                        if (MessageBox.Show("Would you like to connect to Fenlenex and download the compatible IxbeVik for your version of firmware?", "Download previous TMI?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            FormPreviousVersions formPreviousVersions = new FormPreviousVersions();
                            formPreviousVersions.HyperLink = PreviousVersion.driveFirmwareDownloadURL;
                            formPreviousVersions.Show(); //load the window
                        }
                    }
                }

                // mismatchType is empty only after the firmware upgrade tool was launched.
                if (mismatchType != string.Empty){ 
                    displayMessageFromController(String.Format("\n{0}: {1}\n\n", mismatchType, message));
                }
                    
            }

            return ACSFirmwareVersionCompatible;
        }

        /// <summary>
        /// Performs an update on the drives requested model number.  If the drive does not repond or does not support the 
        /// The Fastest Manufacturing Mode Response, this method can fail
        /// </summary>
        private bool UpdateACSFirmwareModelFromPartNumber(string PartNumber)
        {
            //find the compatible firmware based upon the part number
            VersionCompatibility versionCompatibility = new VersionCompatibility();
            string protocol = string.Empty;

            //get the compatible model based upon what they entered
            string DriveModel = versionCompatibility.getCompatible(PartNumber, out protocol);
            //set the new model number
            if (!string.IsNullOrEmpty(DriveModel) && !string.IsNullOrEmpty(protocol))
            {
                long proto = 0;
                if (long.TryParse(protocol, out proto))
                {
                    //non user invasive method for setting the drivemodel
                    SetDriveProtocol(proto);
                    if (!string.IsNullOrEmpty(DriveModel))
                    { 
                        SetDriveModelNumber (DriveModel);
                    }
                }

                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Order matters: DRVPROTO is written while manufacturing mode is set, the mode is cleared,
        /// and FLSTO then stores the result. Logging is disabled before the mode value is sent.
        /// </summary>
        private void SetDriveProtocol(long protocol)
        {
            ACSCommAPI acsCommAPI = ACSCommAPI.Instance;
            acsCommAPI.MANMODE.logThis = false;

            // will update read only value when using manufacturing mode
            acsCommAPI.MANMODE.Set(900557394L);
            acsCommAPI.DRVPROTO.Set(protocol);
            acsCommAPI.MANMODE.Set(0);
            acsCommAPI.FLSTO.Send();
        }

        /// <summary>
        /// Uses the same sequence as SetDriveProtocol, but writes DRVPART with the given string.
        /// </summary>
        private void SetDriveModelNumber(string PART)
        {
            ACSCommAPI acsCommAPI = ACSCommAPI.Instance;
            acsCommAPI.MANMODE.logThis = false;

            // will update read only value when using manufacturing mode
            acsCommAPI.MANMODE.Set(900557394L);
            acsCommAPI.DRVPART.Set(PART);
            acsCommAPI.MANMODE.Set(0);
            acsCommAPI.FLSTO.Send();
        }

        /// <summary>
        /// Rebuilds the list with the Auto entry first and then the current system port names. The
        /// previous choice is kept if that port still exists; otherwise Auto at index 0 is
        /// selected.
        /// </summary>
        private void UpdateAvailablePortList()
        {
            string currentPort = comboBoxRS232Port.Text;

            comboBoxRS232Port.Items.Clear();
            comboBoxRS232Port.Items.Add(RS232PortAuto);
            comboBoxRS232Port.Items.AddRange(ACSSerialLink.GetPortNames());

            if (comboBoxRS232Port.Items.Contains(currentPort))
            {
                comboBoxRS232Port.Text = currentPort;
            }
            else
            {
                comboBoxRS232Port.SelectedIndex = 0;    // Select 'Auto'
            }

        }

        /// <summary>
        /// The list is refreshed on mouse down, so ports plugged in since the last refresh appear
        /// when the dropdown opens.
        /// </summary>
        private void _comboBoxRS232Port_MouseDown(object sender, MouseEventArgs e)
        {
            UpdateAvailablePortList();
        }

        private void _comboBoxRS232Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which keeps the connect button
            // disabled.
            buttonDriveConnect.Enabled = comboBoxRS232Port.SelectedIndex >= 0;
        }

        private void _comboBoxRS232Port_DropDownClosed(object sender, EventArgs e)
        {
            buttonDriveConnect.Enabled = comboBoxRS232Port.SelectedIndex >= 0;
        }

        /// <summary>
        /// The IP control is changed only when IPAddr is non-empty and parses; otherwise it keeps
        /// whatever address it showed before.
        /// </summary>
        private void updateDriveModeControlsFromModel()
        {
            // Load from model
            IPAddress ipAddress = null;
            if (!string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value)
                    && IPAddress.TryParse(DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.Value, out ipAddress))
            {
                this.ipAddressControlIPAddress.SetAddressBytes(ipAddress.GetAddressBytes());
            }

            // In offline mode the network option is treated as connected, so its visibility
            // depends only on whether the drive model supports network control.
            bool connected = _isOfflineMode ||  DriveActuatorMotorAssembly.Instance.DriveConnected();
            radioButtonNetworkControl.Visible = connected && (DriveActuatorMotorAssembly.Instance.Drive.driveSupportsNetworkControl());
            
            string radioButtonText ="";
            // Any network type not listed, including none, is labelled "Ethernet". The Ethernet
            // move group box reuses the same label.
            switch (DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType)
            {
                case Drive.ACSNetworkType.EtherNetIP:
                    radioButtonText = "EtherNet/IP";
                break;
                case Drive.ACSNetworkType.ModbusTCP:
                    radioButtonText = "Modbus TCP";
                break;
                case Drive.ACSNetworkType.PROFINET:
                    radioButtonText = "PROFINET";
                break;
                case Drive.ACSNetworkType.EtherCAT:
                    radioButtonText = "EtherCAT";
                break;
                case Drive.ACSNetworkType.ModbusRTU:
                    radioButtonText = "Modbus RTU";
                break;
                default:
                    radioButtonText = "Ethernet";
                break;
            }
            radioButtonNetworkControl.Text = radioButtonText;
            groupBoxEthernet.Text = radioButtonText + " Move";
            // "Analog Control" requires both analog velocity and rotary move support. A drive
            // lacking either gets "Analog Position".
            if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.Supported && 
                DriveRuleSet.Instance.RotaryMoveSupport == DriveRuleSet.Support.Supported)
            {
                radioButtonAnalogMode.Text = "Analog Control";
            }
            else
            {
                radioButtonAnalogMode.Text = "Analog Position";
            }
        }

        private void _buttonDriveEthernetConfig_Click(object sender, EventArgs e)
        {
            handleEthernetConfiguration();
        }

        /// <summary>
        /// Acts as a one-shot: the handler unsubscribes itself and stops the timer, so the connect
        /// button works again after one interval.
        /// </summary>
        private void _connectingDebounceTimer_Tick(object sender, EventArgs e)
        {
            _connectingDebounceTimer.Tick -= new EventHandler(_connectingDebounceTimer_Tick);
            _connectingDebounceTimer.Enabled = false;
        }

        private void _buttonDriveConnect_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a connect is in progress or while the debounce timer runs.
            // The tick handler is added before each start and removed on each tick, so it is
            // subscribed at most once.
            if (!_connecting && !_connectingDebounceTimer.Enabled)
            {
                _connecting = true;
                handleConnectDisconnect(false);

                _connectingDebounceTimer.Tick += new EventHandler(_connectingDebounceTimer_Tick);
                _connectingDebounceTimer.Enabled = true;

                _connecting = false;
            }

            // Monitor-only checkboxes are locked while a drive is connected, and their text says
            // so.
            checkBoxMonitorOnly.Enabled = !DriveActuatorMotorAssembly.Instance.DriveConnected();
            checkBoxMonitorOnlyEthernet.Enabled = !DriveActuatorMotorAssembly.Instance.DriveConnected();

            if (!checkBoxMonitorOnlyEthernet.Enabled)
            {
                checkBoxMonitorOnly.Text = checkBoxMonitorOnlyEthernet.Text = "Monitor Only - Only Updated when Disconnected";
            }
            else
            {
                checkBoxMonitorOnly.Text = checkBoxMonitorOnlyEthernet.Text = "Monitor Only";
            }

            if (DriveActuatorMotorAssembly.Instance.DriveConnected())
            {
                if (DriveRuleSet.Instance.IntegratedServoMotorSupport == DriveRuleSet.Support.Supported)
                {
                    // Get Motor Info if any
                    string response = string.Empty;
                    // E_8192 is only the starting value. ValidateHardware returns the resolution
                    // that the update below should use.
                    ACSCommAPI.ACSI_EncoderResReg encoderRes = ACSCommAPI.ACSI_EncoderResReg.E_8192;
                    if (!DriveActuatorMotorAssembly.Instance.ServoMotor.ValidateHardware(out response, out encoderRes))
                    {
                        // Interactively, the encoder is updated only on Yes. A successful update
                        // is followed by a factory restore with its user prompt suppressed, the
                        // previous prompt flag is put back, and the drive is reconnected. In
                        // auto-configure mode the update runs silently, without restore or
                        // reconnect.
                        if (startupArguments.AutoConfigureActuator == false)
                        {
                            MessageBox.Show("Motor Support Error:" + response, "Error - Motor Support", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            if (MessageBox.Show("Would you like to update the encoder now?\r\nThe drive will perform a reset once completed.", "Update Encoder?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (DriveActuatorMotorAssembly.Instance.ServoMotor.UpdateIntegratedEncoderResolution(encoderRes, out response))
                                {
                                    bool tempSetting = disableFactoryDefaultUserQuery;
                                    disableFactoryDefaultUserQuery = true;
                                    restoreCurrentAndFlashSettingsToFactoryDefaults();
                                    disableFactoryDefaultUserQuery = tempSetting;
                                    handleConnectDisconnect(true);
                                }
                                else
                                {
                                    MessageBox.Show("Encoder Update Error:" + response, "Error - Encoder Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            DriveActuatorMotorAssembly.Instance.ServoMotor.UpdateIntegratedEncoderResolution(encoderRes, out response);
                        }
                    }
                }

                // For this actuator type, a rotary stroke unit that disagrees with the user
                // distance unit switches the rotary user-unit group to match, and listeners are
                // notified through OnUserUnitsChanged.
                if (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.AC)
                {
                    // The Strokeunits for every drive should equal DistanceUnit Unless the 
                    // Drive is an a direct drive ACR from rotary and the DistanceUnits is not rotary
                    if ((DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits == ACSCommAPI.ActuatorStrokeUnits.REV)
                            && (UserUnits.Instance.DistanceUnit != DistanceMeasurement.DistanceUnit.rev))
                    {
                        UserUnits.Instance.ConfiguredUserUnitRotaryGroup = UserUnits.UserUnitRotaryGroup.REV;
                        OnUserUnitsChanged(this, new EventArgs());

                    } else if ((DriveActuatorMotorAssembly.Instance.FenlenexActuator.StrokeUnits == ACSCommAPI.ActuatorStrokeUnits.DEG)
                            && (UserUnits.Instance.DistanceUnit != DistanceMeasurement.DistanceUnit.degree))
                    {
                        UserUnits.Instance.ConfiguredUserUnitRotaryGroup = UserUnits.UserUnitRotaryGroup.DEGREE;
                        OnUserUnitsChanged(this, new EventArgs());
                    }

                }
            }
        }
    }
}
