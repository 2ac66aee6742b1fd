/*
 * Declares the state of the main configuration form, as fields and constants only. String
 * constants give the exact text of combo box entries, including the New Motor and New Actuator
 * sentinels. Integer constants give page positions in tabControlTMI and tabControlCommunication
 * and column positions in dataGridViewModeSetupPositions, so each one must follow the layout built
 * in the designer. Every bool field starts false and holds either a mode or an in-progress marker,
 * such as filling controls from code, tuning, shutting down or recovering polling. The other
 * fields hold child forms, the copied move row, indexer tuning values, settings and the designer's
 * control references.
 */
using System;
using System.Windows.Forms;

using Fenlenex.Units;

using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Configuration;


namespace IxbeVik
{
	public partial class FormIxbeVik : Form
	{
		/// <summary>
		/// Combo box entry that stands for creating a motor rather than choosing one. Any code that
		/// compares the selected item with this text needs exactly the same string, so change every
		/// use together.
		/// </summary>
		private const string NewMotorComboboxItem = "New Motor...";
        /// <summary>
        /// Starts false, so no encoder is assumed until the field is set.
        /// </summary>
        private bool motorHasEncoder_ = false;
        /// <summary>
        /// Kept separately from safetyFaults_ so the two groups of fault flags can be handled
        /// apart.
        /// </summary>
        private FlagStateCollection criticalFaults_;
		/// <summary>
		/// Declared without an initializer, so it holds its type's default until code assigns it.
		/// criticalFaults_ is declared the same way, so neither group of flags is set up by these
		/// declarations alone.
		/// </summary>
		private FlagStateCollection safetyFaults_;
        /// <summary>
        /// Starts false. Set while the configurable I/O controls are being filled in from code, so
        /// change handlers can tell those updates from user edits.
        /// </summary>
        private bool updateConfigurableIOControlsInProgress = false;
        /// <summary>
        /// Starts false. When set, indexer configuration updates are suppressed for as long as it
        /// stays true.
        /// </summary>
        private bool silenceIndexerUpdateConfig = false;

		#region connecting

		#endregion

        #region modes

        #region Mode = Index

        #region Mode = Index - constants

        /// <summary>
        /// Display text of a combo box item. Code that matches the selection against this constant
        /// breaks if the item text and the constant drift apart.
        /// </summary>
        private const string comboBoxPneumaticMode_item_Spring = "Spring";

        /// <summary>
        /// The move count in each of these strings is 2 raised to the number of inputs: 2 inputs
        /// give 4 commands, 3 give 8 and 4 give 16. Keep that pairing if an entry is added.
        /// </summary>
        private const string st_index_4_pos	= "4 Move Commands (2 inputs)";
        /// <summary>
        /// Each of these strings is both the text the user reads and the value code matches
        /// against. Rewording one changes the match as well as the display, and both have to stay
        /// in step.
        /// </summary>
        private const string st_index_8_pos = "8 Move Commands (3 inputs)";
        /// <summary>
        /// Four binary inputs form sixteen on/off patterns, from all off to all on, which is where
        /// the sixteen move commands in this text come from.
        /// </summary>
        private const string st_index_16_pos = "16 Move Commands (4 inputs)";
        /// <summary>
        /// Unlike the entries above, this one names no input count.
        /// </summary>
        private const string st_indexer = "Basic Indexer (Demo Only - Not for Production)";

        /// <summary>
        /// Port list entry that means no fixed port is chosen. It has to stay distinct from every
        /// real port name.
        /// </summary>
        private const string RS232PortAuto			= "Auto";

        /// <summary>
        /// These indices follow the order of the pages in tabControlCommunication: serial first,
        /// then Ethernet, then offline. Reordering the pages in the designer means renumbering
        /// these constants.
        /// </summary>
        private const int tabControlCommunicationTabIndex_RS232 = 0;
        /// <summary>
        /// TabControl.SelectedIndex is -1 when no page is selected. None of these three constants
        /// has that value, so a comparison against any of them matches nothing in that case.
        /// </summary>
        private const int tabControlCommunicationTabIndex_Ethernet = 1;
        /// <summary>
        /// Offline is the last of the three pages. With three pages the valid indices run from 0 to
        /// 2, and asking the TabPages collection for index 3 throws ArgumentOutOfRangeException.
        /// </summary>
        private const int tabControlCommunicationTabIndex_Offline = 2;
        /// <summary>
        /// Starts false, so the form does not begin in a connecting state.
        /// </summary>
        private bool _connecting;
		#endregion


        #endregion
        #endregion


        #region TMI class members

        #region Constants
        /// <summary>
        /// As a const, the text is copied into each use when the code is compiled, so there is no
        /// field that could be changed while the program runs.
        /// </summary>
        private const string FormTitle = "IxbeVik";

		/// <summary>
		/// Column positions in dataGridViewModeSetupPositions, numbered 0 to 6 with no gaps. They
		/// must match the order of the grid's column collection, or reads and writes by index land
		/// in the wrong column.
		/// </summary>
		private const int dataGridViewModeSetupPositionsColumnLabel		= 0;
		/// <summary>
		/// Seven DataGridView column fields are declared among the controls below, the same count
		/// as these constants. One of them is a combo box column, whose cells accept only values
		/// from its item list.
		/// </summary>
		private const int dataGridViewModeSetupPositionsColumnMoveType	= 1;
		/// <summary>
		/// Reading a row's Cells collection at index 2 gives this column. Any index of 7 or more
		/// lies past Force and throws ArgumentOutOfRangeException.
		/// </summary>
		private const int dataGridViewModeSetupPositionsColumnPosition	= 2;
		/// <summary>
		/// Velocity sits at 3, directly after Position. Swapping two column constants would not
		/// stop the code compiling; it would just read and write the wrong cells.
		/// </summary>
		private const int dataGridViewModeSetupPositionsColumnVelocity	= 3;
		private const int dataGridViewModeSetupPositionsColumnAccel		= 4;
		private const int dataGridViewModeSetupPositionsColumnDecel		= 5;
		/// <summary>
		/// Force is the last column, at 6. A row with seven cells has Cells.Count - 1 equal to 6,
		/// so this constant is also the highest valid cell index.
		/// </summary>
		private const int dataGridViewModeSetupPositionsColumnForce		= 6;

        #endregion

        #region Class Members

        /// <summary>
        /// Defaults to false, so velocity feed-forward is not ignored unless this is set.
        /// </summary>
        private bool ignoreVelocityFeedForward;

        /// <summary>
        /// Counter compared against _updateIndexerPositionIndexMaxMS below. It starts at zero.
        /// </summary>
        private int _updateIndexerPositionIndexCounter = 0;
		/// <summary>
		/// Limit in milliseconds: 1000 ms is one second.
		/// </summary>
		private const int _updateIndexerPositionIndexMaxMS = 1000;
        /// <summary>
        /// Starts false. Set while the indexer combo box is being updated from code.
        /// </summary>
        private bool updateIndexerCB_Sem = false;
		/// <summary>
		/// Holds a copied or cut move row for pasting. Null means nothing has been copied yet, so
		/// paste needs something to act on first.
		/// </summary>
		private ModeSetupRecord _modeSetupClipboard = null;

        #endregion

        

		#region Constants

		/// <summary>
		/// Actuator combo text for a motor that is not from the catalog. Lookups that compare names
		/// depend on this exact text.
		/// </summary>
		private const string FenlenexActuatorOtherMotorString	= "Other Motor";
        /// <summary>
        /// Upper-case text. A comparison that is case-sensitive only matches this exact spelling.
        /// </summary>
        private const string FenlenexActuatorRotaryString = "ROTARY";
		/// <summary>
		/// Screw/nut choice used with this text for the rotary case.
		/// </summary>
		private const string FenlenexActuatorRotaryScrewNut	= "Default";

		#endregion

		#region Class Members

		/// <summary>
		/// Starts false. While true, the actuator-changed handling is skipped, so the combo boxes
		/// can be filled from code without firing it.
		/// </summary>
		private bool _preventActuatorChangedEvent = false;
		/// <summary>
		/// Sentinel entry, like NewMotorComboboxItem, that starts creating an actuator instead of
		/// selecting one.
		/// </summary>
		private const string NewActuatorComboboxItem = "New Actuator...";
		#endregion

		#region #### Private variables ####
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly but also blocks the UI while it runs. Null until it is created.
        /// </summary>
        private System.Windows.Forms.Timer pollTimer_ = null;
        /// <summary>
        /// Starts false. Set while polling is recovering from an error.
        /// </summary>
        private bool pollTimerRecoveringFromError = false;
        /// <summary>
        /// Starts false. Set once the form begins shutting down.
        /// </summary>
        private bool _shuttingDown = false;

        /// <summary>
        /// Starts false, so the current move is not monitored until this is set.
        /// </summary>
        private bool monitorCurrentMove_ = false;
		#endregion
		#endregion

		#region private variables - TMI
		/// <summary>
		/// Null until a file has been opened or saved.
		/// </summary>
		private string CurrentFilePathname;
		/// <summary>
		/// Declared as const, so it is fixed when the code is compiled, unlike CurrentFilePathname
		/// above, which holds a path that can change while the form runs.
		/// </summary>
		private const string defaultSessionFilename = "";
		#endregion

        #region Forms

        /// <summary>
        /// Child forms are held here so each one can be reused instead of opened twice. Each field
        /// stays null until its form is created.
        /// </summary>
        private FormEmergencyStop _formEmergencyStop;
        /// <summary>
        /// A form shown with Show is disposed when the user closes it. After that a field like this
        /// still refers to the old object: its IsDisposed is true, and calling Show on it throws
        /// ObjectDisposedException.
        /// </summary>
        private FormMotionManager _formMotionManager;

        /// <summary>
        /// Each child form has its own field, so opening or closing one form has no effect on the
        /// references held for the others.
        /// </summary>
        private FormUserUnits _formUserUnits;
        private FormDigitalIO _formMonitorDigitalIO;
        private FormMonitorAnalogIO _formMonitorAnalogIO;
        private FormMonitorStatus _formMonitorStatus;
        private FormMonitorFaultHistory _formMonitorFaultHistory;
        private FormTuningFilter _formTuningFilter;
        private FormAbout _formAbout;
        private FormEthernetMIBCounters _formEthernetMIBCounters;
        private FormSoftScope _formSoftScope;
        private FormNetworkCounters _formNetworkCounters;
        private FormIndexerConfig _formIndexerConfig;
        /// <summary>
        /// This is the last of fourteen child form fields. Each one stays at its initial null until
        /// its form is created, and a null check on one field says nothing about the others.
        /// </summary>
        private FormNetworkAssemblyUpdate _formNetworkAssyUpdate;
        #endregion

        #region Form Event Handlers
        /// <summary>
        /// Starts false. Set while the min/max limits of numeric controls are being changed from
        /// code.
        /// </summary>
        private bool _numericUpDownMinMaxUpdateInProgress = false;
		/// <summary>
		/// Starts false. Set while the motion limit controls are being initialised.
		/// </summary>
		private bool _MotionLimitInitInProgress = false;
		#endregion

		#region Settings

        /// <summary>
        /// Created once with the form and never reassigned, because the field is readonly.
        /// </summary>
        private readonly Properties.Settings defaultSettings_ = new Properties.Settings();

		#endregion

        #region Closing

        /// <summary>
        /// Starts false. When true, the form closes without asking the user anything.
        /// </summary>
        private bool forceShutdownNoPrompts = false;
        #endregion

        #region File Management

        /// <summary>
        /// A relative file name, so it resolves against the process's current working directory
        /// rather than a fixed folder.
        /// </summary>
        private const string _existingFilename = "efn.tmp";
		#endregion

        #region Web Site

		#endregion

        #region Indexer Configuration
        /// <summary>
        /// Indexer tuning values, each held as a typed parameter or measurement instead of a bare
        /// number. They are null until assigned.
        /// </summary>
        private DecimalParameter _fii;
        /// <summary>
        /// The seven DecimalParameter fields, from _fii to _jRatio, all share one type. Any of them
        /// can be assigned where another is expected, so a swapped assignment compiles without
        /// complaint.
        /// </summary>
        private DecimalParameter _fip;
        private DecimalParameter _fiv;
        private DecimalParameter _fpi;
        private DecimalParameter _fpp;
        private DecimalParameter _fpv;
        private DecimalParameter _jRatio;
        /// <summary>
        /// _vff and _lDrag are typed PercentMeasurement rather than DecimalParameter. The compiler
        /// rejects assigning one of them to a DecimalParameter field unless the types are related
        /// or a conversion between them is defined.
        /// </summary>
        private PercentMeasurement _vff;
        private PercentMeasurement _lDrag;
        /// <summary>
        /// The two FrequencyMeasurement fields end the indexer group. Like the fields above them,
        /// they keep their default until assigned.
        /// </summary>
        private FrequencyMeasurement _bwvfreq;
        private FrequencyMeasurement _bwvres;
		#endregion

        #region Parameter Space Documentation
		#endregion

        #region Tuner
        /// <summary>
        /// Defaults to false, so the factory-default query to the user stays enabled unless this is
        /// set.
        /// </summary>
        private bool disableFactoryDefaultUserQuery;
        /// <summary>
        /// Starts false. Set while the tuner runs.
        /// </summary>
        private bool _tunerRunning = false;
		#endregion

        #region Web Site
		/// <summary>
		/// Document identifiers passed on for the help menu entries. The values are used exactly as
		/// written.
		/// </summary>
		private const string ACSStepperHardwareInstallationGuide = "3604-4183";
		/// <summary>
		/// Each identifier is a plain string constant and nothing in these declarations checks its
		/// format. A mistyped character in one would only show up when its menu entry is used.
		/// </summary>
		private const string TMISoftwareGuide                    = "3604-4184";
		private const string ACSEtherNetIPManual                 = "3600-4168";
		private const string ACSModbusTCPManual                  = "3600-4169";
        private const string ACSServoHardwareInstallationGuide   = "3604-4181";
        private const string ACSIntegratedServoHardwareInstallationGuide   = "3604-4185";
		private const string ACSProfinetManual = "3600-4196";
        private const string ACSEtherCATManual = "3600-4201";
		#endregion

		#region Ethernet

		/// <summary>
		/// Null until the Ethernet configuration form is first opened.
		/// </summary>
		private FormEthernetConfig _formEthernetConfig;
		/// <summary>
		/// Kept in its own field, so this form is created and held independently of
		/// _formEthernetConfig above, and one being null says nothing about the other.
		/// </summary>
		private FormEthernetConfigNVM _formEthernetConfigNVM;
        /// <summary>
        /// Starts at zero, so nothing counts as a previous maximum velocity until a value is
        /// stored.
        /// </summary>
        private decimal PreviousMaximumVelocitySIUnits = 0;
		#endregion

        #region ACSStepperToolsConstants_TabIndexes
        /// <summary>
        /// Page positions in tabControlTMI, numbered 0 to 8, which covers nine pages. Inserting or
        /// moving a page in the designer means renumbering every constant that follows it.
        /// </summary>
        private const int tabIndexDrive = 0;
        private const int tabIndexActuator = 1;
        private const int tabIndexMotor = 2;
        /// <summary>
        /// Counting starts at 0, so the value 3 names the fourth page of tabControlTMI.
        /// </summary>
        private const int tabIndexModeSelect = 3;
        private const int tabIndexIO = 4;
        private const int tabIndexFault = 5;
		/// <summary>
		/// Safety limits at 6 come before Home at 7. The tab page fields further down declare
		/// tabPageHome before tabPageSafetyLimits, so field order is no guide to page order.
		/// </summary>
		private const int tabIndexSafetyLimits = 6;
        private const int tabIndexHome = 7;
        /// <summary>
        /// Mode setup, at 8, is the last index. A loop over these pages runs from 0 to 8 inclusive,
        /// which is nine passes.
        /// </summary>
        private const int tabIndexModeSetup = 8;
        #endregion

        #region Offline Class Members

        /// <summary>
        /// Both start false, so the form begins neither offline nor connected.
        /// </summary>
        private bool _isOfflineMode;
        /// <summary>
        /// Two separate flags give four combinations. Nothing in these declarations stops
        /// _isOfflineMode and _driveConnected from both being true at once.
        /// </summary>
        private bool _driveConnected;
        /// <summary>
        /// Starts false. When set, the form only monitors the drive.
        /// </summary>
        private bool monitorOnlyMode;
		#endregion

        /// <summary>
        /// Null until the network scan form is first opened.
        /// </summary>
        private FormScanNetwork _formScanNetwork;

        #region Controls

        /// <summary>
        /// Container the designer uses for non-visual components such as timers, tool tips and the
        /// notify icon.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pages of this type come from Dotnetrix.Controls, the same library as tabControlTMI and
        /// tabControlCommunication, which are declared as TabControlEX.
        /// </summary>
        private Dotnetrix.Controls.TabPageEX tabPageDrive;
        private Dotnetrix.Controls.TabPageEX tabPageActuator;
        private Dotnetrix.Controls.TabPageEX tabPageMotor;
        private Dotnetrix.Controls.TabPageEX tabPageHome;
        private Dotnetrix.Controls.TabPageEX tabPageSafetyLimits;
        private Dotnetrix.Controls.TabPageEX tabPageMode;
        private Dotnetrix.Controls.TabPageEX tabPageIO;
        /// <summary>
        /// A ComboBox raises SelectedIndexChanged whether the user picks an item or code sets
        /// SelectedIndex or SelectedItem. That is why flags such as _preventActuatorChangedEvent
        /// are needed when lists are filled from code.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxStepperMotorModel;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.GroupBox groupBoxOperatingMode;
        /// <summary>
        /// Radio buttons that share a parent container check exclusively. Switching from one to
        /// another raises CheckedChanged on both the button that clears and the button that sets,
        /// so a handler attached to both runs twice for each change.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonIndexMove;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// New label text appears at the next repaint. A long task on the UI thread, such as a
        /// Windows Forms timer handler, holds that repaint back until it returns.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.PictureBox pictureBoxDriveModel;
        private Dotnetrix.Controls.TabPageEX tabPageFault;
        private System.Windows.Forms.ComboBox comboBoxHomeMethod;
        private System.Windows.Forms.Label label78;
        /// <summary>
        /// NumericUpDown keeps Value between Minimum and Maximum. With a Minimum of 0 and a Maximum
        /// of 100, setting Value to 150 throws ArgumentOutOfRangeException. Lowering Maximum below
        /// the current Value pulls Value down to the new Maximum, so limits and values have to be
        /// set in the right order.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownHomeVelocityToHome;
        private System.Windows.Forms.Label labelHomeVelocityToHome;
        private System.Windows.Forms.Label labelUnitsHomeAccel;
        private System.Windows.Forms.Label labelHomeVToOffset;
        private System.Windows.Forms.Label labelUnitsHomeVToOffset;
        private System.Windows.Forms.NumericUpDown numericUpDownHomeVelocityToOffset;
        private System.Windows.Forms.Label labelUnitsHomeVelocityToHome;
        private System.Windows.Forms.Label labelHomeAccel;
        private System.Windows.Forms.NumericUpDown numericUpDownHomeAccel;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.GroupBox groupBoxHomeDirection;
        private System.Windows.Forms.RadioButton radioButtonHomeDirNegative;
        private System.Windows.Forms.RadioButton radioButtonHomeDirPositive;
        private System.Windows.Forms.GroupBox groupBoxMonitorFaults;
        private System.Windows.Forms.GroupBox groupBoxDigitalInputs;
        /// <summary>
        /// Eight digital input combo boxes are declared, numbered 1 to 8 and listed here from 8
        /// down to 1, each followed by its label.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxInput8;
        private System.Windows.Forms.Label labelDI8;
        private System.Windows.Forms.ComboBox comboBoxInput7;
        private System.Windows.Forms.Label labelDI7;
        private System.Windows.Forms.ComboBox comboBoxInput6;
        private System.Windows.Forms.Label labelDI6;
        private System.Windows.Forms.ComboBox comboBoxInput5;
        private System.Windows.Forms.Label labelDI5;
        private System.Windows.Forms.ComboBox comboBoxInput4;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox comboBoxInput3;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox comboBoxInput2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox comboBoxInput1;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.GroupBox groupBoxDigitalOutputs;
        /// <summary>
        /// Four digital output combo boxes follow, numbered 1 to 4 and listed from 4 down to 1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxOutput4;
        private System.Windows.Forms.Label labelDO4;
        private System.Windows.Forms.ComboBox comboBoxOutput3;
        private System.Windows.Forms.Label labelDO3;
        private System.Windows.Forms.ComboBox comboBoxOutput2;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox comboBoxOutput1;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// Assigning Text to a RichTextBox replaces all of its content and formatting, while
        /// AppendText adds to the end and keeps what is already there.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBoxDriveInfo;
        private System.Windows.Forms.Button buttonDriveConnect;
        /// <summary>
        /// A baud rate taken from a combo item arrives as an object or as text. Turning it into a
        /// number needs a parse, which fails on anything that is not numeric.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxRS232Baud;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxRS232Port;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Changing the page raises SelectedIndexChanged, also when SelectedIndex is set from code,
        /// so any handler runs for programmatic changes as well as for clicks.
        /// </summary>
        private Dotnetrix.Controls.TabControlEX tabControlCommunication;
        private Dotnetrix.Controls.TabPageEX tabPageUSB;
        private TabControlWithHidableTabs tabControlActuatorModel;
        /// <summary>
        /// This is a standard TabPage rather than a TabPageEX, because it sits in a
        /// TabControlWithHidableTabs and not in one of the TabControlEX controls.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageActuatorModelCustom;
        private TabControlWithHidableTabs tabControlMotorSetup;
        private System.Windows.Forms.TabPage tabPageStepperSetup;
        private System.Windows.Forms.Label labelUnitsStepperContinuousCurrent;
        private System.Windows.Forms.Label labelUnitsStepperInertia;
        private System.Windows.Forms.Label labelUnitsStepperInductance;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelUnitsStepperResistance;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage tabPageServoSetup;
        private System.Windows.Forms.Label labelUnitsServoPeakCurrent;
        private System.Windows.Forms.Label labelUnitsServoContinuousCurrent;
        private System.Windows.Forms.Label labelUnitsServoMaxRPM;
        private System.Windows.Forms.Label labelUnitsServoInertia;
        private System.Windows.Forms.Label labelUnitsServoInductance;
        private System.Windows.Forms.Label labelUnitsServoResistance;
        private System.Windows.Forms.Label labelUnitsServoKt;
        private System.Windows.Forms.Label labelUnitsServoKe;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxDriveName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelUnitsStepperCountsPerRev;
        private System.Windows.Forms.Label labelUnitsStepperLinesPerRev;
        /// <summary>
        /// Setting Checked from code raises CheckedChanged just as a click does, so handlers cannot
        /// tell the two apart without a flag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxStepperEncoder;
        private System.Windows.Forms.CheckBox checkBoxEcoMode;
        private System.Windows.Forms.Label labelUnitsServoCountsPerRev;
        private System.Windows.Forms.Label labelUnitsServoLinesPerRev;
        private System.Windows.Forms.GroupBox groupBoxHomeAdditionalSettings;
        private System.Windows.Forms.Label labelHomeOffset;
        private System.Windows.Forms.Label labelUnitsHomeOffset;
        private System.Windows.Forms.NumericUpDown numericUpDownHomeOffset;
        private System.Windows.Forms.GroupBox groupBoxHomeMotionProfile;
        private System.Windows.Forms.GroupBox groupBox9;
        private ToolStripExtensions.MenuStripEx menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        /// <summary>
        /// The menu item and the tool strip button for the same command are separate objects, each
        /// raising its own Click event. One handler serves both only if it is attached to each of
        /// them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWriteToDriveFlash;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNetworking;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpAbout;
        /// <summary>
        /// Numbers typed into text boxes such as this one arrive as text. decimal.TryParse returns
        /// false on an entry like "12a", whereas decimal.Parse throws FormatException on the same
        /// input.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxStepperCountsPerRev;
        private System.Windows.Forms.TextBox textBoxServoEncoderCountsPerRev;
        /// <summary>
        /// A NotifyIcon stays in the notification area until its Visible is set to false or it is
        /// disposed.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem userUnitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDigitalIO;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripExtensions.ToolStripEx toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonDriveFlashWrite;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDriveStatus;
        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms a file; FileName holds
        /// the chosen path only in that case.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFaultHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label labelUnitsStepperMaxRPM;
        private System.Windows.Forms.Label label91;
        /// <summary>
        /// A single ToolTip serves many controls, each given its own text through SetToolTip, so
        /// this one component covers the whole form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem motionManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAnalogIO;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The tabIndex constants index into this control's pages. Asking TabPages for an index
        /// outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        private Dotnetrix.Controls.TabControlEX tabControlTMI;
        private System.Windows.Forms.ToolStripMenuItem tuningFilterToolStripMenuItem;
        private System.Windows.Forms.GroupBox GroupBoxOtherActuator;
        private System.Windows.Forms.ToolStripMenuItem emergencyStopButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.GroupBox groupBoxStepperSettings;
        private System.Windows.Forms.GroupBox groupBoxServoSettings;
        private System.Windows.Forms.CheckBox checkBoxAutoHome;
        private System.Windows.Forms.ToolStripButton toolStripButtonConnectDisconnect;
        private System.Windows.Forms.ToolStripButton toolStripButtonEStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonHome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label labelUnitsStepperStepCount;
        private System.Windows.Forms.Label labelUnitsStepperStepAngle;
        private System.Windows.Forms.TextBox textBoxStepperStepCount;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonDriveRestoreFromFlash;
        /// <summary>
        /// Once a ContextMenuStrip is assigned to a control's ContextMenuStrip property, it opens
        /// when the user right-clicks that control.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripModeSetupPositions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExecuteMove;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.GroupBox groupBoxMotionInPositionCriteria;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButtonMotionManager;
        private System.Windows.Forms.ToolStripButton toolStripButtonTuningFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButtonDriveStatus;
        private System.Windows.Forms.ToolStripButton toolStripButtonDigitalIO;
        private System.Windows.Forms.ToolStripButton toolStripButtonAnalogIO;
        private System.Windows.Forms.ToolStripButton toolStripButtonFaultHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserUnits;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label labelUnitsDownMaxTorque;
        private System.Windows.Forms.GroupBox groupBoxMonitorSafety;
        private System.Windows.Forms.TabPage tabPageActuatorModelFenlenex;
        private System.Windows.Forms.GroupBox GroupBoxConfigurationString;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label labelActuatorFenlenexStrokeUnits;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexMotorOption;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexModel;
        private System.Windows.Forms.PictureBox pictureBoxActuatorFenlenex;
        private System.Windows.Forms.NumericUpDown numericUpDownActuatorFenlenexStroke;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexSize;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexScrewNut;
        private System.Windows.Forms.RadioButton radioButtonActuatorOther;
        private System.Windows.Forms.RadioButton radioButtonActuatorFenlenex;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexMotorMount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// A BindingSource passes list changes on to every control bound to it. Adding, removing or
        /// replacing an item raises ListChanged, and bound grids redraw their rows in response.
        /// </summary>
        private System.Windows.Forms.BindingSource modeSetupRecordBindingSource;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnectionStatus;
        private System.Windows.Forms.Label labelUnitsOtherRatioRevs;
        private System.Windows.Forms.Label labelUnitsOtherRatioDistance;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelUnitsOtherStroke;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxActuatorOtherRatio;
        private System.Windows.Forms.Label labelUnitsOtherRatio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCurrentFilename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddToTest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEmpty;
        private System.Windows.Forms.GroupBox groupBoxMMControls;
        private CustomControls.UserControlLED pictureBoxHomeStatusHomed;
        private System.Windows.Forms.Label label7;
        private CustomControls.UserControlLED pictureBoxHomeStatusEnabled;
        private System.Windows.Forms.Label labelEnabled;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUserUnits;
        private System.Windows.Forms.TextBox textBoxStepperMotorDescription;
        private System.Windows.Forms.Label labelMotorDescription;
        private System.Windows.Forms.TextBox textBoxServoMotorDescription;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxSafetyLimits;
        private System.Windows.Forms.Button buttonActuatorOtherDelete;
        private System.Windows.Forms.Button buttonActuatorOtherEdit;
        private System.Windows.Forms.TextBox textBoxActuatorOtherDescription;
        private System.Windows.Forms.Label labellabelOtherActuatorDescription;
        private System.Windows.Forms.Label labelOtherActuatorModel;
        private System.Windows.Forms.ComboBox comboBoxActuatorOtherModel;
        private System.Windows.Forms.RadioButton radioButtonMotor3rdParty;
        private System.Windows.Forms.RadioButton radioButtonMotorFenlenex;
        private System.Windows.Forms.Button buttonStepperMotorDelete;
        private System.Windows.Forms.Button buttonStepperMotorEdit;
        private System.Windows.Forms.ComboBox comboBoxServoMotorModel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxMotionEndpointCorrection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCurrentPosition;
        /// <summary>
        /// SaveFileDialog.OverwritePrompt defaults to true, so choosing an existing file asks the
        /// user before ShowDialog returns OK.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestoreFromFlash;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestoreDriveToFactorySettings;
        private System.Windows.Forms.Label labelUnitsHomeStatusActualPosition;
        private System.Windows.Forms.Label labelHomeStatusActualPosition;
        private System.Windows.Forms.TextBox textBoxHomeStatusActualPosition;
        private System.Windows.Forms.CheckBox checkBoxMotorReverse;
        private System.Windows.Forms.Button buttonActuatorOtherNew;
        private System.Windows.Forms.Button buttonStepperMotorNew;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ComboBox comboBoxActuatorFenlenexUnits;
        private System.Windows.Forms.NumericUpDown numericUpDownHomeForcePercent;
        private System.Windows.Forms.Label labelMMForcePercent;
        private System.Windows.Forms.Label labelUnitsHomeForce;
        private System.Windows.Forms.TextBox textBoxActuatorOtherStroke;
        private System.Windows.Forms.TextBox textBoxActuatorOtherRatioRevs;
        private System.Windows.Forms.TextBox textBoxActuatorOtherRatioDistance;
        private System.Windows.Forms.TextBox textBoxStepperLinesPerRev;
        private System.Windows.Forms.TextBox textBoxMaxTorque;
        private System.Windows.Forms.TextBox textBoxStepperContinuousCurrent;
        private System.Windows.Forms.TextBox textBoxStepperMaxRPM;
        private System.Windows.Forms.TextBox textBoxStepperInertia;
        private System.Windows.Forms.TextBox textBoxStepperInductance;
        private System.Windows.Forms.TextBox textBoxStepperResistance;
        private System.Windows.Forms.TextBox textBoxStepperStepAngle;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpACSStepperHardwareInstallationGuide;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpTMISoftwareGuide;
        private System.Windows.Forms.TextBox textBoxStepperMaxHoldingCurrent;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private Dotnetrix.Controls.TabPageEX tabPageOffline;
        private System.Windows.Forms.Label labeltabPageOfflineStatus;
        private Dotnetrix.Controls.TabPageEX tabPageModeSetup;
        private TabControlWithHidableTabs tabControlModeSetup;
        private System.Windows.Forms.TabPage tabPageIndexSetup;
        private System.Windows.Forms.GroupBox groupBoxDigitalInputControlledSequence;
        private CustomControls.UserControlLED pictureBoxModeSetupMS1;
        private CustomControls.UserControlLED userControlLEDStartMotion;
        private CustomControls.UserControlLED pictureBoxModeSetupMS2;
        private System.Windows.Forms.Label labelStartMotionLable;
        private CustomControls.UserControlLED pictureBoxModeSetupMS3;
        private CustomControls.UserControlLED pictureBoxModeSetupMS4;
        private System.Windows.Forms.Label labelModeSetupMS1;
        private System.Windows.Forms.Label labelModeSetupMS4;
        private System.Windows.Forms.Label labelModeSetupMS2;
        private System.Windows.Forms.Label labelModeSetupMS3;
        private System.Windows.Forms.RadioButton radioButtonDigitalInputControlled;
        private System.Windows.Forms.RadioButton radioButtonSoftwareControlled;
        private System.Windows.Forms.CheckBox checkBoxModeSetupMotionManager;
        private System.Windows.Forms.Button buttonModeSetupExecuteMove;
        private System.Windows.Forms.GroupBox groupBoxMoveDefinitions;
        private System.Windows.Forms.Button buttonModeSetupTeach;
        private System.Windows.Forms.Button buttonModeSetupWriteToFlash;
        private System.Windows.Forms.Button buttonModeSetupRowMoveUp;
        private System.Windows.Forms.Button buttonModeSetupRowMoveDown;
        private System.Windows.Forms.Button buttonModeSetupRowPaste;
        private System.Windows.Forms.Button buttonModeSetupRowCut;
        private System.Windows.Forms.Button buttonModeSetupRowCopy;
        private System.Windows.Forms.GroupBox groupBoxSoftwareControlledSequence;
        private System.Windows.Forms.Button buttonAddToSequences;
        /// <summary>
        /// Sixteen sequence text boxes exist: 01 to 15 here, declared in descending order, and
        /// textBoxSequence16 declared further down. The count equals the sixteen moves named in
        /// st_index_16_pos.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSequence15;
        private System.Windows.Forms.TextBox textBoxSequence14;
        private System.Windows.Forms.TextBox textBoxSequence13;
        private System.Windows.Forms.TextBox textBoxSequence12;
        private System.Windows.Forms.TextBox textBoxSequence11;
        private System.Windows.Forms.TextBox textBoxSequence10;
        private System.Windows.Forms.TextBox textBoxSequence09;
        private System.Windows.Forms.TextBox textBoxSequence08;
        private System.Windows.Forms.TextBox textBoxSequence07;
        private System.Windows.Forms.TextBox textBoxSequence06;
        private System.Windows.Forms.TextBox textBoxSequence05;
        private System.Windows.Forms.TextBox textBoxSequence04;
        private System.Windows.Forms.TextBox textBoxSequence03;
        private System.Windows.Forms.TextBox textBoxSequence02;
        private System.Windows.Forms.TextBox textBoxSequence01;
        private System.Windows.Forms.Button buttonResetSequences;
        private System.Windows.Forms.Button buttonModeSetupSequenceNext;
        private System.Windows.Forms.Button buttonModeSetupSequencePause;
        private System.Windows.Forms.Button buttonModeSetupSequenceStop;
        private System.Windows.Forms.CheckBox checkBoxSequencerContinuous;
        private System.Windows.Forms.Button buttonModeSetupSequencePlay;
        private System.Windows.Forms.TabPage tabPageAnalogPosition;
        private System.Windows.Forms.RadioButton radioButtonAnalogMode;
        private System.Windows.Forms.Label labelAnalogInputValueMaxUnits;
        private System.Windows.Forms.Label labelAnalogInputValueMinUnits;
        private System.Windows.Forms.Label labelAnalogPositionDeadbandUnits;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogPositionDeadband;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogValueMax;
        private System.Windows.Forms.Label labelAnalogInputMaxUnits;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBoxAnalogPositionSetupMotionProfile;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogPositionForce;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogAccelDecel;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogVelocity;
        private System.Windows.Forms.Label labelAnalogVelocityUnits;
        private System.Windows.Forms.Label labelVelocity;
        private System.Windows.Forms.Label labelAnalogAccelUnits;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogValueMin;
        private System.Windows.Forms.Label labelAnalogInputMinUnits;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBoxAnalogPositionSetup;
        private System.Windows.Forms.RadioButton radioButtonAnalogPosHardwareControlled;
        private System.Windows.Forms.RadioButton radioButtonAnalogPosSoftwareControlled;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInputValueMin;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInputValueMax;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label labelAnalogModeType;
        private System.Windows.Forms.Label labelAnalogInputUnitsHeading;
        private System.Windows.Forms.GroupBox groupBoxAnalogTestAnalog;
        private System.Windows.Forms.Label labelAnalogOutput;
        /// <summary>
        /// TrackBar.Value is an int between Minimum and Maximum, while NumericUpDown.Value is a
        /// decimal. Carrying a value from one to the other needs a conversion: casting 42.6 to int
        /// gives 42.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarAnalogOutput;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutput;
        private System.Windows.Forms.Label labelUnitsAnalogOutput;
        private System.Windows.Forms.Label labelUnitsModeStatusActual;
        private System.Windows.Forms.Label labelAnalogUnitsOutput;
        private System.Windows.Forms.TextBox textBoxModeStatusActual;
        private System.Windows.Forms.Button buttonAnalogPositionWriteToFlash;
        private System.Windows.Forms.Label labelAnalogInputCalUnitsMax;
        private System.Windows.Forms.Label labelAnalogInputCalUnitsMin;
        private System.Windows.Forms.Label labelAnalogInputCalMax;
        private System.Windows.Forms.Label labelAnalogInputCalMin;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Like trackBarAnalogOutput, this track bar holds only whole numbers. ValueChanged fires
        /// for changes from code and from the user alike, while Scroll fires only when the user
        /// moves the slider.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarAnalogInput;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInput;
        private System.Windows.Forms.Label labelUnitsAnalogInput;
        private System.Windows.Forms.ComboBox comboBoxAnalogIOUnits;
        /// <summary>
        /// Items.IndexOf returns -1 for text that is not in the list. Looking up a string such as
        /// st_index_8_pos finds nothing unless an item with exactly that text was added.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxIndexMoveNumPositions;
        private System.Windows.Forms.Button buttonAnalogPositionCalibrateAnalogIO;
        private System.Windows.Forms.CheckBox checkBoxSimulateAnalogInput;
        /// <summary>
        /// Five update interval buttons are declared, with 100, 75, 50, 25 and 10 in their names.
        /// They exclude each other only if they share one parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonUpdateInterval_100;
        private System.Windows.Forms.RadioButton radioButtonUpdateInterval_75;
        private System.Windows.Forms.RadioButton radioButtonUpdateInterval_50;
        private System.Windows.Forms.RadioButton radioButtonUpdateInterval_25;
        private System.Windows.Forms.Label labelAnalogUpdateRate;
        private System.Windows.Forms.RadioButton radioButtonUpdateInterval_10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// String equality in C# is ordinal and case-sensitive, so matching an item here against
        /// comboBoxPneumaticMode_item_Spring succeeds only for the exact text "Spring".
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPneumaticMode;
        private System.Windows.Forms.RadioButton radioButtonPneumaticMode;
        private System.Windows.Forms.RadioButton radioButtonNetworkControl;
        private System.Windows.Forms.ToolStripButton toolStripButtonEthernet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEthernetConfiguration;
        private System.Windows.Forms.TabPage tabPageModeSetupTopIndex;
        private System.Windows.Forms.TextBox textBoxSequence16;
        private System.Windows.Forms.TabPage tabPageModeSetupEthernet;
        private TabControlWithHidableTabs tabControlModeSetupTop;
        private System.Windows.Forms.GroupBox groupBoxEthernet;
        private System.Windows.Forms.TextBox textBoxEthernetPosition;
        private System.Windows.Forms.TextBox textBoxEthernetVelocity;
        private System.Windows.Forms.TextBox textBoxEthernetAccel;
        private System.Windows.Forms.TextBox textBoxEthernetDecel;
        private System.Windows.Forms.TextBox textBoxEthernetForce;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBoxEthernetIPIndex;
        private System.Windows.Forms.TextBox textBoxEthernetMoveType;
        private System.Windows.Forms.Label labelMoveType;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBoxEthernetLabel;
        private System.Windows.Forms.Label label34;
        /// <summary>
        /// A DataGridViewComboBoxColumn accepts only cell values found in its item list. Any other
        /// value makes the grid raise its DataError event when the cell is formatted or shown.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumnMoveType;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpACSEtherNetIPManual;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpACSModbusTCPManual;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAbout;
        private System.Windows.Forms.Label labelModbusRTUBaud;
        private System.Windows.Forms.Label labelModbusRTUDeviceIDOrIPAddr;
        /// <summary>
        /// Value is a decimal even when shown without decimal places. Turning it into an integer
        /// identifier needs a cast, and the limits of Minimum and Maximum still apply before that.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownModbusRTUDeviceId;
        private System.Windows.Forms.ComboBox comboBoxModbusRTUBaud;
        private System.Windows.Forms.RichTextBox richTextBoxNetworkAddress;
        private System.Windows.Forms.Label labelOfflineNetworkType;
        private System.Windows.Forms.ComboBox comboBoxOfflineDriveModel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvancedDiagnostics;
        private System.Windows.Forms.ToolStripMenuItem ethernetMIBCountersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem upgradeACSFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFault;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSoftwareLimitLED;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFaultLED;
        /// <summary>
        /// Two encoder check boxes are declared, this one and checkBoxStepperEncoder, against the
        /// single motorHasEncoder_ field.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxServoEncoder;
        private System.Windows.Forms.TextBox textBoxServoMotorKe;
        private System.Windows.Forms.TextBox textBoxServoMotorKt;
        private System.Windows.Forms.TextBox textBoxServoMotorResistance;
        private System.Windows.Forms.TextBox textBoxServoMotorInductance;
        private System.Windows.Forms.TextBox textBoxServoMotorInertia;
        private System.Windows.Forms.TextBox textBoxServoMotorMaxRPM;
        private System.Windows.Forms.TextBox textBoxServoMotorContinuousCurrent;
        private System.Windows.Forms.TextBox textBoxServoMotorPeakCurrent;
        private System.Windows.Forms.TextBox textBoxServoEncoderLinesPerRev;
        private System.Windows.Forms.TextBox textBoxServoMotorNumberOfPoles;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox checkboxServoMotorReverse;
        private System.Windows.Forms.TextBox textBoxServoMotorPeakTorque;
        private System.Windows.Forms.TextBox textBoxServoMotorContinuousTorque;
        private System.Windows.Forms.Label labelUnitsServoPeakTorque;
        private System.Windows.Forms.Label labelUnitsServoContinuousTorque;
        private System.Windows.Forms.Label labelServoMotorContinuousTorque;
        private System.Windows.Forms.Label labelServoMotorPeakTorque;
        /// <summary>
        /// Two monitor-only check boxes are declared, this one and checkBoxMonitorOnlyEthernet,
        /// against the single monitorOnlyMode field.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMonitorOnly;
        private Dotnetrix.Controls.TabPageEX tabPageEthernet;
        private System.Windows.Forms.Label labelIPAddress;
        private IPAddressControlLib.IPAddressControl ipAddressControlIPAddress;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBoxBusVoltage;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSoftScope;
        /// <summary>
        /// The column constants above index this grid.
        /// </summary>
        private IxbeVik.Controls.CustomDataGridView dataGridViewModeSetupPositions;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemInstallACSDrivers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorGuides;
        private System.Windows.Forms.ToolStripButton toolStripButtonSoftwareOscilloscope;
        private System.Windows.Forms.TextBox textBoxServoEncoderOffset;
        private System.Windows.Forms.Label labelUnitsServoEncoderOffset;
        private System.Windows.Forms.ToolStripMenuItem refreshCurrentSettingsFromDriveRAMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedNetworkCountersToolStripMenuItem;
        private System.Windows.Forms.Label label46;
        /// <summary>
        /// With the default DropDown style a combo box also accepts typed text. Only DropDownList
        /// limits entries to the list, so a typed delay value may still need parsing and range
        /// checks.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSequencerDelay;
        /// <summary>
        /// Also a Windows Forms timer, so its Tick runs on the UI thread like pollTimer_.
        /// </summary>
        private System.Windows.Forms.Timer timerMoveDelay;
        private System.Windows.Forms.GroupBox groupBoxDigitalInputControl;
        /// <summary>
        /// Clicking the arrows changes Value by Increment, which defaults to 1, and stops at
        /// Minimum or Maximum instead of wrapping around.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownDigitalDebouncing;
        private System.Windows.Forms.Label labelDIDebouncing;
        private System.Windows.Forms.Label labelUnitsDigitalDebouncing;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ToolStripMenuItem audibleFaultAlarmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationsCountersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetFormLocationsToolStripMenuItem;
        private System.Windows.Forms.Label labelHasEncoderInformation;
        /// <summary>
        /// Each SplitContainer has its own Panel1 and Panel2. splitContainerDriveInfo2 is a second,
        /// separate container, and its splitter moves independently of this one.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainerDriveInfo;
        private System.Windows.Forms.SplitContainer splitContainerDriveInfo2;
        private System.Windows.Forms.Label labelServoMotorTotalInchesPerRev;
        private System.Windows.Forms.TextBox textBoxServoMotorTotalInchesPerRev;
        private System.Windows.Forms.Label labelUnitsServoMotorTotalInchesPerRev;
        private System.Windows.Forms.Label labelServoMotorGearReduction;
        private System.Windows.Forms.TextBox textBoxServoMotorGearReduction;
        private System.Windows.Forms.Button buttonServoMotorNew;
        private System.Windows.Forms.Button buttonServoMotorDelete;
        private System.Windows.Forms.Button buttonServoMotorEdit;
        private System.Windows.Forms.ToolStripMenuItem aCSServoHardwareInstallationGuideToolStripMenuItem;
        private System.Windows.Forms.Button buttonModeSetupMoveProfile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEmailProblemReport;
        private System.Windows.Forms.Label labelEditErrorActuator;
        private System.Windows.Forms.Label LabelEditErrorMotor;
        private System.Windows.Forms.Button buttonActuatorOtherNewFromFenlenex;
        private System.Windows.Forms.Button buttonOtherActuatorCopy;
        private System.Windows.Forms.ToolStripMenuItem otherMotorAndActuatorCatalogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importOtherMotorActuatorCatalogToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.Button buttonServoMotorCopy;
        private System.Windows.Forms.Button buttonStepperMotorCopy;
        /// <summary>
        /// Eleven ControlNumericConfig fields are declared: ten in this block and
        /// controlNumericConfigVelocityError further down.
        /// </summary>
        private ControlNumericConfig controlNumericConfigPositionError;
        private ControlNumericConfig controlNumericConfigMaxAccelDecel;
        private ControlNumericConfig controlNumericConfigMaxVel;
        private ControlNumericConfig controlNumericConfigInPosition;
        private ControlNumericConfig controlNumericConfigSettleTime;
        private ControlNumericConfig controlNumericConfigForceSettleTime;
        private ControlNumericConfig controlNumericConfigPeakCurDuration;
        private ControlNumericConfig controlNumericConfigContCurrentMax;
        private ControlNumericConfig controlNumericConfigPeakCurMax;
        private ControlNumericConfig controlNumericConfigHoldingCurrent;
        /// <summary>
        /// Four ControlNumericScrollLimitConfig fields follow, for the positive and negative
        /// software limits and zones.
        /// </summary>
        private ControlNumericScrollLimitConfig controlNumericScrollLimitConfigPosSoftwareLimit;
        private ControlNumericScrollLimitConfig controlNumericScrollLimitConfigNegZone;
        private ControlNumericScrollLimitConfig controlNumericScrollLimitConfigPosZone;
        private ControlNumericScrollLimitConfig controlNumericScrollLimitConfigNegSoftwareLimit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSessionRestore;
        private System.Windows.Forms.GroupBox groupBoxBrakeConfig;
        private ControlBrakeSettings controlBrakeSettingsUser;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem tabHelpToolStripMenuItem;
        /// <summary>
        /// Two brake check boxes exist, this one and checkBoxStepperHasBrake. Each keeps its own
        /// Checked value, so setting one leaves the other unchanged.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxServoHasBrake;
        /// <summary>
        /// Only the label column uses this custom column type. The other five text columns, from
        /// distance to force percent, are plain DataGridViewTextBoxColumn.
        /// </summary>
        private DataGridViewUpperCaseTextBoxColumn dataGridViewTextBoxColumnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnDistance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnVelocity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnAccel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnDecel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnForcePercent;
        private System.Windows.Forms.Label labelStepperMotorTotalInchesPerRev;
        private System.Windows.Forms.TextBox textBoxStepperMotorTotalInchesPerRev;
        private System.Windows.Forms.Label labelUnitsStepperMotorTotalInchesPerRev;
        private System.Windows.Forms.Label labelStepperMotorGearReduction;
        private System.Windows.Forms.TextBox textBoxStepperMotorGearReduction;
        private System.Windows.Forms.CheckBox checkBoxStepperHasBrake;
        private System.Windows.Forms.TextBox textBoxStepperMotorMicrostepMode;
        private System.Windows.Forms.Label labelStepperMicrostepMode;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBoxServoEncoderIdxGateCfg;
        private System.Windows.Forms.CheckBox checkBoxActuatorOtherRotary;
        private ControlNumericConfig controlNumericConfigVelocityError;
        private System.Windows.Forms.ComboBox comboBoxAnalogIOMode;
        /// <summary>
        /// Three actuator radio buttons are declared: Other, Fenlenex and Rotary. They exclude each
        /// other only if they share one parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonActuatorRotary;
        private System.Windows.Forms.TabPage tabPageActuatorModelRotary;
        private System.Windows.Forms.GroupBox GroupBoxRotaryActuator;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBoxActuatorRotaryMotorMount;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox comboBoxActuatorRotaryMotorOption;
        private System.Windows.Forms.ComboBox comboBoxActuatorRotaryModel;
        /// <summary>
        /// Held apart from checkBoxMonitorOnly, so each one keeps its own Checked value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMonitorOnlyEthernet;
        private System.Windows.Forms.Button buttonScanEthernet;
        private System.Windows.Forms.ToolStripMenuItem indexerConfigToolStripMenuItem;
        private System.Windows.Forms.Panel panelMoveDefTableControls;
        private System.Windows.Forms.Panel panelModeSetupTools;
        private System.Windows.Forms.Button buttonLaunchIndexer;
        private System.Windows.Forms.Panel panelReflectedInertiaActuatorTab;
        private System.Windows.Forms.NumericUpDown numericUpDownInertiaActuatorTab;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label labelCmdReg;
        private System.Windows.Forms.TextBox textBoxCmdReg;
        private System.Windows.Forms.Label labelIO_IsNotConfiguredReason;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panelRotaryMotorOption;
        private System.Windows.Forms.Panel panelRotaryMotorMount;
        private System.Windows.Forms.Panel panelRotaryModel;
        private System.Windows.Forms.Label labelFaultsConfigured;
        private System.Windows.Forms.Label LabelEthConWarning;
        private System.Windows.Forms.CheckBox checkBoxIndexerOnPowerup;
        private System.Windows.Forms.Label labelRotaryRecommendation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemACSIHardwareInstallationGuide;
        private System.Windows.Forms.Label labelModeConfigured;
        private System.Windows.Forms.ToolStripMenuItem testPointsToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxIOCommands;
        private System.Windows.Forms.Button buttonDefaultIOSettings;
        private System.Windows.Forms.CheckBox checkBoxUpdatePneumMove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem resetDriveToolStripMenuItem;
        private System.Windows.Forms.Label labelSevoHallOffset;
        private System.Windows.Forms.TextBox textBoxServoEncoderHallOffset;
        private System.Windows.Forms.Label labelUnitsServoEncoderHallOffset;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpACSProfinetManual;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNetworkAssemblyRemap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpACSEtherCATManual;
        /// <summary>
        /// This box is separate from checkBoxAutoHome, so the two settings are read and set
        /// independently of each other.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoHomeOnEnable;

        #endregion
	}
}
