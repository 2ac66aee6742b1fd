// Stand-in for an ACS motor drive, which can't be had here. It keeps the drive's parameter table
// (every name ACSCommAPI declares, and OSTIME, the milliseconds since start; start-up values for
// what the programs read) and answers the drive's command language on both of its links:
//   UDP   one datagram is the command, "\r" and a CRC16 of those bytes (high byte first); the reply
//         ends in the same kind of CRC. Bound to 127.0.0.1:7023 unless -address= / -port= say else.
//         -VER=<major.minor> sets the firmware version it reports (VER, 1.21 unless said).
//   RS-232  the drive end of a socat pty pair (-tty=<path>); commands end in "\r", reply lines in
//         "\r\n". start.sh builds the pair and links the program end where SerialPort looks.
// Language: "?NAME" answers "<value>;" then OK, "NAME=value" stores, a command answers OK, an unknown
// name "ERR:Parameter not found". "# n" selects the move or indexer slot that indexed names (POS,
// IDXRCIDX, ...) and RUN use; "?NAME=\"0xF\"" reads register 0xF of a register name (ENCREG, PHYREG,
// ...), which NAME="0xF 0x1" writes. Parts of a line split on ';' run in turn. A bare "?" or an
// empty line (the connect handshake and autobaud) answers OK; "$" answers the next 16 bytes of the
// subscription: four float32 samples of a sine test signal. Commands set STAT bits as a drive does:
// DRVON/DRVOFF enabled, HOME homed, RUN in motion (see MoveMilliseconds), CTRON/CTROFF host control.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ACSCommLink;

namespace StandInDrive
{
    [Flags]
    enum Kind { Read = 1, Write = 2, Command = 4, Indexed = 8, Register = 16 }

    partial class Drive
    {
        internal static readonly string[] startUpValues = {
            "DRVMDL=\"ACS SV2048ED\"", "DRVPART=\"SV2048ED\"", "DRVNAME=\"ACS-AXIS\"", "DRVSERIAL=\"000001\"", "SER=\"000001\"",
            "VER=1.21", "BLMAXTFR=128", "NETVER=1.05", "HWREV=3", "HWSTAT=1314", "STAT=0", "FAULTS=0", "INPUT=0", "OUTPUT=0", "CPOS=0", "CVEL=0",
            "#=1", "@=0", "MODSEL=0", "HOSTNAME=\"ACS-AXIS\"", "MACADDR=\"00:50:C2:00:00:01\"", "IPADDR=\"127.0.0.1\"",
            "IPMASK=\"255.0.0.0\"", "IPGW=\"127.0.0.1\"", "SUNIT=\"SM\"", "NPP=4", "ENCRES=1000", "XMVLT=24", "PWM=20000",
            "VLFREQ=4000", "PSFREQ=1000", "DIONE=3", "DITWO=11", "DITHREE=10", "DIFOUR=9",
            "AIMAX=10", "ADB=0.05", "AICALL=2", "AICALH=8", "AOCALH=10", "AOTESTH=10", "ANFORCE=100",
            "XIPB=1", "XPER=5", "XVER=25.4", "XCDUR=1", "HFORCE=100",
            "MRPM=4000", "MCURR=6", "ATPI=5" };

        private readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly object key = new object();
        private int sample = 0;
        /// <summary>
        /// The table as FLSTO last stored it; FLRET brings it back, FLDEFAULT puts the start-up
        /// values in both, as a drive's factory reset reprograms its flash.
        /// </summary>
        private Dictionary<string, string> flash = null;
        private readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        /// <summary>
        /// A move (RUN) puts the position at its target at once and reports it in motion (STAT
        /// 0x4) for this long, or until STOP or DRVOFF; then it is in position.
        /// </summary>
        private const long MoveMilliseconds = 300;
        private long moveEnd = 0;

        public Drive()
        {
            foreach (FieldInfo field in typeof(ACSCommAPI).GetFields())
            {
                ACSCommandBase parameter = field.GetValue(ACSCommAPI.Instance) as ACSCommandBase;
                if (parameter == null || parameter is ACSPseudoIndexedReadableWritableParameter)
                    continue;
                Kind kind = parameter is ACSCommand || parameter is ACSIndexedCommand ? Kind.Command
                    : parameter is ACSReadableWritableParameter || parameter is ACSIndexerReadableWritableParameter ? Kind.Read | Kind.Write
                    : Kind.Read;
                if (parameter is ACSIndexedCommand || parameter is ACSIndexerReadableParameter)
                    kind |= Kind.Indexed;
                AddKind(parameter.Name, kind);
            }
            AddKind("#", Kind.Read | Kind.Write);
            AddKind("OSTIME", Kind.Read);
            // The state words a real drive only reports; writing them (ACSSend 'FAULTS=4') stands
            // for what happens to the drive: a fault, a switched input.
            foreach (string name in new[] { "STAT", "FAULTS", "INPUT", "OUTPUT" })
                AddKind(name, Kind.Write);
            foreach (string name in new[] { "ENCREG", "PHYREG", "PHYMIB", "NETSTAT", "NETERR" })
                AddKind(name, Kind.Read | Kind.Write | Kind.Register);
            foreach (string value in startUpValues)
                values[value.Substring(0, value.IndexOf('='))] = value.Substring(value.IndexOf('=') + 1);
        }

        private void AddKind(string name, Kind kind)
        {
            Kind known;
            kinds[name] = kinds.TryGetValue(name, out known) ? known | kind : kind;
        }

        /// <summary>
        /// Runs one command line and gives the reply text.
        /// </summary>
        public string Execute(string line)
        {
            lock (key)
            {
                values["OSTIME"] = clock.ElapsedMilliseconds.ToString();
                if (clock.ElapsedMilliseconds >= moveEnd)
                    values["STAT"] = (Value("STAT") & ~0x4L).ToString();
                StringBuilder reply = new StringBuilder();
                foreach (string part in SplitOutsideQuotes(line.Trim()))
                {
                    string error = part.Trim().Length == 0 || part.Trim() == "?" ? null : ExecutePart(part.Trim(), reply);
                    if (error != null)
                        return "ERR:" + error + "\r\n";
                }
                return reply.Append("OK\r\n").ToString();
            }
        }

        private string ExecutePart(string part, StringBuilder reply)
        {
            bool query = part.StartsWith("?");
            string text = query ? part.Substring(1) : part;
            int split = text.IndexOfAny(new[] { '=', ' ' });
            string name = (split < 0 ? text : text.Substring(0, split)).Trim();
            string argument = split < 0 ? null : text.Substring(split + 1).Trim();
            Kind kind;
            if (!kinds.TryGetValue(name, out kind))
                return "Parameter not found";

            if (query)
            {
                if ((kind & Kind.Read) == 0 || (argument != null && (kind & Kind.Register) == 0))
                    return "Invalid query of " + name;
                string value;
                reply.Append(values.TryGetValue(Key(name, kind, argument), out value) ? value : "0").Append(";\r\n");
                return null;
            }
            if (argument == null)
            {
                if ((kind & Kind.Command) == 0)
                    return "Not a command: " + name;
                RunCommand(name);
                return null;
            }
            if ((kind & Kind.Write) == 0)
                return "Read only parameter " + name;
            if ((kind & Kind.Register) != 0)
            {
                string[] registerValue = argument.Trim('"').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (registerValue.Length != 2)
                    return "Register and value expected";
                values[Key(name, kind, registerValue[0])] = Number(registerValue[1]).ToString(CultureInfo.InvariantCulture);
                return null;
            }
            values[Key(name, kind, null)] = argument;
            if (name == "BLAPPLY")
                Apply();
            return null;
        }

        /// <summary>
        /// Values of indexed names are kept per "#" slot (a name ACSCommAPI declares both plain and
        /// indexed, such as POS, is the selected slot's), register values per register.
        /// </summary>
        private string Key(string name, Kind kind, string register)
        {
            if ((kind & Kind.Register) != 0 && register != null)
                return name + "@" + Number(register.Trim('"'));
            return (kind & Kind.Indexed) != 0 ? name + "#" + values["#"] : name;
        }

        private static long Number(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? long.Parse(text.Substring(2), NumberStyles.HexNumber) : long.Parse(text, CultureInfo.InvariantCulture);
        }

        private long Value(string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? (long)decimal.Parse(value, CultureInfo.InvariantCulture) : 0;
        }

        private void RunCommand(string name)
        {
            switch (name)
            {
                case "DRVON": values["STAT"] = (Value("STAT") | 0x1).ToString(); break;
                case "DRVOFF": values["STAT"] = (Value("STAT") & ~0x5L).ToString(); break;
                case "HOME":
                case "HHERE": values["STAT"] = (Value("STAT") | 0x2).ToString(); values["CPOS"] = "0"; break;
                case "CLFAULTS": values["FAULTS"] = "0"; break;
                case "RUN":
                    values["CPOS"] = values.ContainsKey("POS#" + values["#"]) ? values["POS#" + values["#"]] : "0";
                    values["STAT"] = (Value("STAT") | 0x4).ToString();
                    moveEnd = clock.ElapsedMilliseconds + MoveMilliseconds;
                    break;
                case "STOP": values["STAT"] = (Value("STAT") & ~0x4L).ToString(); break;
                case "CTRON": values["STAT"] = (Value("STAT") | 0x80000000L).ToString(); break;
                case "CTROFF": values["STAT"] = (Value("STAT") & ~0x80000000L).ToString(); break;
                case "SUBSTART": sample = 0; values["STAT"] = (Value("STAT") | 0x20000).ToString(); break; // the capture is ready at once (sampling RTS)
                case "FLSTO": flash = new Dictionary<string, string>(values); break;
                case "FLRET":
                    if (flash != null)
                        foreach (KeyValuePair<string, string> saved in flash)
                            values[saved.Key] = saved.Value;
                    break;
                case "FLDEFAULT":
                    values.Clear();
                    foreach (string value in startUpValues)
                        values[value.Substring(0, value.IndexOf('='))] = value.Substring(value.IndexOf('=') + 1);
                    flash = new Dictionary<string, string>(values);
                    break;
            }
        }

        /// <summary>
        /// The next four samples of the subscription, as little-endian float32.
        /// </summary>
        public byte[] Subscription()
        {
            lock (key)
            {
                byte[] data = new byte[16];
                for (int i = 0; i < 4; i++, sample++)
                    BitConverter.GetBytes((float)(1000 * Math.Sin(sample * Math.PI / 32))).CopyTo(data, 4 * i);
                return data;
            }
        }

        private static IEnumerable<string> SplitOutsideQuotes(string line)
        {
            int start = 0;
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                    quoted = !quoted;
                else if (line[i] == ';' && !quoted)
                {
                    yield return line.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return line.Substring(start);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            string address = "127.0.0.1";
            int port = 7023;
            string tty = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-address=")) address = arg.Substring(9);
                else if (arg.StartsWith("-port=")) port = int.Parse(arg.Substring(6));
                else if (arg.StartsWith("-tty=")) tty = arg.Substring(5);
                else if (arg.StartsWith("-VER=")) Drive.startUpValues[Array.FindIndex(Drive.startUpValues, v => v.StartsWith("VER="))] = arg.Substring(1);
            }
            // The drive reports the address it answers on as its own (IPADDR).
            Drive.startUpValues[Array.FindIndex(Drive.startUpValues, v => v.StartsWith("IPADDR="))] = "IPADDR=\"" + address + "\"";
            Drive drive = new Drive();
            if (tty != null)
                new Thread(() => ServeSerial(drive, tty)) { IsBackground = true }.Start();
            ServeUdp(drive, new IPEndPoint(IPAddress.Parse(address), port));
        }

        static void ServeUdp(Drive drive, IPEndPoint endpoint)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(endpoint);
            Console.WriteLine("Stand-in drive on UDP {0}", endpoint);
            byte[] buffer = new byte[1024];
            while (true)
            {
                EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                int length = socket.ReceiveFrom(buffer, ref sender);
                // A datagram whose CRC does not match is dropped, as a drive drops a damaged one.
                if (length < 3 || ACSCrc.CRC16(buffer, (ushort)(length - 2)) != (buffer[length - 2] << 8 | buffer[length - 1]))
                    continue;
                string command = Encoding.ASCII.GetString(buffer, 0, length - 2).TrimEnd('\r');
                byte[] reply = command == "$" ? drive.Subscription() : Encoding.ASCII.GetBytes(drive.Execute(command));
                ushort crc = ACSCrc.CRC16(reply, (ushort)reply.Length);
                socket.SendTo(reply.Concat(new[] { (byte)(crc >> 8), (byte)crc }).ToArray(), sender);
            }
        }

        /// <summary>
        /// "$" is answered as soon as it starts a line, since it comes without a carriage return.
        /// </summary>
        static void ServeSerial(Drive drive, string tty)
        {
            using (FileStream port = new FileStream(tty, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("Stand-in drive on serial {0}", tty);
                StringBuilder line = new StringBuilder();
                List<byte> frame = null;
                byte[] buffer = new byte[256];
                int length;
                while ((length = port.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < length; i++)
                    {
                        char c = (char)buffer[i];
                        byte[] reply = null;
                        if (frame != null || (c == '@' && line.Length == 0 && drive.FrameLength > 0))
                        {
                            (frame = frame ?? new List<byte>()).Add(buffer[i]);
                            if (frame.Count == drive.FrameLength)
                            {
                                reply = Encoding.ASCII.GetBytes(drive.Block(frame.ToArray()));
                                frame = null;
                            }
                        }
                        else if (c == '$' && line.Length == 0)
                            reply = drive.Subscription();
                        else if (c == '\r')
                        {
                            reply = Encoding.ASCII.GetBytes(drive.Execute(line.ToString()));
                            line.Clear();
                        }
                        else if (c != '\n')
                            line.Append(c);
                        if (reply != null)
                        {
                            port.Write(reply, 0, reply.Length);
                            port.Flush();
                        }
                    }
                }
            }
        }
    }
}
