using System.Text.RegularExpressions;

namespace IxbeVik
{
    /// <summary>
    /// A drive firmware version (major.minor.build) and where it can be downloaded.
    /// </summary>
    public class ACSVersion
    {
        public int major;
        public int minor;
        public int build;
        public string driveFirmwareDownloadURL = string.Empty;

        /// <summary>
        /// Reads the first numbers of a version text such as "2.4.1" or "VER 2.4.1\r"; false when
        /// it holds fewer than two.
        /// </summary>
        public bool Parse(string text)
        {
            MatchCollection numbers = Regex.Matches(text ?? string.Empty, "[0-9]+");
            if (numbers.Count < 2)
            {
                return false;
            }
            major = int.Parse(numbers[0].Value);
            minor = int.Parse(numbers[1].Value);
            build = numbers.Count > 2 ? int.Parse(numbers[2].Value) : 0;
            return true;
        }
    }
}
