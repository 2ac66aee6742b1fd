using System;
using System.Collections.Generic;
using System.Windows.Forms;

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

        private IScopeManager _manager;
        private SoftScopeModel _currentModel;
        private Dictionary<string, CircularBuffer> _buffers = new Dictionary<string, CircularBuffer>();
        private double _triggerTime;
        private readonly Timer _autoTrigger = new Timer();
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

        public ControlSoftScope()
        {
            InitializeComponent();
        }
    }
}
