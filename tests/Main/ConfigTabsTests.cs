using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// The configuration tabs, each edited through the form's own handlers: connected to the
    /// stand-in drive, a value set on a tab reaches the drive once every tab is configured and a
    /// tab is clicked (the form then sends the settings); offline, the rules the tabs follow.
    /// </summary>
    public class ConfigTabsTests
    {
        private static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";

        private static Drive TheDrive { get { return DriveActuatorMotorAssembly.Instance.Drive; } }

        /// <summary>
        /// Connects on the serial tab and fills every tab the way a user does: an actuator (the
        /// motor follows its option), the safety limits and the home profile.
        /// </summary>
        private static MainWindow Configured()
        {
            var w = new MainWindow();
            w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
            w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            w.Pump(300);
            Assert.True(w.Get<bool>("_driveConnected"), string.Join("|", w.Messages));
            PickActuator(w, "ERD", "10", 0);    // another size first, so the motor option changes
            PickActuator(w, "ERD", "06", 0);
            Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
            w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
            w.Call("tabPageSafetyLimits_Enter", null, EventArgs.Empty);
            Enter(w, "controlNumericConfigInPosition", 0.01m);
            Enter(w, "controlNumericConfigPositionError", 0.5m);
            Enter(w, "controlNumericConfigMaxVel", 5m);
            Enter(w, "controlNumericConfigMaxAccelDecel", 50m);
            Enter(w, "controlNumericConfigContCurrentMax", 1m);
            Enter(w, "controlNumericConfigPeakCurMax", 2m);
            System.IO.File.WriteAllText("/tmp/h23/dbg.txt", "after peak " + Dump() + " ctl " + Number(w.Get<ControlNumericConfig>("controlNumericConfigPeakCurMax")).Value + " same " + ReferenceEquals(w.Get<ControlNumericConfig>("controlNumericConfigPeakCurMax").Measurement, TheDrive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit));
            w.Get<NumericUpDown>("numericUpDownHomeVelocityToHome").Value = 1;
            w.Get<NumericUpDown>("numericUpDownHomeVelocityToOffset").Value = 1;
            w.Get<NumericUpDown>("numericUpDownHomeAccel").Value = 10;
            Assert.True((bool)w.Call("isReadyToRumble"), "not ready: " + Next(w) + Dump());
            return w;
        }

        private static void PickActuator(MainWindow w, string model, string size, int screw)
        {
            Pick(w, "comboBoxActuatorFenlenexModel", model);
            Pick(w, "comboBoxActuatorFenlenexSize", size);
            w.Get<ComboBox>("comboBoxActuatorFenlenexScrewNut").SelectedIndex = screw;
        }

        private static void Pick(MainWindow w, string combo, string item)
        {
            w.Get<ComboBox>(combo).SelectedItem = item;
            Assert.Equal(item, w.Get<ComboBox>(combo).SelectedItem);
        }

        private static NumericUpDown Number(ControlNumericConfig control)
        {
            return (NumericUpDown)typeof(ControlNumericConfig).GetField("numericUpDownValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        /// <summary>Types a value into a ControlNumericConfig and leaves the field.</summary>
        private static void Enter(MainWindow w, string control, decimal value)
        {
            NumericUpDown number = Number(w.Get<ControlNumericConfig>(control));
            number.Text = value.ToString(CultureInfo.CurrentCulture);
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(number, null);
        }

        private static string Dump()
        {
            var st = TheDrive.SafetyAndMotionSettings;
            return " vel " + st.MotionLimits.MaximumVelocity.Value + "/" + st.MotionLimits.MaximumVelocity.Max + " acc " + st.MotionLimits.MaximumAccel.Value + " dec " + st.MotionLimits.MaximumDecel.Value + " peak " + st.CurrentLimits.PeakCurrentLimit.Value + "/" + st.CurrentLimits.PeakCurrentLimit.Max + " cont " + st.CurrentLimits.ContinuousCurrentLimit.Value + " inpos " + st.InPositionCriteria.Position.Value + " perr " + st.PositionError.Value + " verr " + st.VelocityError.Value + " stroke " + DriveActuatorMotorAssembly.Instance.Stroke.Value;
        }

        private static string Next(MainWindow w)
        {
            object[] args = { null };
            Control next = (Control)typeof(FormIxbeVik).GetMethod("NextTabNeedingAttention", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, args);
            return next == null ? "none" : next.Name;
        }

        /// <summary>Clicks a main tab, which sends the settings, and reads a value from the drive.</summary>
        private static decimal SendAndRead(MainWindow w, ACSCommandBase parameter)
        {
            var tabs = w.Get<TabControl>("tabControlTMI");
            tabs.SelectedIndex = 1;
            w.Call("tabControlTMI_Click", tabs, EventArgs.Empty);
            return decimal.Parse(((ACSReadableParameter)parameter).Get().ResponseValueString().Trim('"'), CultureInfo.InvariantCulture);
        }

        private static void Disconnect(MainWindow w)
        {
            w.Call("handleConnectDisconnect", false);
            w.Dispose();
        }

        [Fact]
        public void ActuatorStrokeReachesTheDrive()
        {
            var w = Configured();
            try
            {
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 3;
                Assert.Equal(76.2m, SendAndRead(w, ACSCommAPI.Instance.ASTRK));
            }
            finally { Disconnect(w); }
        }
    }
}
