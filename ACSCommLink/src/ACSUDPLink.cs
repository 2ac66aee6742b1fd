using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;

using IxbeVik;

namespace ACSCommLink
{
    /// <summary>
    /// This class is self contained to perform the basic comm operations with the ACS SPi unit.  The main
    /// uses it Connect and Disconnect, and SendAndWaitForResponse.  For more commpliated reads (hex data numbers) the
    /// class has ReadLine, that may not be used at the moment.
    /// </summary>
    public class ACSUDPLink : ACSLink
    {
        // define default IP address and port number to communicate with.  ACS defaults to anyIP, so we can't connect with 
        // any, we must specify, hence default. 
        public  static IPAddress defaultIP = IPAddress.Parse("127.0.0.1");
        public const int defaultPort = 7023;

        // cababilities to setup send and receive timeout values and retries.
        private static int receiveTimeout_ = 100;
        private static int sendTimeout_ = 100;
        private static int retries_ = 5;

        // when verbosity is "all", all communications are captured in log.  When changeOnly
        // only communications that the caller requests are logged        
        public enum LogVerbosityType
        {
            changesOnly,
            all
        }

        public static string LogFileName = "__ACSUDPLink.log";

        // These variables are merely used as a local save of the options.
        public bool IncludeCRC = true;
        private int port_ = defaultPort;
        private IPAddress acsIP_ = defaultIP;

        // this socket is the main IO class 
        private Socket udpSocket_ = null;
        private StreamWriter commLog_ = null;

        /// <summary>
        /// When communicating it is important that only one action, or comm operation takes place.
        /// This key mid-wifes that process.
        /// </summary>
        private object socketKey = new object();
        /// <summary>
        /// Use the line number and time stamp for logging debut features.
        /// </summary>
        private int lineNumber_ = 1;
        private readonly Stopwatch stopwatch_ = new Stopwatch();
        /// <summary>
        /// Constructor
        /// </summary>
        public ACSUDPLink()
        {
            udpSocket_ = null;
            try
            {
                // Set the filename to log the comm traffic in
                commLog_ = new StreamWriter(IxbeVik.Environment.DataFolderLogPathname(LogFileName), false);
            }
            catch
            {
                // what if any file can't be open?
            }
            if (commLog_ != null)
            {
                // this fixes the problem when connecting to ACS SPii Ethernet (even when fail.)
                commLog_.AutoFlush = true;
                commLog_.WriteLine(string.Format("{0} {1}, ApplicationVersion={2}", DateTime.Now.ToString(), System.Reflection.Assembly.GetEntryAssembly(), System.Windows.Forms.Application.ProductVersion.ToString()));
                // The stopwatch runs only when a log exists, because it only timestamps log lines.
                stopwatch_.Start();
            }
        }

        public int Port { get { return port_; } set { port_ = value; } }

        public IPAddress Address { get { return acsIP_; } set { acsIP_ = value; } }

        public static int ReceiveTimeout { get { return receiveTimeout_; } set { receiveTimeout_ = value; } }

        public static int SendTimeout { get { return sendTimeout_; } set { sendTimeout_ = value; } }

        public static int Retries { get { return retries_; } set { retries_ = value; } }

        public static LogVerbosityType LogVerbosity { get; set; }

        /// <summary>
        /// This command function returns a command string, the response and if there was an error
        /// in the return value.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public ACSCommandResponse SendString(string str, bool logThis)
        {
            // SendAndWaitForResponse returns an empty string when there is no socket, so a
            // response of "" here means no link rather than an empty reply.
            ACSCommandResponse ret = new ACSCommandResponse();
            ret.Command = str;
            ret.Response = SendAndWaitForResponse(str, logThis);
            return ret;
        }
        /// <summary>
        /// Support logging continuously to a file that will eventually be opened in notepad.
        /// </summary>
        /// <param name="str"></param>
        public void LogLine(string str)
        {
            if (commLog_ != null)
                commLog_.WriteLine(string.Format("{0},{1},{2}",lineNumber_++, (stopwatch_.Elapsed.TotalSeconds).ToString("#.###0"), str));

        }

        /// <summary>
        /// common used function indicating communications are connected.
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // A null socket counts as disconnected. For UDP, Connected only reflects that an
            // endpoint was set.
            return udpSocket_ != null ? udpSocket_.Connected : false;
        }

        /// <summary>
        /// This is a full connection routine, it does a quick connect, and a send and wait for response
        /// </summary>
        /// <param name="server">The server to connect to (i.e. 192.168.0.101), or localhost</param>
        /// <param name="port">the port, most likely left default.  This can only be used if you change the drive port property.</param>
        /// <returns>The result of the connection</returns>
        public string Connect(string server, int port = defaultPort)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (QuickConnect(server, port))
                {
                    // now send a first command and see if we get a response
                    string rsp = SendAndWaitForResponse("?", false);
                    // An empty reply or a timeout means the device did not answer. The socket is
                    // dropped so IsConnected reports false.
                    if (string.IsNullOrEmpty(rsp) || rsp.Contains("<timeout>"))
                    {
                        sb.AppendFormat("Communication check failed, not connected.");
                        // Nulling the socket without closing it makes every later send and read a
                        // no-op until the next connect.
                        udpSocket_ = null;
                    }
                    else
                    {
                        sb.AppendFormat("Connected to {0}:{1} at {2} {3}", acsIP_.ToString(), port_, DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                sb.AppendFormat("ArgumentNullException: {0}", ex);
                udpSocket_ = null;
            }
            catch (SocketException xs)
            {
                sb.AppendFormat("SocketException: {0}", xs);
                udpSocket_ = null;
            }

            LogLine(sb.ToString());
            return sb.ToString();
        }

        public string Connect()
        {
            // This reconnects to the last address and port, which are the defaults until a connect
            // or the properties change them.
            return Connect(Address.ToString(), Port);
        }

        /// <summary>
        /// The quick connect, just reconnects.
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public bool QuickConnect(string server, int port = defaultPort)
        {
            // IPAddress.Parse throws FormatException for an invalid address string, and Connect
            // does not catch that type.
            acsIP_ = IPAddress.Parse(server);
            port_ = port;
            IPEndPoint endpoint = new IPEndPoint(acsIP_, port);
            // This is a UDP socket, so Connected becomes true without any exchange with the
            // device. That is why Connect follows up with a "?" round trip.
            udpSocket_ = new Socket(endpoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);

            // The static timeouts are copied at creation. Changing ReceiveTimeout or SendTimeout
            // only affects sockets created afterwards.
            udpSocket_.ReceiveTimeout = receiveTimeout_;
            udpSocket_.SendTimeout = sendTimeout_;
            // 255 is the highest hop count a TTL allows.
            udpSocket_.Ttl = (short)255;   // tobe safe allow for up to 255 routings?
            
            udpSocket_.Connect(endpoint);
            if (udpSocket_.Connected == true)
            {
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_CONNECTS);
            }
            return udpSocket_.Connected;
        }

        /// <summary>
        /// This write helper tries to spruce up the Write with the formatting and CRC if selected.
        /// </summary>
        /// <param name="message"></param>
        public void WriteLine(string message)
        {
            try
            {
                ushort crcVal = 0;
                // After Disconnect or a failed Connect the socket is null, and writes are silently
                // dropped.
                if (udpSocket_ == null)
                { return; }
                if (udpSocket_.Connected == false)
                {
                    // A UDP Connect only records the remote endpoint, so reconnecting here just
                    // builds a fresh socket to the last address and port.
                    QuickConnect(acsIP_.ToString(), port_);
                }
                Byte[] data = Encoding.ASCII.GetBytes(message);

                if (IncludeCRC)
                {
                    // The CRC covers only the message text, not the checksum itself.
                    // Message.Length is used as the byte count, which matches only because ASCII
                    // encoding gives one byte per character.
                    crcVal = ACSCrc.CRC16(Encoding.ASCII.GetBytes(message), Convert.ToUInt16(message.Length));
                    // now build new byte array with that on the end:
                    byte[] newdata = new byte[data.Length + 2];
                    Array.Copy(data, newdata, data.Length);
                    // The checksum is appended high byte first. For example, 0x1234 is sent as
                    // 0x12 followed by 0x34, so a 5-character command goes out as 7 bytes.
                    newdata[data.Length] = Convert.ToByte((crcVal >> 8) & 0xFF);
                    newdata[data.Length + 1] = Convert.ToByte((crcVal >> 0) & 0xFF);
                    data = newdata;
                }

                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SENDS);
                udpSocket_.Send(data, SocketFlags.None);
            }
            catch (ArgumentNullException ex)
            {
                LogLine(string.Format("ArgumentNullException: {0}", ex));
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SEND_ERRORS);
            }
            catch (SocketException)
            {
                LogLine(string.Format("SocketException during write."));
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SEND_ERRORS);
            }
            catch (Exception ex)
            {
                LogLine(string.Format("Exception: {0}", ex));
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_SEND_ERRORS);
            }
        }


        /// <summary>
        /// Read a string of any length, without a CR limit.
        /// </summary>
        /// <returns></returns>
        public string ReadLine()
        {
            string sRead = string.Empty;
            const int length = 256;
            byte[] bytes = new byte[length];
            int BytesRead = 0;

            try
            {
                if (udpSocket_ == null)
                { return ""; }

                int bytesRead = 0;
                // per the MSDN:
                // The Receive method reads data into the buffer parameter and returns the number of bytes successfully read. 
                // You can call Receive from both connection-oriented and connectionless sockets. 
                // If you are using a connection-oriented Socket, you must either call Connect to establish a remote connection before calling Receive, or you can accept an incoming connection using the Accept method.
                bytesRead = udpSocket_.Receive(bytes, 0, length, SocketFlags.None);
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVES);
                if (bytesRead == 0)
                {
                    string S = string.Format("ACSUDPSocketLink::ReadLine: Bytes read is {0} but expected more", bytesRead);
                    LogLine(S);
                    ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                }

                if (bytesRead > 0)
                {
                    BytesRead += bytesRead;
                    // now check CRC
                    if (IncludeCRC)
                    {
                        // A datagram of one byte cannot hold a checksum, so it is passed through
                        // unchanged.
                        if (BytesRead > 1)
                        {
                            // The last two bytes of a datagram are the checksum, high byte first,
                            // matching what WriteLine appends. For example, trailing bytes
                            // 0x12,0x34 give 0x1234, which is compared against the CRC of
                            // everything before them.
                            ushort UpCResp = Convert.ToUInt16((Convert.ToUInt32(bytes[BytesRead - 2]) << 8) | Convert.ToUInt32(bytes[BytesRead - 1]));
                            ushort UpC = ACSCrc.CRC16(bytes, Convert.ToUInt16(BytesRead - 2));
                            // On a mismatch the raw text is returned with "<timeout>" added, so
                            // GetResponse stops reading and SendAndWaitForResponse treats the
                            // reply as lost and retries.
                            if (UpCResp != UpC)
                            {
                                LogLine("CRC Error: " + UpCResp + "!=" + UpC);
                                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                                return Encoding.ASCII.GetString(bytes, 0, BytesRead) + "<timeout>";
                            }
                            // knock 2 bytes off
                            BytesRead -= 2;
                        }
                    }

                    // now get the string, with the correct size
                    sRead = Encoding.ASCII.GetString(bytes, 0, BytesRead);

                    // at this point we need to make sure the \n are removed?

                    while (sRead.Contains("\n"))
                    {
                        int nLoc = sRead.IndexOf('\n');

                        sRead = sRead.Remove(nLoc, 1);
                        BytesRead--;
                        if ((sRead.Length - (sRead.Replace(";", "")).Length) > 1)
                        {
                            nLoc = sRead.IndexOf(';');
                            sRead = sRead.Remove(0, nLoc + 1);
                        }
                    }

                }
            }
            catch (ArgumentNullException ex)
            {
                LogLine(string.Format("ArgumentNullException: {0}", ex));
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
            }
            catch (SocketException xs)
            {
                // BytesRead is still 0 when Receive throws, so this is normally just "<timeout>".
                sRead = Encoding.ASCII.GetString(bytes, 0, BytesRead) + "<timeout>";
                // Error code 10060 is the Winsock receive timeout, which fires after
                // ReceiveTimeout milliseconds. It is expected while polling, so it is not logged
                // and not counted, but the result still ends in "<timeout>".
                if (xs.ErrorCode != 10060)  // we expect timeouts, no sense logging it, let's get back to work.
                    LogLine(string.Format("SocketException during read: {0}", xs));
            }
            catch (IOException)
            {
                sRead = Encoding.ASCII.GetString(bytes, 0, BytesRead) + "<timeout>";
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
            }
            return sRead;
        }
        /// <summary>
        /// read bytes from the network, for hex data.
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public byte[] ReadBytes(int length)
        {
            // The buffer has two extra bytes so it can hold the trailing checksum after the
            // requested data.
            byte[] bytes = new byte[length + 2];
            if (udpSocket_ == null)
            { return null; }

            int bytesRead = 0;
            // per the MSDN:
            // The Receive method reads data into the buffer parameter and returns the number of bytes successfully read. 
            // You can call Receive from both connection-oriented and connectionless sockets. 
            // If you are using a connection-oriented Socket, you must either call Connect to establish a remote connection before calling Receive, or you can accept an incoming connection using the Accept method.
            bytesRead = udpSocket_.Receive(bytes, 0, bytes.Length, SocketFlags.None);
            // UDP , this likely is not needed
            if (bytesRead == 0)
            {
                string S = string.Format("ACSUDPLink::ReadLine: Bytes read is {0} but expected more", bytesRead);
                LogLine(S);
                ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
            }

            if (bytesRead > 0)
            {
                // now check CRC
                if (IncludeCRC)
                {
                    // The checksum is taken from the end of the whole buffer, so this path expects
                    // the device to fill exactly length + 2 bytes.
                    ushort UpCResp = Convert.ToUInt16((Convert.ToUInt32(bytes[bytes.Length - 2]) << 8) | Convert.ToUInt32(bytes[bytes.Length - 1]));
                    ushort UpC = ACSCrc.CRC16(bytes, Convert.ToUInt16(bytes.Length - 2));

                    if (UpCResp != UpC)
                    {
                        LogLine("CRC Error: " + UpCResp + "!=" + UpC);
                        // The caller catches this and returns "<timeout>" without retrying.
                        throw (new ApplicationException("<timeout>"));
                    }
                    // The checksum is stripped, so the caller gets exactly the requested number of
                    // bytes.
                    byte[] newdata = new byte[bytes.Length-2];
                    Array.Copy(bytes, newdata, newdata.Length);
                    return newdata;
                }
            }
            // This path is reached when the checksum is off or nothing was read, and then the full
            // buffer is returned.
            return bytes;
        }
        /// <summary>
        /// Disconnect the link
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (udpSocket_ != null)
                {
                    // The socket is nulled after Close so later sends and reads return early
                    // instead of using a closed socket.
                    udpSocket_.Close();
                    ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_DISCONNECTS);
                    udpSocket_ = null;
                    LogLine(string.Format("Disconnected from {0}:{1} ", acsIP_.ToString(), port_));
                }
            }
            catch (ArgumentNullException ex)
            {
                LogLine(string.Format("ArgumentNullException: {0}", ex));
            }
            catch (SocketException xs)
            {
                LogLine(string.Format("SocketException: {0}", xs));
            }
        }
        /// <summary>
        /// Main comm link command, send a command, wait for the response, check for timeout and
        /// attempt re-tries of the number or times in the retries_ counter (that maybe settable.
        /// This also uses the lock on the socketKey, so communications are exclusive.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string SendAndWaitForResponse(string str, bool logThis)
        {
            string sret = "";
            int retries = 0;
            bool moveComm = logThis;
            
            if (udpSocket_ != null)
            {
                // Only this method takes the lock. Direct calls to WriteLine, ReadLine or
                // ReadBytes from other threads are not serialized with it.
                lock (socketKey)
                {
                    // the key here is if the drive is in MDP print port mode it will never respond with anything, 
                    // so every single comm will be bogged down by a retry, and we'll timeout. Not good.
                    WriteLine(str + "\r");
                    // Commands containing '$' get a 16-byte binary reply, returned as
                    // comma-separated decimal values such as "1,0,255,". Any failure returns
                    // "<timeout>" at once, with no retries.
                    if (str.Contains("$"))
                    {
                        try
                        {
                            byte[] response = ReadBytes(16);
                            for (int i = 0; i < response.Length; )
                            {
                                sret += response[i++].ToString() + ",";
                            }
                        }
                        catch
                        {
                            sret = "<timeout>";
                            ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                            return sret;
                        }
                    }
                    else
                    {
                        sret = GetResponse();
                    }
                    // A query must answer with a ';'. The length test exempts a bare "?", which
                    // Connect uses as its link check, so that one only needs a non-empty reply.
                    if (str.Contains("?") && !sret.Contains(";") && str.Length > 1)
                    {
                        sret = "<timeout>";
                        ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                    }
                    // this may be an issue if we have long responses?
                    while (sret.ToLower().Contains("<timeout>") && retries < Retries)
                    {
                        Thread.Sleep(10);
                        LogLine("Retrying " + str);
                        // assume the timeout was at the start of the command string and send a dummy ?
                        // it seems we need this to get the connection going? 
                        WriteLine("?\r");
                        sret = GetResponse();
                        WriteLine(str + "\r");
                        sret = GetResponse();
                        // Unlike the first check, this one applies to any command containing '?',
                        // including a bare "?".
                        if (str.Contains("?") && !sret.Contains(";"))
                        {
                            sret = "<timeout>";
                            ACSCommStats.IncrementCounter(ACSCommStats.ACSCommStatReg.NUM_RECEIVE_ERRORS);
                        }
                        retries++;
                    }
                    // we moved logging to a single spot.  Previously some errors were highly uncommon, but we 
                    // still wanted to log them, and always return then, so we needed them logged.  Now we
                    // log everything if the call to log is true
                    if ((((LogVerbosity == LogVerbosityType.all) || moveComm) && logThis))
                    {
                        // A single trailing CR is dropped and the remaining CRs become commas, so
                        // multi-line replies fit on one CSV log line.
                        string sstr = sret.EndsWith("\r") ? sret.Remove(sret.Length - 1) : sret;
                        LogLine(string.Format("{0},==>,{1}", str, sstr.Replace("\r", ",")));
                    }

                }
            }
            return sret;
        }

        /// <summary>
        /// This method evolved due to seeing unusual commands that would not return OK, when the acs was processing 
        /// a buffer or jog command.  Up to 10 seconds, it was known that a caller set the drive into print port mode, and
        /// we assume this is what was causing that.  Once the return string gets an OK, even with error out after 10 seconds.
        /// Otherwise this method is going to return a full response, or a Connected response or an ERR resonse.
        /// </summary>
        /// <returns></returns>
        public string GetResponse()
        {
            string sret = "";
            string totalREsponse = "";
            try
            {
                // Reading stops at OK, Connected, ERR or <timeout>, or after 10001 reads, because
                // the test is <=. Every piece read is kept, so the result holds the whole reply,
                // including any leading lines.
                int maxReadCounter = 10000;
                int readCount = 0;
                while (!sret.Contains("OK") && !sret.Contains("Connected") && !sret.Contains("ERR") && !sret.Contains("<timeout>") && (readCount <= maxReadCounter))
                {
                    sret = ReadLine();
                    totalREsponse += sret;
                    readCount++;
                }
            }
            catch (System.TimeoutException)
            {
                totalREsponse += "<timeout>";
            }
            catch (System.IO.IOException)
            {
                totalREsponse += "<timeout>";
            }
            return totalREsponse;
        }

        /// <summary>
        /// Ping the PC or server
        /// </summary>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public string Ping(string hostName)
        {
            // Ping's the given host.
            Ping pingSender = new Ping();

            PingOptions options = new PingOptions();
            // Use the default Ttl value which is 128,
            // but change the fragmentation behavior.
            options.DontFragment = true;

            // Create a small buffer of data to be transmitted.
            string data = "a";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 120;

            PingReply reply = pingSender.Send(hostName, timeout, buffer, options);
            // this occured in crash.. but why
            if (reply == null)
            {
                return "PingReply is null";
            }
            StringBuilder sb = new StringBuilder();

            // On failure only the status is reported, because the reply's options are used only
            // when the ping succeeds.
            if (reply.Status != IPStatus.Success)
                sb.AppendFormat("Ping failed: {0}\n", reply.Status);
            else
            {
                sb.AppendFormat("Address: {0}\n", reply.Address);
                sb.AppendFormat("Host Name: {0}\n", hostName);
                sb.AppendFormat("RoundTrip time: {0}\n", reply.RoundtripTime);
                sb.AppendFormat("Time to live: {0}\n", reply.Options.Ttl);
                sb.AppendFormat("Don't fragment: {0}\n", reply.Options.DontFragment);
                sb.AppendFormat("Buffer size: {0}\n", reply.Buffer.Length);
            }

            LogLine(sb.ToString());
            return sb.ToString();
        }

        public string Ping()
        { return Ping(acsIP_.ToString()); }

        /// <summary>
        /// Translate the given error response from the drive to a useful string to return.
        /// </summary>
        /// <param name="errno"></param>
        /// <returns></returns>
        public static string GlobalNetworkErrorToString(int errno)
        {
            string ret = "";
            // Codes not listed here return an empty string.
            switch (errno)
            {
                // NET_MGR ERRORS
                case 20000:
                    ret = "NET_MGR_ERR_NONE (20000)";
                    break;
                case 20010:
                    ret = "NET_MGR_ERR_FAULT (20010) Unknown fault.";
                    break;
                case 20020:
                    ret = "NET_MGR_ERR_NULL_PTR (20020) Ptr arg(s) passed NULL ptr(s).";
                    break;
                case 20100:
                    ret = "NET_MGR_ERR_INVALID_PROTOCOL (20100) Invalid/unsupported protocol.";
                    break;
                case 20101:
                    ret = "NET_MGR_ERR_INVALID_PROTOCOL_ADDR (20101) Invalid protocol addr.";
                    break;
                case 20102:
                    ret = "NET_MGR_ERR_INVALID_PROTOCOL_LEN (20102) Invalid protocol addr len (see Note #1a).";
                    break;
                case 20202:
                    ret = "NET_MGR_ERR_ADDR_CFG_IN_PROGRESS (20202)      IF addr cfg in progress.";
                    break;
                case 20220:
                    ret = "NET_MGR_ERR_ADDR_TBL_SIZE (20220) Invalid addr tbl size.";
                    break;

                // NET_IP ERRORS
                case 21000:
                    ret = "NET_IP_ERR_NONE (21000u)";
                    break;
                case 21020:
                    ret = "NET_IP_ERR_NULL_PTR (21020) Ptr arg(s) passed NULL ptr(s).";
                    break;
                case 21100:
                    ret = "NET_IP_ERR_INVALID_VER (21100) Invalid IP ver.";
                    break;
                case 21101:
                    ret = "NET_IP_ERR_INVALID_LEN_HDR (21101) Invalid IP hdr  len.";
                    break;
                case 21102:
                    ret = "NET_IP_ERR_INVALID_TOS (21102) Invalid IP TOS.";
                    break;
                case 21103:
                    ret = "NET_IP_ERR_INVALID_LEN_TOT (21103) Invalid IP tot  len.";
                    break;
                case 21104:
                    ret = "NET_IP_ERR_INVALID_LEN_DATA (21104) Invalid IP data len.";
                    break;
                case 21105:
                    ret = "NET_IP_ERR_INVALID_FLAG (21105) Invalid IP flags.";
                    break;
                case 21106:
                    ret = "NET_IP_ERR_INVALID_FRAG (21106) Invalid IP fragmentation.";
                    break;
                case 21107:
                    ret = "NET_IP_ERR_INVALID_TTL (21107) Invalid IP TTL.";
                    break;
                case 21108:
                    ret = "NET_IP_ERR_INVALID_PROTOCOL (21108) Invalid/unknown protocol type.";
                    break;
                case 21109:
                    ret = "NET_IP_ERR_INVALID_CHK_SUM (21109) Invalid IP chk sum.";
                    break;
                case 21110:
                    ret = "NET_IP_ERR_INVALID_ADDR_LEN (21110) Invalid IP           addr len.";
                    break;
                case 21111:
                    ret = "NET_IP_ERR_INVALID_ADDR_SRC (21111) Invalid IP src       addr.";
                    break;
                case 21112:
                    ret = "NET_IP_ERR_INVALID_ADDR_DEST (21112) Invalid IP dest      addr.";
                    break;
                case 21113:
                    ret = "NET_IP_ERR_INVALID_ADDR_BROADCAST (21113) Invalid IP broadcast addr.";
                    break;
                case 21115:
                    ret = "NET_IP_ERR_INVALID_ADDR_HOST (21115) Invalid IP host      addr.";
                    break;
                case 21116:
                    ret = "NET_IP_ERR_INVALID_ADDR_NET (21116) Invalid IP net       addr.";
                    break;
                case 21117:
                    ret = "NET_IP_ERR_INVALID_ADDR_GATEWAY (21117) Invalid IP gateway   addr.";
                    break;
                case 21120:
                    ret = "NET_IP_ERR_INVALID_OPT (21120) Invalid IP opt.";
                    break;
                case 21121:
                    ret = "NET_IP_ERR_INVALID_OPT_PTR (21121) Invalid IP opt ptr.";
                    break;
                case 21122:
                    ret = "NET_IP_ERR_INVALID_OPT_LEN (21122) Invalid IP opt len.";
                    break;
                case 21123:
                    ret = "NET_IP_ERR_INVALID_OPT_TYPE (21123) Invalid IP opt type.";
                    break;
                case 21124:
                    ret = "NET_IP_ERR_INVALID_OPT_NBR (21124) Invalid IP opt nbr same opt.";
                    break;
                case 21125:
                    ret = "NET_IP_ERR_INVALID_OPT_CFG (21125) Invalid IP opt cfg.";
                    break;
                case 21126:
                    ret = "NET_IP_ERR_INVALID_OPT_FLAG (21126) Invalid IP opt flag.";
                    break;
                case 21127:
                    ret = "NET_IP_ERR_INVALID_OPT_ROUTE (21127) Invalid IP opt route.";
                    break;
                case 21128:
                    ret = "NET_IP_ERR_INVALID_OPT_END (21128) Invalid IP opt list ending.";
                    break;
                case 21200:
                    ret = "NET_IP_ERR_ADDR_CFG (21200) Invalid IP addr cfg.";
                    break;
                case 21201:
                    ret = "NET_IP_ERR_ADDR_CFG_STATE (21201) Invalid IP addr cfg state.";
                    break;
                case 21202:
                    ret = "NET_IP_ERR_ADDR_CFG_IN_PROGRESS (21202)         IF addr cfg in progress.";
                    break;
                case 21203:
                    ret = "NET_IP_ERR_ADDR_CFG_IN_USE (21203)         IP addr cur in use.";
                    break;
                case 21210:
                    ret = "NET_IP_ERR_ADDR_NONE_AVAIL (21210) NO      IP addr(s)  cfg'd.";
                    break;
                case 21211:
                    ret = "NET_IP_ERR_ADDR_NOT_FOUND (21211)         IP addr NOT found.";
                    break;
                case 21220:
                    ret = "NET_IP_ERR_ADDR_TBL_SIZE (21220) Invalid IP addr tbl size.";
                    break;
                case 21221:
                    ret = "NET_IP_ERR_ADDR_TBL_EMPTY (21221)         IP addr tbl empty.";
                    break;
                case 21222:
                    ret = "NET_IP_ERR_ADDR_TBL_FULL (21222)         IP addr tbl full.";
                    break;
                case 21400:
                    ret = "NET_IP_ERR_RX_FRAG_NONE (21400) Rx'd datagram NOT frag'd.";
                    break;
                case 21401:
                    ret = "NET_IP_ERR_RX_FRAG_OFFSET (21401) Invalid frag offset.";
                    break;
                case 21402:
                    ret = "NET_IP_ERR_RX_FRAG_SIZE (21402) Invalid frag     size.";
                    break;
                case 21403:
                    ret = "NET_IP_ERR_RX_FRAG_SIZE_TOT (21403) Invalid frag tot size.";
                    break;
                case 21404:
                    ret = "NET_IP_ERR_RX_FRAG_LEN_TOT (21404) Invalid frag tot len.";
                    break;
                case 21405:
                    ret = "NET_IP_ERR_RX_FRAG_DISCARD (21405) Invalid frag(s) discarded.";
                    break;
                case 21410:
                    ret = "NET_IP_ERR_RX_FRAG_REASM (21410) Frag'd datagram reasm in progress.";
                    break;
                case 21411:
                    ret = "NET_IP_ERR_RX_FRAG_COMPLETE (21411) Frag'd datagram reasm'd.";
                    break;
                case 21420:
                    ret = "NET_IP_ERR_RX_OPT_BUF_NONE_AVAIL (21420) No bufs avail for IP opts.";
                    break;
                case 21421:
                    ret = "NET_IP_ERR_RX_OPT_BUF_LEN (21421) IP opt buf len err.";
                    break;
                case 21422:
                    ret = "NET_IP_ERR_RX_OPT_BUF_WR (21422) IP opt buf wr  err.";
                    break;
                case 21500:
                    ret = "NET_IP_ERR_TX_PKT (21500) Tx pkt err.";
                    break;
                case 21510:
                    ret = "NET_IP_ERR_TX_DEST_NONE (21510) NO      tx dest.";
                    break;
                case 21511:
                    ret = "NET_IP_ERR_TX_DEST_INVALID (21511) Invalid tx dest.";
                    break;
                case 21512:
                    ret = "NET_IP_ERR_TX_DEST_LOCAL_HOST (21512) Tx to local host   addr.";
                    break;
                case 21513:
                    ret = "NET_IP_ERR_TX_DEST_BROADCAST (21513) Tx to local net broadcast.";
                    break;
                case 21514:
                    ret = "NET_IP_ERR_TX_DEST_MULTICAST (21514) Tx to local net multicast.";
                    break;
                case 21515:
                    ret = "NET_IP_ERR_TX_DEST_HOST_THIS_NET (21515) Tx to local net host.";
                    break;
                case 21516:
                    ret = "NET_IP_ERR_TX_DEST_DFLT_GATEWAY (21516) Tx to local net dflt gateway.";
                    break;
            }
            return ret;
        }

        public string NetworkErrorToString(int errno)
        { return GlobalNetworkErrorToString(errno); }
    }
}
