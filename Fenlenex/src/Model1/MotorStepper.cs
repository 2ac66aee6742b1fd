/*
 * Holds a stepper motor's model data (text, electrical and mechanical ratings, and encoder
 * settings), each kept in a parameter or measurement object. StepsPerRev and EncoderCountsPerRev
 * are derived from the stored values. SendSettingsToDrive writes each value to its drive parameter
 * when base.okToSend() allows it. ReadSettingsFromDrive loads the values back into the existing
 * objects, so both methods need every property to be non-null, as both constructors leave them.
 */
namespace Fenlenex.Model1
{
    using ACSCommLink;
    using System;
    using System.Runtime.CompilerServices;
    using Fenlenex.Units;

    public class MotorStepper : DriveIO
    {
        /// <summary>
        /// Backing field for MaxContinuousCurrent.
        /// </summary>
        private CurrentMeasurement MaxContinuousCurrent_;
        /// <summary>
        /// Backing field for MaxHoldingCurrentPercent. Its setter resets Min each time it is
        /// assigned.
        /// </summary>
        public PercentMeasurement MaxHoldingCurrentPercent_;

        public MotorStepper()
        {
            this.MotorModel = new StringParameter();
            this.Description = new StringParameter();
            DecimalParameter stepAngle = new DecimalParameter();
            // A 1 degree step gives StepsPerRev = 360 by default.
            stepAngle.Value = 1M;
            this.DegreesPerStep = stepAngle;
            this.Resistance = new ResistanceMeasurement();
            this.Inductance = new InductanceMeasurement();
            this.Inertia = new InertiaMeasurement();
            this.MaxRPM = new AngularVelocityMeasurement();
            this.MaxContinuousCurrent = new CurrentMeasurement();
            PercentMeasurement holdingPercent = new PercentMeasurement();
            // The setter below changes Min to 0.1 as soon as this object is assigned, so the 1.0
            // set here does not remain.
            holdingPercent.Min = 1.0M;
            this.MaxHoldingCurrentPercent = holdingPercent;
            this.MaxTorque = new TorqueMeasurement();
            BoolParameter encoderFlag = new BoolParameter();
            encoderFlag.Value = false;
            this.HasEncoder = encoderFlag;
            this.EncoderLinesPerRev = new LongParameter();
            // One line per revolution gives EncoderCountsPerRev = 4 by default.
            this.EncoderLinesPerRev.Value = (long) 1L;
        }

        /// <summary>
        /// Builds a new parameter or measurement object from each of the source motor's objects. A
        /// null motor throws on the first line.
        /// </summary>
        public MotorStepper(MotorStepper motor)
        {
            this.MotorModel = new StringParameter(motor.MotorModel);
            this.Description = new StringParameter(motor.Description);
            this.DegreesPerStep = new DecimalParameter(motor.DegreesPerStep);
            this.Resistance = new ResistanceMeasurement(motor.Resistance);
            this.Inductance = new InductanceMeasurement(motor.Inductance);
            this.Inertia = new InertiaMeasurement(motor.Inertia);
            this.MaxRPM = new AngularVelocityMeasurement(motor.MaxRPM);
            this.MaxContinuousCurrent = new CurrentMeasurement(motor.MaxContinuousCurrent);
            this.MaxHoldingCurrentPercent = new PercentMeasurement(motor.MaxHoldingCurrentPercent);
            this.MaxTorque = new TorqueMeasurement(motor.MaxTorque);
            this.HasEncoder = new BoolParameter(motor.HasEncoder);
            this.EncoderLinesPerRev = new LongParameter(motor.EncoderLinesPerRev);
        }

        public StringParameter MotorModel { get; set; }

        public StringParameter Description { get; set; }

        public DecimalParameter DegreesPerStep { get; set; }

        /// <summary>
        /// 360 divided by the step angle, rounded to the nearest whole number. For example, 1.8
        /// degrees gives 200 and 0.72 gives 500. Math.Round on a decimal rounds halves to the even
        /// number, and a step angle of 0 throws DivideByZeroException.
        /// </summary>
        public decimal StepsPerRev
        {
            get
            {
                return Math.Round((decimal) (360M / this.DegreesPerStep.Value));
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
                return this.MaxContinuousCurrent_;
            }
            set
            {
                this.MaxContinuousCurrent_ = value;
            }
        }

        /// <summary>
        /// Every assignment sets Min to 0.1, the copy constructor included. Assigning null throws
        /// in the setter.
        /// </summary>
        public PercentMeasurement MaxHoldingCurrentPercent
        {
            get
            {
                return this.MaxHoldingCurrentPercent_;
            }
            set
            {
                this.MaxHoldingCurrentPercent_ = value;
                this.MaxHoldingCurrentPercent_.Min = 0.1M;
            }
        }

        public TorqueMeasurement MaxTorque { get; set; }

        public BoolParameter HasEncoder { get; set; }

        public LongParameter EncoderLinesPerRev { get; set; }

        /// <summary>
        /// Four counts per encoder line, so 1000 lines give 4000 counts.
        /// </summary>
        public decimal EncoderCountsPerRev
        {
            get
            {
                return (decimal) (this.EncoderLinesPerRev.Value * 4L);
            }
        }

        public void SendSettingsToDrive()
        {
            if (base.okToSend())
            {
                base.SendDriveValue(ACSCommAPI.Instance.SMTYPE, this.MotorModel);
                base.SendDriveValue(ACSCommAPI.Instance.SMDESC, this.Description);
                base.SendDriveValue(ACSCommAPI.Instance.MDEG, this.DegreesPerStep);
                base.SendDriveValue(ACSCommAPI.Instance.MRES, this.Resistance);
                base.SendDriveValue(ACSCommAPI.Instance.MIND, this.Inductance);
                base.SendDriveValue(ACSCommAPI.Instance.INERT, this.Inertia);
                // MaxRPM is the only value checked for changes here. It is sent as a long, which
                // drops any fractional part, and then its IsModified is cleared so the next call
                // skips it until it changes again.
                if (this.MaxRPM.IsModified)
                {
                    base.SendDriveValue(ACSCommAPI.Instance.MRPM, (long) this.MaxRPM.Value);
                    this.MaxRPM.IsModified = false;
                }
                base.SendDriveValue(ACSCommAPI.Instance.MCURR, this.MaxContinuousCurrent);
                base.SendDriveValue(ACSCommAPI.Instance.XMHC, this.MaxHoldingCurrentPercent);
                base.SendDriveValue(ACSCommAPI.Instance.XMTRQ, this.MaxTorque);
                base.SendDriveValue(ACSCommAPI.Instance.ENCP, this.HasEncoder);
                base.SendDriveValue(ACSCommAPI.Instance.ENCRES, this.EncoderLinesPerRev);
            }
        }

        /// <summary>
        /// Reads into the objects that already exist rather than replacing them. The order matches
        /// the send order.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            base.ReadDriveValue(this.MotorModel, ACSCommAPI.Instance.SMTYPE);
            base.ReadDriveValue(this.Description, ACSCommAPI.Instance.SMDESC);
            base.ReadDriveValue(this.DegreesPerStep, ACSCommAPI.Instance.MDEG);
            base.ReadDriveValue(this.Resistance, ACSCommAPI.Instance.MRES);
            base.ReadDriveValue(this.Inductance, ACSCommAPI.Instance.MIND);
            base.ReadDriveValue(this.Inertia, ACSCommAPI.Instance.INERT);
            base.ReadDriveValue(this.MaxRPM, ACSCommAPI.Instance.MRPM);
            base.ReadDriveValue(this.MaxContinuousCurrent, ACSCommAPI.Instance.MCURR);
            base.ReadDriveValue(this.MaxHoldingCurrentPercent, ACSCommAPI.Instance.XMHC);
            base.ReadDriveValue(this.MaxTorque, ACSCommAPI.Instance.XMTRQ);
            base.ReadDriveValue(this.HasEncoder, ACSCommAPI.Instance.ENCP);
            base.ReadDriveValue(this.EncoderLinesPerRev, ACSCommAPI.Instance.ENCRES);
        }
    }
}
