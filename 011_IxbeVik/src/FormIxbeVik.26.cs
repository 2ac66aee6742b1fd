using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;

namespace IxbeVik
{
    public partial class FormIxbeVik
    {
        /// <summary>
        /// The main tabs in tabControlTMI order, the same numbering as the tabIndex constants.
        /// </summary>
        private enum MainTabName
        {
            Communication = 0,
            Actuator = 1,
            Motor = 2,
            Mode = 3,
            IO = 4,
            Fault = 5,
            Limits = 6,
            Home = 7,
            ModeSetup = 8
        }

        /// <summary>
        /// The command line as Main read it.
        /// </summary>
        private readonly StartupArguments startupArguments;

        /// <summary>
        /// Polls until the Ethernet hardware of the drive has started (see updateNetworkAddressInfo).
        /// </summary>
        private readonly System.Windows.Forms.Timer EthHardwareTimer = new System.Windows.Forms.Timer { Interval = 1000 };

        /// <summary>
        /// Runs for a second after a connect click; clicks in that time are ignored.
        /// </summary>
        private readonly System.Windows.Forms.Timer _connectingDebounceTimer = new System.Windows.Forms.Timer { Interval = 1000 };

        /// <summary>
        /// Tool windows placed by UpdateFormLayout, so View > Reset Form Locations can place them
        /// again.
        /// </summary>
        private readonly List<Form> _updatedForms = new List<Form>();

        private readonly string c_str_HomeToIndex = "To Index Pulse";

        /// <summary>
        /// Motor model prefix the offline drive model limits the motor lists to; empty for none.
        /// </summary>
        private string _offlineMotorPrefixFilter = string.Empty;

        /// <summary>
        /// The servo motor model chosen before the current one; empty until one is chosen.
        /// </summary>
        private string previousItem = string.Empty;

        /// <summary>
        /// Shows the description of the motor option under the mouse in the motor option lists.
        /// </summary>
        private readonly ToolTip motorTooltip = new ToolTip();

        /// <summary>
        /// The drive firmware version the last loaded settings file was written with.
        /// </summary>
        private string _loadedFileFWVersion = string.Empty;

        private void FormIxbeVik_Load(object sender, EventArgs e)
        {
            // Started to configure an actuator unattended, the form connects at once; the prompts
            // on the way are skipped in that mode.
            if (startupArguments.AutoConfigureActuator)
            {
                handleConnectDisconnect();
            }
        }

        private void UnbindMotionManagerEventHandlers()
        {
            DriveActuatorMotorAssembly.Instance.MotionManager.PropertyChanged -= OnMotionManagerPropertyChanged;
            DriveActuatorMotorAssembly.Instance.MotionManager.OnMotionManagerTeach -= handleMotionManagerTeach;
        }

        /// <summary>
        /// The Move Delay between two sequenced moves has passed (see OnMotionComplete).
        /// </summary>
        private void timerMoveDelay_Tick(object sender, EventArgs e)
        {
            timerMoveDelay.Enabled = false;
            if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress)
            {
                RunNext();
            }
        }

        /// <summary>
        /// A tool window opens beside this form, like the Motion Manager.
        /// </summary>
        private void UpdateFormLayout(Form form)
        {
            if (!_updatedForms.Contains(form))
            {
                _updatedForms.Add(form);
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(this.Right, this.Top);
        }

        /// <summary>
        /// The mode select decides how many moves the table uses, so after a change the moves in
        /// use are held to the motion limits and checked again.
        /// </summary>
        private void VerifyModeSetupTable()
        {
            if (isDriveModeIndexed() &&
                dataGridViewModeSetupPositions.Rows.Count >= DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords)
            {
                EnforceMotionLimitsForProfiles();
                ValidateMotionProfiles();
            }
            UpdateMainTabsEnabled();
        }

        /// <summary>
        /// A session waypoint is a saved settings file and loads like one.
        /// </summary>
        private void loadFromExisting(string driveModelPathname)
        {
            loadSettingsFile(driveModelPathname);
        }

        private void ShowFenlenexHelpUrl(string manualNumber, string topic)
        {
            toolStripStatusLabel.Text = string.Format("Help: {0}", topic);
            ShowFenlenexManual(manualNumber);
        }

        private void refreshCurrentSettingsFromDriveRAMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadSettingsFromDrive();
        }

        private void indexerConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_formIndexerConfig == null || _formIndexerConfig.IsDisposed)
            {
                _formIndexerConfig = new FormIndexerConfig();
            }
            UpdateFormLayout(_formIndexerConfig);
            _formIndexerConfig.Show();
            _formIndexerConfig.BringToFront();
        }

        /// <summary>
        /// Drives with non-volatile Ethernet settings have their own configuration window.
        /// </summary>
        private void handleEthernetConfiguration()
        {
            if (DriveRuleSet.Instance.NVMEthernetSupport == DriveRuleSet.Support.Supported)
            {
                _formEthernetConfigNVM = new FormEthernetConfigNVM();
                _formEthernetConfigNVM.ShowDialog();
            }
            else
            {
                _formEthernetConfig = new FormEthernetConfig();
                _formEthernetConfig.ShowDialog();
            }
            updateNetworkAddressInfo();
        }

        private void toolStripMenuItemEthernetConfiguration_Click(object sender, EventArgs e)
        {
            handleEthernetConfiguration();
        }

        private void toolStripButtonEthernet_Click(object sender, EventArgs e)
        {
            handleEthernetConfiguration();
        }

        /// <summary>
        /// The driver install is offered while a drive is on USB without its driver.
        /// </summary>
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItemInstallACSDrivers.Visible =
                Environment.UsbCommunicationsType == Environment.UsbDetectedType.ACSInstallNotDetected;
        }

        private void ToolStripMenuItemInstallACSDrivers_Click(object sender, EventArgs e)
        {
            RunACSDriverInstallation();
        }

        /// <summary>
        /// Opens the Drivers folder shipped with the program, where the USB driver install is.
        /// </summary>
        private void RunACSDriverInstallation()
        {
            try
            {
                Process.Start(Environment.ApplicationFolderPathname("Drivers"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to start the driver installation: {0}", ex.Message));
            }
        }

        private void aCSServoHardwareInstallationGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSServoHardwareInstallationGuide);
        }

        private void toolStripMenuItemACSIHardwareInstallationGuide_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSIntegratedServoHardwareInstallationGuide);
        }

        private void toolStripMenuItemHelpACSEtherNetIPManual_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSEtherNetIPManual);
        }

        private void toolStripMenuItemHelpACSModbusTCPManual_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSModbusTCPManual);
        }

        private void toolStripMenuItemHelpACSEtherCATManual_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSEtherCATManual);
        }

        private void toolStripMenuItemHelpACSProfinetManual_Click(object sender, EventArgs e)
        {
            ShowFenlenexManual(ACSProfinetManual);
        }

        /// <summary>
        /// Entering a cell of another row moves the MS LEDs to that row, as a click does.
        /// </summary>
        private void _dataGridViewModeSetupPositions_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isDriveModeIndexed())
            {
                this.setMSLEDsForCurrentRow();
            }
        }
    }
}
