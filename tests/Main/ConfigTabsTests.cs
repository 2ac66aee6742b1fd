using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxbeVik.Tests.Main
{
    public class ConfigTabsTests
    {
        private static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";

        private static void Connect(MainWindow w)
        {
            w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
            w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
            w.Call("buttonDriveConnect_Click", null, System.EventArgs.Empty);
            w.Pump(500);
        }

        private static void Log(string text) { System.IO.File.AppendAllText("/tmp/h23/explore.txt", "\n" + text); }
        private static void Pick(MainWindow w, string combo, int index) { try { w.Get<ComboBox>(combo).SelectedIndex = index; w.Pump(100); } catch (System.Exception e) { Log(combo + ": " + e); } }
        private static void Enter(MainWindow w, string control, decimal value)
        {
            var c = w.Get<ControlNumericConfig>(control);
            var n = (NumericUpDown)typeof(ControlNumericConfig).GetField("numericUpDownValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c);
            try { n.Value = value; } catch (System.Exception e) { Log(control + " " + n.Minimum + ".." + n.Maximum + ": " + e.Message); }
            w.Pump(50);
        }
        private static string Items(MainWindow w, string combo) { return string.Join("|", w.Get<ComboBox>(combo).Items.Cast<object>()); }
        private static string Next(MainWindow w)
        {
            object[] args = { null };
            object next = typeof(FormIxbeVik).GetMethod("NextTabNeedingAttention", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(w.Form, args);
            return next == null ? "none" : ((Control)next).Name;
        }

        [Fact]
        public void Explore()
        {
            using (var w = new MainWindow())
            {
                Connect(w);
                System.IO.File.WriteAllText("/tmp/h23/explore.txt", string.Join("\n---\n", w.Messages));
                Log("next " + Next(w));
                Pick(w, "comboBoxActuatorFenlenexModel", 0); Log("sizes " + Items(w, "comboBoxActuatorFenlenexSize"));
                Pick(w, "comboBoxActuatorFenlenexSize", 0); Log("screws " + Items(w, "comboBoxActuatorFenlenexScrewNut"));
                Pick(w, "comboBoxActuatorFenlenexScrewNut", 0); Log("units " + Items(w, "comboBoxActuatorFenlenexUnits"));
                Pick(w, "comboBoxActuatorFenlenexUnits", 0); Log("mounts " + Items(w, "comboBoxActuatorFenlenexMotorMount"));
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
                Pick(w, "comboBoxActuatorFenlenexMotorMount", 0); Log("motors " + Items(w, "comboBoxActuatorFenlenexMotorOption"));
                Pick(w, "comboBoxActuatorFenlenexMotorOption", 0);
                Log("next " + Next(w));
                var io = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration;
                Log("mode " + Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType + " io " + io.DigIn1 + "," + io.DigIn2 + "," + io.DigIn3 + "," + io.DigIn4 + " reason " + w.Get<Label>("labelIO_IsNotConfiguredReason").Text);
                for (int i = 1; i <= 8; i++) Log("in" + i + ": " + Items(w, "comboBoxInput" + i) + " sel=" + w.Get<ComboBox>("comboBoxInput" + i).Text);
                Log("rules any " + Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputAnyMapSupport + " eight " + Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport+ " four " + Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputFourSupport);
                w.Call("tabPageSafetyLimits_Enter", null, System.EventArgs.Empty);
                Enter(w, "controlNumericConfigInPosition", 0.01m);
                Enter(w, "controlNumericConfigPositionError", 0.5m);
                Enter(w, "controlNumericConfigMaxVel", 5m);
                Enter(w, "controlNumericConfigMaxAccelDecel", 50m);
                Enter(w, "controlNumericConfigPeakCurMax", 2m);
                Enter(w, "controlNumericConfigContCurrentMax", 1m);
                Log("next after safety " + Next(w));
                var st = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings;
                Log("vel " + st.MotionLimits.MaximumVelocity.Value + " max " + st.MotionLimits.MaximumVelocity.Max + " acc " + st.MotionLimits.MaximumAccel.Value + " peak " + st.CurrentLimits.PeakCurrentLimit.Value + "/" + st.CurrentLimits.PeakCurrentLimit.Max + " cont " + st.CurrentLimits.ContinuousCurrentLimit.Value + " inpos " + st.InPositionCriteria.Position.Value + " perr " + st.PositionError.Value);
                var tabs = w.Get<TabControl>("tabControlTMI");
                tabs.SelectedIndex = 2; w.Call("tabControlTMI_Click", tabs, System.EventArgs.Empty);
                Log("drive XVEL " + ACSCommLink.ACSCommAPI.Instance.XVEL.Get().ResponseValueString() + " ASTRK " + ACSCommLink.ACSCommAPI.Instance.ASTRK.Get().ResponseValueString());
                System.IO.File.AppendAllText("/tmp/h23/explore.txt", "\ntabs " + tabs.TabCount + " connected " + Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected());
                for (int i = 1; i < tabs.TabCount; i++)
                {
                    try { tabs.SelectedIndex = i; w.Call("tabControlTMI_Click", tabs, System.EventArgs.Empty); w.Pump(300); }
                    catch (System.Exception e) { System.IO.File.AppendAllText("/tmp/h23/explore.txt", "\nTAB " + i + ": " + string.Join("\n", e.InnerException.ToString().Split('\n'), 0, 6)); }
                    new System.Drawing.Bitmap(1,1);
                    System.Diagnostics.Process.Start("import", "-window root /tmp/h23/tab" + i + ".png").WaitForExit();
                }
                tabs.SelectedIndex = 0;
                w.Pump(int.Parse(System.Environment.GetEnvironmentVariable("H23_HOLD") ?? "0"));
            }
        }
    }
}
