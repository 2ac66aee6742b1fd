using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;

using System.Resources;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using IPAddressControlLib;

using CustomControls;
using Fenlenex.Units;


using Dotnetrix.Controls;

using ACSCommLink;
using TFUTCommon;


namespace IxbeVik
{
    public partial class FormIxbeVik : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIxbeVik));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUserUnits = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSoftwareLimitLED = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFaultLED = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFault = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentFilename = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new ToolStripExtensions.MenuStripEx();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSessionRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemWriteToDriveFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestoreFromFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestoreDriveToFactorySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.otherMotorAndActuatorCatalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importOtherMotorActuatorCatalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.motionManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexerConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDriveStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDigitalIO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAnalogIO = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFaultHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSoftScope = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemNetworkAssemblyRemap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.userUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.emergencyStopButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemEthernetConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdvancedDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
            this.ethernetMIBCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedNetworkCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationsCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeACSFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audibleFaultAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.resetDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetFormLocationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemInstallACSDrivers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorGuides = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.aCSServoHardwareInstallationGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemACSIHardwareInstallationGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpTMISoftwareGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNetworking = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelpACSEtherNetIPManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpACSModbusTCPManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpACSEtherCATManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpACSProfinetManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorAbout = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEmailProblemReport = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonHome = new System.Windows.Forms.Button();
            this.checkBoxMotorReverse = new System.Windows.Forms.CheckBox();
            this.buttonModeSetupExecuteMove = new System.Windows.Forms.Button();
            this.buttonModeSetupTeach = new System.Windows.Forms.Button();
            this.buttonModeSetupWriteToFlash = new System.Windows.Forms.Button();
            this.buttonModeSetupRowMoveUp = new System.Windows.Forms.Button();
            this.buttonModeSetupRowMoveDown = new System.Windows.Forms.Button();
            this.buttonModeSetupRowPaste = new System.Windows.Forms.Button();
            this.buttonModeSetupRowCut = new System.Windows.Forms.Button();
            this.buttonModeSetupRowCopy = new System.Windows.Forms.Button();
            this.buttonAddToSequences = new System.Windows.Forms.Button();
            this.buttonModeSetupSequenceNext = new System.Windows.Forms.Button();
            this.buttonModeSetupSequencePause = new System.Windows.Forms.Button();
            this.buttonModeSetupSequenceStop = new System.Windows.Forms.Button();
            this.checkBoxSequencerContinuous = new System.Windows.Forms.CheckBox();
            this.buttonModeSetupSequencePlay = new System.Windows.Forms.Button();
            this.buttonAnalogPositionWriteToFlash = new System.Windows.Forms.Button();
            this.numericUpDownModbusRTUDeviceId = new System.Windows.Forms.NumericUpDown();
            this.checkboxServoMotorReverse = new System.Windows.Forms.CheckBox();
            this.labelServoMotorTotalInchesPerRev = new System.Windows.Forms.Label();
            this.textBoxServoMotorTotalInchesPerRev = new System.Windows.Forms.TextBox();
            this.buttonModeSetupMoveProfile = new System.Windows.Forms.Button();
            this.checkBoxEcoMode = new System.Windows.Forms.CheckBox();
            this.labelStepperMotorTotalInchesPerRev = new System.Windows.Forms.Label();
            this.textBoxStepperMotorTotalInchesPerRev = new System.Windows.Forms.TextBox();
            this.buttonLaunchIndexer = new System.Windows.Forms.Button();
            this.checkBoxMonitorOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitorOnlyEthernet = new System.Windows.Forms.CheckBox();
            this.radioButtonActuatorRotary = new System.Windows.Forms.RadioButton();
            this.radioButtonActuatorFenlenex = new System.Windows.Forms.RadioButton();
            this.radioButtonActuatorOther = new System.Windows.Forms.RadioButton();
            this.checkBoxUpdatePneumMove = new System.Windows.Forms.CheckBox();
            this.numericUpDownDigitalDebouncing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogOutput = new System.Windows.Forms.NumericUpDown();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlTMI = new Dotnetrix.Controls.TabControlEX();
            this.contextMenuStripHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageDrive = new Dotnetrix.Controls.TabPageEX();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.splitContainerDriveInfo = new System.Windows.Forms.SplitContainer();
            this.richTextBoxDriveInfo = new System.Windows.Forms.RichTextBox();
            this.splitContainerDriveInfo2 = new System.Windows.Forms.SplitContainer();
            this.richTextBoxNetworkAddress = new System.Windows.Forms.RichTextBox();
            this.pictureBoxDriveModel = new System.Windows.Forms.PictureBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBoxBusVoltage = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxDriveName = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonDriveConnect = new System.Windows.Forms.Button();
            this.tabControlCommunication = new Dotnetrix.Controls.TabControlEX();
            this.tabPageUSB = new Dotnetrix.Controls.TabPageEX();
            this.comboBoxRS232Baud = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxRS232Port = new System.Windows.Forms.ComboBox();
            this.tabPageEthernet = new Dotnetrix.Controls.TabPageEX();
            this.LabelEthConWarning = new System.Windows.Forms.Label();
            this.buttonScanEthernet = new System.Windows.Forms.Button();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.ipAddressControlIPAddress = new IPAddressControlLib.IPAddressControl();
            this.tabPageOffline = new Dotnetrix.Controls.TabPageEX();
            this.labelOfflineNetworkType = new System.Windows.Forms.Label();
            this.comboBoxOfflineDriveModel = new System.Windows.Forms.ComboBox();
            this.labeltabPageOfflineStatus = new System.Windows.Forms.Label();
            this.tabPageActuator = new Dotnetrix.Controls.TabPageEX();
            this.panelReflectedInertiaActuatorTab = new System.Windows.Forms.Panel();
            this.numericUpDownInertiaActuatorTab = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tabControlActuatorModel = new TabControlWithHidableTabs();
            this.tabPageActuatorModelFenlenex = new System.Windows.Forms.TabPage();
            this.GroupBoxConfigurationString = new System.Windows.Forms.GroupBox();
            this.buttonActuatorOtherNewFromFenlenex = new System.Windows.Forms.Button();
            this.labelEditErrorActuator = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.comboBoxActuatorFenlenexUnits = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboBoxActuatorFenlenexMotorMount = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.labelActuatorFenlenexStrokeUnits = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxActuatorFenlenexMotorOption = new System.Windows.Forms.ComboBox();
            this.comboBoxActuatorFenlenexModel = new System.Windows.Forms.ComboBox();
            this.pictureBoxActuatorFenlenex = new System.Windows.Forms.PictureBox();
            this.numericUpDownActuatorFenlenexStroke = new System.Windows.Forms.NumericUpDown();
            this.comboBoxActuatorFenlenexSize = new System.Windows.Forms.ComboBox();
            this.comboBoxActuatorFenlenexScrewNut = new System.Windows.Forms.ComboBox();
            this.tabPageActuatorModelCustom = new System.Windows.Forms.TabPage();
            this.GroupBoxOtherActuator = new System.Windows.Forms.GroupBox();
            this.buttonOtherActuatorCopy = new System.Windows.Forms.Button();
            this.textBoxActuatorOtherRatioRevs = new System.Windows.Forms.TextBox();
            this.textBoxActuatorOtherRatioDistance = new System.Windows.Forms.TextBox();
            this.textBoxActuatorOtherStroke = new System.Windows.Forms.TextBox();
            this.buttonActuatorOtherNew = new System.Windows.Forms.Button();
            this.buttonActuatorOtherDelete = new System.Windows.Forms.Button();
            this.buttonActuatorOtherEdit = new System.Windows.Forms.Button();
            this.textBoxActuatorOtherDescription = new System.Windows.Forms.TextBox();
            this.labellabelOtherActuatorDescription = new System.Windows.Forms.Label();
            this.labelOtherActuatorModel = new System.Windows.Forms.Label();
            this.comboBoxActuatorOtherModel = new System.Windows.Forms.ComboBox();
            this.labelUnitsOtherRatio = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxActuatorOtherRatio = new System.Windows.Forms.TextBox();
            this.labelUnitsOtherRatioRevs = new System.Windows.Forms.Label();
            this.labelUnitsOtherRatioDistance = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelUnitsOtherStroke = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxActuatorOtherRotary = new System.Windows.Forms.CheckBox();
            this.tabPageActuatorModelRotary = new System.Windows.Forms.TabPage();
            this.GroupBoxRotaryActuator = new System.Windows.Forms.GroupBox();
            this.labelRotaryRecommendation = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panelRotaryMotorOption = new System.Windows.Forms.Panel();
            this.comboBoxActuatorRotaryMotorOption = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panelRotaryMotorMount = new System.Windows.Forms.Panel();
            this.comboBoxActuatorRotaryMotorMount = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.panelRotaryModel = new System.Windows.Forms.Panel();
            this.comboBoxActuatorRotaryModel = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tabPageMotor = new Dotnetrix.Controls.TabPageEX();
            this.LabelEditErrorMotor = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButtonMotorFenlenex = new System.Windows.Forms.RadioButton();
            this.radioButtonMotor3rdParty = new System.Windows.Forms.RadioButton();
            this.tabControlMotorSetup = new TabControlWithHidableTabs();
            this.tabPageStepperSetup = new System.Windows.Forms.TabPage();
            this.groupBoxStepperSettings = new System.Windows.Forms.GroupBox();
            this.textBoxStepperMotorMicrostepMode = new System.Windows.Forms.TextBox();
            this.labelStepperMicrostepMode = new System.Windows.Forms.Label();
            this.checkBoxStepperHasBrake = new System.Windows.Forms.CheckBox();
            this.labelUnitsStepperMotorTotalInchesPerRev = new System.Windows.Forms.Label();
            this.labelStepperMotorGearReduction = new System.Windows.Forms.Label();
            this.textBoxStepperMotorGearReduction = new System.Windows.Forms.TextBox();
            this.buttonStepperMotorCopy = new System.Windows.Forms.Button();
            this.textBoxStepperMaxHoldingCurrent = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxStepperLinesPerRev = new System.Windows.Forms.TextBox();
            this.textBoxMaxTorque = new System.Windows.Forms.TextBox();
            this.textBoxStepperContinuousCurrent = new System.Windows.Forms.TextBox();
            this.textBoxStepperMaxRPM = new System.Windows.Forms.TextBox();
            this.textBoxStepperInertia = new System.Windows.Forms.TextBox();
            this.textBoxStepperInductance = new System.Windows.Forms.TextBox();
            this.textBoxStepperResistance = new System.Windows.Forms.TextBox();
            this.textBoxStepperStepAngle = new System.Windows.Forms.TextBox();
            this.buttonStepperMotorNew = new System.Windows.Forms.Button();
            this.buttonStepperMotorDelete = new System.Windows.Forms.Button();
            this.buttonStepperMotorEdit = new System.Windows.Forms.Button();
            this.textBoxStepperMotorDescription = new System.Windows.Forms.TextBox();
            this.comboBoxStepperMotorModel = new System.Windows.Forms.ComboBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelMotorDescription = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.labelUnitsDownMaxTorque = new System.Windows.Forms.Label();
            this.textBoxStepperStepCount = new System.Windows.Forms.TextBox();
            this.labelUnitsStepperStepCount = new System.Windows.Forms.Label();
            this.labelUnitsStepperStepAngle = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.labelUnitsStepperMaxRPM = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxStepperCountsPerRev = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.labelUnitsStepperCountsPerRev = new System.Windows.Forms.Label();
            this.labelUnitsStepperLinesPerRev = new System.Windows.Forms.Label();
            this.labelUnitsStepperResistance = new System.Windows.Forms.Label();
            this.checkBoxStepperEncoder = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.labelUnitsStepperContinuousCurrent = new System.Windows.Forms.Label();
            this.labelUnitsStepperInductance = new System.Windows.Forms.Label();
            this.labelUnitsStepperInertia = new System.Windows.Forms.Label();
            this.tabPageServoSetup = new System.Windows.Forms.TabPage();
            this.groupBoxServoSettings = new System.Windows.Forms.GroupBox();
            this.labelSevoHallOffset = new System.Windows.Forms.Label();
            this.textBoxServoEncoderHallOffset = new System.Windows.Forms.TextBox();
            this.labelUnitsServoEncoderHallOffset = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxServoEncoderIdxGateCfg = new System.Windows.Forms.TextBox();
            this.checkBoxServoHasBrake = new System.Windows.Forms.CheckBox();
            this.buttonServoMotorCopy = new System.Windows.Forms.Button();
            this.buttonServoMotorNew = new System.Windows.Forms.Button();
            this.buttonServoMotorDelete = new System.Windows.Forms.Button();
            this.buttonServoMotorEdit = new System.Windows.Forms.Button();
            this.labelUnitsServoMotorTotalInchesPerRev = new System.Windows.Forms.Label();
            this.labelServoMotorGearReduction = new System.Windows.Forms.Label();
            this.textBoxServoMotorGearReduction = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxServoEncoderOffset = new System.Windows.Forms.TextBox();
            this.labelUnitsServoEncoderOffset = new System.Windows.Forms.Label();
            this.labelServoMotorContinuousTorque = new System.Windows.Forms.Label();
            this.labelServoMotorPeakTorque = new System.Windows.Forms.Label();
            this.textBoxServoMotorPeakTorque = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorContinuousTorque = new System.Windows.Forms.TextBox();
            this.labelUnitsServoPeakTorque = new System.Windows.Forms.Label();
            this.labelUnitsServoContinuousTorque = new System.Windows.Forms.Label();
            this.textBoxServoMotorNumberOfPoles = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxServoEncoderLinesPerRev = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorPeakCurrent = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorContinuousCurrent = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorMaxRPM = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorInertia = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorInductance = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorResistance = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorKt = new System.Windows.Forms.TextBox();
            this.textBoxServoMotorKe = new System.Windows.Forms.TextBox();
            this.checkBoxServoEncoder = new System.Windows.Forms.CheckBox();
            this.comboBoxServoMotorModel = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxServoMotorDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxServoEncoderCountsPerRev = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.labelUnitsServoCountsPerRev = new System.Windows.Forms.Label();
            this.labelUnitsServoLinesPerRev = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelUnitsServoPeakCurrent = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelUnitsServoContinuousCurrent = new System.Windows.Forms.Label();
            this.labelUnitsServoMaxRPM = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelUnitsServoInertia = new System.Windows.Forms.Label();
            this.labelUnitsServoInductance = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelUnitsServoResistance = new System.Windows.Forms.Label();
            this.labelUnitsServoKt = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelUnitsServoKe = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPageMode = new Dotnetrix.Controls.TabPageEX();
            this.labelModeConfigured = new System.Windows.Forms.Label();
            this.groupBoxOperatingMode = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogIOMode = new System.Windows.Forms.ComboBox();
            this.comboBoxModbusRTUBaud = new System.Windows.Forms.ComboBox();
            this.labelModbusRTUBaud = new System.Windows.Forms.Label();
            this.labelModbusRTUDeviceIDOrIPAddr = new System.Windows.Forms.Label();
            this.comboBoxPneumaticMode = new System.Windows.Forms.ComboBox();
            this.radioButtonPneumaticMode = new System.Windows.Forms.RadioButton();
            this.radioButtonNetworkControl = new System.Windows.Forms.RadioButton();
            this.comboBoxAnalogIOUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxIndexMoveNumPositions = new System.Windows.Forms.ComboBox();
            this.radioButtonAnalogMode = new System.Windows.Forms.RadioButton();
            this.radioButtonIndexMove = new System.Windows.Forms.RadioButton();
            this.tabPageIO = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxIOCommands = new System.Windows.Forms.GroupBox();
            this.buttonDefaultIOSettings = new System.Windows.Forms.Button();
            this.labelIO_IsNotConfiguredReason = new System.Windows.Forms.Label();
            this.groupBoxBrakeConfig = new System.Windows.Forms.GroupBox();
            this.controlBrakeSettingsUser = new ControlBrakeSettings();
            this.groupBoxDigitalInputControl = new System.Windows.Forms.GroupBox();
            this.checkBoxIndexerOnPowerup = new System.Windows.Forms.CheckBox();
            this.labelDIDebouncing = new System.Windows.Forms.Label();
            this.labelUnitsDigitalDebouncing = new System.Windows.Forms.Label();
            this.groupBoxDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.comboBoxOutput4 = new System.Windows.Forms.ComboBox();
            this.labelDO4 = new System.Windows.Forms.Label();
            this.comboBoxOutput3 = new System.Windows.Forms.ComboBox();
            this.labelDO3 = new System.Windows.Forms.Label();
            this.comboBoxOutput2 = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.comboBoxOutput1 = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.groupBoxDigitalInputs = new System.Windows.Forms.GroupBox();
            this.comboBoxInput8 = new System.Windows.Forms.ComboBox();
            this.labelDI8 = new System.Windows.Forms.Label();
            this.comboBoxInput7 = new System.Windows.Forms.ComboBox();
            this.labelDI7 = new System.Windows.Forms.Label();
            this.comboBoxInput6 = new System.Windows.Forms.ComboBox();
            this.labelDI6 = new System.Windows.Forms.Label();
            this.comboBoxInput5 = new System.Windows.Forms.ComboBox();
            this.labelDI5 = new System.Windows.Forms.Label();
            this.comboBoxInput4 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBoxInput3 = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.comboBoxInput2 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxInput1 = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.tabPageFault = new Dotnetrix.Controls.TabPageEX();
            this.labelFaultsConfigured = new System.Windows.Forms.Label();
            this.groupBoxMonitorSafety = new System.Windows.Forms.GroupBox();
            this.groupBoxMonitorFaults = new System.Windows.Forms.GroupBox();
            this.tabPageSafetyLimits = new Dotnetrix.Controls.TabPageEX();
            this.labelHasEncoderInformation = new System.Windows.Forms.Label();
            this.groupBoxSafetyLimits = new System.Windows.Forms.GroupBox();
            this.controlNumericScrollLimitConfigNegZone = new ControlNumericScrollLimitConfig();
            this.controlNumericScrollLimitConfigPosZone = new ControlNumericScrollLimitConfig();
            this.controlNumericScrollLimitConfigNegSoftwareLimit = new ControlNumericScrollLimitConfig();
            this.controlNumericScrollLimitConfigPosSoftwareLimit = new ControlNumericScrollLimitConfig();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.controlNumericConfigPeakCurDuration = new ControlNumericConfig();
            this.controlNumericConfigContCurrentMax = new ControlNumericConfig();
            this.controlNumericConfigPeakCurMax = new ControlNumericConfig();
            this.controlNumericConfigHoldingCurrent = new ControlNumericConfig();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.controlNumericConfigMaxAccelDecel = new ControlNumericConfig();
            this.controlNumericConfigMaxVel = new ControlNumericConfig();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.controlNumericConfigVelocityError = new ControlNumericConfig();
            this.controlNumericConfigPositionError = new ControlNumericConfig();
            this.groupBoxMotionInPositionCriteria = new System.Windows.Forms.GroupBox();
            this.controlNumericConfigForceSettleTime = new ControlNumericConfig();
            this.controlNumericConfigSettleTime = new ControlNumericConfig();
            this.checkBoxMotionEndpointCorrection = new System.Windows.Forms.CheckBox();
            this.controlNumericConfigInPosition = new ControlNumericConfig();
            this.tabPageHome = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxMMControls = new System.Windows.Forms.GroupBox();
            this.labelUnitsHomeStatusActualPosition = new System.Windows.Forms.Label();
            this.pictureBoxHomeStatusEnabled = new CustomControls.UserControlLED();
            this.labelHomeStatusActualPosition = new System.Windows.Forms.Label();
            this.textBoxHomeStatusActualPosition = new System.Windows.Forms.TextBox();
            this.labelEnabled = new System.Windows.Forms.Label();
            this.pictureBoxHomeStatusHomed = new CustomControls.UserControlLED();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBoxHomeMotionProfile = new System.Windows.Forms.GroupBox();
            this.numericUpDownHomeForcePercent = new System.Windows.Forms.NumericUpDown();
            this.labelMMForcePercent = new System.Windows.Forms.Label();
            this.labelUnitsHomeForce = new System.Windows.Forms.Label();
            this.numericUpDownHomeOffset = new System.Windows.Forms.NumericUpDown();
            this.labelHomeOffset = new System.Windows.Forms.Label();
            this.numericUpDownHomeAccel = new System.Windows.Forms.NumericUpDown();
            this.labelHomeAccel = new System.Windows.Forms.Label();
            this.labelUnitsHomeVelocityToHome = new System.Windows.Forms.Label();
            this.labelUnitsHomeOffset = new System.Windows.Forms.Label();
            this.numericUpDownHomeVelocityToOffset = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsHomeVToOffset = new System.Windows.Forms.Label();
            this.labelHomeVToOffset = new System.Windows.Forms.Label();
            this.labelUnitsHomeAccel = new System.Windows.Forms.Label();
            this.labelHomeVelocityToHome = new System.Windows.Forms.Label();
            this.numericUpDownHomeVelocityToHome = new System.Windows.Forms.NumericUpDown();
            this.groupBoxHomeAdditionalSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoHome = new System.Windows.Forms.CheckBox();
            this.groupBoxHomeDirection = new System.Windows.Forms.GroupBox();
            this.radioButtonHomeDirNegative = new System.Windows.Forms.RadioButton();
            this.radioButtonHomeDirPositive = new System.Windows.Forms.RadioButton();
            this.comboBoxHomeMethod = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.tabPageModeSetup = new Dotnetrix.Controls.TabPageEX();
            this.tabControlModeSetup = new TabControlWithHidableTabs();
            this.tabPageIndexSetup = new System.Windows.Forms.TabPage();
            this.panelModeSetupTools = new System.Windows.Forms.Panel();
            this.checkBoxModeSetupMotionManager = new System.Windows.Forms.CheckBox();
            this.panelMoveDefTableControls = new System.Windows.Forms.Panel();
            this.groupBoxMoveDefinitions = new System.Windows.Forms.GroupBox();
            this.dataGridViewModeSetupPositions = new IxbeVik.Controls.CustomDataGridView();
            this.dataGridViewTextBoxColumnLabel = new DataGridViewUpperCaseTextBoxColumn();
            this.dataGridViewComboBoxColumnMoveType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumnDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnAccel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnDecel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnForcePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripModeSetupPositions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExecuteMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddToTest = new System.Windows.Forms.ToolStripMenuItem();
            this.modeSetupRecordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControlModeSetupTop = new TabControlWithHidableTabs();
            this.tabPageModeSetupTopIndex = new System.Windows.Forms.TabPage();
            this.groupBoxSoftwareControlledSequence = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.textBoxSequence16 = new System.Windows.Forms.TextBox();
            this.contextMenuStripEmpty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBoxSequence15 = new System.Windows.Forms.TextBox();
            this.textBoxSequence14 = new System.Windows.Forms.TextBox();
            this.textBoxSequence13 = new System.Windows.Forms.TextBox();
            this.textBoxSequence12 = new System.Windows.Forms.TextBox();
            this.textBoxSequence11 = new System.Windows.Forms.TextBox();
            this.textBoxSequence10 = new System.Windows.Forms.TextBox();
            this.textBoxSequence09 = new System.Windows.Forms.TextBox();
            this.textBoxSequence08 = new System.Windows.Forms.TextBox();
            this.textBoxSequence07 = new System.Windows.Forms.TextBox();
            this.textBoxSequence06 = new System.Windows.Forms.TextBox();
            this.textBoxSequence05 = new System.Windows.Forms.TextBox();
            this.textBoxSequence04 = new System.Windows.Forms.TextBox();
            this.textBoxSequence03 = new System.Windows.Forms.TextBox();
            this.textBoxSequence02 = new System.Windows.Forms.TextBox();
            this.textBoxSequence01 = new System.Windows.Forms.TextBox();
            this.comboBoxSequencerDelay = new System.Windows.Forms.ComboBox();
            this.buttonResetSequences = new System.Windows.Forms.Button();
            this.groupBoxDigitalInputControlledSequence = new System.Windows.Forms.GroupBox();
            this.pictureBoxModeSetupMS1 = new CustomControls.UserControlLED();
            this.userControlLEDStartMotion = new CustomControls.UserControlLED();
            this.pictureBoxModeSetupMS2 = new CustomControls.UserControlLED();
            this.labelStartMotionLable = new System.Windows.Forms.Label();
            this.pictureBoxModeSetupMS3 = new CustomControls.UserControlLED();
            this.pictureBoxModeSetupMS4 = new CustomControls.UserControlLED();
            this.labelModeSetupMS1 = new System.Windows.Forms.Label();
            this.labelModeSetupMS4 = new System.Windows.Forms.Label();
            this.labelModeSetupMS2 = new System.Windows.Forms.Label();
            this.labelModeSetupMS3 = new System.Windows.Forms.Label();
            this.tabPageModeSetupEthernet = new System.Windows.Forms.TabPage();
            this.groupBoxEthernet = new System.Windows.Forms.GroupBox();
            this.labelCmdReg = new System.Windows.Forms.Label();
            this.textBoxCmdReg = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxEthernetLabel = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxEthernetMoveType = new System.Windows.Forms.TextBox();
            this.labelMoveType = new System.Windows.Forms.Label();
            this.textBoxEthernetIPIndex = new System.Windows.Forms.TextBox();
            this.textBoxEthernetPosition = new System.Windows.Forms.TextBox();
            this.textBoxEthernetVelocity = new System.Windows.Forms.TextBox();
            this.textBoxEthernetAccel = new System.Windows.Forms.TextBox();
            this.textBoxEthernetDecel = new System.Windows.Forms.TextBox();
            this.textBoxEthernetForce = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.radioButtonDigitalInputControlled = new System.Windows.Forms.RadioButton();
            this.radioButtonSoftwareControlled = new System.Windows.Forms.RadioButton();
            this.tabPageAnalogPosition = new System.Windows.Forms.TabPage();
            this.buttonAnalogPositionCalibrateAnalogIO = new System.Windows.Forms.Button();
            this.groupBoxAnalogTestAnalog = new System.Windows.Forms.GroupBox();
            this.checkBoxSimulateAnalogInput = new System.Windows.Forms.CheckBox();
            this.labelAnalogInputCalUnitsMax = new System.Windows.Forms.Label();
            this.labelAnalogInputCalUnitsMin = new System.Windows.Forms.Label();
            this.labelAnalogInputCalMax = new System.Windows.Forms.Label();
            this.labelAnalogInputCalMin = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.trackBarAnalogInput = new System.Windows.Forms.TrackBar();
            this.numericUpDownAnalogInput = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogInput = new System.Windows.Forms.Label();
            this.labelAnalogOutput = new System.Windows.Forms.Label();
            this.trackBarAnalogOutput = new System.Windows.Forms.TrackBar();
            this.labelUnitsAnalogOutput = new System.Windows.Forms.Label();
            this.labelUnitsModeStatusActual = new System.Windows.Forms.Label();
            this.labelAnalogUnitsOutput = new System.Windows.Forms.Label();
            this.textBoxModeStatusActual = new System.Windows.Forms.TextBox();
            this.radioButtonAnalogPosHardwareControlled = new System.Windows.Forms.RadioButton();
            this.radioButtonAnalogPosSoftwareControlled = new System.Windows.Forms.RadioButton();
            this.groupBoxAnalogPositionSetup = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.labelAnalogModeType = new System.Windows.Forms.Label();
            this.labelAnalogInputUnitsHeading = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.radioButtonUpdateInterval_100 = new System.Windows.Forms.RadioButton();
            this.numericUpDownAnalogInputValueMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogInputValueMax = new System.Windows.Forms.NumericUpDown();
            this.radioButtonUpdateInterval_75 = new System.Windows.Forms.RadioButton();
            this.labelAnalogInputValueMaxUnits = new System.Windows.Forms.Label();
            this.labelAnalogInputValueMinUnits = new System.Windows.Forms.Label();
            this.radioButtonUpdateInterval_50 = new System.Windows.Forms.RadioButton();
            this.labelAnalogPositionDeadbandUnits = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButtonUpdateInterval_25 = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.labelAnalogInputMinUnits = new System.Windows.Forms.Label();
            this.labelAnalogUpdateRate = new System.Windows.Forms.Label();
            this.radioButtonUpdateInterval_10 = new System.Windows.Forms.RadioButton();
            this.numericUpDownAnalogPositionDeadband = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogValueMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogValueMax = new System.Windows.Forms.NumericUpDown();
            this.labelAnalogInputMaxUnits = new System.Windows.Forms.Label();
            this.groupBoxAnalogPositionSetupMotionProfile = new System.Windows.Forms.GroupBox();
            this.numericUpDownAnalogPositionForce = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogAccelDecel = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogVelocity = new System.Windows.Forms.NumericUpDown();
            this.labelAnalogVelocityUnits = new System.Windows.Forms.Label();
            this.labelVelocity = new System.Windows.Forms.Label();
            this.labelAnalogAccelUnits = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new ToolStripExtensions.ToolStripEx();
            this.toolStripButtonConnectDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEthernet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFileOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDriveRestoreFromFlash = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDriveFlashWrite = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHome = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMotionManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTuningFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDriveStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDigitalIO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAnalogIO = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFaultHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSoftwareOscilloscope = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUserUnits = new System.Windows.Forms.ToolStripButton();
            this.timerMoveDelay = new System.Windows.Forms.Timer(this.components);
            this.checkBoxAutoHomeOnEnable = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusRTUDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigitalDebouncing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutput)).BeginInit();
            this.tabControlTMI.SuspendLayout();
            this.contextMenuStripHelp.SuspendLayout();
            this.tabPageDrive.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDriveInfo)).BeginInit();
            this.splitContainerDriveInfo.Panel1.SuspendLayout();
            this.splitContainerDriveInfo.Panel2.SuspendLayout();
            this.splitContainerDriveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDriveInfo2)).BeginInit();
            this.splitContainerDriveInfo2.Panel1.SuspendLayout();
            this.splitContainerDriveInfo2.Panel2.SuspendLayout();
            this.splitContainerDriveInfo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDriveModel)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabControlCommunication.SuspendLayout();
            this.tabPageUSB.SuspendLayout();
            this.tabPageEthernet.SuspendLayout();
            this.tabPageOffline.SuspendLayout();
            this.tabPageActuator.SuspendLayout();
            this.panelReflectedInertiaActuatorTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInertiaActuatorTab)).BeginInit();
            this.panel10.SuspendLayout();
            this.tabControlActuatorModel.SuspendLayout();
            this.tabPageActuatorModelFenlenex.SuspendLayout();
            this.GroupBoxConfigurationString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuatorFenlenex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActuatorFenlenexStroke)).BeginInit();
            this.tabPageActuatorModelCustom.SuspendLayout();
            this.GroupBoxOtherActuator.SuspendLayout();
            this.tabPageActuatorModelRotary.SuspendLayout();
            this.GroupBoxRotaryActuator.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panelRotaryMotorOption.SuspendLayout();
            this.panelRotaryMotorMount.SuspendLayout();
            this.panelRotaryModel.SuspendLayout();
            this.tabPageMotor.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabControlMotorSetup.SuspendLayout();
            this.tabPageStepperSetup.SuspendLayout();
            this.groupBoxStepperSettings.SuspendLayout();
            this.tabPageServoSetup.SuspendLayout();
            this.groupBoxServoSettings.SuspendLayout();
            this.tabPageMode.SuspendLayout();
            this.groupBoxOperatingMode.SuspendLayout();
            this.tabPageIO.SuspendLayout();
            this.groupBoxIOCommands.SuspendLayout();
            this.groupBoxBrakeConfig.SuspendLayout();
            this.groupBoxDigitalInputControl.SuspendLayout();
            this.groupBoxDigitalOutputs.SuspendLayout();
            this.groupBoxDigitalInputs.SuspendLayout();
            this.tabPageFault.SuspendLayout();
            this.tabPageSafetyLimits.SuspendLayout();
            this.groupBoxSafetyLimits.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBoxMotionInPositionCriteria.SuspendLayout();
            this.tabPageHome.SuspendLayout();
            this.groupBoxMMControls.SuspendLayout();
            this.groupBoxHomeMotionProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeForcePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeVelocityToOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeVelocityToHome)).BeginInit();
            this.groupBoxHomeAdditionalSettings.SuspendLayout();
            this.groupBoxHomeDirection.SuspendLayout();
            this.tabPageModeSetup.SuspendLayout();
            this.tabControlModeSetup.SuspendLayout();
            this.tabPageIndexSetup.SuspendLayout();
            this.panelModeSetupTools.SuspendLayout();
            this.panelMoveDefTableControls.SuspendLayout();
            this.groupBoxMoveDefinitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModeSetupPositions)).BeginInit();
            this.contextMenuStripModeSetupPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeSetupRecordBindingSource)).BeginInit();
            this.tabControlModeSetupTop.SuspendLayout();
            this.tabPageModeSetupTopIndex.SuspendLayout();
            this.groupBoxSoftwareControlledSequence.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBoxDigitalInputControlledSequence.SuspendLayout();
            this.tabPageModeSetupEthernet.SuspendLayout();
            this.groupBoxEthernet.SuspendLayout();
            this.tabPageAnalogPosition.SuspendLayout();
            this.groupBoxAnalogTestAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogOutput)).BeginInit();
            this.groupBoxAnalogPositionSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionDeadband)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogValueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogValueMax)).BeginInit();
            this.groupBoxAnalogPositionSetupMotionProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionForce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogAccelDecel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogVelocity)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUserUnits,
            this.toolStripStatusLabelConnectionStatus,
            this.toolStripStatusLabelSoftwareLimitLED,
            this.toolStripStatusLabelCurrentPosition,
            this.toolStripStatusLabelFaultLED,
            this.toolStripStatusLabelFault,
            this.toolStripStatusLabelCurrentFilename});
            this.statusStrip1.Location = new System.Drawing.Point(0, 583);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(721, 24);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelUserUnits
            // 
            this.toolStripStatusLabelUserUnits.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelUserUnits.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelUserUnits.Name = "toolStripStatusLabelUserUnits";
            this.toolStripStatusLabelUserUnits.Size = new System.Drawing.Size(26, 19);
            this.toolStripStatusLabelUserUnits.Text = "     ";
            // 
            // toolStripStatusLabelConnectionStatus
            // 
            this.toolStripStatusLabelConnectionStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelConnectionStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelConnectionStatus.Name = "toolStripStatusLabelConnectionStatus";
            this.toolStripStatusLabelConnectionStatus.Size = new System.Drawing.Size(29, 19);
            this.toolStripStatusLabelConnectionStatus.Text = "      ";
            // 
            // toolStripStatusLabelSoftwareLimitLED
            // 
            this.toolStripStatusLabelSoftwareLimitLED.Name = "toolStripStatusLabelSoftwareLimitLED";
            this.toolStripStatusLabelSoftwareLimitLED.Size = new System.Drawing.Size(0, 19);
            // 
            // toolStripStatusLabelCurrentPosition
            // 
            this.toolStripStatusLabelCurrentPosition.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCurrentPosition.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelCurrentPosition.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripStatusLabelCurrentPosition.Name = "toolStripStatusLabelCurrentPosition";
            this.toolStripStatusLabelCurrentPosition.Size = new System.Drawing.Size(29, 19);
            this.toolStripStatusLabelCurrentPosition.Text = "      ";
            // 
            // toolStripStatusLabelFaultLED
            // 
            this.toolStripStatusLabelFaultLED.Name = "toolStripStatusLabelFaultLED";
            this.toolStripStatusLabelFaultLED.Size = new System.Drawing.Size(0, 19);
            // 
            // toolStripStatusLabelFault
            // 
            this.toolStripStatusLabelFault.AutoToolTip = true;
            this.toolStripStatusLabelFault.Name = "toolStripStatusLabelFault";
            this.toolStripStatusLabelFault.Size = new System.Drawing.Size(0, 19);
            // 
            // toolStripStatusLabelCurrentFilename
            // 
            this.toolStripStatusLabelCurrentFilename.Name = "toolStripStatusLabelCurrentFilename";
            this.toolStripStatusLabelCurrentFilename.Size = new System.Drawing.Size(25, 19);
            this.toolStripStatusLabelCurrentFilename.Text = "      ";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.ClickThrough = true;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(721, 24);
            this.menuStrip1.SuppressHighlighting = true;
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileOpen,
            this.toolStripMenuItemFileSave,
            this.toolStripMenuItemFileSaveAs,
            this.toolStripMenuItemSessionRestore,
            this.toolStripSeparator1,
            this.toolStripMenuItemWriteToDriveFlash,
            this.toolStripMenuItemRestoreFromFlash,
            this.toolStripMenuItemRestoreDriveToFactorySettings,
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem,
            this.toolStripSeparator14,
            this.otherMotorAndActuatorCatalogToolStripMenuItem,
            this.toolStripSeparator16,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // toolStripMenuItemFileOpen
            // 
            this.toolStripMenuItemFileOpen.Enabled = false;
            this.toolStripMenuItemFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFileOpen.Image")));
            this.toolStripMenuItemFileOpen.Name = "toolStripMenuItemFileOpen";
            this.toolStripMenuItemFileOpen.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemFileOpen.Text = "Open...";
            this.toolStripMenuItemFileOpen.Click += new System.EventHandler(this.toolStripMenuItemFileOpen_Click);
            // 
            // toolStripMenuItemFileSave
            // 
            this.toolStripMenuItemFileSave.Enabled = false;
            this.toolStripMenuItemFileSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFileSave.Image")));
            this.toolStripMenuItemFileSave.Name = "toolStripMenuItemFileSave";
            this.toolStripMenuItemFileSave.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemFileSave.Text = "Save";
            this.toolStripMenuItemFileSave.Click += new System.EventHandler(this.toolStripButtonFileSave_Click);
            // 
            // toolStripMenuItemFileSaveAs
            // 
            this.toolStripMenuItemFileSaveAs.Enabled = false;
            this.toolStripMenuItemFileSaveAs.Image = global::IxbeVik.Properties.Resources.Floppy16;
            this.toolStripMenuItemFileSaveAs.Name = "toolStripMenuItemFileSaveAs";
            this.toolStripMenuItemFileSaveAs.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemFileSaveAs.Text = "Save As...";
            this.toolStripMenuItemFileSaveAs.Click += new System.EventHandler(this.toolStripMenuItemFileSaveAs_Click);
            // 
            // toolStripMenuItemSessionRestore
            // 
            this.toolStripMenuItemSessionRestore.Enabled = false;
            this.toolStripMenuItemSessionRestore.Image = global::IxbeVik.Properties.Resources.OpenFile16;
            this.toolStripMenuItemSessionRestore.Name = "toolStripMenuItemSessionRestore";
            this.toolStripMenuItemSessionRestore.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemSessionRestore.Text = "Session Restore";
            this.toolStripMenuItemSessionRestore.Click += new System.EventHandler(this.sessionRestoreToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(287, 6);
            // 
            // toolStripMenuItemWriteToDriveFlash
            // 
            this.toolStripMenuItemWriteToDriveFlash.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemWriteToDriveFlash.Image")));
            this.toolStripMenuItemWriteToDriveFlash.Name = "toolStripMenuItemWriteToDriveFlash";
            this.toolStripMenuItemWriteToDriveFlash.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemWriteToDriveFlash.Text = "Write Current Settings to Drive Flash";
            this.toolStripMenuItemWriteToDriveFlash.Click += new System.EventHandler(this.toolStripMenuItemWriteToDriveFlash_Click);
            // 
            // toolStripMenuItemRestoreFromFlash
            // 
            this.toolStripMenuItemRestoreFromFlash.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemRestoreFromFlash.Image")));
            this.toolStripMenuItemRestoreFromFlash.Name = "toolStripMenuItemRestoreFromFlash";
            this.toolStripMenuItemRestoreFromFlash.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemRestoreFromFlash.Text = "Restore Current Settings from Drive Flash";
            this.toolStripMenuItemRestoreFromFlash.Click += new System.EventHandler(this.toolStripMenuItemRestoreFromFlash_Click);
            // 
            // toolStripMenuItemRestoreDriveToFactorySettings
            // 
            this.toolStripMenuItemRestoreDriveToFactorySettings.Image = global::IxbeVik.Properties.Resources.restoreDrive16;
            this.toolStripMenuItemRestoreDriveToFactorySettings.Name = "toolStripMenuItemRestoreDriveToFactorySettings";
            this.toolStripMenuItemRestoreDriveToFactorySettings.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemRestoreDriveToFactorySettings.Text = "Restore Drive to Factory Settings";
            this.toolStripMenuItemRestoreDriveToFactorySettings.Click += new System.EventHandler(this.toolStripMenuItemRestoreDriveToFactorySettings_Click);
            // 
            // refreshCurrentSettingsFromDriveRAMToolStripMenuItem
            // 
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.RefreshFromRAM16;
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem.Name = "refreshCurrentSettingsFromDriveRAMToolStripMenuItem";
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem.Text = "Refresh Current Settings from Drive RAM";
            this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem.Click += new System.EventHandler(this.refreshCurrentSettingsFromDriveRAMToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(287, 6);
            // 
            // otherMotorAndActuatorCatalogToolStripMenuItem
            // 
            this.otherMotorAndActuatorCatalogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importOtherMotorActuatorCatalogToolStripMenuItem});
            this.otherMotorAndActuatorCatalogToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.move16;
            this.otherMotorAndActuatorCatalogToolStripMenuItem.Name = "otherMotorAndActuatorCatalogToolStripMenuItem";
            this.otherMotorAndActuatorCatalogToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.otherMotorAndActuatorCatalogToolStripMenuItem.Text = "Other Motor/Actuator Catalog";
            // 
            // importOtherMotorActuatorCatalogToolStripMenuItem
            // 
            this.importOtherMotorActuatorCatalogToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.OpenFile16;
            this.importOtherMotorActuatorCatalogToolStripMenuItem.Name = "importOtherMotorActuatorCatalogToolStripMenuItem";
            this.importOtherMotorActuatorCatalogToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.importOtherMotorActuatorCatalogToolStripMenuItem.Text = "Import/Export";
            this.importOtherMotorActuatorCatalogToolStripMenuItem.Click += new System.EventHandler(this.importOtherMotorActuatorCatalogToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(287, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
        }
        #endregion
    }
}
