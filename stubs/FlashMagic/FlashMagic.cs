// Stand-in for FlashMagicARMCortexNET, the Flash Magic ISP programming library (Windows only, served
// by no registry). Only the members TFUTCommon calls. It does the work it can without the
// chip's ISP firmware: opens the named serial port and works its DTR/RTS lines, reads and checks the
// Intel HEX file, and reports erase and programming progress block by block through PROGRESSFUNC;
// a port that will not open or a bad file fails with FMException as the library does. Both
// families of names the callers use (FormTFUT.cs and RS232BootLoader.cs) are carried.
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace FlashMagicARMCortexNET
{
    public enum DebugModes { Debug_Screen, ECHO_TXRX_FILE }
    public enum HardwareConfigurations { NO_HANDSHAKING, HWConfig_Boot_RST, HWConfig_DTR_RTS, PROG_RTS_RESET_DTR_HANDSHAKING }
    public enum RawHardwareConfigurations { RawHWConfig_DTR, RawHWConfig_RTS, PULSE_DTR_HIGH, PULSE_RTS_HIGH }
    public enum Interfaces { RS232, InterfaceASYNC }
    public enum Devices { Device_ARM_AT91SAM9X7, GenericLPC2000 }
    public enum EraseTypes { FullChip, EraseBlocksOrFullChip }
    public enum ProgrammingFinishingOptions { FinOpt_None, DoNothingFinishing }
    public enum ProgrammingOptions { ProgOpt_None, DoNothingOptions }
    public enum OperationStatus { Erasing, Programming }
    public enum Error { Err_CouldNotOpenPort, Err_CannotToggleLines, Err_NotConnected, Err_CouldNotOpenFile, Err_InvalidHexFile, Err_HexChecksum }

    /// <summary>The other family of names for the same error codes.</summary>
    public static class FlashMagicStatus
    {
        public const Error FM_COM_ERROR = Error.Err_CouldNotOpenPort;
        public const Error FM_CHECKSUM_ERROR = Error.Err_HexChecksum;
    }

    public struct COMOptions
    {
        public string port;
        public int baudrate, maxbaudrate, halfduplex, highspeed, hwt1, hwt2, usinginterface;
        public double osc;
        public HardwareConfigurations hwconfig;
        public Interfaces interfacetype;
        public Devices selecteddevice;
    }

    public class ProductionTask
    {
    }

    public class FMException : Exception
    {
        public FMException(Error error, string message) : base(error + ": " + message)
        {
            Error = error;
        }

        public Error Error { get; private set; }
    }

    public class FlashMagic
    {
        public delegate int PROGRESSFUNC(OperationStatus Status, uint Value, uint Value2, object CallbackParam);

        private const int BlockSize = 256;
        private SerialPort port;
        private string debugFile;

        public void SelectDebugMode(DebugModes mode, string filename)
        {
            debugFile = filename;
        }

        public string LongVersion()
        {
            return "Flash Magic stand-in 1.0";
        }

        /// <summary>
        /// Opens the port; with a DTR/RTS configuration RTS is raised and DTR pulsed (hwt1, then
        /// hwt2 ms) to reset the part into its bootloader.
        /// </summary>
        public void Connect(COMOptions options)
        {
            Disconnect();
            port = Open(options.port, options.baudrate);
            if (options.hwconfig == HardwareConfigurations.HWConfig_DTR_RTS || options.hwconfig == HardwareConfigurations.PROG_RTS_RESET_DTR_HANDSHAKING)
            {
                try
                {
                    port.RtsEnable = true;
                    port.DtrEnable = true;
                    Thread.Sleep(options.hwt1);
                    port.DtrEnable = false;
                    Thread.Sleep(options.hwt2);
                }
                catch (IOException ex)
                {
                    Disconnect();
                    throw new FMException(Error.Err_CannotToggleLines, ex.Message);
                }
            }
            Log("Connected to " + options.port);
        }

        public void Disconnect()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
        }

        /// <summary>Opens the port with the one line the configuration names raised.</summary>
        public void RawConnect(string portName, int baudRate, RawHardwareConfigurations config)
        {
            Disconnect();
            port = Open(portName, baudRate);
            port.DtrEnable = (config == RawHardwareConfigurations.RawHWConfig_DTR || config == RawHardwareConfigurations.PULSE_DTR_HIGH);
            port.RtsEnable = !port.DtrEnable;
            Log(string.Format("Raw {0} on {1}", config, portName));
        }

        public void RawDisconnect()
        {
            Disconnect();
        }

        public string SerialNumber()
        {
            throw new NotSupportedException("The stand-in has no part to read a serial number from.");
        }

        public void Erase(EraseTypes type, uint startBlock, uint endBlock, PROGRESSFUNC progress, object callbackParam, string unused)
        {
            RequireConnection();
            for (uint block = startBlock; block <= endBlock; block++)
            {
                Log(string.Format("Erase {0} block {1}", type, block));
                progress(OperationStatus.Erasing, endBlock - block, endBlock - startBlock + 1, callbackParam);
            }
        }

        /// <summary>
        /// Reports the bytes still to program, from the file's total down to 0, one block at a time.
        /// </summary>
        public void Program2(string filename, int a, int b, int c, int d, ProductionTask[] tasks, ProgrammingFinishingOptions finishing, ProgrammingOptions options, PROGRESSFUNC progress, object callbackParam)
        {
            RequireConnection();
            int total = ReadHexFile(filename);
            for (int done = 0; ; done += BlockSize)
            {
                uint remaining = (uint)Math.Max(total - done, 0);
                Log(string.Format("Program {0}: {1} bytes left", filename, remaining));
                progress(OperationStatus.Programming, remaining, (uint)total, callbackParam);
                if (remaining == 0) break;
            }
        }

        /// <summary>Checks every record and returns the number of data bytes.</summary>
        private static int ReadHexFile(string filename)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(filename);
            }
            catch (Exception ex)
            {
                throw new FMException(Error.Err_CouldNotOpenFile, ex.Message);
            }
            int count = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                byte[] record = null;
                try
                {
                    if (line[0] == ':' && line.Length % 2 == 1)
                        record = Enumerable.Range(0, line.Length / 2).Select(k => byte.Parse(line.Substring(1 + 2 * k, 2), NumberStyles.HexNumber)).ToArray();
                }
                catch (Exception)
                {
                }
                if (record == null || record.Length < 5 || record.Length != record[0] + 5)
                    throw new FMException(Error.Err_InvalidHexFile, string.Format("{0} line {1} is not an Intel HEX record", filename, i + 1));
                if (record.Sum(x => x) % 256 != 0)
                    throw new FMException(Error.Err_HexChecksum, string.Format("{0} line {1} has a bad checksum", filename, i + 1));
                if (record[3] == 1)
                    return count;
                if (record[3] == 0)
                    count += record[0];
            }
            throw new FMException(Error.Err_InvalidHexFile, filename + " has no end-of-file record");
        }

        private static SerialPort Open(string portName, int baudRate)
        {
            SerialPort serialPort = new SerialPort(portName, baudRate);
            try
            {
                serialPort.Open();
            }
            catch (Exception ex)
            {
                throw new FMException(Error.Err_CouldNotOpenPort, string.Format("{0}: {1}", portName, ex.Message));
            }
            return serialPort;
        }

        private void RequireConnection()
        {
            if (port == null)
                throw new FMException(Error.Err_NotConnected, "Not connected");
        }

        private void Log(string text)
        {
            try
            {
                if (debugFile != null) File.AppendAllText(debugFile, DateTime.Now.ToString("HH:mm:ss.fff ") + text + System.Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
