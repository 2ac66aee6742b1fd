using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenlenex.ACSModel;
using Xunit;

namespace IxbeVik.Tests.Main
{
    public class FilesTests
    {
        private static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";

        private static void Connect(MainWindow w)
        {
            w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
            w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            w.Pump(500);
        }

        private static void ConnectOffline(MainWindow w)
        {
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 2;
            ComboBox model = w.Get<ComboBox>("comboBoxOfflineDriveModel");
            model.SelectedIndex = model.FindString("SV2048ED");
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            w.Pump(300);
        }

        /// <summary>
        /// Answers the next file dialog with the given file name, as a user types it and clicks
        /// Open or Save.
        /// </summary>
        private static void AnswerFileDialog(string fileName)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                object dialog = Field(form, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            };
            timer.Start();
        }

        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        [Fact]
        public void SavedConfigurationOpensAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "IxbeVikFilesTest.xml");
            File.Delete(file);
            using (var w = new MainWindow())
            {
                ConnectOffline(w);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "SAVED";
                AnswerFileDialog(file);
                w.Call("toolStripMenuItemFileSaveAs_Click", null, EventArgs.Empty);
                Console.WriteLine("saved " + File.Exists(file) + " " + w.Form.Text);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "CHANGED";
                AnswerFileDialog(file);
                w.Call("toolStripMenuItemFileOpen_Click", null, EventArgs.Empty);
                Console.WriteLine("name " + DriveActuatorMotorAssembly.Instance.Drive.Name.Value + " " + w.Get<TextBox>("textBoxDriveName").Text + " " + w.Form.Text);
                File.WriteAllText(file, "not a configuration");
                AnswerFileDialog(file);
                try { w.Call("toolStripMenuItemFileOpen_Click", null, EventArgs.Empty); } catch (Exception e) { Console.WriteLine(e.InnerException.Message); }
                Console.WriteLine(string.Join("|", w.Messages));
                w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
                Console.WriteLine(string.Join("|", w.Messages));
            }
        }
    }
}
