namespace IxbeVik.Tests
{
    /// <summary>
    /// Where the stand-in drive that .ci/run starts listens; STANDIN_DRIVE_ADDRESS points the tests
    /// at another instance (stubs/Drive/start.sh -address=127.0.0.x).
    /// </summary>
    internal static class StandIn
    {
        public static readonly string Address = System.Environment.GetEnvironmentVariable("STANDIN_DRIVE_ADDRESS") ?? "127.0.0.1";
    }
}
