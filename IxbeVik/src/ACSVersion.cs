namespace IxbeVik
{
    /// <summary>
    /// A firmware version (major.minor) and where the program that goes with it is downloaded.
    /// </summary>
    public class ACSVersion
    {
        public int major;
        public int minor;
        public string driveFirmwareDownloadURL = string.Empty;
    }
}
