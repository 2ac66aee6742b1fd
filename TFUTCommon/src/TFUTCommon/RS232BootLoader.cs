/*
 * Drives an ARM Cortex flash-programming library over a serial port to connect to a target, erase
 * it, program a file into it and pulse DTR and RTS for a reset. Connection state lives in
 * _connectionType: Connect and Disconnect set it, while IsConnected and SerialNumber read it.
 * Progress, status and log text leave the class only through its three events, each raised only
 * when a handler is attached. While programming, the library calls ProgramProgressHandler, which
 * turns the remaining-byte count into a done count for the progress event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FlashMagicARMCortexNET;

namespace TFUTCommon
{
    public class RS232BootLoader : IBootLoader
    {
        private string _portName = "";
        private int _baudRate;
        /// <summary>
        /// One library instance is shared by Connect, Erase, Program, SerialNumber and the raw
        /// pulse helpers; the constructor sets its debug mode once.
        /// </summary>
        FlashMagic FlashMagicCortex = new FlashMagicARMCortexNET.FlashMagic();
        /// <summary>
        /// Holds the total byte count taken from the first progress callback of a Program call;
        /// Program resets it to 0 first.
        /// </summary>
        private uint bytesToProgram;
        private BootLoaderConnectionType _connectionType;
        public event BootLoaderProgressHandler OnBootLoaderProgressUpdate;
        public event BootLoaderMessageHandler OnBootLoaderMessage;
        public event LogMessageHandler OnLogMessage;
        /// <summary>
        /// Set when the first connect attempt fails with a checksum error, which starts the second
        /// attempt with RTS/DTR handshaking.
        /// </summary>
        private bool usingTelrovikConnector;

        public RS232BootLoader(string portName, int baudRate)
        {
            _portName = portName;
            _baudRate = baudRate;
            // Echoes transmitted and received traffic to fm.fmd under the data-folder log path for
            // all later library operations on this instance.
            FlashMagicCortex.SelectDebugMode(DebugModes.ECHO_TXRX_FILE, IxbeVik.Environment.DataFolderLogPathname("fm.fmd"));
        }

        public BootLoaderConnectionType ConnectionType()
        {
            return _connectionType;
        }

        public BootLoaderStatus Connect(bool isServo = false)
        {
            BootLoaderStatus result = BootLoaderStatus.Failed;
            // Clearing the state first means that any attempt that throws leaves IsConnected
            // false.
            usingTelrovikConnector = false;
            _connectionType = BootLoaderConnectionType.NotConnected;

            COMOptions comOptions = new COMOptions();

            comOptions.baudrate = _baudRate;
            comOptions.halfduplex = 0;
            comOptions.highspeed = 0;
            comOptions.hwconfig = HardwareConfigurations.NO_HANDSHAKING;
            comOptions.interfacetype = Interfaces.InterfaceASYNC;
            comOptions.hwt1 = 400;
            comOptions.hwt2 = 400;
            comOptions.maxbaudrate = _baudRate;
            comOptions.osc = 12.0;
            comOptions.port = _portName;

            if (isServo)
            {
                throw new Exception("Servo Not Supported at this time");
            }
            else
            {
                comOptions.selecteddevice = Devices.GenericLPC2000;
            }

            comOptions.usinginterface = 0;

            LogMessage("Using Flash Magic Library version:" + FlashMagicCortex.LongVersion());

            //Try first time to connect
            try
            {
                FlashMagicCortex.Connect(comOptions);
                _connectionType = BootLoaderConnectionType.ConnectedNonStandard;
                result = BootLoaderStatus.Succeeded;
            }
            catch (FMException ex)
            {
                // A checksum error is treated as a sign of the other connector, so it is swallowed
                // to let the second attempt run. A COM error is rethrown unchanged and any other
                // library error is rethrown as an ApplicationException.
                if (ex.Error == FlashMagicStatus.FM_CHECKSUM_ERROR)
                {
                    usingTelrovikConnector = true;
                }
                else if (ex.Error == FlashMagicStatus.FM_COM_ERROR)
                {
                    throw;
                }
                else
                {
                    throw new ApplicationException(string.Format("{0}", ex));
                }
            }

            //Try second time to connect, if previous error then switch to the other connector
            if (usingTelrovikConnector)
            {
                try
                {
                    // Only the hardware configuration changes, and every other option from the
                    // first attempt is reused. An FMException here reaches the caller with the
                    // state still NotConnected.
                    comOptions.hwconfig = HardwareConfigurations.PROG_RTS_RESET_DTR_HANDSHAKING;
                    FlashMagicCortex.Connect(comOptions);
                    _connectionType = BootLoaderConnectionType.ConnectedStandard;
                    result = BootLoaderStatus.Succeeded;
                }
                catch (FMException)
                {
                    throw;
                }
            }

            return result;
        }

        public bool IsConnected()
        {
            return (_connectionType != BootLoaderConnectionType.NotConnected);
        }

        public BootLoaderStatus Disconnect()
        {
            FlashMagicCortex.Disconnect();
            _connectionType = BootLoaderConnectionType.NotConnected;
            return BootLoaderStatus.Succeeded;
        }

        /// <summary>
        /// Accepts each erase progress callback and returns 1 without reporting it, so erase
        /// progress never reaches OnBootLoaderProgressUpdate.
        /// </summary>
        int EraseProgressHandler(OperationStatus Status, uint Value, uint Value2, object CallbackParam)
        {
            return 1;
        }

        public BootLoaderStatus Erase(string filename)
        {
            FlashMagicCortex.Erase(EraseTypes.EraseBlocksOrFullChip, 0, 1, new FlashMagic.PROGRESSFUNC(this.EraseProgressHandler), "EraseButton_Click", "");
            
            // Logged only after the library's erase call has returned without throwing.
            LogMessage("RS232BootLoader::Erase");
            
            return BootLoaderStatus.Succeeded;
        }

        public string SerialNumber
        {
            get
            {
                if (IsConnected()) return FlashMagicCortex.SerialNumber();
                return string.Empty;
            }
        }

        private void SignalMessage(string message)
        {
            // Copying the delegate to a local stops a handler removed between the null check and
            // the call from causing a null invocation; LogMessage uses the same pattern.
            BootLoaderMessageHandler target = OnBootLoaderMessage;

            if (target != null)
            {
                target(message);
            }
        }

        int ProgramProgressHandler(OperationStatus Status, uint Value, uint Value2, object CallbackParam)
        {
            BootLoaderProgressHandler target = OnBootLoaderProgressUpdate;
            
            if (target != null)
            {
                // The first callback's Value is taken as the total, and each later Value is
                // treated as bytes remaining. For example, a first Value of 4096 reports 0 of
                // 4096, and a later Value of 1024 reports 3072 of 4096.
                if (bytesToProgram == 0) bytesToProgram = Value;
                uint val = bytesToProgram - Value;
                target(bytesToProgram, val, Status.ToString());
                // Lets the Windows Forms message loop handle pending messages, so a progress
                // display can repaint while the library call is still running on this thread.
                Application.DoEvents();
            }
            return 1;
        }


        public BootLoaderStatus Program(string filename)
        {
            List<ProductionTask> productionTasks = new List<ProductionTask>();
            BootLoaderStatus result = BootLoaderStatus.Failed;

            try
            {
                bytesToProgram = 0;
                FlashMagicCortex.Program2(filename, 0, 0, 0, 1, productionTasks.ToArray(), ProgrammingFinishingOptions.DoNothingFinishing, ProgrammingOptions.DoNothingOptions, new FlashMagic.PROGRESSFUNC(this.ProgramProgressHandler), "ProgramButton_Click");
                result = BootLoaderStatus.Succeeded;
            }
            catch (FMException ex)
            {
                // The message text carries the library exception's full string, including its
                // stack trace.
                throw new ApplicationException(string.Format("{0}", ex.ToString()));
            }
            return result;
        }

        public BootLoaderStatus Reset()
        {
            // Each pulse opens its own raw connection rather than using the Connect session. The
            // sequence is DTR then RTS, 100 ms each with 100 ms gaps, taking about 400 ms, and it
            // always reports Succeeded.
            PulseDTR(100);
            System.Threading.Thread.Sleep(100);
            PulseRTS(100);
            System.Threading.Thread.Sleep(100);

            return BootLoaderStatus.Succeeded;
        }

        public BootLoaderStatus RunBootLoader()
        {
            throw new NotImplementedException();
        }

        public BootLoaderStatus RunApplicationCode()
        {
            throw new NotImplementedException();
        }

        private void PulseRTS(int pulseWidth)
        {
            // The pulse lasts from the raw connect to the raw disconnect, so its length is
            // pulseWidth milliseconds plus the time of those two calls.
            FlashMagicCortex.RawConnect(_portName, _baudRate, RawHardwareConfigurations.PULSE_RTS_HIGH);
            System.Threading.Thread.Sleep(pulseWidth);
            FlashMagicCortex.RawDisconnect();
        }
        private void PulseDTR(int pulseWidth)
        {
            FlashMagicCortex.RawConnect(_portName, _baudRate, RawHardwareConfigurations.PULSE_DTR_HIGH);
            System.Threading.Thread.Sleep(pulseWidth);
            FlashMagicCortex.RawDisconnect();
        }

        public void OnDeviceChange(Message m)
        {
            ; //not used
        }

        void LogMessage(string str)
        {
            LogMessageHandler target = OnLogMessage;

            if (target != null)
            {
                target(str);
            }
        }
    }
}
