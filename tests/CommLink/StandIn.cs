namespace IxbeVik.Tests
{
    /// <summary>
    /// Where the stand-in drive that .ci/run starts listens; STANDIN_DRIVE_ADDRESS and
    /// STANDIN_DRIVE_TTY point the tests at another instance (stubs/Drive/start.sh -address=127.0.0.x -tty=/dev/ttyUSBn).
    /// </summary>
    internal static class StandIn
    {
        public static readonly string Address = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_ADDRESS") ?? "127.0.0.1";
        public static readonly string Tty = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_TTY") ?? "/dev/ttyUSB0";

        /// <summary>
        /// Puts the stand-in back to its start-up values (FLDEFAULT, sent over UDP), so that what
        /// one test wrote to the drive does not reach the next; no stand-in running is no matter.
        /// </summary>
        public static void Reset()
        {
            Send("FLDEFAULT");
        }

        /// <summary>
        /// Sends one command line over UDP and gives the reply's text (empty if none came).
        /// </summary>
        public static string Send(string line)
        {
            using (var udp = new System.Net.Sockets.UdpClient(Address, ACSCommLink.ACSUDPLink.defaultPort))
            {
                byte[] command = System.Text.Encoding.ASCII.GetBytes(line + "  ");
                ushort crc = ACSCommLink.ACSCrc.CRC16(command, (ushort)(command.Length - 2));
                command[command.Length - 2] = (byte)(crc >> 8);
                command[command.Length - 1] = (byte)crc;
                udp.Client.ReceiveTimeout = 1000;
                udp.Send(command, command.Length);
                try
                {
                    System.Net.IPEndPoint from = null;
                    return System.Text.Encoding.ASCII.GetString(udp.Receive(ref from));
                }
                catch (System.Net.Sockets.SocketException)
                {
                    return "";
                }
            }
        }
    }
}
