/*
 * Holds the drive's fault responses: each fault source has an enable flag and an action code, and
 * the code is exposed as a FaultAction enum. SendSettingsToDrive writes each pair, enable first
 * and then action, and ReadSettingsFromDrive reads them back in the same order. The limit switch,
 * position error and E-stop pairs are always exchanged, while the stall detection, I2T and
 * velocity error pairs are exchanged only when DriveRuleSet reports support.
 */
using ACSCommLink;
using Fenlenex.Units;
using Fenlenex.ACSModel.ModelParameterCatalog;

namespace Fenlenex.ACSModel
{
    public class FaultSettings:DriveIO
    {
        /// <summary>
        /// These numbers are the codes sent to and read from the drive, because the action
        /// properties cast straight between this enum and a long.
        /// </summary>
        public enum FaultAction
        {
            StopMotion = 0,
            DisableMotor = 1,
            StopMotionWithoutFaultOutput = 2,
        }
        public BoolParameter PositiveLimitSwitchFaultEnabled { get; set; }
        /// <summary>
        /// Each action code lives in a private LongParameter holder, which is what SendDriveValue
        /// and ReadDriveValue use. Callers see only the public FaultAction wrapper next to it.
        /// </summary>
        private LongParameter PositiveLimitSwitchFaultActionParameter { get; set; }
        /// <summary>
        /// The getter casts through int, so a drive code outside 0 to 2 yields an unnamed
        /// FaultAction value instead of an error. The setter stores the enum's underlying number.
        /// </summary>
        public FaultAction PositiveLimitSwitchFaultAction { get { return (FaultAction)((int)PositiveLimitSwitchFaultActionParameter.Value); } set { PositiveLimitSwitchFaultActionParameter.Value = (long)((int)value); } }

        public BoolParameter NegativeLimitSwitchFaultEnabled { get; set; }
        private LongParameter NegativeLimitSwitchFaultActionParameter { get; set; }
        public FaultAction NegativeLimitSwitchFaultAction { get { return (FaultAction)((int)NegativeLimitSwitchFaultActionParameter.Value); } set { NegativeLimitSwitchFaultActionParameter.Value = (long)((int)value); } }

        public BoolParameter PositionErrorFaultEnabled { get; set; }
        private LongParameter PositionErrorFaultActionParameter { get; set; }
        public FaultAction PositionErrorFaultAction { get { return (FaultAction)((int)PositionErrorFaultActionParameter.Value); } set { PositionErrorFaultActionParameter.Value = (long)((int)value); } }

        public BoolParameter EStopFaultEnabled { get; set; }
        private LongParameter EStopFaultActionParameter { get; set; }
        public FaultAction EStopFaultAction { get { return (FaultAction)((int)EStopFaultActionParameter.Value); } set { EStopFaultActionParameter.Value = (long)((int)value); } }

        /// <summary>
        /// The last three faults have field initializers, but the constructor replaces every holder
        /// again, so the constructor's values are the ones in effect.
        /// </summary>
        private BoolParameter _stallDetectionEnabled = new BoolParameter();
        public BoolParameter StallDetectionEnabled { get { return _stallDetectionEnabled; } set { _stallDetectionEnabled = value; } }
        private LongParameter _stallDetectionActionParameter = new LongParameter() { Value = 0 };
        private LongParameter StallDetectionActionParameter { get { return _stallDetectionActionParameter; } set { _stallDetectionActionParameter = value; } }
        public FaultAction StallDetectionAction { get { return (FaultAction)((int)StallDetectionActionParameter.Value); } set { StallDetectionActionParameter.Value = (long)((int)value); } }

        /// <summary>
        /// I2T defaults to enabled with action 1, DisableMotor, while every other action code
        /// starts at 0, StopMotion.
        /// </summary>
        private BoolParameter _i2tFaultEnabled = new BoolParameter() { Value = true };
        public BoolParameter I2TFaultEnabled { get { return _i2tFaultEnabled; } set { _i2tFaultEnabled = value; } }
        private LongParameter _i2tFaultActionParameter = new LongParameter() { Value = 1 };
        private LongParameter I2TFaultActionParameter { get { return _i2tFaultActionParameter; } set { _i2tFaultActionParameter = value; } }
        public FaultAction I2TFaultAction { get { return (FaultAction)((int)I2TFaultActionParameter.Value); } set { I2TFaultActionParameter.Value = (long)((int)value); } }

        private BoolParameter _velocityErrorFaultEnabled = new BoolParameter() { Value = false };
        public BoolParameter VelocityErrorFaultEnabled { get { return _velocityErrorFaultEnabled; } set { _velocityErrorFaultEnabled = value; } }
        private LongParameter _velocityErrorFaultActionParameter = new LongParameter() { Value = 0 };
        private LongParameter VelocityErrorFaultActionParameter { get { return _velocityErrorFaultActionParameter; } set { _velocityErrorFaultActionParameter = value; } }
        public FaultAction VelocityErrorFaultAction { get { return (FaultAction)((int)VelocityErrorFaultActionParameter.Value); } set { VelocityErrorFaultActionParameter.Value = (long)((int)value); } }

        /// <summary>
        /// Creates each enable and action holder so that none is null when sent or read. The first
        /// four pairs are auto-properties with no initializer and would otherwise start as null.
        /// </summary>
        public FaultSettings()
        {
            PositiveLimitSwitchFaultEnabled = new BoolParameter();
            PositiveLimitSwitchFaultActionParameter = new LongParameter() { Value = 0 };
            NegativeLimitSwitchFaultEnabled = new BoolParameter();
            NegativeLimitSwitchFaultActionParameter = new LongParameter() { Value = 0 };
            PositionErrorFaultEnabled = new BoolParameter();
            PositionErrorFaultActionParameter = new LongParameter() { Value = 0 };
            EStopFaultEnabled = new BoolParameter();
            EStopFaultActionParameter = new LongParameter() { Value = 0 };
            StallDetectionEnabled = new BoolParameter();
            StallDetectionActionParameter = new LongParameter() { Value = 0 };
            I2TFaultEnabled = new BoolParameter() { Value = true };
            I2TFaultActionParameter = new LongParameter() { Value = 1 };
            VelocityErrorFaultEnabled = new BoolParameter();
            VelocityErrorFaultActionParameter = new LongParameter() { Value = 0 };
        }

        #region IDriveIO Members

        /// <summary>
        /// No availability or okToSend check is made here. Each SendDriveValue call pairs an
        /// ACSCommAPI command with the matching holder, and the always-sent pairs go first.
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

                // The optional faults are sent only where the rule set reports support; otherwise
                // the model's values for them are not sent at all.
                if (DriveRuleSet.Instance.StallDetectionSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.STEN, StallDetectionEnabled);
                    SendDriveValue(ACSCommAPI.Instance.STAC, StallDetectionActionParameter);
                }
                if (DriveRuleSet.Instance.I2TSafetyFaultConfig == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.ITEN, I2TFaultEnabled);
                    SendDriveValue(ACSCommAPI.Instance.ITAC, I2TFaultActionParameter);
                }
                if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.VEEN, VelocityErrorFaultEnabled);
                    SendDriveValue(ACSCommAPI.Instance.VEAC, VelocityErrorFaultActionParameter);
                }
        }

        /// <summary>
        /// Mirrors SendSettingsToDrive, using the same commands and support checks. For unsupported
        /// optional faults, the model keeps its defaults or its last values.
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
            if (DriveRuleSet.Instance.StallDetectionSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(StallDetectionEnabled, ACSCommAPI.Instance.STEN);
                ReadDriveValue(StallDetectionActionParameter, ACSCommAPI.Instance.STAC);
            }
            if (DriveRuleSet.Instance.I2TSafetyFaultConfig == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(I2TFaultEnabled, ACSCommAPI.Instance.ITEN);
                ReadDriveValue(I2TFaultActionParameter, ACSCommAPI.Instance.ITAC);
            }
            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(VelocityErrorFaultEnabled, ACSCommAPI.Instance.VEEN);
                ReadDriveValue(VelocityErrorFaultActionParameter, ACSCommAPI.Instance.VEAC);
            }
        }

        #endregion
    }
}
