using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.ModelParameterCatalog;
using Fenlenex.ACSModel.SoftScope;
using Xunit;

namespace IxbeVik.Tests.Scope
{
    /// <summary>
    /// The software oscilloscope as Tools > Software Oscilloscope opens it (FormSoftScope), worked
    /// through ControlSoftScope's own handlers against the stand-in drive that .ci/run starts. The
    /// drive model is set to one without on-board sampling, so the scope polls from the host (one
    /// test picks a model that samples on board).
    /// </summary>
    public class ControlSoftScopeTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the model as it was
        /// before the constructor changes it.
        /// </summary>
        private readonly string _oldModel = DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value;
        private readonly List<Form> _forms = new List<Form>();
        /// <summary>
        /// A unique folder per instance keeps one test's files from meeting another's.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "scope-tests-" + Guid.NewGuid().ToString("N"));

        public ControlSoftScopeTests()
        {
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value = "ST0324ED";
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _forms.ForEach(form => form.Close());
            DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value = _oldModel;
            Directory.Delete(_folder, true);
        }

        private ControlSoftScope OpenScope()
        {
            FormSoftScope form = new FormSoftScope();
            _forms.Add(form);
            form.Show();
            // The scope control is taken to be the form's first control.
            return (ControlSoftScope)form.Controls[0];
        }

        private static T Get<T>(ControlSoftScope scope, string name)
        {
            return (T)typeof(ControlSoftScope).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope);
        }

        private static void Call(ControlSoftScope scope, string name, params object[] arguments)
        {
            typeof(ControlSoftScope).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scope, arguments);
        }

        private static string Name(string parameter)
        {
            return DriveActuatorModelParameterCatalog.Instance.GetDriveParameter(parameter).Description;
        }

        private static bool Pump(ControlSoftScope scope, string state, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Pumps the message queue, so the scope's timers fire on this thread, until the status
            // text matches or the time runs out. It returns whether the state was reached.
            while (DateTime.Now < end && Get<ToolStripStatusLabel>(scope, "toolStripStatusLabelSampleStatus").Text != state)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            return Get<ToolStripStatusLabel>(scope, "toolStripStatusLabelSampleStatus").Text == state;
        }

        /// <summary>
        /// Lets the scope poll until every channel holds the 5 samples taken before the trigger (a
        /// poll every 10 ms, however busy the machine).
        /// </summary>
        private static void PreTrigger(ControlSoftScope scope)
        {
            IScopeManager manager = Get<IScopeManager>(scope, "_manager");
            DateTime end = DateTime.Now.AddSeconds(10);
            // Waits while no buffer exists yet or any buffer holds fewer than 5 samples, for at
            // most 10 s. It asserts nothing itself; a capture that never fills fails at the
            // DoneSampling wait that follows.
            while (DateTime.Now < end && (manager.Buffers.Count == 0 || manager.Buffers.Values.Any(b => b.Buffer.Length < 5)))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Picks the channels, 20 samples of which 5 before the trigger every 10 ms, and starts
        /// listening.
        /// </summary>
        private static void StartListening(ControlSoftScope scope, params string[] parameters)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                // Channel i is chosen by typing the parameter's description into combo i+1.
                Get<ComboBox>(scope, "comboBoxChannel" + (i + 1)).Text = Name(parameters[i]);
            }
            FormSoftScopeSamplingParameters sampling = Get<FormSoftScopeSamplingParameters>(scope, "_samplingParameters");
            sampling.numericUpDownSampleBufferSize.Value = 20;
            sampling.numericUpDownPresampleBufferSize.Value = 5;
            sampling.numericUpDownPollTimerRate.Value = 10;
            Get<Button>(scope, "buttonStartListening").PerformClick();
            // Listening must be reached within 1 s of the click.
            Assert.True(Pump(scope, "ListeningForTrigger", 1000));
        }

        private static void Capture(ControlSoftScope scope, params string[] parameters)
        {
            StartListening(scope, parameters);
            PreTrigger(scope);
            // The software trigger fires only after the 5 pre-trigger samples are in, so a capture
            // holds 5 samples before the trigger and 15 after.
            Get<Button>(scope, "buttonSoftwareTrigger").PerformClick();
            Assert.True(Pump(scope, "DoneSampling", 10000));
        }

        private static Chart Chart(ControlSoftScope scope)
        {
            return Get<Chart>(scope, "chart1");
        }

        [Fact]
        public void ACaptureFillsTheSeriesWithTheStandInsValues()
        {
            // With constant drive values set before the capture, every sample of each channel must
            // equal them.
            ACSCommAPI.Instance.ADC.Set(12.5m);
            ACSCommAPI.Instance.AOUT.Set(3m);
            ControlSoftScope scope = OpenScope();
            Capture(scope, "ADC", "AOUT");
            Series adc = Chart(scope).Series["Sample0"], aout = Chart(scope).Series["Sample1"];
            // All 20 samples of the buffer size set in StartListening end up graphed.
            Assert.Equal(20, adc.Points.Count);
            Assert.All(adc.Points, point => Assert.Equal(12.5, point.YValues[0]));
            Assert.All(aout.Points, point => Assert.Equal(3, point.YValues[0]));
            Assert.Equal(new[] { Name("ADC"), Name("AOUT") }, new[] { adc.LegendText, aout.LegendText });
        }

        [Fact]
        public void ADriveThatSamplesOnBoardHandsOverItsCaptureWhenReady()
        {
            // A model that samples on board, so the capture comes from the drive in a block and
            // not from host polling.
            DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value = "SV2048ED";
            ControlSoftScope scope = OpenScope();
            Get<ComboBox>(scope, "comboBoxChannel1").Text = Name("ADC");
            Get<ComboBox>(scope, "comboBoxChannel2").Text = Name("AOUT");
            Get<Button>(scope, "buttonStartListening").PerformClick();
            Get<Button>(scope, "buttonSoftwareTrigger").PerformClick();
            // The main window's status poll sees the drive's sampling-ready bit (at the latest on
            // its periodic forced update).
            for (int poll = 0; poll < 13 && !Pump(scope, "DoneSampling", 10); poll++)
                ACSCommAPI.Instance.PollACSStatus();

            // One block from the drive, the channels interleaved: ADC has the stand-in's even
            // samples of its test sine, AOUT the odd ones.
            Series adc = Chart(scope).Series["Sample0"], aout = Chart(scope).Series["Sample1"];
            // The two channels share one block, so each gets half of ACS_SUBSIZE.
            Assert.Equal(FastScopeManager.ACS_SUBSIZE / 2, adc.Points.Count);
            // Sample k of the sine is 1000·sin(kπ/32). ADC's point 1 is sample 2 and AOUT's point
            // 1 is sample 3, compared to 2 decimal places.
            Assert.Equal(1000 * Math.Sin(2 * Math.PI / 32), adc.Points[1].YValues[0], 2);
            Assert.Equal(1000 * Math.Sin(3 * Math.PI / 32), aout.Points[1].YValues[0], 2);
        }

        [Fact]
        public void TheParameterTriggerFiresOnItsLevelAfterThePreTriggerSamples()
        {
            // ADC at 0 stays below the trigger level of 5 until it is raised to 10.
            ACSCommAPI.Instance.ADC.Set(0m);
            ControlSoftScope scope = OpenScope();
            Get<ComboBox>(scope, "comboBoxChannel1").Text = Name("ADC");
            Get<ComboBox>(scope, "comboBoxTriggerChannel").Text = Name("ADC");
            Get<ComboBox>(scope, "comboBoxTriggerType").SelectedIndex = (int)ScopeTriggerType.GREATERTHAN;
            Get<NumericUpDown>(scope, "numericUpDownTriggerValue").Value = 5;
            Get<CheckBox>(scope, "checkBoxHardwareTrigger").Checked = true;
            Get<ToolStripMenuItem>(scope, "timeIndexAtZeroToolStripMenuItem").Checked = false;     // the drive's own times
            Call(scope, "checkBoxHardwareTrigger_CheckedChanged", null, EventArgs.Empty);
            StartListening(scope, "ADC");
            PreTrigger(scope);
            // No capture may finish within 300 ms while the level is not crossed.
            Assert.False(Pump(scope, "DoneSampling", 300));
            ACSCommAPI.Instance.ADC.Set(10m);
            Assert.True(Pump(scope, "DoneSampling", 10000));

            // the capture as graphed (a poll still under way may add to the buffers afterwards)
            DataPoint[] points = Chart(scope).Series["Sample0"].Points.ToArray();
            // Five pre-trigger zeros, then 15 samples at the new level of 10.
            Assert.Equal(new double[] { 0, 0, 0, 0, 0 }.Concat(Enumerable.Repeat(10.0, 15)), points.Select(point => point.YValues[0]));
            // The trigger time is the X value of the first sample after the pre-trigger samples.
            Assert.Equal(points[5].XValue, Get<double>(scope, "_triggerTime"));
        }

        [Fact]
        public void AnExportThenALoadGivesTheSamePoints()
        {
            // A negative fractional value checks that the CSV keeps the number's sign and
            // fraction.
            ACSCommAPI.Instance.ADC.Set(-7.25m);
            ControlSoftScope scope = OpenScope();
            Capture(scope, "ADC", "OUTPUT");
            string file = Path.Combine(_folder, "capture.csv");
            // Writes the capture to CSV; a second scope then loads it and must show the same data.
            scope.ExportAsCSV(file);

            ControlSoftScope loaded = OpenScope();
            loaded.LoadModelFromCSV(file);
            // One timestamp column per row: the first channel's; the others keep their values.
            Assert.Equal(Chart(scope).Series["Sample0"].Points.Select(point => Tuple.Create(point.XValue, point.YValues[0])),
                Chart(loaded).Series["Sample0"].Points.Select(point => Tuple.Create(point.XValue, point.YValues[0])));
            // These series are compared on their values alone, since only the first channel's
            // timestamps are written.
            foreach (string series in new[] { "OUTPUT 1", "OUTPUT 4" })
            {
                Assert.Equal(Chart(scope).Series[series].Points.Select(point => point.YValues[0]),
                    Chart(loaded).Series[series].Points.Select(point => point.YValues[0]));
            }
            // The trigger time and the second channel's choice must come back from the file as
            // well.
            Assert.Equal(Get<double>(scope, "_triggerTime"), Get<double>(loaded, "_triggerTime"));
            Assert.Equal(Name("OUTPUT"), Get<ComboBox>(loaded, "comboBoxChannel2").Text);
        }

        [Fact]
        public void AProfileSavedLoadsBackByDragAndDrop()
        {
            ControlSoftScope scope = OpenScope();
            Capture(scope, "ADC", "AOUT");
            // The trigger settings and print mode are changed after the capture, so the saved
            // profile must carry these later values.
            Get<ComboBox>(scope, "comboBoxTriggerType").SelectedIndex = (int)ScopeTriggerType.LESSTHAN;
            Get<NumericUpDown>(scope, "numericUpDownTriggerValue").Value = 2.5m;
            Call(scope, "togglePrintModeToolStripMenuItem_Click", null, EventArgs.Empty);
            string file = Path.Combine(_folder, "view.tss");
            Call(scope, "saveProfileToFile", file);

            ControlSoftScope loaded = OpenScope();
            // Calls the drop handler directly with a file drop holding the single profile path.
            Call(loaded, "chart1_DragDrop", Chart(loaded), new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }),
                0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // The unused third channel shows its unpicked text.
            Assert.Equal(new[] { Name("ADC"), Name("AOUT"), "Select Channel" },
                new[] { 1, 2, 3 }.Select(i => Get<ComboBox>(loaded, "comboBoxChannel" + i).Text));
            Assert.Equal((int)ScopeTriggerType.LESSTHAN, Get<ComboBox>(loaded, "comboBoxTriggerType").SelectedIndex);
            Assert.Equal(2.5m, Get<NumericUpDown>(loaded, "numericUpDownTriggerValue").Value);
            // The buffer size of 20 set by StartListening comes back from the profile.
            Assert.Equal(20, Get<FormSoftScopeSamplingParameters>(loaded, "_samplingParameters").numericUpDownSampleBufferSize.Value);
            // The print mode saved with the profile comes back as the black-and-white theme.
            Assert.IsType<ScopeColorTheme_BlackandWhite>(Get<SoftScopeModel>(loaded, "_currentModel").ColorThemeModel);
        }

        [Fact]
        public void BitColumnsOfOneChannelTakeOneComboAndAFifthChannelIsNotShown()
        {
            ControlSoftScope scope = OpenScope();
            string file = Path.Combine(_folder, "bits.csv");
            // The header has four bit columns of INPUT (INPUT0 to INPUT3) and then ADC, with one
            // data row. The bit columns must fill a single combo, which moves ADC to channel 2 and
            // series Sample1.
            File.WriteAllText(file, "Timestamp," + string.Join(",", new[] { 0, 1, 2, 3 }.Select(bit => Name("INPUT") + bit)) + "," + Name("ADC") + "\r\n1,1,0,1,0,2.5\r\n");
            scope.LoadModelFromCSV(file);
            Assert.Equal(new[] { Name("INPUT"), Name("ADC") }, new[] { 1, 2 }.Select(i => Get<ComboBox>(scope, "comboBoxChannel" + i).Text));
            Assert.Equal(new[] { 2.5 }, Chart(scope).Series["Sample1"].Points.Select(point => point.YValues[0]));

            // Four channels plus an INPUT bit column as a fifth; only the first four appear in the
            // four combos.
            File.WriteAllText(file, "Timestamp," + string.Join(",", new[] { "ADC", "AOUT", "CPOS", "CPOSE" }.Select(Name)) + "," + Name("INPUT") + "0\r\n1,1,2,3,4,1\r\n");
            scope.LoadModelFromCSV(file);
            Assert.Equal(new[] { "ADC", "AOUT", "CPOS", "CPOSE" }.Select(Name), new[] { 1, 2, 3, 4 }.Select(i => Get<ComboBox>(scope, "comboBoxChannel" + i).Text));
        }

        [Fact]
        public void AMalformedCsvRowIsSkippedWhenTheImportContinues()
        {
            ControlSoftScope scope = OpenScope();
            string file = Path.Combine(_folder, "bad.csv");
            // The middle row's value abc is not a number.
            File.WriteAllText(file, "Timestamp," + Name("ADC") + "\r\n1,1\r\n1.5,abc\r\n2,3\r\n");
            string prompt = null;
            Timer answer = new Timer() { Interval = 100 };
            // LoadModelFromCSV blocks while the Import Error box is up, so this timer notes the
            // box and clicks its OK button to continue the import.
            answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Text == "Import Error").ToArray())
                {
                    prompt = form.Text;
                    form.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
                }
            };
            answer.Start();
            scope.LoadModelFromCSV(file);
            answer.Dispose();

            Assert.NotNull(prompt);
            // The malformed row is skipped, and the remaining timestamps 1 and 2 are graphed as 0
            // and 1.
            Assert.Equal(new[] { Tuple.Create(0.0, 1.0), Tuple.Create(1.0, 3.0) },
                Chart(scope).Series["Sample0"].Points.Select(point => Tuple.Create(point.XValue, point.YValues[0])));
        }
    }
}
