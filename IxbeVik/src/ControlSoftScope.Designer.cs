namespace IxbeVik
{
    partial class ControlSoftScope
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();

            this.splitContainerControlsGraph = new System.Windows.Forms.SplitContainer();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startListeningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopListeningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampleSeriesTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleStatusStripToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleMotionManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.themesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fenlenexDefaultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blackAndWhiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.highContrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAxisScalesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.togglePrintModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSelectChannels = new System.Windows.Forms.Panel();
            this.buttonChan4Settings = new System.Windows.Forms.Button();
            this.comboBoxChannel4 = new System.Windows.Forms.ComboBox();
            this.labelChannel4 = new System.Windows.Forms.Label();
            this.buttonChan3Settings = new System.Windows.Forms.Button();
            this.comboBoxChannel3 = new System.Windows.Forms.ComboBox();
            this.labelChannel3 = new System.Windows.Forms.Label();
            this.buttonChan2Settings = new System.Windows.Forms.Button();
            this.comboBoxChannel2 = new System.Windows.Forms.ComboBox();
            this.labelChannel2 = new System.Windows.Forms.Label();
            this.buttonChan1Settings = new System.Windows.Forms.Button();
            this.comboBoxChannel1 = new System.Windows.Forms.ComboBox();
            this.labelChannel1 = new System.Windows.Forms.Label();
            this.labelSelectOutputs = new System.Windows.Forms.Label();
            this.panelTriggering = new System.Windows.Forms.Panel();
            this.buttonAutoTrigger = new System.Windows.Forms.Button();
            this.panelHardwareTrigger = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxHardwareTrigger = new System.Windows.Forms.CheckBox();
            this.numericUpDownTriggerValue = new System.Windows.Forms.NumericUpDown();
            this.comboBoxTriggerChannel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHardwareTrigger = new System.Windows.Forms.Label();
            this.comboBoxTriggerType = new System.Windows.Forms.ComboBox();
            this.buttonSoftwareTrigger = new System.Windows.Forms.Button();
            this.labelTriggering = new System.Windows.Forms.Label();
            this.panelControls = new System.Windows.Forms.Panel();
            this.checkBoxAutoTrigger = new System.Windows.Forms.CheckBox();
            this.buttonStopListening = new System.Windows.Forms.Button();
            this.buttonStartListening = new System.Windows.Forms.Button();
            this.labelControls = new System.Windows.Forms.Label();
            this.panelCursorInfo = new System.Windows.Forms.Panel();
            this.panelCursors = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainerGraphExternalControl1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCursorPosition = new System.Windows.Forms.Label();
            this.menuStripTop = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemProfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.asCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTimeFromDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silenceStatusPollingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeIndexAtZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.currentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velocityPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkDiagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driveModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProfileAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingControlsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.startListeningToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stopListeningToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manualTriggerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.samplingParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleAdvancedControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialogCSV = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogJPEG = new System.Windows.Forms.SaveFileDialog();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelSampleStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelActualSampleRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialogModel = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogProfile = new System.Windows.Forms.SaveFileDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.seriesMathToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlsGraph)).BeginInit();
            this.splitContainerControlsGraph.Panel1.SuspendLayout();
            this.splitContainerControlsGraph.Panel2.SuspendLayout();
            this.splitContainerControlsGraph.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelSelectChannels.SuspendLayout();
            this.panelTriggering.SuspendLayout();
            this.panelHardwareTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerValue)).BeginInit();
            this.panelControls.SuspendLayout();
            this.panelCursorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGraphExternalControl1)).BeginInit();
            this.splitContainerGraphExternalControl1.Panel1.SuspendLayout();
            this.splitContainerGraphExternalControl1.Panel2.SuspendLayout();
            this.splitContainerGraphExternalControl1.SuspendLayout();
            this.menuStripTop.SuspendLayout();
            this.statusStripBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControlsGraph
            // 
            this.splitContainerControlsGraph.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerControlsGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerControlsGraph.ContextMenuStrip = this.contextMenuStripChart;
            this.splitContainerControlsGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlsGraph.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControlsGraph.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlsGraph.Name = "splitContainerControlsGraph";
            this.splitContainerControlsGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerControlsGraph.Panel1
            // 
            this.splitContainerControlsGraph.Panel1.AutoScroll = true;
            this.splitContainerControlsGraph.Panel1.Controls.Add(this.chart1);
            this.splitContainerControlsGraph.Panel1MinSize = 6;
            // 
            // splitContainerControlsGraph.Panel2
            // 
            this.splitContainerControlsGraph.Panel2.AutoScroll = true;
            this.splitContainerControlsGraph.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainerControlsGraph.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainerControlsGraph.Size = new System.Drawing.Size(681, 642);
            this.splitContainerControlsGraph.SplitterDistance = 395;
            this.splitContainerControlsGraph.TabIndex = 3;
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomOutToolStripMenuItem,
            this.samplingControlsToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.exportAsToolStripMenuItem,
            this.sampleSeriesTypeToolStripMenuItem,
            this.viewsToolStripMenuItem,
            this.graphToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(220, 158);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // samplingControlsToolStripMenuItem
            // 
            this.samplingControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startListeningToolStripMenuItem,
            this.stopListeningToolStripMenuItem,
            this.manualTriggerToolStripMenuItem});
            this.samplingControlsToolStripMenuItem.Name = "samplingControlsToolStripMenuItem";
            this.samplingControlsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.samplingControlsToolStripMenuItem.Text = "Sampling Controls";
            // 
            // startListeningToolStripMenuItem
            // 
            this.startListeningToolStripMenuItem.Name = "startListeningToolStripMenuItem";
            this.startListeningToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.startListeningToolStripMenuItem.Text = "Start Listening";
            this.startListeningToolStripMenuItem.Click += new System.EventHandler(this.startListeningToolStripMenuItem_Click);
            // 
            // stopListeningToolStripMenuItem
            // 
            this.stopListeningToolStripMenuItem.Name = "stopListeningToolStripMenuItem";
            this.stopListeningToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.stopListeningToolStripMenuItem.Text = "Stop Listening";
            this.stopListeningToolStripMenuItem.Click += new System.EventHandler(this.stopListeningToolStripMenuItem_Click);
            // 
            // manualTriggerToolStripMenuItem
            // 
            this.manualTriggerToolStripMenuItem.Name = "manualTriggerToolStripMenuItem";
            this.manualTriggerToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.manualTriggerToolStripMenuItem.Text = "Manual Trigger";
            this.manualTriggerToolStripMenuItem.Click += new System.EventHandler(this.manualTriggerToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageToolStripMenuItem1,
            this.cSVToolStripMenuItem1});
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem1
            // 
            this.imageToolStripMenuItem1.Name = "imageToolStripMenuItem1";
            this.imageToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.imageToolStripMenuItem1.Text = "Image";
            this.imageToolStripMenuItem1.Click += new System.EventHandler(this.imageToolStripMenuItem1_Click);
            // 
            // cSVToolStripMenuItem1
            // 
            this.cSVToolStripMenuItem1.Name = "cSVToolStripMenuItem1";
            this.cSVToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.cSVToolStripMenuItem1.Text = "CSV";
            this.cSVToolStripMenuItem1.Click += new System.EventHandler(this.cSVToolStripMenuItem1_Click);
            // 
            // exportAsToolStripMenuItem
            // 
            this.exportAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageToolStripMenuItem,
            this.cSVToolStripMenuItem});
            this.exportAsToolStripMenuItem.Name = "exportAsToolStripMenuItem";
            this.exportAsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.exportAsToolStripMenuItem.Text = "Export As...";
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.imageToolStripMenuItem.Text = "Image";
            this.imageToolStripMenuItem.Click += new System.EventHandler(this.imageToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // sampleSeriesTypeToolStripMenuItem
            // 
            this.sampleSeriesTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultLineToolStripMenuItem,
            this.stepLineToolStripMenuItem,
            this.splineToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.pointToolStripMenuItem});
            this.sampleSeriesTypeToolStripMenuItem.Name = "sampleSeriesTypeToolStripMenuItem";
            this.sampleSeriesTypeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.sampleSeriesTypeToolStripMenuItem.Text = "Change Sample Series Type";
            // 
            // defaultLineToolStripMenuItem
            // 
            this.defaultLineToolStripMenuItem.Name = "defaultLineToolStripMenuItem";
            this.defaultLineToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.defaultLineToolStripMenuItem.Text = "Default (Line)";
            this.defaultLineToolStripMenuItem.Click += new System.EventHandler(this.changeSeriesTypeClick);
            // 
            // stepLineToolStripMenuItem
            // 
            this.stepLineToolStripMenuItem.Name = "stepLineToolStripMenuItem";
            this.stepLineToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.stepLineToolStripMenuItem.Text = "Step Line";
            this.stepLineToolStripMenuItem.Click += new System.EventHandler(this.changeSeriesTypeClick);
            // 
            // splineToolStripMenuItem
            // 
            this.splineToolStripMenuItem.Name = "splineToolStripMenuItem";
            this.splineToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.splineToolStripMenuItem.Text = "Spline";
            this.splineToolStripMenuItem.Click += new System.EventHandler(this.changeSeriesTypeClick);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.columnToolStripMenuItem.Text = "Column";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.changeSeriesTypeClick);
            // 
            // pointToolStripMenuItem
            // 
            this.pointToolStripMenuItem.Name = "pointToolStripMenuItem";
            this.pointToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.pointToolStripMenuItem.Text = "Point";
            this.pointToolStripMenuItem.Click += new System.EventHandler(this.changeSeriesTypeClick);
            // 
            // viewsToolStripMenuItem
            // 
            this.viewsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolbarToolStripMenuItem,
            this.showControlsToolStripMenuItem,
            this.toggleStatusStripToolStripMenuItem,
            this.toggleMotionManagerToolStripMenuItem,
            this.themesToolStripMenuItem1});
            this.viewsToolStripMenuItem.Name = "viewsToolStripMenuItem";
            this.viewsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.viewsToolStripMenuItem.Text = "Views";
            // 
            // showToolbarToolStripMenuItem
            // 
            this.showToolbarToolStripMenuItem.Name = "showToolbarToolStripMenuItem";
            this.showToolbarToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showToolbarToolStripMenuItem.Text = "Toggle Toolbar";
            this.showToolbarToolStripMenuItem.Click += new System.EventHandler(this.showToolbarToolStripMenuItem_Click);
            // 
            // showControlsToolStripMenuItem
            // 
            this.showControlsToolStripMenuItem.Name = "showControlsToolStripMenuItem";
            this.showControlsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showControlsToolStripMenuItem.Text = "Toggle Controls";
            this.showControlsToolStripMenuItem.Click += new System.EventHandler(this.showControlsToolStripMenuItem_Click);
            // 
            // toggleStatusStripToolStripMenuItem
            // 
            this.toggleStatusStripToolStripMenuItem.Name = "toggleStatusStripToolStripMenuItem";
            this.toggleStatusStripToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.toggleStatusStripToolStripMenuItem.Text = "Toggle Status Strip";
            this.toggleStatusStripToolStripMenuItem.Click += new System.EventHandler(this.toggleStatusStripToolStripMenuItem_Click);
            // 
            // toggleMotionManagerToolStripMenuItem
            // 
            this.toggleMotionManagerToolStripMenuItem.Name = "toggleMotionManagerToolStripMenuItem";
            this.toggleMotionManagerToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.toggleMotionManagerToolStripMenuItem.Text = "Toggle External Control";
            this.toggleMotionManagerToolStripMenuItem.Click += new System.EventHandler(this.toggleMotionManagerToolStripMenuItem_Click);
            // 
            // themesToolStripMenuItem1
            // 
            this.themesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fenlenexDefaultToolStripMenuItem1,
            this.blackAndWhiteToolStripMenuItem1,
            this.highContrastToolStripMenuItem});
            this.themesToolStripMenuItem1.Name = "themesToolStripMenuItem1";
            this.themesToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.themesToolStripMenuItem1.Text = "Themes";
            // 
            // fenlenexDefaultToolStripMenuItem1
            // 
            this.fenlenexDefaultToolStripMenuItem1.Name = "fenlenexDefaultToolStripMenuItem1";
            this.fenlenexDefaultToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.fenlenexDefaultToolStripMenuItem1.Text = "Fenlenex (Default)";
            this.fenlenexDefaultToolStripMenuItem1.Click += new System.EventHandler(this.fenlenexDefaultToolStripMenuItem1_Click);
            // 
            // blackAndWhiteToolStripMenuItem1
            // 
            this.blackAndWhiteToolStripMenuItem1.Name = "blackAndWhiteToolStripMenuItem1";
            this.blackAndWhiteToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.blackAndWhiteToolStripMenuItem1.Text = "Black and White";
            this.blackAndWhiteToolStripMenuItem1.Click += new System.EventHandler(this.blackAndWhiteToolStripMenuItem1_Click);
            // 
            // highContrastToolStripMenuItem
            // 
            this.highContrastToolStripMenuItem.Name = "highContrastToolStripMenuItem";
            this.highContrastToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.highContrastToolStripMenuItem.Text = "High Contrast";
            this.highContrastToolStripMenuItem.Click += new System.EventHandler(this.highContrastToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetAxisScalesToolStripMenuItem1,
            this.togglePrintModeToolStripMenuItem});
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            // 
            // resetAxisScalesToolStripMenuItem1
            // 
            this.resetAxisScalesToolStripMenuItem1.Name = "resetAxisScalesToolStripMenuItem1";
            this.resetAxisScalesToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.resetAxisScalesToolStripMenuItem1.Text = "Reset Axis Scales";
            this.resetAxisScalesToolStripMenuItem1.Click += new System.EventHandler(this.resetAxisScalesToolStripMenuItem1_Click);
            // 
            // togglePrintModeToolStripMenuItem
            // 
            this.togglePrintModeToolStripMenuItem.Name = "togglePrintModeToolStripMenuItem";
            this.togglePrintModeToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.togglePrintModeToolStripMenuItem.Text = "Toggle Print Mode";
            this.togglePrintModeToolStripMenuItem.Click += new System.EventHandler(this.togglePrintModeToolStripMenuItem_Click);
            // 
            // chart1
            // 
            this.chart1.AllowDrop = true;
            this.chart1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chart1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.chart1.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.None;
            chartArea1.AlignmentStyle = ((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles)(((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.PlotPosition | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.AxesView)
                        | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.Cursor)));
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea1.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX2.IsStartedFromZero = false;
            chartArea1.AxisX2.LabelStyle.Enabled = false;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX2.MajorGrid.Enabled = false;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX2.MajorTickMark.Enabled = false;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsMarksNextToAxis = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.Format = "F2";
            chartArea1.AxisY.MajorGrid.Interval = 0D;
            chartArea1.AxisY.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY2.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisY2.LabelStyle.Enabled = false;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LabelStyle.Format = "F2";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.White;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.Black;
            chartArea1.BorderColor = System.Drawing.Color.Transparent;
            chartArea1.CursorX.Interval = 1E-10;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.Interval = 1E-10;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.DarkGray;
            chartArea1.Name = "ChartArea0";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 25F;
            chartArea1.Position.Width = 100F;
            chartArea1.ShadowColor = System.Drawing.Color.DimGray;
            chartArea2.AlignmentStyle = ((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles)(((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.PlotPosition | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.AxesView)
                        | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.Cursor)));
            chartArea2.AlignWithChartArea = "ChartArea0";
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisX.MajorGrid.Interval = 0D;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisX.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea2.AxisX.ScrollBar.BackColor = System.Drawing.Color.DimGray;
            chartArea2.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea2.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea2.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea2.AxisX2.IsStartedFromZero = false;
            chartArea2.AxisX2.LabelStyle.Enabled = false;
            chartArea2.AxisX2.MajorGrid.Enabled = false;
            chartArea2.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY.LabelStyle.Format = "F2";
            chartArea2.AxisY.MajorGrid.Interval = 0D;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea2.AxisY.MajorTickMark.Enabled = false;
            chartArea2.AxisY.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea2.AxisY.ScrollBar.BackColor = System.Drawing.Color.DimGray;
            chartArea2.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea2.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea2.AxisY2.IsLabelAutoFit = false;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea2.AxisY2.LabelStyle.Format = "F2";
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.AxisY2.MajorTickMark.Enabled = false;
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea2.AxisY2.TitleForeColor = System.Drawing.Color.White;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.Black;
            chartArea2.CursorX.Interval = 1E-10;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorY.Interval = 1E-10;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.CursorY.LineColor = System.Drawing.Color.DarkGray;
            chartArea2.Name = "ChartArea1";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 25F;
            chartArea2.Position.Width = 100F;
            chartArea2.Position.Y = 25F;
            chartArea2.ShadowColor = System.Drawing.Color.DimGray;
            chartArea3.AlignmentStyle = ((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles)(((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.PlotPosition | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.AxesView)
                        | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.Cursor)));
            chartArea3.AlignWithChartArea = "ChartArea0";
            chartArea3.AxisX.IsStartedFromZero = false;
            chartArea3.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisX.MajorGrid.Interval = 0D;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisX.MajorTickMark.Enabled = false;
            chartArea3.AxisX.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea3.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea3.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea3.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisX2.IsStartedFromZero = false;
            chartArea3.AxisX2.LabelStyle.Enabled = false;
            chartArea3.AxisX2.MajorGrid.Enabled = false;
            chartArea3.AxisX2.MajorTickMark.Enabled = false;
            chartArea3.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.IsStartedFromZero = false;
            chartArea3.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisY.LabelStyle.Format = "F2";
            chartArea3.AxisY.MajorGrid.Interval = 0D;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea3.AxisY.MajorTickMark.Enabled = false;
            chartArea3.AxisY.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea3.AxisY.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea3.AxisY.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea3.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea3.AxisY2.IsLabelAutoFit = false;
            chartArea3.AxisY2.IsStartedFromZero = false;
            chartArea3.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea3.AxisY2.LabelStyle.Format = "F2";
            chartArea3.AxisY2.MajorGrid.Enabled = false;
            chartArea3.AxisY2.MajorTickMark.Enabled = false;
            chartArea3.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea3.AxisY2.TitleForeColor = System.Drawing.Color.White;
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea3.BackSecondaryColor = System.Drawing.Color.Black;
            chartArea3.CursorX.Interval = 1E-10;
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.CursorY.Interval = 1E-10;
            chartArea3.CursorY.IsUserEnabled = true;
            chartArea3.CursorY.IsUserSelectionEnabled = true;
            chartArea3.CursorY.LineColor = System.Drawing.Color.DarkGray;
            chartArea3.Name = "ChartArea2";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 25F;
            chartArea3.Position.Width = 100F;
            chartArea3.Position.Y = 50F;
            chartArea3.ShadowColor = System.Drawing.Color.DimGray;
            chartArea4.AlignmentStyle = ((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles)(((System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.PlotPosition | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.AxesView)
                        | System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.Cursor)));
            chartArea4.AlignWithChartArea = "ChartArea0";
            chartArea4.AxisX.IsStartedFromZero = false;
            chartArea4.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea4.AxisX.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea4.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea4.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea4.AxisX.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisX2.IsStartedFromZero = false;
            chartArea4.AxisX2.MajorGrid.Enabled = false;
            chartArea4.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisY.IsLabelAutoFit = false;
            chartArea4.AxisY.IsStartedFromZero = false;
            chartArea4.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisY.LabelStyle.Format = "F2";
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea4.AxisY.MajorTickMark.Enabled = false;
            chartArea4.AxisY.ScaleView.SmallScrollMinSize = 1E-10;
            chartArea4.AxisY.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea4.AxisY.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea4.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea4.AxisY2.IsStartedFromZero = false;
            chartArea4.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea4.AxisY2.MajorGrid.Enabled = false;
            chartArea4.AxisY2.MajorTickMark.Enabled = false;
            chartArea4.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            chartArea4.AxisY2.TitleForeColor = System.Drawing.Color.White;
            chartArea4.BackColor = System.Drawing.Color.Transparent;
            chartArea4.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea4.BackSecondaryColor = System.Drawing.Color.Black;
            chartArea4.CursorX.Interval = 1E-10;
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.CursorY.Interval = 1E-10;
            chartArea4.CursorY.IsUserEnabled = true;
            chartArea4.CursorY.IsUserSelectionEnabled = true;
            chartArea4.CursorY.LineColor = System.Drawing.Color.DarkGray;
            chartArea4.Name = "ChartArea3";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 25F;
            chartArea4.Position.Width = 100F;
            chartArea4.Position.Y = 75F;
            chartArea4.ShadowColor = System.Drawing.Color.DimGray;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ChartAreas.Add(chartArea2);
            this.chart1.ChartAreas.Add(chartArea3);
            this.chart1.ChartAreas.Add(chartArea4);
            this.chart1.ContextMenuStrip = this.contextMenuStripChart;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            legend1.BackSecondaryColor = System.Drawing.Color.Black;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Fire;
            this.chart1.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))),
        System.Drawing.Color.Gray,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))))};
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea0";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Sample0";
            series1.ToolTip = "#LEGENDTEXT";
            series2.BorderWidth = 3;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Sample1";
            series2.ToolTip = "#LEGENDTEXT";
            series3.BorderWidth = 3;
            series3.ChartArea = "ChartArea2";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "Sample2";
            series3.ToolTip = "#LEGENDTEXT";
            series4.BorderWidth = 3;
            series4.ChartArea = "ChartArea3";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "Sample3";
            series4.ToolTip = "#LEGENDTEXT";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Size = new System.Drawing.Size(679, 393);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            this.chart1.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.SystemDefault;
            this.chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
            this.chart1.SelectionRangeChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_SelectionRangeChanging);
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.chart1.DragDrop += new System.Windows.Forms.DragEventHandler(this.chart1_DragDrop);
            this.chart1.DragEnter += new System.Windows.Forms.DragEventHandler(this.chart1_DragEnter);
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_DoubleClick);
            this.chart1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chart1_KeyDown);
            this.chart1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chart1_KeyUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.flowLayoutPanel1.Controls.Add(this.panelSelectChannels);
            this.flowLayoutPanel1.Controls.Add(this.panelTriggering);
            this.flowLayoutPanel1.Controls.Add(this.panelControls);
            this.flowLayoutPanel1.Controls.Add(this.panelCursorInfo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(679, 241);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panelSelectChannels
            // 
            this.panelSelectChannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSelectChannels.BackColor = System.Drawing.SystemColors.Control;
            this.panelSelectChannels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelectChannels.Controls.Add(this.buttonChan4Settings);
            this.panelSelectChannels.Controls.Add(this.comboBoxChannel4);
            this.panelSelectChannels.Controls.Add(this.labelChannel4);
            this.panelSelectChannels.Controls.Add(this.buttonChan3Settings);
            this.panelSelectChannels.Controls.Add(this.comboBoxChannel3);
            this.panelSelectChannels.Controls.Add(this.labelChannel3);
            this.panelSelectChannels.Controls.Add(this.buttonChan2Settings);
            this.panelSelectChannels.Controls.Add(this.comboBoxChannel2);
            this.panelSelectChannels.Controls.Add(this.labelChannel2);
            this.panelSelectChannels.Controls.Add(this.buttonChan1Settings);
            this.panelSelectChannels.Controls.Add(this.comboBoxChannel1);
            this.panelSelectChannels.Controls.Add(this.labelChannel1);
            this.panelSelectChannels.Controls.Add(this.labelSelectOutputs);
            this.panelSelectChannels.Location = new System.Drawing.Point(1, 1);
            this.panelSelectChannels.Margin = new System.Windows.Forms.Padding(1);
            this.panelSelectChannels.MinimumSize = new System.Drawing.Size(224, 206);
            this.panelSelectChannels.Name = "panelSelectChannels";
            this.panelSelectChannels.Padding = new System.Windows.Forms.Padding(2);
            this.panelSelectChannels.Size = new System.Drawing.Size(224, 230);
            this.panelSelectChannels.TabIndex = 0;
            // 
            // buttonChan4Settings
            // 
            this.buttonChan4Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChan4Settings.Location = new System.Drawing.Point(158, 179);
            this.buttonChan4Settings.Name = "buttonChan4Settings";
            this.buttonChan4Settings.Size = new System.Drawing.Size(62, 23);
            this.buttonChan4Settings.TabIndex = 12;
            this.buttonChan4Settings.Text = "Settings";
            this.buttonChan4Settings.UseVisualStyleBackColor = true;
            this.buttonChan4Settings.Click += new System.EventHandler(this.buttonChan4Settings_Click);
            // 
            // comboBoxChannel4
            // 
            this.comboBoxChannel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxChannel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel4.FormattingEnabled = true;
            this.comboBoxChannel4.Items.AddRange(new object[] {
            "NONE",
            "POS",
            "VEL",
            "ACC",
            "DEC",
            "CPOS",
            "CVEL",
            "CACC",
            "CDEC",
            "COILONE",
            "COILTWO",
            "ADC",
            "AOUT",
            "INPUT",
            "OUTPUT",
            "CPOSE"});
            this.comboBoxChannel4.Location = new System.Drawing.Point(1, 181);
            this.comboBoxChannel4.Name = "comboBoxChannel4";
            this.comboBoxChannel4.Size = new System.Drawing.Size(151, 21);
            this.comboBoxChannel4.TabIndex = 11;
            this.comboBoxChannel4.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.comboBoxChannel4.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel4
            // 
            this.labelChannel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelChannel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel4.Location = new System.Drawing.Point(0, 159);
            this.labelChannel4.Name = "labelChannel4";
            this.labelChannel4.Size = new System.Drawing.Size(218, 18);
            this.labelChannel4.TabIndex = 10;
            this.labelChannel4.Text = "Channel 4";
            this.labelChannel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonChan3Settings
            // 
            this.buttonChan3Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChan3Settings.Location = new System.Drawing.Point(158, 135);
            this.buttonChan3Settings.Name = "buttonChan3Settings";
            this.buttonChan3Settings.Size = new System.Drawing.Size(62, 23);
            this.buttonChan3Settings.TabIndex = 9;
            this.buttonChan3Settings.Text = "Settings";
            this.buttonChan3Settings.UseVisualStyleBackColor = true;
            this.buttonChan3Settings.Click += new System.EventHandler(this.buttonChan3Settings_Click);
            // 
            // comboBoxChannel3
            // 
            this.comboBoxChannel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel3.FormattingEnabled = true;
            this.comboBoxChannel3.Items.AddRange(new object[] {
            "NONE",
            "POS",
            "VEL",
            "ACC",
            "DEC",
            "CPOS",
            "CVEL",
            "CACC",
            "CDEC",
            "COILONE",
            "COILTWO",
            "ADC",
            "AOUT",
            "INPUT",
            "OUTPUT",
            "CPOSE"});
            this.comboBoxChannel3.Location = new System.Drawing.Point(1, 137);
            this.comboBoxChannel3.Name = "comboBoxChannel3";
            this.comboBoxChannel3.Size = new System.Drawing.Size(151, 21);
            this.comboBoxChannel3.TabIndex = 8;
            this.comboBoxChannel3.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.comboBoxChannel3.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel3
            // 
            this.labelChannel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelChannel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel3.Location = new System.Drawing.Point(0, 115);
            this.labelChannel3.Name = "labelChannel3";
            this.labelChannel3.Size = new System.Drawing.Size(218, 18);
            this.labelChannel3.TabIndex = 7;
            this.labelChannel3.Text = "Channel 3";
            this.labelChannel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonChan2Settings
            // 
            this.buttonChan2Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChan2Settings.Location = new System.Drawing.Point(158, 91);
            this.buttonChan2Settings.Name = "buttonChan2Settings";
            this.buttonChan2Settings.Size = new System.Drawing.Size(62, 23);
            this.buttonChan2Settings.TabIndex = 6;
            this.buttonChan2Settings.Text = "Settings";
            this.buttonChan2Settings.UseVisualStyleBackColor = true;
            this.buttonChan2Settings.Click += new System.EventHandler(this.buttonChan2Settings_Click);
            // 
            // comboBoxChannel2
            // 
            this.comboBoxChannel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel2.FormattingEnabled = true;
            this.comboBoxChannel2.Items.AddRange(new object[] {
            "NONE",
            "POS",
            "VEL",
            "ACC",
            "DEC",
            "CPOS",
            "CVEL",
            "CACC",
            "CDEC",
            "COILONE",
            "COILTWO",
            "ADC",
            "AOUT",
            "INPUT",
            "OUTPUT",
            "CPOSE"});
            this.comboBoxChannel2.Location = new System.Drawing.Point(2, 93);
            this.comboBoxChannel2.Name = "comboBoxChannel2";
            this.comboBoxChannel2.Size = new System.Drawing.Size(151, 21);
            this.comboBoxChannel2.TabIndex = 5;
            this.comboBoxChannel2.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.comboBoxChannel2.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel2
            // 
            this.labelChannel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelChannel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel2.Location = new System.Drawing.Point(1, 71);
            this.labelChannel2.Name = "labelChannel2";
            this.labelChannel2.Size = new System.Drawing.Size(218, 18);
            this.labelChannel2.TabIndex = 4;
            this.labelChannel2.Text = "Channel 2";
            this.labelChannel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonChan1Settings
            // 
            this.buttonChan1Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChan1Settings.Location = new System.Drawing.Point(158, 45);
            this.buttonChan1Settings.Name = "buttonChan1Settings";
            this.buttonChan1Settings.Size = new System.Drawing.Size(62, 23);
            this.buttonChan1Settings.TabIndex = 3;
            this.buttonChan1Settings.Text = "Settings";
            this.buttonChan1Settings.UseVisualStyleBackColor = true;
            this.buttonChan1Settings.Click += new System.EventHandler(this.buttonChan1Settings_Click);
            // 
            // comboBoxChannel1
            // 
            this.comboBoxChannel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel1.FormattingEnabled = true;
            this.comboBoxChannel1.Items.AddRange(new object[] {
            "NONE",
            "POS",
            "VEL",
            "ACC",
            "DEC",
            "CPOS",
            "CVEL",
            "CACC",
            "CDEC",
            "COILONE",
            "COILTWO",
            "ADC",
            "AOUT",
            "INPUT",
            "OUTPUT",
            "CPOSE"});
            this.comboBoxChannel1.Location = new System.Drawing.Point(3, 47);
            this.comboBoxChannel1.Name = "comboBoxChannel1";
            this.comboBoxChannel1.Size = new System.Drawing.Size(151, 21);
            this.comboBoxChannel1.TabIndex = 2;
            this.comboBoxChannel1.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.comboBoxChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // labelChannel1
            // 
            this.labelChannel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelChannel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannel1.Location = new System.Drawing.Point(2, 25);
            this.labelChannel1.Name = "labelChannel1";
            this.labelChannel1.Size = new System.Drawing.Size(218, 18);
            this.labelChannel1.TabIndex = 1;
            this.labelChannel1.Text = "Channel 1";
            this.labelChannel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSelectOutputs
            // 
            this.labelSelectOutputs.BackColor = System.Drawing.Color.DarkGray;
            this.labelSelectOutputs.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectOutputs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSelectOutputs.Location = new System.Drawing.Point(2, 2);
            this.labelSelectOutputs.Name = "labelSelectOutputs";
            this.labelSelectOutputs.Size = new System.Drawing.Size(218, 23);
            this.labelSelectOutputs.TabIndex = 0;
            this.labelSelectOutputs.Text = "Select Channels";
            this.labelSelectOutputs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTriggering
            // 
            this.panelTriggering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTriggering.BackColor = System.Drawing.SystemColors.Control;
            this.panelTriggering.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTriggering.Controls.Add(this.buttonAutoTrigger);
            this.panelTriggering.Controls.Add(this.panelHardwareTrigger);
            this.panelTriggering.Controls.Add(this.buttonSoftwareTrigger);
            this.panelTriggering.Controls.Add(this.labelTriggering);
            this.panelTriggering.Location = new System.Drawing.Point(227, 1);
            this.panelTriggering.Margin = new System.Windows.Forms.Padding(1);
            this.panelTriggering.MaximumSize = new System.Drawing.Size(224, 500);
            this.panelTriggering.MinimumSize = new System.Drawing.Size(224, 157);
            this.panelTriggering.Name = "panelTriggering";
            this.panelTriggering.Padding = new System.Windows.Forms.Padding(2);
            this.panelTriggering.Size = new System.Drawing.Size(224, 230);
            this.panelTriggering.TabIndex = 2;
            // 
            // buttonAutoTrigger
            // 
            this.buttonAutoTrigger.Location = new System.Drawing.Point(2, 28);
            this.buttonAutoTrigger.Name = "buttonAutoTrigger";
            this.buttonAutoTrigger.Size = new System.Drawing.Size(108, 23);
            this.buttonAutoTrigger.TabIndex = 6;
            this.buttonAutoTrigger.Text = "Auto Trigger";
            this.buttonAutoTrigger.UseVisualStyleBackColor = true;
            this.buttonAutoTrigger.Click += new System.EventHandler(this.buttonAutoTrigger_Click);
            // 
            // panelHardwareTrigger
            // 
            this.panelHardwareTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelHardwareTrigger.BackColor = System.Drawing.SystemColors.Control;
            this.panelHardwareTrigger.Controls.Add(this.label4);
            this.panelHardwareTrigger.Controls.Add(this.label3);
            this.panelHardwareTrigger.Controls.Add(this.checkBoxHardwareTrigger);
            this.panelHardwareTrigger.Controls.Add(this.numericUpDownTriggerValue);
            this.panelHardwareTrigger.Controls.Add(this.comboBoxTriggerChannel);
            this.panelHardwareTrigger.Controls.Add(this.label1);
            this.panelHardwareTrigger.Controls.Add(this.labelHardwareTrigger);
            this.panelHardwareTrigger.Controls.Add(this.comboBoxTriggerType);
            this.panelHardwareTrigger.Location = new System.Drawing.Point(2, 57);
            this.panelHardwareTrigger.Margin = new System.Windows.Forms.Padding(1);
            this.panelHardwareTrigger.Name = "panelHardwareTrigger";
            this.panelHardwareTrigger.Size = new System.Drawing.Size(218, 168);
            this.panelHardwareTrigger.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(-1, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(218, 21);
            this.label4.TabIndex = 10;
            this.label4.Text = "Parameter Trigger";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 18);
            this.label3.TabIndex = 9;
            this.label3.Text = "Value";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxHardwareTrigger
            // 
            this.checkBoxHardwareTrigger.AutoSize = true;
            this.checkBoxHardwareTrigger.Location = new System.Drawing.Point(123, 137);
            this.checkBoxHardwareTrigger.Name = "checkBoxHardwareTrigger";
            this.checkBoxHardwareTrigger.Size = new System.Drawing.Size(92, 17);
            this.checkBoxHardwareTrigger.TabIndex = 7;
            this.checkBoxHardwareTrigger.Text = "Trigger Active";
            this.checkBoxHardwareTrigger.UseVisualStyleBackColor = true;
            this.checkBoxHardwareTrigger.Click += new System.EventHandler(this.checkBoxHardwareTrigger_CheckedChanged);
            // 
            // numericUpDownTriggerValue
            // 
            this.numericUpDownTriggerValue.DecimalPlaces = 3;
            this.numericUpDownTriggerValue.Location = new System.Drawing.Point(57, 111);
            this.numericUpDownTriggerValue.Maximum = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.numericUpDownTriggerValue.Minimum = new decimal(new int[] {
            300000,
            0,
            0,
            -2147483648});
            this.numericUpDownTriggerValue.Name = "numericUpDownTriggerValue";
            this.numericUpDownTriggerValue.Size = new System.Drawing.Size(158, 20);
            this.numericUpDownTriggerValue.TabIndex = 4;
            this.numericUpDownTriggerValue.ValueChanged += new System.EventHandler(this.numericUpDownTriggerValue_ValueChanged);
            // 
            // comboBoxTriggerChannel
            // 
            this.comboBoxTriggerChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerChannel.FormattingEnabled = true;
            this.comboBoxTriggerChannel.Location = new System.Drawing.Point(0, 43);
            this.comboBoxTriggerChannel.Name = "comboBoxTriggerChannel";
            this.comboBoxTriggerChannel.Size = new System.Drawing.Size(215, 21);
            this.comboBoxTriggerChannel.TabIndex = 2;
            this.comboBoxTriggerChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerChannel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 22);
            this.label1.TabIndex = 8;
            this.label1.Text = "Trigger Condition";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHardwareTrigger
            // 
            this.labelHardwareTrigger.Location = new System.Drawing.Point(0, 23);
            this.labelHardwareTrigger.Name = "labelHardwareTrigger";
            this.labelHardwareTrigger.Size = new System.Drawing.Size(218, 22);
            this.labelHardwareTrigger.TabIndex = 1;
            this.labelHardwareTrigger.Text = "Trigger Channel";
            this.labelHardwareTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHardwareTrigger.Click += new System.EventHandler(this.labelHardwareTrigger_Click);
            // 
            // comboBoxTriggerType
            // 
            this.comboBoxTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerType.FormattingEnabled = true;
            this.comboBoxTriggerType.Items.AddRange(new object[] {
            "NOTSET",
            "LESSTHAN",
            "LESSTHAN_OREQUAL",
            "EQUALTO",
            "GREATERTHAN_OREQUAL",
            "GREATERTHAN",
            "NOTEQUALTO"});
            this.comboBoxTriggerType.Location = new System.Drawing.Point(0, 87);
            this.comboBoxTriggerType.Name = "comboBoxTriggerType";
            this.comboBoxTriggerType.Size = new System.Drawing.Size(215, 21);
            this.comboBoxTriggerType.TabIndex = 3;
            this.comboBoxTriggerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerType_SelectedIndexChanged);
            // 
            // buttonSoftwareTrigger
            // 
            this.buttonSoftwareTrigger.Enabled = false;
            this.buttonSoftwareTrigger.Location = new System.Drawing.Point(116, 28);
            this.buttonSoftwareTrigger.Name = "buttonSoftwareTrigger";
            this.buttonSoftwareTrigger.Size = new System.Drawing.Size(104, 23);
            this.buttonSoftwareTrigger.TabIndex = 1;
            this.buttonSoftwareTrigger.Text = "Manual Trigger";
            this.buttonSoftwareTrigger.UseVisualStyleBackColor = true;
            this.buttonSoftwareTrigger.Click += new System.EventHandler(this.buttonSoftwareTrigger_Click);
            // 
            // labelTriggering
            // 
            this.labelTriggering.BackColor = System.Drawing.Color.DarkGray;
            this.labelTriggering.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTriggering.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTriggering.Location = new System.Drawing.Point(2, 2);
            this.labelTriggering.Name = "labelTriggering";
            this.labelTriggering.Size = new System.Drawing.Size(218, 23);
            this.labelTriggering.TabIndex = 1;
            this.labelTriggering.Text = "Triggering";
            this.labelTriggering.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelControls
            // 
            this.panelControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControls.BackColor = System.Drawing.SystemColors.Control;
            this.panelControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControls.Controls.Add(this.checkBoxAutoTrigger);
            this.panelControls.Controls.Add(this.buttonStopListening);
            this.panelControls.Controls.Add(this.buttonStartListening);
            this.panelControls.Controls.Add(this.labelControls);
            this.panelControls.Location = new System.Drawing.Point(453, 1);
            this.panelControls.Margin = new System.Windows.Forms.Padding(1);
            this.panelControls.MaximumSize = new System.Drawing.Size(224, 79);
            this.panelControls.MinimumSize = new System.Drawing.Size(224, 79);
            this.panelControls.Name = "panelControls";
            this.panelControls.Padding = new System.Windows.Forms.Padding(2);
            this.panelControls.Size = new System.Drawing.Size(224, 79);
            this.panelControls.TabIndex = 1;
            // 
            // checkBoxAutoTrigger
            // 
            this.checkBoxAutoTrigger.AutoSize = true;
            this.checkBoxAutoTrigger.Location = new System.Drawing.Point(132, 57);
            this.checkBoxAutoTrigger.Name = "checkBoxAutoTrigger";
            this.checkBoxAutoTrigger.Size = new System.Drawing.Size(86, 17);
            this.checkBoxAutoTrigger.TabIndex = 6;
            this.checkBoxAutoTrigger.Text = "Auto Update";
            this.checkBoxAutoTrigger.UseVisualStyleBackColor = true;
            this.checkBoxAutoTrigger.CheckedChanged += new System.EventHandler(this.checkBoxAutoTrigger_CheckedChanged_1);
            this.checkBoxAutoTrigger.Click += new System.EventHandler(this.checkBoxAutoTrigger_CheckedChanged);
            // 
            // buttonStopListening
            // 
            this.buttonStopListening.Enabled = false;
            this.buttonStopListening.Location = new System.Drawing.Point(112, 28);
            this.buttonStopListening.Name = "buttonStopListening";
            this.buttonStopListening.Size = new System.Drawing.Size(106, 23);
            this.buttonStopListening.TabIndex = 5;
            this.buttonStopListening.Text = "Stop Listening";
            this.buttonStopListening.UseVisualStyleBackColor = true;
            this.buttonStopListening.Click += new System.EventHandler(this.buttonStopListening_Click);
            // 
            // buttonStartListening
            // 
            this.buttonStartListening.Location = new System.Drawing.Point(5, 28);
            this.buttonStartListening.Name = "buttonStartListening";
            this.buttonStartListening.Size = new System.Drawing.Size(106, 23);
            this.buttonStartListening.TabIndex = 0;
            this.buttonStartListening.Text = "Start Listening";
            this.buttonStartListening.UseVisualStyleBackColor = true;
            this.buttonStartListening.Click += new System.EventHandler(this.buttonStartListening_Click);
            // 
            // labelControls
            // 
            this.labelControls.BackColor = System.Drawing.Color.DarkGray;
            this.labelControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControls.Location = new System.Drawing.Point(2, 2);
            this.labelControls.Name = "labelControls";
            this.labelControls.Size = new System.Drawing.Size(218, 23);
            this.labelControls.TabIndex = 1;
            this.labelControls.Text = "Sampling Controls";
            this.labelControls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelCursorInfo
            // 
            this.panelCursorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCursorInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panelCursorInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCursorInfo.Controls.Add(this.panelCursors);
            this.panelCursorInfo.Controls.Add(this.label5);
            this.panelCursorInfo.Location = new System.Drawing.Point(453, 82);
            this.panelCursorInfo.Margin = new System.Windows.Forms.Padding(1);
            this.panelCursorInfo.MaximumSize = new System.Drawing.Size(224, 149);
            this.panelCursorInfo.MinimumSize = new System.Drawing.Size(224, 149);
            this.panelCursorInfo.Name = "panelCursorInfo";
            this.panelCursorInfo.Padding = new System.Windows.Forms.Padding(2);
            this.panelCursorInfo.Size = new System.Drawing.Size(224, 149);
            this.panelCursorInfo.TabIndex = 3;
            // 
            // panelCursors
            // 
            this.panelCursors.Location = new System.Drawing.Point(1, 28);
            this.panelCursors.Name = "panelCursors";
            this.panelCursors.Size = new System.Drawing.Size(219, 114);
            this.panelCursors.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DarkGray;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(2, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(218, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Cursor Information";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainerGraphExternalControl1
            // 
            this.splitContainerGraphExternalControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerGraphExternalControl1.ContextMenuStrip = this.contextMenuStripChart;
            this.splitContainerGraphExternalControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGraphExternalControl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerGraphExternalControl1.Location = new System.Drawing.Point(0, 24);
            this.splitContainerGraphExternalControl1.Name = "splitContainerGraphExternalControl1";
            // 
            // splitContainerGraphExternalControl1.Panel1
            // 
            this.splitContainerGraphExternalControl1.Panel1.AutoScroll = true;
            this.splitContainerGraphExternalControl1.Panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainerGraphExternalControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerGraphExternalControl1.Panel1.Controls.Add(this.labelCursorPosition);
            // 
            // splitContainerGraphExternalControl1.Panel2
            // 
            this.splitContainerGraphExternalControl1.Panel2.AutoScroll = true;
            this.splitContainerGraphExternalControl1.Panel2.Controls.Add(this.splitContainerControlsGraph);
            this.splitContainerGraphExternalControl1.Size = new System.Drawing.Size(783, 642);
            this.splitContainerGraphExternalControl1.SplitterDistance = 98;
            this.splitContainerGraphExternalControl1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 640);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ext.\r\nControl\r\nGoes \r\nHere";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCursorPosition
            // 
            this.labelCursorPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCursorPosition.AutoSize = true;
            this.labelCursorPosition.BackColor = System.Drawing.Color.Transparent;
            this.labelCursorPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCursorPosition.ForeColor = System.Drawing.Color.Black;
            this.labelCursorPosition.Location = new System.Drawing.Point(3, 671);
            this.labelCursorPosition.Name = "labelCursorPosition";
            this.labelCursorPosition.Size = new System.Drawing.Size(32, 15);
            this.labelCursorPosition.TabIndex = 1;
            this.labelCursorPosition.Text = "X: Y:";
            // 
            // menuStripTop
            // 
            this.menuStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemProfiles,
            this.profilesToolStripMenuItem,
            this.samplingControlsToolStripMenuItem1});
            this.menuStripTop.Location = new System.Drawing.Point(0, 0);
            this.menuStripTop.Name = "menuStripTop";
            this.menuStripTop.Size = new System.Drawing.Size(783, 24);
            this.menuStripTop.TabIndex = 5;
            this.menuStripTop.Text = "menuStrip1";
            // 
            // ToolStripMenuItemProfiles
            // 
            this.ToolStripMenuItemProfiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem1,
            this.advancedToolsToolStripMenuItem});
            this.ToolStripMenuItemProfiles.Name = "ToolStripMenuItemProfiles";
            this.ToolStripMenuItemProfiles.Size = new System.Drawing.Size(37, 20);
            this.ToolStripMenuItemProfiles.Text = "File";
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asCSVToolStripMenuItem,
            this.asImageToolStripMenuItem});
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.exportToolStripMenuItem1.Text = "Export Graphs";
            // 
            // asCSVToolStripMenuItem
            // 
            this.asCSVToolStripMenuItem.Name = "asCSVToolStripMenuItem";
            this.asCSVToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.asCSVToolStripMenuItem.Text = "As CSV...";
            this.asCSVToolStripMenuItem.Click += new System.EventHandler(this.asCSVToolStripMenuItem_Click);
            // 
            // asImageToolStripMenuItem
            // 
            this.asImageToolStripMenuItem.Name = "asImageToolStripMenuItem";
            this.asImageToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.asImageToolStripMenuItem.Text = "As Image...";
            this.asImageToolStripMenuItem.Click += new System.EventHandler(this.asImageToolStripMenuItem_Click_1);
            // 
            // advancedToolsToolStripMenuItem
            // 
            this.advancedToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getTimeFromDriveToolStripMenuItem,
            this.silenceStatusPollingToolStripMenuItem,
            this.timeIndexAtZeroToolStripMenuItem});
            this.advancedToolsToolStripMenuItem.Name = "advancedToolsToolStripMenuItem";
            this.advancedToolsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.advancedToolsToolStripMenuItem.Text = "Advanced Tools";
            // 
            // getTimeFromDriveToolStripMenuItem
            // 
            this.getTimeFromDriveToolStripMenuItem.CheckOnClick = true;
            this.getTimeFromDriveToolStripMenuItem.Name = "getTimeFromDriveToolStripMenuItem";
            this.getTimeFromDriveToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.getTimeFromDriveToolStripMenuItem.Text = "Get Time From Drive";
            this.getTimeFromDriveToolStripMenuItem.Click += new System.EventHandler(this.getTimeFromDriveToolStripMenuItem_Click);
            // 
            // silenceStatusPollingToolStripMenuItem
            // 
            this.silenceStatusPollingToolStripMenuItem.CheckOnClick = true;
            this.silenceStatusPollingToolStripMenuItem.Name = "silenceStatusPollingToolStripMenuItem";
            this.silenceStatusPollingToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.silenceStatusPollingToolStripMenuItem.Text = "Silence Status Polling";
            this.silenceStatusPollingToolStripMenuItem.Visible = false;
            this.silenceStatusPollingToolStripMenuItem.Click += new System.EventHandler(this.silenceStatusPollingToolStripMenuItem_Click);
            // 
            // timeIndexAtZeroToolStripMenuItem
            // 
            this.timeIndexAtZeroToolStripMenuItem.Checked = true;
            this.timeIndexAtZeroToolStripMenuItem.CheckOnClick = true;
            this.timeIndexAtZeroToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.timeIndexAtZeroToolStripMenuItem.Name = "timeIndexAtZeroToolStripMenuItem";
            this.timeIndexAtZeroToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.timeIndexAtZeroToolStripMenuItem.Text = "Time Index at Zero";
            // 
            // profilesToolStripMenuItem
            // 
            this.profilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem1,
            this.currentToolStripMenuItem,
            this.velocityPositionToolStripMenuItem,
            this.networkDiagnosticsToolStripMenuItem,
            this.driveModelToolStripMenuItem,
            this.fromFileToolStripMenuItem,
            this.saveProfileAsToolStripMenuItem1});
            this.profilesToolStripMenuItem.Name = "profilesToolStripMenuItem";
            this.profilesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.profilesToolStripMenuItem.Text = "Profiles";
            // 
            // defaultToolStripMenuItem1
            // 
            this.defaultToolStripMenuItem1.Name = "defaultToolStripMenuItem1";
            this.defaultToolStripMenuItem1.Size = new System.Drawing.Size(183, 22);
            this.defaultToolStripMenuItem1.Text = "Default";
            this.defaultToolStripMenuItem1.Click += new System.EventHandler(this.defaultToolStripMenuItem1_Click);
            // 
            // currentToolStripMenuItem
            // 
            this.currentToolStripMenuItem.Name = "currentToolStripMenuItem";
            this.currentToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.currentToolStripMenuItem.Text = "Current";
            this.currentToolStripMenuItem.Click += new System.EventHandler(this.currentToolStripMenuItem_Click);
            // 
            // velocityPositionToolStripMenuItem
            // 
            this.velocityPositionToolStripMenuItem.Name = "velocityPositionToolStripMenuItem";
            this.velocityPositionToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.velocityPositionToolStripMenuItem.Text = "Velocity\\Position";
            this.velocityPositionToolStripMenuItem.Click += new System.EventHandler(this.velocityPositionToolStripMenuItem_Click);
            // 
            // networkDiagnosticsToolStripMenuItem
            // 
            this.networkDiagnosticsToolStripMenuItem.Name = "networkDiagnosticsToolStripMenuItem";
            this.networkDiagnosticsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.networkDiagnosticsToolStripMenuItem.Text = "Network Diagnostics";
            this.networkDiagnosticsToolStripMenuItem.Visible = false;
            this.networkDiagnosticsToolStripMenuItem.Click += new System.EventHandler(this.networkDiagnosticsToolStripMenuItem_Click);
            // 
            // driveModelToolStripMenuItem
            // 
            this.driveModelToolStripMenuItem.Name = "driveModelToolStripMenuItem";
            this.driveModelToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.driveModelToolStripMenuItem.Text = "Drive Model";
            this.driveModelToolStripMenuItem.Visible = false;
            this.driveModelToolStripMenuItem.Click += new System.EventHandler(this.driveModelToolStripMenuItem_Click);
            // 
            // fromFileToolStripMenuItem
            // 
            this.fromFileToolStripMenuItem.Name = "fromFileToolStripMenuItem";
            this.fromFileToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.fromFileToolStripMenuItem.Text = "Load From File";
            this.fromFileToolStripMenuItem.Click += new System.EventHandler(this.fromFileToolStripMenuItem_Click);
            // 
            // saveProfileAsToolStripMenuItem1
            // 
            this.saveProfileAsToolStripMenuItem1.Name = "saveProfileAsToolStripMenuItem1";
            this.saveProfileAsToolStripMenuItem1.Size = new System.Drawing.Size(183, 22);
            this.saveProfileAsToolStripMenuItem1.Text = "Save Profile As...";
            this.saveProfileAsToolStripMenuItem1.Click += new System.EventHandler(this.saveProfileAsToolStripMenuItem1_Click);
            // 
            // samplingControlsToolStripMenuItem1
            // 
            this.samplingControlsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startListeningToolStripMenuItem1,
            this.stopListeningToolStripMenuItem1,
            this.manualTriggerToolStripMenuItem1,
            this.samplingParametersToolStripMenuItem,
            this.toggleAdvancedControlsToolStripMenuItem,
            this.seriesMathToolToolStripMenuItem});
            this.samplingControlsToolStripMenuItem1.Name = "samplingControlsToolStripMenuItem1";
            this.samplingControlsToolStripMenuItem1.Size = new System.Drawing.Size(117, 20);
            this.samplingControlsToolStripMenuItem1.Text = "Sampling Controls";
            // 
            // startListeningToolStripMenuItem1
            // 
            this.startListeningToolStripMenuItem1.Name = "startListeningToolStripMenuItem1";
            this.startListeningToolStripMenuItem1.Size = new System.Drawing.Size(215, 22);
            this.startListeningToolStripMenuItem1.Text = "Start Listening";
            this.startListeningToolStripMenuItem1.Click += new System.EventHandler(this.startListeningToolStripMenuItem1_Click);
            // 
            // stopListeningToolStripMenuItem1
            // 
            this.stopListeningToolStripMenuItem1.Name = "stopListeningToolStripMenuItem1";
            this.stopListeningToolStripMenuItem1.Size = new System.Drawing.Size(215, 22);
            this.stopListeningToolStripMenuItem1.Text = "Stop Listening";
            this.stopListeningToolStripMenuItem1.Click += new System.EventHandler(this.stopListeningToolStripMenuItem1_Click);
            // 
            // manualTriggerToolStripMenuItem1
            // 
            this.manualTriggerToolStripMenuItem1.Name = "manualTriggerToolStripMenuItem1";
            this.manualTriggerToolStripMenuItem1.Size = new System.Drawing.Size(215, 22);
            this.manualTriggerToolStripMenuItem1.Text = "Manual Trigger";
            this.manualTriggerToolStripMenuItem1.Click += new System.EventHandler(this.manualTriggerToolStripMenuItem1_Click);
            // 
            // samplingParametersToolStripMenuItem
            // 
            this.samplingParametersToolStripMenuItem.Name = "samplingParametersToolStripMenuItem";
            this.samplingParametersToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.samplingParametersToolStripMenuItem.Text = "Sampling Parameters";
            this.samplingParametersToolStripMenuItem.Click += new System.EventHandler(this.samplingParametersToolStripMenuItem_Click);
            // 
            // toggleAdvancedControlsToolStripMenuItem
            // 
            this.toggleAdvancedControlsToolStripMenuItem.Name = "toggleAdvancedControlsToolStripMenuItem";
            this.toggleAdvancedControlsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.toggleAdvancedControlsToolStripMenuItem.Text = "Toggle Advanced Controls";
            this.toggleAdvancedControlsToolStripMenuItem.Click += new System.EventHandler(this.toggleAdvancedControlsToolStripMenuItem_Click);
            // 
            // saveFileDialogCSV
            // 
            this.saveFileDialogCSV.DefaultExt = "JPG";
            this.saveFileDialogCSV.FileName = "ACS_ScopeData";
            this.saveFileDialogCSV.Filter = "\"CSV files|*.csv|All files|*.*\"";
            this.saveFileDialogCSV.Title = "Save Data As..";
            // 
            // saveFileDialogJPEG
            // 
            this.saveFileDialogJPEG.DefaultExt = "JPG";
            this.saveFileDialogJPEG.FileName = "ACS_ScopeData";
            this.saveFileDialogJPEG.Filter = "JPEG files|*.jpg|PNG files|*.png|All files|*.*";
            this.saveFileDialogJPEG.Title = "Save Image As..";
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSampleStatus,
            this.toolStripStatusLabelActualSampleRate});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 666);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.Size = new System.Drawing.Size(783, 22);
            this.statusStripBottom.TabIndex = 4;
            this.statusStripBottom.Text = "statusStrip1";
            // 
            // toolStripStatusLabelSampleStatus
            // 
            this.toolStripStatusLabelSampleStatus.Name = "toolStripStatusLabelSampleStatus";
            this.toolStripStatusLabelSampleStatus.Size = new System.Drawing.Size(28, 17);
            this.toolStripStatusLabelSampleStatus.Text = "       ";
            // 
            // toolStripStatusLabelActualSampleRate
            // 
            this.toolStripStatusLabelActualSampleRate.Name = "toolStripStatusLabelActualSampleRate";
            this.toolStripStatusLabelActualSampleRate.Size = new System.Drawing.Size(22, 17);
            this.toolStripStatusLabelActualSampleRate.Text = "     ";
            // 
            // openFileDialogModel
            // 
            this.openFileDialogModel.DefaultExt = "tss";
            this.openFileDialogModel.FileName = "OscilloscopeProfile";
            this.openFileDialogModel.Filter = "\"Oscilloscope Profiles|*.tss|All Files|*.*\"";
            this.openFileDialogModel.Title = "Select Fenlenex Software Oscilloscope Profile";
            // 
            // saveFileDialogProfile
            // 
            this.saveFileDialogProfile.DefaultExt = "tss";
            this.saveFileDialogProfile.FileName = "YourProfileName";
            this.saveFileDialogProfile.Filter = "\"Oscilloscope Profiles|*.tss|All Files|*.*\"";
            this.saveFileDialogProfile.Title = "Save Current Fenlenex Software Oscilloscope Profile";
            // 
            // seriesMathToolToolStripMenuItem
            // 
            this.seriesMathToolToolStripMenuItem.Name = "seriesMathToolToolStripMenuItem";
            this.seriesMathToolToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.seriesMathToolToolStripMenuItem.Text = "Series Math Tool";
            this.seriesMathToolToolStripMenuItem.Click += new System.EventHandler(this.seriesMathToolToolStripMenuItem_Click);
            // 
            // ControlSoftScope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStripChart;
            this.Controls.Add(this.splitContainerGraphExternalControl1);
            this.Controls.Add(this.menuStripTop);
            this.Controls.Add(this.statusStripBottom);
            this.Name = "ControlSoftScope";
            this.Size = new System.Drawing.Size(783, 688);
            this.VisibleChanged += new System.EventHandler(this.ControlSoftScope_VisibleChanged);
            this.splitContainerControlsGraph.Panel1.ResumeLayout(false);
            this.splitContainerControlsGraph.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlsGraph)).EndInit();
            this.splitContainerControlsGraph.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelSelectChannels.ResumeLayout(false);
            this.panelTriggering.ResumeLayout(false);
            this.panelHardwareTrigger.ResumeLayout(false);
            this.panelHardwareTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggerValue)).EndInit();
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            this.panelCursorInfo.ResumeLayout(false);
            this.splitContainerGraphExternalControl1.Panel1.ResumeLayout(false);
            this.splitContainerGraphExternalControl1.Panel1.PerformLayout();
            this.splitContainerGraphExternalControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerGraphExternalControl1)).EndInit();
            this.splitContainerGraphExternalControl1.ResumeLayout(false);
            this.menuStripTop.ResumeLayout(false);
            this.menuStripTop.PerformLayout();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
