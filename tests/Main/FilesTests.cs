/*
 * Exercises the main window's File menu, toolbar, flash write, session restore and catalog import
 * and export by calling its private handlers while timers answer the dialogs they open. WhenShown
 * polls Application.OpenForms every 100 ms and runs an answer on the first matching visible form.
 * AnswerFileDialog uses it to fill in the next file dialog, so it must be armed before the handler
 * that opens the dialog is called. Field reads private fields up the type chain. All tests share
 * one temp file, which the constructor deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// Configuration files, drive flash, session restore and the user's catalogs, through the main
    /// window's File menu and toolbar.
    /// </summary>
    public class FilesTests
    {
        /// <summary>
        /// The serial port comes from STANDIN_DRIVE_TTY, or /dev/ttyUSB0 when the variable is
        /// unset.
        /// </summary>
        private static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";
        private readonly string file = Path.Combine(Path.GetTempPath(), "IxbeVikFilesTest.xml");

        /// <summary>
        /// xUnit creates a new instance for each test, so the file is removed before every test.
        /// File.Delete does nothing when the file is absent.
        /// </summary>
        public FilesTests()
        {
            File.Delete(file);
        }

        /// <summary>
        /// Unlike ConnectTests.Connect, this neither pumps messages nor sets the version-mismatch
        /// setting.
        /// </summary>
        private static void ConnectOffline(MainWindow w)
        {
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 2;
            ComboBox model = w.Get<ComboBox>("comboBoxOfflineDriveModel");
            model.SelectedIndex = model.FindString("SV2048ED");
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs answer on the first visible window that matches, once it is shown (a modal dialog
        /// shows after the handler that opens it has started).
        /// </summary>
        private static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal
            // dialog's loop runs. Disposing it on a match makes the answer run only once; with no
            // match it keeps ticking.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The next file dialog gets the file name typed in and its Open or Save button clicked.
        /// </summary>
        private static void AnswerFileDialog(string fileName)
        {
            // The dialog is matched by its type name. Its owner field holds the object whose file
            // name box and Open/Save button are filled in and clicked.
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = Field(f, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            });
        }

        private static object Field(object o, string name)
        {
            Type t = o.GetType();
            // Climbs base types because GetField with these flags does not see private fields of
            // base classes. A name that no type declares fails once BaseType is null.
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                t = t.BaseType;
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void SavedConfigurationOpensAgain()
        {
            using (var w = new MainWindow())
            {
                ConnectOffline(w);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "SAVED";
                // Armed before Save As runs, because the dialog only appears inside that call.
                AnswerFileDialog(file);
                w.Call("toolStripMenuItemFileSaveAs_Click", null, EventArgs.Empty);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "CHANGED";

                AnswerFileDialog(file);
                w.Call("toolStripButtonFileOpen_Click", null, EventArgs.Empty);

                Assert.Equal("SAVED", DriveActuatorMotorAssembly.Instance.Drive.Name.Value);
                Assert.Equal("SAVED", w.Get<TextBox>("textBoxDriveName").Text);
                // Opening a file sets the title to the program name followed by the file name.
                Assert.Equal("IxbeVik - IxbeVikFilesTest.xml", w.Form.Text);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "RESAVED";
                // Save uses the file last opened without asking, so no dialog is armed. The file's
                // new contents prove the write.
                w.Call("toolStripButtonFileSave_Click", null, EventArgs.Empty);
                Assert.Contains("RESAVED", File.ReadAllText(file));
                w.Call("handleConnectDisconnect", false);
            }
        }

        [Fact]
        public void WriteToFlashStoresTheSettingsInTheDrive()
        {
            using (var w = new MainWindow())
            {
                // Set to true so the drive's firmware is accepted on this serial connect. The
                // value stays on the settings object until another test changes it.
                w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
                w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
                w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
                w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
                w.Pump(300);
                // the servo motor chosen, as the Motor tab leaves it
                DriveActuatorMotorAssembly assembly = DriveActuatorMotorAssembly.Instance;
                assembly.ServoMotor = FenlenexServoMotorCatalog.Instance.Get("SERVO10");
                assembly.ServoTuner.UpdateAllLoopInputParameters(assembly.ServoMotor, assembly.Drive);
                assembly.Drive.Name.Value = "FLASHED";
                w.Answer = DialogResult.Yes;

                // With Answer set to Yes, the flash question is accepted.
                w.Call("toolStripButtonDriveWrite_Click", null, EventArgs.Empty);

                Assert.Contains("Update drive flash memory?", w.Messages);
                // Overwrites the name in RAM, then sends FLRET. Reading FLASHED back shows the
                // write reached flash and not only RAM.
                ACSCommAPI.Instance.DRVNAME.Set("\"RAM\"");
                ACSCommAPI.Instance.FLRET.Send();
                Assert.Equal("FLASHED", ACSCommAPI.Instance.DRVNAME.Get().ResponseValueString().Trim('"'));
                w.Call("handleConnectDisconnect", false);
                Assert.False(w.Get<bool>("_driveConnected"));
            }
        }

        [Fact]
        public void DisconnectWithNoMotorChosenWritesTheSettingsToFlash()
        {
            using (var w = MonitorTests.Connected())
            {
                w.Get<TextBox>("textBoxDriveName").Text = "UNSET";
                w.Answer = DialogResult.Yes;

                w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);     // Disconnect

                // The flash question is the only message the disconnect raises.
                Assert.Equal(new[] { "Update drive flash memory?" }, w.Messages);
                // Overwrites RAM and sends FLRET, so reading UNSET shows the disconnect wrote the
                // typed name to flash.
                StandIn.Send("DRVNAME=\"RAM\";FLRET");
                Assert.Contains("\"UNSET\"", StandIn.Send("?DRVNAME"));
            }
        }

        [Fact]
        public void RefreshFromRamShowsTheNameSetOnTheDrive()
        {
            using (var w = MonitorTests.Connected())
            {
                // Changes the name on the drive outside the window, so only the refresh handler
                // can bring it into the text box.
                ACSCommAPI.Instance.DRVNAME.Set("RAMVH");

                w.Call("refreshCurrentSettingsFromDriveRAMToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal("RAMVH", w.Get<TextBox>("textBoxDriveName").Text);
                w.Call("handleConnectDisconnect", false);
            }
        }

        /// <summary>
        /// The session form's waypoint list, two private fields down.
        /// </summary>
        private static ListBox Waypoints(Form session)
        {
            return (ListBox)Field(Field(session, "controlSessionView"), "listBoxSession");
        }

        [Fact]
        public void SessionWaypointIsRestored()
        {
            using (var w = new MainWindow())
            {
                ConnectOffline(w);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "WAYPOINT";
                // The restore below expects this click to leave the name WAYPOINT as the last
                // waypoint in the list.
                w.Call("tabControlTMI_Click", null, EventArgs.Empty);
                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "CHANGED";

                WhenShown(f => f is FormSession, f =>
                {
                    ListBox waypoints = Waypoints(f);
                    // Picks the newest waypoint and accepts, which restores the name that was
                    // recorded.
                    waypoints.SelectedIndex = waypoints.Items.Count - 1;
                    f.AcceptButton.PerformClick();
                });
                w.Call("sessionRestoreToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("WAYPOINT", DriveActuatorMotorAssembly.Instance.Drive.Name.Value);

                WhenShown(f => f is FormSession, f =>
                {
                    // Accepting with nothing selected produces the No Waypoint Selected message
                    // and restores nothing.
                    Waypoints(f).SelectedIndex = -1;
                    f.AcceptButton.PerformClick();
                });
                w.Call("sessionRestoreToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains("No Waypoint Selected.", w.Messages);
                w.Call("handleConnectDisconnect", false);
            }
        }

        [Fact]
        public void CatalogExportedAndImported()
        {
            using (var w = new MainWindow())
            {
                // The entry is added, exported, removed and then imported. Getting its description
                // back shows the file carried it.
                OtherActuatorCatalog.Instance.AddActuator("FILESTEST", "exported", new UserDistanceMeasurement(),
                    new UserDistanceMeasurement(), new UserAngularMeasurement(), new BoolParameter());
                w.Call("importOtherMotorActuatorCatalogToolStripMenuItem_Click", null, EventArgs.Empty);
                // The catalogs window is found straight after the call, while the file dialogs
                // opened by its buttons are answered by AnswerFileDialog.
                Form catalogs = Application.OpenForms.OfType<FormImportExportOtherCatalogs>().Single();
                AnswerFileDialog(file);
                catalogs.Controls.OfType<Button>().Single(b => b.Text == "Export...").PerformClick();
                OtherActuatorCatalog.Instance.RemoveActuator("FILESTEST");

                AnswerFileDialog(file);
                catalogs.Controls.OfType<Button>().Single(b => b.Text == "Import...").PerformClick();

                Assert.Equal("exported", OtherActuatorCatalog.Instance.Get("FILESTEST").Description);
                // Removing the entry and serializing the catalog leaves the saved catalog without
                // it.
                OtherActuatorCatalog.Instance.RemoveActuator("FILESTEST");
                OtherActuatorCatalog.Instance.Serialize();
                catalogs.Close();
            }
        }

        [Fact]
        public void FileOfUnknownVersionOrNotAConfigurationShowsTheCodesMessage()
        {
            using (var w = new MainWindow())
            {
                ConnectOffline(w);
                // offline, the drive's firmware version is not known
                DriveActuatorMotorAssembly.Instance.Serialize(file);
                AnswerFileDialog(file);
                w.Answer = DialogResult.Yes;
                w.Call("toolStripMenuItemFileOpen_Click", null, EventArgs.Empty);
                // The stored file was serialized offline, so it triggers the updated-tuning
                // question, which Answer Yes accepts.
                Assert.Contains(w.Messages, m => m.StartsWith("Fenlenex has updated tuning for this drive since this file was created."));

                DriveActuatorMotorAssembly.Instance.Drive.Name.Value = "KEPT";
                // Text that is not XML makes the open report the XmlSerializer error at (1, 1) and
                // leaves the drive's name, KEPT, unchanged.
                File.WriteAllText(file, "not a configuration");
                AnswerFileDialog(file);
                w.Call("toolStripMenuItemFileOpen_Click", null, EventArgs.Empty);
                Assert.Contains("Unable to read file: There is an error in XML document (1, 1).", w.Messages);
                Assert.Equal("KEPT", DriveActuatorMotorAssembly.Instance.Drive.Name.Value);
                w.Answer = DialogResult.None;
                w.Call("handleConnectDisconnect", false);
            }
        }
    }
}
