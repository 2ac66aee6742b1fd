/*
 * Checks the Tuning Filter form against a connected drive, reading the form's private controls
 * through FormTuningFilter.InstanceReference. WithTuningOpen reuses MonitorTests.Connected and
 * writes the loop rates to the drive. It then computes all loop inputs for the SERVO10 catalog
 * motor and only after that opens the form, so the form starts from those values. Each test closes
 * the form and disconnects at the end.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// The Tuning Filter window on a servo motor, against the stand-in drive (a servo model).
    /// </summary>
    public class TuningFilterTests
    {
        /// <summary>
        /// Reflects on the one form held by InstanceReference, so it only works while the form is
        /// open; after Close, InstanceReference is null.
        /// </summary>
        private static T Field<T>(string name)
        {
            return (T)typeof(FormTuningFilter).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FormTuningFilter.InstanceReference);
        }

        private static MainWindow WithTuningOpen()
        {
            MainWindow w = MonitorTests.Connected();
            ACSCommAPI api = ACSCommAPI.Instance;
            // the loops' sample rates, as the drive reports them
            api.PWM.Set(20000);
            api.VLFREQ.Set(4000);
            api.PSFREQ.Set(1000);
            DriveActuatorMotorAssembly assembly = DriveActuatorMotorAssembly.Instance;
            assembly.ServoMotor = FenlenexServoMotorCatalog.Instance.Get("SERVO10");
            // Computes the loop inputs from the motor and drive before the form opens.
            assembly.ServoTuner.UpdateAllLoopInputParameters(assembly.ServoMotor, assembly.Drive);
            w.Call("toolStripButtonTuningFilter_Click", null, EventArgs.Empty);
            return w;
        }

        [Fact]
        public void HighDragRecomputesTheVelocityLoopAndSendsItToTheDrive()
        {
            using (MainWindow w = WithTuningOpen())
            {
                // Unchecking first gives a low-drag baseline; each change of the box makes the
                // form recompute VKI and write it to the drive, where it is read back.
                Field<CheckBox>("checkBoxHighDrag").Checked = false;
                decimal lowDragKI = ACSCommAPI.Instance.VKI.Get().ResponseValueDecimal();
                Field<CheckBox>("checkBoxHighDrag").Checked = true;
                decimal highDragKI = ACSCommAPI.Instance.VKI.Get().ResponseValueDecimal();
                Assert.NotEqual(lowDragKI, highDragKI);
                // The tuner's own VKI must match the drive's within 0.000001, which allows for
                // rounding in transfer.
                Assert.InRange(DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.VKI.Value, highDragKI - 0.000001M, highDragKI + 0.000001M);
                FormTuningFilter.InstanceReference.Close();
                MonitorTests.Disconnect(w);
            }
        }

        [Fact]
        public void TheTestMoveSamplesTheChosenSignalsAtTheChosenRate()
        {
            using (MainWindow w = WithTuningOpen())
            {
                // Current signals sampled at 5000; the drive must then hold the expected SUBONE
                // and SUBTWO values, 0 in SUBTHREE, and 5000 in SUBRATE.
                Field<RadioButton>("radioButtonCurrent").Checked = true;
                Field<ComboBox>("comboBoxSampleRate").Text = "5000";
                Button run = Field<Button>("buttonSetupMoveVelocity");
                run.PerformClick();
                Assert.True(FormTuningFilter.InstanceReference.Running, string.Join("|", w.Messages));
                Assert.Equal("22096", MonitorTests.ToDrive("?SUBONE"));
                Assert.Equal("22112", MonitorTests.ToDrive("?SUBTWO"));
                Assert.Equal("0", MonitorTests.ToDrive("?SUBTHREE"));
                Assert.Equal(5000M, ACSCommAPI.Instance.SUBRATE.Get().ResponseValueDecimal());

                // The same button stops the run, and Close clears InstanceReference.
                run.PerformClick();
                Assert.False(FormTuningFilter.InstanceReference.Running);
                FormTuningFilter.InstanceReference.Close();
                Assert.Null(FormTuningFilter.InstanceReference);
                MonitorTests.Disconnect(w);
            }
        }
    }
}
