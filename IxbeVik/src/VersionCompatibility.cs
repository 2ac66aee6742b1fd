using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// Whether the drive's firmware suits this program. The firmware revisions the program knows
    /// for a drive model are those its rule set (DriveRuleSet) names for the model, as in
    /// "SV2048ED:1.17". The newest of them is the firmware that goes with this program: a drive
    /// running it is compatible; one running an older revision of the same major version, back to
    /// the oldest known, works and the update is offered; any other revision is not compatible.
    /// </summary>
    public class VersionCompatibility
    {
        public enum CompatibilityCheck
        {
            COMPATIBLE,
            COMPATIBLE_WITH_UPDATE,
            INCOMPATIBLE,
            COMPATIBILITY_MANUFACTURING_MISMATCH
        }

        public CompatibilityCheck isCompatible(string model, string firmwareVersion, out ACSVersion localFirmwareVersion, out List<string> messages)
        {
            messages = new List<string>();
            foreach (PropertyInfo list in typeof(DriveRuleSet).GetProperties())
            {
                if (list.PropertyType == typeof(string[]))
                {
                    foreach (string entry in (string[])list.GetValue(DriveRuleSet.Instance))
                    {
                        string[] split = entry.Split(':');
                        if (split.Length > 1 && Parse(split[1]) != null && split[0].ToLower().Contains(model.ToLower()) && !messages.Contains(split[1]))
                        {
                            messages.Add(split[1]);
                        }
                    }
                }
            }
            messages.Sort((a, b) => Compare(Parse(a), Parse(b)));
            localFirmwareVersion = messages.Count > 0 ? Parse(messages[messages.Count - 1]) : new ACSVersion();

            ACSVersion drive = Parse(firmwareVersion);
            if (drive == null || messages.Count == 0 || drive.major != localFirmwareVersion.major ||
                Compare(drive, Parse(messages[0])) < 0 || Compare(drive, localFirmwareVersion) > 0)
            {
                return CompatibilityCheck.INCOMPATIBLE;
            }
            return Compare(drive, localFirmwareVersion) == 0 ? CompatibilityCheck.COMPATIBLE : CompatibilityCheck.COMPATIBLE_WITH_UPDATE;
        }

        /// <summary>
        /// Whether the configured model agrees with the drive's manufacturing part number. No
        /// table of manufacturing part numbers ships with the program, so none is known to clash.
        /// </summary>
        public CompatibilityCheck isCompatibleWithEachOther(string model, string manufacturingPartNumber)
        {
            return CompatibilityCheck.COMPATIBLE;
        }

        /// <summary>
        /// The model (and its protocol) for a manufacturing part number; empty when unknown.
        /// </summary>
        public string getCompatible(string manufacturingPartNumber, out string protocol)
        {
            protocol = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// The major.minor at the start of a version text such as "1.17" or "1.17.2\r"; null when
        /// it holds no such numbers.
        /// </summary>
        internal static ACSVersion Parse(string text)
        {
            Match match = Regex.Match(text ?? string.Empty, @"^\s*([0-9]+)\.([0-9]+)");
            return match.Success ? new ACSVersion { major = int.Parse(match.Groups[1].Value), minor = int.Parse(match.Groups[2].Value) } : null;
        }

        private static int Compare(ACSVersion a, ACSVersion b)
        {
            return a.major != b.major ? a.major.CompareTo(b.major) : a.minor.CompareTo(b.minor);
        }
    }
}
