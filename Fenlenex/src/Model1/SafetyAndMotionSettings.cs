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
}
