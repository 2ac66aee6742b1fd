using System.Linq;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    /// <summary>
    /// InPositionCriteria sets the software window and the settling time
    /// </summary>
    public class InPositionCriteria : DriveIO
    {
        /// <summary>
        /// Software window
        /// </summary>
        public UserDistanceMeasurement Position { get; set; }
        /// <summary>
        /// Settling time
        /// </summary>
        public UserTimeMeasurement SettleTime { get; set; }
        /// <summary>
        /// Endpoint correction
        /// </summary>
        public BoolParameter EndpointCorrection { get; set; }

        /// <summary>
        /// Sends this In Position criteria to the connected drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            // Only the window and endpoint correction are written; SettleTime is never sent, so
            // changes to it stay local.
            SendDriveValue(ACSCommAPI.Instance.XIPB, Position);
            SendDriveValue(ACSCommAPI.Instance.EPC, EndpointCorrection);
        }

        /// <summary>
        /// Reads In Position criteria from the connected drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            // SettleTime is not read back, so after a read it keeps whatever value it had before.
            ReadDriveValue(Position, ACSCommAPI.Instance.XIPB);
            ReadDriveValue(EndpointCorrection, ACSCommAPI.Instance.EPC);
        }
    }

    /// <summary>
    /// Motion limits sets the maximum motion profiles
    /// </summary>
    public class MotionLimits : DriveIO
    {
        /// <summary>
        /// Maximum velocity
        /// </summary>
        public UserVelocityMeasurement MaximumVelocity
        {
            get;
            set;
        }

        /// <summary>
        /// Maximum acceleration
        /// </summary>
        public UserAccelerationMeasurement MaximumAccel
        {
            get;
            set;
        }

        /// <summary>
        /// Maximum deceleration
        /// </summary>
        public UserAccelerationMeasurement MaximumDecel
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults constructor
        /// </summary>
        public MotionLimits()
        {
            MaximumVelocity = new UserVelocityMeasurement();
            MaximumAccel = new UserAccelerationMeasurement();
            MaximumDecel = new UserAccelerationMeasurement();
        }

        /// <summary>
        /// Forces the maximum settings
        /// </summary>
        public void ForceToMaximum()
        {
            // Only the Value fields are overwritten; nothing is sent to the drive until
            // SendSettingsToDrive is called.
            MaximumVelocity.Value = MaximumVelocity.Max;
            // Acceleration limit is derived from the velocity maximum, not from MaximumAccel.Max:
            // a velocity Max of 100 gives an acceleration of 3000 in the units of these
            // measurements.
            MaximumAccel.Value = MaximumVelocity.Max * 30;
            // Deceleration copies the value just set above, so this line must stay after the
            // acceleration line.
            MaximumDecel.Value = MaximumAccel.Value;
        }

		/// <summary>
		/// Writes maximum acceleration, deceleration and velocity to the connected drive
		/// </summary>
		public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.XVEL, MaximumVelocity);
            SendDriveValue(ACSCommAPI.Instance.XACC, MaximumAccel);
            SendDriveValue(ACSCommAPI.Instance.XDEC, MaximumDecel);
        }

		/// <summary>
		/// Reads maximum acceleration, deceleration and velocity from the connected drive
		/// </summary>
        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(MaximumVelocity, ACSCommAPI.Instance.XVEL);
            ReadDriveValue(MaximumAccel, ACSCommAPI.Instance.XACC);
            ReadDriveValue(MaximumDecel, ACSCommAPI.Instance.XDEC);
        }
    }

    /// <summary>
    /// Current limits sets the output current for over current, current limit and holding current
    /// </summary>
    public class CurrentLimits : DriveIO
    {
        /// <summary>
        /// Over current limit
        /// </summary>
        public UserCurrentMeasurement OverCurrent { get; set; }

        /// <summary>
        /// Current limit
        /// </summary>
        public UserCurrentMeasurement CurrentLimit { get; set; }

        /// <summary>
        /// Holding current
        /// </summary>
        public PercentMeasurement HoldingCurrent { get; set; }

		/// <summary>
		/// Sends current limit and holding current to the connected drive
		/// </summary>
		public void SendSettingsToDrive()
        {
            // OverCurrent is neither sent nor read, so only CurrentLimit and HoldingCurrent
            // round-trip with the drive.
            SendDriveValue(ACSCommAPI.Instance.XMCUR, CurrentLimit);
            SendDriveValue(ACSCommAPI.Instance.HCURR, HoldingCurrent);
        }

		/// <summary>
		/// Reads current limit and holding current from the connected drive
		/// </summary>
		public void ReadSettingsFromDrive()
        {
            ReadDriveValue(CurrentLimit, ACSCommAPI.Instance.XMCUR); 
            ReadDriveValue(HoldingCurrent, ACSCommAPI.Instance.HCURR);
        }
    }

    /// <summary>
    /// Positive and negative software limits and software zones
    /// </summary>
	public class PositiveNegativeLimits : DriveIO
    {
        /// <summary>
        /// Backing field has no initializer and this class has no constructor, so SWPositiveLimit
        /// is null until a caller assigns it.
        /// </summary>
        UserDistanceMeasurement SWPositiveLimit_;

        /// <summary>
        /// Software positive limit
        /// </summary>
        public UserDistanceMeasurement SWPositiveLimit
        {
            get
            {
                return SWPositiveLimit_;
            }
            set
            {
                SWPositiveLimit_ = value;
            }

        }

        /// <summary>
        /// Software zone positive limit
        /// </summary>
        public UserDistanceMeasurement ZonePositiveLimit { get; set; }

        /// <summary>
        /// Software zone negative limit
        /// </summary>
        public UserDistanceMeasurement ZoneNegativeLimit { get; set; }

        /// <summary>
        /// Software negative limit
        /// </summary>
        public UserDistanceMeasurement SWNegativeLimit_;
        /// <summary>
        /// Same as the positive limit: the backing field starts null and the property adds no
        /// checks, so callers must assign it before send or read.
        /// </summary>
        public UserDistanceMeasurement SWNegativeLimit
        {
            get
            {
                return SWNegativeLimit_;
            }
            set
            {
                SWNegativeLimit_ = value;
            }

        }

		/// <summary>
		/// Sends Positive and negative software limits and software zones to the drive
		/// </summary>
		public void SendSettingsToDrive()
        {
            // Limits are written one at a time in the order positive limit, zone high, zone low,
            // negative limit, so the drive may briefly hold a mix of old and new values between
            // calls.
            SendDriveValue(ACSCommAPI.Instance.XSWP, SWPositiveLimit);
            SendDriveValue(ACSCommAPI.Instance.AZNH, ZonePositiveLimit);
            SendDriveValue(ACSCommAPI.Instance.AZNL, ZoneNegativeLimit);
            SendDriveValue(ACSCommAPI.Instance.XSWN, SWNegativeLimit);
         }

		/// <summary>
		/// Reads Positive and negative software limits and software zones from the drive
		/// </summary>
		public void ReadSettingsFromDrive()
        {
            ReadDriveValue(SWPositiveLimit, ACSCommAPI.Instance.XSWP);
            ReadDriveValue(ZonePositiveLimit, ACSCommAPI.Instance.AZNH);
            ReadDriveValue(ZoneNegativeLimit, ACSCommAPI.Instance.AZNL);
            ReadDriveValue(SWNegativeLimit, ACSCommAPI.Instance.XSWN);
        }
    }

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
        }

    }
	/// <summary>
	/// Groups the safety and motion settings so the whole set can be written or read in one call;
	/// all the child groups and PositionError must be assigned first, since nothing here creates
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
            MotionLimits.ReadSettingsFromDrive();
            CurrentLimits.ReadSettingsFromDrive();
            PositiveNegativeLimits.ReadSettingsFromDrive();
        }
    }
}
