namespace IxbeVik
{
    partial class FormSmartActuatorSetup
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmartActuatorSetup));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUserUnits = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentFilename = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new ToolStripExtensions.MenuStripEx();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemWriteToDriveFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestoreFromFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestoreDriveToFactorySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.readFromDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.motionManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDriveStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDigitalIO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAnalogIO = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFaultHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.userUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.emergencyStopButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpACSHardwareInstallationGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpTMISoftwareGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.numericUpDownMotionInPositionDistance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionPositionErrorDistance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionMaxVel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionMaxAccelDecel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionOvercurrent = new System.Windows.Forms.NumericUpDown();
            this.buttonHome = new System.Windows.Forms.Button();
            this.numericUpDownMotionHoldingCurrent = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionSoftwareLimPos = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionSoftwareLimNeg = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMotorReverse = new System.Windows.Forms.CheckBox();
            this.checkBoxFaultMotorOverTemp = new System.Windows.Forms.CheckBox();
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
            this.numericUpDownAnalogOutput = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMotionCurrentLimit = new System.Windows.Forms.NumericUpDown();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlSmartActuator = new Dotnetrix.Controls.TabControlEX();
            this.tabPageDrive = new Dotnetrix.Controls.TabPageEX();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxDriveName = new System.Windows.Forms.TextBox();
            this.pictureBoxDriveModel = new System.Windows.Forms.PictureBox();
            this.richTextBoxDriveInfo = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonDriveConnect = new System.Windows.Forms.Button();
            this.tabControlCommunication = new Dotnetrix.Controls.TabControlEX();
            this.tabPageRS232 = new Dotnetrix.Controls.TabPageEX();
            this.comboBoxRS232Baud = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxRS232Port = new System.Windows.Forms.ComboBox();
            this.tabPageOffline = new Dotnetrix.Controls.TabPageEX();
            this.labeltabPageOfflineStatus = new System.Windows.Forms.Label();
            this.tabPageActuator = new Dotnetrix.Controls.TabPageEX();
            this.panel10 = new System.Windows.Forms.Panel();
            this.radioButtonActuatorFenlenex = new System.Windows.Forms.RadioButton();
            this.radioButtonActuatorOther = new System.Windows.Forms.RadioButton();
            this.tabControlActuatorModel = new TabControlWithHidableTabs();
            this.tabPageActuatorModelFenlenex = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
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
            this.groupBox10 = new System.Windows.Forms.GroupBox();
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
            this.tabPageMotor = new Dotnetrix.Controls.TabPageEX();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButtonMotorFenlenex = new System.Windows.Forms.RadioButton();
            this.radioButtonMotorStepper3rdParty = new System.Windows.Forms.RadioButton();
            this.tabControlMotorSetup = new TabControlWithHidableTabs();
            this.tabPageStepperSetup = new System.Windows.Forms.TabPage();
            this.groupBoxStepperSettings = new System.Windows.Forms.GroupBox();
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
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.comboBoxServoMotorModel = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonServoMotorDelete = new System.Windows.Forms.Button();
            this.buttonServoMotorSave = new System.Windows.Forms.Button();
            this.textBoxServoDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxServoCountsPerRev = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.numericUpDownServoKe = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoCountsPerRev = new System.Windows.Forms.Label();
            this.numericUpDownServoKt = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoLinesPerRev = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownServoLinesPerRev = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownServoResistance = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoPeakTorque = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelUnitsServoContinuousTorque = new System.Windows.Forms.Label();
            this.numericUpDownServoInductance = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoMaxRPM = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelUnitsServoInertia = new System.Windows.Forms.Label();
            this.numericUpDownServoInertia = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoInductance = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelUnitsServoResistance = new System.Windows.Forms.Label();
            this.numericUpDownServoMaxRPM = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsServoKt = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelUnitsServoKe = new System.Windows.Forms.Label();
            this.numericUpDownServoContinuousTorque = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownServoPeakTorque = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.tabPageMode = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxOperatingMode = new System.Windows.Forms.GroupBox();
            this.comboBoxAnalogIOUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxIndexMoveNumPositions = new System.Windows.Forms.ComboBox();
            this.radioButtonAnalogPosition = new System.Windows.Forms.RadioButton();
            this.radioButtonIndexMove = new System.Windows.Forms.RadioButton();
            this.tabPageIO = new Dotnetrix.Controls.TabPageEX();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxOutput4 = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.comboBoxOutput3 = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.comboBoxOutput2 = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.comboBoxOutput1 = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxInput8 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.comboBoxInput7 = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.comboBoxInput6 = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.comboBoxInput5 = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBoxInput4 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBoxInput3 = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.comboBoxInput2 = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxInput1 = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.tabPageFault = new Dotnetrix.Controls.TabPageEX();
            this.buttonFaultRestoreDefaults = new System.Windows.Forms.Button();
            this.groupBoxMonitorSafety = new System.Windows.Forms.GroupBox();
            this.checkBoxEStop = new System.Windows.Forms.CheckBox();
            this.comboBoxEStop = new System.Windows.Forms.ComboBox();
            this.comboBoxLimitSwitchPositive = new System.Windows.Forms.ComboBox();
            this.comboBoxLimitSwitchNegative = new System.Windows.Forms.ComboBox();
            this.checkBoxLimitSwitchPositive = new System.Windows.Forms.CheckBox();
            this.checkBoxLimitSwitchNegative = new System.Windows.Forms.CheckBox();
            this.checkBoxFaultPositionError = new System.Windows.Forms.CheckBox();
            this.comboBoxFaultPositionError = new System.Windows.Forms.ComboBox();
            this.groupBoxMonitorFaults = new System.Windows.Forms.GroupBox();
            this.comboBoxUnderVoltage = new System.Windows.Forms.ComboBox();
            this.comboBoxOverVoltage = new System.Windows.Forms.ComboBox();
            this.comboBoxDriveOverTemp = new System.Windows.Forms.ComboBox();
            this.comboBoxFaultOverCurrent = new System.Windows.Forms.ComboBox();
            this.checkBoxFaultOverCurrent = new System.Windows.Forms.CheckBox();
            this.comboBoxMotorOverTemp = new System.Windows.Forms.ComboBox();
            this.comboBoxFaultFeedbackError = new System.Windows.Forms.ComboBox();
            this.checkBoxFaultUnderVoltage = new System.Windows.Forms.CheckBox();
            this.checkBoxFaultOverVoltage = new System.Windows.Forms.CheckBox();
            this.checkBoxFaultDriveOverTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxFaultFeedbackError = new System.Windows.Forms.CheckBox();
            this.tabPageSafetyLimits = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxSafetyLimits = new System.Windows.Forms.GroupBox();
            this.labelMotionSoftwareLimNeg = new System.Windows.Forms.Label();
            this.labelMotionSoftwareLimPos = new System.Windows.Forms.Label();
            this.trackBarMotionSoftwareLimPos = new System.Windows.Forms.TrackBar();
            this.trackBarMotionSoftwareLimNeg = new System.Windows.Forms.TrackBar();
            this.trackBarMotionZoneMax = new System.Windows.Forms.TrackBar();
            this.labelMotionZoneMax = new System.Windows.Forms.Label();
            this.trackBarMotionZoneMin = new System.Windows.Forms.TrackBar();
            this.labelMotionZoneMin = new System.Windows.Forms.Label();
            this.labelUnitsMotionSWLimNeg = new System.Windows.Forms.Label();
            this.numericUpDownMotionZoneMax = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsMotionZoneMin = new System.Windows.Forms.Label();
            this.numericUpDownMotionZoneMin = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsMotionZoneMax = new System.Windows.Forms.Label();
            this.labelUnitsMotionSoftwareLimPos = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.labelMotionHoldingCurrent = new System.Windows.Forms.Label();
            this.labelUnitsMotionHoldingCurrent = new System.Windows.Forms.Label();
            this.labelMotionOvercurrent = new System.Windows.Forms.Label();
            this.labelMotionCurrentLimit = new System.Windows.Forms.Label();
            this.labelUnitsMotionOvercurrent = new System.Windows.Forms.Label();
            this.labelUnitsMotionCurrentLimit = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.labelMotionMaxVel = new System.Windows.Forms.Label();
            this.labelUnitsMotionMaxAccelDecel = new System.Windows.Forms.Label();
            this.labelMotionMaxAccelDecel = new System.Windows.Forms.Label();
            this.labelUnitsMotionMaxVel = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.labelMotionPositionErrorDistance = new System.Windows.Forms.Label();
            this.labelUnitsMotionPositionErrorDistance = new System.Windows.Forms.Label();
            this.groupBoxMotionInPositionCriteria = new System.Windows.Forms.GroupBox();
            this.checkBoxMotionEndpointCorrection = new System.Windows.Forms.CheckBox();
            this.labelMotionInPositionDistance = new System.Windows.Forms.Label();
            this.labelUnitsMotionInPositionSettleTime = new System.Windows.Forms.Label();
            this.labelUnitsMotionInPositionDistance = new System.Windows.Forms.Label();
            this.numericUpDownMotionInPositionSettleTime = new System.Windows.Forms.NumericUpDown();
            this.labelMotionInPositionSettleTime = new System.Windows.Forms.Label();
            this.tabPageHome = new Dotnetrix.Controls.TabPageEX();
            this.groupBoxMMControls = new System.Windows.Forms.GroupBox();
            this.labelUnitsHomeStatusActualPosition = new System.Windows.Forms.Label();
            this.pictureBoxHomeStatusEnabled = new UserControlLED();
            this.labelHomeStatusActualPosition = new System.Windows.Forms.Label();
            this.textBoxHomeStatusActualPosition = new System.Windows.Forms.TextBox();
            this.labelEnabled = new System.Windows.Forms.Label();
            this.pictureBoxHomeStatusHomed = new UserControlLED();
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
            this.groupBoxDigitalInputControlledSequence = new System.Windows.Forms.GroupBox();
            this.pictureBoxModeSetupMS1 = new UserControlLED();
            this.userControlLEDStartMotion = new UserControlLED();
            this.pictureBoxModeSetupMS2 = new UserControlLED();
            this.labelStartMotionLable = new System.Windows.Forms.Label();
            this.pictureBoxModeSetupMS3 = new UserControlLED();
            this.pictureBoxModeSetupMS4 = new UserControlLED();
            this.labelModeSetupMS1 = new System.Windows.Forms.Label();
            this.labelModeSetupMS4 = new System.Windows.Forms.Label();
            this.labelModeSetupMS2 = new System.Windows.Forms.Label();
            this.labelModeSetupMS3 = new System.Windows.Forms.Label();
            this.radioButtonDigitalInputControlled = new System.Windows.Forms.RadioButton();
            this.radioButtonSoftwareControlled = new System.Windows.Forms.RadioButton();
            this.groupBoxMoveDefinitions = new System.Windows.Forms.GroupBox();
            this.checkBoxModeSetupMotionManager = new System.Windows.Forms.CheckBox();
            this.dataGridViewModeSetupPositions = new System.Windows.Forms.DataGridView();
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
            this.groupBoxSoftwareControlledSequence = new System.Windows.Forms.GroupBox();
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
            this.buttonResetSequences = new System.Windows.Forms.Button();
            this.tabPageAnalogPosition = new System.Windows.Forms.TabPage();
            this.buttonAnalogPositionCalibrateAnalogIO = new System.Windows.Forms.Button();
            this.groupBoxAnalogPosTestAnalogPosition = new System.Windows.Forms.GroupBox();
            this.checkBoxSimulateAnalogInput = new System.Windows.Forms.CheckBox();
            this.labelAnalogInputCalPositionMax = new System.Windows.Forms.Label();
            this.labelAnalogInputCalPositionMin = new System.Windows.Forms.Label();
            this.labelAnalogInputCalMax = new System.Windows.Forms.Label();
            this.labelAnalogInputCalMin = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.trackBarAnalogInput = new System.Windows.Forms.TrackBar();
            this.numericUpDownAnalogInput = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogInput = new System.Windows.Forms.Label();
            this.labelAnalogOutput = new System.Windows.Forms.Label();
            this.trackBarAnalogOutput = new System.Windows.Forms.TrackBar();
            this.labelUnitsAnalogOutput = new System.Windows.Forms.Label();
            this.labelUnitsModeStatusActualPosition = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxModeStatusActualPosition = new System.Windows.Forms.TextBox();
            this.radioButtonAnalogPosHardwareControlled = new System.Windows.Forms.RadioButton();
            this.radioButtonAnalogPosSoftwareControlled = new System.Windows.Forms.RadioButton();
            this.groupBoxAnalogPosAnalogPositionSetup = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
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
            this.label13 = new System.Windows.Forms.Label();
            this.radioButtonUpdateInterval_10 = new System.Windows.Forms.RadioButton();
            this.numericUpDownAnalogPositionDeadband = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogPositionValueMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogPositionValueMax = new System.Windows.Forms.NumericUpDown();
            this.labelAnalogInputMaxUnits = new System.Windows.Forms.Label();
            this.groupBoxAnalogPositionSetupMotionProfile = new System.Windows.Forms.GroupBox();
            this.numericUpDownAnalogPositionForce = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogPositionAccelDecel = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogPositionVelocity = new System.Windows.Forms.NumericUpDown();
            this.labelAnalogPositionVelocityUnits = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.labelAnalogPositionAccelUnits = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new ToolStripExtensions.ToolStripEx();
            this.toolStripButtonConnectDisconnect = new System.Windows.Forms.ToolStripButton();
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
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUserUnits = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionInPositionDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionPositionErrorDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionMaxVel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionMaxAccelDecel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionOvercurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionHoldingCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionSoftwareLimPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionSoftwareLimNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionCurrentLimit)).BeginInit();
            this.tabControlSmartActuator.SuspendLayout();
            this.tabPageDrive.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDriveModel)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabControlCommunication.SuspendLayout();
            this.tabPageRS232.SuspendLayout();
            this.tabPageOffline.SuspendLayout();
            this.tabPageActuator.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabControlActuatorModel.SuspendLayout();
            this.tabPageActuatorModelFenlenex.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuatorFenlenex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActuatorFenlenexStroke)).BeginInit();
            this.tabPageActuatorModelCustom.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPageMotor.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabControlMotorSetup.SuspendLayout();
            this.tabPageStepperSetup.SuspendLayout();
            this.groupBoxStepperSettings.SuspendLayout();
            this.tabPageServoSetup.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoKt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoLinesPerRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoInductance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoInertia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoMaxRPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoContinuousTorque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServoPeakTorque)).BeginInit();
            this.tabPageMode.SuspendLayout();
            this.groupBoxOperatingMode.SuspendLayout();
            this.tabPageIO.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageFault.SuspendLayout();
            this.groupBoxMonitorSafety.SuspendLayout();
            this.groupBoxMonitorFaults.SuspendLayout();
            this.tabPageSafetyLimits.SuspendLayout();
            this.groupBoxSafetyLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotionSoftwareLimPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotionSoftwareLimNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotionZoneMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMotionZoneMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionZoneMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionZoneMin)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBoxMotionInPositionCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionInPositionSettleTime)).BeginInit();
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
            this.groupBoxDigitalInputControlledSequence.SuspendLayout();
            this.groupBoxMoveDefinitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModeSetupPositions)).BeginInit();
            this.contextMenuStripModeSetupPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeSetupRecordBindingSource)).BeginInit();
            this.groupBoxSoftwareControlledSequence.SuspendLayout();
            this.tabPageAnalogPosition.SuspendLayout();
            this.groupBoxAnalogPosTestAnalogPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogOutput)).BeginInit();
            this.groupBoxAnalogPosAnalogPositionSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionDeadband)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionValueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionValueMax)).BeginInit();
            this.groupBoxAnalogPositionSetupMotionProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionForce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionAccelDecel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionVelocity)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUserUnits,
            this.toolStripStatusLabelConnectionStatus,
            this.toolStripStatusLabelCurrentPosition,
            this.toolStripStatusLabelCurrentFilename});
            this.statusStrip1.Location = new System.Drawing.Point(0, 564);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(729, 22);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelUserUnits
            // 
            this.toolStripStatusLabelUserUnits.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelUserUnits.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelUserUnits.Name = "toolStripStatusLabelUserUnits";
            this.toolStripStatusLabelUserUnits.Size = new System.Drawing.Size(26, 17);
            this.toolStripStatusLabelUserUnits.Text = "     ";
            // 
            // toolStripStatusLabelConnectionStatus
            // 
            this.toolStripStatusLabelConnectionStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelConnectionStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelConnectionStatus.Name = "toolStripStatusLabelConnectionStatus";
            this.toolStripStatusLabelConnectionStatus.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabelConnectionStatus.Text = "      ";
            // 
            // toolStripStatusLabelCurrentPosition
            // 
            this.toolStripStatusLabelCurrentPosition.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCurrentPosition.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelCurrentPosition.Name = "toolStripStatusLabelCurrentPosition";
            this.toolStripStatusLabelCurrentPosition.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabelCurrentPosition.Text = "      ";
            // 
            // toolStripStatusLabelCurrentFilename
            // 
            this.toolStripStatusLabelCurrentFilename.Name = "toolStripStatusLabelCurrentFilename";
            this.toolStripStatusLabelCurrentFilename.Size = new System.Drawing.Size(25, 17);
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
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(729, 24);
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
            this.toolStripSeparator1,
            this.toolStripMenuItemWriteToDriveFlash,
            this.toolStripMenuItemRestoreFromFlash,
            this.toolStripMenuItemRestoreDriveToFactorySettings,
            this.toolStripSeparator14,
            this.readFromDriveToolStripMenuItem,
            this.toolStripSeparator16,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // toolStripMenuItemFileOpen
            // 
            this.toolStripMenuItemFileOpen.Enabled = false;
            this.toolStripMenuItemFileOpen.Image = global::IxbeVik.Properties.Resources.OpenFile16;
            this.toolStripMenuItemFileOpen.Name = "toolStripMenuItemFileOpen";
            this.toolStripMenuItemFileOpen.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemFileOpen.Text = "Open...";
            this.toolStripMenuItemFileOpen.Click += new System.EventHandler(this.toolStripMenuItemFileOpen_Click);
            // 
            // toolStripMenuItemFileSave
            // 
            this.toolStripMenuItemFileSave.Enabled = false;
            this.toolStripMenuItemFileSave.Image = global::IxbeVik.Properties.Resources.Floppy16;
            this.toolStripMenuItemFileSave.Name = "toolStripMenuItemFileSave";
            this.toolStripMenuItemFileSave.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemFileSave.Text = "Save";
            this.toolStripMenuItemFileSave.Click += new System.EventHandler(this.toolStripButtonFileSave_Click);
            // 
            // toolStripMenuItemFileSaveAs
            // 
            this.toolStripMenuItemFileSaveAs.Enabled = false;
            this.toolStripMenuItemFileSaveAs.Name = "toolStripMenuItemFileSaveAs";
            this.toolStripMenuItemFileSaveAs.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemFileSaveAs.Text = "Save As...";
            this.toolStripMenuItemFileSaveAs.Click += new System.EventHandler(this.toolStripMenuItemFileSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(283, 6);
            // 
            // toolStripMenuItemWriteToDriveFlash
            // 
            this.toolStripMenuItemWriteToDriveFlash.Image = global::IxbeVik.Properties.Resources.SaveToFlash2_16;
            this.toolStripMenuItemWriteToDriveFlash.Name = "toolStripMenuItemWriteToDriveFlash";
            this.toolStripMenuItemWriteToDriveFlash.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemWriteToDriveFlash.Text = "Write Current Settings to Drive Flash";
            this.toolStripMenuItemWriteToDriveFlash.Click += new System.EventHandler(this.toolStripMenuItemWriteToDriveFlash_Click);
            // 
            // toolStripMenuItemRestoreFromFlash
            // 
            this.toolStripMenuItemRestoreFromFlash.Image = global::IxbeVik.Properties.Resources.TransFromFlash2_16;
            this.toolStripMenuItemRestoreFromFlash.Name = "toolStripMenuItemRestoreFromFlash";
            this.toolStripMenuItemRestoreFromFlash.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemRestoreFromFlash.Text = "Restore Current Settings from Drive Flash";
            this.toolStripMenuItemRestoreFromFlash.Click += new System.EventHandler(this.toolStripMenuItemRestoreFromFlash_Click);
            // 
            // toolStripMenuItemRestoreDriveToFactorySettings
            // 
            this.toolStripMenuItemRestoreDriveToFactorySettings.Name = "toolStripMenuItemRestoreDriveToFactorySettings";
            this.toolStripMenuItemRestoreDriveToFactorySettings.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItemRestoreDriveToFactorySettings.Text = "Restore Drive to Factory Settings";
            this.toolStripMenuItemRestoreDriveToFactorySettings.Click += new System.EventHandler(this.toolStripMenuItemRestoreDriveToFactorySettings_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(283, 6);
            // 
            // readFromDriveToolStripMenuItem
            // 
            this.readFromDriveToolStripMenuItem.Enabled = false;
            this.readFromDriveToolStripMenuItem.Name = "readFromDriveToolStripMenuItem";
            this.readFromDriveToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.readFromDriveToolStripMenuItem.Text = "Read Current Settings from Drive";
            this.readFromDriveToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDriveReadSettings_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(283, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.motionManagerToolStripMenuItem,
            this.tuningFilterToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItemDriveStatus,
            this.toolStripMenuItemDigitalIO,
            this.toolStripMenuItemAnalogIO,
            this.ToolStripMenuItemFaultHistory,
            this.toolStripSeparator3,
            this.userUnitsToolStripMenuItem,
            this.toolStripSeparator7,
            this.emergencyStopButtonToolStripMenuItem});
            this.toolsToolStripMenuItem.Enabled = false;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(159, 6);
            // 
            // motionManagerToolStripMenuItem
            // 
            this.motionManagerToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.runner2;
            this.motionManagerToolStripMenuItem.Name = "motionManagerToolStripMenuItem";
            this.motionManagerToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.motionManagerToolStripMenuItem.Text = "Motion Manager";
            this.motionManagerToolStripMenuItem.Click += new System.EventHandler(this.motionManagerToolStripMenuItem_Click);
            // 
            // tuningFilterToolStripMenuItem
            // 
            this.tuningFilterToolStripMenuItem.Enabled = false;
            this.tuningFilterToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.TuningFilter16;
            this.tuningFilterToolStripMenuItem.Name = "tuningFilterToolStripMenuItem";
            this.tuningFilterToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.tuningFilterToolStripMenuItem.Text = "Tuning Filter";
            this.tuningFilterToolStripMenuItem.ToolTipText = "Servo Motor Tuning Filter (not supported at this time)";
            this.tuningFilterToolStripMenuItem.Click += new System.EventHandler(this.tuningFilterToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(159, 6);
            // 
            // toolStripMenuItemDriveStatus
            // 
            this.toolStripMenuItemDriveStatus.Image = global::IxbeVik.Properties.Resources.statusMonitor16;
            this.toolStripMenuItemDriveStatus.Name = "toolStripMenuItemDriveStatus";
            this.toolStripMenuItemDriveStatus.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItemDriveStatus.Text = "Drive Status";
            this.toolStripMenuItemDriveStatus.Click += new System.EventHandler(this.driveStatusMonitorToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDigitalIO
            // 
            this.toolStripMenuItemDigitalIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDigitalIO.Image")));
            this.toolStripMenuItemDigitalIO.Name = "toolStripMenuItemDigitalIO";
            this.toolStripMenuItemDigitalIO.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItemDigitalIO.Text = "Digital I/O";
            this.toolStripMenuItemDigitalIO.Click += new System.EventHandler(this.iOMonitorToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAnalogIO
            // 
            this.toolStripMenuItemAnalogIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAnalogIO.Image")));
            this.toolStripMenuItemAnalogIO.Name = "toolStripMenuItemAnalogIO";
            this.toolStripMenuItemAnalogIO.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItemAnalogIO.Text = "Analog I/O";
            this.toolStripMenuItemAnalogIO.ToolTipText = "Analog I/O";
            this.toolStripMenuItemAnalogIO.Click += new System.EventHandler(this.monitorAnalogIOToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemFaultHistory
            // 
            this.ToolStripMenuItemFaultHistory.Enabled = false;
            this.ToolStripMenuItemFaultHistory.Image = global::IxbeVik.Properties.Resources.faulthistory16;
            this.ToolStripMenuItemFaultHistory.Name = "ToolStripMenuItemFaultHistory";
            this.ToolStripMenuItemFaultHistory.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItemFaultHistory.Text = "Fault History";
            this.ToolStripMenuItemFaultHistory.ToolTipText = "Fault History (not supported at this time)";
            this.ToolStripMenuItemFaultHistory.Click += new System.EventHandler(this.monitorFaultsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // userUnitsToolStripMenuItem
            // 
            this.userUnitsToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.units16;
            this.userUnitsToolStripMenuItem.Name = "userUnitsToolStripMenuItem";
            this.userUnitsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.userUnitsToolStripMenuItem.Text = "User Units";
            this.userUnitsToolStripMenuItem.Click += new System.EventHandler(this.userUnitsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(159, 6);
            // 
            // emergencyStopButtonToolStripMenuItem
            // 
            this.emergencyStopButtonToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.estop16;
            this.emergencyStopButtonToolStripMenuItem.Name = "emergencyStopButtonToolStripMenuItem";
            this.emergencyStopButtonToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.emergencyStopButtonToolStripMenuItem.Text = "Software Stop";
            this.emergencyStopButtonToolStripMenuItem.Click += new System.EventHandler(this.emergencyStopButtonToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpACSHardwareInstallationGuide,
            this.toolStripMenuItemHelpTMISoftwareGuide,
            this.toolStripSeparator2,
            this.toolStripMenuItemHelpAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // toolStripMenuItemHelpACSHardwareInstallationGuide
            // 
            this.toolStripMenuItemHelpACSHardwareInstallationGuide.Name = "toolStripMenuItemHelpACSHardwareInstallationGuide";
            this.toolStripMenuItemHelpACSHardwareInstallationGuide.Size = new System.Drawing.Size(251, 22);
            this.toolStripMenuItemHelpACSHardwareInstallationGuide.Text = "ACS Hardware && Installation Guide";
            this.toolStripMenuItemHelpACSHardwareInstallationGuide.Click += new System.EventHandler(this.toolStripMenuItemHelpACSHardwareInstallationGuide_Click);
            // 
            // toolStripMenuItemHelpTMISoftwareGuide
            // 
            this.toolStripMenuItemHelpTMISoftwareGuide.Name = "toolStripMenuItemHelpTMISoftwareGuide";
            this.toolStripMenuItemHelpTMISoftwareGuide.Size = new System.Drawing.Size(251, 22);
            this.toolStripMenuItemHelpTMISoftwareGuide.Text = "TMI Software Guide";
            this.toolStripMenuItemHelpTMISoftwareGuide.Click += new System.EventHandler(this.toolStripMenuItemTMISoftwareGuide_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(248, 6);
            // 
            // toolStripMenuItemHelpAbout
            // 
            this.toolStripMenuItemHelpAbout.Name = "toolStripMenuItemHelpAbout";
            this.toolStripMenuItemHelpAbout.Size = new System.Drawing.Size(251, 22);
            this.toolStripMenuItemHelpAbout.Text = "About";
            this.toolStripMenuItemHelpAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // numericUpDownMotionInPositionDistance
            // 
            this.numericUpDownMotionInPositionDistance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownMotionInPositionDistance.DecimalPlaces = 3;
            this.numericUpDownMotionInPositionDistance.Location = new System.Drawing.Point(68, 19);
            this.numericUpDownMotionInPositionDistance.Name = "numericUpDownMotionInPositionDistance";
            this.numericUpDownMotionInPositionDistance.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMotionInPositionDistance.TabIndex = 19;
            this.toolTip1.SetToolTip(this.numericUpDownMotionInPositionDistance, "TBD: 1/8 turn of motor * lead screw pitch");
            this.numericUpDownMotionInPositionDistance.ValueChanged += new System.EventHandler(this.numericUpDownMotionInPositionDistance_ValueChanged);
            // 
            // numericUpDownMotionPositionErrorDistance
            // 
            this.numericUpDownMotionPositionErrorDistance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownMotionPositionErrorDistance.DecimalPlaces = 3;
            this.numericUpDownMotionPositionErrorDistance.Location = new System.Drawing.Point(91, 19);
            this.numericUpDownMotionPositionErrorDistance.Name = "numericUpDownMotionPositionErrorDistance";
            this.numericUpDownMotionPositionErrorDistance.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMotionPositionErrorDistance.TabIndex = 17;
            this.toolTip1.SetToolTip(this.numericUpDownMotionPositionErrorDistance, "TBD: 1/4 turn of motor * lead screw pitch");
            this.numericUpDownMotionPositionErrorDistance.ValueChanged += new System.EventHandler(this.numericUpDownMotionPositionErrorDistance_ValueChanged);
            // 
            // numericUpDownMotionMaxVel
            // 
            this.numericUpDownMotionMaxVel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownMotionMaxVel.DecimalPlaces = 3;
            this.numericUpDownMotionMaxVel.Location = new System.Drawing.Point(126, 18);
            this.numericUpDownMotionMaxVel.Name = "numericUpDownMotionMaxVel";
            this.numericUpDownMotionMaxVel.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMotionMaxVel.TabIndex = 60;
            this.toolTip1.SetToolTip(this.numericUpDownMotionMaxVel, "TBD: Database lookup for associating default setting values/ranges with specific " +
                    "types/models/etc.?");
            this.numericUpDownMotionMaxVel.ValueChanged += new System.EventHandler(this.numericUpDownMotionMaxVel_ValueChanged);
            // 
            // numericUpDownMotionMaxAccelDecel
            // 
            this.numericUpDownMotionMaxAccelDecel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownMotionMaxAccelDecel.DecimalPlaces = 3;
            this.numericUpDownMotionMaxAccelDecel.Location = new System.Drawing.Point(126, 44);
            this.numericUpDownMotionMaxAccelDecel.Name = "numericUpDownMotionMaxAccelDecel";
            this.numericUpDownMotionMaxAccelDecel.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMotionMaxAccelDecel.TabIndex = 62;
            this.toolTip1.SetToolTip(this.numericUpDownMotionMaxAccelDecel, "TBD: Database lookup for associating default setting values/ranges with specific " +
                    "types/models/etc.?");
            this.numericUpDownMotionMaxAccelDecel.ValueChanged += new System.EventHandler(this.numericUpDownMotionMaxAccelDecel_ValueChanged);
            // 
            // numericUpDownMotionOvercurrent
            // 
            this.numericUpDownMotionOvercurrent.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownMotionOvercurrent.DecimalPlaces = 3;
            this.numericUpDownMotionOvercurrent.Enabled = false;
            this.numericUpDownMotionOvercurrent.Location = new System.Drawing.Point(91, 18);
            this.numericUpDownMotionOvercurrent.Name = "numericUpDownMotionOvercurrent";
            this.numericUpDownMotionOvercurrent.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMotionOvercurrent.TabIndex = 54;
            this.toolTip1.SetToolTip(this.numericUpDownMotionOvercurrent, "TBD: depends on stepper (disabled, 0) vs. servo (enabled) motor");
            this.numericUpDownMotionOvercurrent.Value = new decimal(new int[] {
            45,
            0,
            0,
            65536});
            this.numericUpDownMotionOvercurrent.ValueChanged += new System.EventHandler(this.numericUpDownMotionOvercurrent_ValueChanged);
            // 
            // buttonHome
            // 
            this.buttonHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHome.Image = global::IxbeVik.Properties.Resources.Home16;
            this.buttonHome.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonHome.Location = new System.Drawing.Point(27, 19);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(94, 45);
            this.buttonHome.TabIndex = 23;
            this.buttonHome.Text = "Home";
            this.buttonHome.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }

        #endregion
    }
}
