/*
 * Holds the soft scope's controls and state, and moves a profile (SoftScopeModel) onto them. The
 * constructor chooses the capture manager for the drive and loads the default profile. That sets
 * _currentModel, whose channel dictionary the graphing, trigger and export code read. A capture's
 * samples come from the manager as buffers keyed by command name. graphPoints draws them on the
 * four series Sample0 to Sample3, and ExportAsCSV writes them out. Profiles come from the built-in
 * models or XML files, and the current one can be saved back as XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

using Fenlenex.ACSModel;
using Fenlenex.ACSModel.SoftScope;

namespace IxbeVik
{
    /// <summary>
    /// The controls ControlSoftScope.Designer.cs places, and the rest of the scope's state.
    /// </summary>
    public partial class ControlSoftScope
    {
        private System.ComponentModel.IContainer components;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.SplitContainer splitContainerControlsGraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem samplingControlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startListeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopListeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampleSeriesTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showToolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showControlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleStatusStripToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleMotionManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem themesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fenlenexDefaultToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blackAndWhiteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem highContrastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetAxisScalesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem togglePrintModeToolStripMenuItem;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelSelectChannels;
        private System.Windows.Forms.Button buttonChan4Settings;
        private System.Windows.Forms.ComboBox comboBoxChannel4;
        private System.Windows.Forms.Label labelChannel4;
        private System.Windows.Forms.Button buttonChan3Settings;
        private System.Windows.Forms.ComboBox comboBoxChannel3;
        private System.Windows.Forms.Label labelChannel3;
        private System.Windows.Forms.Button buttonChan2Settings;
        private System.Windows.Forms.ComboBox comboBoxChannel2;
        private System.Windows.Forms.Label labelChannel2;
        private System.Windows.Forms.Button buttonChan1Settings;
        private System.Windows.Forms.ComboBox comboBoxChannel1;
        private System.Windows.Forms.Label labelChannel1;
        private System.Windows.Forms.Label labelSelectOutputs;
        private System.Windows.Forms.Panel panelTriggering;
        private System.Windows.Forms.Button buttonAutoTrigger;
        private System.Windows.Forms.Panel panelHardwareTrigger;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxHardwareTrigger;
        private System.Windows.Forms.NumericUpDown numericUpDownTriggerValue;
        private System.Windows.Forms.ComboBox comboBoxTriggerChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHardwareTrigger;
        private System.Windows.Forms.ComboBox comboBoxTriggerType;
        private System.Windows.Forms.Button buttonSoftwareTrigger;
        private System.Windows.Forms.Label labelTriggering;
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.CheckBox checkBoxAutoTrigger;
        private System.Windows.Forms.Button buttonStopListening;
        private System.Windows.Forms.Button buttonStartListening;
        private System.Windows.Forms.Label labelControls;
        private System.Windows.Forms.Panel panelCursorInfo;
        private System.Windows.Forms.Panel panelCursors;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainerGraphExternalControl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCursorPosition;
        private System.Windows.Forms.MenuStrip menuStripTop;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemProfiles;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem asCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTimeFromDriveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem silenceStatusPollingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeIndexAtZeroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem profilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem currentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem velocityPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem networkDiagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem driveModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProfileAsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem samplingControlsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem startListeningToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem stopListeningToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem manualTriggerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem samplingParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleAdvancedControlsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSV;
        private System.Windows.Forms.SaveFileDialog saveFileDialogJPEG;
        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSampleStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelActualSampleRate;
        private System.Windows.Forms.OpenFileDialog openFileDialogModel;
        private System.Windows.Forms.SaveFileDialog saveFileDialogProfile;
        private System.Windows.Forms.ToolStripMenuItem seriesMathToolToolStripMenuItem;

        /// <summary>
        /// Chosen once in the constructor and kept for the control's life.
        /// </summary>
        private IScopeManager _manager;
        /// <summary>
        /// The profile on display. Its ChannelDictionary turns the names in the lists into command
        /// names and back.
        /// </summary>
        private SoftScopeModel _currentModel;
        /// <summary>
        /// Keyed by command name; initializeBuffers and populateBuffers replace the dictionary
        /// rather than clear it.
        /// </summary>
        private Dictionary<string, CircularBuffer> _buffers = new Dictionary<string, CircularBuffer>();
        /// <summary>
        /// Written as the first line of a CSV export.
        /// </summary>
        private double _triggerTime;
        /// <summary>
        /// Used one-shot: each tick disables it.
        /// </summary>
        private readonly Timer _autoTrigger = new Timer();
        /// <summary>
        /// These cursor and selection positions all start as NaN.
        /// </summary>
        private double _xCursor = double.NaN;
        private double _yCursor = double.NaN;
        private double _xCursorCol1 = double.NaN;
        private double _yCursorCol1 = double.NaN;
        private double _xCursorCol2 = double.NaN;
        private double _yCursorCol2 = double.NaN;
        private double _xSelectionStart = double.NaN;
        private double _xSelectionEnd = double.NaN;
        private bool _cursorCollection;
        private int _cursorCollectionIndex;
        private bool _cursorChanging;
        private bool _oldSplitter1Collapsed;
        /// <summary>
        /// Made once and reused, so its values stay between openings.
        /// </summary>
        private FormSoftScopeSamplingParameters _samplingParameters = new FormSoftScopeSamplingParameters();
        private FormScopeMath _scopeMath;

        /// <summary>
        /// Drives that capture on board (DriveRuleSet.OnboardSampling) get the FastScopeManager,
        /// the others the host-polling ScopeManager. Opens on the default profile.
        /// </summary>
        public ControlSoftScope()
        {
            // Must come first: every line below uses the controls it creates.
            InitializeComponent();
            // Mono's FlowLayoutPanel lays the next column over a panel anchored to the right.
            panelTriggering.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            // The apply button lives on the separate sampling parameters form, so it is wired
            // here.
            _samplingParameters.buttonApplyPollRate.Click += new EventHandler(buttonApplyPollRate_Click);
            if (DriveRuleSet.Instance.OnboardSampling == DriveRuleSet.Support.Supported)
            {
                _manager = new FastScopeManager();
            }
            else
            {
                _manager = new ScopeManager(100, 10);
            }
            // Takes the menu item's check state as it stands at construction.
            _manager.TimeFromDrive = getTimeFromDriveToolStripMenuItem.Checked;
            _manager.ScopeManagerStateChanged += new EventHandler(manager_ScopeManagerStateChanged);
            _autoTrigger.Interval = 500;
            _autoTrigger.Tick += new EventHandler(_autoTrigger_Tick);
            // Loads the default profile, so _currentModel is set before any handler can run.
            defaultToolStripMenuItem1_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Auto update: triggers the capture the manager was re-armed for, unless listening stopped.
        /// </summary>
        private void _autoTrigger_Tick(object sender, EventArgs e)
        {
            // Disabled first, so each arming gives exactly one trigger.
            _autoTrigger.Enabled = false;
            // Triggers only while auto update is checked and listening is on, which the stop
            // button's enabled state shows.
            if (checkBoxAutoTrigger.Checked && buttonStopListening.Enabled)
            {
                buttonSoftwareTrigger_Click(sender, e);
            }
        }

        private ComboBox[] channelComboBoxes()
        {
            // Index 0 to 3 matches series Sample0 to Sample3 and channel numbers 1 to 4.
            return new ComboBox[] { comboBoxChannel1, comboBoxChannel2, comboBoxChannel3, comboBoxChannel4 };
        }

        private static void ClearPoints(DataPointCollection points)
        {
            points.Clear();
        }

        private void initializeBuffers()
        {
            _buffers = new Dictionary<string, CircularBuffer>();
            chart1.Titles.Clear();
        }

        /// <summary>
        /// Takes this capture's buffers from the manager.
        /// </summary>
        private void populateBuffers()
        {
            // The dictionary is copied, so the manager changing its own dictionary later does not
            // change this one; the buffers in it are shared.
            _buffers = new Dictionary<string, CircularBuffer>(_manager.Buffers);
        }

        /// <summary>
        /// Draws the buffers of the four channels: each on its sample series (Sample0..3) in that
        /// series' chart area, digital I/O as bit traces there, the time shifted to start at 0 when
        /// "Time Index at Zero" is checked.
        /// </summary>
        private void graphPoints()
        {
            hideChartAreas();
            ComboBox[] channels = channelComboBoxes();
            for (int i = 0; i < channels.Length; i++)
            {
                // Maps the name shown in the list to the command name that keys the buffers.
                string commandName = _currentModel.ChannelDictionary.GetCommandName(channels[i].Text);
                Series series = chart1.Series["Sample" + i.ToString()];
                if (commandName == ScopeChannelDictionary.DIGITAL_INPUTS || commandName == ScopeChannelDictionary.DIGITAL_OUTPUTS)
                {
                    graphGPIO(series.ChartArea, commandName);
                }
                else if (!string.IsNullOrEmpty(commandName) && _buffers.ContainsKey(commandName))
                {
                    object[] points = _buffers[commandName].Buffer;
                    double minimumTime = 0;
                    // Example: a first point at X 12.5 makes points at 12.5 and 12.6 plot at 0 and
                    // 0.1.
                    if (timeIndexAtZeroToolStripMenuItem.Checked && points.Length > 0)
                    {
                        minimumTime = ((DataPoint)points[0]).XValue;
                    }
                    foreach (DataPoint point in points)
                    {
                        // Only the first Y value of each sample is drawn.
                        series.Points.Add(new DataPoint(point.XValue - minimumTime, point.YValues[0]));
                    }
                    series.LegendText = channels[i].Text;
                    series.IsVisibleInLegend = true;
                    // An area is shown only when a channel drawn there had data.
                    chart1.ChartAreas[series.ChartArea].Visible = true;
                }
            }
        }

        /// <summary>
        /// The trigger channel list offers the channels picked.
        /// </summary>
        private void initializeHardwareTrigger()
        {
            // Remembered so the choice survives the rebuild; if the name is no longer offered,
            // IndexOf gives -1 and the selection is cleared.
            string triggerChannel = comboBoxTriggerChannel.Text;
            comboBoxTriggerChannel.Items.Clear();
            foreach (string commandName in buildCommandList())
            {
                comboBoxTriggerChannel.Items.Add(_currentModel.ChannelDictionary.GetHumanName(commandName));
            }
            comboBoxTriggerChannel.SelectedIndex = comboBoxTriggerChannel.Items.IndexOf(triggerChannel);
        }

        /// <summary>
        /// Hands the trigger controls to the manager: the condition (its list follows
        /// ScopeTriggerType), the channel and the level; "Trigger Active" turns it on.
        /// </summary>
        private void updateTrigger()
        {
            // The list index is cast to ScopeTriggerType, and the channel name is mapped to its
            // command name.
            _manager.Trigger = new ScopeTrigger((ScopeTriggerType)comboBoxTriggerType.SelectedIndex,
                _currentModel.ChannelDictionary.GetCommandName(comboBoxTriggerChannel.Text), numericUpDownTriggerValue.Value);
            _manager.TriggerOnInput = checkBoxHardwareTrigger.Checked;
        }

        /// <summary>
        /// Places channel n's series as the channel model says: chart area, axes and colour (a
        /// colour name that is not known leaves the palette's).
        /// </summary>
        private void applyChannel(int channel, ScopeChannelModel channelModel)
        {
            // channel counts from 1, the series names from 0.
            Series series = chart1.Series["Sample" + (channel - 1).ToString()];
            // updateChanOpen reads the index back by removing the 9 characters of "ChartArea":
            // "ChartArea2" gives 2.
            series.ChartArea = "ChartArea" + channelModel.ChartAreaIndex.ToString();
            series.XAxisType = (AxisType)channelModel.AxisX_Assignment;
            series.YAxisType = (AxisType)channelModel.AxisY_Assignment;
            // A null colour name is treated as empty, which also falls back to the palette.
            Color color = Color.FromName(channelModel.SeriesColor ?? string.Empty);
            series.Color = color.IsKnownColor ? color : Color.Empty;
            series.LegendText = channelModel.ChannelName;
            series.IsVisibleInLegend = true;
        }

        /// <summary>
        /// Channel n's settings (chart area 0-3, axes 0 primary / 1 secondary, colour name) in a
        /// property grid; OK applies them.
        /// </summary>
        private void updateChanOpen(int channel)
        {
            Series series = chart1.Series["Sample" + (channel - 1).ToString()];
            ScopeChannelModel channelModel = new ScopeChannelModel();
            channelModel.ChannelName = channelComboBoxes()[channel - 1].Text;
            // Relies on applyChannel's naming of chart areas.
            channelModel.ChartAreaIndex = Convert.ToInt32(series.ChartArea.Remove(0, 9));
            channelModel.AxisX_Assignment = (int)series.XAxisType;
            channelModel.AxisY_Assignment = (int)series.YAxisType;
            channelModel.SeriesColor = series.Color.Name;
            // The dialog and the grid and button in it are disposed when the block ends.
            using (Form form = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = channelModel;
                Button buttonOK = new Button();
                buttonOK.Text = "OK";
                buttonOK.Dock = DockStyle.Bottom;
                buttonOK.DialogResult = DialogResult.OK;
                form.Controls.Add(grid);
                form.Controls.Add(buttonOK);
                form.AcceptButton = buttonOK;
                form.Text = "Channel " + channel.ToString() + " Settings";
                form.StartPosition = FormStartPosition.CenterParent;
                // Cancel, or an area index outside the chart's areas, discards the edits and
                // leaves the series as it was.
                if (form.ShowDialog(this) == DialogResult.OK && channelModel.ChartAreaIndex >= 0 && channelModel.ChartAreaIndex < chart1.ChartAreas.Count)
                {
                    applyChannel(channel, channelModel);
                    graphPoints();
                }
            }
        }

        /// <summary>
        /// Puts a profile on the controls: the channel list, the channels picked and their series,
        /// the sampling and trigger settings, what is shown and the colour theme.
        /// </summary>
        private void loadProfile(SoftScopeModel model)
        {
            // Set first, because the steps below and every later drawing, trigger and export read
            // it.
            _currentModel = model;
            ComboBox[] channels = channelComboBoxes();
            for (int i = 0; i < channels.Length; i++)
            {
                // Every list offers all of the profile's channel names and starts on the first.
                channels[i].Items.Clear();
                channels[i].Items.AddRange(model.ChannelDictionary.GetHumanNames());
                channels[i].SelectedIndex = 0;
                // Each series is first put back in its own area i with no name and the palette
                // colour, so channels the profile leaves out do not keep the last profile's
                // settings.
                applyChannel(i + 1, new ScopeChannelModel() { ChannelName = string.Empty, ChartAreaIndex = i });
                chart1.Series[i].IsVisibleInLegend = false;
            }
            // The profile's channels fill the lists from the first; any past the fourth are
            // ignored.
            for (int i = 0; i < model.SamplingChannels.Count && i < channels.Length; i++)
            {
                channels[i].Text = model.SamplingChannels[i].ChannelName;
                applyChannel(i + 1, model.SamplingChannels[i]);
            }
            checkBoxAutoTrigger.Checked = model.SamplingControls_AutoUpdateChecked;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a profile value outside
            // the box's range, so such a profile stops loading here.
            _samplingParameters.numericUpDownSampleBufferSize.Value = model.SamplingControls_BufferSize;
            _samplingParameters.numericUpDownPresampleBufferSize.Value = model.SamplingControls_PrebufferSize;
            _samplingParameters.numericUpDownPollTimerRate.Value = (decimal)model.SamplingControls_SampleRate;
            checkBoxHardwareTrigger.Checked = model.SamplingControls_HardwareTriggerActive;
            // An index outside the trigger type list throws.
            comboBoxTriggerType.SelectedIndex = model.SamplingControls_HardwareTriggerType;
            numericUpDownTriggerValue.Value = (decimal)model.SamplingControls_HardwareTriggerValue;
            // A trigger channel not in the list gives -1, which clears the selection.
            comboBoxTriggerChannel.SelectedIndex = comboBoxTriggerChannel.Items.IndexOf(model.SamplingControls_HardwareTriggerChannel);
            // Run after the trigger controls hold the profile's values, so the manager gets them.
            updateTrigger();
            // The profile's Show flags are turned into the panels' collapsed states, which mean
            // the opposite.
            menuStripTop.Visible = model.ShowMenuStripTop;
            splitContainerGraphExternalControl1.Panel1Collapsed = !model.ShowMotionControls;
            splitContainerControlsGraph.Panel2Collapsed = !model.ShowSamplingControls;
            statusStripBottom.Visible = model.ShowStatusStripBottom;
            LoadTheme(model.ColorThemeModel);
        }

        private void loadProfileFromFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                // Read and parse errors are not caught here; they reach the caller.
                loadProfile((SoftScopeModel)new XmlSerializer(typeof(SoftScopeModel)).Deserialize(stream));
            }
        }

        private void saveProfileToFile(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                // File.Create overwrites an existing file. The profile is named after the file
                // name without its extension: "scope1.xml" gives "scope1".
                new XmlSerializer(typeof(SoftScopeModel)).Serialize(stream, currentModel(Path.GetFileNameWithoutExtension(fileName)));
            }
        }

        private void ExportAsJPG()
        {
            if (saveFileDialogJPEG.ShowDialog() == DialogResult.OK)
            {
                chart1.SaveImage(saveFileDialogJPEG.FileName, ChartImageFormat.Jpeg);
            }
        }

        private void ExportAsCSV()
        {
            if (saveFileDialogCSV.ShowDialog() == DialogResult.OK)
            {
                ExportAsCSV(saveFileDialogCSV.FileName);
            }
        }

        /// <summary>
        /// Writes the channel buffers as LoadModelFromCSV reads them: the trigger time, a header of
        /// the channels' names (digital I/O as the name with bit offset 0, holding the whole word)
        /// and one row per sample, timed by the first channel.
        /// </summary>
        public void ExportAsCSV(string fileName)
        {
            List<string> commandList = buildCommandList();
            List<object[]> columns = new List<object[]>();
            StringBuilder csv = new StringBuilder();
            // "R" writes doubles so that reading them back gives the same value.
            csv.AppendLine("TriggerTime " + _triggerTime.ToString("R"));
            csv.Append("Timestamp");
            int rows = 0;
            foreach (string commandName in commandList)
            {
                bool digital = commandName == ScopeChannelDictionary.DIGITAL_INPUTS || commandName == ScopeChannelDictionary.DIGITAL_OUTPUTS;
                // Example: a digital input channel gets its name with "0" after it, and the whole
                // input word goes in that one column.
                csv.Append("," + _currentModel.ChannelDictionary.GetHumanName(commandName) + (digital ? "0" : string.Empty));
                // A channel with no buffer gets an empty column, so the header and the columns
                // stay in the same order.
                columns.Add(_buffers.ContainsKey(commandName) ? _buffers[commandName].Buffer : new object[0]);
                // Rows run to the longest buffer.
                rows = Math.Max(rows, columns[columns.Count - 1].Length);
            }
            csv.AppendLine();
            for (int row = 0; row < rows; row++)
            {
                string line = string.Empty;
                double time = double.NaN;
                for (int i = 0; i < columns.Count; i++)
                {
                    // The comma is added even when this column has run out, so later values stay
                    // under their own headers.
                    line += ",";
                    if (row < columns[i].Length)
                    {
                        DataPoint point = (DataPoint)columns[i][row];
                        // The row's time is the X of the first column that still has a sample in
                        // this row.
                        time = double.IsNaN(time) ? point.XValue : time;
                        bool digital = commandList[i] == ScopeChannelDictionary.DIGITAL_INPUTS || commandList[i] == ScopeChannelDictionary.DIGITAL_OUTPUTS;
                        // Digital words are rounded to an integer by Convert.ToInt64, and other
                        // values are written with "R".
                        line += digital ? Convert.ToInt64(point.YValues[0]).ToString() : point.YValues[0].ToString("R");
                    }
                }
                csv.AppendLine(time.ToString("R") + line);
            }
            // Writes the whole text at once, replacing any existing file.
            File.WriteAllText(fileName, csv.ToString());
        }

        private void showToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These view toggles change only the controls, not _currentModel.
            menuStripTop.Visible = !menuStripTop.Visible;
        }

        private void showControlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainerControlsGraph.Panel2Collapsed = !splitContainerControlsGraph.Panel2Collapsed;
        }

        private void toggleStatusStripToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStripBottom.Visible = !statusStripBottom.Visible;
        }

        private void toggleMotionManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainerGraphExternalControl1.Panel1Collapsed = !splitContainerGraphExternalControl1.Panel1Collapsed;
        }

        /// <summary>
        /// The default view of the drive's kind: servo or stepper.
        /// </summary>
        private void defaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Servo drives open on the servo default, all others on the stepper default.
            if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
            {
                loadProfile(new SoftScopeServoNoMotionDefault());
            }
            else
            {
                loadProfile(new SoftScopeStepperDefault());
            }
        }

        private void currentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProfile(new SoftScopeCurrent());
        }

        private void velocityPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProfile(new SoftScopePosition_Velocity());
        }

        private void networkDiagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProfile(new SoftScopeNetworkDiagnostics());
        }

        private void driveModelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadProfile(new SoftScopeDriveModelDefault());
        }

        private void fromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel leaves the current profile as it is.
            if (openFileDialogModel.ShowDialog() == DialogResult.OK)
            {
                loadProfileFromFile(openFileDialogModel.FileName);
            }
        }

        private void saveProfileAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (saveFileDialogProfile.ShowDialog() == DialogResult.OK)
            {
                saveProfileToFile(saveFileDialogProfile.FileName);
            }
        }

        private void samplingParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown without waiting, always the same form, so the scope stays usable while it is
            // open.
            _samplingParameters.Show();
        }
    }
}
