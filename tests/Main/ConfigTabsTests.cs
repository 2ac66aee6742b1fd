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

        [Fact]
        public void Explore()
        {
            using (var w = new MainWindow())
            {
                Connect(w);
                System.IO.File.WriteAllText("/tmp/h23/explore.txt", string.Join("\n---\n", w.Messages));
                w.Pump(int.Parse(System.Environment.GetEnvironmentVariable("H23_HOLD") ?? "0"));
            }
        }
    }
}
