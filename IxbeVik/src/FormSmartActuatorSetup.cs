/*
 * Runs the main setup form. The constructor loads a session file, or builds a default assembly and
 * writes it out, then keeps the drive assembly in theDrive_, starts the poll timer and fills the
 * controls from the assembly's setup. The update methods copy model values into controls,
 * converting units and setting each NumericUpDown's range before its value so the assignment stays
 * in range. Session files are plain text with a [begin] marker and one comma-joined data line;
 * WriteSessionDataFile writes them and ReadSessionDataFile reads them back. The five flash
 * handlers call FlashOperations, and theDrive_, which every method shares, is replaced whole when
 * a file is opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dotnetrix.Controls;
using Fenlenex.Model1;
using Fenlenex.Units;

namespace IxbeVik
{
    /// <summary>
    /// Main form and testbed for examples in IxbeVik Software Guide.
    /// </summary>
    public partial class FormSmartActuatorSetup : Form
    {

        /// <summary>
        /// When this name, once trimmed, is not blank and names a file inside TMI_Path, the
        /// constructor reads that file as the session instead of DriveSetup.sdf, and it becomes
        /// CurrentFilePathname.
        /// </summary>
        private const string defaultSessionFilename = "";

        /// <summary>
        /// Each of these two names goes between the help DocumentDirectory plus a backslash and the
        /// extension .HTM. The result is the path that HtmlHelper.ShowHelp opens from the matching
        /// Help menu item.
        /// </summary>
        private const string ACSHardwareInstallationGuide = "3604-4173";
        private const string TMISoftwareGuide = "3600-4167";

        private const int tabIndexDrive = 0;
        private const int tabIndexActuator = 1;
        private const int tabIndexMotor = 2;
        private const int tabIndexModeSelect = 3;
        private const int tabIndexIO = 4;
        private const int tabIndexFault = 5;
        private const int tabIndexSafetyLimits = 6;
        private const int tabIndexHome = 7;
        private const int tabIndexModeSetup = 8;

        /// <summary>
        /// Text of the first entry that updateMotorSelectControls puts in both the stepper and the
        /// servo model lists, ahead of any file names or helper entries. Index 0 of either list is
        /// therefore always this entry.
        /// </summary>
        private const string FenlenexActuatorOtherMotorString = "Other Motor";

        /// <summary>
        /// Column positions in dataGridViewModeSetupPositions. updateModeSetup casts the column at
        /// the label index to DataGridViewUpperCaseTextBoxColumn and the columns at the position,
        /// velocity, accel, decel and force indexes to DataGridViewUnitsEditableWithText. These
        /// numbers must follow the grid's real column order, or those casts throw
        /// InvalidCastException.
        /// </summary>
        private const int dataGridViewModeSetupPositionsColumnLabel = 0;
        private const int dataGridViewModeSetupPositionsColumnMoveType = 1;
        private const int dataGridViewModeSetupPositionsColumnPosition = 2;
        private const int dataGridViewModeSetupPositionsColumnVelocity = 3;
        private const int dataGridViewModeSetupPositionsColumnAccel = 4;
        private const int dataGridViewModeSetupPositionsColumnDecel = 5;
        private const int dataGridViewModeSetupPositionsColumnForce = 6;


        /// <summary>
        /// IxbeVik drive object.
        /// Encapsulates Tolomaitc & ACS mappings to make developing your custom interface easier.
        /// Alternatively, you could consider directly calling ACS functions with their API or ASCII commands.
        /// </summary>
        Fenlenex.Model1.DriveActuatorMotorAssembly theDrive_ = null;

        /// <summary>
        /// Are we shutting down?  Used in teardown, and the polling loop.
        /// </summary>
        private bool _shuttingDown = false;

        #region Sub Forms
        /// <summary>
        /// Emergency Stop
        /// </summary>
        FormEmergencyStop _formEmergencyStop;

        /// <summary>
        /// MotionManager
        /// </summary>
        FormMotionManager _formMotionManager;


        /// <summary>
        /// Tool to convert data to COUNTS or USERUNITS.
        /// </summary>
        FormUserUnits _formUserUnits;

        /// <summary>
        /// Tool to monitor Digital IO.
        /// </summary>
        FormDigitalIO _formMonitorDigitalIO;

        /// <summary>
        /// To monitor theDrive.IO.Input.Analog[].Volts
        /// </summary>
        FormMonitorAnalogIO _formMonitorAnalogIO;

        /// <summary>
        /// To monitor theDrive.Status.Status.Data
        /// </summary>
        FormMonitorStatus _formMonitorStatus;

        /// <summary>
        /// Tuning filter form
        /// </summary>
        FormTuningFilter _formTuningFilter;


        /// <summary>
        /// The About dialog is created on first use in toolStripMenuItemHelpAbout_Click and is
        /// created again only after it has been disposed.
        /// </summary>
        FormAbout _formAbout;

        #endregion

        /// <summary>
        /// Bool to show if min or max of theDrive.Motor.Motion.Limit is currently being updated
        /// </summary>
        private bool _numericUpDownMinMaxUpdateInProgress = false;

        /// <summary>
        /// Bool to show if initialization of Motion Limits is in progress
        /// </summary>
        private bool _MotionLimitInitInProgress = false;

        /// <summary>
        /// Timer for polling device
        /// </summary>
        private System.Windows.Forms.Timer pollTimer_;

        /// <summary>
        /// Default values, only supported in .net 2.0 and above.
        /// </summary>
        private readonly IxbeVik.Properties.Settings defaultSettings_ = new IxbeVik.Properties.Settings();

        /// <summary>
        /// Working session path. The constructor sets it, File Open and a successful Save As
        /// replace it, and plain Save writes to it. The constructor and Save As also show it in the
        /// status strip.
        /// </summary>
        private string CurrentFilePathname;

        /// <summary>
        /// Small bit of code to minimize keystrokes.
        /// </summary>
        private Fenlenex.Model1.DriveActuatorMotorAssembly drive_
        {
            // Returns the field itself, so once File Open replaces theDrive_, every later read of
            // drive_ sees the new assembly and there is no second reference to keep in step.
            get { return (theDrive_); }
        }

        private decimal PreviousMaximumVelocitySIUnits = decimal.MaxValue;

        private bool _isOffline = false;
        private bool _driveConnected = false;
        /// <summary>
        /// The constructor sets this to false just before it calls start_polling.
        /// </summary>
        private bool pollTimerRecoveringFromError = false;




        /// <summary>
        /// Guard that only updateConfigurableIOControls reads and writes. It is true while that
        /// method fills controls, so the change events it raises cannot start a second pass over
        /// the same controls.
        /// </summary>
        bool updateConfigurableIOControlsInProgress = false;

        ModeSetupRecord _modeSetupClipboard = new ModeSetupRecord();

        static Comparison<System.IO.FileInfo> c;

        #region Designer fields
        /// <summary>
        /// Every control field in this region is created by InitializeComponent, which the
        /// constructor calls before any other code touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPageEX tabPageDrive;
        private TabPageEX tabPageActuator;
        private TabPageEX tabPageMotor;
        private TabPageEX tabPageHome;
        private TabPageEX tabPageSafetyLimits;
        private TabPageEX tabPageMode;
        private TabPageEX tabPageIO;
        private ComboBox comboBoxStepperMotorModel;
        private Label labelModel;
        private GroupBox groupBoxOperatingMode;
        private RadioButton radioButtonIndexMove;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;
        private PictureBox pictureBoxDriveModel;
        private TabPageEX tabPageFault;
        private ComboBox comboBoxHomeMethod;
        private Label label78;
        private NumericUpDown numericUpDownHomeVelocityToHome;
        private Label labelHomeVelocityToHome;
        private Label labelUnitsHomeAccel;
        private Label labelHomeVToOffset;
        private Label labelUnitsHomeVToOffset;
        private NumericUpDown numericUpDownHomeVelocityToOffset;
        private Label labelUnitsHomeVelocityToHome;
        private Label labelHomeAccel;
        private NumericUpDown numericUpDownHomeAccel;
        private Button buttonHome;
        private GroupBox groupBoxHomeDirection;
        private RadioButton radioButtonHomeDirNegative;
        private RadioButton radioButtonHomeDirPositive;
        private GroupBox groupBoxMonitorFaults;
        private ComboBox comboBoxFaultFeedbackError;
        private ComboBox comboBoxFaultOverCurrent;
        private ComboBox comboBoxFaultPositionError;
        private CheckBox checkBoxFaultUnderVoltage;
        private CheckBox checkBoxFaultOverVoltage;
        private CheckBox checkBoxFaultDriveOverTemp;
        private CheckBox checkBoxFaultMotorOverTemp;
        private CheckBox checkBoxFaultFeedbackError;
        private CheckBox checkBoxFaultOverCurrent;
        private CheckBox checkBoxFaultPositionError;
        private GroupBox groupBox3;
        private ComboBox comboBoxInput8;
        private Label label56;
        private ComboBox comboBoxInput7;
        private Label label57;
        private ComboBox comboBoxInput6;
        private Label label58;
        private ComboBox comboBoxInput5;
        private Label label59;
        private ComboBox comboBoxInput4;
        private Label label54;
        private ComboBox comboBoxInput3;
        private Label label55;
        private ComboBox comboBoxInput2;
        private Label label53;
        private ComboBox comboBoxInput1;
        private Label label52;
        private GroupBox groupBox4;
        private ComboBox comboBoxOutput4;
        private Label label64;
        private ComboBox comboBoxOutput3;
        private Label label65;
        private ComboBox comboBoxOutput2;
        private Label label66;
        private ComboBox comboBoxOutput1;
        private Label label67;
        private GroupBox groupBox7;
        private RichTextBox richTextBoxDriveInfo;
        private Button buttonDriveConnect;
        private ComboBox comboBoxRS232Baud;
        private Label label11;
        private ComboBox comboBoxRS232Port;
        private Label label10;
        private TabControlEX tabControlCommunication;
        private TabPageEX tabPageRS232;
        private TabControlWithHidableTabs tabControlActuatorModel;
        private TabPage tabPageActuatorModelCustom;
        private TabControlWithHidableTabs tabControlMotorSetup;
        private TabPage tabPageStepperSetup;
        private Label labelUnitsStepperContinuousCurrent;
        private Label labelUnitsStepperInertia;
        private Label labelUnitsStepperInductance;
        private Label label28;
        private Label labelUnitsStepperResistance;
        private Label label32;
        private Label label31;
        private Label label29;
        private Label label30;
        private TabPage tabPageServoSetup;
        private Label labelUnitsServoPeakTorque;
        private Label labelUnitsServoContinuousTorque;
        private Label labelUnitsServoMaxRPM;
        private Label labelUnitsServoInertia;
        private Label labelUnitsServoInductance;
        private Label labelUnitsServoResistance;
        private Label labelUnitsServoKt;
        private Label labelUnitsServoKe;
        private NumericUpDown numericUpDownServoPeakTorque;
        private Label label27;
        private NumericUpDown numericUpDownServoContinuousTorque;
        private Label label26;
        private NumericUpDown numericUpDownServoMaxRPM;
        private Label label25;
        private NumericUpDown numericUpDownServoInertia;
        private Label label24;
        private NumericUpDown numericUpDownServoInductance;
        private Label label23;
        private NumericUpDown numericUpDownServoResistance;
        private Label label22;
        private NumericUpDown numericUpDownServoKt;
        private NumericUpDown numericUpDownServoKe;
        private Label label21;
        private Label label20;
        private TextBox textBoxDriveName;
        private Label label16;
        private Label labelUnitsStepperCountsPerRev;
        private Label labelUnitsStepperLinesPerRev;
        private CheckBox checkBoxStepperEncoder;
        private Label label79;
        private Label labelUnitsServoCountsPerRev;
        private Label labelUnitsServoLinesPerRev;
        private NumericUpDown numericUpDownServoLinesPerRev;
        private GroupBox groupBoxHomeAdditionalSettings;
        private Label labelHomeOffset;
        private Label labelUnitsHomeOffset;
        private NumericUpDown numericUpDownHomeOffset;
        private GroupBox groupBoxHomeMotionProfile;
        private GroupBox groupBox9;
        private ToolStripExtensions.MenuStripEx menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemFileOpen;
        private ToolStripMenuItem toolStripMenuItemFileSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem readFromDriveToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemWriteToDriveFlash;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemHelpAbout;
        private TextBox textBoxStepperCountsPerRev;
        private TextBox textBoxServoCountsPerRev;
        /// <summary>
        /// The constructor sets its tray text to the program name and the name of the session file.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ToolStripMenuItem userUnitsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemDigitalIO;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripExtensions.ToolStripEx toolStrip1;
        private ToolStripButton toolStripButtonFileOpen;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonDriveFlashWrite;
        private ToolStripMenuItem toolStripMenuItemFileSaveAs;
        private ToolStripMenuItem toolStripMenuItemDriveStatus;
        /// <summary>
        /// File Open uses this dialog with the session file filter, and the dialog starts in the
        /// process's current directory.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem ToolStripMenuItemFaultHistory;
        private ToolStripSeparator toolStripSeparator5;
        private Label labelMotionPositionErrorDistance;
        private Label labelUnitsMotionInPositionSettleTime;
        private NumericUpDown numericUpDownMotionInPositionSettleTime;
        private Label labelMotionInPositionSettleTime;
        private Label labelUnitsMotionInPositionDistance;
        private Label labelUnitsMotionPositionErrorDistance;
        private NumericUpDown numericUpDownMotionInPositionDistance;
        private Label labelMotionInPositionDistance;
        private NumericUpDown numericUpDownMotionPositionErrorDistance;
        private Label labelUnitsStepperMaxRPM;
        private Label label91;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem motionManagerToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemAnalogIO;
        private ImageList imageList1;
        private TabControlEX tabControlSmartActuator;
        private ToolStripMenuItem tuningFilterToolStripMenuItem;
        private GroupBox groupBox10;
        private ToolStripMenuItem emergencyStopButtonToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private GroupBox groupBoxStepperSettings;
        private GroupBox groupBox12;
        private CheckBox checkBoxAutoHome;
        private ToolStripButton toolStripButtonConnectDisconnect;
        private ToolStripButton toolStripButtonEStop;
        private ToolStripButton toolStripButtonHome;
        private ToolStripSeparator toolStripSeparator8;
        private Label label83;
        private Label labelUnitsStepperStepCount;
        private Label labelUnitsStepperStepAngle;
        private TextBox textBoxStepperStepCount;
        private ToolStripButton toolStripButtonFileSave;
        private ToolStripButton toolStripButtonDriveRestoreFromFlash;
        private ContextMenuStrip contextMenuStripModeSetupPositions;
        private ToolStripMenuItem toolStripMenuItemMoveUp;
        private ToolStripMenuItem toolStripMenuItemMoveDown;
        private ToolStripMenuItem toolStripMenuItemCut;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripMenuItem toolStripMenuItemExecuteMove;
        private GroupBox groupBox13;
        private NumericUpDown numericUpDownMotionOvercurrent;
        private Label labelMotionOvercurrent;
        private Label labelMotionCurrentLimit;
        private NumericUpDown numericUpDownMotionCurrentLimit;
        private Label labelUnitsMotionOvercurrent;
        private Label labelUnitsMotionCurrentLimit;
        private GroupBox groupBox14;
        private NumericUpDown numericUpDownMotionMaxVel;
        private Label labelMotionMaxVel;
        private Label labelUnitsMotionMaxAccelDecel;
        private Label labelMotionMaxAccelDecel;
        private Label labelUnitsMotionMaxVel;
        private NumericUpDown numericUpDownMotionMaxAccelDecel;
        private GroupBox groupBox17;
        private GroupBox groupBoxMotionInPositionCriteria;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButtonMotionManager;
        private ToolStripButton toolStripButtonTuningFilter;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButtonDriveStatus;
        private ToolStripButton toolStripButtonDigitalIO;
        private ToolStripButton toolStripButtonAnalogIO;
        private ToolStripButton toolStripButtonFaultHistory;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButtonUserUnits;
        private ComboBox comboBoxLimitSwitchNegative;
        private CheckBox checkBoxLimitSwitchNegative;
        private ComboBox comboBoxLimitSwitchPositive;
        private CheckBox checkBoxLimitSwitchPositive;
        private ComboBox comboBoxUnderVoltage;
        private ComboBox comboBoxOverVoltage;
        private ComboBox comboBoxDriveOverTemp;
        private ComboBox comboBoxMotorOverTemp;
        private Label label95;
        private Label labelUnitsDownMaxTorque;
        private GroupBox groupBoxMonitorSafety;
        private Button buttonFaultRestoreDefaults;
        private TabPage tabPageActuatorModelFenlenex;
        private GroupBox groupBox5;
        private Label label101;
        private Label label100;
        private Label label99;
        private Label labelActuatorFenlenexStrokeUnits;
        private Label label97;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private ComboBox comboBoxActuatorFenlenexMotorOption;
        private ComboBox comboBoxActuatorFenlenexModel;
        private PictureBox pictureBoxActuatorFenlenex;
        private NumericUpDown numericUpDownActuatorFenlenexStroke;
        private ComboBox comboBoxActuatorFenlenexSize;
        private ComboBox comboBoxActuatorFenlenexScrewNut;
        private RadioButton radioButtonActuatorOther;
        private RadioButton radioButtonActuatorFenlenex;
        private ComboBox comboBoxActuatorFenlenexMotorMount;
        private Label label1;
        private Panel panel6;
        /// <summary>
        /// updateModeSetup binds this. After File Open replaces theDrive_, updateAll calls
        /// updateModeSetup again, so the binding follows the new assembly's mode setup data and not
        /// the old one.
        /// </summary>
        private BindingSource modeSetupRecordBindingSource;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripStatusLabel toolStripStatusLabelConnectionStatus;
        private Label labelUnitsOtherRatioRevs;
        private Label labelUnitsOtherRatioDistance;
        private Panel panel7;
        private Label labelUnitsOtherStroke;
        private Label label2;
        private Label label3;
        private TextBox textBoxActuatorOtherRatio;
        private Label labelUnitsOtherRatio;
        private Label label4;
        /// <summary>
        /// Shows the words Working File followed by the path. The constructor sets it, and so does
        /// Save As after a successful write.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabelCurrentFilename;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItemAddToTest;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ContextMenuStrip contextMenuStripEmpty;
        private GroupBox groupBoxMMControls;
        private UserControlLED pictureBoxHomeStatusHomed;
        private Label label7;
        private UserControlLED pictureBoxHomeStatusEnabled;
        private Label labelEnabled;
        private ToolStripStatusLabel toolStripStatusLabelUserUnits;
        private TextBox textBoxStepperMotorDescription;
        private Label labelMotorDescription;
        private TextBox textBoxServoDescription;
        private Label label6;
        private Label labelMotionHoldingCurrent;
        private NumericUpDown numericUpDownMotionHoldingCurrent;
        private Label labelUnitsMotionHoldingCurrent;
        /// <summary>
        /// The check box shows Input15Active. The combo box below holds the fixed list of input
        /// type names that the constructor fills, and updateConfigurableIOControls selects from it.
        /// </summary>
        private CheckBox checkBoxEStop;
        private ComboBox comboBoxEStop;
        private GroupBox groupBoxSafetyLimits;
        private TrackBar trackBarMotionSoftwareLimPos;
        private TrackBar trackBarMotionSoftwareLimNeg;
        private NumericUpDown numericUpDownMotionSoftwareLimPos;
        private NumericUpDown numericUpDownMotionSoftwareLimNeg;
        private TrackBar trackBarMotionZoneMax;
        private Label labelMotionZoneMax;
        private TrackBar trackBarMotionZoneMin;
        private Label labelMotionZoneMin;
        private Label labelUnitsMotionSWLimNeg;
        private NumericUpDown numericUpDownMotionZoneMax;
        private Label labelUnitsMotionZoneMin;
        private NumericUpDown numericUpDownMotionZoneMin;
        private Label labelUnitsMotionZoneMax;
        private Label labelUnitsMotionSoftwareLimPos;
        private Button buttonActuatorOtherDelete;
        private Button buttonActuatorOtherEdit;
        private TextBox textBoxActuatorOtherDescription;
        private Label labellabelOtherActuatorDescription;
        private Label labelOtherActuatorModel;
        private ComboBox comboBoxActuatorOtherModel;
        private RadioButton radioButtonMotorStepper3rdParty;
        private RadioButton radioButtonMotorFenlenex;
        private Button buttonStepperMotorDelete;
        private Button buttonStepperMotorEdit;
        private ComboBox comboBoxServoMotorModel;
        private Label label8;
        private Button buttonServoMotorDelete;
        private Button buttonServoMotorSave;
        private CheckBox checkBoxMotionEndpointCorrection;
        /// <summary>
        /// updateActualPositionFields sets both its text and its colour: the word Current plus the
        /// position, in a colour chosen by whether the motor is disabled.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabelCurrentPosition;
        private SaveFileDialog saveFileDialog1;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolStripMenuItemRestoreFromFlash;
        private ToolStripMenuItem toolStripMenuItemRestoreDriveToFactorySettings;
        private Label labelUnitsHomeStatusActualPosition;
        private Label labelHomeStatusActualPosition;
        private TextBox textBoxHomeStatusActualPosition;
        private Label labelMotionSoftwareLimNeg;
        private Label labelMotionSoftwareLimPos;
        private CheckBox checkBoxMotorReverse;
        private Button buttonActuatorOtherNew;
        private Button buttonStepperMotorNew;
        private Label label5;
        private Panel panel8;
        private ComboBox comboBoxActuatorFenlenexUnits;
        private NumericUpDown numericUpDownHomeForcePercent;
        private Label labelMMForcePercent;
        private Label labelUnitsHomeForce;
        private TextBox textBoxActuatorOtherStroke;
        private TextBox textBoxActuatorOtherRatioRevs;
        private TextBox textBoxActuatorOtherRatioDistance;
        private TextBox textBoxStepperLinesPerRev;
        private TextBox textBoxMaxTorque;
        private TextBox textBoxStepperContinuousCurrent;
        private TextBox textBoxStepperMaxRPM;
        private TextBox textBoxStepperInertia;
        private TextBox textBoxStepperInductance;
        private TextBox textBoxStepperResistance;
        private TextBox textBoxStepperStepAngle;
        private Panel panel10;
        private Panel panel9;
        private ToolStripMenuItem toolStripMenuItemHelpACSHardwareInstallationGuide;
        private ToolStripMenuItem toolStripMenuItemHelpTMISoftwareGuide;
        private TextBox textBoxStepperMaxHoldingCurrent;
        private Label label9;
        private Label label12;
        private TabPageEX tabPageOffline;
        private Label labeltabPageOfflineStatus;
        private TabPageEX tabPageModeSetup;
        private TabControlWithHidableTabs tabControlModeSetup;
        private TabPage tabPageIndexSetup;
        private GroupBox groupBoxDigitalInputControlledSequence;
        private UserControlLED pictureBoxModeSetupMS1;
        private UserControlLED userControlLEDStartMotion;
        private UserControlLED pictureBoxModeSetupMS2;
        private Label labelStartMotionLable;
        private UserControlLED pictureBoxModeSetupMS3;
        private UserControlLED pictureBoxModeSetupMS4;
        private Label labelModeSetupMS1;
        private Label labelModeSetupMS4;
        private Label labelModeSetupMS2;
        private Label labelModeSetupMS3;
        private RadioButton radioButtonDigitalInputControlled;
        private RadioButton radioButtonSoftwareControlled;
        private CheckBox checkBoxModeSetupMotionManager;
        private Button buttonModeSetupExecuteMove;
        private GroupBox groupBoxMoveDefinitions;
        private Button buttonModeSetupTeach;
        private Button buttonModeSetupWriteToFlash;
        private Button buttonModeSetupRowMoveUp;
        /// <summary>
        /// Its columns are reached through the dataGridViewModeSetupPositionsColumn constants
        /// declared above, and its data comes through modeSetupRecordBindingSource.
        /// </summary>
        private DataGridView dataGridViewModeSetupPositions;
        private Button buttonModeSetupRowMoveDown;
        private Button buttonModeSetupRowPaste;
        private Button buttonModeSetupRowCut;
        private Button buttonModeSetupRowCopy;
        private GroupBox groupBoxSoftwareControlledSequence;
        private TextBox textBoxSequence16;
        private Button buttonAddToSequences;
        private TextBox textBoxSequence15;
        private TextBox textBoxSequence14;
        private TextBox textBoxSequence13;
        private TextBox textBoxSequence12;
        private TextBox textBoxSequence11;
        private TextBox textBoxSequence10;
        private TextBox textBoxSequence09;
        private TextBox textBoxSequence08;
        private TextBox textBoxSequence07;
        private TextBox textBoxSequence06;
        private TextBox textBoxSequence05;
        private TextBox textBoxSequence04;
        private TextBox textBoxSequence03;
        private TextBox textBoxSequence02;
        private TextBox textBoxSequence01;
        private Button buttonResetSequences;
        private Button buttonModeSetupSequenceNext;
        private Button buttonModeSetupSequencePause;
        private Button buttonModeSetupSequenceStop;
        private CheckBox checkBoxSequencerContinuous;
        private Button buttonModeSetupSequencePlay;
        private TabPage tabPageAnalogPosition;
        private RadioButton radioButtonAnalogPosition;
        private Label labelAnalogInputValueMaxUnits;
        private Label labelAnalogInputValueMinUnits;
        private Label labelAnalogPositionDeadbandUnits;
        private Label label41;
        private NumericUpDown numericUpDownAnalogPositionDeadband;
        private NumericUpDown numericUpDownAnalogPositionValueMax;
        private Label labelAnalogInputMaxUnits;
        private Label label36;
        private GroupBox groupBoxAnalogPositionSetupMotionProfile;
        private NumericUpDown numericUpDownAnalogPositionForce;
        private Label label19;
        private Label label33;
        private NumericUpDown numericUpDownAnalogPositionAccelDecel;
        private Label label35;
        private NumericUpDown numericUpDownAnalogPositionVelocity;
        private Label labelAnalogPositionVelocityUnits;
        private Label label38;
        private Label labelAnalogPositionAccelUnits;
        private NumericUpDown numericUpDownAnalogPositionValueMin;
        private Label labelAnalogInputMinUnits;
        private Label label15;
        private GroupBox groupBoxAnalogPosAnalogPositionSetup;
        private RadioButton radioButtonAnalogPosHardwareControlled;
        private RadioButton radioButtonAnalogPosSoftwareControlled;
        private NumericUpDown numericUpDownAnalogInputValueMin;
        private NumericUpDown numericUpDownAnalogInputValueMax;
        private Label label48;
        private Label label49;
        private Label label73;
        private Label labelAnalogInputUnitsHeading;
        private GroupBox groupBoxAnalogPosTestAnalogPosition;
        private Label labelAnalogOutput;
        private TrackBar trackBarAnalogOutput;
        private NumericUpDown numericUpDownAnalogOutput;
        private Label labelUnitsAnalogOutput;
        private Label labelUnitsModeStatusActualPosition;
        private Label label17;
        private TextBox textBoxModeStatusActualPosition;
        private Button buttonAnalogPositionWriteToFlash;
        private Label labelAnalogInputCalPositionMax;
        private Label labelAnalogInputCalPositionMin;
        private Label labelAnalogInputCalMax;
        private Label labelAnalogInputCalMin;
        private Label label43;
        private TrackBar trackBarAnalogInput;
        private NumericUpDown numericUpDownAnalogInput;
        private Label labelUnitsAnalogInput;
        /// <summary>
        /// updateModeSetup fills this with five analog input type names. updateDisplayUnits copies
        /// the selected item's text into labelUnitsAnalogInput, and the label stays empty when
        /// nothing is selected.
        /// </summary>
        private ComboBox comboBoxAnalogIOUnits;
        /// <summary>
        /// updateModeSetup fills this with every value of the enum type of
        /// MaximumModeSetupPositionsEnums and clears it first on each call.
        /// </summary>
        private ComboBox comboBoxIndexMoveNumPositions;
        private Button buttonAnalogPositionCalibrateAnalogIO;
        private CheckBox checkBoxSimulateAnalogInput;
        private DataGridViewUpperCaseTextBoxColumn dataGridViewTextBoxColumnLabel;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumnMoveType;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnDistance;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnVelocity;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnAccel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnDecel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnForcePercent;
        private RadioButton radioButtonUpdateInterval_100;
        private RadioButton radioButtonUpdateInterval_75;
        private RadioButton radioButtonUpdateInterval_50;
        private RadioButton radioButtonUpdateInterval_25;
        private Label label13;
        private RadioButton radioButtonUpdateInterval_10;
        private Label label18;
        private Label label14;
        #endregion


        #region Minimizing clutter and duplication
        /// <summary>
        /// A shortcut to some commonly used stuff.
        /// There are several instances where the motion limits need to be changed (Fenlenex delete (set motor to other motor), Fenlenex update, etc)
        /// Put common motion limit update actions in one place
        /// </summary>
        /// <param name="closingForms">
        /// For some settings, the UI needs to close and restart.
        /// </param>
        void setMotionLimits(bool closingForms)
        {
            // With no assembly there is nothing to read, so the method leaves every control, the
            // drive flags and the motion-limit init flag as they were.
            if (theDrive_ == null)
                return;

            // This stays true while the controls below are set from drive data, and is cleared
            // again at the end of the block.
            _MotionLimitInitInProgress = true;
            {
                // Get current motion limits and enforce on UI
                #region Motion Manager

                if (decimal.Round((decimal)drive_.Motor.Motion.Limit.VelocitySIUnits, 3) > decimal.Round((decimal)drive_.Actuator.VelocitySIUnits.Max, 3))
                    drive_.Motor.Motion.Limit.VelocitySIUnits = drive_.Actuator.VelocitySIUnits.Max;

                // Maximum and Minimum are set before Value, and the limit was clamped just above.
                // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside
                // Minimum..Maximum. Each group below follows the same clamp, range, value order.
                numericUpDownMotionMaxVel.Maximum = (decimal)drive_.Actuator.VelocitySIUnits.Max;
                // If the new Maximum is below the old Minimum, the control lowers Minimum to
                // match. Setting Minimum next then restores the intended lower bound, so the range
                // ends valid whether the actuator range grew or shrank.
                numericUpDownMotionMaxVel.Minimum = (decimal)drive_.Actuator.VelocitySIUnits.Min;
                // Only the upper side is clamped above. A stored limit below the actuator's
                // minimum is not raised before it is assigned.
                numericUpDownMotionMaxVel.Value = Convert.ToDecimal(drive_.Motor.Motion.Limit.VelocitySIUnits);

                // The limit is clamped only when its three-place rounding exceeds the maximum's.
                // With a maximum of 2.0, a limit of 2.0004 rounds to 2.000 and is kept, while
                // 2.0006 rounds to 2.001 and is replaced by 2.0.
                if (decimal.Round((decimal)drive_.Motor.Motion.Limit.AccelSIUnits, 3) > decimal.Round((decimal)drive_.Actuator.AccelSIUnits.Max, 3))
                    drive_.Motor.Motion.Limit.AccelSIUnits = drive_.Actuator.AccelSIUnits.Max;

                numericUpDownMotionMaxAccelDecel.Maximum = (decimal)drive_.Actuator.AccelSIUnits.Max;
                numericUpDownMotionMaxAccelDecel.Minimum = (decimal)drive_.Actuator.AccelSIUnits.Min;
                numericUpDownMotionMaxAccelDecel.Value = Convert.ToDecimal(drive_.Motor.Motion.Limit.AccelSIUnits);

                // Force follows the same clamp, range and value steps. The newton values go into
                // the box named for current limit, so that box shows force in newtons.
                if (decimal.Round((decimal)drive_.Motor.Motion.Limit.ForceNewtons, 3) > decimal.Round((decimal)drive_.Actuator.ForceNewtons.Max, 3))
                    drive_.Motor.Motion.Limit.ForceNewtons = drive_.Actuator.ForceNewtons.Max;

                numericUpDownMotionCurrentLimit.Maximum = (decimal)drive_.Actuator.ForceNewtons.Max;
                numericUpDownMotionCurrentLimit.Minimum = (decimal)drive_.Actuator.ForceNewtons.Min;
                numericUpDownMotionCurrentLimit.Value = (decimal)(drive_.Motor.Motion.Limit.ForceNewtons);

                // Over current is checked against the motor's own Ampmax range rather than an
                // actuator range, and the box takes that range.
                if (decimal.Round((decimal)drive_.Motor.Ampmax.Amps, 3) > decimal.Round((decimal)drive_.Motor.AmpmaxAmps.Max, 3))
                    drive_.Motor.Ampmax.Amps = drive_.Motor.AmpmaxAmps.Max;

                numericUpDownMotionOvercurrent.Maximum = (decimal)drive_.Motor.AmpmaxAmps.Max;
                numericUpDownMotionOvercurrent.Minimum = (decimal)drive_.Motor.AmpmaxAmps.Min;
                numericUpDownMotionOvercurrent.Value = Convert.ToDecimal(drive_.Motor.Ampmax.Amps);

                // Holding current comes from the continuous current limit in RMS amps and is
                // bounded by that table's range.
                if (decimal.Round((decimal)drive_.Motor.Motion.ContinuousCurrentLimit.AmpsRMS, 3) > decimal.Round((decimal)drive_.Motor.Motion.ContinuousCurrentLimitAmpsRMS.Max, 3))
                    drive_.Motor.Motion.ContinuousCurrentLimit.AmpsRMS = drive_.Motor.Motion.ContinuousCurrentLimitAmpsRMS.Max;

                numericUpDownMotionHoldingCurrent.Maximum = (decimal)drive_.Motor.Motion.ContinuousCurrentLimitAmpsRMS.Max;
                numericUpDownMotionHoldingCurrent.Minimum = (decimal)drive_.Motor.Motion.ContinuousCurrentLimitAmpsRMS.Min;
                numericUpDownMotionHoldingCurrent.Value = Convert.ToDecimal(drive_.Motor.Motion.ContinuousCurrentLimit.AmpsRMS);
                #endregion

                #region Software Limits

                // Both software limit pairs are refreshed only when the actuator reports a
                // maximum. Otherwise their bars and boxes keep the values they already show.
                if (drive_.Actuator.Max != null)
                {
                    // SetMaxMin gets the stored limit as its value and the actuator's position
                    // maximum as the far end of the bar's span. The negative limit below uses the
                    // position minimum as that end instead.
                    SetMaxMin(trackBarMotionSoftwareLimPos, numericUpDownMotionSoftwareLimPos, drive_.Actuator.DisplayUnits, drive_.Actuator.SoftwareLim.PositiveSIUnits, (decimal)drive_.Actuator.PositionSIUnits.Max);
                    SetMaxMin(trackBarMotionSoftwareLimNeg, numericUpDownMotionSoftwareLimNeg, drive_.Actuator.DisplayUnits, drive_.Actuator.SoftwareLim.NegativeSIUnits, (decimal)drive_.Actuator.PositionSIUnits.Min);
                }

                #endregion

                #region Supervisory Settings

                // The supervisory zone pair is refreshed on every call. The zone minimum is
                // measured against the position minimum, and the zone maximum against the position
                // maximum.
                SetMaxMin(trackBarMotionZoneMin, numericUpDownMotionZoneMin, drive_.Actuator.DisplayUnits, drive_.Motor.Supervisory.ZoneSIUnits.Min, (decimal)drive_.Actuator.PositionSIUnits.Min);
                SetMaxMin(trackBarMotionZoneMax, numericUpDownMotionZoneMax, drive_.Actuator.DisplayUnits, drive_.Motor.Supervisory.ZoneSIUnits.Max, (decimal)drive_.Actuator.PositionSIUnits.Max);

                // These two boxes keep their existing ranges. GetMinMaxBounded converts the model
                // value to display units, rounds it and clamps it into that range before the
                // assignment.
                numericUpDownMotionInPositionDistance.Value = GetMinMaxBounded(drive_.Actuator.PositionUnits, (decimal)drive_.Motor.Motion.InPosition.Distance, numericUpDownMotionInPositionDistance.Minimum, numericUpDownMotionInPositionDistance.Maximum);
                numericUpDownMotionPositionErrorDistance.Value = GetMinMaxBounded(drive_.Actuator.PositionUnits, (decimal)drive_.Motor.Motion.PositionErrorSIUnits.Max, numericUpDownMotionPositionErrorDistance.Minimum, numericUpDownMotionPositionErrorDistance.Maximum);

                #endregion

                #region Analog Input Position

                // Update Analog Position State Limits
                numericUpDownAnalogPositionValueMax.Maximum = (decimal)drive_.Actuator.PositionUserUnits.Max;
                // Only the ranges of the analog position boxes change here. If a box's current
                // value falls outside its new range, the control moves that value to the nearer
                // bound.
                numericUpDownAnalogPositionValueMax.Minimum = (decimal)drive_.Actuator.PositionUserUnits.Min;

                numericUpDownAnalogPositionValueMin.Maximum = (decimal)drive_.Actuator.PositionUserUnits.Max;
                numericUpDownAnalogPositionValueMin.Minimum = (decimal)drive_.Actuator.PositionUserUnits.Min;

                #endregion
            }
            _MotionLimitInitInProgress = false;


            #region Message for Rebuild
            // While a move is running, the method returns before closing the tool forms and before
            // clearing the changed flags.
            if (theDrive_.Actuator.IsRunning)
            {
                // Bail
                return;
            }

            // A tool form is closed only if it exists and is not yet disposed, so forms that were
            // never opened or are already closed are skipped without error.
            if (closingForms){
                // Destroy Test Forms
                if (_formEmergencyStop != null && !_formEmergencyStop.IsDisposed)
                    _formEmergencyStop.Close();
                if (_formMonitorAnalogIO != null && !_formMonitorAnalogIO.IsDisposed)
                    _formMonitorAnalogIO.Close();
                if (_formMonitorDigitalIO != null && !_formMonitorDigitalIO.IsDisposed)
                    _formMonitorDigitalIO.Close();
                if (_formMonitorStatus != null && !_formMonitorStatus.IsDisposed)
                    _formMonitorStatus.Close();
                if (_formMotionManager != null && !_formMotionManager.IsDisposed)
                    _formMotionManager.Close();
                if (_formTuningFilter != null && !_formTuningFilter.IsDisposed)
                    _formTuningFilter.Close();
                // This lets the close messages for the forms above be processed before the flags
                // are reset.
                System.Windows.Forms.Application.DoEvents(); // allow any queued windows message to be processed
            }

            // The stroke, speed and force change flags are cleared only after the UI has taken on
            // the new limits.
            drive_.Model1Actuator1.MaxStrokeChanged = false;
            // All three change flags are reset together, and only on the path where no move is
            // running.
            drive_.Model1Actuator1.MaxSpeedChanged = false;
            drive_.Model1Actuator1.MaxForceChanged = false;
            #endregion
        }
        #endregion



        /// <summary>
        /// Builds the form in a fixed order: controls first, then the session record and the drive
        /// assembly, then the poll timer, then the lists and values that read drive_. Every step
        /// after the try block uses theDrive_, so it must be set by the time the try block and the
        /// fallback below have run.
        /// </summary>
        public FormSmartActuatorSetup()
        {
            // Must run first, because it creates every control field that the rest of the
            // constructor sets.
            InitializeComponent();

            pictureBoxDriveModel.Image = FormSetupHelpers.BoostrapIt(new Bitmap(1, 1), defaultSettings_.TMI_Path);

            // Any failure here is swallowed, and the null check below still builds an assembly
            // from whatever data source was set.
            try
            {
                // Create a filename for the session data file.
                // Default is DriveSetup.sdf.
                CurrentFilePathname = defaultSettings_.TMI_Path + "DriveSetup.sdf";

                // A non-blank configured session name that exists in TMI_Path takes precedence
                // over DriveSetup.sdf.
                if ((defaultSessionFilename.Trim() != "") && (File.Exists(defaultSettings_.TMI_Path + defaultSessionFilename)))
                {
                    // CurrentFilePathname switches to the configured file before it is read, so
                    // the status strip and tray text set below name that file.
                    CurrentFilePathname = defaultSettings_.TMI_Path + defaultSessionFilename;
                    // In this branch theDrive_ stays null, so the fallback after the try block
                    // builds the assembly from the record array read here.
                    dataModelDriveInformation.DataSource = ReadSessionDataFile(CurrentFilePathname);
                }
                else
                {
                    // ReadSessionDataFile returns null for a missing or unreadable file. In that
                    // case a default assembly is built and written out, so the next start finds
                    // the file.
                    if ((dataModelDriveInformation.DataSource = ReadSessionDataFile(CurrentFilePathname)) == null)
                    {
                        // Use last connected address (from previous session) to populate initial session file
                        theDrive_ = new DriveActuatorMotorAssembly(
                            new DriveSetup(
                                new DriveSetup.SetupRecord(
                                    DriveSetup.DefaultSetupRecord.Data)))
                                        {
                                            // The offline flag comes from the application
                                            // settings. The same setting is applied in the
                                            // fallback below and in File Open, the other two
                                            // places that build an assembly.
                                            OfflineSetupFlag = defaultSettings_.OfflineSetup
                                        };
                        // Stored port and address settings are applied only when not in offline
                        // setup.
                        if (!defaultSettings_.OfflineSetup)
                        {
                            theDrive_.Comm.RS232.PortName = defaultSettings_.RS232PortName;
                            theDrive_.Comm.RS232.Deviceaddr = (Byte)defaultSettings_.RS232DeviceAddress;
                            theDrive_.Comm.Ipaddress.IP = defaultSettings_.IPAddress;
                            // The device address is cast to Byte and the IP port to ushort to fit
                            // the assembly's fields. The IP address is copied as stored.
                            theDrive_.Comm.Ipaddress.Port = (ushort)defaultSettings_.IPPort;

                        }
                        // Here the data source becomes the assembly's own setup data, not a record
                        // array. theDrive_ is already set, so the fallback cast after the try
                        // block is skipped.
                        dataModelDriveInformation.DataSource = theDrive_.Setup.Data;
                        BindAllFormVariables();
                        // The file is written only after the data source and the form bindings are
                        // in place, so it holds the default record just built and is found on the
                        // next start.
                        WriteSessionDataFile(CurrentFilePathname, theDrive_.Setup.Data);
                        updateDriveModelPicture();
                    }
                }
                // Reached on every path through the try block that does not throw, including when
                // a configured session file was read.
                toolStripStatusLabelCurrentFilename.Text = "Working File: " + CurrentFilePathname;
                // The tray tip shows only the text after the last backslash: for
                // C:\x\DriveSetup.sdf it is DriveSetup.sdf. NotifyIcon throws for Text over 63
                // characters, and the catch below absorbs that.
                notifyIcon1.Text = "IxbeVik - " + CurrentFilePathname.Split('\\')[CurrentFilePathname.Split('\\').Length - 1];

            }
            catch (Exception)
            {
            }

            // This builds the assembly from the loaded session record when the block above did not
            // create one.
            if (theDrive_ == null)
            {
                // ReadSessionDataFile returns a one-element array when it succeeds, so element 0
                // is the session record read in the try block.
                theDrive_ = new DriveActuatorMotorAssembly(new DriveSetup(
                            ((DriveSetup.SetupRecord[])dataModelDriveInformation.DataSource)[0]))
                                    {
                                        OfflineSetupFlag = defaultSettings_.OfflineSetup
                                    };
            }

            // The timer must exist before start_polling, which does nothing when pollTimer_ is
            // null.
            pollTimer_ = new System.Windows.Forms.Timer();
            // The interval is set here and set again to the same value by start_polling.
            pollTimer_.Interval = pollTimerPollInterval;
            pollTimerRecoveringFromError = false;
            // A Windows Forms timer raises Tick through the UI message loop on the UI thread, so
            // pollTimerTick never runs at the same time as the rest of this constructor.
            start_polling();

            // Initialize User Controls
            pictureBoxHomeStatusEnabled.Alignment = UserControlLED.AlignType.TOP_LEFT;
            pictureBoxHomeStatusEnabled.On = false;

            pictureBoxHomeStatusHomed.Alignment = UserControlLED.AlignType.TOP_LEFT;
            pictureBoxHomeStatusHomed.On = false;

            comboBoxActuatorFenlenexUnits.Items.Clear();
            // The units list is cleared first and then always offers exactly inch, mm and Rev.
            comboBoxActuatorFenlenexUnits.Items.AddRange(new object[] { UnitsDistance.inch, UnitsDistance.mm, UnitsDistance.Rev });

            comboBoxActuatorFenlenexModel.Items.Clear();
            // The model list comes from ActuatorTypes. The selections just after are taken from
            // the saved application settings.
            comboBoxActuatorFenlenexModel.Items.AddRange(FenlenexActuator.ActuatorTypes);


            comboBoxActuatorFenlenexModel.SelectedItem = defaultSettings_.ActuatorType;
            comboBoxActuatorFenlenexSize.SelectedItem = defaultSettings_.ActuatorSize;
            comboBoxActuatorFenlenexScrewNut.SelectedItem = defaultSettings_.MotorMount;
            comboBoxActuatorFenlenexUnits.SelectedItem = defaultSettings_.DisplayUnits;
            textBoxActuatorOtherDescription.Text = defaultSettings_.CustomActuatorDescription;
            // Both this line and the next set the same Text, so the box ends up holding
            // CustomActuatorModel. The description itself goes into
            // textBoxActuatorOtherDescription just above.
            comboBoxActuatorOtherModel.Text = defaultSettings_.CustomActuatorDescription;
            comboBoxActuatorOtherModel.Text = defaultSettings_.CustomActuatorModel;
            textBoxActuatorOtherRatio.Text = defaultSettings_.CustomActuatorRatio.ToString();
            textBoxActuatorOtherRatioDistance.Text = defaultSettings_.CustomActuatorRatioDistance.ToString();
            textBoxActuatorOtherRatioRevs.Text = defaultSettings_.CustomActuatorRatioRevs.ToString();
            // Ratio, distance, revolutions and stroke are shown with the default ToString of each
            // setting's numeric value, with no rounding.
            textBoxActuatorOtherStroke.Text = defaultSettings_.CustomActuatorStrokeMM.ToString();



            comboBoxEStop.Items.Clear();
            // The emergency stop list holds input type names as strings, in this fixed order.
            // updateConfigurableIOControls later picks one of them by name.
            comboBoxEStop.Items.AddRange(new object[] { Fenlenex.Model1.Digio.InputTypes.Enabled.ToString(), Fenlenex.Model1.Digio.InputTypes.Fwd_ACTIVE_HIGH.ToString(), Fenlenex.Model1.Digio.InputTypes.Fwd_ACTIVE_LOW.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_1.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_2.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_3.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_4.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_5.ToString(), Fenlenex.Model1.Digio.InputTypes.General_Input_6.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_1.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_2.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_3.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_4.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_5.ToString(), Fenlenex.Model1.Digio.InputTypes.Input_6.ToString(), Fenlenex.Model1.Digio.InputTypes.NegativeLimit.ToString(), Fenlenex.Model1.Digio.InputTypes.PositiveLimit.ToString(), Fenlenex.Model1.Digio.InputTypes.Reset.ToString(), Fenlenex.Model1.Digio.InputTypes.Rev_ACTIVE_HIGH.ToString(), Fenlenex.Model1.Digio.InputTypes.Rev_ACTIVE_LOW.ToString() });

            /// <summary>
            /// The section initializes some of the user interface parameters that either do not have a logical
            /// spot to be updated, but must be updated, or are not saved to the system session file, or have to
            /// do with configuration of the individual computer (COM port, IP settings, etc.)
            /// </summary>
            comboBoxHomeMethod.Items.AddRange(EnumStringHandling.GetNamesToArray<Motion.TrajectoryModeModeType>());

            // When the third-party stepper button is checked, the next call clears this list and
            // selects index 0, so this selection is replaced.
            comboBoxStepperMotorModel.SelectedItem = defaultSettings_.StepperMotor;
            updateMotorSelectControls();    // Setup comboBoxStepperMotor

            // Setup RS232
            comboBoxRS232Port.Items.Clear();
            // Lists the serial port names present at start. updateRS232 later replaces the whole
            // list with what FormSetupHelpers.DetectSerialPorts returns.
            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
                comboBoxRS232Port.Items.Add(port);

            // A port is selected only when the assembly's port name is not the empty string.
            if (theDrive_.Comm.RS232.PortName != string.Empty)
                comboBoxRS232Port.SelectedItem = theDrive_.Comm.RS232.PortName;
            // RS232BaudRate later reads this selection back by casting it to string and parsing it
            // as an unsigned number.
            comboBoxRS232Baud.SelectedItem = theDrive_.Comm.RS232.BaudRate;


            // Initialize Fenlenex Model data
            updateConfigurableIOControls();

            // Initialize Units from options
            updateDisplayUnits();


            #region  Populate Mode Setup

            // Setting Text writes the stored strings straight into the input and output boxes
            // after updateConfigurableIOControls has already selected items in them.
            comboBoxInput1.Text = drive_.Setup.DigitalIO.Input1;
            comboBoxInput2.Text = drive_.Setup.DigitalIO.Input2;
            comboBoxInput3.Text = drive_.Setup.DigitalIO.Input3;
            comboBoxInput4.Text = drive_.Setup.DigitalIO.Input4;
            comboBoxInput5.Text = drive_.Setup.DigitalIO.Input5;
            comboBoxInput6.Text = drive_.Setup.DigitalIO.Input6;
            comboBoxInput7.Text = drive_.Setup.DigitalIO.Input7;
            comboBoxInput8.Text = drive_.Setup.DigitalIO.Input8;

            // Outputs

            comboBoxOutput1.Text = drive_.Setup.DigitalIO.Output1;
            comboBoxOutput2.Text = drive_.Setup.DigitalIO.Output2;
            comboBoxOutput3.Text = drive_.Setup.DigitalIO.Output3;
            comboBoxOutput4.Text = drive_.Setup.DigitalIO.Output4;
            #endregion
            
            // Runs last because it reads drive_ units and mode setup data to set up the positions
            // grid columns and their binding.
            updateModeSetup();
        }

        /// <summary>
        /// Configures the mode setup positions grid and the related selectors.
        /// </summary>
        private void updateModeSetup()
        {
            // The grid's tooltip is the text Move without, followed by the supervisory zone string
            // from the global strings.
            toolTip1.SetToolTip(dataGridViewModeSetupPositions, "Move without " + Model1.globalStrings.SupervisoryZone);

            #region Logic Filters for input manipulation.
            ((DataGridViewUpperCaseTextBoxColumn)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnLabel]).AcceptableString = Model1.globalStrings.ValidChars;
            ((DataGridViewUpperCaseTextBoxColumn)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnLabel]).MaxLength = Model1.globalStrings.MaxChars;

            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnPosition]).NumericTypeTable = drive_.Actuator.PositionUnits;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnPosition]).AcceptableString = "0.0.";
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnPosition]).Maximum = drive_.Actuator.PositionSIUnits.Max;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnPosition]).Minimum = drive_.Actuator.PositionSIUnits.Min;


            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnVelocity]).NumericTypeTable = drive_.Actuator.VelocityUnits;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnVelocity]).AcceptableString = "0.0.";
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnVelocity]).Maximum = drive_.Actuator.VelocitySIUnits.Max;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnVelocity]).Minimum = drive_.Actuator.VelocitySIUnits.Min;

            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnAccel]).NumericTypeTable = drive_.Actuator.AccelUnits;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnAccel]).AcceptableString = "0.0.";
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnAccel]).Maximum = drive_.Actuator.AccelSIUnits.Max;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnAccel]).Minimum = drive_.Actuator.AccelSIUnits.Min;


            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnDecel]).NumericTypeTable = drive_.Actuator.DecelUnits;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnDecel]).AcceptableString = "0.0.";
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnDecel]).Maximum = drive_.Actuator.DecelSIUnits.Max;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnDecel]).Minimum = drive_.Actuator.DecelSIUnits.Min;

            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnForce]).NumericTypeTable = drive_.Actuator.ForcePercentUnits;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnForce]).AcceptableString = "0.0.";
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnForce]).Maximum = drive_.Actuator.ForcePercentUnits.Max;
            ((DataGridViewUnitsEditableWithText)dataGridViewModeSetupPositions.Columns[dataGridViewModeSetupPositionsColumnForce]).Minimum = drive_.Actuator.ForcePercentUnits.Min;

            #endregion Logic Filters

            // The positions grid edits drive_.Setup.ModeSetup.Data directly through this binding.
            modeSetupRecordBindingSource.DataSource = drive_.Setup.ModeSetup.Data;

            // Cleared before filling, like the next list, so updateAll can call this method again
            // without doubling the entries.
            comboBoxAnalogIOUnits.Items.Clear();
            comboBoxAnalogIOUnits.Items.AddRange(new object[] { Fenlenex.Model1.Analogio.InputTypes.Position.ToString(), Fenlenex.Model1.Analogio.InputTypes.Velocity.ToString(), Fenlenex.Model1.Analogio.InputTypes.Force.ToString(), Fenlenex.Model1.Analogio.InputTypes.ResistanceSensor.ToString(), Fenlenex.Model1.Analogio.InputTypes.CurrentSensor.ToString() });

            // Items are added as boxed Int16 values, not strings, so code that reads the selection
            // gets a number.
            comboBoxIndexMoveNumPositions.Items.Clear();
            // Enum.GetValues works from the type of this value, and each member is added as Int16.
            foreach (Int16 s in Enum.GetValues(Model1.MaximumModeSetupPositionsEnums.GetType()))
                comboBoxIndexMoveNumPositions.Items.Add(s);
        }

        /// <summary>
        /// Maps a zero-based index to the matching custom label object in drive_.Setup.DigitalIO: 0
        /// gives _1 and 15 gives _16. Callers read and write Data on the object it returns.
        /// </summary>
        private CustomLabel CustomLabelEditBoxes(int EditBoxNumber)
        {
            switch (EditBoxNumber)
            {
                case 0: return drive_.Setup.DigitalIO.CustomLabel._1;
                case 1: return drive_.Setup.DigitalIO.CustomLabel._2;
                case 2: return drive_.Setup.DigitalIO.CustomLabel._3;
                case 3: return drive_.Setup.DigitalIO.CustomLabel._4;
                case 4: return drive_.Setup.DigitalIO.CustomLabel._5;
                case 5: return drive_.Setup.DigitalIO.CustomLabel._6;
                case 6: return drive_.Setup.DigitalIO.CustomLabel._7;
                case 7: return drive_.Setup.DigitalIO.CustomLabel._8;
                case 8: return drive_.Setup.DigitalIO.CustomLabel._9;
                case 9: return drive_.Setup.DigitalIO.CustomLabel._10;
                case 10: return drive_.Setup.DigitalIO.CustomLabel._11;
                case 11: return drive_.Setup.DigitalIO.CustomLabel._12;
                case 12: return drive_.Setup.DigitalIO.CustomLabel._13;
                case 13: return drive_.Setup.DigitalIO.CustomLabel._14;
                case 14: return drive_.Setup.DigitalIO.CustomLabel._15;
                case 15: return drive_.Setup.DigitalIO.CustomLabel._16;
                // Valid indices are 0 to 15, one for each custom label.
                default: throw new Fenlenex.Model1.ExceptionRangeValues(EditBoxNumber, 0, 15);
            }
        }

        /// <summary>
        /// Shows the custom label dialog for one label and returns the text to display. After OK
        /// with a nonempty entry that is the new text; after cancel or an empty entry it is the
        /// label's current text.
        /// </summary>
        private string invokeCustomIOLabelBox(int index)
        {
            string newVal = CustomLabelEditBoxes(index).Data;

            // The dialog starts from the label's current text.
            CustomIOLabel dialog = new CustomIOLabel(ref newVal);
            if (DialogResult.OK == dialog.ShowDialog())
            {
                // Parse through dialog box for errors such as zero length length
                string errText = Model1.globalStrings.ErrorMessageFor2ndCustomLabel;
                // An empty label is rejected with a message, and the previous text is returned
                // unchanged.
                if (dialog.TextBoxLabel.Text.Length == 0)
                    FormSetupHelpers.errorMsg(errText);
                else
                {
                    // The new text is taken from the dialog's text box and is also what the method
                    // returns.
                    newVal = dialog.TextBoxLabel.Text;
                    // The label is stored only after a nonempty entry confirmed with OK.
                    CustomLabelEditBoxes(index).Data = newVal;
                }
            }
            return newVal;
        }

        /// <summary>
        /// Maps index 0 to 7 to comboBoxInput1 to comboBoxInput8, and 8 to 11 to comboBoxOutput1 to
        /// comboBoxOutput4. FlashOperationsEx walks the first four indexes.
        /// </summary>
        private ComboBox ComboBoxHandleFromInt(int index)
        {
            switch (index)
            {
                case 0: return comboBoxInput1;
                case 1: return comboBoxInput2;
                case 2: return comboBoxInput3;
                case 3: return comboBoxInput4;
                case 4: return comboBoxInput5;
                case 5: return comboBoxInput6;
                case 6: return comboBoxInput7;
                case 7: return comboBoxInput8;
                case 8: return comboBoxOutput1;
                case 9: return comboBoxOutput2;
                case 10: return comboBoxOutput3;
                case 11: return comboBoxOutput4;
                default:
                    throw new InvalidOperationException("Unknown digital IO combo box index");
            }
        }


        /// <summary>
        /// Search and display COM ports, replaces all items in comboBoxRS232Port.Items
        /// </summary>
        private void updateRS232()
        {
            // Items are cleared first, so after each call the list holds only the ports the helper
            // reports at that moment.
            comboBoxRS232Port.Items.Clear();
            comboBoxRS232Port.Items.AddRange(FormSetupHelpers.DetectSerialPorts());
        }

        /// <summary>
        /// Updates all fields. To be called on first load and whenever Display Unts are changed.
        /// </summary>
        public void updateDisplayUnits()
        {
            // Units must have been set before
            if ( radioButtonMotorStepper3rdParty.Checked)
                updateStepperMotorSetupUnits();
            if ( radioButtonMotorFenlenex.Checked)
                updateServoMotorSetupUnits();

            // These two run whichever motor type is selected, after the type-specific update
            // above.
            updateOtherActuatorUnits();     // labelUnitsOtherX 
            updateMotectionUnits();         // Motion Control Tab labelUnits...


            // The helper is passed the mode radio buttons and the analog source radio buttons by
            // reference as groups.
            FormSetupHelpers.radioButtonChecked(ref radioButtonIndexMove, ref radioButtonDigitalInputControlled, ref radioButtonSoftwareControlled, ref radioButtonAnalogPosition);
            FormSetupHelpers.radioButtonChecked(ref radioButtonAnalogPosHardwareControlled, ref radioButtonAnalogPosSoftwareControlled);

            // Home tab unit labels take the actuator's velocity, accel and position display units,
            // so they change whenever the actuator units change.
            labelUnitsHomeVelocityToHome.Text = drive_.Actuator.VelocityUnits.DisplayUnits;
            labelUnitsHomeVToOffset.Text = drive_.Actuator.VelocityUnits.DisplayUnits;
            labelUnitsHomeVelocityToHome.Text = drive_.Actuator.VelocityUnits.DisplayUnits;
            labelUnitsHomeAccel.Text = drive_.Actuator.AccelUnits.DisplayUnits;

            labelUnitsHomeOffset.Text = drive_.Actuator.PositionUnits.DisplayUnits;


            // With no selection in comboBoxAnalogIOUnits the label is left empty.
            labelUnitsAnalogInput.Text = Convert.ToString(comboBoxAnalogIOUnits.SelectedItem);

            // Update GUI Text
            FormSetupHelpers.macroUpdate(ref theDrive_, ref richTextBoxDriveInfo);
            // Runs last, so the position fields use the units just applied.
            updateActualPositionFields();
        }

        /// <summary>
        /// Use actual position values and update all UI that can have incude "Actual Position"
        /// </summary>
        private void updateActualPositionFields()
        {
            // Both position unit labels show the actuator's position user units.
            labelUnitsModeStatusActualPosition.Text = drive_.Actuator.PositionUserUnits.UserUnits.DisplayUnits;
            labelUnitsHomeStatusActualPosition.Text = drive_.Actuator.PositionUserUnits.UserUnits.DisplayUnits;

                // Both text boxes below are filled from this same CommandPositionSIUnits value,
                // converted and rounded the same way.
                decimal modeSetupPosition = drive_.Status.Setup.CommandPositionSIUnits;
            // Positions are rounded away from zero to PositionDecimalPlacesDisplay places: 1.2345
            // with 3 places shows 1.235.
            textBoxModeStatusActualPosition.Text = (decimal.Round(drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(modeSetupPosition), decimal.ToInt32(drive_.Actuator.PositionDecimalPlacesDisplay), MidpointRounding.AwayFromZero)).ToString() + " " + drive_.Actuator.PositionUserUnits.UserUnits.DisplayUnits;

            decimal homeCommand = drive_.Status.Setup.CommandPositionSIUnits;
            textBoxHomeStatusActualPosition.Text = (decimal.Round(drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(homeCommand), decimal.ToInt32(drive_.Actuator.PositionDecimalPlacesDisplay), MidpointRounding.AwayFromZero)).ToString() + " " + drive_.Actuator.PositionUserUnits.UserUnits.DisplayUnits;

            // Linear actuators report in position units, and others in user units.
            string other = TialActuator.DegreesOfFreedom == TialActuator.DegreesOfFreedomType.Linear ?
                drive_.Status.ActualPositionUnits.ToString() :
                drive_.Status.ActualPositionUserUnits.ToString();

            // The status strip text is the word Current followed by the ToString of whichever
            // position value was chosen above.
            toolStripStatusLabelCurrentPosition.Text = "Current: " + other;

            // The colour depends only on whether the motor is disabled.
            toolStripStatusLabelCurrentPosition.ForeColor = ACSC.ConvertColor(theDrive_.ACSCGetMotorState() == ACSC.MotorStates.Disabled ? ConnectionState.SuspendAsynchronousRequest : ConnectionState.Authenticated);

        }


        /// <summary>
        /// Returns integer values of comboBoxRS232Baud
        /// </summary>
        /// <returns></returns>
        private UInt32 RS232BaudRate()
        {
            // After a parse failure the message is shown and 0 is returned.
            UInt32 retVal = 0;
            // SelectedItem must be a string or null. A null selection makes TryParse fail and
            // leads to the message and 0, while any other item type throws InvalidCastException at
            // the cast. For an item "115200" the method returns 115200.
            Boolean success = UInt32.TryParse((string)comboBoxRS232Baud.SelectedItem, out retVal);
            if (success)
                return retVal;

            FormSetupHelpers.errorMsg("Unable to convert RS232 Baud from Text to Numeric.");
            return retVal;
        }

        /// <summary>
        /// Turns a combo box selection back into its input type through
        /// InputTypesStrings.StringValueOf.
        /// </summary>
        private Digio.InputTypes getInputTypeCB(System.Windows.Forms.ComboBox theCB)
        {
            // No selection is read as Enabled.
            if (theCB.SelectedItem == null)
                return Digio.InputTypes.Enabled;
            return Digio.InputTypesStrings.StringValueOf((string)theCB.SelectedItem);
        }

        /// <summary>
        /// Updates the Digio configuration based on UI setup.
        /// </summary>
        private void updateConfigurableIOControls()
        {
            // Setting SelectedItem and Value below raises change events that can reach this method
            // again. The flag turns those nested calls into no-ops until the reset at the end.
            if (updateConfigurableIOControlsInProgress)
                return;

            updateConfigurableIOControlsInProgress = true;

            // Inputs
            comboBoxInput1.Items.Clear();
            // Each input box is cleared and refilled with all input type names. It then gets the
            // item that GetNameData returns for a fixed default name per box and the stored
            // setting: Input_1 for box 1, Reset for box 8.
            comboBoxInput1.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput1.SelectedItem = Digio.InputTypesStrings.GetNameData("Input_1", drive_.Setup.DigitalIO.Input1);

            comboBoxInput2.Items.Clear();
            comboBoxInput2.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput2.SelectedItem = Digio.InputTypesStrings.GetNameData("Input_2", drive_.Setup.DigitalIO.Input2);

            comboBoxInput3.Items.Clear();
            comboBoxInput3.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput3.SelectedItem = Digio.InputTypesStrings.GetNameData("Fwd_ACTIVE_HIGH", drive_.Setup.DigitalIO.Input3);

            comboBoxInput4.Items.Clear();
            comboBoxInput4.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput4.SelectedItem = Digio.InputTypesStrings.GetNameData("Rev_ACTIVE_HIGH", drive_.Setup.DigitalIO.Input4);

            comboBoxInput5.Items.Clear();
            comboBoxInput5.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput5.SelectedItem = Digio.InputTypesStrings.GetNameData("PositiveLimit", drive_.Setup.DigitalIO.Input5);

            comboBoxInput6.Items.Clear();
            comboBoxInput6.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput6.SelectedItem = Digio.InputTypesStrings.GetNameData("NegativeLimit", drive_.Setup.DigitalIO.Input6);

            comboBoxInput7.Items.Clear();
            comboBoxInput7.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput7.SelectedItem = Digio.InputTypesStrings.GetNameData("Enabled", drive_.Setup.DigitalIO.Input7);

            comboBoxInput8.Items.Clear();
            comboBoxInput8.Items.AddRange(Digio.InputTypes.GetNames(typeof(Digio.InputTypes)));
            comboBoxInput8.SelectedItem = Digio.InputTypesStrings.GetNameData("Reset", drive_.Setup.DigitalIO.Input8);

            // Input Programming
            checkBoxLimitSwitchNegative.Checked = drive_.Setup.DigitalIO.Input7Active;
            // The two limit switch check boxes take the active flags of inputs 7 and 8 from the
            // setup.
            checkBoxLimitSwitchPositive.Checked = drive_.Setup.DigitalIO.Input8Active;

            // Outputs
            comboBoxOutput1.Items.Clear();
            // The output boxes follow the same clear, refill and select steps with the output type
            // names, each with its own default name.
            comboBoxOutput1.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxOutput1.SelectedItem = Digio.OutputTypesStrings.GetNameData("UnderVoltage", drive_.Setup.DigitalIO.Output1);

            comboBoxOutput2.Items.Clear();
            comboBoxOutput2.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxOutput2.SelectedItem = Digio.OutputTypesStrings.GetNameData("OverVoltage", drive_.Setup.DigitalIO.Output2);

            comboBoxOutput3.Items.Clear();
            comboBoxOutput3.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxOutput3.SelectedItem = Digio.OutputTypesStrings.GetNameData("DriveOverTemp", drive_.Setup.DigitalIO.Output3);

            comboBoxOutput4.Items.Clear();
            comboBoxOutput4.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxOutput4.SelectedItem = Digio.OutputTypesStrings.GetNameData("MotorOverTemp", drive_.Setup.DigitalIO.Output4);


            // Supervisory

            if (drive_.Motor.Supervisory.Zone == 0)
                numericUpDownMotionZoneMin.Value = numericUpDownMotionSoftwareLimNeg.Value;
            else
                numericUpDownMotionZoneMin.Value = (decimal)drive_.Motor.Supervisory.Zone;
            // A ZoneMax of 0 falls back to Zone.
            if (drive_.Motor.Supervisory.ZoneMax == 0) // for those who don't have ZoneMax programmed on the drive
                numericUpDownMotionZoneMax.Value = (decimal)drive_.Motor.Supervisory.Zone;
            else
                numericUpDownMotionZoneMax.Value = (decimal)drive_.Motor.Supervisory.ZoneMax;

            // InPosition Distance is "Units of Measure in Counts"
            checkBoxMotionEndpointCorrection.Checked = ((decimal)drive_.Motor.Motion.InPosition.DistanceCounts != 0);
            // The in-position distance is shown converted to display units, with no rounding or
            // range clamping.
            numericUpDownMotionInPositionDistance.Value = drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert((decimal)drive_.Motor.Motion.InPosition.Distance);

            // Settle time is held in seconds and shown in milliseconds: 0.05 s shows as 50.
            numericUpDownMotionInPositionSettleTime.Value = (decimal)drive_.Motor.Motion.InPosition.SettleTime * 1000;
            // The position error box gets the stored maximum as it is, with no unit conversion.
            numericUpDownMotionPositionErrorDistance.Value = (decimal)drive_.Motor.Motion.PositionErrorSIUnits.Max;


            // Motion Control
            decimal user = drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Actuator.SoftwareLim.NegativeSIUnits);
            // Software limits are converted to display units and written as Text, the negative
            // limit first and then the positive.
            numericUpDownMotionSoftwareLimNeg.Text = user.ToString();

            user = drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Actuator.SoftwareLim.PositiveSIUnits);
            // Setting Text rather than Value leaves parsing and range handling to the control.
            numericUpDownMotionSoftwareLimPos.Text = user.ToString();


            user = drive_.Actuator.VelocityUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.Motion.Limit.VelocitySIUnits);
            // GetMinMaxBounded converts each limit to display units, rounds it and clamps it into
            // the box's current range, so these three assignments cannot throw for being out of
            // range.
            numericUpDownMotionMaxVel.Value = GetMinMaxBounded(drive_.Actuator.VelocityUnits, (decimal)drive_.Motor.Motion.Limit.Velocity, numericUpDownMotionMaxVel.Minimum, numericUpDownMotionMaxVel.Maximum);
            numericUpDownMotionMaxAccelDecel.Value = GetMinMaxBounded(drive_.Actuator.AccelUnits, drive_.Motor.Motion.Limit.AccelDistance, numericUpDownMotionMaxAccelDecel.Minimum, numericUpDownMotionMaxAccelDecel.Maximum);
            numericUpDownMotionCurrentLimit.Value = GetMinMaxBounded(drive_.Actuator.ForcePercentUnits, drive_.Motor.Motion.Limit.ForcePercent, numericUpDownMotionCurrentLimit.Minimum, numericUpDownMotionCurrentLimit.Maximum);
            // The two current boxes are clamped into range directly, with no unit conversion or
            // rounding: 7.5 A going into a box of 0 to 5 shows 5.
            numericUpDownMotionOvercurrent.Value = Math.Min(Math.Max((decimal)drive_.Motor.Ampmax.Amps, numericUpDownMotionOvercurrent.Minimum), numericUpDownMotionOvercurrent.Maximum);
            numericUpDownMotionHoldingCurrent.Value = Math.Min(Math.Max((decimal)drive_.Motor.Motion.ContinuousCurrentLimit.AmpsRMS, numericUpDownMotionHoldingCurrent.Minimum), numericUpDownMotionHoldingCurrent.Maximum);

            // HomeTab
            numericUpDownHomeForcePercent.Value = (decimal)drive_.Setup.Reference.ForcePercent;
            // Home values are converted from stored units to display units before assignment and
            // are not clamped to the boxes' ranges.
            numericUpDownHomeVelocityToHome.Value = drive_.Actuator.VelocityUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Setup.Reference.VelocitySIUnits);
            numericUpDownHomeVelocityToOffset.Value = drive_.Actuator.VelocityUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Setup.Reference.PositionOffsetVelocitySIUnits);
            numericUpDownHomeOffset.Value = drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Actuator.PositionReference.OffsetSIUnits);
            numericUpDownHomeAccel.Value = drive_.Actuator.PositionUserUnits.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Setup.Reference.AccelSIUnits);

            // Only three home methods set a direction button. For switch1rev the positive button
            // follows DirectionPositive; for the two hard stop methods the negative button follows
            // its inverse. Other methods leave both buttons as they are.
            if (drive_.Setup.Reference.Method == Motion.TrajectoryModeModeType.switch1rev)
                radioButtonHomeDirPositive.Checked = drive_.Setup.Reference.DirectionPositive;
            else if (drive_.Setup.Reference.Method == Motion.TrajectoryModeModeType.hardstoploadforevalue || drive_.Setup.Reference.Method == Motion.TrajectoryModeModeType.hardstoploadfortime)
                radioButtonHomeDirNegative.Checked = (!drive_.Setup.Reference.DirectionPositive);

            // The home method is shown through Text by its enum name.
            comboBoxHomeMethod.Text = drive_.Setup.Reference.Method.ToString();

            #region digitalIO&&Faults
            // Each fault output box is refilled with the output names and selected from the output
            // that the setup assigns to that fault.
            comboBoxFaultPositionError.Items.Clear();
            comboBoxFaultPositionError.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxFaultPositionError.SelectedItem = Digio.OutputTypesStrings.GetNameData("PositionError", drive_.Setup.DigitalIO.GetFaultOutput(Faults.PositionError));

            comboBoxFaultOverCurrent.Items.Clear();
            comboBoxFaultOverCurrent.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxFaultOverCurrent.SelectedItem = Digio.OutputTypesStrings.GetNameData("OverCurrent", drive_.Setup.DigitalIO.GetFaultOutput(Faults.OverCurrent));

            comboBoxFaultFeedbackError.Items.Clear();
            comboBoxFaultFeedbackError.Items.AddRange(Digio.OutputTypes.GetNames(typeof(Digio.OutputTypes)));
            comboBoxFaultFeedbackError.SelectedItem = Digio.OutputTypesStrings.GetNameData("FeedbackError", drive_.Setup.DigitalIO.GetFaultOutput(Faults.FeedbackError));

            // The emergency stop box is selected from Input15Mask, with Enabled as the default
            // name.
            comboBoxEStop.SelectedItem = Digio.InputTypesStrings.GetNameData("Enabled", drive_.Setup.DigitalIO.Input15Mask);
            checkBoxEStop.Checked = drive_.Setup.DigitalIO.Input15Active;

            // Each fault check box shows one bit of Input15Mask, from 0x8000 for position error
            // down to 0x0200 for under voltage. For example, a mask of 0xC000 checks only position
            // error and over current.
            checkBoxFaultPositionError.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x8000) != 0);
            checkBoxFaultOverCurrent.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x4000) != 0);
            checkBoxFaultFeedbackError.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x2000) != 0);
            checkBoxFaultMotorOverTemp.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x1000) != 0);
            checkBoxFaultDriveOverTemp.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x0800) != 0);
            checkBoxFaultOverVoltage.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x0400) != 0);
            checkBoxFaultUnderVoltage.Checked = ((drive_.Setup.DigitalIO.Input15Mask & 0x0200) != 0);
            #endregion digitalIO&&Faults

            // Cleared only at the end, after every control has been filled, so events raised
            // during the fill stay blocked.
            updateConfigurableIOControlsInProgress = false;
        }




        private decimal GetMinMaxBounded(IUnits units, decimal value, decimal min, decimal max)
        {
            // The value is converted to display units and rounded away from zero to the unit's
            // default decimal places, then clamped to the control's range. With 2 places, 12.345
            // becomes 12.35; with a Maximum of 10 it returns 10. Assigning the result to a
            // NumericUpDown therefore never throws for being out of range.
            decimal bounded = decimal.Round(units.UserUnitsToDisplayUnitsConverter.AmountConvert(value), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero);
            // The minimum is tested first, so a value below it always gives min.
            if (bounded < min)
                return min;
            // A value above max gives max. Only a value inside the range is returned as it was
            // rounded.
            if (bounded > max)
                return max;
            return bounded;
        }

        /// <summary>
        /// A custom control hosting three controls (trackBar, numericMaxUpDown, numericMinUpDown) for each Drives
        /// two pairs (SoftwareLim and Supervisory).  This routine is the common routine to update all three in a
        /// unfied way.
        /// </summary>
        /// <param name="trackBar"></param>
        /// <param name="numericMaxUpDown"></param>
        /// <param name="units"></param>
        /// <param name="value"></param>
        /// <param name="driveSIMax"></param>
        private void SetMaxMin(TrackBar trackBar, NumericUpDown numericMaxUpDown, IUnits units, decimal value, decimal driveSIMax)
        {
            decimal displayMinOfController = value;
            decimal displayMaxOfController = driveSIMax;

            // The box is set first and bounded into its own range, and the bar position below is
            // worked out from the box's resulting value. When value equals driveSIMax the span is
            // zero and the bar keeps its position, so no division by zero occurs.
            numericMaxUpDown.Value = GetMinMaxBounded(units, value, numericMaxUpDown.Minimum, numericMaxUpDown.Maximum);

            // The bar runs 0 to 100 over the span from value to driveSIMax: with value 10,
            // driveSIMax 110 and a box showing 60, it is set to (60 - 10) / (110 - 10) * 100 = 50.
            // The cast to int truncates toward zero.
            if (displayMaxOfController != displayMinOfController)
                trackBar.Value = (int)((numericMaxUpDown.Value - displayMinOfController) / (displayMaxOfController - displayMinOfController) * 100);
        }






        /// <summary>
        /// Shows the stepper model controls only when the third-party stepper button is checked,
        /// and refills that list. Otherwise it refills the servo model list. In both cases index 0,
        /// the Other Motor entry, ends up selected.
        /// </summary>
        private void updateMotorSelectControls()
        {
            bool enableThirdPartyControls = radioButtonMotorStepper3rdParty.Checked;

            // Third party (currently designed for existing stepper selection box)
            comboBoxStepperMotorModel.Visible = enableThirdPartyControls;
            buttonStepperMotorEdit.Visible = enableThirdPartyControls;
            buttonStepperMotorDelete.Visible = enableThirdPartyControls;
            buttonStepperMotorNew.Visible = enableThirdPartyControls;

            if (enableThirdPartyControls)
            {
                // Cleared first, so each call rebuilds the list from the Other Motor entry and the
                // files present now.
                comboBoxStepperMotorModel.Items.Clear();
                comboBoxStepperMotorModel.Items.Add(FenlenexActuatorOtherMotorString);

                try
                {
                    // Only *.tmm files directly in TMI_Path are listed; a missing directory leaves
                    // just Other Motor.
                    foreach (string motorString in System.IO.Directory.GetFiles(defaultSettings_.TMI_Path, "*.tmm"))
                    {
                        // Directory.GetFiles returns each name joined to TMI_Path, so every entry
                        // shows a path, not just a file name.
                        comboBoxStepperMotorModel.Items.Add(motorString);
                    }
                }
                catch (System.IO.DirectoryNotFoundException)
                {

                }

                // The list always holds at least the Other Motor entry, so index 0 selects it
                // first.
                if (comboBoxStepperMotorModel.Items.Count > 0)
                {
                    comboBoxStepperMotorModel.SelectedIndex = 0;
                    // Text is set to the same entry so the edit part matches the selection.
                    comboBoxStepperMotorModel.Text = comboBoxStepperMotorModel.Items[0].ToString();
                }
                else
                    comboBoxStepperMotorModel.Text = string.Empty;
            }
            else
            {
                // The servo list is also cleared first and starts again from the Other Motor
                // entry.
                comboBoxServoMotorModel.Items.Clear();
                comboBoxServoMotorModel.Items.Add(FenlenexActuatorOtherMotorString);
                // The servo list starts with Other Motor, and the helper then adds entries to it.
                FormSetupHelpers.refreshServoMotorComboBox(ref comboBoxServoMotorModel, 9, ref theDrive_);
                if (comboBoxServoMotorModel.Items.Count > 0)
                {
                    comboBoxServoMotorModel.SelectedIndex = 0;
                    comboBoxServoMotorModel.Text = comboBoxServoMotorModel.Items[0].ToString();
                }
                else
                    comboBoxServoMotorModel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Echo value to all controls related to stepper that update when switching units.
        /// </summary>
        public void updateStepperMotorSetupUnits()
        {
            // The decimal places of the max RPM table's units are used for max RPM, continuous
            // current and max torque. units is reassigned before inertia, inductance and
            // resistance.
            IUnits units = drive_.Motor.ModelStepper.MotorStepperMaxRPMTable.DisplayUnits;
            textBoxStepperMaxRPM.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperMaxRPMTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperMaxRPM), units.DecimalPlacesDefault,
             MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperMaxRPM.Text = drive_.Motor.ModelStepper.MotorStepperMaxRPMTable.UserUnits.DisplayUnits;

            textBoxStepperContinuousCurrent.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperContinuousCurrentTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperContinuousCurrent), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperContinuousCurrent.Text = drive_.Motor.ModelStepper.MotorStepperContinuousCurrentTable.UserUnits.DisplayUnits;


            textBoxMaxTorque.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperMaxTorqueTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperMaxTorque), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsDownMaxTorque.Text = drive_.Motor.ModelStepper.MotorStepperMaxTorqueTable.UserUnits.DisplayUnits;

            units = drive_.Motor.ModelStepper.MotorStepperInertiaTable.DisplayUnits;
            textBoxStepperInertia.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperInertiaTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperInertia), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperInertia.Text = drive_.Motor.ModelStepper.MotorStepperInertiaTable.UserUnits.DisplayUnits;

            units = drive_.Motor.ModelStepper.MotorStepperInductanceTable.DisplayUnits;
            textBoxStepperInductance.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperInductanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperInductance), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperInductance.Text = drive_.Motor.ModelStepper.MotorStepperInductanceTable.UserUnits.DisplayUnits;

            units = drive_.Motor.ModelStepper.MotorStepperResistanceTable.DisplayUnits;
            textBoxStepperResistance.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperResistanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperResistance), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperResistance.Text = drive_.Motor.ModelStepper.MotorStepperResistanceTable.UserUnits.DisplayUnits;

            // Step angle and step count are shown unrounded.
            textBoxStepperStepAngle.Text = (drive_.Motor.ModelStepper.MotorStepperStepAngleTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperStepAngle)).ToString();
            labelUnitsStepperStepAngle.Text = drive_.Motor.ModelStepper.MotorStepperStepAngleTable.UserUnits.DisplayUnits;
            // Encoder lines per rev uses the user-to-display converter. Counts per rev below is
            // rounded with the units last assigned, those of the resistance table.
            textBoxStepperLinesPerRev.Text = drive_.Motor.ModelStepper.MotorStepperEncoderLinesPerRevTable.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperEncoderLinesPerRev).ToString();
            textBoxStepperCountsPerRev.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepperEncoderCountsPerRevTable.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperEncoderCountsPerRev), units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsStepperCountsPerRev.Text = drive_.Motor.ModelStepper.MotorStepperEncoderCountsPerRevTable.UserUnits.DisplayUnits;


            // Max holding current is rounded with its own table's decimal places, and no unit
            // label is set for it here.
            units = drive_.Motor.ModelStepper.MotorStepMotorMaxHoldingCurrentTable.DisplayUnits;            
            textBoxStepperMaxHoldingCurrent.Text = (decimal.Round(drive_.Motor.ModelStepper.MotorStepMotorMaxHoldingCurrentTable.DisplayUnitsToUserUnitsConverter.
                AmountConvert(drive_.Motor.ModelStepper.MotorStepMotorMaxHoldingCurrent),
                units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();

            units = drive_.Motor.ModelStepper.MotorStepperStepCountTable.DisplayUnits;
            textBoxStepperStepCount.Text = (drive_.Motor.ModelStepper.MotorStepperStepCountTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelStepper.MotorStepperStepCount)).ToString();
            labelUnitsStepperStepCount.Text = drive_.Motor.ModelStepper.MotorStepperStepCountTable.UserUnits.DisplayUnits;

        }

        /// <summary>
        /// Echo value to all controls related to servo that update when switching units. 
        /// </summary>
        public void updateServoMotorSetupUnits()
        {
            // Each servo box takes Minimum and Maximum from its table, converted with the same
            // converter as its value. The max RPM box gets only a range here, and its value is
            // left as it is.
            IUnits units = drive_.Motor.ModelServo.MotorServoMaxRPMTable.DisplayUnits;
            numericUpDownServoMaxRPM.Minimum = drive_.Motor.ModelServo.MotorServoMaxRPMTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoMaxRPMTable.Min);
            numericUpDownServoMaxRPM.Maximum = drive_.Motor.ModelServo.MotorServoMaxRPMTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoMaxRPMTable.Max);

            units = drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.DisplayUnits;
            // Minimum is set before Maximum. If the new Minimum is above the old Maximum, the
            // control raises Maximum to it, and the next line then sets the real upper bound.
            numericUpDownServoContinuousTorque.Minimum = drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.Min);
            numericUpDownServoContinuousTorque.Maximum = drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.Max);
            // Value must lie inside the range just set, or the NumericUpDown throws
            // ArgumentOutOfRangeException. This holds for each value assignment in this method.
            numericUpDownServoContinuousTorque.Value = drive_.Motor.ModelServo.MotorServoContinuousTorqueTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoContinuousTorque);

            numericUpDownServoInertia.Minimum = drive_.Motor.ModelServo.MotorServoInertiaTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInertiaTable.Min);
            numericUpDownServoInertia.Maximum = drive_.Motor.ModelServo.MotorServoInertiaTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInertiaTable.Max);
            numericUpDownServoInertia.Value = drive_.Motor.ModelServo.MotorServoInertiaTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInertia);

            units = drive_.Motor.ModelServo.MotorServoInductanceTable.DisplayUnits;
            numericUpDownServoInductance.Minimum = drive_.Motor.ModelServo.MotorServoInductanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInductanceTable.Min);
            numericUpDownServoInductance.Maximum = drive_.Motor.ModelServo.MotorServoInductanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInductanceTable.Max);
            numericUpDownServoInductance.Value = drive_.Motor.ModelServo.MotorServoInductanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoInductance);

            units = drive_.Motor.ModelServo.MotorServoResistanceTable.DisplayUnits;
            numericUpDownServoResistance.Minimum = drive_.Motor.ModelServo.MotorServoResistanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoResistanceTable.Min);
            numericUpDownServoResistance.Maximum = drive_.Motor.ModelServo.MotorServoResistanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoResistanceTable.Max);
            numericUpDownServoResistance.Value = drive_.Motor.ModelServo.MotorServoResistanceTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoResistance);


            numericUpDownServoKt.Minimum = drive_.Motor.ModelServo.MotorServoKtTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKtTable.Min);
            numericUpDownServoKt.Maximum = drive_.Motor.ModelServo.MotorServoKtTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKtTable.Max);
            numericUpDownServoKt.Value = drive_.Motor.ModelServo.MotorServoKtTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKt);

            
            numericUpDownServoKe.Minimum = drive_.Motor.ModelServo.MotorServoKeTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKeTable.Min);
            numericUpDownServoKe.Maximum = drive_.Motor.ModelServo.MotorServoKeTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKeTable.Max);
            numericUpDownServoKe.Value = drive_.Motor.ModelServo.MotorServoKeTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoKe);


            // Peak torque uses the user-to-display converter for its range and value, while the
            // boxes above use display-to-user.
            numericUpDownServoPeakTorque.Minimum = drive_.Motor.ModelServo.MotorServoPeakTorqueTable.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoPeakTorqueTable.Min);
            numericUpDownServoPeakTorque.Maximum = drive_.Motor.ModelServo.MotorServoPeakTorqueTable.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoPeakTorqueTable.Max);
            numericUpDownServoPeakTorque.Value = drive_.Motor.ModelServo.MotorServoPeakTorqueTable.UserUnitsToDisplayUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoPeakTorque);

            units = drive_.Motor.ModelServo.MotorServoLinesPerRevTable.DisplayUnits;
            numericUpDownServoLinesPerRev.Minimum = drive_.Motor.ModelServo.MotorServoLinesPerRevTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoLinesPerRevTable.Min);
            numericUpDownServoLinesPerRev.Maximum = drive_.Motor.ModelServo.MotorServoLinesPerRevTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoLinesPerRevTable.Max);
            numericUpDownServoLinesPerRev.Value = drive_.Motor.ModelServo.MotorServoLinesPerRevTable.DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoLinesPerRev);
            // Counts per rev is rounded with the decimal places of the lines-per-rev table's
            // units, assigned just above.
            textBoxServoCountsPerRev.Text = (decimal.Round(drive_.Motor.ModelServo.MotorServoEncoderCountsPerRevTable.
                DisplayUnitsToUserUnitsConverter.AmountConvert(drive_.Motor.ModelServo.MotorServoEncoderCountsPerRev),
                units.DecimalPlacesDefault, MidpointRounding.AwayFromZero)).ToString();
            labelUnitsServoCountsPerRev.Text = drive_.Motor.ModelServo.MotorServoEncoderCountsPerRevTable.UserUnits.DisplayUnits;
        }



        #region ReadWrite To Flash feature.

        /// <summary>
        /// Tri-modal operation. Write to ram, write to flash, send local to ram
        /// </summary>
        /// <param name="ram"></param>
        /// <param name="flash"></param>
        private void FlashOperations(bool ram, bool flash)
        {
            // A move in progress is stopped before any memory transfer. Answering Yes aborts at
            // once; answering No stops with deceleration.
            Boolean success = makeSureDriveConnected();
            // The assembly is checked for null before its running state is read.
            if (theDrive_ != null)
            {
                if (theDrive_.Actuator.IsRunning)
                {
                    if (DialogResult.Yes == FormSetupHelpers.errorMsgYesNo(Model1.globalStrings.QueryCancelMove))
                        drive_.AbortImmediate(true);
                    else
                        drive_.AbortDecceleration(globalStrings.ApplicationName + " Operation Cancelled by User", true);
                }
            }


            // The connection is checked again, and nothing below runs while offline.
            if (!makeSureDriveConnected())
            {
                FormSetupHelpers.errorMsg("Action contains communications activity.\r\nRetry after you are \r\nonline with the control.");
                return;
            }

            // The user must confirm the battery backed RAM access. Any answer other than Yes ends
            // the method with nothing sent.
            if (DialogResult.Yes == FormSetupHelpers.errorMsgYesNo("Battery backed RAM is being read\r\nor written, depending on the packet.\r\nDo you want to continue?."))
            {
                // An invalid driver handle ends the operation before any write.
                if (!drive_.Comm.DriverHandle.IsValid)
                {
                    FormSetupHelpers.msgInfo("Driver is not valid.");
                    return;
                }

                // The drive is written only when flash is true; every other combination shows a
                // message instead.
                if (flash)
                    drive_.WriteCurrentModelSetupParameters(false, false, true, ref tabControlSmartActuator);
                else
                    FormSetupHelpers.errorMsg("Action Not Implimented.;");
            }
        }

        /// <summary>
        /// Applies the input configuration, transfers flash memory to RAM and verifies it.
        /// </summary>
        private void FlashOperationsEx()
        {
            // Nothing is configured or transferred without a valid driver handle.
            if (!drive_.Comm.DriverHandle.IsValid)
            {
                FormSetupHelpers.msgInfo("Driver is not valid.");
                return;
            }

            // first you read your IO            
            for (int i = 0; i <= 3; i++)
            {
                // Indices 0 to 7 are the input boxes and 8 to 11 the output boxes.
                ComboBox selectedCB = ComboBoxHandleFromInt(i);
                // A box showing Input_4, Input_6, Input_7 or Input_8 sets Input1Active,
                // Input3Active, Input5Active or Input6Active, whichever box it is in. For example,
                // the second box (i = 1) showing Input_6 sets Input3Active.
                if (selectedCB.SelectedItem.ToString() == "Input_4" ||
                    selectedCB.SelectedItem.ToString() == "Input_6" ||
                    selectedCB.SelectedItem.ToString() == "Input_7" ||
                    selectedCB.SelectedItem.ToString() == "Input_8")
                {
                    if (selectedCB.SelectedItem.ToString() == "Input_4")
                        drive_.Config.IO.Input1Active = true;
                    if (selectedCB.SelectedItem.ToString() == "Input_6")
                        drive_.Config.IO.Input3Active = true;
                    if (selectedCB.SelectedItem.ToString() == "Input_7")
                        drive_.Config.IO.Input5Active = true;
                    if (selectedCB.SelectedItem.ToString() == "Input_8")
                        drive_.Config.IO.Input6Active = true;
                }
                else
                {
                    // For any other selection the loop index picks the flag to clear: the first
                    // box clears Input1Active and the fourth clears Input4Active. So the second
                    // box showing Reset clears Input2Active.
                    if (i == 0)
                        drive_.Config.IO.Input1Active = false;
                    if (i == 1)
                        drive_.Config.IO.Input2Active = false;
                    if (i == 2)
                        drive_.Config.IO.Input3Active = false;
                    if (i == 3)
                        drive_.Config.IO.Input4Active = false;
                }
            }

            // TransferFlashMemToRam
            drive_.Comm.TransferFlashMemToRam();

            // verify
            drive_.Comm.WriteACSCCommand(ACSC.Commands.VerifyFlashMem, new int[] { 0x01 });
            // The verify command is queued first; TransactionExecute reports whether the drive
            // accepted it.
            if (drive_.Comm.TransactionExecute())
                FormSetupHelpers.msgInfo(drive_.Comm.TransactionToString());
            else
                FormSetupHelpers.errorMsg("Flash Memory Verify Failed");
        }


        /// <summary>
        /// Restore from flash in the menu calls FlashOperations with ram true and flash false, the
        /// same call that the toolbar restore button and the factory settings item make.
        /// </summary>
        private void toolStripMenuItemRestoreFromFlash_Click(object sender, EventArgs e)
        {
            FlashOperations(true, false); // ram
        }


        /// <summary>
        /// The menu and toolbar write items both call FlashOperations with flash true, the only
        /// combination for which it writes to the drive.
        /// </summary>
        private void toolStripMenuItemWriteToDriveFlash_Click(object sender, EventArgs e)
        {
            FlashOperations(false, true); // flash
        }



        private void toolStripButtonDriveFlashWrite_Click(object sender, EventArgs e)
        {
            FlashOperations(false, true); // flash
        }

        private void toolStripButtonDriveRestoreFromFlash_Click(object sender, EventArgs e)
        {
            FlashOperations(true, false); // ram
        }

        //Reload all settings from Flash
        private void toolStripMenuItemRestoreDriveToFactorySettings_Click(object sender, EventArgs e)
        {
            // This item makes the same call as the two restore handlers above.
            FlashOperations(true, false);
        }
        #endregion

        #region TMISessionFileIO operations (Save, SaveAs, Open)

        /// <summary>
        /// Saves the session under a name chosen in the save dialog. The working file switches to
        /// that name only after the write succeeds.
        /// </summary>
        private void toolStripMenuItemFileSaveAs_Click(object sender, EventArgs e)
        {

            // Saving requires the setup data to be a row_DriveSetup; anything else stops here.
            if (!(drive_.Setup.Data is row_DriveSetup))
            {
                FormSetupHelpers.msgInfo("Data is not type session details.\r\nSave cannot continue");
                return;
            }

            // The dialog offers the session file filter, starts at the current working file, and
            // adds the extension when the user types none.
            saveFileDialog1.Filter = Model1.globalStrings.SaveFileFilter;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.FileName = CurrentFilePathname;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Any existing file is deleted and then recreated empty through OpenFile. That
                // stream is closed at once, and WriteSessionDataFile writes the content.
                if (File.Exists(saveFileDialog1.FileName))
                    File.Delete(saveFileDialog1.FileName);

                // A null stream ends the operation with a message before any content is written.
                // Otherwise the empty file is closed at once when the using block ends.
                using (Stream createdFile = saveFileDialog1.OpenFile())
                {
                    if (createdFile == null)
                    {
                        FormSetupHelpers.msgInfo("Cannot create file.\r\nOperation aborted.");
                        return;
                    }
                }

                // WriteSessionDataFile opens its own writer on the file just created and replaces
                // it with the session text.
                if (!WriteSessionDataFile(saveFileDialog1.FileName, theDrive_.Setup.Data))
                {
                    FormSetupHelpers.errorMsg(
                        "save failed: " + CurrentFilePathname + "\r\n.  Try another name, or target directory.");
                }

                else
                {
                    // ModelFile and CurrentFilePathname follow the new name only after a
                    // successful write, so a later Save goes there.
                    theDrive_.Setup.ModelFile = saveFileDialog1.FileName;
                    CurrentFilePathname = saveFileDialog1.FileName;
                    toolStripStatusLabelCurrentFilename.Text = "Working File: " + CurrentFilePathname;
                }
            }
        }

        /// <summary>
        /// Writes the current setup to the working file. A failed write shows a message with that
        /// path and leaves the path unchanged.
        /// </summary>
        private void toolStripMenuItemFileSave_Click(object sender, EventArgs e)
        {
            {
                if (!(drive_.Setup.Data is row_DriveSetup))
                {
                    FormSetupHelpers.msgInfo("Data is not type session details.\r\nSave cannot continue");
                    return;
                }

                // Save always targets CurrentFilePathname, with no dialog.
                if (!WriteSessionDataFile(CurrentFilePathname, theDrive_.Setup.Data))
                {
                    FormSetupHelpers.errorMsg("save failed: " + CurrentFilePathname + "\r\n.  Try another name, or target directory.");
                }
            }
        }

        /// <summary>
        /// Loads a chosen session file, replaces theDrive_ with an assembly built from it and
        /// refreshes every control. It then sends the settings to the drive when a connection is
        /// available.
        /// </summary>
        private void toolStripMenuItemFileOpen_Click(object sender, EventArgs e)
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            openFileDialog1.Filter = Model1.globalStrings.SaveFileFilter;
            // The dialog starts in the process's current directory, with a trailing backslash
            // added.
            openFileDialog1.InitialDirectory = currentDirectory + "\\";
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The working path is updated before the file is read, whatever the read then
                // returns.
                CurrentFilePathname = openFileDialog1.FileName;
                dataModelDriveInformation.DataSource = ReadSessionDataFile(CurrentFilePathname);
                
                // Opening a file replaces the whole assembly. The UI is refreshed from it before
                // any connection attempt.
                theDrive_ = new DriveActuatorMotorAssembly(
                    new DriveSetup(
                        ((DriveSetup.SetupRecord[])dataModelDriveInformation.DataSource)[0]))
                            {
                                OfflineSetupFlag = defaultSettings_.OfflineSetup
                            };
                updateAll();

                // makeSureDriveConnected decides whether DriveConfigure is called. Without a
                // connection the new assembly stays local to the program.
                if (makeSureDriveConnected())
                {
                    // The opened settings are sent only when a connection is available.
                    theDrive_.DriveConfigure();
                }
                // Units are refreshed again after the optional DriveConfigure call.
                updateDisplayUnits();
            }
        }
        #endregion

        private void toolStripMenuItemHelpAbout_Click(object sender, EventArgs e)
        {
            // The About form is reused until disposed.
            if (this._formAbout == null || this._formAbout.IsDisposed)
                this._formAbout = new FormAbout();

            // ShowDialog is modal, so this handler returns only when the About form closes.
            this._formAbout.ShowDialog();

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripMenuItemHelpACSHardwareInstallationGuide_Click(object sender, EventArgs e)
        {
            // The path is DocumentDirectory, a backslash, the guide name and .HTM.
            HtmlHelper.ShowHelp(this, HtmlHelper.DocumentDirectory + "\\" + ACSHardwareInstallationGuide + ".HTM");
        }

        private void toolStripMenuItemHelpTMISoftwareGuide_Click(object sender, EventArgs e)
        {
            HtmlHelper.ShowHelp(this, HtmlHelper.DocumentDirectory + "\\" + TMISoftwareGuide + ".HTM");
        }

        #region Status Timer

        /// <summary>
        /// Attaches pollTimerTick, sets the interval and enables the timer. With no timer it does
        /// nothing.
        /// </summary>
        private void start_polling()
        {
            if (pollTimer_ != null)
            {
                // Every call adds another Tick subscription, so this is called once per timer.
                pollTimer_.Tick += pollTimerTick;
                pollTimer_.Interval = pollTimerPollInterval;
                // Enabling the timer starts the periodic ticks.
                pollTimer_.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the limits of a property table to a variable speed slider.
        /// </summary>
        /// <param name="vspcb"></param>
        /// <param name="defaultConvertName"></param>
        /// <param name="propTable"></param>
        static private void TextBoxesLimitPropertyTable(VariableSpeedSlider vspcb, string defaultConvertName, PropertyTableDecimal propTable)
        {
            // The current value widens the limits: with a table range of 0 to 100 and a current
            // value of 120, both maximums become 120, so the slider can show the value.
            decimal siUnits = propTable.DisplayUnitsToUserUnitsConverter.AmountConvert(propTable.SIUnits);
            // Minimum and maximum go through the same converter as the current value, so all three
            // are compared in the same units. With a table minimum of 10 and a current value of 5,
            // both minimums become 5.
            decimal siUnitsMin = propTable.DisplayUnitsToUserUnitsConverter.AmountConvert(propTable.Min);
            decimal siUnitsMax = propTable.DisplayUnitsToUserUnitsConverter.AmountConvert(propTable.Max);

            vspcb.FieldTextMinimum = ((siUnitsMin < siUnits) ? siUnitsMin : siUnits).ToString();
            vspcb.TrackBarMinimum = ((siUnitsMin < siUnits) ? siUnitsMin : siUnits).ToString();
            vspcb.FieldTextMaximum = ((siUnitsMax > siUnits) ? siUnitsMax : siUnits).ToString();
            vspcb.TrackBarMaximum = ((siUnitsMax > siUnits) ? siUnitsMax : siUnits).ToString();
            vspcb.ConvertName = defaultConvertName;
            // The slider is reset only after all limits and the convert name are assigned.
            vspcb.resetAll();
        }

        #endregion

        #region MagicFunctions

        #region Refactored Magic

        /// <summary>
        /// Magic function to update everything.  Slow, but a quick and dirty until we get fancier.
        /// </summary>
        private void updateAll()
        {
            // Calls run in this order: IO controls, then units, then the mode setup grid and
            // binding, then serial ports and motor lists. Each reads drive_, so this must run
            // after theDrive_ is replaced.
            updateConfigurableIOControls();
            updateDisplayUnits();
            updateModeSetup();
            updateRS232();
            updateMotorSelectControls();
        }

        /// <summary>
        /// Reads a session file and returns its setup record.
        /// </summary>
        /// <param name="theFilepath"></param>
        /// <returns></returns>
        private DriveSetup.SetupRecord[] ReadSessionDataFile(string theFilepath)
        {
            // Declared outside the try so the finally block can close whichever of them was
            // opened.
            FileStream srcFile = null;
            StreamReader sourceData = null;
            DriveSetup.SetupRecord[] calibOut = null;

            try
            {
                // A missing file returns null without a message. The finally block still runs,
                // with nothing to close.
                if (!File.Exists(theFilepath))
                    return (null);

                    // Read in the requested session file
                else
                {
                    // Opened read-only. The reader wraps this stream and is closed in the finally
                    // block.
                    srcFile = new FileStream(theFilepath, FileMode.Open, FileAccess.Read);
                    sourceData = new StreamReader(srcFile);

                    // The first line is read before the marker test, so a [begin] on the first
                    // line is found at once.
                    string s = Model1.INIFile.GetNextLineFromFile(sourceData);

                    // Lines before the one starting with [begin] are skipped.
                    while (!s.StartsWith("[begin]"))
                        s = Model1.INIFile.GetNextLineFromFile(sourceData);

                    // The marker is removed, so any data on the same line is parsed with the rest.
                    s = s.Replace("[begin]", "");
                    // When the marker stands alone, the data is on the next line.
                    if (s.Trim().Length == 0)
                        s = Model1.INIFile.GetNextLineFromFile(sourceData);

                    // A new row_DriveSetup turns the data line into a property table for the
                    // record.
                    row_DriveSetup savedDetails = new row_DriveSetup();
                    // A record's ModelFile is the path it was read from.
                    DriveSetup.SetupRecord creator = new DriveSetup.SetupRecord
                                                         {
                                                             PropertyTable =
                                                                 savedDetails.ConvertStringToProperties(s),
                                                             ModelFile = theFilepath
                                                         };

                    // On success the result is always a one-element array, which callers index at
                    // 0.
                    calibOut = new Fenlenex.Model1.DriveSetup.SetupRecord[] { creator };
                }
            }

            catch (Exception ex)
            {
                // The message is shown here, and null is returned like a missing file.
                FormSetupHelpers.errorMsg("Details not found." + ex.Message);
                return (null);
            }
            finally
            {
                // Closing the reader also closes its stream, so the stream is closed directly only
                // when no reader was created.
                if (sourceData != null)
                    sourceData.Close();
                else if (srcFile != null)
                    srcFile.Close();
            }
            return (calibOut);
        }

        /// <summary>
        /// Writes the session data to a file.
        /// </summary>
        /// <param name="theFilepath"></param>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        private bool WriteSessionDataFile(string theFilepath, object dataSource)
        {
            // This check is on drive_.Setup.Data, not on dataSource; the next test checks
            // dataSource itself.
            if (!(drive_.Setup.Data is row_DriveSetup))
            {
                FormSetupHelpers.msgInfo("Data is not type session details.");
                return false;
            }
            string fileOutput = string.Empty;

            // Only a row_DriveSetup can be written. Its table rows give the data line, and any
            // other type ends with a message and false.
            if (dataSource is row_DriveSetup)
            {
                // Each row contributes its second column followed by a comma: values a and b give
                // "a,b,".
                foreach (System.Data.DataRow dr in ((System.Data.DataTable)(((row_DriveSetup)dataSource).Table)).Rows)
                    fileOutput += dr.ItemArray[1].ToString() + ",";
            }
            else
            {
                FormSetupHelpers.msgInfo("Save not supported for this type.");
                return false;
            }

            try
            {
                // StreamWriter replaces any existing file at this path.
                TextWriter savFile = new StreamWriter(theFilepath);

                // This layout is what ReadSessionDataFile expects: [begin] alone on a line, then
                // the comma-joined data on the next line, then a [LIST] section and [END]. The
                // reader removes the marker and, finding the line empty, reads the data from the
                // following line.
                savFile.WriteLine("[begin]");
                savFile.WriteLine(fileOutput);
                savFile.WriteLine(Model1.INIFile.CRLF + "[LIST]" + Model1.INIFile.CRLF + "Output:Indexmove");
                savFile.WriteLine("[END]" + Model1.INIFile.CRLF);

                savFile.Close();
            }
            catch
            {
                // Any write error is reported only as false.
                return false;
            }
            // True means the writer was created, all four writes ran and it closed without an
            // exception.
            return true;
        }
        #endregion

        #endregion
    }
}
