/*
 * Drives the Mode Setup tab, the Motion Manager, the software stop and analog calibration through
 * the main window's handlers, against the drive at StandIn.Address over the Ethernet link.
 * OpenModeSetup prepares a connected, enabled, homed drive with a four-row table and loads the
 * tab. ClickRow mimics a user selecting a row, and Target gives a row's distance in system units
 * for comparison with CurrentPosition. Each test calls Disconnect before its window is disposed,
 * which stops polling, sends DRVOFF and closes the link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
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
        /// Connects to the stand-in as a servo drive with its motor and stroke chosen, in 4-position index
        /// mode with one move of the given type per row (row i to i + 1), enabled and homed, and
        /// opens the Mode Setup tab, polling as a connected window does.
        /// </summary>
        internal static Drive OpenModeSetup(MainWindow w, ACSCommAPI.MoveType moveType)
        {
            // The link type is chosen before connecting; LeftoversAttribute.After sets it back to
            // RS232 after every test.
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            DriveActuatorMotorAssembly assembly = DriveActuatorMotorAssembly.Instance;
            assembly.isSimulated = assembly.monitorOnly = false;
            Drive drive = assembly.Drive;
            drive.ReadDriveModelFromDrive();
            assembly.ServoMotor = FenlenexServoMotorCatalog.Instance.Get("SERVO10");
            assembly.ServoTuner.UpdateAllLoopInputParameters(assembly.ServoMotor, drive);
            assembly.FenlenexActuator.Stroke.Value = 10m;
            drive.ModeSelectType = ACSCommAPI.ModeSelectType.Index4Pos;
            MotionLimits limits = drive.SafetyAndMotionSettings.MotionLimits;
            // Value is assigned first, then Max. Velocity 10 and accel/decel 100 are set as both
            // value and bound, far above the 1 used by every row.
            limits.MaximumVelocity.Max = limits.MaximumVelocity.Value = 10m;
            limits.MaximumAccel.Max = limits.MaximumAccel.Value = limits.MaximumDecel.Max = limits.MaximumDecel.Value = 100m;
            drive.MotionSequencer.Reset();
            // Row i gets distance i + 1, so row 0 is 1, row 1 is 2, row 2 is 3 and row 3 is 4. A
            // move to the wrong row therefore ends at the wrong position.
            for (int i = 0; i < drive.ModeSetupRecordList.modeSetupRecords.Count; i++)
            {
                ModeSetupRecord r = drive.ModeSetupRecordList.modeSetupRecords[i];
                r.Type = moveType;
                r.Distance.Value = i + 1;
                r.Velocity.Value = r.Accel.Value = r.Decel.Value = 1m;
            }
            ACSCommAPI.Instance.PollACSStatus();
            assembly.MotionManager.EnableDrive();
            assembly.MotionManager.Home();
            // Polling starts as after a real connect; Disconnect stops it again.
            w.Get<Timer>("pollTimer_").Start();
            // Setting SelectedIndex does not raise the tab control's Click, so the handler is
            // called directly to load the Mode Setup tab (index 8).
            w.Get<TabControl>("tabControlTMI").SelectedIndex = 8;
            w.Call("tabControlTMI_Click", null, EventArgs.Empty);
            w.Pump(300);
            return drive;
        }

        /// <summary>The user clicks a cell of the row.</summary>
        internal static void ClickRow(MainWindow w, int row)
        {
            // Call picks the method by name and argument count. The row is selected first, then
            // the cell click handler runs for column 0 of that row.
            w.Call("dataGridViewModeSetupPositions_SelectRow", row);
            w.Call("dataGridViewModeSetupPositions_CellClick", null, new DataGridViewCellEventArgs(0, row));
        }

        internal static void Disconnect(MainWindow w)
        {
            w.Get<Timer>("pollTimer_").Stop();
            ACSCommAPI.Instance.DRVOFF.Send();
            ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
        }

        private static decimal Target(Drive drive, int row)
        {
            // SystemValue is used because the result is compared with the drive's reported
            // position.
            return drive.ModeSetupRecordList.modeSetupRecords[row].Distance.SystemValue;
        }

        [Fact]
        public void ExecuteRunsTheSelectedRowOnTheDrive()
        {
            using (var w = new MainWindow())
            {
                Drive drive = OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                // Row 2 holds distance 3; with an absolute move the position must equal it.
                ClickRow(w, 2);
                w.Call("buttonModeSetupExecuteMove_Click", null, EventArgs.Empty);
                w.Pump(200);
                Assert.Equal(Target(drive, 2), ACSCommAPI.Instance.CurrentPosition());
                Disconnect(w);
            }
        }

        [Fact]
        public void PlayRunsTheSequenceRowByRowHighlightingEach()
        {
            using (var w = new MainWindow())
            {
                Drive drive = OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                // The sequence boxes hold 1-based row numbers: "2" and "4" mean rows 1 and 3.
                w.Get<TextBox>("textBoxSequence01").Text = "2";
                w.Get<TextBox>("textBoxSequence02").Text = "4";
                ClickRow(w, 0);
                w.Call("buttonModeSetupSequencePlay_Click", null, EventArgs.Empty);
                CustomDataGridView grid = w.Get<CustomDataGridView>("dataGridViewModeSetupPositions");
                List<int> rows = new List<int>();
                // This samples the selected row every 50 ms, at most 40 times. The i == 0
                // condition guarantees one sample even if the run has not started or has already
                // ended.
                for (int i = 0; i < 40 && (drive.MotionSequencer.RunInProgress || i == 0); i++)
                {
                    rows.Add(grid.CurrentRow.Index);
                    w.Pump(50);
                }
                // Distinct keeps first-seen order, so the samples must show row 1 and then row 3
                // and nothing else. The row clicked before Play (0) must not appear.
                Assert.Equal(new[] { 1, 3 }, rows.Distinct());
                Assert.False(drive.MotionSequencer.RunInProgress);
                // The last row in the sequence is row 3, at distance 4.
                Assert.Equal(Target(drive, 3), ACSCommAPI.Instance.CurrentPosition());
                Disconnect(w);
            }
        }

        [Fact]
        public void SequenceStoppedPartWayRunsNoFurtherMove()
        {
            using (var w = new MainWindow())
            {
                Drive drive = OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                w.Get<TextBox>("textBoxSequence01").Text = "2";
                w.Get<TextBox>("textBoxSequence02").Text = "3";
                // With a delay between moves, the stop at 600 ms is expected to land after the
                // first move (row 1) and before the second. The 1500 ms wait afterwards leaves
                // time for a second move if one were still queued.
                w.Get<ComboBox>("comboBoxSequencerDelay").Text = "1";
                ClickRow(w, 0);
                w.Call("buttonModeSetupSequencePlay_Click", null, EventArgs.Empty);
                w.Pump(600);
                w.Call("buttonModeSetupSequenceStop_Click", null, EventArgs.Empty);
                w.Pump(1500);
                Assert.False(drive.MotionSequencer.RunInProgress);
                // Row 1 holds distance 2, the first target of the sequence.
                Assert.Equal(Target(drive, 1), ACSCommAPI.Instance.CurrentPosition());
                Disconnect(w);
            }
        }

        [Fact]
        public void CutRowPastedIntoTheLastRowStaysInTheTable()
        {
            using (var w = new MainWindow())
            {
                Drive drive = OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                List<ModeSetupRecord> records = drive.ModeSetupRecordList.modeSetupRecords;
                ClickRow(w, 0);
                w.Call("buttonModeSetupRowCut_Click", null, EventArgs.Empty);
                ClickRow(w, 3);
                w.Call("buttonModeSetupRowPaste_Click", null, EventArgs.Empty);

                // Cut leaves row 0 empty (NoAction, distance 0), and row 3 takes row 0's distance
                // 1. Row 4 keeps its own 5, so the paste overwrote row 3 instead of inserting and
                // pushing rows down, and the selection stays on row 3.
                Assert.Equal(ACSCommAPI.MoveType.NoAction, records[0].Type);
                Assert.Equal(0m, records[0].Distance.Value);
                Assert.Equal(1m, records[3].Distance.Value);
                Assert.Equal(3, w.Get<CustomDataGridView>("dataGridViewModeSetupPositions").CurrentRow.Index);
                Assert.Equal(5m, records[4].Distance.Value);
                Disconnect(w);
            }
        }

        [Fact]
        public void MotionManagerMovesAndStopsTheDrive()
        {
            using (var w = new MainWindow())
            {
                OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                w.Call("toolStripButtonMotionManager_Click", null, EventArgs.Empty);
                Form motionManager = w.Get<Form>("_formMotionManager");
                Assert.True(motionManager.Visible);
                // The request is in user units; the drive is compared against its SystemValue.
                DriveActuatorMotorAssembly.Instance.MotionManager.RequestedPosition.Value = 2m;
                Click(motionManager, "Move");
                w.Pump(150);
                Assert.Equal(DriveActuatorMotorAssembly.Instance.MotionManager.RequestedPosition.SystemValue, ACSCommAPI.Instance.CurrentPosition());
                // The reported position already matches the request, yet the move must not count
                // as complete; only Stop completes it.
                Assert.False(DriveActuatorMotorAssembly.Instance.MotionManager.isMotionComplete);
                Click(motionManager, "Stop");
                w.Pump(150);
                Assert.True(DriveActuatorMotorAssembly.Instance.MotionManager.isMotionComplete);
                Disconnect(w);
            }
        }

        [Fact]
        public void SoftwareStopTakesControlAndDisablesTheDrive()
        {
            using (var w = new MainWindow())
            {
                OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                w.Call("emergencyStopButtonToolStripMenuItem_Click", null, EventArgs.Empty);
                Form stop = w.Get<Form>("_formEmergencyStop");
                Assert.True(stop.Visible);
                Click(stop, "STOP");
                w.Pump(300);
                // After STOP the drive must be disabled and the host must hold control.
                Assert.False(DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled);
                Assert.True(DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl);
                Disconnect(w);
            }
        }

        [Fact]
        public void AnalogModeSetupOpensOnTheStartUpValuesAndCalibrateMaxSetsTheDrive()
        {
            // This window comes from another test class and is not disposed here;
            // LeftoversAttribute.After disposes any window still live.
            var w = ConfigTabsTests.Configured();
            var calibrate = new Timer { Interval = 100 };
            // The calibration dialog opens inside the handler called below. The timer's ticks
            // still run while it is open, and the timer stops on the first one that finds the
            // form, so the form is handled once.
            calibrate.Tick += (s, e) =>
            {
                foreach (FormAnalogIOCalibration form in Application.OpenForms.OfType<FormAnalogIOCalibration>().ToList())
                {
                    calibrate.Stop();
                    // Find searches nested containers too (searchAllChildren is true), since these
                    // controls are not direct children of the form.
                    form.Controls.Find("checkBoxAnalogIOCalibration", true).OfType<CheckBox>().Single().Checked = true;
                    form.Controls.Find("numericUpDownAnalogInputMeasuredMax", true).OfType<NumericUpDown>().Single().Value = 9.5m;
                    form.Controls.Find("buttonAnalogInputCalibrateMax", true).OfType<Button>().Single().PerformClick();
                    form.Close();
                }
            };
            try
            {
                w.Get<RadioButton>("radioButtonAnalogMode").Checked = true;
                var tabs = w.Get<TabControl>("tabControlTMI");
                tabs.SelectedIndex = 8;
                w.Call("tabControlTMI_Click", tabs, EventArgs.Empty);
                // 100 is the value the test name calls the start-up value; it must be shown when
                // the tab opens in analog mode.
                Assert.Equal(100m, w.Get<NumericUpDown>("numericUpDownAnalogPositionForce").Value);
                calibrate.Start();
                w.Call("buttonAnalogPositionCalibrateAnalogIO_Click", null, EventArgs.Empty);
                // Reading AICALH back from the drive must return the measured maximum entered in
                // the dialog.
                Assert.Equal(9.5m, ACSCommAPI.Instance.AICALH.Get().ResponseValueDecimal());
            }
            finally
            {
                calibrate.Dispose();
                w.Answer = DialogResult.OK;     // control goes back to the analog input, then disconnect
                w.Get<RadioButton>("radioButtonAnalogPosHardwareControlled").Checked = true;
                w.Pump(300);
                ConfigTabsTests.Disconnect(w);
            }
        }

        internal static void Click(Form form, string text)
        {
            // Exactly one button directly on the form may carry this text, or Single throws.
            form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }
    }
}
