using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
        /// Tool windows placed by UpdateFormLayout, so View > Reset View can place them again.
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
        /// A tool window opens with the layout it was last left in (see ApplicationFormLayout).
        /// </summary>
        private void UpdateFormLayout(Form form)
        {
            if (!_updatedForms.Contains(form))
            {
                _updatedForms.Add(form);
            }
            Fenlenex.Application.ApplicationFormLayout.Instance.UpdateFormLayout(form);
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

        /// <summary>
        /// The help for a topic is in the manual of that number.
        /// </summary>
        private void ShowFenlenexHelpUrl(string manualNumber, string topic)
        {
            ShowFenlenexManual(manualNumber);
        }

        private void refreshCurrentSettingsFromDriveRAMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadSettingsFromDrive();
            textBoxDriveName.Text = DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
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

        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemInstallACSDrivers_Click(object sender, EventArgs e)
        {
            RunACSDriverInstallation();
        }

        /// <summary>
        /// The drivers' installer ships in the application folder.
        /// </summary>
        private void RunACSDriverInstallation()
        {
            string installerPathname = Environment.ApplicationFolderPathname("ACSDriverInstallation.exe");
            if (File.Exists(installerPathname))
            {
                Process.Start(installerPathname);
            }
            else
            {
                MessageBox.Show(string.Format("Unable to find driver installation {0}", installerPathname));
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
        /// The network moves page shows the move the drive runs now (its number, label, type and
        /// profile) and, on drives that have it, the network command register.
        /// </summary>
        private void UpdateCurrentMoveFromDrive()
        {
            MotionManager motionManager = DriveActuatorMotorAssembly.Instance.MotionManager;
            motionManager.PollCurrentMoveStatus();
            List<ModeSetupRecord> records = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords;
            int index = (int)motionManager.PolledIndex.Value;
            textBoxEthernetIPIndex.Text = index.ToString();
            textBoxEthernetLabel.Text = (index >= 1 && index <= records.Count) ? records[index - 1].Label.Value : "";
            textBoxEthernetMoveType.Text = MoveTypeName(motionManager.PolledMoveType);
            textBoxEthernetPosition.Text = motionManager.PolledPosition.ToString();
            textBoxEthernetVelocity.Text = motionManager.PolledVelocity.ToString();
            textBoxEthernetAccel.Text = motionManager.PolledAcceleration.ToString();
            textBoxEthernetDecel.Text = motionManager.PolledDeceleration.ToString();
            textBoxEthernetForce.Text = motionManager.PolledForcePercent.ToString();

            ACSCommAPI.NetworkCommand command;
            labelCmdReg.Visible = textBoxCmdReg.Visible = DriveRuleSet.Instance.CommandRegSupport == DriveRuleSet.Support.Supported;
            textBoxCmdReg.Text = ACSCommAPI.IsValidNetworkCommand((int)motionManager.PolledNetworkCommand.Value, out command) ?
                ACSCommAPI.NetworkCommandString[command] : motionManager.PolledNetworkCommand.Value.ToString();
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
