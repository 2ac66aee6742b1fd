/*
 * Runs a serial-port link that sends text or byte commands to a drive and reads its replies. A
 * text reply ends at a line starting with OK, Connected or ERR, and any timeout is folded into the
 * returned string as "<timeout>". Connect copies BaudRate, PortName and the two timeouts into the
 * port, opens it and can run AutoBaud. AutoBaud, SendString and SendAutobaudString all go through
 * SendAndWaitForResponse. Each send drains stale input, writes the command in one of two framings,
 * then reads a line reply through GetResponse() or a fixed 16-byte reply through GetResponse(int).
 * Counters go to ACSCommStats, and transactions go to a log file whose writer may be null.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace ACSCommLink
{
    /// <summary>
    /// One instance keeps one SerialPort object for its whole life. Connect reconfigures that same
    /// object, so settings changed through the properties take effect only at the next Connect.
    /// </summary>
    public class ACSSerialLink : ACSLink
    {
        /// <summary>
        /// If false on a Gen2 drive, commands are written in one piece and terminated by a carriage return
        /// instead of being written character by character.
        /// </summary>
        /// <returns></returns>
        public bool LegacySupport
        { 
            get
            {
                return _legacySupport;
            }
            set
            {
                _legacySupport = value;
            }
        }
        /// <summary>
        /// Defaults to true, so every connection type uses character-by-character framing unless a
        /// caller clears this for an NG_DRIVE connection.
        /// </summary>
        private bool _legacySupport = true;
        private readonly SerialPort serialPort_;
        /// <summary>
        /// Null when creating the port or the log file threw in the constructor. LogLine then drops
        /// every line without error.
        /// </summary>
        private readonly StreamWriter commLog;

        /// <summary>
        /// First column of each log line. It starts at 1 and grows only when a line is actually
        /// written.
        /// </summary>
        private int lineNumber = 1;
        /// <summary>
        /// Started in the constructor, so the second log column is the number of seconds since this
        /// object was built.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public int FirmwarePacketLength = 512;

        public SerialPort SerialPort
        {
            get
            {
                return serialPort_;
            }
        }

        public enum LogVerbosityType 
        { 
            /// <summary>
            /// With all, every send is logged. With changesOnly, the default because it is 0, the
            /// per-call log argument decides.
            /// </summary>
            changesOnly = 0, all = 1 
        }

        /// <summary>
        /// Set the desired level of logging verbosity.
        /// </summary>
        /// <returns></returns>
        public static LogVerbosityType LogVerbosity
        { get; set; }

        /// <summary>
        /// These defaults are only copied into the SerialPort by Connect. The timeouts are in
        /// milliseconds, so a read waits 500 ms unless changed.
        /// </summary>
        private int baudRate_ = 38400;
        private string portName_ = "";
        private int readTimeout_ = 500;
        private int writeTimeout_ = 500;

        /// <summary>
        /// Set from IxbeVik.Environment.UsbCommunicationsType each time the port opens. Together
        /// with LegacySupport it picks the write framing in SendAndWaitForResponse.
        /// </summary>
        public IxbeVik.Environment.UsbDetectedType ConnectionType;


        /// <summary>
        /// Constructor
        /// </summary>
        public ACSSerialLink()
        {
            try
            {
                serialPort_ = new SerialPort();
                // The second argument false overwrites any earlier log. LogFileName is read here,
                // so changing it later affects only instances built afterwards.
                commLog = new StreamWriter(IxbeVik.Environment.DataFolderLogPathname(LogFileName), false);
            }
            catch (Exception)
            {
                commLog = null;
            }
            if (commLog != null)
            {
                // AutoFlush puts each logged line in the file as soon as it is written.
                commLog.AutoFlush = true;
                commLog.WriteLine(string.Format("{0} {1}, ApplicationVersion={2}",
                    DateTime.Now.ToString(), Assembly.GetEntryAssembly(),
                    System.Windows.Forms.Application.ProductVersion.ToString()));
            }
            _stopwatch.Start();
            // The thread that builds the object becomes its owner. The send, receive and connect
            // methods compare against this id before touching the port.
            myThreadID = Thread.CurrentThread.ManagedThreadId;
        }


        private bool isOnOwnerThread()
        {
            if (Thread.CurrentThread.ManagedThreadId != this.myThreadID)
                return false;
            else
                return true;
        }

        private int myThreadID;

        /// <summary>
        /// Get the list of currently available serial ports on connected system
        /// </summary>
        /// <returns></returns>
        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }


        // Timout values
        public static int TimeoutRetries = 3;

        /// <summary>
        /// Send a command and wait for the response string.
        /// </summary>
        /// <returns>string.</returns>
        /// <remarks>
        /// If this command returns a null string, the caller can assume that a
        /// communications error has occurred (transmission or reception).
        /// </remarks>
        /// <param name="str">The command string to transmit.</param>
        /// <param name="logThis">true => log this transaction in the comm log if logging is enabled at all.</param>
        public ACSCommandResponse SendString(string str, bool logThis = true)
        {
            // While the caller is not the constructing thread, this loop sleeps 5 ms and pumps the
            // Windows Forms message queue, then checks again.
            while (!this.isOnOwnerThread())
            {
                System.Threading.Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }
            // Response is an empty string when the port is closed. After a failed read it carries
            // "<timeout>" at its end.
            ACSCommandResponse R = new ACSCommandResponse();
            R.Command = str;
            R.Response = SendAndWaitForResponse(str, logThis);
            return R;
        }


        /// <summary>
        /// Log a message to the ACS comm log file (if logging is enabled).
        /// </summary>
        /// <param name="str">String to be logged.</param>
        public void LogLine(string str)
        {
            if (commLog != null)
            {
                // Writes number, elapsed seconds and text separated by commas. Seconds keep four
                // decimal places, so 12.34567 s is written as 12.3457.
                commLog.WriteLine(string.Format("{0},{1},{2}", lineNumber++, _stopwatch.Elapsed.TotalSeconds.ToString("#.###0"), str));
            }
        }
        /// <summary>
        /// Methods that can be changed to reflect other impls.
        /// </summary>
        /// <returns></returns>
        public static string LogFileName = "__ACSCommLink.log";


        public bool IsConnected()
        {
            return serialPort_.IsOpen;
        }

        public bool Connect(bool autobaud = true)
        {
            while (!this.isOnOwnerThread())
            {
                System.Threading.Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }
            // DTR is raised and handshaking is off, so flow control rests on the request-reply
            // pattern of the send methods.
            serialPort_.DtrEnable = true;
            serialPort_.BaudRate = this.BaudRate;
            serialPort_.PortName = this.PortName;
            serialPort_.Handshake = Handshake.None;
            serialPort_.ReadTimeout = this.ReadTimeout;
            serialPort_.WriteTimeout = this.WriteTimeout;

            try
            {
                // Open throws UnauthorizedAccessException when another process holds the port.
                // Both catches below only log the failure, so Connect then returns false.
                serialPort_.Open();
                this.LogLine(String.Format("Connected to {0} at {1} baud at {2} {3} ",
                    this.PortName,
                    this.BaudRate,
                    System.DateTime.Now.ToLongDateString(),
                    System.DateTime.Now.ToLongTimeString()));
                this.ConnectionType = IxbeVik.Environment.UsbCommunicationsType;
                if (autobaud == true)
                {
                    // Waits half a second after opening before the two autobaud exchanges are
                    // sent.
                    System.Threading.Thread.Sleep(500);
                    string res = this.AutoBaud();
                    // res joins both autobaud replies, so one OK or Connected in either is enough.
                    // Otherwise the port is closed, which also counts a disconnect, and Connect
                    // returns false.
                    if (!res.Contains("Connected") && !res.Contains("OK"))
                    {
                        this.Disconnect();
                    }

                }
            }
            catch (System.UnauthorizedAccessException exception)
            {
                this.LogLine(
                    String.Format("Port {0} in use: Unable to connect to {0} at {1} baud: \n{2}",
                                this.PortName, this.BaudRate, exception.Message));
            }
            catch (Exception exception)
            {
                this.LogLine(
                    String.Format("Unable to connect to {0} at {1} baud: \n{2}",
                                this.PortName, this.BaudRate, exception.Message));
            }
            // NUM_CONNECTS counts only ports still open after the autobaud check.
            if (serialPort_.IsOpen) ACSCommStats.IncrementCounter(
                        ACSCommStats.ACSCommStatReg.NUM_CONNECTS);
            return serialPort_.IsOpen;
        }

        /// <summary>
        /// Always returns true. The port is closed and counted only when it was open.
        /// </summary>
        public bool Disconnect()
        {
            if (serialPort_.IsOpen)
            {
                serialPort_.Close();
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_DISCONNECTS);
                this.LogLine(string.Format("Disconnected from {0}", portName_));
            }
            return true;
        }

        /// <summary>
        /// Send both Fenlenex.Library.ComPort.gAutobaudString used to "auto-negotiate"
        /// the connection baud rate.
        /// (needed after changing the Fenlenex.Library.ComPort.cBaudRate setting).
        /// </summary>
        /// <returns>The string "OK" indicates success, "" indicates no
        /// connection, anything else an error.</returns>
        public string AutoBaud()
        {
            string res;
            // Sends an empty command. With either framing that puts just "\r" on the wire, so each
            // call is a bare carriage return followed by a normal reply read.
            res = this.SendAutobaudString("");
            Thread.Sleep(500);
            res = res + this.SendAutobaudString("");
            return res;
        }

        /// <summary>
        /// Flush anything "unexpected" (it might actually be a firmware response that's delayed)
        /// in the read buffer /after/ a previous command is sent/received to make sure that the communications are
        /// synchronized. This is important at least for SimCon since it doesn't handshake the way ACS and Fenlenex do.
        /// </summary>
        private void FlushReadBuffer()
        {
            // Uses the line-based GetResponse, so it blocks until an OK, Connected or ERR line or
            // the read timeout. A trailing "\r" is dropped and the rest become commas in the log.
            var unexpected = this.GetResponse();
            var msg = unexpected.EndsWith("\r") ? unexpected.Remove(unexpected.Length - 1) : unexpected;
            this.LogLine(string.Format("Unexpected read flushed: ==>,{0}", msg.Replace("\r", ",")));
        }

        public string SendAndWaitForResponse(string str, bool log = true)
        {
            while (!this.isOnOwnerThread())
            {
                System.Threading.Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }
            Boolean get16bytes = false;
            int retries = 0;
            string res = "";
            bool done = false;
            try
            {
                if (this.SerialPort.IsOpen)
                {
                    while (retries < TimeoutRetries && !done)
                    {
                        if (SerialPort.BytesToRead > 0)
                        {
                            FlushReadBuffer();
                            // Bytes that arrived after the flush read are read and discarded
                            // without logging.
                            int availbytes = SerialPort.BytesToRead;
                            if (availbytes > 0)
                            {
                                char[] data = new char[availbytes];
                                SerialPort.Read(data, 0, availbytes);
                            }
                        }
                        // Any command containing "$" is replaced by the bare "$" and expects 16
                        // raw bytes. On a retry str is already "$", so the same path repeats.
                        if (str.Contains("$"))
                        {
                            str = "$";
                            get16bytes = true;
                        }
                        //This if condition is needed because G2 FWs will require Carriage Return at the end of command instead of Legacy expecting '@' at the beginning
                        if (this.ConnectionType == IxbeVik.Environment.UsbDetectedType.NG_DRIVE && false == this.LegacySupport)
                        {
                            // NG_DRIVE with LegacySupport off: the command goes out in one write
                            // with "\r" appended. The "$" request goes without a terminator.
                            if (!get16bytes)
                            {
                                SerialPort.Write(str + "\r");
                            }
                            else SerialPort.Write(str);
                        }
                        else
                        {
                            // Legacy framing writes each character as its own write call, then
                            // "\r", again except for the "$" request.
                            foreach (var c in str) SerialPort.Write(c.ToString());
                            if (!get16bytes)
                            {
                                SerialPort.Write("\r");
                            }
                        }
                        ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SENDS);
                        if (get16bytes)
                        {
                            // GetResponse(16) never adds "<timeout>", so a "$" exchange is never
                            // retried by the loop below.
                            res = GetResponse(16);
                        }
                        else
                        {
                            res = GetResponse();
                        }
                       // Log format is command, "==>", reply. A trailing "\r" is cut and the other
                       // carriage returns become commas.
                       if (ACSSerialLink.LogVerbosityType.all == LogVerbosity || log == true)
                      {
                            var msg = res.EndsWith("\r") ? res.Remove(res.Length - 1) : res;
                            this.LogLine(string.Format("{0},==>,{1}", str, msg.Replace("\r", ",")));
                        }
                        // Any reply containing "timeout" resends the whole command. With
                        // TimeoutRetries at 3, a silent drive is asked three times in total and
                        // the last reply is returned.
                        if (res.Contains("timeout"))
                        {
                            ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                            retries++;
                        }
                        else 
                           done = true;
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // An IOException ends all retries at once. Appending "<timeout>" lets callers
                // detect it with the same text check as a read timeout.
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SEND_ERRORS);
                LogLine("Disconnect Detected");
                res += "<timeout>";
            }
            return res;
        }

        /// <summary>
        /// Byte-array form of the send. binaryArray needs at least one element, because element 0
        /// is read without a check, and len must not exceed its length.
        /// </summary>
        public string SendAndWaitForresponse(byte[] binaryArray, int len, bool log = true)
        {
            while (!this.isOnOwnerThread())
            {
                System.Threading.Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }
            Boolean bGet16bytes = false;
            Boolean bBinaryPtpData = false;
            int retries = 0;
            string res = "";
            bool done = false;

            if (this.SerialPort.IsOpen)
            {
                while (retries < TimeoutRetries && !done)
                {
                    if (SerialPort.BytesToRead > 0)
                    {
                        FlushReadBuffer();
                        int availbytes = SerialPort.BytesToRead;
                        if (availbytes > 0)
                        {
                            char[] data = new char[availbytes];
                            SerialPort.Read(data, 0, availbytes);
                        }
                    }

                    // Zeroing the second byte makes the text loop below stop after "$". For
                    // example {'$','A','B'} sends only "$" and then reads 16 bytes.
                    if (binaryArray[0] == '$')
                    {
                        if (binaryArray.Length > 1) binaryArray[1] = 0;
                        bGet16bytes = true;
                    }
                    //This if condition is needed because G2 FWs will require Carriage Return at the end of command instead of Legacy expecting '@' at the beginning
                    if (binaryArray[0] == '@')
                    {
                        // A leading '@' marks a binary PTP frame: all len bytes are written, zeros
                        // included, and no "\r" follows.
                        bBinaryPtpData = true;
                    }
                    //This section is for PTP commands to work on 250 and 500 Gen2. Trying to type it into the communication window, and will lead to problems.
                    if (!bBinaryPtpData)
                    {
                        // Text frames stop at the first zero byte. Each byte is written alone,
                        // with the message queue pumped between bytes.
                        int i = 0;
                        byte[] my_byte_array = new byte[1];
                        for (i = 0; i < len; i++)
                        {
                            if (binaryArray[i] == '\0') break;
                            my_byte_array[0] = binaryArray[i];
                            SerialPort.Write(my_byte_array, 0, 1);
                            System.Windows.Forms.Application.DoEvents();
                        }

                    }
                    else
                    {
                        int i = 0;
                        byte[] my_byte_array = new byte[1];
                        for (i = 0; i < len; i++)
                        {
                            my_byte_array[0] = binaryArray[i];
                            SerialPort.Write(my_byte_array, 0, 1);
                        }
                    }

                    // The carriage return is added only for plain text frames, not for "$" or '@'
                    // frames.
                    if (!bGet16bytes && !bBinaryPtpData)
                    {
                        SerialPort.Write("\r");
                    }

                    ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SENDS);
                    if (bGet16bytes)
                    {
                        res = GetResponse(16);
                    }
                    else
                    {
                        res = GetResponse();
                    }

                    if (ACSSerialLink.LogVerbosityType.all == LogVerbosity || log == true)
                    {
                        var msg = res.EndsWith("\r") ? res.Remove(res.Length - 1) : res;
                        this.LogLine(string.Format("{0},==>,{1}", binaryArray.ToString(), msg.Replace("\r", ",")));
                    }
                    // As in the string form, any reply containing "timeout" triggers a full
                    // resend, up to TimeoutRetries attempts.
                    if (res.Contains("timeout"))
                    {
                        retries++;
                    }
                    else
                        done = true;
                }
            }
            return res;
        }
        /// <summary>
        /// Receive data from COM
        /// </summary>
        /// <returns></returns> 
        public string GetResponse()
        {
            while (!this.isOnOwnerThread())
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            // Every line read is joined into entireRes until one starts with OK, Connected or ERR,
            // with or without a leading "\r". Earlier lines, such as data lines, come before that
            // final status line.
            string reply = "";
            string entireRes = "";
            try
            {
                // Readline will read everything up to and including "\n"
                while (!reply.StartsWith("OK") && !reply.StartsWith("\rOK") &&
                    !reply.StartsWith("Connected") && !reply.StartsWith("ERR") && !reply.StartsWith("\rERR"))
                {
                    // ReadLine throws TimeoutException when no complete line arrives within
                    // ReadTimeout, which lands in the catch below.
                    reply = SerialPort.ReadLine();
                    // Throwing TimeoutException reuses the timeout path. Text past 2000 characters
                    // returns the lines gathered so far plus "<timeout>".
                    if ((entireRes.Length + reply.Length) > 2000) throw new TimeoutException();
                    entireRes += reply;
                }
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVES);

                // Bytes already buffered after the status line are added between angle brackets,
                // for example "OK" followed by "<xy>". A short read adds an "expected n, read m"
                // note inside the brackets.
                if (SerialPort.BytesToRead > 0)
                {
                    entireRes = entireRes + "<";
                      int availbytes = SerialPort.BytesToRead;
                      char[] data = new char[availbytes];
                      int actualbytes = SerialPort.Read(data, 0, availbytes);
                      if (actualbytes != availbytes)
                      {
                          entireRes = entireRes + string.Format("expected {0}, read {1}", availbytes,actualbytes);
                      }
                      for (int i = 0; i < actualbytes; i++) entireRes = entireRes + data[i].ToString();
                    entireRes = entireRes + ">";
                }
            }
            catch (TimeoutException e)
            {
                Trace.WriteLine(String.Format("ACSCommLink.GetResponse: exception'{0}'", e.Message.ToString()));
                // Keeps whatever text arrived before the timeout, for example "12" becomes
                // "12<timeout>".
                entireRes = entireRes + "<timeout>";
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
            }
            return entireRes;
        }
        public string GetResponse(int size)
        {
            while (!this.isOnOwnerThread())
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            // Reads exactly size bytes one at a time and returns them as decimal values each
            // followed by a comma. For example 0x0A and 0xFF give "10,255,".
            Byte[] reply = new Byte[size];
            string entireRes = string.Empty;
            Int32 index = 0;
            try
            {
                while (index < size)
                {
                    reply[index++] = System.Convert.ToByte(SerialPort.ReadByte());
                }
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVES);
            }
            catch (TimeoutException e)
            {
                Trace.WriteLine(String.Format("ACSCommLink.GetResponse: exception'{0}'", e.Message.ToString()));
                // When index is 0 or 1 at the timeout, reply is set to null and the result is an
                // empty string. Otherwise a listing is built from the slots up to index, with no
                // timeout marker.
                if (index <= 1)
                    reply = null;
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
            }

            if (reply != null)
            {
                Int32 i = 0;
                while (i < index)
                {
                    entireRes = entireRes + reply[i++].ToString() + ",";
                }
            }
            return entireRes;
        }



        /// <summary>
        /// Only Connect reads BaudRate, PortName, ReadTimeout and WriteTimeout, so changing them
        /// while the port is open has no effect until the next Connect.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate_; }
            set { baudRate_ = value; }
        }


        public string PortName
        {
            get { return portName_; }
            set { portName_ = value; }
        }


        public int ReadTimeout
        {
            get { return readTimeout_; }
            set { readTimeout_ = value; }
        }


        public int WriteTimeout
        {
            get { return writeTimeout_; }
            set { writeTimeout_ = value; }
        }

        /// <summary>
        /// Send inputted command over COM and return reply as string
        /// </summary>
        /// <returns></returns>
        /// 
        public string SendAutobaudString(string str)
        {
            // Delegates with logging on, so autobaud exchanges use the normal framing, retries and
            // timeout text.
            return SendAndWaitForResponse(str);
        }
    }
}
