/*
 * Holds four drive fault settings (positive limit, negative limit, position error, E-stop), each
 * as an enable flag plus an action, and sends them to or reads them from the drive through the
 * DriveIO helpers. Each action is stored in a private LongParameter, which is what actually goes
 * over the link. A public property exposes it as a FaultAction by casting the long to int and then
 * to the enum, and casting back on set. Sending and reading walk the same eight parameters in the
 * same enable-then-action order.
 */
using Fenlenex.Units;

using ACSModel;
using ACSCommLink;
using Fenlenex.Application;

namespace Fenlenex.Model1
{
    public class FaultSettings : DriveIO
    {
        // Positive Limit Switch Fault
        public BoolParameter PositiveLimitSwitchFaultEnabled
        {
            get;
            set;
        }
        private LongParameter PositiveLimitSwitchFaultActionParameter
        {
            get;
            set;
        }
        public FaultAction PositiveLimitSwitchFaultAction
        {
            get
            {
                // Example: a stored value of 1 reads as DisableMotor. Enum casts are unchecked, so
                // a value outside 0 to 2 gives an unnamed FaultAction instead of an error.
                return (FaultAction)(int)PositiveLimitSwitchFaultActionParameter.Value;
            }
            set
            {
                // Setting StopMotionWithoutFaultOutput stores 2, which is the number sent for this
                // fault's action.
                PositiveLimitSwitchFaultActionParameter.Value = (long)value;
            }
        }

        // Negative Limit Switch Fault
        public BoolParameter NegativeLimitSwitchFaultEnabled
        {
            get;
            set;
        }
        private LongParameter NegativeLimitSwitchFaultActionParameter
        {
            get;
            set;
        }
        public FaultAction NegativeLimitSwitchFaultAction
        {
            get
            {
                return (FaultAction)(int)NegativeLimitSwitchFaultActionParameter.Value;
            }
            set
            {
                NegativeLimitSwitchFaultActionParameter.Value = (long)value;
            }
        }

        // Position Error Fault
        public BoolParameter PositionErrorFaultEnabled
        {
            get;
            set;
        }
        private LongParameter PositionErrorFaultActionParameter
        {
            get;
            set;
        }
        public FaultAction PositionErrorFaultAction
        {
            get
            {
                return (FaultAction)(int)PositionErrorFaultActionParameter.Value;
            }
            set
            {
                PositionErrorFaultActionParameter.Value = (long)value;
            }
        }

        // EStop Fault
        public BoolParameter EStopFaultEnabled
        {
            get;
            set;
        }
        private LongParameter EStopFaultActionParameter
        {
            get;
            set;
        }
        public FaultAction EStopFaultAction
        {
            get
            {
                return (FaultAction)(int)EStopFaultActionParameter.Value;
            }
            set
            {
                EStopFaultActionParameter.Value = (long)value;
            }
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2, and these numbers are exactly what the
        /// action parameters hold.
        /// </summary>
        public enum FaultAction
        {
            StopMotion,
            DisableMotor,
            StopMotionWithoutFaultOutput
        }

        // constructor
        public FaultSettings()
            : base()
        {
            PositiveLimitSwitchFaultEnabled = new BoolParameter();
            PositiveLimitSwitchFaultActionParameter = new LongParameter();
            // 0 is StopMotion, so every fault defaults to stopping motion until it is changed or
            // read from the drive.
            PositiveLimitSwitchFaultActionParameter.Value = 0;

            NegativeLimitSwitchFaultEnabled = new BoolParameter();
            NegativeLimitSwitchFaultActionParameter = new LongParameter();
            NegativeLimitSwitchFaultActionParameter.Value = 0;

            PositionErrorFaultEnabled = new BoolParameter();
            PositionErrorFaultActionParameter = new LongParameter();
            PositionErrorFaultActionParameter.Value = 0;

            EStopFaultEnabled = new BoolParameter();
            EStopFaultActionParameter = new LongParameter();
            EStopFaultActionParameter.Value = 0;
        }

        /// <summary>
        /// No availability or simulation check is made here; all eight values are passed to
        /// SendDriveValue in order.
        /// </summary>
        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.PLEN, PositiveLimitSwitchFaultEnabled);
            SendDriveValue(ACSCommAPI.Instance.PLAC, PositiveLimitSwitchFaultActionParameter);

            SendDriveValue(ACSCommAPI.Instance.NLEN, NegativeLimitSwitchFaultEnabled);
            SendDriveValue(ACSCommAPI.Instance.NLAC, NegativeLimitSwitchFaultActionParameter);

            SendDriveValue(ACSCommAPI.Instance.PEEN, PositionErrorFaultEnabled);
            SendDriveValue(ACSCommAPI.Instance.PEAC, PositionErrorFaultActionParameter);

            SendDriveValue(ACSCommAPI.Instance.ESEN, EStopFaultEnabled);
            SendDriveValue(ACSCommAPI.Instance.ESAC, EStopFaultActionParameter);
        }

        /// <summary>
        /// Reading fills the private action parameters directly, so the public FaultAction
        /// properties reflect the drive's numbers through the cast.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(PositiveLimitSwitchFaultEnabled, ACSCommAPI.Instance.PLEN);
            ReadDriveValue(PositiveLimitSwitchFaultActionParameter, ACSCommAPI.Instance.PLAC);

            ReadDriveValue(NegativeLimitSwitchFaultEnabled, ACSCommAPI.Instance.NLEN);
            ReadDriveValue(NegativeLimitSwitchFaultActionParameter, ACSCommAPI.Instance.NLAC);

            ReadDriveValue(PositionErrorFaultEnabled, ACSCommAPI.Instance.PEEN);
            ReadDriveValue(PositionErrorFaultActionParameter, ACSCommAPI.Instance.PEAC);

            ReadDriveValue(EStopFaultEnabled, ACSCommAPI.Instance.ESEN);
            ReadDriveValue(EStopFaultActionParameter, ACSCommAPI.Instance.ESAC);
        }
    }
}
