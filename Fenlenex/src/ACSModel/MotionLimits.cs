/*
 * Holds three groups of drive limits (motion, current, and travel/zone), each a DriveIO subclass
 * that mirrors its properties to drive parameters. In each class, SendSettingsToDrive pushes
 * values with SendDriveValue(code, value), and ReadSettingsFromDrive fills the same objects with
 * ReadDriveValue(value, code), using matching parameter codes. Optional parameters are gated by
 * the shared DriveRuleSet.Instance support flags, which are checked afresh on every call. The
 * three classes share no state with each other.
 */
using Fenlenex.Units;
using ACSCommLink;
using System.Diagnostics.CodeAnalysis;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Maximum velocity, acceleration and deceleration, always transferred together with no support
    /// check.
    /// </summary>
    public class MotionLimits:DriveIO
    {
        #region Constructors
        /// <summary>
        /// Creates a measurement object for each limit so that ForceToMaximum, sending and reading
        /// can dereference them at once. Assigning null through a setter later would make those
        /// calls throw NullReferenceException.
        /// </summary>
        public MotionLimits()
        {
            MaximumVelocity = new UserVelocityMeasurement();
            MaximumAccel =new UserAccelerationMeasurement();
            MaximumDecel = new UserAccelerationMeasurement();
        }
        #endregion

        #region Variables

        private UserVelocityMeasurement _maxVelocity;

        #endregion

        #region Properties
        
        public UserVelocityMeasurement MaximumVelocity
        {
            get
            {
                return _maxVelocity;
            }
            set
            {
                _maxVelocity = value;
            }
        }

        public UserAccelerationMeasurement MaximumAccel { get; set; }

        public UserAccelerationMeasurement MaximumDecel { get; set; }
        
        #endregion

        #region Methods
        
        /// <summary>
        /// Acceleration is tied to the velocity ceiling, not to a separate limit: a Max of 500
        /// gives acceleration and deceleration of 5000. Deceleration copies the final acceleration
        /// value.
        /// </summary>
        public void ForceToMaximum()
        {
            MaximumVelocity.Value = MaximumVelocity.Max;
            // Only MaximumVelocity.Max feeds this line, not the Value set just above, so the first
            // two statements could run in either order. The deceleration line must still come
            // after this one.
            MaximumAccel.Value = 10.0M * MaximumVelocity.Max;
            MaximumDecel.Value = MaximumAccel.Value;
        }


        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.XVEL, this.MaximumVelocity);
            SendDriveValue(ACSCommAPI.Instance.XACC, this.MaximumAccel);
            SendDriveValue(ACSCommAPI.Instance.XDEC, this.MaximumDecel);

        }

        public void ReadSettingsFromDrive()
        {

            // The objects are passed without ref, so the properties keep pointing at the same
            // instances. ReadDriveValue can only change their contents, and anything holding a
            // reference sees the values read back.
            ReadDriveValue(this.MaximumVelocity, ACSCommAPI.Instance.XVEL);
            ReadDriveValue(this.MaximumAccel, ACSCommAPI.Instance.XACC);
            ReadDriveValue(this.MaximumDecel, ACSCommAPI.Instance.XDEC);

        }
        
        #endregion

        //*** END CLASS *********
    }


    /// <summary>
    /// Holding and peak current are always transferred. Continuous limit and peak duration are
    /// transferred only when the drive supports them.
    /// </summary>
    public class CurrentLimits:DriveIO
    {
        #region Constructors

        /// <summary>
        /// Only PeakCurrentLimit starts with an object, through its field initializer. The other
        /// four properties stay null until assigned, so sending or reading before then passes null
        /// to the drive helpers.
        /// </summary>
        public CurrentLimits()
        {
        }
        #endregion

        #region Variables

        private UserCurrentMeasurement peakCurrentLimit_ = new UserCurrentMeasurement();

        #endregion

        #region Properties
        
        public UserCurrentMeasurement PeakCurrentLimit
        {
            get
            {
                return peakCurrentLimit_;
            }
            set
            {
                peakCurrentLimit_ = value;
            }
        }

        public UserCurrentMeasurement ContinuousCurrentLimit { get; set; }

        public UserCurrentMeasurement OverCurrent { get; set; }

        public PercentMeasurement HoldingCurrent { get; set; }
        
        public UserTimeMeasurement PeakCurrentDuration { get; set; }
        
        /// <summary>
        /// Same object as PeakCurrentLimit under another name, so setting either one replaces both.
        /// </summary>
        public UserCurrentMeasurement CurrentLimit
        {
            get
            {
                return PeakCurrentLimit;
            }
            set
            {
                PeakCurrentLimit = value;
            }
        }

        #endregion

        #region Methods
        
        public void SendSettingsToDrive() 
        {
            SendDriveValue(ACSCommAPI.Instance.HCURR, HoldingCurrent);
            SendDriveValue(ACSCommAPI.Instance.XMCUR, PeakCurrentLimit);
            // Holding and peak current go out unconditionally before the optional parameters. Each
            // optional one has its own DriveRuleSet check, so a drive may accept one without the
            // other.
            if (DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Supported)
            {
            SendDriveValue(ACSCommAPI.Instance.XCCUR, ContinuousCurrentLimit);
            }

        if(DriveRuleSet.Instance.PeakCurrentDuration == DriveRuleSet.Support.Supported)
        {
            SendDriveValue(ACSCommAPI.Instance.XCDUR, PeakCurrentDuration);
        }
        }

        /// <summary>
        /// Reading mirrors sending with the same codes and support checks. The target object comes
        /// first and the parameter code second, the reverse of SendDriveValue's argument order.
        /// </summary>
        public void ReadSettingsFromDrive() 
        {
            ReadDriveValue(HoldingCurrent, ACSCommAPI.Instance.HCURR);
            ReadDriveValue(PeakCurrentLimit, ACSCommAPI.Instance.XMCUR);

            if (DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Supported)
            {
            ReadDriveValue(ContinuousCurrentLimit, ACSCommAPI.Instance.XCCUR);
            }
            if (DriveRuleSet.Instance.PeakCurrentDuration == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(PeakCurrentDuration, ACSCommAPI.Instance.XCDUR);
            }
        }
        

        #endregion

        //*** END CLASS *********
    }

    /// <summary>
    /// Software travel limits, zone limits and eco mode. Eco mode is transferred only when the
    /// drive supports it.
    /// </summary>
    public class PositiveNegativeLimits:DriveIO
    {
        private UserDistanceMeasurement SWPositiveLimit_;
        private UserDistanceMeasurement SWNegativeLimit_;
        /// <summary>
        /// EcoMode starts as an object set to false, so it has a defined value even when the drive
        /// lacks eco support and the read leaves it untouched. The software limits start null and
        /// must be assigned before any transfer.
        /// </summary>
        private BoolParameter EcoMode_ = new BoolParameter() { Value = false };
        #region Properties

        /// <summary>
        /// SW POSITIVE LIMIT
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
        public UserDistanceMeasurement ZonePositiveLimit { get; set; }
        public UserDistanceMeasurement ZoneNegativeLimit { get; set; }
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

        public BoolParameter EcoMode
        {
            get
            {
                return EcoMode_;
            }
            set
            {
                EcoMode_ = value;
            }
        }

        #endregion


        /// <summary>
        /// Sends the software positive, zone high, zone low and software negative limits in that
        /// order. The read method uses the same codes in the same order, so a change to one list
        /// should be mirrored in the other.
        /// </summary>
        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.XSWP, SWPositiveLimit);
            SendDriveValue(ACSCommAPI.Instance.AZNH, ZonePositiveLimit);
            SendDriveValue(ACSCommAPI.Instance.AZNL, ZoneNegativeLimit);
            SendDriveValue(ACSCommAPI.Instance.XSWN, SWNegativeLimit);

            if (DriveRuleSet.Instance.EcoMode == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommAPI.Instance.XECOF, EcoMode);
            }
        }
        public void ReadSettingsFromDrive()
        {

            ReadDriveValue(SWPositiveLimit, ACSCommAPI.Instance.XSWP);
            ReadDriveValue(ZonePositiveLimit, ACSCommAPI.Instance.AZNH);
            ReadDriveValue(ZoneNegativeLimit, ACSCommAPI.Instance.AZNL);
            ReadDriveValue(SWNegativeLimit, ACSCommAPI.Instance.XSWN);

            if (DriveRuleSet.Instance.EcoMode == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(EcoMode, ACSCommAPI.Instance.XECOF);
            }
        }

        //*** END CLASS *********
    }




}
