/*
 * Loads recorded scope samples from a comma-separated file into per-channel buffers, assigning
 * polled and digital columns to the four channel combos and chart series before graphPoints draws
 * them. Also writes the chart and sampling settings back into the shared SoftScopeModel and
 * applies colour themes. Menu handlers reset zoom, copy the chart to the clipboard as an image or
 * CSV text, export an image and open the series math form. The CSV loader and currentModel share
 * _currentModel and its ChannelDictionary, which maps between the human channel names in the file
 * or combos and the command names used as buffer keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.SoftScope;
using ACSCommLink;
using IxbeVik;

namespace IxbeVik
{
    public partial class ControlSoftScope : UserControl
    {
        /// <summary>
        /// load a csv file into the channel buffers and graph its points
        /// </summary>
        /// <param name="filename"></param>
        public void LoadModelFromCSV(string filename)
        {
            // The trigger time parsed from the file is stored here and handed to _triggerTime once
            // the file has been read.
            double temporaryTriggerTime = 0;

            // clear out any previous sets of data:
            _buffers = new Dictionary<string, CircularBuffer>();
            // Combo numbers 1 to 4 picked for the digital input and output channels; 0 means no
            // combo showed that channel and none was free.
            int digitalInputComboIndex = 0;
            int digitalOutputComboIndex = 0;

            // Holds the non-empty header names in order; data column i is looked up as
            // channelNames[i - 1], so the names have to line up one-to-one with the data columns.
            List<string> channelNames = new List<string>(); //used to index ComboChannel

            // Titles the chart with the file path, coloured like the legend text.
            chart1.Titles.Clear();
            chart1.Titles.Add(filename);
            chart1.Titles[0].ForeColor = chart1.Legends[0].ForeColor;

            // Key of the buffer for the header column being handled; all bit columns of one
            // digital channel map to the same shared key.
            string bufferName = string.Empty;

            using (StreamReader reader = new StreamReader(File.OpenRead(filename)))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    // A line that mentions TriggerTime anywhere is not data: its last
                    // space-separated token is read as the trigger time, so 'TriggerTime 0.25'
                    // gives 0.25, and a later such line overwrites an earlier one.
                    if (line.Contains("TriggerTime"))
                    {
                        string[] triggerTimeTokens = line.Split(' ');
                        temporaryTriggerTime = Convert.ToDouble(triggerTimeTokens[triggerTimeTokens.Length - 1]);
                        continue;
                    }

                    string[] s = line.Split(',');
                    

                    // The header resets all four combos to their first entry, then maps each named
                    // column; column 0 is the timestamp and is skipped.
                    if (s[0].ToLower().Contains("timestamp"))// Header Data
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            ((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (i + 1).ToString()]).SelectedIndex = 0;
                        }

                        for (int i = 1; i < s.Length; i++)
                        {
                            if (string.IsNullOrEmpty(s[i]))
                                continue;


                            channelNames.Add(s[i]);

                            // Every bit column whose name contains the digital-inputs human name
                            // is folded into one DIGITAL_INPUTS buffer and one combo.
                            if (s[i].Contains(this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS)))
                            {
                                bool indexOutButton = false;

                                bufferName = ScopeChannelDictionary.DIGITAL_INPUTS;

                                // Searches combos 1 to 4 for one already showing digital inputs,
                                // else takes the first combo with no command name; the first match
                                // wins. For the second and later bit columns, the first branch
                                // finds the combo already renamed for the first bit.
                                for (int k = 1; k < 5; k++)
                                {
                                    if (this._currentModel.ChannelDictionary.GetCommandName(((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (k).ToString()]).Text).Contains(ScopeChannelDictionary.DIGITAL_INPUTS))
                                    {
                                        indexOutButton = true;
                                        digitalInputComboIndex = k;
                                        break;
                                    }
                                    else if (string.IsNullOrEmpty(_currentModel.ChannelDictionary.GetCommandName(((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (k).ToString()]).Text)))
                                    {
                                        digitalInputComboIndex = k;
                                        break;
                                    }
                                }

                                // The combo is renamed only if no combo already showed digital
                                // inputs. If none was found and none was empty, the index stays at
                                // 0 and the channel, like any past the four combos, is not shown.
                                if (!indexOutButton && digitalInputComboIndex != 0)
                                {
                                    ((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (digitalInputComboIndex).ToString()]).Text = this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS);
                                }
                            }
                            else if (s[i].Contains(this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS)))
                            {
                                // Same search and renaming as for digital inputs, applied to the
                                // digital outputs column group.
                                bool indexOutButton = false;

                                bufferName = ScopeChannelDictionary.DIGITAL_OUTPUTS;

                                for (int k = 1; k < 5; k++)
                                {
                                    if (this._currentModel.ChannelDictionary.GetCommandName(((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (k).ToString()]).Text).Contains(ScopeChannelDictionary.DIGITAL_OUTPUTS))
                                    {
                                        indexOutButton = true;
                                        digitalOutputComboIndex = k;
                                        break;
                                    }
                                    else if (string.IsNullOrEmpty(_currentModel.ChannelDictionary.GetCommandName(((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (k).ToString()]).Text)))
                                    {
                                        digitalOutputComboIndex = k;
                                        break;
                                    }
                                }

                                if (!indexOutButton && digitalOutputComboIndex != 0)
                                {
                                    ((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (digitalOutputComboIndex).ToString()]).Text = this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS);
                                }
                            }
                            else //polled data
                            {
                                // Each channel takes the next combo, as many as the channels before
                                // it (bit columns of one digital channel count once); a fifth is
                                // not shown.
                                if (_buffers.Count < 4)
                                {
                                    ((ComboBox)panelSelectChannels.Controls["comboBoxChannel" + (_buffers.Count + 1).ToString()]).Text = s[i];
                                    // Series SampleN pairs with combo N+1 and is placed in
                                    // ChartAreaN on the primary Y axis, with the column header as
                                    // its legend text.
                                    chart1.Series["Sample" + _buffers.Count.ToString()].ChartArea = "ChartArea" + _buffers.Count.ToString();
                                    chart1.Series["Sample" + _buffers.Count.ToString()].YAxisType = AxisType.Primary;
                                    chart1.Series["Sample" + _buffers.Count.ToString()].LegendText = s[i];
                                }
                                // for creating the buffers:
                                bufferName = this._currentModel.ChannelDictionary.GetCommandName(s[i]);

                            }

                            // A new buffer is built for every column but kept only when its key is
                            // new, so the bit columns of one digital channel share the buffer made
                            // for their first column, and a repeated polled name keeps its first
                            // buffer.
                            CircularBuffer buffer = new CircularBuffer(false, 0);
                            buffer.GrowDynamically = true;
                            if (!_buffers.ContainsKey(bufferName))
                            {
                                _buffers.Add(bufferName, buffer);
                            }
                        }

                        // Header lines add no points.
                        continue;
                    }

                    // Any failure on a data row lands in the catch below. That includes an
                    // unparsable number, a data column past the last header name, or a key missing
                    // from _buffers. A blank line also fails here, since its only field is empty.
                    try
                    {
                        double time = Convert.ToDouble(s[0]);

                        int digitalInputValue = 0;
                        int digitalOutputValue = 0;

                        bool addDigInPointAfter = false;
                        bool addDigOutPointAfter = false;

                        // Digital bit cells are accumulated over the whole row, so each digital
                        // channel gets one point per row, not one per bit.
                        for (int i = 1; i < s.Length; i++)
                        {
                            if (string.IsNullOrWhiteSpace(s[i]))
                                continue;

                            if (channelNames[i - 1].Contains(this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS)))
                            {
                                // The text after the human name is the bit position. For example,
                                // a column named with that name plus '3' holding 1 gives 1 << 3 =
                                // 8, ORed into the value; with bit 0 also set, the row value is 9.
                                int currentShiftVal = Convert.ToInt32(channelNames[i - 1].Remove(0, this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_INPUTS).Length));
                                int newMaskBits = Convert.ToInt32(s[i]);
                                digitalInputValue |= (newMaskBits << currentShiftVal);
                                addDigInPointAfter = true;
                            }
                            else if (channelNames[i - 1].Contains(this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS)))
                            {
                                int currentShiftVal = Convert.ToInt32(channelNames[i - 1].Remove(0, this._currentModel.ChannelDictionary.GetHumanName(ScopeChannelDictionary.DIGITAL_OUTPUTS).Length));
                                int newMaskBits = Convert.ToInt32(s[i]);
                                digitalOutputValue |= (newMaskBits << currentShiftVal);
                                addDigOutPointAfter = true;
                            }
                            else //polled data
                            {
                                // Polled values become (time, value) points in the buffer keyed by
                                // the column's command name, the same key that was created when
                                // the header was read.
                                DataPoint p = new DataPoint(time, Convert.ToDouble(s[i]));
                                _buffers[this._currentModel.ChannelDictionary.GetCommandName(channelNames[i - 1])].Add(p);
                            }
                        }

                        //Do this whenever we see a COMPLETE dig-out channel
                        if (addDigOutPointAfter)
                        {
                            // One combined point per row, added only if the row had at least one
                            // non-blank digital output cell.
                            DataPoint doutPoint = new DataPoint(
                                time,
                                Convert.ToDouble(digitalOutputValue)
                                );
                            _buffers[ScopeChannelDictionary.DIGITAL_OUTPUTS].Add(doutPoint);
                        }

                        // Adds the combined input word for this row as a single point, e.g. 9 from
                        // the example above.
                        if (addDigInPointAfter)
                        {
                            DataPoint dinPoint = new DataPoint(
                                time,
                                Convert.ToDouble(digitalInputValue)
                                );
                            _buffers[ScopeChannelDictionary.DIGITAL_INPUTS].Add(dinPoint);
                        }
                    }
                    catch
                    {
                        // OK skips the bad line and reads on. Cancel returns at once, leaving the
                        // points read so far in _buffers without setting _triggerTime or calling
                        // graphPoints.
                        if (MessageBox.Show("Error in CSV file.\r\nFailure to convert line: " + line + "\r\n Continue to import?", "Import Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                            return;
                    }
                }
                // Runs once after the whole file: the last trigger time seen is applied and all
                // buffers are drawn together.
                _triggerTime = temporaryTriggerTime;
                graphPoints();
            }
        }

        /// <summary>
        /// Each read rebuilds the model from the current UI state and returns the same
        /// _currentModel instance, so a caller holding an earlier reference sees it change.
        /// </summary>
        public SoftScopeModel CurrentModel
        {
            get { return currentModel(_currentModel.ModelName); }
        }

        /// <summary>
        /// Copies chart series, sampling controls and layout visibility into _currentModel and
        /// returns it; SamplingChannels is replaced on each call, not appended to.
        /// </summary>
        private SoftScopeModel currentModel(string modelName)
        {
            this._currentModel.ModelName = modelName;
            this._currentModel.SamplingChannels = new List<ScopeChannelModel>();

            // Only the first four series are checked, and only those shown in the legend are saved
            // as channels.
            for (int i = 0; i < 4; i++)
            {
                if (this.chart1.Series[i].IsVisibleInLegend)
                {
                    ScopeChannelModel channel = new ScopeChannelModel();
                    // Any axis type other than Primary is saved as Secondary.
                    channel.AxisX_Assignment = this.chart1.Series[i].XAxisType == AxisType.Primary ? (int)AxisType.Primary : (int)AxisType.Secondary;
                    channel.AxisY_Assignment = this.chart1.Series[i].YAxisType == AxisType.Primary ? (int)AxisType.Primary : (int)AxisType.Secondary;
                    channel.ChannelName = this.chart1.Series[i].LegendText;
                    // Strips the 9 characters of 'ChartArea' from the area name, so 'ChartArea2'
                    // gives index 2; an area named any other way would fail to convert.
                    channel.ChartAreaIndex = Convert.ToInt32(this.chart1.Series[i].ChartArea.Remove(0, 9));
                    // Stores Color.Name: the known colour name, or for other colours its hex ARGB
                    // text.
                    channel.SeriesColor = this.chart1.Series[i].Color.Name;
                    this._currentModel.SamplingChannels.Add(channel);
                }
            }

            this._currentModel.SamplingControls_AutoUpdateChecked = this.checkBoxAutoTrigger.Checked;
            // Buffer size, prebuffer size and sample rate are read from the separate sampling
            // parameters form, not from controls on this one.
            this._currentModel.SamplingControls_BufferSize = Convert.ToInt32(_samplingParameters.numericUpDownSampleBufferSize.Value);
            this._currentModel.SamplingControls_HardwareTriggerActive = this.checkBoxHardwareTrigger.Checked;
            this._currentModel.SamplingControls_HardwareTriggerChannel = this.comboBoxTriggerChannel.Text;
            this._currentModel.SamplingControls_HardwareTriggerType = this.comboBoxTriggerType.SelectedIndex;
            this._currentModel.SamplingControls_HardwareTriggerValue = (double)this.numericUpDownTriggerValue.Value;
            this._currentModel.SamplingControls_PrebufferSize = Convert.ToInt32(_samplingParameters.numericUpDownPresampleBufferSize.Value);
            this._currentModel.SamplingControls_SampleRate = (double)_samplingParameters.numericUpDownPollTimerRate.Value;
            this._currentModel.ShowMenuStripTop = this.menuStripTop.Visible;
            // A control group counts as shown when its split panel is not collapsed.
            this._currentModel.ShowMotionControls = !this.splitContainerGraphExternalControl1.Panel1Collapsed;
            this._currentModel.ShowSamplingControls = !this.splitContainerControlsGraph.Panel1Collapsed;
            this._currentModel.ShowStatusStripBottom = this.statusStripBottom.Visible;
            return this._currentModel;
        }

        public void LoadTheme(ScopeColorThemeModel model)
        {
            // The theme receives the chart by reference and restyles it; Update then redraws it at
            // once.
            model.ApplyTheme(ref chart1);
            chart1.Update();
        }

        void labelHardwareTrigger_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// button all for Auto-Trigger Hardware Sample mode. Works like an edge or level trigger input button
        /// with extra checks for validity of the request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonAutoTrigger_Click(object sender, EventArgs e)
        {
            // This is an exact type comparison, so subclasses of FastScopeManager are not caught
            // by it. With that manager, auto-trigger needs the controller status to report
            // DownloadInitComplete.
            if (_manager.GetType() == typeof(FastScopeManager) && (!ACSCommAPI.Instance.CurrentSTAT().HasFlag(ACSCommAPI.STATType.DownloadInitComplete)))
            {
                MessageBox.Show("Function only available when BRAVIBEX is in control of motion", "OnBoard Sampling Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The box is ticked before the start handler runs, so that handler sees auto-trigger
            // as on.
            this.checkBoxAutoTrigger.Checked = true;
            this.buttonStartListening_Click(sender, e);
        }

#region menu functions

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets zoom on both the primary and secondary axes of every chart area, so no area
            // or axis stays zoomed.
            foreach (ChartArea chartArea in chart1.ChartAreas)
            {
                chartArea.AxisX.ScaleView.ZoomReset();
                chartArea.AxisX2.ScaleView.ZoomReset();
                chartArea.AxisY.ScaleView.ZoomReset();
                chartArea.AxisY2.ScaleView.ZoomReset();
            }
        }

        private void imageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Renders the chart as a BMP into memory and puts a Bitmap decoded from that
                // stream on the clipboard.
                chart1.SaveImage(ms, ChartImageFormat.Bmp);
                Clipboard.SetDataObject(new Bitmap(ms));
            }
        }

        private void cSVToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Series are written one after another rather than side by side, each under its own
            // 'Index,<legend> Data' line, as X and first-Y pairs. Series hidden from the legend
            // are left out.
            StringBuilder sb = new StringBuilder();
            
            foreach (Series series in chart1.Series)
            {
                if (series.IsVisibleInLegend)
                {
                    sb.AppendLine("Index," + series.LegendText + " Data");
                    foreach (var currentDataPoint in series.Points)
                    {
                        sb.AppendLine(((DataPoint)currentDataPoint).XValue.ToString() + "," + ((DataPoint)currentDataPoint).YValues[0].ToString());
                    }
                }
            }

            Clipboard.SetText(sb.ToString());
        }

        private void asImageToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Delegates to ExportAsJPG.
            ExportAsJPG();
        }
#endregion


        private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;

            // Starts from the current drop-down width and only ever widens it to fit the widest
            // item. A scrollbar's width is added when the list has more items than
            // MaxDropDownItems and will therefore scroll.
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth =
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            // Items are cast to string, so every item in the list has to be a string.
            foreach (string s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
        }
        

        private void togglePrintModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exact type check: black-and-white switches to low-light, and any other theme
            // switches to black-and-white.
            if (this._currentModel.ColorThemeModel.GetType() == typeof(ScopeColorTheme_BlackandWhite))
            {
                this._currentModel.ColorThemeModel = new ScopeColorTheme_LowLight();
                LoadTheme(this._currentModel.ColorThemeModel);
            }
            else 
            {
                this._currentModel.ColorThemeModel = new ScopeColorTheme_BlackandWhite();
                LoadTheme(this._currentModel.ColorThemeModel);
            }                   
        }


        void checkBoxAutoTrigger_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void ControlSoftScope_VisibleChanged(object sender, EventArgs e)
        {
            // Hides the sampling parameters form on every visibility change, whether the control
            // is being shown or hidden.
            _samplingParameters.Hide();
        }

        private void seriesMathToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A closed form is disposed, so a new one is built on the chart when the old one is
            // gone or was never made; otherwise the existing form is shown again.
            if (_scopeMath == null || _scopeMath.IsDisposed)
                _scopeMath = new FormScopeMath(chart1);

            _scopeMath.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, then lets the base class
            // finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
