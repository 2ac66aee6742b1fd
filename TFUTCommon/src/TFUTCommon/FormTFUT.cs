/*
 * Flashes a firmware hex file into an ACS drive over RS-232 from a Windows Forms window, using the
 * ACSCommLink command link to talk to running firmware and the FlashMagic library to erase and
 * program flash. A Program click runs a fixed sequence: connect over the ACS link to read the
 * version and restore factory defaults, disconnect, open a FlashMagic connection, erase the whole
 * chip, program the file and disconnect. It then reconnects over the ACS link after a hardware
 * reset to report the new version and restore defaults again. The port combo box is shared state:
 * its first entry "Auto" makes handleConnect probe each listed port, and a successful probe
 * rewrites the selection to the port found, which later steps read back. Status text from any
 * thread goes through displayMessageFromController, and programming progress is tracked in
 * bytesToProgram.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.Application;
using FlashMagicARMCortexNET;

namespace TFUTCommon
    {
    public partial class FormTFUT : Form
        {
        /// <summary>
        /// Sentinel entry placed first in the port list; when it is selected, connection code tries
        /// every listed port in turn instead of one named port.
        /// </summary>
        private const String RS232PortAuto = "Auto";

        /// <summary>
        /// Total taken from the first programming progress callback and used as the progress bar
        /// maximum; FlashMagicProgram zeroes it before each run so that run's first callback sets a
        /// fresh total.
        /// </summary>
        private uint bytesToProgram;
        /// <summary>
        /// Set only when the first FlashMagic connect fails because the control lines cannot be
        /// toggled, which triggers the Boot_RST retry; cleared at the start of every
        /// FlashMagicConnect.
        /// </summary>
        private bool usingTelrovikConnector;
        private FlashMagicARMCortexNET.FlashMagic FlashMagicCortex = new FlashMagicARMCortexNET.FlashMagic();

        /// <summary>
        /// Delegate used to re-enter the string overload of displayMessageFromController on the UI
        /// thread.
        /// </summary>
        private delegate void SetTextCallback(String str);
        /// <summary>
        /// Result of FlashMagicConnect, and also the key of the tally kept by PerformConnectTest.
        /// </summary>
        private enum ConnectionType
            {
            None,
            Fenlenex,
            FlashMagic
            };
        public FormTFUT(string initialDirectory)
            {
            this.InitializeComponent();
            this.UpdateAvailablePortList();
            // The list is filled first, so index 0 is the "Auto" entry that
            // UpdateAvailablePortList adds ahead of the system ports.
            comboBoxComPort.SelectedIndex = 0;
            // Index 3 of the designer's list (19200, 38400, 57600, 115200, 230400) selects 115200.
            comboBoxBaudRate.SelectedIndex = 3;
            openFileDialog1.InitialDirectory = initialDirectory;
            this.displayMessageFromController("Safety Warning: Disconnect the drive from actuator, motor & encoder before upgrading firmware. Only use Fenlenex authorized firmware to upgrade your ACS drive. Running unauthorized firmware on the ACS drive will result in unexpected behavior.\n\n");
            }

        /// <summary>
        /// How the main form opens the tool. This form flashes over RS-232 only, so factoryIAP and
        /// isServo go unused; the USB compatibility choice is held for the caller to read back.
        /// </summary>
        public FormTFUT(string initialDirectory, bool factoryIAP, bool isServo, bool usbCompatibilityMode)
            : this(initialDirectory)
            {
            this.checkBoxUsbCompatibility.Checked = usbCompatibilityMode;
            }

        public bool SaveDriveIP { get; set; }

        /// <summary>
        /// Created in code and not added to Controls by InitializeComponent; it stores the checked
        /// state passed to the four-argument constructor.
        /// </summary>
        public CheckBox checkBoxUsbCompatibility = new CheckBox();

        /// <summary>
        /// The name has to equal one of the strings from GetPortNames, such as "COM3", to match an
        /// item in the list.
        /// </summary>
        public void SetDefaultPort(string portName)
            {            
            this.comboBoxComPort.SelectedItem = portName;
            }

        public static string[] GetPortNames()
            {
            return System.IO.Ports.SerialPort.GetPortNames();
            }

        /// <summary>
        /// Rebuilds the list from scratch so ports that appeared or disappeared since the last call
        /// are reflected; "Auto" always stays at index 0, ahead of the system port names.
        /// </summary>
        private void UpdateAvailablePortList()
            {
            this.comboBoxComPort.Items.Clear();
            this.comboBoxComPort.Items.Add(RS232PortAuto);
            this.comboBoxComPort.Items.AddRange(FormTFUT.GetPortNames());
            }

        /// <summary>
        /// Refreshes the list each time the user presses on the combo box, then falls back to
        /// "Auto", so a specific port chosen earlier has to be picked again after the refresh.
        /// </summary>
        private void comboBoxComPort_MouseDown(object sender, MouseEventArgs e)
            {
            this.UpdateAvailablePortList();
            this.comboBoxComPort.SelectedIndex = 0;
            }

        private void buttonBrowse_Click(object sender, EventArgs e)
            {
            // Seeds the dialog with the current path so it opens on that file; Yes is accepted
            // alongside OK, and any other result leaves the text box unchanged.
            this.openFileDialog1.FileName = this.textBoxHexFilePath.Text;
            switch (this.openFileDialog1.ShowDialog())
                {
                case DialogResult.OK:
                case DialogResult.Yes:
                    this.textBoxHexFilePath.Text = this.openFileDialog1.FileName;
                    break;
                default:
                    break;
                }
            }

        private void buttonClose_Click(object sender, EventArgs e)
            {
            this.Close();
            }

        /// <summary>
        /// Shows one labelled field from a drive reply. On success only the text before the first
        /// carriage return is kept, with double quotes removed and trailing semicolons trimmed, so
        /// a reply "ABC"; followed by a carriage return and more lines prints as the label, a tab
        /// and ABC. A failed reply is printed whole.
        /// </summary>
        private void displayMessageFromController(String label, ACSCommandResponse cmdResponse)
            {
            if (cmdResponse.WasSuccessful())
                {
                string[] responseLines = cmdResponse.Response.Split('\r');
                string line = responseLines[0];
                line = line.Replace("\"", "");
                line = line.TrimEnd(';');
                this.displayMessageFromController(String.Format("{0}:\t{1}\n", label, line));
                }
            else
                {
                this.displayMessageFromController(String.Format("{0}:\t{1}\n", label, cmdResponse.Response));
                }
            }

        private void displayMessageFromController(String str)
            {
            // The Driver runs on a separate thread, so if we try to access richTextBox1 or it's Controls
            // directly, then the code will fail if we're not on the same thread used to create richTextBox1.
	        if (this.richTextBoxStatus.InvokeRequired)
                {
		        SetTextCallback d = new SetTextCallback(displayMessageFromController);
		        // Invoke is synchronous, so the calling thread waits until the text has been
		        // appended on the UI thread.
		        this.Invoke(d, new Object[] { str });
                }
	        else
                {
		        // Empty strings are skipped. After appending, the whole text is selected so the
		        // 100-pixel tab stop applies to every line and label-tab-value pairs line up in
		        // one column; the caret then moves to the end and the box scrolls so the newest
		        // text is visible.
		        if (str.Length > 0)
                    {
                    this.richTextBoxStatus.SelectedText += str;    
                    this.richTextBoxStatus.SelectAll();
                    this.richTextBoxStatus.SelectionTabs = new int[] { 100 };
                    this.richTextBoxStatus.SelectionStart = this.richTextBoxStatus.Text.Length;
                    this.richTextBoxStatus.ScrollToCaret();
                    }
	            }
            }

        /// <summary>
        /// Returns true when the shared RS-232 link ends up connected. With "Auto" selected it
        /// tries each listed port in order, optionally resetting the drive first, keeps the first
        /// that connects and disconnects failed attempts; with a named port it makes one attempt. A
        /// failure is reported in the status box and returns false.
        /// </summary>
        private bool handleConnect(bool resetDrive = false)
            {
            bool connected = false;

            // Checked first because both selections are dereferenced and parsed below.
            if ((this.comboBoxComPort.SelectedItem == null) ||
                (this.comboBoxBaudRate.SelectedItem == null))
                {
                MessageBox.Show("Please specify a port and baud rate.");
                return connected;
                }

            string portName = this.comboBoxComPort.SelectedItem.ToString();
            // The parsed rate is used here only for the reset pulses below.
            int baudRate = int.Parse(this.comboBoxBaudRate.SelectedItem.ToString());

            if (portName.Equals(FormTFUT.RS232PortAuto))
                {
                foreach (Object obj in this.comboBoxComPort.Items)
                    {
                    string testPortName = obj.ToString();
                    if (!testPortName.Equals(RS232PortAuto))
                        {
                        displayMessageFromController(String.Format("  Trying to connect to ACS drive on {0}\n", testPortName));

                        if (resetDrive)
                            {
                            this.ResetACSDrive(testPortName, baudRate);
                            // The half-second pause after the reset pulses gives the drive time
                            // before the link tries to connect.
                            Thread.Sleep(500);
                            }
                        
                        ACSCommLink.ACSLinkManager.Instance.RS232Link().PortName = testPortName;
                        ACSCommLink.ACSLinkManager.Instance.RS232Link().Connect(true);
                        if (ACSCommLink.ACSLinkManager.Instance.RS232Link().IsConnected())
                            {
                            // Writing the found port back into the combo box lets
                            // ForceACSToDefaultSettings, buttonDriveInfo_Click and
                            // buttonProgram_Click read the real port name afterwards instead of
                            // "Auto".
                            this.comboBoxComPort.SelectedItem = testPortName;
                            portName = testPortName;
                            connected = true;
                            break;
                            }
                        else
                            {
                            // Each failed port is disconnected before moving on so the link is
                            // released for the next attempt.
                            ACSCommLink.ACSLinkManager.Instance.RS232Link().Disconnect();
                            }
                        }
                    }
                }
            else
                {
                // portName != RS232PortAuto

                if (resetDrive)
                    {
                    this.ResetACSDrive(portName, baudRate);
                    Thread.Sleep(500);
                    }

                ACSCommLink.ACSLinkManager.Instance.RS232Link().PortName = portName;
                ACSCommLink.ACSLinkManager.Instance.RS232Link().Connect(true);
                }

            // After a successful Auto search this check is true again and portName holds the found
            // port, so the failure messages below see "Auto" only when no port connected.
            if (ACSCommLink.ACSLinkManager.Instance.RS232Link().IsConnected())
                {
                connected = true;
                }
            else if (portName.Equals(FormTFUT.RS232PortAuto))
                {
                displayMessageFromController("Unable to connect to an ACS drive on any RS-232 port\n  Make sure the RS232 COM port cable is connected, COM port is not in use, ACS drive has power and try again.\n  This may also indicate the ACS drive does not currently contain valid firmware -- to proceed, select a specific COM port.");
                }
            else
                {
                displayMessageFromController(String.Format("Unable to connect to ACS drive on port {0}\n", portName));
                }

            return connected;
            }

        private void handleDisconnect()
            {
            ACSCommLink.ACSLinkManager.Instance.RS232Link().Disconnect();
            }

        /// <summary>
        /// Toggles every button and input together; the progress handlers call
        /// Application.DoEvents, so without this, clicks could start a second operation mid-flash.
        /// Callers restore it from a finally block.
        /// </summary>
        private void EnableAllTFUTControls(bool enable)
            {
            this.buttonProgram.Enabled = enable;
            this.comboBoxComPort.Enabled = enable;
            this.comboBoxBaudRate.Enabled = enable;
            this.buttonDriveInfo.Enabled = enable;
            this.buttonResetDrive.Enabled = enable;
            this.buttonBrowse.Enabled = enable;
            this.buttonClose.Enabled = enable;
            this.textBoxHexFilePath.Enabled = enable;
            }

        private void buttonProgram_Click(object sender, EventArgs e)
            {
            try
                {
                this.EnableAllTFUTControls(false);
                this.richTextBoxStatus.Clear();

                if ((comboBoxComPort.SelectedItem == null) ||
                (comboBoxBaudRate.SelectedItem == null))
                    {
                    MessageBox.Show("Please specify a port and baud rate.");
                    // Returning here still runs the finally block, so the controls are re-enabled.
                    return;
                    }

                string portName = comboBoxComPort.SelectedItem.ToString();
                int baudRate = int.Parse(comboBoxBaudRate.SelectedItem.ToString());
                string hexFile = textBoxHexFilePath.Text;

                // An empty path offers a connection test instead of programming; either answer
                // ends the click without flashing.
                if (hexFile.Length == 0)
                    {
                    if (MessageBox.Show("No hex file specified.  Perform connection test?", 
                                        "Connection Test", 
                                        MessageBoxButtons.YesNo) == 
                        DialogResult.Yes)
                        {
                        PerformConnectTest(portName, baudRate);
                        }
                    
                    return;
                    }

                // Selects FlashMagic's Debug_Screen mode with a log path built by
                // DataFolderLogPathname for the file fm.fmd.
                this.FlashMagicCortex.SelectDebugMode(FlashMagicARMCortexNET.DebugModes.Debug_Screen, 
                                                      IxbeVik.Environment.DataFolderLogPathname("fm.fmd"));

                ConnectionType currentConnectionType;
                string currentConnectionString;

                bool resetDrive = false;
                // First pass without reset: reports the current version and part, disables the
                // drive and restores factory defaults before the bootloader connection is opened.
                ForceACSToDefaultSettings("Upgrading ACS drive from {0} {1}...\n", resetDrive);
                
                // Re-read because handleConnect may have replaced "Auto" with the port it found;
                // if it is still "Auto", none of the flashing steps run.
                portName = comboBoxComPort.SelectedItem.ToString();
                if (portName != FormTFUT.RS232PortAuto)
                    {
                    // Try to force connection using best available
                    currentConnectionType = FlashMagicConnect(portName, baudRate);
                    
                    // Current connection type
                    currentConnectionString = "???";
                    switch (currentConnectionType)
                        {
                        case ConnectionType.FlashMagic:
                            currentConnectionString = "ACS drive";
                            break;

                        case ConnectionType.Fenlenex:
                            currentConnectionString = "Fenlenex ACS drive";
                            break;
                        }
                    displayMessageFromController("  Flash: Connected to " + currentConnectionString + "\n");

                    // Order matters: whole-chip erase, then program, then disconnect so the port
                    // is free for the ACS link again.
                    FlashMagicErase();
                    FlashMagicProgram(hexFile);

                    FlashMagicDisconnect();

                    // Second pass pulses the control lines before connecting, then reports the
                    // version now running and restores defaults once more.
                    resetDrive = true;
                    ForceACSToDefaultSettings("Upgrade to {0} {1} complete!\n", resetDrive);
                    }
                }
            catch (Exception ex)
                {                
                // This runs on the UI thread, so the text box is written directly rather than
                // through displayMessageFromController.
                this.richTextBoxStatus.Text += ex.Message + "\n";
                }
            finally
                {
                this.EnableAllTFUTControls(true);
                }
            }

        /// <summary>
        /// Opens a raw connection configured for RTS, holds it for pulseWidth milliseconds and
        /// closes it; PulseDTR below does the same with the DTR configuration.
        /// </summary>
        private void PulseRTS(int pulseWidth, String portName, int baudRate)
            {
            this.FlashMagicCortex.RawConnect(portName, 
                                             baudRate, 
                                             RawHardwareConfigurations.RawHWConfig_RTS);
            System.Threading.Thread.Sleep(pulseWidth);
            this.FlashMagicCortex.RawDisconnect();
            }

        private void PulseDTR(int pulseWidth, String portName, int baudRate)
            {
            this.FlashMagicCortex.RawConnect(portName, baudRate, 
                                             RawHardwareConfigurations.RawHWConfig_DTR);
            System.Threading.Thread.Sleep(pulseWidth);
            this.FlashMagicCortex.RawDisconnect();
            }
        
        /// <summary>
        /// Pulses DTR then RTS for 100 ms each with 100 ms gaps, about 400 ms of sleeping in total.
        /// It needs a named port, so "Auto" shows a prompt and returns without pulsing.
        /// </summary>
        private void ResetACSDrive(String portName, int baudRate)
            {
            if (portName.Equals(RS232PortAuto))
                {                
                MessageBox.Show("Select a port to reset");
                return;
                }

            this.PulseDTR(100, portName, baudRate);
            System.Threading.Thread.Sleep(100);
            this.PulseRTS(100, portName, baudRate);
            System.Threading.Thread.Sleep(100);
            }

        /// <summary>
        /// Connects over the ACS link, optionally after a reset, and if connected prints the
        /// message with {0} as the VER value and {1} as the DRVPART value. The disable and defaults
        /// commands are sent only when a version string came back, and the 500 ms wait comes before
        /// the disconnect. If no connection is made, handleConnect has already reported it and
        /// nothing else happens.
        /// </summary>
        private void ForceACSToDefaultSettings(string versionMessageFormatString, bool resetDrive)
            {
            this.handleConnect(resetDrive);
            if (ACSCommLink.ACSLinkManager.Instance.RS232Link().IsConnected())
                {
                String portName = comboBoxComPort.SelectedItem.ToString();
                int baudRate = int.Parse(comboBoxBaudRate.SelectedItem.ToString());
                displayMessageFromController(String.Format("Connected to ACS drive on port {0}\n", portName));

                // Get the drive Version
                ACSCommLink.ACSCommandResponse response = ACSCommLink.ACSCommAPI.Instance.VER.Get();
                ACSCommLink.ACSCommandResponse partResponse = ACSCommLink.ACSCommAPI.Instance.DRVPART.Get();
                if (response.ResponseValueString().Length > 0)
                    {
                    displayMessageFromController(String.Format(versionMessageFormatString, 
                        response.ResponseValueString(),
                        partResponse.ResponseValueString()));

                    // Disable the drive
                    ACSCommLink.ACSCommAPI.Instance.DRVOFF.Send();

                    // Force factory defaults
                    ACSCommLink.ACSCommAPI.Instance.FLDEFAULT.Send();
                    Thread.Sleep(500);
                    }

                this.handleDisconnect();
                }
            }
        
        /// <summary>
        /// Progress display for programming callbacks. Off the UI thread it queues itself with
        /// BeginInvoke, which unlike Invoke does not wait. On the UI thread the bar value is the
        /// total minus the current Value: with a first Value of 40000 and a later one of 10000, the
        /// bar shows 30000 of 40000.
        /// </summary>
        private void UpdateCallbackOutput(String Line, uint Value, uint Value2, Object CallbackParam)
            {
            MethodInvoker mi = null;

            // While on a different thread, "Invoke" to call this handler again on the original thread (Form UI thread).
            // That's neccessary to update the UI controls (displayMessageFromController() => richTextBoxStatus)
            if (this.InvokeRequired)
                {
                if (mi == null)
                    {
                    mi = new MethodInvoker(() => UpdateCallbackOutput(Line, Value, Value2, CallbackParam));
                    }
                this.BeginInvoke(mi);
                return;
                }

            // Using existing UI thread
            progressBar.Maximum = (int)bytesToProgram;
            progressBar.Value = (int)(bytesToProgram - Value);
            // The format string has no placeholders, so each callback appends a single dot and the
            // extra arguments are not printed.
            this.displayMessageFromController(String.Format(".", Line, Value, Value2, CallbackParam));
            // DoEvents lets the window repaint and handle messages while programming continues.
            Application.DoEvents();
            }

        /// <summary>
        /// Latches the first Value of a run as the total, then forwards every callback to
        /// UpdateCallbackOutput and returns 1 to the library.
        /// </summary>
        private int ProgramProgressHandler(OperationStatus Status, uint Value, uint Value2, Object CallbackParam)
            {
            if (this.bytesToProgram == 0)
                {
                this.bytesToProgram = Value;
                }

            this.UpdateCallbackOutput(Status.ToString(), Value, Value2, CallbackParam);

            Application.DoEvents();
            return 1;
            }

        /// <summary>
        /// Erase progress is not displayed; the handler only returns 1.
        /// </summary>
        private int EraseProgressHandler(OperationStatus Status, uint Value, uint Value2, Object CallbackParam)
            {
            return 1;
            }

        /// <summary>
        /// Returns FlashMagic when the DTR/RTS attempt connects and Fenlenex when the Boot_RST
        /// retry does. Every failure throws, so ConnectionType.None is never returned from here.
        /// </summary>
        private ConnectionType FlashMagicConnect(String portName, int baudRate)
            {
            this.usingTelrovikConnector = false;
            ConnectionType connectionType = ConnectionType.None;
        
            // Settings for the first attempt, which drives the DTR and RTS lines; the baud rate
            // comes from the form while the other fields are fixed.
            COMOptions stInitialValue = new COMOptions();
            stInitialValue.baudrate = baudRate;
            stInitialValue.halfduplex = 0;
            stInitialValue.highspeed = 0; // FALSE;
            stInitialValue.hwconfig = HardwareConfigurations.HWConfig_DTR_RTS;
            stInitialValue.interfacetype = Interfaces.RS232;
            stInitialValue.hwt1 = 400;
            stInitialValue.hwt2 = 400;
            stInitialValue.maxbaudrate = 115200;
            stInitialValue.osc = 12.0;
            stInitialValue.port = portName; 
            stInitialValue.selecteddevice = Devices.Device_ARM_AT91SAM9X7;
            stInitialValue.usinginterface = 0;

            try
                {
                this.FlashMagicCortex.Connect(stInitialValue);
                connectionType = ConnectionType.FlashMagic;
                }
            catch (FlashMagicARMCortexNET.FMException ex)
                {
                // Only the cannot-toggle-lines error leads to the Boot_RST retry below. A port
                // that cannot be opened is rethrown without a dialog; any other error is shown in
                // a message box and then rethrown.
                if (ex.Error == Error.Err_CannotToggleLines)
                    {
                    this.usingTelrovikConnector = true;
                    }
                else if (ex.Error == Error.Err_CouldNotOpenPort)
                    {
                    throw;
                    }
                else
                    {
                    MessageBox.Show(ex.ToString(), Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                    }
                }

            if (this.usingTelrovikConnector)
                {
                try
                    {
                    // The retry reuses every setting except the hardware configuration, and a
                    // failure here propagates to the caller.
                    stInitialValue.hwconfig = HardwareConfigurations.HWConfig_Boot_RST;
                    this.FlashMagicCortex.Connect(stInitialValue);
                    connectionType = ConnectionType.Fenlenex;
                    }
                catch (FlashMagicARMCortexNET.FMException)
                    {
                    throw;
                    }
                }

            return connectionType;
            }

        private void FlashMagicDisconnect()
            {
            this.FlashMagicCortex.Disconnect();
            }

        /// <summary>
        /// Erases the whole chip; the erase handler shows nothing, so only the final "Erased" line
        /// appears.
        /// </summary>
        private void FlashMagicErase()
            {
            this.FlashMagicCortex.Erase(EraseTypes.FullChip, 0, 1,
                                        this.EraseProgressHandler, "EraseButton_Click", ""); 
            this.displayMessageFromController("  Flash: Erased\n");
            }

        private void FlashMagicProgram(String filename)
            {
            // The list stays empty, so Program2 receives no production tasks.
            List<ProductionTask> tasks = new List<ProductionTask>();

            try
                {
                DateTime dateTime = DateTime.Now;

                // Zeroed so ProgramProgressHandler takes this run's first Value as the new total.
                this.bytesToProgram = 0;

                this.FlashMagicCortex.Program2(filename, 
                                        0, 0, 0, 1, tasks.ToArray(), 
                                        ProgrammingFinishingOptions.FinOpt_None,
                                        ProgrammingOptions.ProgOpt_None,
                                        this.ProgramProgressHandler,
                                        "ProgramButton_Click");
                TimeSpan ts = DateTime.Now - dateTime;
                // Elapsed time is truncated to whole seconds, so 37.9 seconds prints as 37.
                this.displayMessageFromController(String.Format("\n  Flash: Programming completed ({0} seconds)\n", (int)ts.TotalSeconds));
                }
            catch (FlashMagicARMCortexNET.FMException fme)
                {
                // The error is shown and not rethrown, so control returns normally and
                // buttonProgram_Click goes on to disconnect and run the final reset pass.
                MessageBox.Show(fme.ToString(), Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        /// <summary>
        /// Connects without a reset, reads DRVMDL, DRVPART, DRVNAME and VER, prints them as
        /// tab-aligned fields and disconnects; exceptions are written to the status box and the
        /// controls are re-enabled either way.
        /// </summary>
        private void buttonDriveInfo_Click(object sender, EventArgs e)
            {
            try
                {
                this.EnableAllTFUTControls(false);
                    
                this.handleConnect();
                if (ACSCommLink.ACSLinkManager.Instance.RS232Link().IsConnected())
                    {
                    // After an Auto search the combo box holds the port found, so the message
                    // names the actual port.
                    String portName = comboBoxComPort.SelectedItem.ToString();
                    int baudrate = int.Parse(comboBoxBaudRate.SelectedItem.ToString());

                    displayMessageFromController(String.Format("Connected to ACS drive on port {0}\n", portName));

                    ACSCommLink.ACSCommandResponse response;

                    response = ACSCommLink.ACSCommAPI.Instance.DRVMDL.Get();
                    ACSCommLink.ACSCommandResponse productNameResponse = response;

                    response = ACSCommLink.ACSCommAPI.Instance.DRVPART.Get();
                    ACSCommLink.ACSCommandResponse modelResponse = response;

                    response = ACSCommLink.ACSCommAPI.Instance.DRVNAME.Get();
                    ACSCommLink.ACSCommandResponse driveNameResponse = response;

                    response = ACSCommLink.ACSCommAPI.Instance.VER.Get();
                    ACSCommLink.ACSCommandResponse firmwareVersionResponse = response;

                    // The firmware version is printed third and the drive name fourth, the reverse
                    // of the order in which they were read.
                    displayMessageFromController(String.Format("  Product Name:\t{0}\n  Model:\t{1}\n  Firmware Version:\t{2}\n  Drive Name:\t{3}\n",
                                                    productNameResponse.ResponseValueString(),
                                                    modelResponse.ResponseValueString(),
                                                    firmwareVersionResponse.ResponseValueString(),
                                                    driveNameResponse.ResponseValueString()));
                    
                    this.handleDisconnect();
                    }
                }
            catch (System.Exception ex)
                {
                displayMessageFromController(String.Format("{0}\n", ex.Message.ToString()));
                }
            finally
                {
                this.EnableAllTFUTControls(true);
                }
            }

        /// <summary>
        /// Passing true makes handleConnect pulse the control lines before connecting; "Drive
        /// reset" is printed only when the connection afterwards succeeds, and the link is
        /// disconnected either way.
        /// </summary>
        private void buttonResetDrive_Click(object sender, EventArgs e)
            {
            bool resetDrive = true;
            if (this.handleConnect(resetDrive))
                {
                displayMessageFromController(String.Format("{0}\n", "Drive reset"));
                }
            
            this.handleDisconnect();
            }

        /// <summary>
        /// Repeats a FlashMagic connect and disconnect numIterations times, 25 by default, on one
        /// named port, printing a mark per attempt and a tally at the end. Exceptions are
        /// swallowed, so a failed attempt keeps the value None.
        /// </summary>
        private void PerformConnectTest(String portName, int baudRate, int numIterations = 25)
            {
            Dictionary<ConnectionType, int> results = new Dictionary<ConnectionType, int>();
            results[ConnectionType.None] = 0;
            results[ConnectionType.FlashMagic] = 0;
            results[ConnectionType.Fenlenex] = 0;

            progressBar.Maximum = numIterations;            // Optional progress bar

            // Auto is rejected because FlashMagicConnect needs a single port name.
            if (portName.Equals(FormTFUT.RS232PortAuto))
                {
                MessageBox.Show("Please select a COM port to test.");
                return;
                }

            displayMessageFromController("\nTesting connection\n    ");
            for (int i = 0; i < numIterations; i++)
                {
                ConnectionType currentConnectionType = ConnectionType.None;
                try
                    {
                    currentConnectionType = this.FlashMagicConnect(portName, baudRate);
                    this.FlashMagicDisconnect();
                    }
                catch (Exception)
                    {
                    
                    }

                // Every outcome is counted, failures included, so the three totals add up to
                // numIterations.
                results[currentConnectionType]++;

                // Fenlenex is the result of the Boot_RST retry in FlashMagicConnect; FlashMagic is
                // the first, DTR/RTS attempt.
                switch (currentConnectionType)
                    {
                    case ConnectionType.None:           // unable to connect
                        displayMessageFromController("_ ");
                        break;

                    case ConnectionType.Fenlenex:      // connected
                        displayMessageFromController("* ");
                        break;

                    case ConnectionType.FlashMagic:     // connected using alternate connector
                        displayMessageFromController("x ");
                        break;

                    default:
                        displayMessageFromController("? ");
                        break;
                    }

                progressBar.Value = i + 1;          // Optional progress bar
                // Attempts run on the UI thread, so DoEvents lets the marks and bar repaint
                // between them.
                Application.DoEvents();
                }

            // The alternate-connector line appears only when its count is nonzero; with 25
            // attempts of which 20 used Boot_RST and 5 failed, it prints 20 successful and 5
            // failed.
            displayMessageFromController(String.Format("\n{0}\t* Successful connections\n", results[ConnectionType.Fenlenex]));
            if (results[ConnectionType.FlashMagic] > 0)
                {
                displayMessageFromController(String.Format("{0}\tx Successful with alternate connector\n", results[ConnectionType.FlashMagic]));
                }
            displayMessageFromController(String.Format("{0}\t_ Failed\n", results[ConnectionType.None]));

            // A reset is sent only when at least one Boot_RST connection succeeded.
            if (results[ConnectionType.Fenlenex] > 0)
                {
                this.ResetACSDrive(portName, baudRate);
                }
            }

        private void comboBoxComPort_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Keeps a selection whenever the index becomes -1 by falling back to item 0, which is
            // "Auto" after UpdateAvailablePortList.
            if (this.comboBoxComPort.SelectedIndex == -1)
                {
                this.comboBoxComPort.SelectedIndex = 0;
                }
            }
        }
    };
