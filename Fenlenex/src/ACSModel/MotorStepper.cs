/*
 * Models a stepper motor as a set of parameter and measurement objects and moves them to and from
 * a drive through the inherited SendDriveValue and ReadDriveValue calls, each keyed by an
 * ACSCommAPI identifier. Static helpers convert microstep modes to and from display labels.
 * IsValid checks that the physical values are usable. Optional items (gear ratio, microstep,
 * brake) are sent and read only when DriveRuleSet.Instance reports them Supported. MaxRPM, the
 * gear ratio and the microstep are sent only when marked modified, and each flag is cleared once
 * its send returns.
 */
using System;
using Fenlenex.Units;
using ACSCommLink;
using System.Diagnostics.CodeAnalysis;

namespace Fenlenex.ACSModel
{
    public class MotorStepper : DriveIO
    {
		
        /// <summary>
        /// Each member's number is its step divisor, e.g. Eighth_Step is 8, which MSM_ToString
        /// labels "1/8 Step". Default is 0, which IsValid also accepts for Microstep.
        /// </summary>
        public enum StepperMicrostepModes
        {
            Default = 0,
            Full_Step = 1,
            Half_Step = 2,
            Quarter_Step = 4,
            Eighth_Step = 8,
            Sixteenth_Step = 16,
            ThirtySecondth_Step = 32,
            SixtyFourth_Step = 64,
            OneTwentyEighth_Step = 128,
            TwoFiftySixth_Step = 256
        }

        /// <summary>
        /// Backing field for PartNumber. Unlike most settings here, PartNumber is neither sent to
        /// nor read from the drive in this class.
        /// </summary>
        private LongParameter partnumber_ = new LongParameter() { Value = 0 };

        private CurrentMeasurement MaxContinuousCurrent_;
        /// <summary>
        /// Public field behind MaxHoldingCurrentPercent. Assigning it directly bypasses the setter,
        /// which would otherwise reset Min to 0.1.
        /// </summary>
        public PercentMeasurement MaxHoldingCurrentPercent_;

        /// <summary>
        /// Gives the model string as the motor's text form, so a motor shows as its MotorModel
        /// value wherever it is turned into a string.
        /// </summary>
        override public string ToString()
        {
            return MotorModel.Value;
        }

        /// <summary>
        /// Maps a mode to its display label. An integer cast to the enum that matches no member,
        /// such as 3, yields "Unknown".
        /// </summary>
        public static string MSM_ToString(StepperMicrostepModes mode)
        {
            switch (mode)
            {
                case StepperMicrostepModes.Default:
                    return "Default";
                case StepperMicrostepModes.Full_Step:
                    return "Full Step";
                case StepperMicrostepModes.Half_Step:
                    return "1/2 Step";
                case StepperMicrostepModes.Quarter_Step:
                    return "1/4 Step";
                case StepperMicrostepModes.Eighth_Step:
                    return "1/8 Step";
                case StepperMicrostepModes.Sixteenth_Step:
                    return "1/16 Step";
                case StepperMicrostepModes.ThirtySecondth_Step:
                    return "1/32 Step";
                case StepperMicrostepModes.SixtyFourth_Step:
                    return "1/64 Step";
                case StepperMicrostepModes.OneTwentyEighth_Step:
                    return "1/128 Step";
                case StepperMicrostepModes.TwoFiftySixth_Step:
                    return "1/256 Step";
                default:
                    return "Unknown";

            }
        }
        /// <summary>
        /// Inverse of MSM_ToString. Matching is exact and case-sensitive, so "1/8 step", "Unknown"
        /// or null all fall through to Default instead of raising an error.
        /// </summary>
        public static StepperMicrostepModes String_ToMSM(string mode)
        {
            switch (mode)
            {
                case "Default":
                    return StepperMicrostepModes.Default;
                case "Full Step":
                    return StepperMicrostepModes.Full_Step;
                case "1/2 Step":
                    return StepperMicrostepModes.Half_Step;
                case "1/4 Step":
                    return StepperMicrostepModes.Quarter_Step;
                case "1/8 Step":
                    return StepperMicrostepModes.Eighth_Step;
                case "1/16 Step":
                    return StepperMicrostepModes.Sixteenth_Step;
                case "1/32 Step":
                    return StepperMicrostepModes.ThirtySecondth_Step;
                case "1/64 Step":
                    return StepperMicrostepModes.SixtyFourth_Step;
                case "1/128 Step":
                    return StepperMicrostepModes.OneTwentyEighth_Step;
                case "1/256 Step":
                    return StepperMicrostepModes.TwoFiftySixth_Step;
                default:
                    return StepperMicrostepModes.Default;
            }

        }




        private Reduction _gearReduction = new Reduction()
        {
            Numerator = decimal.One,
            Denominator = decimal.One
        };

        private LongParameter _microstep = new LongParameter() { Value = 0 };
        /// <summary>
        /// Sets 1 degree per step with a range of 0.01 to 1000000 and two decimal places. It also
        /// sets one encoder line, encoder and brake off, a 1:1 gear reduction and microstep 0. The
        /// measurement properties start from their own types' defaults.
        /// </summary>
        public MotorStepper()
        {
            MotorModel = new StringParameter();
            Description = new StringParameter();
            DegreesPerStep = new DecimalParameter()
            {
                Value = 1M,
                Min = 0.01M,
                Max = 1000000M,
                DecimalPlaces = 2
            };
            Resistance = new ResistanceMeasurement();
            Inductance = new InductanceMeasurement();
            Inertia = new InertiaMeasurement();
            MaxRPM = new AngularVelocityMeasurement();
            MaxContinuousCurrent = new CurrentMeasurement();
            // The Min of 1.0 given here does not last: the MaxHoldingCurrentPercent setter sets
            // Min to 0.1 on any object assigned to it.
            MaxHoldingCurrentPercent = new PercentMeasurement() { Min = 1.0M };
            MaxTorque = new TorqueMeasurement();
            HasEncoder = new BoolParameter() { Value = false };
            EncoderLinesPerRev = new LongParameter();
            EncoderLinesPerRev.Value = 1;
            HasBrake = new BoolParameter() { Value = false };

            GearReduction = new Reduction()
            {
                Numerator = 1.0M,
                Denominator = 1.0M
            };
            Microstep = new LongParameter() { Value = 0 };
        }
        /// <summary>
        /// Builds a new parameter object from each of the source's members, and a new Reduction
        /// from its numerator and denominator. Later changes to this motor's gear reduction
        /// therefore do not reach the source. Passing null throws NullReferenceException on the
        /// first line.
        /// </summary>
        public MotorStepper(MotorStepper motor)
        {
            MotorModel = new StringParameter(motor.MotorModel);
            Description = new StringParameter(motor.Description);
            DegreesPerStep = new DecimalParameter(motor.DegreesPerStep);
            Resistance = new ResistanceMeasurement(motor.Resistance);
            Inductance = new InductanceMeasurement(motor.Inductance);
            Inertia = new InertiaMeasurement(motor.Inertia);
            MaxRPM = new AngularVelocityMeasurement(motor.MaxRPM);
            MaxContinuousCurrent = new CurrentMeasurement(motor.MaxContinuousCurrent);
            MaxHoldingCurrentPercent = new PercentMeasurement(motor.MaxHoldingCurrentPercent);
            MaxTorque = new TorqueMeasurement(motor.MaxTorque);
            HasEncoder = new BoolParameter(motor.HasEncoder);
            EncoderLinesPerRev = new LongParameter(motor.EncoderLinesPerRev);
            HasBrake = new BoolParameter(motor.HasBrake);
            GearReduction = new Reduction()
            {
                Numerator = motor.GearReduction.Numerator,
                Denominator = motor.GearReduction.Denominator
            };
            Microstep = new LongParameter(motor.Microstep);

        }

        /// <summary>
        /// Needs each physical measurement to be strictly positive. Encoder lines must be positive
        /// only when HasEncoder is true, and Microstep may be 0 for Default. Text fields, brake and
        /// gear reduction are not checked.
        /// </summary>
        public Boolean IsValid()
        {
            if (DegreesPerStep.Value > 0 &&
                Resistance.Value > 0 &&
                Inductance.Value > 0 &&
                Inertia.Value > 0 &&
                MaxRPM.Value > 0 &&
                MaxContinuousCurrent.Value > 0 &&
                MaxHoldingCurrentPercent.Value > 0 &&
                MaxTorque.Value > 0 &&
                (!HasEncoder.Value || (EncoderLinesPerRev.Value > 0)) &&
                (Microstep.Value >= 0)
                )
            {
                return true;
            }
            else
            {
                return false;
            }


        }



        #region Properties

        public StringParameter MotorModel { get; set; }

        public StringParameter Description { get; set; }

        public DecimalParameter DegreesPerStep { get; set; }

        /// <summary>
        /// Rounds 360 divided by the step angle using decimal Math.Round, which rounds halves to
        /// even. For example, 1.8 degrees gives 200 steps and 7 degrees gives 51.43, which becomes
        /// 51. A step angle of 0 throws DivideByZeroException.
        /// </summary>
        public decimal StepsPerRev
        {
            get
            {
                return Math.Round(360 / DegreesPerStep.Value);
            }
        }

        public LongParameter PartNumber
        {
            get
            {
                return partnumber_;
            }
            set
            {
                partnumber_ = value;
            }
        }

        public Reduction GearReduction
        {
            get
            {
                return _gearReduction;
            }
            set
            {
                _gearReduction = value;
            }
        }

        public LongParameter Microstep
        {
            get
            {
                return _microstep;
            }
            set
            {
                _microstep = value;
            }
        }

        public ResistanceMeasurement Resistance { get; set; }

        public InductanceMeasurement Inductance { get; set; }

        public InertiaMeasurement Inertia { get; set; }

        public AngularVelocityMeasurement MaxRPM { get; set; }

        public CurrentMeasurement MaxContinuousCurrent
        {
            get
            {
                return MaxContinuousCurrent_;
            }
            set
            {
                MaxContinuousCurrent_ = value;
            }
        }

        /// <summary>
        /// The setter changes the object it is given: it sets Min to 0.1 whatever Min that object
        /// was built with. Assigning null throws when Min is set.
        /// </summary>
        public PercentMeasurement MaxHoldingCurrentPercent
        {
            get
            {
                return MaxHoldingCurrentPercent_;
            }
            set
            {
                MaxHoldingCurrentPercent_ = value;
                MaxHoldingCurrentPercent_.Min = 0.1M;
            }
        }

        public TorqueMeasurement MaxTorque { get; set; }

        public BoolParameter HasEncoder { get; set; }

        private BoolParameter hasBrake_ = new BoolParameter() { Value = false };
        public BoolParameter HasBrake
        {
            get
            {
                return hasBrake_;
            }
            set
            {
                hasBrake_ = value;
            }
        }


        public LongParameter EncoderLinesPerRev
        {
            get;
            set;
        }

        /// <summary>
        /// Counts are four times the encoder lines, e.g. 1000 lines give 4000. The value is worked
        /// out on each read, so it always follows EncoderLinesPerRev.
        /// </summary>
        public decimal EncoderCountsPerRev
        {
            get
            {
                return EncoderLinesPerRev.Value * 4;
            }
        }
        #endregion

        /// <summary>
        /// Nothing is sent unless okToSend() returns true. Base values are always sent, in the
        /// order written. Each modified-only value has its flag cleared after its send call, so if
        /// a send throws, the flag stays set and the value is sent again on the next call.
        /// </summary>
        public void SendSettingsToDrive()
        {
            if (okToSend())
            {
                SendDriveValue(ACSCommAPI.Instance.SMTYPE, MotorModel);
                SendDriveValue(ACSCommAPI.Instance.SMDESC, Description);
                SendDriveValue(ACSCommAPI.Instance.MDEG, DegreesPerStep);
                SendDriveValue(ACSCommAPI.Instance.MRES, Resistance);
                SendDriveValue(ACSCommAPI.Instance.MIND, Inductance);
                SendDriveValue(ACSCommAPI.Instance.INERT, Inertia);
                // The RPM goes to the drive as a whole number. The decimal-to-long cast drops the
                // fraction, so 2999.9 is sent as 2999.
                if (MaxRPM.IsModified)
                {
                    SendDriveValue(ACSCommAPI.Instance.MRPM, (long)MaxRPM.Value);
                    MaxRPM.IsModified = false;
                }
                SendDriveValue(ACSCommAPI.Instance.MCURR, MaxContinuousCurrent);
                SendDriveValue(ACSCommAPI.Instance.XMHC, MaxHoldingCurrentPercent);
                SendDriveValue(ACSCommAPI.Instance.XMTRQ, MaxTorque);
                SendDriveValue(ACSCommAPI.Instance.ENCP, HasEncoder);

                SendDriveValue(ACSCommAPI.Instance.ENCRES, EncoderLinesPerRev);

                // The drive takes one ratio, not a fraction, so 3/2 is sent as 1.5. A zero
                // Denominator throws DivideByZeroException before anything is sent and before the
                // flag is cleared.
                if (DriveRuleSet.Instance.MotorGearRatioSupport == DriveRuleSet.Support.Supported &&
                    this.GearReduction.IsModified)
                {
                    SendDriveValue(ACSCommAPI.Instance.MRPT, this.GearReduction.Numerator / this.GearReduction.Denominator);
                    this.GearReduction.IsModified = false;
                }

                // Sent only when supported and modified, like the gear ratio.
                if (DriveRuleSet.Instance.MicrostepUpdate == DriveRuleSet.Support.Supported &&
                    this.Microstep.IsModified)
                {
                    SendDriveValue(ACSCommAPI.Instance.MSM, this.Microstep);
                    this.Microstep.IsModified = false;
                }

                if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommAPI.Instance.BRP, HasBrake);
                }

            }
        }

        /// <summary>
        /// Has no okToSend() gate. Supported optional values are read into the existing parameter
        /// objects, while unsupported ones keep whatever they held.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(MotorModel, ACSCommAPI.Instance.SMTYPE);
            ReadDriveValue(Description, ACSCommAPI.Instance.SMDESC);

            if (DriveRuleSet.Instance.MotorGearRatioSupport == DriveRuleSet.Support.Supported)
            {
                // The drive returns the ratio as one number, so it goes into a temporary parameter
                // first and then into the reduction as ratio over 1. A 3/2 reduction sent earlier
                // therefore comes back as 1.5/1.
                DecimalParameter gearRatio = new DecimalParameter();
                ReadDriveValue(gearRatio, ACSCommAPI.Instance.MRPT);
                GearReduction.Denominator = 1.0M;
                GearReduction.Numerator = gearRatio.Value;
            }

            ReadDriveValue(DegreesPerStep, ACSCommAPI.Instance.MDEG);
            ReadDriveValue(Resistance, ACSCommAPI.Instance.MRES);
            ReadDriveValue(Inductance, ACSCommAPI.Instance.MIND);
            ReadDriveValue(Inertia, ACSCommAPI.Instance.INERT);
            ReadDriveValue(MaxRPM, ACSCommAPI.Instance.MRPM);
            ReadDriveValue(MaxContinuousCurrent, ACSCommAPI.Instance.MCURR);
            ReadDriveValue(MaxHoldingCurrentPercent, ACSCommAPI.Instance.XMHC);
            ReadDriveValue(MaxTorque, ACSCommAPI.Instance.XMTRQ);
            ReadDriveValue(HasEncoder, ACSCommAPI.Instance.ENCP);
            ReadDriveValue(EncoderLinesPerRev, ACSCommAPI.Instance.ENCRES);

            if (DriveRuleSet.Instance.MicrostepUpdate == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(Microstep, ACSCommAPI.Instance.MSM);
            }

            if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(HasBrake, ACSCommAPI.Instance.BRP);
            }

        }
    }
}
