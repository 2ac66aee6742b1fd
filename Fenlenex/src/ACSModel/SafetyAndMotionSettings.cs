using System.Linq;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Home settings for the drive
    /// </summary>
    public class HomeSettings : DriveIO
    {
        /// <summary>
        /// Homing mode is kept as a long parameter so it can be sent as a raw integer; Method casts
        /// to and from the enum without checking range, so an unknown code read from the drive
        /// becomes an undefined HomeMethod value.
        /// </summary>
        LongParameter HomeMethodParameter = new LongParameter { Value = 0 };
        /// <summary>
        /// Method to use when homing
        /// </summary>
        public HomeMethod Method
        {
            get
            {
                return (HomeMethod)HomeMethodParameter.Value;
            }

            set
            {
                
                // The enum's integer value is what the drive receives as the homing mode.
                HomeMethodParameter.Value = (int)value;
            }
        }

        /// <summary>
        /// Same pattern as the homing mode: Direction casts the stored number to HomeDirection with
        /// no range check.
        /// </summary>
        LongParameter DirectionParameter { get; set; } = new LongParameter { Value = 0 };
        /// <summary>
        /// Direction to move when homing
        /// </summary>
        public HomeDirection Direction
        {
            get
            {
                return (HomeDirection)DirectionParameter.Value;
            }

            set
            {
                DirectionParameter.Value = (int)value;
            }
        }



        /// <summary>
		/// Sets velocity units 
		/// </summary>
		public UserVelocityMeasurement VelocityToStopOrLimit { get; set; }

        /// <summary>
		/// Sets offset velocity units 
		/// </summary>
		public UserVelocityMeasurement VelocityToOffset { get; set; }

        /// <summary>
		/// Sets homing acceleration units 
		/// </summary>
		public UserAccelerationMeasurement Accel { get; set; }

        /// <summary>
		/// Sets homing deceleration units 
		/// </summary>
		public UserAccelerationMeasurement Decel { get; set; }

        /// <summary>
		/// Thsi is the distance from the hardstop that the actuator will offset to after it hits the hard stop.
		/// </summary>
		public UserDistanceMeasurement Offset { get; set; }

        /// <summary>
		/// This sets the force the actuator will hit the hard stop
		/// </summary>
		public PercentMeasurement Force { get; set; }

        /// <summary>
        /// Stored as a long so it can travel as a numeric drive parameter; any nonzero value read
        /// back counts as true.
        /// </summary>
        LongParameter AutomaticallyHomeOnPowerUpParameter { get; set; } = new LongParameter();
        public bool AutomaticallyHomeOnPowerUp 
        {
            get
            {
                return (AutomaticallyHomeOnPowerUpParameter.Value!=0);
            }
            set
            {
                // Writes 1 or 0 only, so a value read from the drive other than 1 is normalised on
                // the next send.
                AutomaticallyHomeOnPowerUpParameter.Value = value ? 1 : 0;
            }
        }

        /// <summary>
        /// Home when the drive is enabled; same 0/1 pattern, sent only to drives that support it.
        /// </summary>
        LongParameter AutomaticallyHomeOnEnableParameter { get; set; } = new LongParameter();
        public bool AutomaticallyHomeOnEnable
        {
            get { return (AutomaticallyHomeOnEnableParameter.Value != 0); }
            set { AutomaticallyHomeOnEnableParameter.Value = value ? 1 : 0; }
        }

        /// <summary>
        /// This is the default constructor for the HomeSettings class.
        /// </summary>
        public HomeSettings()
        {
            // Mode, direction and auto-home have field initializers; these measurement properties
            // are created here so send and read never meet a null value on a fresh object.
            VelocityToStopOrLimit = new UserVelocityMeasurement();
            VelocityToOffset = new UserVelocityMeasurement();
            Accel = new UserAccelerationMeasurement();
            Decel = new UserAccelerationMeasurement();
            Offset = new UserDistanceMeasurement();
            Force = new PercentMeasurement();
        }

		/// <summary>
		/// Sends the homing parameters to the connected drive
		/// </summary>
		public void SendSettingsToDrive()
        {
            // Every send pushes all nine homing parameters, including mode and direction, even if
            // only one was changed.
            SendDriveValue(ACSCommAPI.Instance.HMODE, HomeMethodParameter);
            SendDriveValue(ACSCommAPI.Instance.HDIR, DirectionParameter);
            SendDriveValue(ACSCommAPI.Instance.HVELS, VelocityToStopOrLimit);
            SendDriveValue(ACSCommAPI.Instance.HVELO, VelocityToOffset);
            SendDriveValue(ACSCommAPI.Instance.HACC, Accel);
            SendDriveValue(ACSCommAPI.Instance.HDEC, Decel);
            SendDriveValue(ACSCommAPI.Instance.HOFFS, Offset);
            SendDriveValue(ACSCommAPI.Instance.HFORCE, Force);
            SendDriveValue(ACSCommAPI.Instance.HAUTO, AutomaticallyHomeOnPowerUpParameter);
            if (DriveRuleSet.Instance.HomeOnEnableSupport == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.HEN, AutomaticallyHomeOnEnableParameter);
            }
        }

		/// <summary>
		/// Reads the homing parameters from the connected drive
		/// </summary>
		public void ReadSettingsFromDrive()
        {
            ReadDriveValue(HomeMethodParameter, ACSCommAPI.Instance.HMODE);
            ReadDriveValue(DirectionParameter, ACSCommAPI.Instance.HDIR);
            ReadDriveValue(VelocityToStopOrLimit, ACSCommAPI.Instance.HVELS);
            ReadDriveValue(VelocityToOffset, ACSCommAPI.Instance.HVELO);
            ReadDriveValue(Accel, ACSCommAPI.Instance.HACC);
            ReadDriveValue(Decel, ACSCommAPI.Instance.HDEC);
            ReadDriveValue(Offset, ACSCommAPI.Instance.HOFFS);
            ReadDriveValue(Force, ACSCommAPI.Instance.HFORCE);
            ReadDriveValue(AutomaticallyHomeOnPowerUpParameter, ACSCommAPI.Instance.HAUTO);
            if (DriveRuleSet.Instance.HomeOnEnableSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(AutomaticallyHomeOnEnableParameter, ACSCommAPI.Instance.HEN);
            }
        }

    }
	/// <summary>
	/// Groups the safety and motion settings so the whole set can be written or read in one call;
	/// all the child groups, PositionError and VelocityError must be assigned first, since nothing here creates
	/// them.
	/// </summary>
	public class SafetyAndMotionSettings : DriveIO
    {
        /// <summary>
        /// In Position Criteria
        /// </summary>
        public InPositionCriteria InPositionCriteria { get; set; }

        /// <summary>
        /// Position Error
        /// </summary>
        public UserDistanceMeasurement PositionError { get; set; }

        /// <summary>
        /// Velocity Error, for drives that support it
        /// </summary>
        public UserVelocityMeasurement VelocityError { get; set; }

        /// <summary>
        /// Motion Limits
        /// </summary>
        public MotionLimits MotionLimits { get; set; }

        /// <summary>
        /// Current Limits
        /// </summary>
        public CurrentLimits CurrentLimits { get; set; }

        /// <summary>
        /// Positive and Negative Limits
        /// </summary>
        public PositiveNegativeLimits PositiveNegativeLimits { get; set; }

        /// <summary>
        /// Sends safety and motion parameters to the connected drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            // Groups are processed in the same order for send and read: in-position, position
            // error, motion limits, current limits, travel limits.
            InPositionCriteria.SendSettingsToDrive();
            // Position error is held directly on this class rather than in a child group, so it is
            // sent and read here.
            SendDriveValue(ACSCommAPI.Instance.XPER, PositionError);
            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.XVER, VelocityError);
            }
            MotionLimits.SendSettingsToDrive();
            CurrentLimits.SendSettingsToDrive();
            PositiveNegativeLimits.SendSettingsToDrive();
        }

        /// <summary>
        /// Reads safety and motion parameters from the connected drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            InPositionCriteria.ReadSettingsFromDrive();
            ReadDriveValue(PositionError, ACSCommAPI.Instance.XPER);
            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(VelocityError, ACSCommAPI.Instance.XVER);
            }
            MotionLimits.ReadSettingsFromDrive();
            CurrentLimits.ReadSettingsFromDrive();
            PositiveNegativeLimits.ReadSettingsFromDrive();
        }
    }
}
