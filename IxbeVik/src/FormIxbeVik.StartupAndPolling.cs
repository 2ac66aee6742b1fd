/*
 * Builds and runs the main drive setup window. The constructor prepares data folders, user units
 * and saved preferences, subscribes to the drive communication and motion manager events, and then
 * creates the tool windows and the poll timer. PollACSStatus runs on each timer tick: it asks the
 * drive for status and copies position and analog values into the controls. The status,
 * motion-complete and user-units handlers move onto the UI thread before touching controls. Motion
 * completion advances a running sequence, File Open and Save move the model to and from XML, and
 * small helpers convert between decimals, text and a 0 to 100 trackbar scale.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace IxbeVik
{
    public partial class FormIxbeVik
    {
        private readonly Dictionary<string, ACSCommAPI.DigitalInputConfiguration> digitalInputConfigMap =
                new Dictionary<string, ACSCommAPI.DigitalInputConfiguration>();

        private readonly Dictionary<string, ACSCommAPI.DigitalOutputConfiguration> digitalOutputConfigMap =
                new Dictionary<string, ACSCommAPI.DigitalOutputConfiguration>();

        private readonly string c_str_HomeToHardStop = "To Hard Stop";
        private readonly string c_str_HomeToLimit = "To Limit Switch";

        private int _timeToWaitForMoveStart = -1;

        /// <summary>
        /// Poll Time in ms.
        /// </summary>
        private const int pollTimerPollInterval = 100;
        /// <summary>
        /// Poll Time in ms.  Attempt to recover from an error by polling at a slower rate.
        /// </summary>
        private const int pollTimerRecoveryPollInterval = 5000;

        /// <summary>
        /// Order matters here. The data folders must exist before the current path and the saved
        /// user units are read from them. InitializeToolWindowSingletons must run before the user
        /// units window is shown below for units that are not yet set up. The poll timer is only
        /// created here, not started, and the drive-connected flag is read from the drive tab once
        /// its controls exist.
        /// </summary>
        public FormIxbeVik(StartupArguments startupArguments) {
            this.startupArguments = startupArguments;

            Environment.ApplicationFolder = Path.GetDirectoryName(Application.ExecutablePath);
            Environment.CreateDataFolders();
            CurrentFilePathname = Environment.DataFolderPathname("");
            UserUnits.Instance.Deserialize(Environment.DataFolderPathname(UserUnits.Instance.SerializedFileName), UserUnits.Instance.UnitsVersion);
            UserUnits.Instance.OnUserUnitsChanged += OnUserUnitsChanged;

            BindMotionManagerEventHandlers();
            InitializeComponent();

            // Upgrade runs only while the flag is set. Clearing the flag keeps later starts from
            // repeating it, and the settings are saved when the form closes.
            if (defaultSettings_.UserPreferenceUpdateRequired) {
                defaultSettings_.Upgrade();
                defaultSettings_.UserPreferenceUpdateRequired = false;
            }

            tabControlCommunication.SelectedIndex = 0;
            buttonDriveConnect.Enabled = true;
            UpdateAvailablePortList();

            // These events come from the communication layer. The status and motion-complete
            // handlers below check InvokeRequired before they touch controls.
            ACSCommAPI.Instance.OnACSStatusChanged += OnACSStatusChanged;
            ACSCommAPI.Instance.OnMotionStarted += OnMotionStarted;
            ACSCommAPI.Instance.OnMotionComplete += OnMotionComplete;
            ACSCommAPI.Instance.OnConnectionLost += OnConnectionLost;

            UpdateMainTabsEnabled();
            InitializeIOTab();
            InitializeToolWindowSingletons();
            ConfigureDefaults();
            tabControlTMI.SelectedIndex = 0;

            if (!UserUnits.Instance.IsInitialized) {
                _formUserUnits.Show();
                _formUserUnits.TopMost = true;
            }

            _numericUpDownMinMaxUpdateInProgress = false;

            InitializeFromUserPreferences();

            tabPageUSB.Enabled = true;
            comboBoxRS232Baud.SelectedIndex = 0;

            tabPageOffline.Enabled = true;
            labeltabPageOfflineStatus.Text = "Press Connect to begin offline editing, or choose USB";
            InitializeTimer();
            
            toolStripStatusLabelUserUnits.Text = UserUnits.Instance.ConfiguredUserUnitGroup.ToString();  
            _driveConnected = isConfigured_tabPageDrive();

            // The move type column offers each of the drive's move types (up to StopMove) once,
            // under its first name: Enum.ToString may give another name of the same value.
            dataGridViewComboBoxColumnMoveType.DataSource = Enum.GetValues(typeof(ACSCommAPI.MoveType)).Cast<ACSCommAPI.MoveType>().Where(t => t <= ACSCommAPI.MoveType.StopMove).Distinct().ToList();
            // Cells holding a MoveType value are shown under the same name as the column's list
            // (see MoveTypeName). Setting FormattingApplied tells the grid to keep that text
            // instead of formatting the value itself.
            dataGridViewModeSetupPositions.CellFormatting += (s, e) => { if (e.Value is ACSCommAPI.MoveType) { e.Value = MoveTypeName(e.Value); e.FormattingApplied = true; } };
        }

        /// <summary>
        /// Takes the first public static field of MoveType whose boxed value equals the argument
        /// and returns its name, so a value with two names is shown under one of them. An argument
        /// that matches no field, such as a boxed int instead of the enum, falls back to ToString.
        /// </summary>
        private static string MoveTypeName(object type) {
            FieldInfo field = typeof(ACSCommAPI.MoveType).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null).Equals(type));
            return field != null ? field.Name : type.ToString();
        }

        /// <summary>
        /// Format handler for a list control. It replaces each item's display text with the name
        /// MoveTypeName picks.
        /// </summary>
        private void _cb_Format(object sender, ListControlConvertEventArgs e) {
            e.Value = MoveTypeName(e.ListItem);
        }

        /// <summary>
        /// Subscribes to the motion manager of the current assembly instance. loadSettingsFile
        /// calls this again after Deserialize, so the handlers follow whatever instance Deserialize
        /// leaves in place.
        /// </summary>
        private void BindMotionManagerEventHandlers() {
            DriveActuatorMotorAssembly.Instance.MotionManager.PropertyChanged += OnMotionManagerPropertyChanged;
            DriveActuatorMotorAssembly.Instance.MotionManager.OnMotionManagerTeach += handleMotionManagerTeach;
        }

        /// <summary>
        /// One instance of each tool window is created here and reused. The menu and toolbar
        /// handlers below only show and bring forward these same objects.
        /// </summary>
        private void InitializeToolWindowSingletons() {
            _formEmergencyStop = new FormEmergencyStop();
            _formUserUnits = new FormUserUnits();
            _formMotionManager = new FormMotionManager();
            _formMonitorDigitalIO = new FormDigitalIO();
            _formMonitorAnalogIO = new FormMonitorAnalogIO();
            _formMonitorStatus = new FormMonitorStatus();
            _formMonitorFaultHistory = new FormMonitorFaultHistory();
        }

        /// <summary>
        /// The timer ticks on the UI thread every 100 ms and is not started here. PollACSStatus
        /// stops it and restarts it around each poll.
        /// </summary>
        private void InitializeTimer() {
            pollTimer_ = new System.Windows.Forms.Timer();
            pollTimer_.Tick += PollACSStatus;
            pollTimer_.Interval = pollTimerPollInterval;
        }

        /// <summary>
        /// An index of -1 leaves the three combo boxes with no selection until a model or file
        /// fills them.
        /// </summary>
        private void ConfigureDefaults() {
            comboBoxActuatorFenlenexModel.SelectedIndex = -1;
            comboBoxStepperMotorModel.SelectedIndex = -1;
            comboBoxHomeMethod.SelectedIndex = -1;
            ConfigureFaultSafetyDefaults();
            ConfigureFaultCriticalDefaults();
        }

        /// <summary>
        /// Application.Exit raises FormClosing again for open forms, and _shuttingDown makes that
        /// second pass do nothing. The timer is stopped first so that no poll runs while the drive
        /// is switched to standalone operation. The analog warning is shown before that switch.
        /// </summary>
        private void FormSmartActuatorSetup_FormClosing(object sender, FormClosingEventArgs e) {
            if (!_shuttingDown) {
                _shuttingDown = true;
                pollTimer_.Stop();
                if (isDriveModeAnalog() && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) {
                    MessageBox.Show("Switching to Analog Position hardware control may result in motion.", "Warning");
                }
                SwitchDriveToStandaloneOperation(true);
                defaultSettings_.Save();

                Application.Exit();
            }
        }

        /// <summary>
        /// Polls only while the form is enabled and a drive is connected; otherwise the timer keeps
        /// ticking without polling. The timer is stopped during the work because MessageBox.Show
        /// pumps messages and would let another tick re-enter. Restarting it at the end makes the
        /// interval count from the end of this poll.
        /// </summary>
        private void PollACSStatus(object myObject, EventArgs myEventArgs) {
            if (this.Enabled && DriveActuatorMotorAssembly.Instance.DriveConnected()) {
                pollTimer_.Stop();

                // A success restores the 100 ms rate. The first failure shows its message and
                // slows polling to 5000 ms. Later failures stay silent until a poll succeeds.
                try {
                    ACSCommAPI.Instance.PollACSStatus();
                    pollTimerRecoveringFromError = false;
                    pollTimer_.Interval = pollTimerPollInterval;

                    // The current move is read from the drive only when monitoring is on and the
                    // Mode Setup tab is showing.
                    if (monitorCurrentMove_ && tabControlTMI.SelectedIndex == (int)MainTabName.ModeSetup) {
                        UpdateCurrentMoveFromDrive();
                    }

                    // With the host not in control, both analog directions are refreshed. With the
                    // host in control, Disabled simulation refreshes only the inputs, Simulated
                    // refreshes only the outputs, and any other mode refreshes neither.
                    if (isDriveModeAnalog()) {
                        if (!DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) {
                            updateAnalogInputControlsFromModel();
                            QueryAnalogOutput();
                            updateAnalogOutputControlsFromModel();
                        } else {
                            switch (DriveActuatorMotorAssembly.Instance.Drive.AISimulationMode) {
                                case ACSCommAPI.AnalogInputSimulationMode.Disabled:
                                    updateAnalogInputControlsFromModel();
                                    break;
                                case ACSCommAPI.AnalogInputSimulationMode.Simulated:
                                    QueryAnalogOutput();
                                    updateAnalogOutputControlsFromModel();
                                    break;
                            }
                        }
                    }
                } catch (Exception e) {
                    if (!pollTimerRecoveringFromError) {
                        MessageBox.Show(string.Format("Exception: {0}", e.Message));
                        pollTimerRecoveringFromError = true;
                        pollTimer_.Interval = pollTimerRecoveryPollInterval;
                    }
                }

                // Kept apart from the poll above, so a failure here only traces the error and
                // blanks the status label. It shows no message box and does not slow the rate.
                try {
                    var thePosition = DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.ToString();
                    var thePositionUnits = DriveActuatorMotorAssembly.Instance.MotionManager.ActualPosition.UnitsAbbreviation();

                    toolStripStatusLabelCurrentPosition.Text = string.Format("Current position: {0}", thePosition);
                    textBoxHomeStatusActualPosition.Text = thePosition;
                    textBoxModeStatusActual.Text = thePosition;
                    labelUnitsModeStatusActual.Text = thePositionUnits;
                } catch (Exception e) {
                    Trace.WriteLine(string.Format("exception: {0}", e.Message));
                    toolStripStatusLabelCurrentPosition.Text = "";
                }
                pollTimer_.Start();
            }
        }

        /// <summary>
        /// Reads AOUT only when the drive has an analog output, and stores the reading as voltage
        /// or current according to the configured units. For any other units the reading is
        /// discarded.
        /// </summary>
        private void QueryAnalogOutput() {
            if (DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.isAvailable()) {
                decimal aout = ACSCommAPI.Instance.AOUT.Get().ResponseValueDecimal();
                switch (DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits) {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.OutputVoltage.Value = aout;
                        break;
                    case ACSCommAPI.AnalogIOUnits.Current:
                        DriveActuatorMotorAssembly.Instance.Drive.AnalogOutputSettings.OutputCurrent.Value = aout;
                        break;
                }
            }
        }

        /// <summary>
        /// The communication layer may raise this off the UI thread. Invoke re-enters this method
        /// on the UI thread with the same arguments and blocks until it finishes. The LEDs follow
        /// the inputs only while the host is not in control; otherwise this method leaves them
        /// unchanged.
        /// </summary>
        private void OnACSStatusChanged(ACSCommAPI.STATType status, ACSCommAPI.FAULTType faults, ACSCommAPI.INPUTType inputs, ACSCommAPI.OUTPUTType outputs, long rawStatus, long rawFaults) {
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => OnACSStatusChanged(status, faults, inputs, outputs, rawStatus, rawFaults)));
            } else {
                if (!DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) {
                    userControlLEDStartMotion.UpdateImage(isInputFunctionActive(inputs, ACSCommAPI.DigitalInputConfiguration.StartMotion));
                    pictureBoxModeSetupMS1.UpdateImage(isInputFunctionActive(inputs, ACSCommAPI.DigitalInputConfiguration.PositionSelect1));
                    pictureBoxModeSetupMS2.UpdateImage(isInputFunctionActive(inputs, ACSCommAPI.DigitalInputConfiguration.PositionSelect2));
                    pictureBoxModeSetupMS3.UpdateImage(isInputFunctionActive(inputs, ACSCommAPI.DigitalInputConfiguration.PositionSelect3));
                    // The fourth mode setup LED shows the StopMotion function, not a fourth
                    // position select.
                    pictureBoxModeSetupMS4.UpdateImage(isInputFunctionActive(inputs, ACSCommAPI.DigitalInputConfiguration.StopMotion));

                    updateSelectedRowForMSLEDs();
                }
            }
        }

        /// <summary>
        /// True when any digital input configured for the function is active. The LEDs above
        /// follow the drive's own mapping of inputs to functions, as the mode setup LEDs are
        /// shown for the mapped functions.
        /// </summary>
        private static bool isInputFunctionActive(ACSCommAPI.INPUTType inputs, ACSCommAPI.DigitalInputConfiguration function)
        {
            IOConfiguration io = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration;
            ACSCommAPI.DigitalInputConfiguration[] pins = { io.DigIn1, io.DigIn2, io.DigIn3, io.DigIn4, io.DigIn5, io.DigIn6, io.DigIn7, io.DigIn8 };
            // Bit i of inputs stands for DigIn(i+1). Example: with DigIn3 set to StartMotion and
            // inputs = 4, i = 2 and 1 << 2 = 4, so the result is true. Several pins may share one
            // function, and any of them being set is enough. Bits above the eighth are ignored.
            for (int i = 0; i < pins.Length; i++)
            {
                if (pins[i] == function && ((int)inputs & (1 << i)) != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Once motion has started, the move-start check no longer runs on the poll tick. Removing
        /// a handler that is not subscribed does nothing.
        /// </summary>
        private void OnMotionStarted() {
            pollTimer_.Tick -= _MoveStartTimer;
        }

        /// <summary>
        /// Marshaled like the status handler. In indexed mode, the motion manager gets control back
        /// only when no sequencer run is in progress.
        /// </summary>
        private void OnMotionComplete() {
            if (this.InvokeRequired) {
                this.Invoke(new Action(OnMotionComplete));
            } else {
                if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress) {
                    // The next move waits for the Move Delay (seconds) chosen on the Mode Setup
                    // tab; timerMoveDelay_Tick starts it.
                    decimal delaySeconds;
                    // Example: "0.5" gives a 500 ms delay. Text that is not a number, zero or a
                    // negative value runs the next move at once.
                    if (decimal.TryParse(comboBoxSequencerDelay.Text, out delaySeconds) && delaySeconds > 0) {
                        timerMoveDelay.Interval = (int)(delaySeconds * 1000);
                        timerMoveDelay.Enabled = true;
                    } else {
                        RunNext();
                    }
                } else {
                    // Make sure to deselect current row
                    SelectTextBoxSequence(-1);
                }
                updateSequenceControls();
                if (isDriveModeIndexed()) {
                    DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
                }
            }
        }

        /// <summary>
        /// Marshaled to the UI thread. It then refreshes each tab that shows values in user units,
        /// and the units name in the status bar.
        /// </summary>
        private void OnUserUnitsChanged(object sender, EventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => OnUserUnitsChanged(sender, e)));
            } else {
                tabPageSafetyLimitsInitializeFromModel();
                UpdateOtherActuatorFromModel();
                ModeSetupHandleUnitsChange();
                UpdateHomeControls();
                toolStripStatusLabelUserUnits.Text = UserUnits.Instance.ConfiguredUserUnitGroup.ToString();
            }
        }

        /// <summary>
        /// The direct cast throws for an EventArgs that is not a PropertyChangedEventArgs. A null
        /// argument passes the cast, and the null checks below then skip the HostInControl
        /// branches.
        /// </summary>
        private void OnMotionManagerPropertyChanged(object sender, EventArgs e) {
            pictureBoxHomeStatusEnabled.UpdateImage(DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled);
            pictureBoxHomeStatusHomed.UpdateImage(DriveActuatorMotorAssembly.Instance.MotionManager.isHomed);

            UpdateHomeControls();

            var myEvent = (System.ComponentModel.PropertyChangedEventArgs)e;
            // In indexed mode, if the host takes control while digital input control is selected,
            // the selection moves to software control.
            if (isDriveModeIndexed()) {
                if (myEvent != null && myEvent.PropertyName == "HostInControl" &&
                        radioButtonDigitalInputControlled.Checked && DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl) {
                    radioButtonSoftwareControlled.Checked = true;
                }

                updateModeSelectIndexedButtons();
                updateSequenceControls();
            } else {
                if (isDriveModeAnalog()) {
                    if (myEvent != null && myEvent.PropertyName == "HostInControl")
                        UpdateModeSetupAnalogPositionControls();
                }
            }
        }

        /// <summary>
        /// The chosen path becomes CurrentFilePathname before loading, so it stays set even when
        /// loading fails.
        /// </summary>
        private void openFile() {
            openFileDialog1.FileName = Path.GetFileName(CurrentFilePathname);
            // The filter text is pairs of description and pattern separated by |. The XML pair
            // comes first and is the default choice.
            openFileDialog1.Filter = "XML (*.xml) |*.xml|All Files (*.*)|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                CurrentFilePathname = openFileDialog1.FileName;
                // A file that is not a configuration fails in Deserialize; its reason is shown, as
                // Save shows a write failure.
                try {
                    loadSettingsFile(CurrentFilePathname);
                } catch (Exception ex) {
                    MessageBox.Show(string.Format("Unable to read file: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Loads a settings file into the model and the form; File > Open and a session waypoint
        /// both come here.
        /// </summary>
        private void loadSettingsFile(string pathname) {
            {
                ClearPreviousMaximumVelocity();  //   DriveModel deserialize and testing against old max velocity changes derived min/max positions.

                DriveActuatorMotorAssembly.Instance.Deserialize(pathname);
                // A file with no version is recorded as an empty string rather than null.
                _loadedFileFWVersion = DriveActuatorMotorAssembly.Instance.Drive.Version ?? string.Empty;
                // Instance is read again by each step below, so they use whatever instance
                // Deserialize leaves in place.
                DriveActuatorMotorAssembly.Instance.Drive.UpdateHWStatus();

                // The derived values (turns per mm, range of motion, analog limits) are recomputed
                // from the loaded model before any control is filled from it.
                DriveActuatorMotorAssembly.Instance.TurnsPerMM = DriveActuatorMotorAssembly.Instance.TurnsPerMm();
                DriveActuatorMotorAssembly.Instance.UpdateRangeOfMotion();
                DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMinMax();

                // The servo tuning of the file is offered to the user, who may take the motor's
                // defaults instead; a file from an unknown or older version asks again.
                if (DriveRuleSet.Instance.TuningParameters == DriveRuleSet.Support.Yes) {
                    StoreTuningParameters(DriveActuatorMotorAssembly.Instance.ServoMotor);
                    RestoreTuningParameters(DriveActuatorMotorAssembly.Instance.ServoMotor, "File");
                }

                textBoxDriveName.Text = DriveActuatorMotorAssembly.Instance.Drive.Name.Value;
                switch (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType) {
                    case DriveActuatorMotorAssembly.ActuatorType.Fenlenex:
                        radioButtonActuatorFenlenex.Checked = true;
                        break;
                    case DriveActuatorMotorAssembly.ActuatorType.Other:
                        radioButtonActuatorOther.Checked = true;
                        break;
                    // An unknown actuator type leaves both actuator radio buttons as they were.
                    default:
                        MessageBox.Show("Unexpected ConfiguredActuatorType");
                        break;
                }

                Text = string.Format("IxbeVik - {0}", Path.GetFileName(CurrentFilePathname));

                // The handlers are bound again so they follow the instance left by Deserialize.
                BindMotionManagerEventHandlers();
                _formMotionManager.RebindEventHandlers();
                ACSCommAPI.Instance.ForceUpdate_OnACSStatusChanged = true;

                UpdateAllControlsFromModel();
                DriveActuatorMotorAssembly.Instance.UpdateAndEnforceRangeOfMotion();
                ResetGUI();
            }
        }

        /// <summary>
        /// Each of these menu items clears the status message and shows the one tool window created
        /// at startup.
        /// </summary>
        private void userUnitsToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formUserUnits.Show();
        }

        private void iOMonitorToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formMonitorDigitalIO.Show();
        }

        private void monitorAnalogIOToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formMonitorAnalogIO.Show();
        }

        private void driveStatusMonitorToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formMonitorStatus.Show();
        }

        private void monitorFaultsToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formMonitorFaultHistory.Show();
        }

        private void tuningFilterToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            // The tuning window is one instance, taken when it is needed (see FormTuningFilter).
            _formTuningFilter = FormTuningFilter.Instance;
            _formTuningFilter.Show();
        }


        private void toolStripMenuItemFileOpen_Click(object sender, EventArgs e) {
            openFile();
        }

        private void motionManagerToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            // From the menu, the motion manager window opens only while a drive is connected. The
            // toolbar button below shows it without that check.
            if (DriveActuatorMotorAssembly.Instance.DriveConnected()) {
                _formMotionManager.Show();
            }
        }

        /// <summary>
        /// The About window is created on first use. If showing the kept instance throws, as Show
        /// does once a closed form has been disposed, a new window replaces it.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                if (_formAbout == null) {
                    _formAbout = new FormAbout();
                }

                _formAbout.Show();
                _formAbout.BringToFront();
            } catch (Exception ex) {
                Trace.WriteLine(string.Format("exception: {0}", ex.Message));
                _formAbout = new FormAbout();
                _formAbout.Show();
                _formAbout.BringToFront();
            }
        }

        private void toolStripMenuItemFileSaveAs_Click(object sender, EventArgs e) {
            SaveAs();
        }

        private void toolStripMenuItemHelpACSHardwareInstallationGuide_Click(object sender, EventArgs e) {
            ShowFenlenexManual(ACSStepperHardwareInstallationGuide);
        }

        private void toolStripMenuItemTMISoftwareGuide_Click(object sender, EventArgs e) {
            ShowFenlenexManual(TMISoftwareGuide);
        }

        /// <summary>
        /// Finds PDF files in the manuals folder whose names start with manualNumber and sorts them
        /// by full path in descending order, so the first file is the last one alphabetically.
        /// Example: given X_A.pdf and X_B.pdf, it opens X_B.pdf. Process.Start opens the file with
        /// the program registered for PDF files.
        /// </summary>
        private void ShowFenlenexManual(string manualNumber) {
            var appFolder = Environment.ApplicationFolderManualPathname(".");
            var searchPattern = manualNumber + "*.pdf";
            var directory = new DirectoryInfo(appFolder);
            var files = directory.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);
            Array.Sort(files, delegate (FileInfo f1, FileInfo f2) { return f2.FullName.CompareTo(f1.FullName); });

            if (files.Length == 0) {
                MessageBox.Show(string.Format("Unable to find manual file {0}", manualNumber));
            } else {
                Process.Start(files[0].FullName);
            }
        }

        private void toolStripButtonConnectDisconnect_Click(object sender, EventArgs e) {
            handleConnectDisconnect();
        }

        private void toolStripButtonHome_Click(object sender, EventArgs e) {
            buttonHome_Click(sender, e);
        }

        /// <summary>
        /// Shows the stop window, then sends CTRON and DRVOFF to the drive and ends any sequencer
        /// run. MotionManagerControlAllowed is then recomputed and becomes true because no run is
        /// in progress. The beep is 200 Hz for 150 ms.
        /// </summary>
        private void toolStripButtonEStop_Click(object sender, EventArgs e) {
            _formEmergencyStop.Show();
            _formEmergencyStop.BringToFront();
            ACSCommAPI.Instance.CTRON.Send();
            ACSCommAPI.Instance.DRVOFF.Send();
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress = false;
            DriveActuatorMotorAssembly.Instance.MotionManager.MotionManagerControlAllowed = !DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.RunInProgress;
            System.Console.Beep(200, 150);
        }

        private void toolStripButtonMotionManager_Click(object sender, EventArgs e) {
            _formMotionManager.Show();
            _formMotionManager.BringToFront();
        }

        private void toolStripButtonTuningFilter_Click(object sender, EventArgs e) {
            _formTuningFilter = FormTuningFilter.Instance;
            _formTuningFilter.Show();
            _formTuningFilter.BringToFront();
        }

        private void toolStripButtonMonitorStatus_Click(object sender, EventArgs e) {
            _formMonitorStatus.Show();
            _formMonitorStatus.BringToFront();
        }

        private void toolStripButtonMonitorDigitalIO_Click(object sender, EventArgs e) {
            _formMonitorDigitalIO.Show();
            _formMonitorDigitalIO.BringToFront();
        }

        private void toolStripButtonMonitorAnalogIO_Click(object sender, EventArgs e) {
            _formMonitorAnalogIO.Show();
            _formMonitorAnalogIO.BringToFront();
        }

        private void toolStripButtonMonitorFaultHistory_Click(object sender, EventArgs e) {
            _formMonitorFaultHistory.Show();
            _formMonitorFaultHistory.BringToFront();
        }

        private void toolStripButtonUserUnits_Click(object sender, EventArgs e) {
            _formUserUnits.Show();
            _formUserUnits.BringToFront();
        }

        private void toolStripButtonFileOpen_Click(object sender, EventArgs e) {
            openFile();
        }

        /// <summary>
        /// Writes straight over the current file when it exists; a new or missing path goes through
        /// SaveAs instead. A write failure is shown in a message box.
        /// </summary>
        private void toolStripButtonFileSave_Click(object sender, EventArgs e) {
            try {
                if (File.Exists(CurrentFilePathname)) {
                    DriveActuatorMotorAssembly.Instance.Serialize(CurrentFilePathname);
                } else {
                    SaveAs();
                }
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Unable to write file: {0}", ex.Message.ToString()));
            }
            toolStripStatusLabelCurrentFilename.Text = string.Format("{0} saved", CurrentFilePathname);
        }

        private void toolStripButtonDriveWrite_Click(object sender, EventArgs e) {
            writeCurrentSettingsToDriveFlash();
        }

        private void emergencyStopButtonToolStripMenuItem_Click(object sender, EventArgs e) {
            toolStripStatusLabel.Text = "";
            _formEmergencyStop.BringToFront();
            _formEmergencyStop.Show();
        }

        /// <summary>
        /// Acts only when the dialog returns OK with a non-empty name. Cancelling leaves the path,
        /// the title and the file untouched.
        /// </summary>
        private void SaveAs() {
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0) {
                CurrentFilePathname = saveFileDialog1.FileName;
                DriveActuatorMotorAssembly.Instance.Serialize(saveFileDialog1.FileName);
                toolStripStatusLabelCurrentFilename.Text = string.Format("{0} saved", CurrentFilePathname);
                Text = string.Format("IxbeVik - {0}", Path.GetFileName(CurrentFilePathname));
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Values below Minimum are raised to it; for example, Minimum 0 and value -2 set 0. There
        /// is no limit at Maximum, and NumericUpDown throws ArgumentOutOfRangeException for a value
        /// above it.
        /// </summary>
        private static void setNumericWithEnable(NumericUpDown control, bool enable, decimal value) {
            control.Enabled = enable;
            control.Value = Math.Max(value, control.Minimum);
        }

        /// <summary>
        /// Converts a trackbar position into a value between minPosition and maxPosition. The
        /// trackbar full scale is 100, the same scale numericToTrackbar uses, so the two
        /// conversions match each other.
        /// </summary>
        private decimal trackbarToNumeric(decimal minPosition, decimal maxPosition, int percent) {
            decimal fullRange = maxPosition - minPosition;
            // Example: min 10, max 50 and percent 25 give 10 + 40 * 25 / 100 = 20. The percent is
            // not bounded, so 150 gives 70.
            decimal scaled = minPosition + ((fullRange * percent) / 100);
            return scaled;
        }

        /// <summary>
        /// Clamps value into min..max and maps it onto 0..100; for example, min 10, max 50 and
        /// value 20 give 25. A zero span gives 0. Math.Round on decimal rounds halves to even, so
        /// 12.5 becomes 12.
        /// </summary>
        private static int numericToTrackbar(decimal min, decimal max, decimal value) {
            decimal span = max - min;
            decimal boundedValue = FormIxbeVik.boundedValue(min, value, max);
            int ret;
            if (span == 0) {
                ret = 0;
            } else {
                ret = (int)Math.Round(100 * ((boundedValue - min) / span));
            }
            return Math.Min(ret, 100);
        }

        /// <summary>
        /// When min exceeds max, the outer Max wins: min 5 and max 3 return 5 for any value.
        /// </summary>
        private static decimal boundedValue(decimal min, decimal value, decimal max) {
            return Math.Max(min, Math.Min(value, max));
        }

        /// <summary>
        /// Parses with the current culture. Empty, null or unparsable text gives 0.
        /// </summary>
        private decimal stringToDecimal(string val) {
            decimal numVal = 0;
            if (!decimal.TryParse(val, out numVal)) {
                numVal = 0;
            }
            return numVal;
        }

        /// <summary>
        /// Always gives three decimals; for example, 1.5 gives "1.500".
        /// </summary>
        private string decimalToString(decimal val) {
            return string.Format("{0:0.000}", val);
        }

        private void ClearPreviousMaximumVelocity() {                                                       // set previous velocity, for use in testing drive velocity range against new values
            PreviousMaximumVelocitySIUnits = 0;    // used by UpdatePreviousMaximumVelocity (inside _numericUpDownMinMaxUpdateInProgress)
        }

        private void SetPreviousMaximumVelocity() {                                                         // set previous maximum velocity for use in test drive velocity against range in SetMinMax
            PreviousMaximumVelocitySIUnits = DriveActuatorMotorAssembly.Instance.TheoreticalMaxVelocitySIUnits();
        }

        /// <summary>
        /// Checks only when offline or once a previous maximum has been recorded, and
        /// ClearPreviousMaximumVelocity sets that value to 0 to skip the check. If the recorded
        /// theoretical maximum differs from the current upper bound of MaximumVelocity, the motion
        /// limits are forced to their maximum. The new theoretical maximum is then recorded for the
        /// next call.
        /// </summary>
        private void UpdatePreviousMaximumVelocity() {
            if (_isOfflineMode || (PreviousMaximumVelocitySIUnits > 0)) {
                if (PreviousMaximumVelocitySIUnits !=
                    DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.VelocityMeasurement().Max) {
                    DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.ForceToMaximum();
                }
            }
            SetPreviousMaximumVelocity();
        }
    }
}
