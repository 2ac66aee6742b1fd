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
    }
}
