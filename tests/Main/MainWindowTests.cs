/*
 * Checks the main window's tab layout and event wiring, and that the units chosen at a first start
 * are kept for the next start. Handlers finds an event's subscribers by reflection, climbing the
 * type hierarchy. IsOn climbs the parent chain. Together they confirm that each key control sits
 * on its expected tab and calls its expected handler. The units test simulates two starts in a row
 * and, in its finally block, puts back both the units file and the units singleton's state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Main
{
    public class MainWindowTests
    {
        /// <summary>
        /// The names of the methods an event of the control is wired to: events kept in the
        /// control's event list under the key field "[Event]Event", or in a field of their own.
        /// </summary>
        private static string[] Handlers(object control, string eventName)
        {
            // The key or field lives on the class that declares the event, often a base such as
            // Control, so the search runs from the runtime type up to Object. The first class with
            // subscribers wins.
            for (Type t = control.GetType(); t != null; t = t.BaseType)
            {
                // For an event named "Click" this looks for a static "ClickEvent"; its value is
                // the key into the component's EventHandlerList.
                FieldInfo key = t.GetField(eventName + "Event", BindingFlags.NonPublic | BindingFlags.Static);
                // A field-like event declared in the control's own class keeps its delegate in a
                // private field with the event's name.
                FieldInfo own = t.GetField(eventName, BindingFlags.NonPublic | BindingFlags.Instance);
                // When a class has both, the EventHandlerList key takes precedence over the field.
                Delegate handlers = key != null
                    ? ((EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control))[key.GetValue(null)]
                    : own != null ? own.GetValue(control) as Delegate : null;
                // A null result means this class has no such event or nothing is subscribed, so
                // the search continues with the base class.
                if (handlers != null)
                    return handlers.GetInvocationList().Select(h => h.Method.Name).ToArray();
            }
            // Returning an empty array instead of null lets Assert.Contains fail with a readable
            // message.
            return new string[0];
        }

        private static bool IsOn(Control control, Control page)
        {
            // This starts at the control itself, so the result is also true when the control is
            // the page.
            for (Control c = control; c != null; c = c.Parent)
                if (c == page)
                    return true;
            return false;
        }

        [Fact]
        public void EachTabHoldsItsKeyControlsWired()
        {
            using (var w = new MainWindow())
            {
                TabControl tabs = w.Get<TabControl>("tabControlTMI");
                // This order fixes the tab indexes used as Item1 below; for example, 8 is Mode
                // Setup.
                Assert.Equal(new[] { "Drive", "Actuator", "Motor", "Mode Select", "I/O", "Fault", "Safety Limits", "Home", "Mode Setup" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(new[] { "USB / Serial", "Ethernet", "Offline" },
                    w.Get<TabControl>("tabControlCommunication").TabPages.Cast<TabPage>().Select(p => p.Text));
                // The fault tab's checkbox event is a custom CheckChanged on the first
                // ControlFaultConfig in the group box.
                Control faultConfig = w.Get<GroupBox>("groupBoxMonitorSafety").Controls.OfType<ControlFaultConfig>().First();
                // Each tuple holds the tab index, the control, the event name and the handler
                // method expected among its subscribers.
                var keyControls = new[]
                {
                    Tuple.Create(0, (Control)w.Get<Button>("buttonDriveConnect"), "Click", "buttonDriveConnect_Click"),
                    Tuple.Create(1, (Control)w.Get<ComboBox>("comboBoxActuatorFenlenexModel"), "SelectedIndexChanged", "comboBoxActuatorFenlenexModel_SelectedIndexChanged"),
                    Tuple.Create(2, (Control)w.Get<ComboBox>("comboBoxStepperMotorModel"), "SelectedIndexChanged", "comboBoxStepperMotorModel_SelectedIndexChanged"),
                    Tuple.Create(3, (Control)w.Get<RadioButton>("radioButtonIndexMove"), "CheckedChanged", "radioButtonIndexMove_CheckedChanged"),
                    Tuple.Create(4, (Control)w.Get<ComboBox>("comboBoxInput1"), "SelectedIndexChanged", "comboBoxInput1_SelectedIndexChanged"),
                    Tuple.Create(4, (Control)w.Get<Button>("buttonDefaultIOSettings"), "Click", "buttonDefaultIOSettings_Click"),
                    Tuple.Create(5, faultConfig, "CheckChanged", "cfg_CheckChanged"),
                    Tuple.Create(6, (Control)w.Get<CheckBox>("checkBoxMotionEndpointCorrection"), "CheckedChanged", "checkBoxMotionEndpointCorrection_CheckedChanged"),
                    Tuple.Create(7, (Control)w.Get<ComboBox>("comboBoxHomeMethod"), "SelectedIndexChanged", "comboBoxHomeMethod_SelectedIndexChanged"),
                    Tuple.Create(7, (Control)w.Get<NumericUpDown>("numericUpDownHomeOffset"), "ValueChanged", "numericUpDownHomeOffset_ValueChanged"),
                    Tuple.Create(8, (Control)w.Get<Button>("buttonModeSetupExecuteMove"), "Click", "buttonModeSetupExecuteMove_Click"),
                };
                foreach (var k in keyControls)
                {
                    // The control's name is the failure message, so a failure shows which control
                    // was misplaced.
                    Assert.True(IsOn(k.Item2, tabs.TabPages[k.Item1]), k.Item2.Name);
                    Assert.Contains(k.Item4, Handlers(k.Item2, k.Item3));
                }
                // Other tests call this handler directly to load a tab after setting
                // SelectedIndex.
                Assert.Contains("tabControlTMI_Click", Handlers(tabs, "Click"));
            }
        }

        [Fact]
        public void TheUnitsChosenAtTheFirstStartAreKeptForTheNext()
        {
            // The units in use and their file are put back afterwards for the other tests.
            string unitsPathname = Environment.DataFolderPathname(UserUnits.Instance.SerializedFileName);
            // A null value records that no file existed, so the finally block deletes it instead
            // of restoring it.
            string saved = File.Exists(unitsPathname) ? File.ReadAllText(unitsPathname) : null;
            // GetTempFileName creates an empty file. The in-memory units are serialized into it so
            // they can be reloaded afterwards.
            string inUse = Path.GetTempFileName();
            bool wasInitialized = UserUnits.Instance.IsInitialized;
            UserUnits.Instance.Serialize(inUse, UserUnits.Instance.UnitsVersion);
            try
            {
                // With no file and the flag cleared, the window behaves as on a first start and
                // shows the units form.
                File.Delete(unitsPathname);
                UserUnits.Instance.IsInitialized = false;
                // The group chosen is the one not in use: if SI is in use, US is chosen, otherwise
                // SI. That way a kept choice cannot be mistaken for a value left over from before.
                UserUnits.UserUnitGroup chosen = UserUnits.Instance.ConfiguredUserUnitGroup == UserUnits.UserUnitGroup.SI
                    ? UserUnits.UserUnitGroup.US : UserUnits.UserUnitGroup.SI;
                using (var w = new MainWindow())
                {
                    Form units = w.Get<Form>("_formUserUnits");
                    Assert.True(units.Visible);
                    // The radio buttons sit in the form's first child container, each tagged with
                    // its UserUnitGroup; exactly one must match.
                    units.Controls[0].Controls.OfType<RadioButton>().Single(r => chosen.Equals(r.Tag)).Checked = true;
                    units.Controls.OfType<Button>().Single().PerformClick();
                    Assert.False(units.Visible);
                }
                // Clearing the flag again makes the second window start as the next program start
                // would. It must then skip the units form and show the group chosen above.
                UserUnits.Instance.IsInitialized = false;
                using (var w = new MainWindow())
                {
                    Assert.False(w.Get<Form>("_formUserUnits").Visible);
                    Assert.Equal(chosen, UserUnits.Instance.ConfiguredUserUnitGroup);
                    Assert.Equal(chosen.ToString(), w.Get<ToolStripStatusLabel>("toolStripStatusLabelUserUnits").Text);
                }
            }
            finally
            {
                if (saved != null)
                    File.WriteAllText(unitsPathname, saved);
                else
                    File.Delete(unitsPathname);
                // This reloads the units that were in use before the test, then restores the flag
                // and removes the temporary file.
                UserUnits.Instance.Deserialize(inUse, UserUnits.Instance.UnitsVersion);
                UserUnits.Instance.IsInitialized = wasInitialized;
                File.Delete(inUse);
            }
        }
    }
}
