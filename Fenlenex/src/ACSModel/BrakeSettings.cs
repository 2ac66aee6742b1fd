using System;
using ACSCommLink;
using Fenlenex.Units;
using System.Xml.Serialization;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// This class contains the settings for ACS Drive Brake Outputs.
    /// </summary>
    public class BrakeSettings : DriveIO
    {
        /// <summary>
        /// All three delays run from 0 to 1 with three decimals and default to 0.1.
        /// </summary>
        private UserTimeMeasurement _brakeMaxDelay = new UserTimeMeasurement(new TimeMeasurement { Min = 0.0M, Max = 1.0M, DecimalPlaces = 3, Value = 0.1M });
        private UserTimeMeasurement _brakeEnableResponseDelay = new UserTimeMeasurement(new TimeMeasurement { Min = 0.0M, Max = 1.0M, DecimalPlaces = 3, Value = 0.1M });
        private UserTimeMeasurement _brakeDisableResponseDelay = new UserTimeMeasurement(new TimeMeasurement { Min = 0.0M, Max = 1.0M, DecimalPlaces = 3, Value = 0.1M });
        private BoolParameter _brakeSubsystemEnabled = new BoolParameter { Value = false };
        private LongParameter _brakeMode = new LongParameter { Value = 0 };
        private UserVelocityMeasurement _brakeMaxVelocity = new UserVelocityMeasurement(new VelocityMeasurement { Max = 5M, Min = 0.0M, Value = 1.0M, DecimalPlaces = 3 });
        private BoolParameter _brakeOutputNetworkControl = new BoolParameter { Value = false };

        /// <summary>
        /// The maximum delay before engage
        /// </summary>
        public UserTimeMeasurement BrakeMaxDelay
        {
            set { _brakeMaxDelay = value; }
            get { return _brakeMaxDelay; }
        }
        
        /// <summary>
        /// The delay for the brake to engage
        /// </summary>
        public UserTimeMeasurement BrakeEnableResponseDelay
        {
            set { _brakeEnableResponseDelay = value; }
            get { return _brakeEnableResponseDelay; }
        }
        
        /// <summary>
        /// The delay for the brake to disengage
        /// </summary>
        public UserTimeMeasurement BrakeDisableResponseDelay
        {
            set { _brakeDisableResponseDelay = value; }
            get { return _brakeDisableResponseDelay; }
        }

        /// <summary>
        /// Enable the brake subsystem
        /// </summary>
        public BoolParameter BrakeSubsystemEnable
        {
            set { _brakeSubsystemEnabled = value; }
            get { return _brakeSubsystemEnabled; }
        }

        /// <summary>
        /// The current brake mode
        /// </summary>
        public Brake_Mode BrakeMode
        {
            // The mode is stored as a LongParameter so it can be sent and read like the other
            // parameters; the enum is cast in both directions, and a drive value outside
            // Brake_Mode still casts without error.
            set { _brakeMode.Value = (long)value; }
            get { return (Brake_Mode)_brakeMode.Value; }
        }

        /// <summary>
        /// The max velocity the brake will release
        /// </summary>
        public UserVelocityMeasurement BrakeMaxVelocity
        {
            set { _brakeMaxVelocity = value; }
            get { return _brakeMaxVelocity; }
        }

        /// <summary>
        /// Allow the network to control the brake output
        /// </summary>
        public BoolParameter BrakeOutputNetworkControl
        {
            set { _brakeOutputNetworkControl = value; }
            get { return _brakeOutputNetworkControl; }
        }

        /// <summary>
        /// This is called when all brake settings are updated.  When the brake settings are read
        /// from the drive, things like the DriveRuleSet Brake Enabled State may change.
        /// </summary>
        public event BrakeSettingsUpdatedHandler OnBrakeSettingsUpdated;

        /// <summary>
        /// The brake settings updated delegate handler
        /// </summary>
        public delegate void BrakeSettingsUpdatedHandler();

        /// <summary>
        /// Send the properties in this class to the drive
        /// </summary>
        public virtual void SendSettingsToDrive()
        {
            // Nothing is sent unless okToSend() passes and the drive rule set marks brake output
            // as Supported.
            if(okToSend() && DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
            {
                // The drive parameters are sent in a fixed order: disable delay, max delay,
                // enable, enable delay, mode, velocity.
                SendDriveValue(ACSCommAPI.Instance.BRDISDLY, _brakeDisableResponseDelay);
                SendDriveValue(ACSCommAPI.Instance.BRDLY, _brakeMaxDelay);
                SendDriveValue(ACSCommAPI.Instance.BREN, _brakeSubsystemEnabled);
                SendDriveValue(ACSCommAPI.Instance.BRENDLY, _brakeEnableResponseDelay);
                SendDriveValue(ACSCommAPI.Instance.BRMODE, _brakeMode);
                SendDriveValue(ACSCommAPI.Instance.BRVEL, _brakeMaxVelocity);

                // Network control of the brake output is written only when the drive supports it,
                // so BRNWCTR is never sent to drives that lack it.
                if (DriveRuleSet.Instance.BrakeOutputControlNetworkSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.BRNWCTR, _brakeOutputNetworkControl);
                }
            }
        }

        /// <summary>
        /// Tries to send a drive value, ignoring any failure.
        /// </summary>
        /// <param name="param">the parameter</param>
        /// <param name="value">the value</param>
        protected void TrySendDriveValue(ACSReadableWritableParameter param, StringParameter value)
        {
            // Skipped when drive I/O is simulated or the value is unchanged; any exception from
            // the send is swallowed, so the caller gets no sign of failure.
            if (!isDriveIOSimulated && value.IsModified)
            {
                try
                {
                    SendDriveValue(param, value);
                }
                catch(Exception)
                {
                }
            }
        }

        /// <summary>
        /// Read All Properties in this class from the drive
        /// </summary>
        public virtual void ReadSettingsFromDrive()
        {
            if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
            {
                // read all properties from drive
                ReadDriveValue(_brakeDisableResponseDelay, ACSCommAPI.Instance.BRDISDLY);
                ReadDriveValue(_brakeMaxDelay, ACSCommAPI.Instance.BRDLY);
                ReadDriveValue(_brakeSubsystemEnabled, ACSCommAPI.Instance.BREN);
                ReadDriveValue(_brakeEnableResponseDelay, ACSCommAPI.Instance.BRENDLY);
                ReadDriveValue(_brakeMode, ACSCommAPI.Instance.BRMODE);
                ReadDriveValue(_brakeMaxVelocity, ACSCommAPI.Instance.BRVEL);
                // The network control value is read under the same support check as the send, so
                // an unsupported drive leaves the field untouched.
                if (DriveRuleSet.Instance.BrakeOutputControlNetworkSupport == DriveRuleSet.Support.Supported)
                {
                    ReadDriveValue(_brakeOutputNetworkControl, ACSCommAPI.Instance.BRNWCTR);
                }
                
                // If a user changes a brake setting while we are connected, need some way to
                // refresh the dash.
                if (OnBrakeSettingsUpdated != null)
                {
                    OnBrakeSettingsUpdated();
                }
            }
        }
    }
}
