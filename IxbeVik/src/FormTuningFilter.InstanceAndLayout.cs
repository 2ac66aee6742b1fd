using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// The rest of the tuning window: its one instance, its controls and the state of its tests.
    /// </summary>
    public partial class FormTuningFilter
    {
        private enum scopeUnits
        {
            distance,
            speed,
            current,
            voltage,
            percent
        }

        public delegate void TuningSequencerUpdatedHandler(bool running);

        /// <summary>
        /// Raised when a test starts or stops, with whether one is still running.
        /// </summary>
        public event TuningSequencerUpdatedHandler TuningSequencerUpdated;

        public event EventHandler InstanceTaken;

        private const string button_RunTxt = "Run";
        private const string button_StopTxt = "Stop";
        /// <summary>
        /// Changes of the loop settings are sent as tuning values only.
        /// </summary>
        private const bool TuningOnly = true;

        private static FormTuningFilter instance_;

        private IContainer components;
        private Chart chart1;
        private RadioButton radioButtonCurrent;
        private RadioButton radioButtonPositionError;
        private RadioButton radioButtonPositionCmdvsError;
        private RadioButton radioButtonVelocityProfilevsCommanded;
        private RadioButton radioButtonVelocityCmd;
        private RadioButton radioButtonPositionCmd;
        private RadioButton radioButtonPhaseAvsPhaseB;
        private RadioButton radioButtonBusVoltage;
        private RadioButton radioButtonPWM;
        private RadioButton radioButtonPositionOutput;
        private RadioButton radioButtonCurrentOutput;
        private GroupBox groupBoxSignals;
        private ComboBox comboBoxSampleRate;
        private NumericUpDown numericUpDownDistanceVelocity;
        private NumericUpDown numericUpDownVelocityVelocity;
        private NumericUpDown numericUpDownForceVelocity;
        private Button buttonSetupMoveVelocity;
        private NumericUpDown numericUpDownBWVelFreq;
        private NumericUpDown numericUpDownBWVelRes;
        private CheckBox checkBoxHighDrag;
        private CheckBox checkBoxAutoSend;
        private TextBox textBoxInfo;
        private Button buttonQuickReference;
        private ControlServoLoopDiagrams controlServoLoopDiagrams;

        private int index;
        private List<float> points = new List<float>();
        private int numSeries_;
        private readonly scopeUnits[] seriesUnits = new scopeUnits[4];
        private decimal sampleRate = 10000;
        private bool controlInitializing;
        private bool _servicing;

        public FormTuningFilter()
        {
            InitializeComponent();
            FormClosing += OnClosing;
            InitializeControlsFromModel();
        }

        /// <summary>
        /// The tuning window, created when it is first asked for or after it was closed.
        /// </summary>
        public static FormTuningFilter Instance
        {
            get
            {
                if (InstanceReference == null)
                {
                    instance_ = new FormTuningFilter();
                    if (instance_.InstanceTaken != null)
                    {
                        instance_.InstanceTaken(instance_, EventArgs.Empty);
                    }
                }
                return instance_;
            }
        }

        /// <summary>
        /// The open tuning window, or null when there is none.
        /// </summary>
        public static FormTuningFilter InstanceReference
        {
            get { return instance_ != null && !instance_.IsDisposed ? instance_ : null; }
        }

        /// <summary>
        /// Closing stops the running test and lets go of the instance.
        /// </summary>
        public void OnClosing(object sender, FormClosingEventArgs e)
        {
            StopAllRunningTestsExcept(null);
            instance_ = null;
        }

        /// <summary>
        /// True while a test move runs.
        /// </summary>
        public bool Running
        {
            get { return buttonSetupMoveVelocity.Text == button_StopTxt; }
        }

        /// <summary>
        /// Stops every running test but the one started by the given button (null: all).
        /// </summary>
        public void StopAllRunningTestsExcept(Button keep)
        {
            if (keep != buttonSetupMoveVelocity && Running)
            {
                buttonSetupMoveVelocity_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Tests may start only while the owner allows (no sequence runs); a running test can
        /// always be stopped.
        /// </summary>
        public void SequencerAllowed(bool allowed)
        {
            buttonSetupMoveVelocity.Enabled = allowed || Running;
        }

        /// <summary>
        /// Shows the loop settings and test values of the model.
        /// </summary>
        public void InitializeControlsFromModel()
        {
            controlInitializing = true;
            ServoVelocityLoopV2Values();
            MotionManager manager = DriveActuatorMotorAssembly.Instance.MotionManager;
            SetValue(numericUpDownDistanceVelocity, manager.IncrementalMoveDelta);
            SetValue(numericUpDownVelocityVelocity, manager.RequestedVelocity);
            SetValue(numericUpDownForceVelocity, manager.ForcePercent);
            controlInitializing = false;
            // The gains for the servo motor (whose tuner this is), as the settings handlers compute them.
            DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.Compute(DriveActuatorMotorAssembly.Instance.ServoMotor);
            updateTextboxInfoFromModel();
        }

        private void ServoVelocityLoopV2Values()
        {
            Fenlenex.ACSModel.Servo.ServoVelocityLoopV2 loop = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop;
            SetValue(numericUpDownBWVelFreq, loop.BWVFREQ);
            SetValue(numericUpDownBWVelRes, loop.BWVRES);
            checkBoxHighDrag.Checked = loop.LOWDRAGPERCENT.Value == 0;
        }

        private static void SetValue(NumericUpDown numericUpDown, IMeasurement measurement)
        {
            numericUpDown.Minimum = Math.Min(measurement.Min, measurement.Max);
            numericUpDown.Maximum = Math.Max(measurement.Min, measurement.Max);
            numericUpDown.DecimalPlaces = measurement.DecimalPlaces;
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(measurement.Value, numericUpDown.Maximum));
        }

        /// <summary>
        /// Shows the loop settings the model holds.
        /// </summary>
        public void UpdateFromModel()
        {
            bool initializing = controlInitializing;
            controlInitializing = true;
            ServoVelocityLoopV2Values();
            controlInitializing = initializing;
        }

        private void updateTextboxInfoFromModel()
        {
            textBoxInfo.Text = DriveActuatorMotorAssembly.Instance.ServoTuner.velocityLoop.ToString().Replace("\n", "\r\n");
        }

        private bool autoSend
        {
            get { return checkBoxAutoSend.Checked; }
        }

        /// <summary>
        /// A test move needs the host in control of a connected drive.
        /// </summary>
        private bool checkDriveEnable()
        {
            if (!ACSLinkManager.Instance.CurrentLink().IsConnected() || !DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
            {
                MessageBox.Show("The drive must be connected and in software control to run a test.", "Tuning");
                return false;
            }
            return true;
        }

        /// <summary>
        /// While a test runs the signal choice stays as it is.
        /// </summary>
        private void updateButtons()
        {
            groupBoxSignals.Enabled = !Running;
            comboBoxSampleRate.Enabled = !Running;
        }

        /// <summary>
        /// Prepares the scope for a capture of the chosen signals.
        /// </summary>
        private void initializeScope()
        {
            setUpScope();
        }

        private static void ClearPoints(DataPointCollection points)
        {
            points.Clear();
        }

        private void InitializeComponent()
        {
            components = new Container();
            // Sized first, so that the anchored controls keep the bounds given below.
            ClientSize = new Size(1357, 600);
            chart1 = new Chart();
            chart1.ChartAreas.Add(new ChartArea());
            chart1.Legends.Add(new Legend());
            chart1.Titles.Add(new Title(string.Empty));
            for (int i = 0; i < 4; i++)
            {
                chart1.Series.Add(new Series("Series" + i) { ChartType = SeriesChartType.Line });
            }
            chart1.SetBounds(200, 12, 560, 400);
            chart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            groupBoxSignals = new GroupBox { Text = "Signals" };
            groupBoxSignals.SetBounds(12, 12, 180, 300);
            string[] signalTexts = { "Current", "Position error", "Position cmd vs error", "Velocity profile vs cmd", "Velocity cmd",
                                     "Position cmd", "Phase A vs phase B", "Bus voltage", "PWM", "Position loop output", "Current loop output" };
            RadioButton[] signals = new RadioButton[signalTexts.Length];
            for (int i = 0; i < signals.Length; i++)
            {
                signals[i] = new RadioButton { Text = signalTexts[i] };
                signals[i].SetBounds(8, 18 + i * 25, 165, 22);
                groupBoxSignals.Controls.Add(signals[i]);
            }
            radioButtonCurrent = signals[0];
            radioButtonPositionError = signals[1];
            radioButtonPositionCmdvsError = signals[2];
            radioButtonVelocityProfilevsCommanded = signals[3];
            radioButtonVelocityCmd = signals[4];
            radioButtonPositionCmd = signals[5];
            radioButtonPhaseAvsPhaseB = signals[6];
            radioButtonBusVoltage = signals[7];
            radioButtonPWM = signals[8];
            radioButtonPositionOutput = signals[9];
            radioButtonCurrentOutput = signals[10];
            radioButtonVelocityCmd.Checked = true;

            comboBoxSampleRate = new ComboBox();
            comboBoxSampleRate.Items.AddRange(new object[] { "10000", "5000", "2500", "1000" });
            comboBoxSampleRate.SelectedIndex = 0;
            numericUpDownDistanceVelocity = new NumericUpDown();
            numericUpDownVelocityVelocity = new NumericUpDown();
            numericUpDownForceVelocity = new NumericUpDown();
            buttonSetupMoveVelocity = new Button { Text = button_RunTxt };
            buttonSetupMoveVelocity.Click += buttonSetupMoveVelocity_Click;
            numericUpDownBWVelFreq = new NumericUpDown();
            numericUpDownBWVelFreq.ValueChanged += numericUpDownBWVelFreq_ValueChanged;
            numericUpDownBWVelRes = new NumericUpDown();
            numericUpDownBWVelRes.ValueChanged += numericUpDownBWVelRes_ValueChanged;
            checkBoxHighDrag = new CheckBox { Text = "High drag" };
            checkBoxHighDrag.CheckedChanged += checkBoxHighDrag_CheckedChanged;
            checkBoxAutoSend = new CheckBox { Text = "Send changes to drive", Checked = true };
            buttonQuickReference = new Button { Text = "Quick Reference" };
            buttonQuickReference.Click += buttonQuickReference_Click;
            textBoxInfo = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

            string[] captions = { "Sample rate (Hz)", "Test distance", "Test velocity", "Test force (%)", "", "Filter frequency (Hz)", "Filter resonance (Hz)", "", "", "" };
            Control[] rows = { comboBoxSampleRate, numericUpDownDistanceVelocity, numericUpDownVelocityVelocity, numericUpDownForceVelocity,
                               buttonSetupMoveVelocity, numericUpDownBWVelFreq, numericUpDownBWVelRes, checkBoxHighDrag, checkBoxAutoSend, buttonQuickReference };
            for (int i = 0; i < rows.Length; i++)
            {
                if (captions[i].Length > 0)
                {
                    Label label = new Label { Text = captions[i] };
                    label.SetBounds(12, 323 + i * 27, 115, 20);
                    Controls.Add(label);
                }
                rows[i].SetBounds(captions[i].Length > 0 ? 130 : 12, 320 + i * 27, captions[i].Length > 0 ? 62 : 180, 23);
                Controls.Add(rows[i]);
            }
            textBoxInfo.SetBounds(200, 420, 560, 170);
            textBoxInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // The loops being tuned, beside the chart; the velocity loop, whose filter this window sets, first.
            controlServoLoopDiagrams = new ControlServoLoopDiagrams();
            controlServoLoopDiagrams.Location = new Point(770, 12);
            controlServoLoopDiagrams.SetDiagram(ControlServoLoopDiagram.VelocityLoop);

            Controls.Add(chart1);
            Controls.Add(groupBoxSignals);
            Controls.Add(textBoxInfo);
            Controls.Add(controlServoLoopDiagrams);
            StartPosition = FormStartPosition.Manual;
            Text = "Tuning";
        }
    }
}
