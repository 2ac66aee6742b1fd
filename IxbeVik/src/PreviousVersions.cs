using System;

namespace IxbeVik
{
    /// <summary>
    /// Finds the release of this program that goes with a drive's firmware among the releases the
    /// PreviousVersions setting lists: entries "MODEL:major.minor=download address", separated by
    /// spaces (as the rule set names a model and firmware, "SV2048ED:1.9").
    /// </summary>
    public class PreviousVersions
    {
        public bool isFound(string model, string firmwareVersion, out ACSVersion previousVersion)
        {
            previousVersion = new ACSVersion();
            ACSVersion drive = VersionCompatibility.Parse(firmwareVersion);
            foreach (string entry in Properties.Settings.Default.PreviousVersions.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = entry.IndexOf(':');
                int equals = entry.IndexOf('=');
                ACSVersion release = colon < 0 || equals < colon ? null : VersionCompatibility.Parse(entry.Substring(colon + 1, equals - colon - 1));
                if (drive != null && release != null && entry.Substring(0, colon).ToLower() == model.ToLower() &&
                    release.major == drive.major && release.minor == drive.minor)
                {
                    release.driveFirmwareDownloadURL = entry.Substring(equals + 1);
                    previousVersion = release;
                    return true;
                }
            }
            return false;
        }
    }
}
