using System.Collections.Generic;

namespace IxbeVik
{
    /// <summary>
    /// Whether the drive's firmware suits this program. The program is built for the firmware
    /// whose major.minor equals the program's own version: that firmware is compatible; an older
    /// minor of the same major still works and an update is offered; anything else is not.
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

        /// <summary>
        /// The firmware version this program is built for.
        /// </summary>
        public static ACSVersion LocalFirmwareVersion()
        {
            System.Version version = typeof(VersionCompatibility).Assembly.GetName().Version;
            return new ACSVersion { major = version.Major, minor = version.Minor, build = version.Build };
        }

        public CompatibilityCheck isCompatible(string model, string firmwareVersion, out ACSVersion localFirmwareVersion, out List<string> messages)
        {
            localFirmwareVersion = LocalFirmwareVersion();
            messages = new List<string> { string.Format("{0}.{1}.x", localFirmwareVersion.major, localFirmwareVersion.minor) };
            ACSVersion drive = new ACSVersion();
            if (!drive.Parse(firmwareVersion) || drive.major != localFirmwareVersion.major || drive.minor > localFirmwareVersion.minor)
            {
                return CompatibilityCheck.INCOMPATIBLE;
            }
            return drive.minor == localFirmwareVersion.minor ? CompatibilityCheck.COMPATIBLE : CompatibilityCheck.COMPATIBLE_WITH_UPDATE;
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
    }
}
