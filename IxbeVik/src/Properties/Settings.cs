using System.Configuration;

namespace IxbeVik.Properties
{
    /// <summary>
    /// The user's settings, kept from one start to the next.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Index of the serial port last connected to.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int UserPreferenceCommPort
        {
            get { return (int)this["UserPreferenceCommPort"]; }
            set { this["UserPreferenceCommPort"] = value; }
        }

        /// <summary>
        /// The drive's IP address last connected to.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserPreferenceIPAddress
        {
            get { return (string)this["UserPreferenceIPAddress"]; }
            set { this["UserPreferenceIPAddress"] = value; }
        }

        /// <summary>
        /// True until the settings of an earlier version have been taken over (Upgrade).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UserPreferenceUpdateRequired
        {
            get { return (bool)this["UserPreferenceUpdateRequired"]; }
            set { this["UserPreferenceUpdateRequired"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AllowACSTMIVersionMismatch
        {
            get { return (bool)this["AllowACSTMIVersionMismatch"]; }
            set { this["AllowACSTMIVersionMismatch"] = value; }
        }

        /// <summary>
        /// Releases of this program for other firmware, offered when the drive's firmware does not
        /// suit this one (PreviousVersions): "MODEL:major.minor=download address" entries. Set in
        /// the program's .config file.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string PreviousVersions
        {
            get { return (string)this["PreviousVersions"]; }
        }

        /// <summary>
        /// An address of the subnet the network scan looks through first (a.b.c.0 to a.b.c.254).
        /// Set in the program's .config file.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string ScanNetworkAddress
        {
            get { return (string)this["ScanNetworkAddress"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LegacyCDCCom
        {
            get { return (bool)this["LegacyCDCCom"]; }
            set { this["LegacyCDCCom"] = value; }
        }

        /// <summary>
        /// How long a sequence waits for a move to start, in milliseconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2000")]
        public int SequenceMoveTimeoutMs
        {
            get { return (int)this["SequenceMoveTimeoutMs"]; }
            set { this["SequenceMoveTimeoutMs"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool MotionManagerTest
        {
            get { return (bool)this["MotionManagerTest"]; }
            set { this["MotionManagerTest"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool TFUT_FactoryIAP
        {
            get { return (bool)this["TFUT_FactoryIAP"]; }
            set { this["TFUT_FactoryIAP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool TFUT_USBCompatibilityMode
        {
            get { return (bool)this["TFUT_USBCompatibilityMode"]; }
            set { this["TFUT_USBCompatibilityMode"] = value; }
        }
    }
}
