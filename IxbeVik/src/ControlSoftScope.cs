/*
 * Drives the scope screen's capture and display cycle. Start Listening clears the chart, turns the
 * four channel combo boxes into a de-duplicated command list and hands it to `_manager` with the
 * sampling sizes and poll rate. When `_manager` reports DoneSampling, the state handler fills the
 * buffers, stores the trigger time and graphs them; in auto-trigger mode it then starts listening
 * again. Digital I/O channels are split into one step series per bit, using either a packed buffer
 * or one buffer per bit. Chart cursor, selection, key and double-click handlers share the cursor
 * fields to show a two-cursor readout and place marker lines; the remaining menu items forward to
 * the same button handlers, theme loaders and export routines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel.SoftScope;
using System.Windows.Forms.DataVisualization.Charting;
using Fenlenex.ACSModel;

namespace IxbeVik
{
    public partial class ControlSoftScope : UserControl
    {
        /// <summary>
        /// Draws digital I/O in three steps. It creates or reuses one series per bit (eight for
        /// inputs, four for outputs) and fixes the area's Y scale. Then it fills those series from
        /// one of two buffer layouts: a single buffer keyed by `commandString`, or separate buffers
        /// keyed "`commandString` n". Each bit o is raised by o*0.01 so that equal levels don't
        /// overlap; for example, input bit 8 (o=7) plots a high level at 1.07.
        /// </summary>
        private void graphGPIO(string chartName, string commandString)
        {
            //graph Digital Inputs
            if (commandString.Contains(ScopeChannelDictionary.DIGITAL_INPUTS))
            {
                //create eight new series
                for (int i = 1; i <= 8; i++)
                {
                    // The name "<command> <n>" must match the names looked up when points are
                    // added below, or the series indexer will not find the series.
                    Series series = new Series(ScopeChannelDictionary.DIGITAL_INPUTS + " " + i);
                    series.ChartType = SeriesChartType.StepLine;
                    series.BorderWidth = 2;
                    // The legend shows the human name with the bit number appended directly, with
                    // no space between them.
                    series.LegendText = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS)+i;

                    //Check if series has already been added. If so clear the points for reuse
                    if (chart1.Series.FindByName(series.Name) == null)
                    {
                        chart1.Series.Add(series);
                    }
                    else
                    {
                        // When a series with this name already exists, the freshly built object is
                        // dropped. ChartType, BorderWidth and LegendText above then take effect
                        // only for series created on this call.
                        series = chart1.Series.FindByName(series.Name);
                    }
                    // The series is cleared whether it is new or reused, so a repeated capture
                    // replaces the old points instead of adding to them.
                    ClearPoints(series.Points);

                    series.ChartArea = chart1.ChartAreas[chartName].Name;
                    series.IsVisibleInLegend = true;
                    series.ToolTip = "#LEGENDTEXT";
                    // These area settings are rewritten on every loop pass with the same values.
                    // If the command string holds both the input and output names, the outputs
                    // block runs second and its title and limits win.
                    chart1.ChartAreas[chartName].AxisY.Title = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS);
                    chart1.ChartAreas[chartName].AxisY.TitleForeColor= Color.FromName(_currentModel.ColorThemeModel.AxisFontColor);
                    // The range -0.01..1.1 holds levels 0 and 1 plus the largest input offset (1 +
                    // 7*0.01 = 1.07).
                    chart1.ChartAreas[chartName].AxisY.Maximum = 1.1;
                    chart1.ChartAreas[chartName].AxisY.Minimum = -0.01;
                    // The labels stay enabled but take the chart's back colour, so they can't be
                    // seen.
                    chart1.ChartAreas[chartName].AxisY.LabelStyle.ForeColor = chart1.BackColor;//hideLabels
                    chart1.ChartAreas[chartName].AxisY.LabelStyle.Enabled = true;
                }
            }

            //graph Digital Outputs
            if (commandString.Contains(ScopeChannelDictionary.DIGITAL_OUTPUTS))
            {
                //create four new series
                for (int i = 1; i <= 4; i++)
                {
                    Series series = new Series(ScopeChannelDictionary.DIGITAL_OUTPUTS + " " + i);
                    series.ChartType = SeriesChartType.StepLine;
                    series.BorderWidth = 2;
                    series.LegendText = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS)+i;

                    //Check if series has already been added. If so clear the points for reuse
                    if (chart1.Series.FindByName(series.Name) == null)
                    {
                        chart1.Series.Add(series);
                    }
                    else
                    {
                        series = chart1.Series.FindByName(series.Name);
                    }
                    ClearPoints(series.Points);

                    series.ChartArea = chart1.ChartAreas[chartName].Name;
                    series.IsVisibleInLegend = true;
                    series.ToolTip = "#LEGENDTEXT";
                    chart1.ChartAreas[chartName].AxisY.Title = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS);
                    chart1.ChartAreas[chartName].AxisY.TitleForeColor = Color.FromName(_currentModel.ColorThemeModel.AxisFontColor);
                    // The outputs use the narrower 1.05 ceiling, because the highest output offset
                    // is 1 + 3*0.01 = 1.03.
                    chart1.ChartAreas[chartName].AxisY.Maximum = 1.05;
                    chart1.ChartAreas[chartName].AxisY.Minimum = -0.01;
                    chart1.ChartAreas[chartName].AxisY.LabelStyle.ForeColor = chart1.BackColor;//hideLabels
                    chart1.ChartAreas[chartName].AxisY.LabelStyle.Enabled = true;
                }
            }
            // `hideChartAreas` sets every area invisible before a capture, so the area must be
            // shown again here.
            chart1.ChartAreas[chartName].Visible = true;

            //assign points
            double minimumTime = 0;
            int bitmask;
            // Packed layout: each sample's Y value is an integer with one bit per channel, and
            // every bit is decoded from the same buffer.
            if (_buffers.ContainsKey(commandString))
            {
                // Despite its name, `bitmask` is the number of bits to decode: 4 for outputs, 8
                // for inputs.
                bitmask = 4; //loop through four bits
                if (commandString.Contains(ScopeChannelDictionary.DIGITAL_INPUTS))
                {
                    bitmask = 8;
                }
                if (timeIndexAtZeroToolStripMenuItem.Checked)
                {
                    // With time-at-zero on, every X value is shifted by the first sample's X. For
                    // example, if the first sample is at 12.5, a sample at 13.0 plots at 0.5.
                    minimumTime = ((DataPoint)_buffers[commandString].Buffer[0]).XValue;
                }
                foreach (DataPoint point in _buffers[commandString].Buffer)
                {
                    for (int o = 0; o < bitmask; o++)
                    {
                        DataPoint newPoint = new DataPoint();
                        newPoint.XValue = point.XValue;
                        newPoint.XValue = newPoint.XValue - minimumTime;
                        newPoint.YValues = point.YValues;

                        //Mask bits according to loop iteration, adjust to +/-0.01 according to loop iteration
                        long value = System.Convert.ToInt64(newPoint.YValues[0]);
                        // The shift binds tighter than `&`, so this reads bit o. With value 5
                        // (binary 101), o=0 gives 1, o=1 gives 0 and o=2 gives 1. After the
                        // offsets these plot at 1.00, 0.01 and 1.02.
                        value = value >> o & 1; //0x01
                        DataPoint p = new DataPoint(
                            newPoint.XValue,
                            value + (o * 0.01)
                            );

                        // Bit o goes to series o+1, which matches the 1-based names given when the
                        // series were created.
                        chart1.Series[commandString + " " + (o + 1)].Points.Add(p);
                    }
                }
            }
            else
            {
                //set number of bits based on IO type
                bitmask = 4; //loop through four bits
                // Per-bit layout: each bit has its own buffer, and a bit with no buffer is
                // skipped, leaving its series empty.
                if (commandString.Contains(ScopeChannelDictionary.DIGITAL_INPUTS))
                {
                    bitmask = 8;
                }

                //for loop through number of bits
                for (int o = 0; o < bitmask; o++)
                {
                    if (_buffers.ContainsKey(commandString + " " + (o+1).ToString()))
                    {
                        // Here `minimumTime` is re-read from each bit's own buffer, so every bit's
                        // trace is zeroed to its own first sample.
                        if (timeIndexAtZeroToolStripMenuItem.Checked)
                        {
                            minimumTime = ((DataPoint)_buffers[commandString + " " + (o + 1).ToString()].Buffer[0]).XValue;
                        }
                        foreach (DataPoint point in _buffers[commandString + " " + (o + 1).ToString()].Buffer)
                        {
                            DataPoint newPoint = new DataPoint();
                            newPoint.XValue = point.XValue;
                            newPoint.XValue -= minimumTime;
                            newPoint.YValues = point.YValues;

                            //Adjust to +/-0.01 according to loop iteration
                            DataPoint p = new DataPoint(
                            newPoint.XValue,
                            newPoint.YValues[0] + (o * 0.01)
                            );

                            // These values are plotted as stored, with only the per-bit offset
                            // added; no bit masking is done in this branch.
                            chart1.Series[commandString + " " + (o+1)].Points.Add(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the chart before a new capture. Every area is hidden, with NaN axis limits
        /// (automatic scaling) and cleared titles. Every series loses its points and legend entry,
        /// and any series whose name lacks "Sample" is removed. All annotations are cleared. The
        /// graphing code then rebuilds only what the new capture needs.
        /// </summary>
        private void hideChartAreas()
        {
            try
            {
                foreach (ChartArea _chartArea in chart1.ChartAreas)
                {
                    _chartArea.Visible = false;
                    _chartArea.AxisY.Maximum = Double.NaN;
                    _chartArea.AxisY.Minimum = Double.NaN;
                    _chartArea.AxisX.Maximum = Double.NaN;
                    _chartArea.AxisX.Minimum = Double.NaN;
                    _chartArea.AxisY.Title = string.Empty;
                    _chartArea.AxisY.LabelStyle.Enabled = true;
                    _chartArea.AxisY2.LabelStyle.Enabled = false;
                    _chartArea.AxisY2.Title = string.Empty;
                    _chartArea.AxisX.Title = string.Empty;
                    _chartArea.AxisY.LabelStyle.Enabled = true;
                    _chartArea.AxisY2.Maximum = Double.NaN;
                    _chartArea.AxisY2.Minimum = Double.NaN;
                    _chartArea.AxisX2.Maximum = Double.NaN;
                    _chartArea.AxisX2.Minimum = Double.NaN;
                }

                // Removals are gathered first and done after the loop, because removing from
                // `chart1.Series` while enumerating it would throw InvalidOperationException.
                List<Series> seriesToDelete = new List<Series>();
                foreach (Series _series in chart1.Series)
                {
                    _series.IsVisibleInLegend = false;
                    _series.LegendText = string.Empty;
                    ClearPoints(_series.Points);
                    // Series whose names contain "Sample" are kept, emptied, for reuse; the
                    // digital per-bit series are deleted and recreated by `graphGPIO`.
                    if (!_series.Name.Contains("Sample"))
                    {
                        seriesToDelete.Add(_series);
                    }
                }
                foreach (Series _series in seriesToDelete)
                {
                    chart1.Series.Remove(_series);
                }
                chart1.Annotations.Clear();

            }
            catch (NullReferenceException)//occurs when program is closed while listening causing a trigger when chart1 is null
            {
                // In that case the control disposes itself instead of letting the exception
                // propagate.
                Dispose();
            }
        }

        /// <summary>
        /// Backspace removes the most recently added annotation, which is the last marker line
        /// placed by double-click, one per key press.
        /// </summary>
        private void chart1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (chart1.Annotations.Count > 0)
                {
                    chart1.Annotations.RemoveAt(chart1.Annotations.Count - 1);
                }
            }
        }

        /// <summary>
        /// Releasing Space returns cursor collection to the first pair and discards any
        /// half-collected pair.
        /// </summary>
        private void chart1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                _cursorCollection = false;
                _cursorCollectionIndex = 0;
            }
        }

        /// <summary>
        /// Each cursor move on X or Y stores its position in pair 1 or pair 2, chosen by
        /// `_cursorCollection`, and counts one step. After two steps the readout is refreshed, the
        /// count resets and the active pair flips. A trace: X then Y fill pair 1 and flip to pair
        /// 2; the next X and Y fill pair 2, show the readout for both pairs and flip back. Two X
        /// moves also count as two steps.
        /// </summary>
        private void chart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            //Add Cursor y-value to respective cursor
            if (e.Axis.AxisName == AxisName.X)
            {
                _xCursor = e.NewPosition;
                if (_cursorCollection)
                {
                    _xCursorCol2 = _xCursor;
                    _cursorCollectionIndex += 1;
                }
                else
                {
                    _xCursorCol1 = _xCursor;
                    _cursorCollectionIndex += 1;
                }

            }
            else if (e.Axis.AxisName == AxisName.Y)
            {
                _yCursor = e.NewPosition;
                if (_cursorCollection)
                {
                    _yCursorCol2 = _yCursor;
                    _cursorCollectionIndex += 1;
                }
                else
                {

                    _yCursorCol1 = _yCursor;
                    _cursorCollectionIndex += 1;
                }
            }

            labelCursorPosition.Text = "X:" + _xCursor.ToString() + " Y:" + _yCursor.ToString();
            labelCursorPosition.Text = "X:" + _xCursor.ToString() + " Y:" + _yCursor.ToString() + " Start:" + _xSelectionStart.ToString() + " End:" + _xSelectionEnd.ToString();
            // Clearing this lets the next selection-changing event record a new selection start.
            _cursorChanging = false;

            if (_cursorCollectionIndex >= 2)
            {
                try
                {
                    // If any of the four positions is NaN, no readout is shown, but the count
                    // still resets and the pair still flips.
                    if (!double.IsNaN(_xCursorCol2) && !double.IsNaN(_yCursorCol2) && !double.IsNaN(_xCursorCol1) && !double.IsNaN(_yCursorCol1))
                    {
                        // The readout form is hosted as a borderless child filling `panelCursors`;
                        // `Controls.Clear` replaces any earlier readout.
                        FormSoftScopeCursorInfo CursorInfo = new FormSoftScopeCursorInfo(
                            _xCursorCol1, _xCursorCol2, _yCursorCol1, _yCursorCol2, 1, false);
                        CursorInfo.Dock = DockStyle.Fill;
                        CursorInfo.TopLevel = false;
                        CursorInfo.FormBorderStyle = FormBorderStyle.FixedSingle;
                        CursorInfo.Text = string.Empty;
                        CursorInfo.ControlBox = false;
                        panelCursors.Controls.Clear();
                        panelCursors.Controls.Add(CursorInfo);
                        CursorInfo.Show();
                    }
                    _cursorCollectionIndex = 0;
                    if (_cursorCollection)
                    {
                        _cursorCollection = false;
                    }
                    else
                    {
                        _cursorCollection = true;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The first changing event after a cursor change records the selection start, whatever its
        /// axis. Later events on the X axis update the end until `chart1_CursorPositionChanged`
        /// clears `_cursorChanging`.
        /// </summary>
        private void chart1_SelectionRangeChanging(object sender, CursorEventArgs e)
        {
            if (!_cursorChanging)
            {
                _xSelectionStart = e.NewSelectionStart;
                _cursorChanging = true;
            }
            else if (e.Axis.AxisName == AxisName.X)
            {
                _xSelectionEnd = e.NewSelectionEnd;
            }
            labelCursorPosition.Text = "X:" + _xCursor.ToString() + " Y:" + _yCursor.ToString() + " Start:" + _xSelectionStart.ToString() + " End:" + _xSelectionEnd.ToString();
        }

        /// <summary>
        /// Clicking gives the chart focus so that its Backspace and Space key handlers receive key
        /// events.
        /// </summary>
        private void chart1_Click(object sender, EventArgs e)
        {
            chart1.Focus();
        }

        private void resetAxisScalesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (ChartArea _chartarea in chart1.ChartAreas)
            {
                //set the x-axis
                while (_chartarea.AxisX.ScaleView.IsZoomed)
                {
                    // `ZoomReset` is repeated until `IsZoomed` clears, so nested zooms on each of
                    // the four axes are fully undone.
                    _chartarea.AxisX.ScaleView.ZoomReset();
                }
                //set the y-axis
                while (_chartarea.AxisY.ScaleView.IsZoomed)
                {
                    _chartarea.AxisY.ScaleView.ZoomReset();
                }
                //set the second x-axis
                while (_chartarea.AxisX2.ScaleView.IsZoomed)
                {
                    _chartarea.AxisX2.ScaleView.ZoomReset();
                }
                //set the second y-axis
                while (_chartarea.AxisY2.ScaleView.IsZoomed)
                {
                    _chartarea.AxisY2.ScaleView.ZoomReset();
                }
            }
        }

        /// <summary>
        /// Adds a blue arrow marker in the chart area that was double-clicked. The mouse position
        /// only picks the area; the line is anchored at the last cursor position. A double-click
        /// outside every chart area adds nothing.
        /// </summary>
        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs me = (MouseEventArgs)e;
            int intX = me.Location.X;
            int intY = me.Location.Y;
            HitTestResult result = chart1.HitTest(intX, intY);
            if (result.ChartArea != null)
            {
                VerticalLineAnnotation verticalLineAnnotation = new VerticalLineAnnotation();
                verticalLineAnnotation.IsInfinitive = false;
                verticalLineAnnotation.ClipToChartArea = result.ChartArea.Name;
                verticalLineAnnotation.AxisX = result.ChartArea.AxisX;
                verticalLineAnnotation.AxisY = result.ChartArea.AxisY;
                // The anchor comes from the stored cursor fields, so the marker lands where
                // `chart1_CursorPositionChanged` last placed the cursor, not at the click point.
                verticalLineAnnotation.AnchorX = _xCursor;
                verticalLineAnnotation.AnchorY = _yCursor;
                verticalLineAnnotation.Height = -5;
                verticalLineAnnotation.LineWidth = 2;
                verticalLineAnnotation.StartCap = LineAnchorCapStyle.Arrow;
                verticalLineAnnotation.EndCap = LineAnchorCapStyle.Square;
                verticalLineAnnotation.LineColor = Color.Blue;
                verticalLineAnnotation.Visible = true;

                chart1.Annotations.Add(verticalLineAnnotation);
            }
        }

        /// <summary>
        /// Stopping first resets the manager and the buttons before the time source is switched.
        /// The new value is read from the menu item's current check state.
        /// </summary>
        private void getTimeFromDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonStopListening_Click(sender, e);
            _manager.TimeFromDrive = getTimeFromDriveToolStripMenuItem.Checked;
        }

        private void silenceStatusPollingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu's check state is copied straight onto the singleton comms API flag, which
            // silences its status poller.
            ACSCommAPI.Instance.SilenceACSStatusPoller = silenceStatusPollingToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Each theme item passes a new theme object to `LoadTheme`.
        /// </summary>
        private void highContrastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTheme(new ScopeColorTheme_LowLight());
        }

        private void fenlenexDefaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadTheme(new ScopeColorTheme_Fenlenex());
        }

        private void blackAndWhiteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadTheme(new ScopeColorTheme_BlackandWhite());
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Two pairs of menu items share the same CSV and image export routines, so either entry
        /// gives the same output.
        /// </summary>
        private void asCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAsCSV();
        }

        private void asImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAsJPG();
        }

        private void imageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAsJPG();
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportAsCSV();
        }

        /// <summary>
        /// These menu items forward to the button handlers, so menu and button paths behave the
        /// same.
        /// </summary>
        private void startListeningToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            buttonStartListening_Click(sender, e);
        }

        private void stopListeningToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            buttonStopListening_Click(sender, e);
        }

        private void manualTriggerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            buttonSoftwareTrigger_Click(sender, e);
        }

        private void toggleAdvancedControlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showControlsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// If the new choice fails the prerequisite check, the box falls back to its first entry.
        /// Setting `SelectedIndex` to a different index raises this handler again for that entry.
        /// Either way, the settings buttons and hardware trigger are refreshed.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBoxSender = (ComboBox)sender;

            if (!searchPrerequisits(comboBoxSender.Text))
            {
                comboBoxSender.SelectedIndex = 0;
            }
            forceDigitalINOutHideDisable();
            initializeHardwareTrigger();
        }

        //Disable the channel settings buttons for digital input and output channels
        private void forceDigitalINOutHideDisable()
        {
            // Human display names for the digital channels; a combo whose text contains either
            // name gets its settings button disabled.
            string digitalOutputs = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS);
            string digitalInputs = _currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS);

            // The check is skipped if either name is empty, because `Contains` with an empty
            // string is true for any text and would disable every settings button.
            if(digitalOutputs != string.Empty &&  digitalInputs != string.Empty)
            {
                buttonChan1Settings.Enabled = (!comboBoxChannel1.Text.Contains(digitalOutputs)) && 
                                    (!comboBoxChannel1.Text.Contains(digitalInputs));
                buttonChan2Settings.Enabled = (!comboBoxChannel2.Text.Contains(digitalOutputs)) &&
                                            (!comboBoxChannel2.Text.Contains(digitalInputs));
                buttonChan3Settings.Enabled = (!comboBoxChannel3.Text.Contains(digitalOutputs)) &&
                                            (!comboBoxChannel3.Text.Contains(digitalInputs));
                buttonChan4Settings.Enabled = (!comboBoxChannel4.Text.Contains(digitalOutputs)) &&
                                            (!comboBoxChannel4.Text.Contains(digitalInputs));
            }
        }

        /// <summary>
        /// Handles each dropped file in turn by its extension. Profile (.tss) and CSV files go to
        /// their loaders, and any other file shows an error box of its own.
        /// </summary>
        private void chart1_DragDrop(object sender, DragEventArgs e)
        {
            // Handle FileDrop data.
            // Get the array of filenames.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string fileName in fileNames)
            {
                // The extension is the text after the last '.'; for "run.data.CSV" this is "CSV".
                // A name with no dot yields the whole path.
                string[] fileSplit = fileName.Split('.');
                string fileExtension = fileSplit[fileSplit.Length - 1];
            
                // The test is case-insensitive and uses `Contains`, so any extension containing
                // "tss" or "csv" is accepted.
                if (fileExtension.ToLower().Contains("tss")) //.tss files
                {
                    loadProfileFromFile(fileName);
                }
                else if (fileExtension.ToLower().Contains("csv")) //.csv files
                {
                    LoadModelFromCSV(fileName);
                }
                else
                {
                    MessageBox.Show(
                        "Error: Unrecognized File Format", "Unrecognized File Format",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect; any other drag keeps the default effect and cannot
        /// be dropped.
        /// </summary>
        private void chart1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Updates the UI for each state change reported by `_manager`, and always shows the state
        /// name in the status bar.
        /// </summary>
        private void manager_ScopeManagerStateChanged(object sender, EventArgs args)
        {
            ScopeManagerState scopeManagerState = ((ScopeManagerStateChangedArgs)args).ManagerState;
            switch (scopeManagerState)
            {
                // A sound announces that the scope is armed, but only in manual mode, so
                // auto-trigger cycles stay silent.
                case ScopeManagerState.ListeningForTrigger:
                    if (!checkBoxAutoTrigger.Checked)
                    {
                        System.Media.SystemSounds.Exclamation.Play();
                    }
                    break;
                // Buffers must be filled before graphing, and the trigger time is taken from the
                // manager between the two steps.
                case ScopeManagerState.DoneSampling:
                    populateBuffers();
                    _triggerTime = _manager.TriggerTime;
                    graphPoints();
                    // In manual mode the capture ends here and the configuration controls are
                    // unlocked. In auto mode another capture begins at once.
                    if (!checkBoxAutoTrigger.Checked)
                    {
                        buttonAutoTrigger.Enabled = buttonStartListening.Enabled = 
                            panelSelectChannels.Enabled = _samplingParameters.panelSamplingParameters.Enabled = true;
                        buttonSoftwareTrigger.Enabled = buttonStopListening.Enabled = false;
                    }
                    else
                    {
                        //if using OnboardSampling then before (soft)triggering  you need to make sure the motor configuration is controlled by TMI
                        if(  _manager.GetType()== typeof(FastScopeManager) 
                            &&
                            !ACSCommAPI.Instance.CurrentSTAT().HasFlag(ACSCommAPI.STATType.DriveHostInControl)
                            )
                        {
                            // For the fast manager without host control, auto mode is abandoned
                            // and the controls are restored. Unchecking the box also fires its
                            // CheckedChanged handler, which resets the manager.
                            MessageBox.Show("Function only available when TMI is in control of motion", "OnBoard Sampling Alert",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            buttonAutoTrigger.Enabled = buttonStartListening.Enabled =
                            panelSelectChannels.Enabled = _samplingParameters.panelSamplingParameters.Enabled = true;
                            buttonSoftwareTrigger.Enabled = buttonStopListening.Enabled = false;
                            checkBoxAutoTrigger.Checked = false;
                        }
                        else
                        {
                            // Restarting listening from inside the DoneSampling handler is what
                            // keeps auto-trigger running continuously.
                            _manager.StartListening();
                            _autoTrigger.Enabled = true;
                        }
                    }
                    break;
                case ScopeManagerState.Idle:
                    buttonAutoTrigger.Enabled = buttonStartListening.Enabled =
    panelSelectChannels.Enabled = _samplingParameters.panelSamplingParameters.Enabled = true;
                    buttonSoftwareTrigger.Enabled = buttonStopListening.Enabled = false;
                    break;
                // On connection loss the manager is reset before the message box blocks, so no
                // capture is left running.
                case ScopeManagerState.NoConnection:
                    _manager.Reset();
                    MessageBox.Show("Connection Lost", "Connection Lost",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                default:
                    break;
            }
            toolStripStatusLabelSampleStatus.Text = ((ScopeManagerStateChangedArgs)args).ManagerState.ToString();
        }

        /// <summary>
        /// Maps the four channel combos to command names in channel order. Empty names, names
        /// containing "NONE" and repeats are skipped. Example: channel 1 and channel 3 map to the
        /// same command, channel 2 maps to "NONE" and channel 4 maps to another command; the result
        /// is [the first command, the channel 4 command].
        /// </summary>
        private List<string> buildCommandList()
        {
            List<string> commandList = new List<string>();

            string forChan1 = _currentModel.ChannelDictionary.GetCommandName(comboBoxChannel1.Text);
            // Skipping repeats means a command picked on two channels is subscribed once and
            // graphed once.
            if (!string.IsNullOrEmpty(forChan1) && !forChan1.Contains("NONE") && !commandList.Contains(forChan1))
            {
                commandList.Add(forChan1);
            }
            string forChan2 = _currentModel.ChannelDictionary.GetCommandName(comboBoxChannel2.Text);
            if (!string.IsNullOrEmpty(forChan2) && !forChan2.Contains("NONE") && !commandList.Contains(forChan2))
            {
                commandList.Add(forChan2);
            }
            string forChan3 = _currentModel.ChannelDictionary.GetCommandName(comboBoxChannel3.Text);
            if (!string.IsNullOrEmpty(forChan3) && !forChan3.Contains("NONE") && !commandList.Contains(forChan3))
            {
                commandList.Add(forChan3);
            }
            string forChan4 = _currentModel.ChannelDictionary.GetCommandName(comboBoxChannel4.Text);
            if (!string.IsNullOrEmpty(forChan4) && !forChan4.Contains("NONE") && !commandList.Contains(forChan4))
            {
                commandList.Add(forChan4);
            }

            return commandList;
        }

        /// <summary>
        /// The chart is cleared first, even if the drive is not connected. After the connection
        /// check the buffers are rebuilt and the parameters are pushed to the manager. Listening
        /// starts only if at least one command was chosen.
        /// </summary>
        private void buttonStartListening_Click(object sender, EventArgs e)
        {
            hideChartAreas();
            if (!ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                MessageBox.Show(
                    "You must be connected to a Drive in order to collect data.", "Communications Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The buffers are rebuilt before subscribing, so data from the new capture is not
            // mixed with old data.
            initializeBuffers();

            string[] terms = buildCommandList().ToArray();

            _manager.SubscriptionParameters = terms;
            // `Convert.ToInt32` of a decimal rounds to the nearest integer, with ties to even, so
            // 2.5 becomes 2.
            _manager.PreSamplebufferSize = Convert.ToInt32(_samplingParameters.numericUpDownPresampleBufferSize.Value);
            _manager.SamplebufferSize = Convert.ToInt32(_samplingParameters.numericUpDownSampleBufferSize.Value);
            _manager.PollTimerMilliseconds = Convert.ToDouble(_samplingParameters.numericUpDownPollTimerRate.Value);

            // The parameters above are set on the manager even when no command was chosen; only
            // starting is skipped.
            if (terms.Length > 0)
            {
                if (_manager.StartListening())
                {
                    buttonAutoTrigger.Enabled = buttonStartListening.Enabled = 
                        panelSelectChannels.Enabled = _samplingParameters.panelSamplingParameters.Enabled = false;
                    buttonSoftwareTrigger.Enabled = buttonStopListening.Enabled = true;
                    // In auto mode the trigger fires as soon as listening starts, without waiting
                    // for the user.
                    if (checkBoxAutoTrigger.Checked)
                    {
                        buttonSoftwareTrigger_Click(this, new EventArgs());
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select at least one output to graph",
                    "Please select output", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stopping resets the manager and unlocks start, the channel panel and the sampling
        /// parameters, and locks trigger and stop.
        /// </summary>
        private void buttonStopListening_Click(object sender, EventArgs e)
        {
            _manager.Reset();
            buttonStartListening.Enabled = panelSelectChannels.Enabled = _samplingParameters.panelSamplingParameters.Enabled = true;
            buttonSoftwareTrigger.Enabled = buttonStopListening.Enabled = false;
        }

        /// <summary>
        /// Asks the manager to trigger now. Start (in auto mode), the auto-trigger checkbox and two
        /// menu items all call this handler.
        /// </summary>
        private void buttonSoftwareTrigger_Click(object sender, EventArgs e)
        {
            if (_manager.GetType() == typeof(FastScopeManager))
            {
                _manager.ManualTrigger();
            }
            else
            {
                _manager.ManualTrigger();
            }
        }

        /// <summary>
        /// Double-clicking toggles the controls panel between its minimum width and a fixed 160
        /// pixels; `_oldSplitter1Collapsed` records which width was applied last.
        /// </summary>
        private void splitContainer1_DoubleClick(object sender, EventArgs e)
        {
            if (!_oldSplitter1Collapsed)
            {
                splitContainerControlsGraph.SplitterDistance = splitContainerControlsGraph.Panel1MinSize;
                _oldSplitter1Collapsed = true;
            }
            else
            {
                splitContainerControlsGraph.SplitterDistance = 160;
                _oldSplitter1Collapsed = false;
            }
        }

        /// <summary>
        /// This pushes the poll rate to the manager immediately, without restarting listening.
        /// </summary>
        private void buttonApplyPollRate_Click(object sender, EventArgs e)
        {
            _manager.PollTimerMilliseconds = Convert.ToDouble(_samplingParameters.numericUpDownPollTimerRate.Value);
        }

        private void startListeningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonStartListening_Click(sender, e);
        }

        private void stopListeningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonStopListening_Click(sender, e);
        }

        /// <summary>
        /// Returns false, after a message, only when the input contains "*" and "CACC" and no
        /// channel text contains "CVEL". Every other input passes.
        /// </summary>
        private bool searchPrerequisits(String input)
        {
            // The check covers all four combos, including the one being changed, so a CVEL choice
            // on any channel is enough.
            if (input.Contains("*") && input.Contains("CACC"))
            {
                //CVEL required for CACC
                bool clearToContinue = false;

                if (comboBoxChannel1.Text.Contains("CVEL"))
                {
                    clearToContinue = true;
                }
                if (comboBoxChannel2.Text.Contains("CVEL"))
                {
                    clearToContinue = true;
                }
                if (comboBoxChannel3.Text.Contains("CVEL"))
                {
                    clearToContinue = true;
                }
                if (comboBoxChannel4.Text.Contains("CVEL"))
                {
                    clearToContinue = true;
                }
                if (!clearToContinue)
                {
                    MessageBox.Show(
                        "You must select CVEL in order to calculate CACC", "Additional Input Required",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Picks a chart type from substrings of the menu item's name, starting from Line. The
        /// checks run in order and a later match wins: for example, a name containing both "step"
        /// and "point" gives Point.
        /// </summary>
        private void changeSeriesTypeClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            SeriesChartType seriesType = SeriesChartType.Line;

            if (tsmi.Name.Contains("step"))
            {
                seriesType = SeriesChartType.StepLine;
            }
            if (tsmi.Name.Contains("spline"))
            {
                seriesType = SeriesChartType.Spline;
            }
            if (tsmi.Name.Contains("column"))
            {
                seriesType = SeriesChartType.Column;
            }
            if (tsmi.Name.Contains("point"))
            {
                seriesType = SeriesChartType.Point;
            }
            // Only series whose names contain "Sample" change type; the digital per-bit series
            // stay as step lines.
            foreach (Series s in chart1.Series)
            {
                if (s.Name.Contains("Sample"))
                {
                    s.ChartType = seriesType;
                }
            }
        }

        //Hardware Trigger Controls:
        //The following controls the SoftScope's trigger settings.
        private void checkBoxHardwareTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // Each hardware trigger control rebuilds the whole trigger setup through
            // `updateTrigger` whenever its value changes.
            updateTrigger();
        }

        private void comboBoxTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTrigger();
        }

        private void numericUpDownTriggerValue_ValueChanged(object sender, EventArgs e)
        {
            updateTrigger();
        }
        //END Hardware Trigger Controls

        private void checkBoxAutoTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box fires a manual trigger at once. Unchecking it resets the manager,
            // which ends any capture in progress.
            if (checkBoxAutoTrigger.Checked)
            {
                buttonSoftwareTrigger_Click(this,new EventArgs());
            }
            else
            {
                _manager.Reset();
            }
        }

        private void comboBoxTriggerChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateTrigger();
        }

        private void manualTriggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonSoftwareTrigger_Click(sender, e);
        }

        /// <summary>
        /// Each settings button passes its channel number, counted from 1, to `updateChanOpen`.
        /// </summary>
        private void buttonChan1Settings_Click(object sender, EventArgs e)
        {
                updateChanOpen(1); 
        }

        private void buttonChan2Settings_Click(object sender, EventArgs e)
        {
                updateChanOpen(2);
        }

        private void buttonChan3Settings_Click(object sender, EventArgs e)
        {
            updateChanOpen(3);
        }

        private void buttonChan4Settings_Click(object sender, EventArgs e)
        {
            updateChanOpen(4);
        }

    }
}
