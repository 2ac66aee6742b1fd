using System;
using System.Linq;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using IxbeVik.Controls;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// Mode Setup's index move table and sequencer, the Motion Manager and the software stop,
    /// through the main window's own handlers against the stand-in drive.
    /// </summary>
    public class ModeSetupTests
    {
        /// <summary>
        /// Connects to the stand-in, puts the drive in 4-position index mode with one valid PTP
        /// move per row and opens the Mode Setup tab, polling as a connected window does.
        /// </summary>
        internal static Drive OpenModeSetup(MainWindow w)
        {
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            drive.ReadDriveModelFromDrive();
            drive.ModeSelectType = ACSCommAPI.ModeSelectType.Index4Pos;
            MotionLimits limits = drive.SafetyAndMotionSettings.MotionLimits;
            limits.MaximumVelocity.Max = limits.MaximumVelocity.Value = 10m;
            limits.MaximumAccel.Max = limits.MaximumAccel.Value = limits.MaximumDecel.Max = limits.MaximumDecel.Value = 100m;
            for (int i = 0; i < 4; i++)
            {
                ModeSetupRecord r = drive.ModeSetupRecordList.modeSetupRecords[i];
                r.Type = ACSCommAPI.MoveType.PTP;
                r.Distance.Value = i + 1;
                r.Velocity.Value = r.Accel.Value = r.Decel.Value = 1m;
            }
            DriveActuatorMotorAssembly.Instance.MotionManager.EnableDrive();
            DriveActuatorMotorAssembly.Instance.MotionManager.Home();
            w.Get<Timer>("pollTimer_").Start();
            w.Get<TabControl>("tabControlTMI").SelectedIndex = 8;
            w.Call("tabControlTMI_Click", null, EventArgs.Empty);
            w.Pump(500);
            return drive;
        }

        internal static void Disconnect(MainWindow w)
        {
            w.Get<Timer>("pollTimer_").Stop();
            ACSCommAPI.Instance.DRVOFF.Send();
            ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
        }

        [Fact]
        public void ExecuteRunsTheSelectedRowOnTheDrive()
        {
            using (var w = new MainWindow())
            {
                Drive drive = OpenModeSetup(w);
                CustomDataGridView grid = w.Get<CustomDataGridView>("dataGridViewModeSetupPositions");
                w.Call("dataGridViewModeSetupPositions_SelectRow", 2);
                Button execute = w.Get<Button>("buttonModeSetupExecuteMove");
                var mm = DriveActuatorMotorAssembly.Instance.MotionManager;
                Console.WriteLine("host {0} en {1} soft {2} valid {3} run {4} mmvis {5} cur {6}", mm.HostInControl, mm.isEnabled, w.Get<RadioButton>("radioButtonSoftwareControlled").Checked,
                    drive.ModeSetupRecordList.modeSetupRecords[2].isValid(), drive.MotionSequencer.RunInProgress, w.Get<Form>("_formMotionManager").Visible, grid.CurrentRow == null ? -1 : grid.CurrentRow.Index);
                Assert.True(execute.Enabled, string.Join("|", w.Messages));
                execute.PerformClick();
                w.Pump(200);
                Assert.Equal(drive.ModeSetupRecordList.modeSetupRecords[2].Distance.SystemValue, ACSCommAPI.Instance.CurrentPosition());
                Disconnect(w);
            }
        }
    }
}
