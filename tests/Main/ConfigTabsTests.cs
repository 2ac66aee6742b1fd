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

        /// <summary>
        /// Read anew on each use, since the tests replace the assembly instance with
        /// nullifyInstance.
        /// </summary>
        private static Drive TheDrive { get { return DriveActuatorMotorAssembly.Instance.Drive; } }

        /// <summary>
        /// Connects on the serial tab and fills every tab the way a user does: an actuator (the
        /// motor follows its option), the safety limits and the home profile.
        /// </summary>
        internal static MainWindow Configured()
        {
            var w = new MainWindow();
            w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
            // Tab 0 of the communication tabs is the serial one; Offline uses tab 2.
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
            w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            // The connection is checked only after Pump(300); on failure, the assert message lists
            // w.Messages joined by '|', so the form's own report shows.
            w.Pump(300);
            Assert.True(w.Get<bool>("_driveConnected"), string.Join("|", w.Messages));
            PickActuator(w, "ERD", "10", 0);    // another size first, so the motor option changes
            PickActuator(w, "ERD", "06", 0);
            // Units are chosen before the stroke, so the 4 entered is in inches, which the drive
            // later holds as 101.6.
            Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
            w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
            w.Get<RadioButton>("radioButtonAnalogMode").Checked = true;     // then index mode maps its inputs
            // Index 0 of the positions box is selected before index mode is chosen.
            w.Get<ComboBox>("comboBoxIndexMoveNumPositions").SelectedIndex = 0;
            w.Get<RadioButton>("radioButtonIndexMove").Checked = true;
            // Calls the safety tab's Enter handler as switching to that tab would, before the
            // limits are typed.
            w.Call("tabPageSafetyLimits_Enter", null, EventArgs.Empty);
            // Each Enter types a value and commits it as leaving the field does; all seven limits
            // are filled, because Configured must end ready.
            Enter(w, "controlNumericConfigInPosition", 0.01m);
            Enter(w, "controlNumericConfigPositionError", 0.5m);
            Enter(w, "controlNumericConfigMaxVel", 5m);
            Enter(w, "controlNumericConfigMaxAccelDecel", 50m);
            Enter(w, "controlNumericConfigVelocityError", 1m);
            Enter(w, "controlNumericConfigContCurrentMax", 1m);
            Enter(w, "controlNumericConfigPeakCurMax", 2m);
            w.Get<NumericUpDown>("numericUpDownHomeVelocityToHome").Value = 1;
            w.Get<NumericUpDown>("numericUpDownHomeVelocityToOffset").Value = 1;
            w.Get<NumericUpDown>("numericUpDownHomeAccel").Value = 10;
            // If the window is not ready, the message names the tab NextTabNeedingAttention points
            // at, or none.
            Assert.True((bool)w.Call("isReadyToRumble"), "not ready: " + Next(w));
            return w;
        }

        private static void PickActuator(MainWindow w, string model, string size, int screw)
        {
            // Model first, then size, then the screw index, each set as a user would set them in
            // that order.
            Pick(w, "comboBoxActuatorFenlenexModel", model);
            Pick(w, "comboBoxActuatorFenlenexSize", size);
            w.Get<ComboBox>("comboBoxActuatorFenlenexScrewNut").SelectedIndex = screw;
        }

        private static void Pick(MainWindow w, string combo, string item)
        {
            // The assert catches an item the list does not hold, so the test fails here rather
            // than later.
            w.Get<ComboBox>(combo).SelectedItem = item;
            Assert.Equal(item, w.Get<ComboBox>(combo).SelectedItem);
        }

        private static NumericUpDown Number(ControlNumericConfig control)
        {
            // ControlNumericConfig keeps its NumericUpDown in the private field
            // numericUpDownValue, which the tests edit directly.
            return (NumericUpDown)typeof(ControlNumericConfig).GetField("numericUpDownValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        /// <summary>Types a value into a ControlNumericConfig and leaves the field.</summary>
        private static void Enter(MainWindow w, string control, decimal value)
        {
            NumericUpDown number = Number(w.Get<ControlNumericConfig>(control));
            // Written in the current culture, so the decimal separator matches what the box
            // parses.
            number.Text = value.ToString(CultureInfo.CurrentCulture);
            // ValidateEditText is the protected step that parses typed text into Value. Invoked
            // through UpDownBase's MethodInfo, it runs NumericUpDown's override, which keeps the
            // value within Minimum and Maximum.
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(number, null);
        }

        private static string Next(MainWindow w)
        {
            object[] args = { null };
            // The method takes one argument, passed as null in args; a null result means no tab
            // needs attention.
            Control next = (Control)typeof(FormIxbeVik).GetMethod("NextTabNeedingAttention", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, args);
            return next == null ? "none" : next.Name;
        }

        /// <summary>Clicks a main tab, which sends the settings, and reads a value from the drive.</summary>
        private static decimal SendAndRead(MainWindow w, ACSCommandBase parameter)
        {
            var tabs = w.Get<TabControl>("tabControlTMI");
            // Selecting tab 1 and calling the tab control's Click handler makes the form send its
            // settings, and only then is the parameter read.
            tabs.SelectedIndex = 1;
            w.Call("tabControlTMI_Click", tabs, EventArgs.Empty);
            // The reply is read as text with any quotes trimmed and is parsed in the invariant
            // culture, so a '.' decimal point parses under any test locale; the cast requires a
            // readable parameter.
            return decimal.Parse(((ACSReadableParameter)parameter).Get().ResponseValueString().Trim('"'), CultureInfo.InvariantCulture);
        }

        internal static void Disconnect(MainWindow w)
        {
            // The link is dropped before the window is disposed, and nullifyInstance then clears
            // the shared assembly so values set here do not reach the next test.
            w.Call("handleConnectDisconnect", false);
            w.Dispose();
            DriveActuatorMotorAssembly.nullifyInstance();
        }

        [Fact]
        public void ActuatorStrokeReachesTheDrive()
        {
            var w = Configured();
            try
            {
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 3;
                // ASTRK holds 3 in × 25.4 = 76.2 after the tab click.
                Assert.Equal(76.2m, SendAndRead(w, ACSCommAPI.Instance.ASTRK));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void MotorAndItsInertiaReachTheDrive()
        {
            var w = Configured();
            try
            {
                w.Get<NumericUpDown>("numericUpDownInertiaActuatorTab").Value = 3;
                // JRATIO already reads 3 before any tab click, so the inertia box's change reaches
                // the drive without SendAndRead.
                Assert.Equal(3m, decimal.Parse(ACSCommAPI.Instance.JRATIO.Get().ResponseValueString(), CultureInfo.InvariantCulture));
                // PCUR and SMTYPE are read after the tab click; SMTYPE ends in 06, matching the
                // size "06" actuator picked in Configured.
                Assert.Equal(6m, SendAndRead(w, ACSCommAPI.Instance.PCUR));
                Assert.Equal("SERVO06", ACSCommAPI.Instance.SMTYPE.Get().ResponseValueString().Trim('"'));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void MotionManagerMovesTheDriveOnceTheActuatorAndMotorAreConfigured()
        {
            // Connects without Configured: only the actuator, units and stroke are set, with no
            // safety or home values.
            var w = new MainWindow();
            try
            {
                w.Get<System.Configuration.ApplicationSettingsBase>("defaultSettings_")["AllowACSTMIVersionMismatch"] = true;
                w.Get<TabControl>("tabControlCommunication").SelectedIndex = 0;
                w.Get<ComboBox>("comboBoxRS232Port").SelectedItem = Tty;
                w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
                w.Pump(300);
                PickActuator(w, "ERD", "06", 0);
                Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;    // the motor follows the actuator's option
                w.Call("toolStripButtonMotionManager_Click", null, EventArgs.Empty);
                // The toolbar handler keeps the window it opens in _formMotionManager, read here.
                Form motionManager = w.Get<Form>("_formMotionManager");
                // Enable and then Home, each followed by Pump(300), come before any move.
                ModeSetupTests.Click(motionManager, "Enable");
                w.Pump(300);
                ModeSetupTests.Click(motionManager, "Home");
                w.Pump(300);
                NumericUpDown position = Number(MonitorTests.Field<ControlNumericConfig>(motionManager, "controlNumericConfigPosition"));
                position.Value = 2m;
                ModeSetupTests.Click(motionManager, "Move");
                w.Pump(150);
                // A move to 2 in ends at 2 × 25.4 = 50.8.
                Assert.Equal(50.8m, ACSCommAPI.Instance.CurrentPosition());
                // Jog - moves back 12.7, from 50.8 to 38.1.
                ModeSetupTests.Click(motionManager, "Jog -");
                w.Pump(150);
                Assert.Equal(38.1m, ACSCommAPI.Instance.CurrentPosition());    // the jog distance, 0.5 in
                ModeSetupTests.Click(motionManager, "Move");    // back to the position the box shows
                w.Pump(150);
                // The jog did not change the position box, so it still holds 2 and the second Move
                // returns to 50.8.
                Assert.Equal(2m, position.Value);
                Assert.Equal(50.8m, ACSCommAPI.Instance.CurrentPosition());
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void ModeSelectReachesTheDrive()
        {
            var w = Configured();
            try
            {
                // Picked by item text; MODSEL then reads as the number of
                // ModeSelectType.Index8Pos.
                w.Get<ComboBox>("comboBoxIndexMoveNumPositions").SelectedItem = "8 Move Commands (3 inputs)";
                Assert.Equal((decimal)ACSCommAPI.ModeSelectType.Index8Pos, SendAndRead(w, ACSCommAPI.Instance.MODSEL));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void AnInputPickedInAnIndexModeReachesTheDrive()
        {
            var w = Configured();
            try
            {
                ComboBox input = w.Get<ComboBox>("comboBoxInput2");
                var named = w.Get<System.Collections.Generic.Dictionary<string, ACSCommAPI.DigitalInputConfiguration>>("digitalInputConfigMap");
                // Every item in the input box must be a key of digitalInputConfigMap, the map from
                // item text to input configuration.
                Assert.All(input.Items.Cast<string>(), item => Assert.Contains(item, named.Keys));
                input.SelectedItem = "Positive Limit Switch";
                // DITWO, read after the tab click, holds the number of
                // DigitalInputConfiguration.PositiveLimitSW.
                Assert.Equal((decimal)ACSCommAPI.DigitalInputConfiguration.PositiveLimitSW, SendAndRead(w, ACSCommAPI.Instance.DITWO));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void InputDebouncingReachesTheDrive()
        {
            var w = Configured();
            try
            {
                // The box takes 5 and the drive holds 0.005, the box's value divided by 1000.
                w.Get<NumericUpDown>("numericUpDownDigitalDebouncing").Value = 5;
                Assert.Equal(0.005m, SendAndRead(w, ACSCommAPI.Instance.DIDEB));   // seconds
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void FaultActionReachesTheDrive()
        {
            var w = Configured();
            try
            {
                // Single finds the one fault control titled "Position Error" in the safety group
                // and throws if there are none or several; index 1 must map to DisableMotor.
                w.Get<GroupBox>("groupBoxMonitorSafety").Controls.OfType<ControlFaultConfig>().Single(c => c.Text == "Position Error").SelectedIndex = 1;
                Assert.Equal((decimal)FaultSettings.FaultAction.DisableMotor, SendAndRead(w, ACSCommAPI.Instance.PEAC));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void SafetyLimitReachesTheDrive()
        {
            var w = Configured();
            try
            {
                // 4 in/s becomes 4 × 25.4 = 101.6 in XVEL.
                Enter(w, "controlNumericConfigMaxVel", 4m);
                Assert.Equal(101.6m, SendAndRead(w, ACSCommAPI.Instance.XVEL));
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void TypedMaximumAccelDecelReachesTheDrive()
        {
            var w = Configured();
            try
            {
                // The safety tab is selected so that its controls can take focus.
                w.Get<TabControl>("tabControlTMI").SelectedTab = w.Get<TabPage>("tabPageSafetyLimits");
                NumericUpDown number = Number(w.Get<ControlNumericConfig>("controlNumericConfigMaxAccelDecel"));
                number.Focus();
                // The text goes into the box's inner TextBox, as typing does, and nothing calls
                // ValidateEditText here.
                number.Controls.OfType<TextBox>().Single().Text = "60";     // typed
                // Moving focus to the next control commits the typed 60, which becomes 60 × 25.4 =
                // 1524.
                w.Form.SelectNextControl(number, true, true, true, true);     // the Tab key
                Assert.Equal(1524m, SendAndRead(w, ACSCommAPI.Instance.XACC));   // 60 in/s^2
            }
            finally { Disconnect(w); }
        }

        [Fact]
        public void HomeOffsetReachesTheDriveAndTheHomeButtonHomes()
        {
            var w = Configured();
            try
            {
                w.Get<NumericUpDown>("numericUpDownHomeOffset").Value = 0.5m;
                // HOFFS holds 0.5 in × 25.4 = 12.7.
                Assert.Equal(12.7m, SendAndRead(w, ACSCommAPI.Instance.HOFFS));
                // The toolbar handler is called directly, and STAT is read at once with no Pump in
                // between, so homing must show in bit 0x2 by the time the handler returns.
                w.Call("toolStripButtonHome_Click", null, EventArgs.Empty);
                Assert.True((ACSCommAPI.Instance.STAT.Get().ResponseValueLong() & 0x2) != 0);
            }
            finally { Disconnect(w); }
        }
        /// <summary>Connects offline as the given drive model, with an actuator of the given stroke.</summary>
        private static MainWindow Offline(string model)
        {
            var w = new MainWindow();
            // Tab 2 is the offline tab; the first model whose text starts with the given one is
            // used, and First throws when none does.
            w.Get<TabControl>("tabControlCommunication").SelectedIndex = 2;
            ComboBox models = w.Get<ComboBox>("comboBoxOfflineDriveModel");
            models.SelectedItem = models.Items.Cast<string>().First(m => m.StartsWith(model));
            w.Call("buttonDriveConnect_Click", null, EventArgs.Empty);
            Assert.True(w.Get<bool>("_isOfflineMode"));
            return w;
        }

        [Fact]
        public void ModesOfferedFollowTheDriveModelAndFirmware()
        {
            var w = Offline("SV2048ED");
            try
            {
                ComboBox positions = w.Get<ComboBox>("comboBoxIndexMoveNumPositions");
                // The model picked by Offline offers three position choices.
                w.Call("UpdateModeSelectConfigurationFromModel");
                Assert.Equal(3, positions.Items.Count);
                // The model is changed in the drive object itself, then the update method is
                // called, since no control is involved.
                TheDrive.DriveModel.Value = "ACSI-BASE";
                w.Call("UpdateModeSelectConfigurationFromModel");
                Assert.Contains("Basic Indexer (Demo Only - Not for Production)", positions.Items.Cast<string>());

                TheDrive.DriveModel.Value = "SV2048ED";
                // With a rotary actuator, the analog radio button's label follows the firmware
                // version: 1.10 gives Analog Position and 1.11 gives Analog Control.
                DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value = true;
                TheDrive.Version = "1.10";
                w.Call("UpdateDependentModeSelectControls", ACSCommAPI.ModeSelectType.AnalogPosition);
                Assert.Equal("Analog Position", w.Get<RadioButton>("radioButtonAnalogMode").Text);
                TheDrive.Version = "1.11";
                w.Call("UpdateDependentModeSelectControls", ACSCommAPI.ModeSelectType.AnalogPosition);
                Assert.Equal("Analog Control", w.Get<RadioButton>("radioButtonAnalogMode").Text);
            }
            finally { w.Dispose(); DriveActuatorMotorAssembly.nullifyInstance(); }
        }

        [Fact]
        public void ChoosingAModeMapsTheInputs()
        {
            var w = Offline("SV2048ED");
            try
            {
                // Analog mode is chosen first, so that choosing index move afterwards is a change
                // of mode that maps the inputs.
                w.Get<RadioButton>("radioButtonAnalogMode").Checked = true;
                w.Get<RadioButton>("radioButtonIndexMove").Checked = true;
                Assert.Equal(new[] { "Move Select 2 (MS2)", "Move Select 1 (MS1)", "Start Motion" },
                    new[] { 2, 3, 4 }.Select(i => w.Get<ComboBox>("comboBoxInput" + i).Text));
                // The mapping reaches the drive model's IOConfiguration as well as the boxes.
                Assert.Equal(ACSCommAPI.DigitalInputConfiguration.MoveSelectBit2, TheDrive.IOConfiguration.DigIn2);
                // Pneumatic mode sets input 3 back to Not Configured in both places.
                w.Get<RadioButton>("radioButtonPneumaticMode").Checked = true;
                Assert.Equal("Not Configured", w.Get<ComboBox>("comboBoxInput3").Text);
                Assert.Equal(ACSCommAPI.DigitalInputConfiguration.NotConfigured, TheDrive.IOConfiguration.DigIn3);
            }
            finally { w.Dispose(); DriveActuatorMotorAssembly.nullifyInstance(); }
        }

        [Fact]
        public void TheStrokeBoundsTheSoftwareLimits()
        {
            var w = Offline("SV2048ED");
            try
            {
                PickActuator(w, "ERD", "06", 0);
                Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
                w.Call("tabPageSafetyLimits_Enter", null, EventArgs.Empty);
                var limits = TheDrive.SafetyAndMotionSettings.PositiveNegativeLimits;
                // With a 4 in stroke, the span from the negative limit's minimum to the positive
                // limit's maximum is 4, in the chosen inches.
                Assert.Equal(4m, limits.SWPositiveLimit.Max - limits.SWNegativeLimit.Min);
                // The positive limit's box takes the limit's Max as its Maximum.
                Assert.Equal(limits.SWPositiveLimit.Max, Number(w.Get<ControlNumericConfig>("controlNumericScrollLimitConfigPosSoftwareLimit")).Maximum);

                // Software limits set the wrong way round are swapped, and the zones kept inside them.
                limits.SWNegativeLimit.Value = 3m;
                limits.SWPositiveLimit.Value = 1m;
                limits.ZoneNegativeLimit.Value = 0.5m;
                limits.ZonePositiveLimit.Value = 3.5m;
                // enforceMotionLimits swaps 3 and 1, so the negative limit is 1 and the positive
                // 3. It then raises the negative zone from 0.5 to 1 and lowers the positive zone
                // from 3.5 to 3, giving 1, 1, 3, 3.
                w.Call("enforceMotionLimits");
                Assert.Equal(new[] { 1m, 1m, 3m, 3m }, new[] { limits.SWNegativeLimit.Value, limits.ZoneNegativeLimit.Value, limits.ZonePositiveLimit.Value, limits.SWPositiveLimit.Value });
            }
            finally { w.Dispose(); DriveActuatorMotorAssembly.nullifyInstance(); }
        }

        [Fact]
        public void AValueBeyondTheMeasurementsMaximumIsRefused()
        {
            var w = Offline("SV2048ED");
            try
            {
                PickActuator(w, "ERD", "06", 0);
                Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
                w.Call("tabPageSafetyLimits_Enter", null, EventArgs.Empty);
                // 99 is far beyond what a 4 in stroke allows.
                Enter(w, "controlNumericScrollLimitConfigPosSoftwareLimit", 99m);
                var limit = TheDrive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit;
                Assert.True(limit.Max < 99);
                // The limit ends at its Max, not at 99, since the box's Maximum is that Max and
                // entering a value clamps to it.
                Assert.Equal(limit.Max, limit.Value);
            }
            finally { w.Dispose(); DriveActuatorMotorAssembly.nullifyInstance(); }
        }
        [Fact]
        public void ACopiedCustomActuatorIsSavedByTheEditorAndDeleted()
        {
            var w = Offline("SV2048ED");
            // A random six-character suffix keeps this run's catalog entry apart from entries that
            // other runs leave.
            string name = "Custom " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var save = new Timer { Interval = 100 };
            // While the handler below keeps the editor open, each tick names every open editor and
            // clicks its Save button, which lets the handler return.
            save.Tick += (s, e) =>
            {
                foreach (OtherCatalogEditor editor in Application.OpenForms.OfType<OtherCatalogEditor>().ToList())
                {
                    editor.ModelName = name;
                    editor.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }
            };
            try
            {
                PickActuator(w, "ERD", "06", 0);
                Pick(w, "comboBoxActuatorFenlenexUnits", "inch");
                w.Get<NumericUpDown>("numericUpDownActuatorFenlenexStroke").Value = 4;
                save.Start();
                w.Call("buttonActuatorOtherNewFromFenlenex_Click", null, EventArgs.Empty);
                // Stopped once the handler returns; the finally block disposes the timer in every
                // case.
                save.Stop();
                Assert.Equal(name, w.Get<ComboBox>("comboBoxActuatorOtherModel").SelectedItem);
                // The saved stroke is the 4 in of the copied actuator, stored as 101.6.
                Assert.Equal(101.6m, OtherActuatorCatalog.Instance._theCatalog[name].Stroke.SystemValue);
                Assert.True((bool)w.Call("isConfigured_tabPageActuator"));

                // Deleting removes the entry from the shared catalog, so repeated runs do not pile
                // up test actuators.
                w.Call("buttonActuatorOtherDelete_Click", null, EventArgs.Empty);
                Assert.False(OtherActuatorCatalog.Instance._theCatalog.ContainsKey(name));
            }
            finally { save.Dispose(); w.Dispose(); DriveActuatorMotorAssembly.nullifyInstance(); }
        }
    }
}
