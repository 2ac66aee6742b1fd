/*
 * Holds one process-wide model of a motion axis: the actuator choice, stepper and servo motors,
 * drive settings and a motion manager, built with defaults on first access to Instance. The
 * actuator type, motor type and motor-reverse flag are kept as LongParameter numbers, which are
 * exchanged with the drive through ACSCommAPI as OEN, OMEN and REVDIR. A stroke change runs
 * UpdateAndEnforceRangeOfMotion, which derives RangeOfMotion from the stroke and home settings and
 * then pulls software limits, zone limits, move targets and analog input positions into that
 * range. UpdateSafetySettings derives velocity, acceleration and current limits from the stepper
 * motor and the actuator. Many methods read instance_ rather than this, so they act on the shared
 * object, and Deserialize replaces that object.
 */
using System;
using System.Linq;

using System.Xml.Serialization; // for XmlIgnore

using Fenlenex.Units; // LongParameter
using ACSCommLink; // class ACSCommAPI , ACSLinkManager
using Fenlenex.ACSModel.Servo; // MotorServo, ServoTuner


namespace Fenlenex.ACSModel
{
    //======================================================================================================
    /// <summary>
    /// This is the master model class for the Fenlenex Model1 Classes.
    /// Users are expected to use this class exclusively and not access underlying classes.
    /// 
    /// DriveActuatorMotorAssembly is a combination of an actuator and a mototr,
    /// as well as the servo Drive.
    /// </summary>
    //======================================================================================================
    public sealed class DriveActuatorMotorAssembly : DriveIO
    {
        /// <summary>
        /// The shared object that Instance returns. It is null until Instance is first read,
        /// becomes null again after nullifyInstance, and is replaced outright by Deserialize.
        /// </summary>
        static DriveActuatorMotorAssembly instance_;

        #region properties
        /// <summary>
        /// Stores nothing of its own: it reads and writes the inherited isDriveIOSimulated member,
        /// and XmlIgnore keeps it out of saved files.
        /// </summary>
        [XmlIgnore]
        public bool isSimulated
        {
            get { return isDriveIOSimulated; }
            set { isDriveIOSimulated = value; }
        }

        /// <summary>
        /// Forwards to the static DriveIO.monitorOnly, so setting it through any assembly changes
        /// the one value shared by the whole DriveIO type.
        /// </summary>
        [XmlIgnore]
        public bool monitorOnly
        {
            get { return DriveIO.monitorOnly; }
            set { DriveIO.monitorOnly = value; }
        }

        #endregion properties

        #region user_units
        /// <summary>
        /// Kept in the UserUnits singleton rather than on this object, so a change here is seen by
        /// all code that reads UserUnits.Instance.
        /// </summary>
        public UserUnits.UserUnitGroup ConfiguredUserUnitGroup
        {
            get { return UserUnits.Instance.ConfiguredUserUnitGroup; }
            set { UserUnits.Instance.ConfiguredUserUnitGroup = value; }
        }
        #endregion user_units

        #region Actuator
        /// <summary>
        /// The actuator type stored as a long so it can go to and come from the drive as OEN. It is
        /// null until Instance creates it or ConfiguredActuatorType is first set.
        /// </summary>
        LongParameter ConfiguredActuatorTypeParameter { get; set; }

        /// <summary>
        /// Rotary and AC are Fenlenex actuators, Custom and Rodless other ones, FENLENEX and OTHER
        /// other spellings; FenlenexActuator and OtherActuator are values of their own.
        /// </summary>
        public enum ActuatorType { Fenlenex, Other, FenlenexActuator, OtherActuator,
            /// <summary>
            /// Each alias takes its target's number, so Rotary, AC and FENLENEX all equal Fenlenex
            /// (0) and Custom, Rodless and OTHER equal Other (1). FenlenexActuator is 2 and
            /// OtherActuator is 3, and the switches below send those to their default branches.
            /// </summary>
            FENLENEX = Fenlenex, Rotary = Fenlenex, AC = Fenlenex, OTHER = Other, Custom = Other, Rodless = Other };

        public ActuatorType ConfiguredActuatorType
        {
            get
            {
                // Casts the stored long straight back to the enum, so a number read from the drive
                // that matches no member comes back as an unnamed value. Reading before the
                // parameter exists throws a NullReferenceException.
                return ((ActuatorType)((ConfiguredActuatorTypeParameter.Value)));
            }
            set
            {
                // The setter creates the parameter on first use. XML loading relies on this,
                // because only this public property is saved, not the private parameter.
                if (null == ConfiguredActuatorTypeParameter)
                {
                    ConfiguredActuatorTypeParameter = new LongParameter();
                }
                ConfiguredActuatorTypeParameter.Value = ((long)value);
            }
        }

        /// <summary>
        /// The motor type as a long, sent and read as OMEN. It is created by Instance or lazily by
        /// the setter below.
        /// </summary>
        LongParameter ConfiguredMotorTypeParameter { get; set; }

        public ACSCommLink.ACSCommAPI.MotorTypeEnum ConfiguredMotorType
        {
            get
            {
                return ((ACSCommLink.ACSCommAPI.MotorTypeEnum)(ConfiguredMotorTypeParameter.Value));
            }
            set
            {
                if (null == ConfiguredMotorTypeParameter)
                {
                    ConfiguredMotorTypeParameter = new LongParameter();
                }
                ConfiguredMotorTypeParameter.Value = ((long)value);
            }
        }

        /// <summary>
        /// Takes the screw turns per inch from whichever actuator is configured. Values 2 and 3,
        /// and any unnamed number, fall through to default and give 0.
        /// </summary>
        public Decimal TurnsPerInch()
        {
            Decimal turnsPerInch = 0;
            switch (ConfiguredActuatorType)
            {
                case ActuatorType.Fenlenex:
                    turnsPerInch = FenlenexActuator.TurnsPerInch.Value;
                    break;
                case ActuatorType.Other:
                    turnsPerInch = OtherActuator.TurnsPerInch();
                    break;
                default:
                    break;
            }
            return turnsPerInch;
        }

        /// <summary>
        /// Divides by 25.4 mm per inch: 5 turns per inch gives about 0.19685 turns per mm, and 0
        /// stays 0. This is computed each time and is separate from the stored TurnsPerMM property,
        /// which MotorMaxSpeedSIUnits uses.
        /// </summary>
        public Decimal TurnsPerMm()
        {
            return (TurnsPerInch() / 25.4m);
        }

        /// <summary>
        /// Both actuator objects are kept side by side. Stroke, TurnsPerInch and the send and read
        /// methods choose between them by ConfiguredActuatorType.
        /// </summary>
        public FenlenexActuator FenlenexActuator { get; set; }

        public OtherActuator OtherActuator { get; set; }
        #endregion Actuator

        #region motor
        /// <summary>
        /// Backing field for StepperMotor. ReadActuatorSettingsFromDrive replaces the motor object
        /// on the shared instance with one from a catalog or from the drive.
        /// </summary>
        MotorStepper Motor_;

        public MotorStepper StepperMotor
        {
            get
            {
                return Motor_;
            }
            set
            {
                Motor_ = value;
            }
        }

        /// <summary>
        /// Used in place of StepperMotor by SendSettingsToDrive and EffectiveMaxContinuousCurrent
        /// when DriveRuleSet reports servo-specific support as Supported.
        /// </summary>
        public MotorServo ServoMotor { get; set; }

        /// <summary>
        /// The servo motor's own tuner, so the tuning values it sends come back into that motor.
        /// </summary>
        [XmlIgnore]
        public ServoTuner ServoTuner
        {
            get { return ServoMotor.GetTuner(); }
        }

        /// <summary>
        /// The motor's continuous current, held to the drive's maximum when the drive has one.
        /// </summary>
        public CurrentMeasurement EffectiveMaxContinuousCurrent
        {
            get
            {
                // The motor that supplies the current depends on DriveRuleSet: the servo's
                // ContinuousCurrent when servo-specific support is Supported, otherwise the
                // stepper's MaxContinuousCurrent.
                if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
                {
                    return LimitedTo(ServoMotor.ContinuousCurrent, Drive.ContinuousCurrentMax);
                }
                return LimitedTo(StepperMotor.MaxContinuousCurrent, Drive.ContinuousCurrentMax);
            }
        }

        /// <summary>
        /// The servo motor's peak current, held to the drive's peak maximum when the drive has one.
        /// </summary>
        public CurrentMeasurement MaxPeakCurrent
        {
            // Unlike EffectiveMaxContinuousCurrent, this takes the servo motor whatever
            // DriveRuleSet reports.
            get { return LimitedTo(ServoMotor.PeakCurrent, Drive.PeakCurrentMax); }
        }

        /// <summary>
        /// A copy of the motor's current; a drive maximum of zero means none is set.
        /// </summary>
        static CurrentMeasurement LimitedTo(CurrentMeasurement motorCurrent, CurrentMeasurement driveMax)
        {
            CurrentMeasurement current = new CurrentMeasurement(motorCurrent);
            // With a motor current of 3.0 and a drive maximum of 2.5, the result is 2.5. With a
            // drive maximum of 0, the result stays 3.0.
            if (driveMax.Value != 0)
            {
                current.Value = Math.Min(current.Value, driveMax.Value);
            }
            return current;
        }
        #endregion motor

        #region motor_reverse
        LongParameter MotorReverseParameter { get; set; }
        public bool MotorReverse {
            get
            {
                // Any nonzero number counts as reversed, so a value other than 0 or 1 read from
                // the drive still gives true.
                return (MotorReverseParameter.Value != 0);
            }
            set
            {
                if (null == MotorReverseParameter)
                {
                    MotorReverseParameter = new LongParameter();
                }
                // Stores exactly 1 or 0, which is what SendActuatorSettingsToDrive sends as
                // REVDIR.
                MotorReverseParameter.Value = !value ? 0 : 1;
            }
        }
        #endregion motor_reverse
        #region drive
        /// <summary>
        /// Holds the settings that Instance fills with defaults. The range-of-motion and safety
        /// methods reach it through instance_.
        /// </summary>
        public Drive Drive { get; set; }
        #endregion drive

        #region motion_manager
        /// <summary>
        /// Target of the move, jog and homing values that Instance sets up.
        /// UpdateAndEnforceRangeOfMotion changes its position ranges.
        /// </summary>
        public MotionManager MotionManager { get; set; }
        #endregion motion_manager

        #region Instance
        /// <summary>
        /// Builds the default assembly on first access and returns the same object after that,
        /// until nullifyInstance or Deserialize changes instance_.
        /// </summary>
        public static DriveActuatorMotorAssembly Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new DriveActuatorMotorAssembly();

                    instance_.ConfiguredActuatorTypeParameter = new LongParameter();
                    // Defaulting to Fenlenex means stroke, turns and the actuator settings sent to
                    // the drive start out coming from FenlenexActuator.
                    instance_.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Fenlenex;

                    instance_.FenlenexActuator = new FenlenexActuator();
                    instance_.OtherActuator = new OtherActuator();

                    // A starting range of -10000 to 10000. UpdateRangeOfMotion replaces it once a
                    // nonzero stroke is configured and UpdateAndEnforceRangeOfMotion runs.
                    instance_.RangeOfMotion = new UserDistanceMeasurement()
                    {
                        Min = -10000,
                        Max = 10000  
                    };

                    // Both motors are created, because the choice between them is made later
                    // through DriveRuleSet.
                    instance_.StepperMotor = new MotorStepper();
                    instance_.ServoMotor = new MotorServo();

                    instance_.ConfiguredMotorTypeParameter = new LongParameter();
                    // MotorReverse starts at 0, so it reads false.
                    instance_.MotorReverseParameter = new LongParameter() { Value = 0 };

                    // Homing defaults to a hard stop in the negative direction with offset 0, and
                    // the home velocities 12.70 and 25.40 are the pair that
                    // setHometoIndexPulseDefaultValues restores. Zone limits start at 5 and 95 and
                    // software limits at -10000 and 10000. UpdateAndEnforceRangeOfMotion later
                    // pulls all four into RangeOfMotion.
                    instance_.Drive = new Drive()
                    {
                        IOConfiguration = new IOConfiguration(),
                        ModeSetupRecordList = new ModeSetupRecordList(),
                        MotionSequencer = new MotionSequencer(),

                        HomeSettings = new HomeSettings()
                        {
                            Method = HomeMethod.HomeToHardStop,
                            Direction = HomeDirection.HomeDirectionNegative,

                            VelocityToStopOrLimit = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 12.70M }),
                            VelocityToOffset = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 25.40M }),
                            Accel = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 0.000M }),
                            Decel = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 0.000M }),
                            Offset = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() {Min = -10000, Max = 10000, Value=0.0M}),
                            Force = new Fenlenex.Units.PercentMeasurement()
                            {
                                Value=100.0M, Min=10M,
                            },
                            AutomaticallyHomeOnPowerUp = false
                        },

                        FaultSettings = new FaultSettings(),
                        SafetyAndMotionSettings = new SafetyAndMotionSettings()
                        {
                            InPositionCriteria = new InPositionCriteria()
                            {
                                Position = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 1M }),
                                SettleTime = new Fenlenex.Units.UserTimeMeasurement(new TimeMeasurement() { Max=120.0M, Value = 0 }),

                                EndpointCorrection = new Fenlenex.Units.BoolParameter() { Value = false }
                            },

                            PositionError = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 5M }),
                            VelocityError = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 0.000M }),
                            MotionLimits = new MotionLimits()
                            {
                                MaximumVelocity = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 0.000M }),
                                MaximumAccel = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 0.000M }),
                                MaximumDecel = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 0.000M })
                            },

                            CurrentLimits = new CurrentLimits()
                            {
                                OverCurrent = new Fenlenex.Units.UserCurrentMeasurement() { Value = 4.4M },
                                ContinuousCurrentLimit = new Fenlenex.Units.UserCurrentMeasurement() { Value = 0.0M },
                                PeakCurrentDuration = new Fenlenex.Units.UserTimeMeasurement(),
                                CurrentLimit = new Fenlenex.Units.UserCurrentMeasurement() { Value = 0.0M },
                                HoldingCurrent = new Fenlenex.Units.PercentMeasurement() { Value=100.0M, Min=10M }
                            },

                            PositiveNegativeLimits = new PositiveNegativeLimits()
                            {
                                SWNegativeLimit = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = -10000.0M }),
                                ZoneNegativeLimit = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 5.0M }),
                                ZonePositiveLimit = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 95.0M }),
                                SWPositiveLimit = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 10000.0M })
                            }
                        }
                    };

                    // Move defaults are position 0, step 12.70, velocity 25.4, acceleration and
                    // deceleration 254.0 and force 100% with a minimum of 10. The jog settings
                    // repeat those numbers.
                    instance_.MotionManager = new MotionManager()
                    {
                        RequestedPosition = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 0.0M }),
                        IncrementalMoveDelta = new Fenlenex.Units.UserDistanceMeasurement(new DistanceMeasurement() { Min = -10000, Max = 10000, Value = 12.70M }),
                        RequestedVelocity = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 25.4M }),
                        Acceleration = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 254.0M }),
                        Deceleration = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 254.0M }),
                        ForcePercent = new Fenlenex.Units.PercentMeasurement() { Min = 10, Value=100.0M },

                        JogVelocity = new Fenlenex.Units.UserVelocityMeasurement(new VelocityMeasurement() { Min = 0, Max = 0, Value = 25.4M }),
                        JogAcceleration = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 254.0M }),
                        JogDeceleration = new Fenlenex.Units.UserAccelerationMeasurement(new AccelerationMeasurement() { Min = 0, Max = 0, Value = 254.0M }),
                        JogForcePercent = new Fenlenex.Units.PercentMeasurement() { Min = 10, Value=100.0M },
                        
                    };

                    // Runs last because the record lists must already be attached to Drive before
                    // they are initialized.
                    instance_.Drive.ModeSetupRecordList.Initialize();
                    instance_.Drive.IndexerSetupRecordList.Initialize();
                }
                return instance_;
            }
        }

        /// <summary>
        /// The next Instance starts again from the defaults.
        /// </summary>
        public static void nullifyInstance()
        {
            // Objects that already hold the old reference keep it. Only the next read of Instance
            // rebuilds the defaults.
            instance_ = null;
        }
        #endregion Instance

        #region singleton
        public bool DriveConnected()
        {
            // Answers from the current link of the ACSLinkManager singleton, not from any state
            // held by this assembly.
            return ACSLinkManager.Instance.CurrentLink().IsConnected();
        }
        #endregion singleton

        #region SendSettingsToDrive
        /// <summary>
        /// Sends in a fixed order: actuator settings first (type, motor type, actuator data,
        /// reverse), then exactly one motor chosen by DriveRuleSet, then the drive. The motor not
        /// chosen is not sent.
        /// </summary>
        public void SendSettingsToDrive()
        {
            // send actuator settings
            SendActuatorSettingsToDrive();
            // send motor settings
            if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
                ServoMotor.SendSettingsToDrive();
            else
                StepperMotor.SendSettingsToDrive();
            // send Drive and program state settings
            Drive.SendSettingsToDrive();
        }
        #endregion SendSettingsToDrive

        #region stroke
        public UserDistanceMeasurement Stroke
        {
            get
            {
                // Values 2 and 3 match neither case and get a new, empty UserDistanceMeasurement.
                switch (ConfiguredActuatorType)
                {
                    case ActuatorType.Fenlenex:
                        return new UserDistanceMeasurement(FenlenexActuator.Stroke);
                    case ActuatorType.Other:
                        return new UserDistanceMeasurement(OtherActuator.Stroke);
                }
                return new UserDistanceMeasurement();
            }
            set
            {
                // Both branches store value.SystemValue, but only the Fenlenex branch compares
                // against SystemValue, while the Other branch compares against value.Value. The
                // range is recomputed only when that comparison sees a change.
                switch (ConfiguredActuatorType)
                {
                    case ActuatorType.Fenlenex:
                        if (FenlenexActuator.Stroke.Value != value.SystemValue)
                        {
                            FenlenexActuator.Stroke.Value = value.SystemValue;
                            this.UpdateAndEnforceRangeOfMotion();
                        }
                        break;
                    case ActuatorType.Other:
                        if (OtherActuator.Stroke.Value != value.Value)
                        {
                            OtherActuator.Stroke.Value = value.SystemValue;
                            this.UpdateAndEnforceRangeOfMotion();
                        }
                        break;
                }
            }
        }

        public void SetStrokeInUserUnits(decimal newValue)
        {
            // This pre-check always compares against the Fenlenex stroke, even when the Other
            // actuator is configured; if the new value equals the Fenlenex stroke, the Other
            // stroke is left unchanged.
            bool isDifferent = (newValue != (FenlenexActuator.Stroke.Value));

            // When the value equals the Fenlenex stroke nothing happens for any actuator type,
            // including values 2 and 3, which would otherwise throw.
            if (isDifferent)
            {
                // A null actuator object is skipped without error, while actuator types 2 and 3
                // throw ApplicationException.
                switch (ConfiguredActuatorType)
                {
                    case ActuatorType.Fenlenex:
                        if (null != FenlenexActuator
                            && newValue != FenlenexActuator.Stroke.Value)
                        {
                            // Converts the user-unit number to the stored system value.
                            FenlenexActuator.Stroke.Value = new UserDistanceMeasurement(FenlenexActuator.Stroke) { Value = newValue }.SystemValue;
                            this.UpdateAndEnforceRangeOfMotion();
                        }
                        break;
                    case ActuatorType.Other:
                        if (null != OtherActuator
                            && newValue != OtherActuator.Stroke.Value)
                        {
                            // Stores newValue as given, with no user-unit conversion, unlike the
                            // Fenlenex branch above.
                            OtherActuator.Stroke.Value = newValue;
                            this.UpdateAndEnforceRangeOfMotion();
                        }
                        break;
                    default:
                        throw (new System.ApplicationException(string.Format("Invalid ActuatorType: {0}", ConfiguredActuatorType)));
                }
            }
        }

        /// <summary>
        /// Unlike SetStrokeInUserUnits there is no pre-check, so each branch tests only its own
        /// actuator's stroke. A null actuator is skipped and types 2 and 3 throw.
        /// </summary>
        public void SetStrokeInMM(decimal newValue)
        {
            switch (ConfiguredActuatorType)
            {
                case ActuatorType.Fenlenex:
                    if (null != FenlenexActuator
                        && newValue != FenlenexActuator.Stroke.Value)
                    {
                        // The Fenlenex branch writes the millimetre number straight into Value.
                        FenlenexActuator.Stroke.Value = newValue;
                        this.UpdateAndEnforceRangeOfMotion();
                    }
                    break;
                case ActuatorType.Other:
                    if (null != OtherActuator
                        && newValue != OtherActuator.Stroke.Value)
                    {
                        // For Other actuators the millimetre value is written through SystemValue,
                        // whereas the Fenlenex branch writes Value; the inequality test still
                        // compares against Value.
                        OtherActuator.Stroke.SystemValue = newValue;
                        this.UpdateAndEnforceRangeOfMotion();
                    }
                    break;
                default:
                    throw (new System.ApplicationException(string.Format("Invalid ActuatorType: {0}", ConfiguredActuatorType)));
            }
        }

        /// <summary>
        /// 2 inches becomes 50.8 and then follows the SetStrokeInMM rules.
        /// </summary>
        public void SetStrokeInInches(decimal newValueInches)
        {
            SetStrokeInMM(newValueInches * 25.4M);
        }
        #endregion stroke

        #region range_of_motion
        /// <summary>
        /// Serialize does not write this value. After loading it is restored only when
        /// UpdateRangeOfMotion runs again.
        /// </summary>
        [XmlIgnore]
        public UserDistanceMeasurement RangeOfMotion { get; set; }
        #endregion range_of_motion

        #region TurnsPerMM
        /// <summary>
        /// A plain stored number, separate from TurnsPerMm(). MotorMaxSpeedSIUnits treats 0 or less
        /// as unknown and returns 0.
        /// </summary>
        public decimal TurnsPerMM { get; set; }
        #endregion TurnsPerMM
                    
        void boundValue(IMeasurement msmt)
        {
            // Clamps Value into Min..Max: with Min 0 and Max 10, a value of 12 becomes 10 and -3
            // becomes 0. If Min exceeds Max, the result is Min.
            msmt.Value = Math.Max(msmt.Min, Math.Min(msmt.Value, msmt.Max));
        }

        #region safety_settings
        /// <summary>
        /// Does nothing until a motor model name is set, and for Fenlenex actuators also needs a
        /// nut/screw configuration; before that the limits keep their defaults.
        /// </summary>
        public void UpdateSafetySettings()
        {
            // Works on instance_, not this, so it updates the shared assembly's drive whichever
            // object it is called on.
            SafetyAndMotionSettings settings = instance_.Drive.SafetyAndMotionSettings;

            if (instance_.StepperMotor.MotorModel.Value.Length > 0)
            {
                if (instance_.ConfiguredActuatorType == DriveActuatorMotorAssembly.ActuatorType.Other
                    || 0 < instance_.FenlenexActuator.NutScrewConfiguration.Value.Length)
                {
                    // Only the ranges are set here (0 to the stroke). The current values of these
                    // two measurements are not clamped.
                    settings.InPositionCriteria.Position.Min = 0;
                    settings.InPositionCriteria.Position.Max = Stroke.Value;

                    settings.PositionError.Min = 0;
                    settings.PositionError.Max = Stroke.Value;

                    {
                        // Takes the inner velocity measurement, raises or lowers its Max to the
                        // theoretical top speed, and wraps it in a new user measurement before
                        // clamping. When the top speed is unknown (0), Max is 0 and the value is
                        // pulled to at most 0.
                        Fenlenex.Units.VelocityMeasurement msmt = settings.MotionLimits.MaximumVelocity.VelocityMeasurement();
                        msmt.Max = TheoreticalMaxVelocitySIUnits();
                        settings.MotionLimits.MaximumVelocity = new Fenlenex.Units.UserVelocityMeasurement(msmt);
                    }
                    boundValue(settings.MotionLimits.MaximumVelocity);

                    // 1000 / 25 is integer arithmetic and gives 40, so the acceleration ceiling is
                    // 40 times the velocity ceiling. A velocity Max of 50 gives an acceleration
                    // Max of 2000.
                    settings.MotionLimits.MaximumAccel.Max = (1000 / 25) * settings.MotionLimits.MaximumVelocity.Max;
                    boundValue(settings.MotionLimits.MaximumAccel);

                    // Deceleration is rebuilt from the acceleration measurement, so it takes its
                    // limits from MaximumAccel rather than keeping its own.
                    settings.MotionLimits.MaximumDecel = new Fenlenex.Units.UserAccelerationMeasurement(settings.MotionLimits.MaximumAccel);

                    // The allowed current runs from a tenth of the motor's continuous rating up to
                    // the full rating. A motor rated 2.0 gives 0.2 to 2.0, and the current value
                    // is then clamped into that range.
                    settings.CurrentLimits.CurrentLimit.Min = instance_.StepperMotor.MaxContinuousCurrent.Value / 10;

                    settings.CurrentLimits.CurrentLimit.Max = instance_.StepperMotor.MaxContinuousCurrent.Value;
                    boundValue(settings.CurrentLimits.CurrentLimit);

                    // The holding-current range takes its Min from the motor's
                    // MaxHoldingCurrentPercent.Min and its Max from that measurement's Value.
                    settings.CurrentLimits.HoldingCurrent.Min = instance_.StepperMotor.MaxHoldingCurrentPercent.Min;
                    settings.CurrentLimits.HoldingCurrent.Max = instance_.StepperMotor.MaxHoldingCurrentPercent.Value;
                    boundValue(settings.CurrentLimits.HoldingCurrent);

                    // The overcurrent setting is pinned to 4.4 for its minimum, value and maximum,
                    // the same number Instance starts with, and is not derived from the motor.
                    settings.CurrentLimits.OverCurrent.Min = 4.4M;
                    settings.CurrentLimits.OverCurrent.Value = 4.4M;
                    settings.CurrentLimits.OverCurrent.Max = 4.4M;
                }
            }
        }

        public decimal TheoreticalMaxVelocitySIUnits()
        {
            decimal maxVelocity = MotorMaxSpeedSIUnits();

            // For the Fenlenex actuator the lower of the motor and actuator speeds wins; an
            // actuator speed of 0 or less is treated as unknown and ignored.
            if (ConfiguredActuatorType == ActuatorType.Fenlenex) // Fenlenex stepper actuator
            {
                decimal fenlenexMaxSpeedSIUnits = FenlenexActuatorMaxSpeedSIUnits();
                if (0 < fenlenexMaxSpeedSIUnits)
                {
                    // A motor speed of 40 and an actuator speed of 30 give 30. An actuator speed
                    // of 0 leaves 40.
                    maxVelocity = Math.Min(maxVelocity, fenlenexMaxSpeedSIUnits);
                }
            }

            return maxVelocity;
        }

        public decimal FenlenexActuatorMaxSpeedSIUnits()
        {
            // Reads the shared instance's FenlenexActuator, not this object's.
            decimal maxSpeeed = instance_.FenlenexActuator.MaxSpeedSIUnits;
            return (maxSpeeed);
        }

        public decimal MotorMaxSpeedSIUnits()
        {
            decimal maxSpeed = 0;
            if (instance_.StepperMotor != null
                && instance_.StepperMotor.MaxRPM.Value > 0
                && instance_.TurnsPerMM > 0)
            {
                // MaxRPM / 60 gives turns per second, and dividing by turns per mm gives mm per
                // second. For example, 3000 RPM at 0.2 turns per mm gives 50 / 0.2 = 250. The
                // result is 0 when there is no stepper or when either input is not positive.
                maxSpeed = (instance_.StepperMotor.MaxRPM.Value / 60) / instance_.TurnsPerMM;
            }
            return maxSpeed;
        }
        #endregion safety_settings

        #region stroke
        public UserDistanceMeasurement ConfiguredStroke()
        {
            switch (ConfiguredActuatorType)
            {
                case ActuatorType.Fenlenex:
                    return new UserDistanceMeasurement(FenlenexActuator.Stroke);
                case ActuatorType.Other:
                    return new UserDistanceMeasurement(OtherActuator.Stroke);
                default:
                    // Values 2 and 3 give null. UpdateAndEnforceRangeOfMotion checks for this, but
                    // UpdateRangeOfMotion does not.
                    return null;
            }
        }
        #endregion stroke

        #region range_of_motion
        public void UpdateAndEnforceRangeOfMotion()
        {
            try
            {
                // With no stroke, or a stroke of 0, the method returns at once and every limit
                // keeps its previous range.
                UserDistanceMeasurement userStroke = ConfiguredStroke();
                if (null == userStroke
                    || 0 == userStroke.SystemValue)
                {
                    return;
                }

                // RangeOfMotion must be rebuilt first, because every clamp below reads its Min and
                // Max.
                UpdateRangeOfMotion();

                PositiveNegativeLimits posNegLimits = 
                    instance_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;

                // Each limit gets the new range and then has its value pulled into it. With stroke
                // 100, homing negative to a hard stop and offset 0, the range is 0..100: SW
                // negative -10000 becomes 0, the zones at 5 and 95 stay, and SW positive 10000
                // becomes 100.
                SetMinMaxLimit(posNegLimits.SWNegativeLimit, RangeOfMotion.Min, RangeOfMotion.Max);
                SetMinMaxLimit(posNegLimits.ZoneNegativeLimit, RangeOfMotion.Min, RangeOfMotion.Max);
                SetMinMaxLimit(posNegLimits.ZonePositiveLimit, RangeOfMotion.Min, RangeOfMotion.Max);
                SetMinMaxLimit(posNegLimits.SWPositiveLimit, RangeOfMotion.Min, RangeOfMotion.Max);

                // The requested position gets the new range, but its value is not clamped here.
                UserDistanceMeasurement reqPosition = instance_.MotionManager.RequestedPosition;
                reqPosition.Min = RangeOfMotion.Min;
                reqPosition.Max = RangeOfMotion.Max;
                instance_.MotionManager.RequestedPosition = reqPosition;

                // The incremental step may be anywhere from 0 to one full stroke. The stroke is
                // taken as Value rather than SystemValue, and the step's own value is not clamped.
                UserDistanceMeasurement incrDelta = instance_.MotionManager.IncrementalMoveDelta;

                instance_.MotionManager.IncrementalMoveDelta.Min = 0;
                instance_.MotionManager.IncrementalMoveDelta.Max = userStroke.Value;
                instance_.MotionManager.IncrementalMoveDelta = incrDelta;

                // The two analog input positions are the only values outside the limits that are
                // clamped into the range.
                AnalogInputSettings ais = this.Drive.AnalogInputSettings;
                ais.PositionMin.Min = RangeOfMotion.Min;
                ais.PositionMin.Max = RangeOfMotion.Max;
                boundValue(ais.PositionMin);

                ais.PositionMax.Min = RangeOfMotion.Min;
                ais.PositionMax.Max = RangeOfMotion.Max;
                boundValue(ais.PositionMax);
            }
            catch (Exception e)
            {
                // Any failure above is only traced, so the steps that finished before it stay
                // applied and the rest are skipped.
                System.Diagnostics.Trace.WriteLine(string.Format("exception: {0}", e.Message));
            }
        }

        /// <summary>
        /// Needs a non-null ConfiguredStroke. Called with actuator type 2 or 3 outside
        /// UpdateAndEnforceRangeOfMotion, it throws at the first stroke read.
        /// </summary>
        public void UpdateRangeOfMotion()
        {
            UserDistanceMeasurement userStroke = ConfiguredStroke();

            // The home offset gets a range of 0 to the stroke, but its value is not clamped, so
            // the ranges below can use an offset outside it.
            HomeSettings hS = instance_.Drive.HomeSettings;
            hS.Offset.Min = 0;
            hS.Offset.Max = userStroke.Value;
            // With stroke 100 and offset 10: a positive hard stop gives -90..10, a negative hard
            // stop gives -10..90, and homing to a limit or to the index pulse gives -100..100 with
            // the offset ignored. Any other method throws.
            switch (hS.Method)
            {
                case HomeMethod.HomeToHardStop:
                    if (HomeDirection.HomeDirectionPositive == hS.Direction)
                    {
                        RangeOfMotion = new UserDistanceMeasurement()
                        {
                            Min = -(userStroke.Value - hS.Offset.Value),
                            Max = hS.Offset.Value,
                            Value = 0
                        };
                    }
                    else
                    {
                        RangeOfMotion = new UserDistanceMeasurement()
                        {
                            Min = -hS.Offset.Value,
                            Max = userStroke.Value - hS.Offset.Value,
                            Value = 0
                        };
                    }
                    break;
                case HomeMethod.HomeToLimit:
                case HomeMethod.HomeToIndexPulse:
                    RangeOfMotion = new UserDistanceMeasurement()
                    {
                        Min = -userStroke.Value,
                        Max = userStroke.Value,
                        Value = 0
                    };
                    break;
                default:
                    throw (new System.ApplicationException(string.Format("Invalid HomeMethod: {0}", hS.Method)));
            }
        }

        /// <summary>
        /// Homing to the index pulse stops on the pulse itself, so the offset goes back to 0 and the
        /// velocities to those a new assembly starts with.
        /// </summary>
        public void setHometoIndexPulseDefaultValues()
        {
            // Writes through SystemValue and leaves each measurement's Min and Max as they are.
            HomeSettings hS = Drive.HomeSettings;
            hS.VelocityToStopOrLimit.SystemValue = 12.70M;
            hS.VelocityToOffset.SystemValue = 25.40M;
            hS.Offset.SystemValue = 0.0M;
        }

        public void setPositionLimitsToExtremeValues()
        {
            PositiveNegativeLimits posNegLimits =
                instance_.Drive.SafetyAndMotionSettings.PositiveNegativeLimits;

            // Puts the software limits on the edges of the current RangeOfMotion without clamping.
            // The zone limits are untouched.
            posNegLimits.SWPositiveLimit.Value = RangeOfMotion.Max;
            posNegLimits.SWNegativeLimit.Value = RangeOfMotion.Min;
        }

        static void SetMinMaxLimit(Fenlenex.Units.IMeasurement userMsmt, decimal minPosition, decimal maxPosition)
        {
            // Max is set before Min, and the value is then clamped. With a range of -10..90, a
            // value of 95 becomes 90 and -20 becomes -10. If the minimum exceeds the maximum, the
            // value ends at the minimum.
            userMsmt.Max = maxPosition;
            userMsmt.Min = minPosition;

            userMsmt.Value = Math.Min(userMsmt.Value, userMsmt.Max);
            userMsmt.Value = Math.Max(userMsmt.Min, userMsmt.Value);
        }

        #endregion range_of_motion

        #region enable_drive
        public void EnableDriveIfNeeded()
        {
            // Enabling comes before taking host control. Each step runs only if its state is not
            // already set, so repeated calls send nothing new.
            if (! MotionManager.isEnabled)
            {
                MotionManager.EnableDrive();
            }
            if (! MotionManager.HostInControl)
            {
                MotionManager.HostInControl = true;
            }
        }
        #endregion enable_drive

        #region home
        /** \brief Homes the actuator.

        This method does the following steps:<br>
        1. Enables the drive if needed<br>
        2. Calls SendSettingsToDrive to ensure that drive is in sync with local data.<br>
        3. Tells the motion manager to start homing.<br>
        */
        public void GoHome()
        {
            EnableDriveIfNeeded();

            // The drive must be enabled and under host control before settings are pushed and
            // homing starts. Skipping the send would let the drive home with whatever it last
            // held.
            SendSettingsToDrive();

            MotionManager.Home();
        }
        #endregion home

        #region serialization
        public void Serialize(string filename)
        {
            // XmlSerializer writes only public read/write members not marked XmlIgnore. The
            // actuator type, motor type and reverse flag are therefore saved through their public
            // properties, and RangeOfMotion, isSimulated, monitorOnly and ServoTuner are left out.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());

            // Creating the writer overwrites any existing file of that name.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filename);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        public void Deserialize(string filename)
        {
            // The loaded object is built by the serializer, so the defaults and record-list
            // initialization done in Instance do not run for it.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            System.IO.StreamReader reader = new System.IO.StreamReader(filename);

            DriveActuatorMotorAssembly loaded = (DriveActuatorMotorAssembly)serializer.Deserialize(reader);
            // The loaded object becomes the shared instance, while this object is left unchanged.
            // Callers must read Instance again to see the loaded data.
            instance_ = loaded;
            reader.Close();
        }
        #endregion serialization

        #region FenlenexActuator_settings
        public void SendActuatorSettingsToDrive()
        {
            // Order matters on the drive side: type (OEN) and motor type (OMEN) go first, then the
            // configured actuator's own settings, and REVDIR goes last.
            ACSCommAPI acs = ACSCommAPI.Instance;
            SendDriveValue(acs.OEN, ConfiguredActuatorTypeParameter);
            SendDriveValue(acs.OMEN, ConfiguredMotorTypeParameter);

            // Every value other than Fenlenex, including 2 and 3, takes the OtherActuator branch
            // here, unlike the switches elsewhere, which ignore or reject those values.
            if (ConfiguredActuatorType == ActuatorType.Fenlenex)
            {
                FenlenexActuator.SendSettingsToDrive();
            }
            else
            {
                OtherActuator.SendSettingsToDrive();
            }

            SendDriveValue(acs.REVDIR, MotorReverseParameter);
        }

        public void ReadActuatorSettingsFromDrive()
        {
            ACSCommAPI acs = ACSCommAPI.Instance;

            // The actuator type must be read first, because it decides which actuator object reads
            // its own settings next.
            ConfiguredActuatorTypeParameter.Value = ((ACSReadableParameter)acs.OEN).Get().ResponseValueLong();
            ConfiguredMotorTypeParameter.Value = ((ACSReadableParameter)acs.OMEN).Get().ResponseValueLong();

            if (ConfiguredActuatorType == ActuatorType.Fenlenex)
            {
                FenlenexActuator.ReadSettingsFromDrive();
            }
            else
            {
                OtherActuator.ReadSettingsFromDrive();
            }

            // Load the identified motor.
            {
                // The motor is stored on Instance, not this, so when this is not the shared object
                // its own StepperMotor stays unchanged.
                FenlenexStepperMotorCatalog catalog1 = FenlenexStepperMotorCatalog.Instance;
                // MotorOption is always taken from the Fenlenex actuator, even when the Other type
                // is configured. The Fenlenex catalog is tried first, then the Other catalog, and
                // only then is the motor read from the drive.
                if (!ReferenceEquals(null, this.FenlenexActuator.MotorOption)
                    && catalog1.ContainsKey(this.FenlenexActuator.MotorOption.Value))
                {
                    DriveActuatorMotorAssembly.Instance.StepperMotor = catalog1.Get(this.FenlenexActuator.MotorOption.Value);
                }
                else
                {
                    OtherStepperMotorCatalog catalog2 = OtherStepperMotorCatalog.Instance;
                    if (!ReferenceEquals(null, this.FenlenexActuator.MotorOption)
                        && catalog2.ContainsKey(this.FenlenexActuator.MotorOption.Value))
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = catalog2.Get(this.FenlenexActuator.MotorOption.Value);
                    }
                    else
                    {
                        DriveActuatorMotorAssembly.Instance.StepperMotor = new MotorStepper();
                        // With no catalog match, a new motor object fetches its own values from
                        // the drive.
                        DriveActuatorMotorAssembly.Instance.StepperMotor.ReadSettingsFromDrive();
                    }
                }
            }

            // REVDIR is read last, mirroring the send order.
            MotorReverseParameter.Value = ((ACSReadableParameter)acs.REVDIR).Get().ResponseValueLong();
        }

        /// if the aboslute difference between the sw limit negative and the position is less than the instroke crtieria, then return true
        public bool IsAtNegativeSoftwareLimit()
        {
            // Compares signed positions; with a tolerance of 1, any position within 1 of the
            // limit matches.
            decimal positionDifference = Math.Abs(ACSCommAPI.Instance.CurrentPosition() -
            this.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit.SystemValue);

            // Because the test is less-or-equal, a gap exactly equal to the tolerance still
            // counts. With the limit at -50, a position of -49.2 and a tolerance of 1, the gap is
            // 0.8 and the result is true. A tolerance of 0 needs an exact match.
            return (positionDifference <= this.Drive.SafetyAndMotionSettings.InPositionCriteria.Position.SystemValue);
        }
        /// if the aboslute difference between the sw limit positive and the position is less than the instroke crtieria, then return true
        public bool IsAtPositiveSoftwareLimit()
        {
            // Works the same way at the positive limit: with the limit at 100, a position of 101
            // and a tolerance of 1, the gap is 1 and the result is true.
            decimal positionDifference = Math.Abs(ACSCommAPI.Instance.CurrentPosition() -
            this.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit.SystemValue);

            return (positionDifference <= this.Drive.SafetyAndMotionSettings.InPositionCriteria.Position.SystemValue);
        }

        #endregion FenlenexActuator_settings

    }
}
