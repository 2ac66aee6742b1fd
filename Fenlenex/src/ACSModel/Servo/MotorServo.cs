/*
 * Models one servo motor's nameplate data, encoder setup and loop gains, and moves them between
 * this object and a connected drive. SendSettingsToDrive writes each value to a drive register and
 * ReadSettingsFromDrive reads them back; both finish by handing off to the owned ServoTuner. That
 * tuner's update event copies tuned gains back into this object and can persist it to the other
 * motor catalog. Poles are kept here as a total but sent to the drive as pole pairs through
 * numberPolPairs_. DriveRuleSet flags decide which registers are touched and whether a changed
 * drive value sets HardwareResetRequired, and two methods query and rewrite an encoder resolution
 * register through raw command strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.ACSModel.Servo
{
    /// <summary>
    /// Holds every motor setting as a parameter object and uses the inherited SendDriveValue and
    /// ReadDriveValue for each register it transfers.
    /// </summary>
    public class MotorServo : DriveIO
    {
        /// <summary>
        /// Pole-pair count in the form the drive's NPP register holds it: halved from NumberOfPoles
        /// when sending (8 poles gives 4) and doubled back when reading. It agrees with
        /// NumberOfPoles only after the constructors, a send or a read.
        /// </summary>
        private LongParameter numberPolPairs_ { get; set; }
        /// <summary>
        /// Shows the motor by its model text alone, so two motors with the same model display the
        /// same.
        /// </summary>
        public override String ToString() { return MotorModel.Value; }

        /// <summary>
        /// Backing fields for the properties with explicit accessors; the default constructor
        /// reassigns the encoder and brake ones, while PartNumber keeps this zero value unless
        /// copied from another motor.
        /// </summary>
        private AngleMeasurement encoderHallOffset_ = new AngleMeasurement { Value = 0.0M };
        private LongParameter encoderGateConfiguration_ = new LongParameter { Value = 0 };
        private BoolParameter hasBrake_ = new BoolParameter { Value = false };
        private LongParameter partnumber_ = new LongParameter { Value = 0 };

        /// <summary>
        /// Both constructors assign these three properties, so these initial values and ranges are
        /// replaced before the object is used.
        /// </summary>
        private PercentMeasurement lowDragPercent_ = new PercentMeasurement { Value = 100.0M, Min = 0.0M, Max = 100.0M };
        private FrequencyMeasurement bwVelFreq_ = new FrequencyMeasurement { Value = 100.0M, Min = 1.0M, Max = 2000.0M };
        private FrequencyMeasurement bwVelRes_ = new FrequencyMeasurement { Value = 1.0M, Min = 1.0M, Max = 2000.0M };

        /// <summary>
        /// Builds a motor with zero nameplate values, 8 poles, a 500-line encoder and 1:1 gearing,
        /// and hooks its own tuner so tuning results flow back into the gain properties.
        /// </summary>
        public MotorServo()
        {
            // Each constructor creates its own tuner and subscribes to TuningValuesUpdated, so no
            // two motors share tuner state.
            ServoTuner_ = new ServoTuner();
            ServoTuner_.TuningValuesUpdated += new ServoTuner.TuningValuesUpdatedHandler(ServoTuner__TuningValuesUpdated);

            this.MotorModel = new StringParameter();
            this.Description = new StringParameter();
            // Poles and pole pairs start consistent: 8 poles gives 4 pairs.
            this.NumberOfPoles = new LongParameter {Value = 8 };
            this.numberPolPairs_ = new LongParameter { Value = 4 };
            
            // These nameplate values start at zero, which IsValid rejects, so a default motor is
            // invalid until each of them is filled in.
            this.Ke = new KeMeasurement { Min = 0.0000M, Max = 10000000.0000M, DecimalPlaces = 4, Value = 0.0000M };
            this.Kt = new KtMeasurement { Min = 0.0000M, Max = 10000000.0000M, DecimalPlaces = 4, Value = 0.0000M };
            this.Resistance = new ResistanceMeasurement { Min = 0.000M, Max = 10000.000M, DecimalPlaces = 3, Value = 0.000M };
            this.Inductance = new InductanceMeasurement { Min = 0.0000M, Max = 1000.0000M, DecimalPlaces = 3, Value = 0.000M };
            this.Inertia = new InertiaMeasurement { Min = 0.00000M, Max = 1000.00000M, DecimalPlaces = 5, Value = 0.000M };
            this.MaxRPM = new AngularVelocityMeasurement { Min = 0M, Max = 10000M, DecimalPlaces = 0, Value = 0M };
            this.ContinuousCurrent = new CurrentMeasurement { Min = 0.000M, Max = 1000.000M, DecimalPlaces = 3, Value = 0.000M };
            this.PeakCurrent = new CurrentMeasurement { Min = 0.000M, Max = 1000.000M, DecimalPlaces = 3, Value = 0.000M };
            this.ContinuousTorque = new TorqueMeasurement { Min = 0.000M, Max = 1000.000M, DecimalPlaces = 3, Value = 0.000M };
            this.PeakTorque = new TorqueMeasurement { Min = 0.000M, Max = 1000.000M, DecimalPlaces = 3, Value = 0.000M };

            // Encoder defaults are fitted, 500 lines (2000 counts per revolution through
            // EncoderCountsPerRev), with zero offset, hall offset and gate setting.
            this.HasEncoder = new BoolParameter { Value = true };
            this.EncoderLinesPerRev = new LongParameter { Value = 500 };
            this.EncoderOffset = new LongParameter { Value = 0 };
            this.EncoderHallOffset = new AngleMeasurement {  Value = 0.0M, Min = 0.0M, Max = 360.0M, DecimalPlaces = 0 };
            this.EncoderGateConfiguration = new LongParameter { Value = 0 };

            // SendSettingsToDrive sends Numerator divided by Denominator as one ratio, so a zero
            // Denominator would make that division throw.
            this.GearReduction = new Reduction{ Numerator = 1.0M, Denominator = 1.0M };
            this.HasBrake = new BoolParameter { Value = false };

            // Gains get no Max here; the tuner handler tests each gain's Max against zero to
            // decide whether to load limits from the catalog.
            this.Fpi = new DecimalParameter { Value = 0.0M };
            this.Fii = new DecimalParameter { Value = 0.0M };
            this.Fpv = new DecimalParameter { Value = 0.0M };
            this.Fiv = new DecimalParameter { Value = 0.0M };
            this.Fpp = new DecimalParameter { Value = 0.0M };
            this.Fip = new DecimalParameter { Value = 0.0M };
            this.JRatio = new DecimalParameter { Value = 0M, Min = 1.0M, Max = 10.0M };
            this.Vff = new PercentMeasurement { DecimalPlaces = 1, Min = 0.0M, Max = 100, Value = 0M };
            this.PositionErrorSumMax = new PercentMeasurement { Value = 100.0M, DecimalPlaces = 1, Min = 0.0M, Max = 100M };
            this.VelocityErrorSumMax = new PercentMeasurement { Value = 100.0M, DecimalPlaces = 1, Min = 0.0M, Max = 100M };
            // These ranges replace those of the backing-field initializers: velocity bandwidth
            // ends up limited to 75 to 1000 and its resolution to 1 to 500.
            this.BWVelFreq = new FrequencyMeasurement { Value = 100.0M, Max = 1000.0M, Min = 75.0M };
            this.BWVelRes = new FrequencyMeasurement { Value = 1.0M, Min = 1.0M, Max = 500.0M };

            this.LowDragPercent = new PercentMeasurement { Value = 100.0M, Min = 0.0M, Max = 100.0M };
        }
        /// <summary>
        /// Copies another motor into new parameter objects, so later edits to the copy leave the
        /// source unchanged; the copy gets a fresh tuner rather than the source's.
        /// </summary>
        public MotorServo(MotorServo motor)
        {
            ServoTuner_ = new ServoTuner();
            ServoTuner_.TuningValuesUpdated += new ServoTuner.TuningValuesUpdatedHandler(ServoTuner__TuningValuesUpdated);
            this.MotorModel = new StringParameter(motor.MotorModel);
            this.Description = new StringParameter(motor.Description);
            this.NumberOfPoles = new LongParameter(motor.NumberOfPoles);
            this.Ke              = new KeMeasurement(motor.Ke);
            this.Kt              = new KtMeasurement(motor.Kt);
            this.Resistance      = new ResistanceMeasurement(motor.Resistance);
            this.Inductance      = new InductanceMeasurement(motor.Inductance);
            this.Inertia         = new InertiaMeasurement(motor.Inertia);
            this.MaxRPM          = new AngularVelocityMeasurement(motor.MaxRPM);
            this.ContinuousCurrent = new CurrentMeasurement(motor.ContinuousCurrent);
            this.PeakCurrent     = new CurrentMeasurement(motor.PeakCurrent);
            this.ContinuousTorque = new TorqueMeasurement(motor.ContinuousTorque);
            this.PeakTorque      = new TorqueMeasurement(motor.PeakTorque);

            this.HasEncoder      = new BoolParameter(motor.HasEncoder);
            this.EncoderLinesPerRev = new LongParameter(motor.EncoderLinesPerRev);
            // Pole pairs come from the source's pole count halved, not from its numberPolPairs_;
            // for example 6 poles gives 3 pairs.
            this.numberPolPairs_ = new LongParameter(motor.NumberOfPoles);
            this.numberPolPairs_.Value /= 2;
            this.EncoderOffset   = new LongParameter(motor.EncoderOffset);
            this.EncoderHallOffset = new AngleMeasurement(motor.EncoderHallOffset);
            this.EncoderGateConfiguration = new LongParameter(motor.EncoderGateConfiguration);

            // Only Numerator and Denominator are carried over; any other Reduction state starts as
            // a new Reduction's does.
            this.GearReduction   = new Reduction { Numerator = motor.GearReduction.Numerator, Denominator = motor.GearReduction.Denominator };
            this.HasBrake        = new BoolParameter(motor.HasBrake);
            this.PartNumber      = new LongParameter(motor.PartNumber);

            // Gains and percent values are rebuilt from Value, Max and Min alone, so other
            // settings on the source, such as the DecimalPlaces given to Vff and the error-sum
            // limits, are not carried over.
            this.Fpi             = new DecimalParameter { Value = motor.Fpi.Value, Max = motor.Fpi.Max, Min = motor.Fpi.Min };
            this.Fii             = new DecimalParameter { Value = motor.Fii.Value, Max = motor.Fii.Max, Min = motor.Fii.Min };
            this.Fpv             = new DecimalParameter { Value = motor.Fpv.Value, Max = motor.Fpv.Max, Min = motor.Fpv.Min};
            this.Fiv             = new DecimalParameter { Value = motor.Fiv.Value, Max = motor.Fiv.Max, Min = motor.Fiv.Min };
            this.Fpp             = new DecimalParameter { Value = motor.Fpp.Value, Max = motor.Fpp.Max, Min = motor.Fpp.Min };
            this.Fip             = new DecimalParameter { Value = motor.Fip.Value, Max = motor.Fip.Max, Min = motor.Fip.Min };
            this.JRatio          = new DecimalParameter { Value = motor.JRatio.Value, Max = motor.JRatio.Max, Min = motor.JRatio.Min };
            this.Vff             = new PercentMeasurement { Value = motor.Vff.Value, Max = motor.Vff.Max, Min = motor.Vff.Min };
            this.PositionErrorSumMax = new PercentMeasurement { Value = motor.PositionErrorSumMax.Value, Max = motor.PositionErrorSumMax.Max, Min = motor.PositionErrorSumMax.Min };
            this.VelocityErrorSumMax = new PercentMeasurement { Value = motor.VelocityErrorSumMax.Value, Max = motor.VelocityErrorSumMax.Max, Min = motor.VelocityErrorSumMax.Min };
            this.BWVelFreq       = new FrequencyMeasurement { Value = motor.BWVelFreq.Value, Max = motor.BWVelFreq.Max, Min = motor.BWVelFreq.Min };
            this.BWVelRes        = new FrequencyMeasurement { Value = motor.BWVelRes.Value, Max = motor.BWVelRes.Max, Min = motor.BWVelRes.Min };

            this.LowDragPercent  = new PercentMeasurement { Value = motor.LowDragPercent.Value, Min = motor.LowDragPercent.Min, Max = motor.LowDragPercent.Max };

        }

        /// <summary>
        /// Runs each time the owned tuner raises TuningValuesUpdated and copies its loop values
        /// into this motor. The current loop's FPT and FIT feed Fpi and Fii; the velocity loop
        /// feeds Fpv, Fiv, JRatio, Vff and the bandwidth and low-drag values; the position loop
        /// feeds Fpp and Fip.
        /// </summary>
        private void ServoTuner__TuningValuesUpdated()
        {
            // A gain Max of zero means the limits were never loaded. When the motor model is in
            // the Fenlenex catalog, every gain is rebuilt with the catalog limits and the tuner's
            // values. The early return skips the other-catalog update. Models missing from the
            // catalog fall through and take only the values, keeping the zero limits.
            if (this.Fpi.Max == 0.0M || this.Fii.Max == 0.0M || this.Fpv.Max == 0.0M || this.Fiv.Max == 0.0M || this.Fpp.Max == 0.0M || this.Fip.Max == 0.0M)
            {
                // The lookup key is the model text, so a motor whose MotorModel differs in any
                // character from the catalog entry takes the value-only path below.
                if (FenlenexServoMotorCatalog.Instance.ContainsKey(this.MotorModel.Value))
                {
                    MotorServo catalogServo = FenlenexServoMotorCatalog.Instance.Get(this.MotorModel.Value);
                    
                    // These assignments replace the parameter objects, so any code still holding
                    // the earlier Fii, Fpv and so on keeps the old objects and their old values.
                    this.Fii = new DecimalParameter { Value = ServoTuner_.currentLoop.FIT.Value, Min = catalogServo.Fii.Min, Max = catalogServo.Fii.Max };
                    this.Fip = new DecimalParameter { Value = ServoTuner_.positionLoop.FIP.Value, Min = catalogServo.Fip.Min, Max = catalogServo.Fip.Max };
                    this.Fiv = new DecimalParameter { Value = ServoTuner_.velocityLoop.FIV.Value, Min = catalogServo.Fiv.Min, Max = catalogServo.Fiv.Max };
                    this.Fpi = new DecimalParameter { Value = ServoTuner_.currentLoop.FPT.Value, Min = catalogServo.Fpi.Min, Max = catalogServo.Fpi.Max };
                    this.Fpp = new DecimalParameter { Value = ServoTuner_.positionLoop.FPP.Value, Min = catalogServo.Fpp.Min, Max = catalogServo.Fpp.Max };
                    this.Fpv = new DecimalParameter { Value = ServoTuner_.velocityLoop.FPV.Value, Min = catalogServo.Fpv.Min, Max = catalogServo.Fpv.Max };
                    this.JRatio = new DecimalParameter { Value = ServoTuner_.velocityLoop.JRATIO.Value, Min = catalogServo.JRatio.Min, Max = catalogServo.JRatio.Max };
                    this.Vff = new PercentMeasurement { Value = ServoTuner_.velocityLoop.VKF.Value, Min = catalogServo.Vff.Min, Max = catalogServo.Vff.Max };
                    
                    this.BWVelFreq = new FrequencyMeasurement { Value = ServoTuner_.velocityLoop.BWVFREQ.Value, Min = catalogServo.BWVelFreq.Min, Max = catalogServo.BWVelFreq.Max };
                    this.BWVelRes = new FrequencyMeasurement { Value = ServoTuner_.velocityLoop.BWVRES.Value, Min = catalogServo.BWVelRes.Min, Max = catalogServo.BWVelRes.Max };
                    this.LowDragPercent = new PercentMeasurement { Value = ServoTuner_.velocityLoop.LOWDRAGPERCENT.Value, Min = catalogServo.LowDragPercent.Min, Max = catalogServo.LowDragPercent.Max };

                    return;
                }
            }
            // Here the existing objects are updated in place and keep their Min and Max, so
            // references held elsewhere see the new values.
            this.JRatio.Value = ServoTuner_.velocityLoop.JRATIO.Value;
            this.Vff.Value = ServoTuner_.velocityLoop.VKF.Value;
            this.Fpi.Value = ServoTuner_.currentLoop.FPT.Value;
            this.Fii.Value = ServoTuner_.currentLoop.FIT.Value;
            this.Fpv.Value = ServoTuner_.velocityLoop.FPV.Value;
            this.Fiv.Value = ServoTuner_.velocityLoop.FIV.Value;
            this.Fpp.Value = ServoTuner_.positionLoop.FPP.Value;
            this.Fip.Value = ServoTuner_.positionLoop.FIP.Value;
            this.BWVelFreq.Value = ServoTuner_.velocityLoop.BWVFREQ.Value;
            this.BWVelRes.Value = ServoTuner_.velocityLoop.BWVRES.Value;
            this.LowDragPercent.Value = ServoTuner_.velocityLoop.LOWDRAGPERCENT.Value;
            // After the values change, a motor whose model is already in the other catalog is
            // written back there so the tuned gains are saved with it.
            if (OtherServoMotorCatalog.Instance._theCatalog.ContainsKey(this.MotorModel.Value))
            {
                this.updateOtherMotorCatalog();
            }
        }
        /// <summary>
        /// Replaces the other catalog's entry for this model with this live object and saves the
        /// catalog. Nothing happens when the model is not already present, so this never adds a new
        /// model.
        /// </summary>
        public void updateOtherMotorCatalog()
        {
            if (OtherServoMotorCatalog.Instance._theCatalog.ContainsKey(this.MotorModel.Value))
            {
                // Remove comes before Add so the Add does not meet an existing key; the entry then
                // refers to this instance, so later changes to it are visible through the catalog
                // as well.
                OtherServoMotorCatalog.Instance._theCatalog.Remove(this.MotorModel.Value);
                OtherServoMotorCatalog.Instance._theCatalog.Add(this.MotorModel.Value, this);
                OtherServoMotorCatalog.Instance.Serialize();
            }
        }
        /// <summary>
        /// True only when every nameplate value is strictly positive and, when HasEncoder is set,
        /// lines are positive and offset and gate setting are non-negative. For example, HasEncoder
        /// false with EncoderLinesPerRev 0 passes, while the same values with HasEncoder true fail.
        /// </summary>
        public bool IsValid() { return  this.NumberOfPoles.Value > 0 &&
                                        this.Ke.Value  > 0 &&
                                        this.Kt.Value  > 0 &&
                                        this.Resistance.Value    > 0 &&
                                        this.Inductance.Value    > 0 &&
                                        this.Inertia.Value       > 0 &&
                                        this.MaxRPM.Value        > 0 &&
                                        this.ContinuousCurrent.Value  > 0 &&
                                        this.PeakCurrent.Value     > 0 &&
                                        this.ContinuousTorque.Value    > 0 &&
                                        this.PeakTorque.Value      > 0 && 
                                        ((!this.HasEncoder.Value) || 
                                        (this.EncoderLinesPerRev.Value > 0 &&
                                        this.EncoderOffset.Value >= 0 &&
                                        this.EncoderGateConfiguration.Value >= 0));
        }
        /// <summary>
        /// Model text; it is the key for both catalog lookups and the text ToString returns.
        /// </summary>
        public StringParameter MotorModel { get; set; }
        public StringParameter Description { get; set; }
        /// <summary>
        /// Total poles, not pairs; it is halved for the drive and for EncoderOffsetDegrees, so it
        /// should be at least 2 to give a nonzero pair count.
        /// </summary>
        public LongParameter NumberOfPoles { get; set; }
        public KeMeasurement Ke { get; set; }
        public KtMeasurement Kt { get; set; }
        public ResistanceMeasurement Resistance { get; set; }
        public InductanceMeasurement Inductance { get; set; }
        public InertiaMeasurement Inertia { get; set; }
        public AngularVelocityMeasurement MaxRPM { get; set; }
        /// <summary>
        /// Kept as a fraction but sent and read as a single ratio; reading sets Denominator to 1,
        /// so a drive ratio of 3.5 comes back as 3.5 over 1.
        /// </summary>
        public Reduction GearReduction { get; set; }
        public CurrentMeasurement ContinuousCurrent { get; set; }
        public CurrentMeasurement PeakCurrent { get; set; }
        public TorqueMeasurement ContinuousTorque { get; set; }
        public TorqueMeasurement PeakTorque { get; set; }

        public BoolParameter HasEncoder { get; set; }
        public LongParameter EncoderOffset { get; set; }
        public LongParameter EncoderLinesPerRev { get; set; }
        public AngleMeasurement EncoderHallOffset { get { return encoderHallOffset_; } set { encoderHallOffset_ = value; } }
        public LongParameter EncoderGateConfiguration { get { return encoderGateConfiguration_; } set { encoderGateConfiguration_ = value; } }

        public BoolParameter HasBrake { get { return hasBrake_; } set { hasBrake_ = value; } }
        public LongParameter PartNumber { get { return partnumber_; } set { partnumber_ = value; } }

        // PID parameters
        public DecimalParameter Fpi { get; set; }
        public DecimalParameter Fii { get; set; }
        public DecimalParameter Fpv { get; set; }
        public DecimalParameter Fiv { get; set; }
        public DecimalParameter Fpp { get; set; }
        public DecimalParameter Fip { get; set; }
        public DecimalParameter JRatio { get; set; }
        public PercentMeasurement Vff { get; set; }
        public PercentMeasurement PositionErrorSumMax { get; set; }
        public PercentMeasurement VelocityErrorSumMax { get; set; }
        public PercentMeasurement LowDragPercent { get { return lowDragPercent_; } set { lowDragPercent_ = value; } }
        public FrequencyMeasurement BWVelFreq { get { return bwVelFreq_; } set { bwVelFreq_ = value; } }
        public FrequencyMeasurement BWVelRes { get { return bwVelRes_; } set { bwVelRes_ = value; } }

        /// <summary>
        /// Tuner object for loop tuning
        /// </summary>
        private ServoTuner ServoTuner_;
        /// <summary>
        /// Returns the owned tuner itself, so when that tuner raises TuningValuesUpdated this
        /// motor's gains are updated.
        /// </summary>
        public ServoTuner GetTuner()
        {
            return ServoTuner_;
        }
        
        /// <summary>
        /// Encoder counts per motor rotation. Calculated from encoder resolution * 4
        /// </summary>
        public decimal EncoderCountsPerRev
        {
            // For example, 500 lines gives 2000 counts.
            get { return this.EncoderLinesPerRev.Value * 4; }
        }

        /// <summary>
        /// Encoder offset in degrees
        /// </summary>
        public decimal EncoderOffsetDegrees
        {
            // Converts using the counts in one electrical cycle, which is counts per revolution
            // divided by pole pairs: with 500 lines and 8 poles that is 2000 / 4 = 500 counts.
            get { return AngleConversion.ConvertFromCounts(this.EncoderOffset.Value, this.EncoderCountsPerRev / (this.NumberOfPoles.Value / 2), AngleMeasurement.AngleUnit.Degrees); }
            // The setter turns degrees back into counts with the same divisor and rounds to a
            // whole count through Convert.ToInt32 before storing it in EncoderOffset.
            set { this.EncoderOffset.Value = Convert.ToInt32(AngleConversion.ConvertToCounts(value, this.EncoderCountsPerRev / (this.NumberOfPoles.Value / 2), AngleMeasurement.AngleUnit.Degrees)); }
        }

        /// <summary>
        /// Writes every motor value to the drive in a fixed order, skipping hall offset and brake
        /// on drives whose rule set lacks them. It ends by passing this motor and the current drive
        /// to the tuner and sending the tuner's loop settings.
        /// </summary>
        public void SendSettingsToDrive()
        {
            this.SendDriveValue(ACSCommAPI.Instance.SMTYPE, this.MotorModel);
            this.SendDriveValue(ACSCommAPI.Instance.SMDESC, this.Description);
            // Pole pairs are recomputed from NumberOfPoles here because the drive's NPP register
            // holds pairs.
            this.numberPolPairs_.Value = this.NumberOfPoles.Value / 2;
            // The drive's current value is read before it is overwritten; reading after the send
            // would always match and never flag a reset. A difference only sets
            // HardwareResetRequired and does not stop the send.
            if (DriveRuleSet.Instance.ForceResetOnMotorPolePairsUpdate == DriveRuleSet.Support.Supported)
            {
                LongParameter tPair = new LongParameter();
                this.ReadDriveValue(tPair, ACSCommAPI.Instance.NPP);
                if (tPair.Value != this.numberPolPairs_.Value)
                {
                    this.HardwareResetRequired = true;
                }
            }
            this.SendDriveValue(ACSCommAPI.Instance.NPP, this.numberPolPairs_);
            this.SendDriveValue(ACSCommAPI.Instance.KE, this.Ke);
            this.SendDriveValue(ACSCommAPI.Instance.KT, this.Kt);
            // Gearing and maximum speed are sent only when flagged modified, and the flag is
            // cleared afterwards, so an unchanged value is not rewritten on the next send.
            if (this.GearReduction.IsModified)
            {
                this.SendDriveValue(ACSCommAPI.Instance.MRPT, this.GearReduction.Numerator / this.GearReduction.Denominator);
                this.GearReduction.IsModified = false;
            }

            this.SendDriveValue(ACSCommAPI.Instance.MRES, this.Resistance);
            this.SendDriveValue(ACSCommAPI.Instance.MIND, this.Inductance);
            this.SendDriveValue(ACSCommAPI.Instance.INERT, this.Inertia);
            if (this.MaxRPM.IsModified)
            {
                // The cast to long drops any fractional part, so 3000.7 rpm is sent as 3000.
                this.SendDriveValue(ACSCommAPI.Instance.MRPM, (long)this.MaxRPM.Value);
                this.MaxRPM.IsModified = false;
            }

            this.SendDriveValue(ACSCommAPI.Instance.CCUR, this.ContinuousCurrent);
            this.SendDriveValue(ACSCommAPI.Instance.PCUR, this.PeakCurrent);
            this.SendDriveValue(ACSCommAPI.Instance.CTRQ, this.ContinuousTorque);
            this.SendDriveValue(ACSCommAPI.Instance.PTRQ, this.PeakTorque);
            
            this.SendDriveValue(ACSCommAPI.Instance.ENCP, this.HasEncoder);
            // Same read-before-write check, here for encoder resolution.
            if (DriveRuleSet.Instance.ForceResetOnEncoderResolutionUpdate == DriveRuleSet.Support.Supported)
            {
                LongParameter res = new LongParameter();
                this.ReadDriveValue(res, ACSCommAPI.Instance.ENCRES);
                if (res.Value != this.EncoderLinesPerRev.Value)
                {
                    this.HardwareResetRequired = true;
                }
            }
            this.SendDriveValue(ACSCommAPI.Instance.ENCRES, this.EncoderLinesPerRev);
            this.SendDriveValue(ACSCommAPI.Instance.ENCOFS, this.EncoderOffset);
            if (DriveRuleSet.Instance.EncoderHallOffsetSupport == DriveRuleSet.Support.Supported)
            {
                this.SendDriveValue(ACSCommAPI.Instance.ENCHOFS, this.EncoderHallOffset);
            }
            // Same check for gate configuration; nothing in this class sets HardwareResetRequired
            // back to false.
            if (DriveRuleSet.Instance.ForceResetOnEncoderGateConfigUpdate == DriveRuleSet.Support.Supported)
            {
                LongParameter gateConfig = new LongParameter();
                this.ReadDriveValue(gateConfig, ACSCommAPI.Instance.ENCIDXG);
                if (gateConfig.Value != this.EncoderGateConfiguration.Value)
                {
                    this.HardwareResetRequired = true;
                }
            }
            this.SendDriveValue(ACSCommAPI.Instance.ENCIDXG, this.EncoderGateConfiguration);
            this.SendDriveValue(ACSCommAPI.Instance.XPESM, this.PositionErrorSumMax);
            this.SendDriveValue(ACSCommAPI.Instance.XVESM, this.VelocityErrorSumMax);
            if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
            {
                this.SendDriveValue(ACSCommAPI.Instance.BRP, this.HasBrake);
            }

            // The tuner is given this motor and the current drive before it sends its own
            // settings.
            this.ServoTuner_.UpdateAllLoopInputParameters(this, DriveActuatorMotorAssembly.Instance.Drive);
            this.ServoTuner_.SendSettingsToDrive(false);
        }
        /// <summary>
        /// Reads each value back in the same register order as the send, turns NPP pairs into poles
        /// and the MRPT ratio into a fraction over 1, then lets the tuner read its own settings.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            this.ReadDriveValue(this.MotorModel, ACSCommAPI.Instance.SMTYPE);
            this.ReadDriveValue(this.Description, ACSCommAPI.Instance.SMDESC);
            // The drive reports pole pairs, so 4 read back becomes 8 poles.
            this.ReadDriveValue(this.numberPolPairs_, ACSCommAPI.Instance.NPP);
            this.NumberOfPoles.Value = this.numberPolPairs_.Value * 2;
            this.ReadDriveValue(this.Ke, ACSCommAPI.Instance.KE);
            this.ReadDriveValue(this.Kt, ACSCommAPI.Instance.KT);
            // The drive holds the gearing as one number, so it is read into a temporary and stored
            // as Numerator with Denominator 1.
            DecimalParameter ratio = new DecimalParameter();
            this.ReadDriveValue(ratio, ACSCommAPI.Instance.MRPT);
            this.GearReduction.Denominator = 1.0M;
            this.GearReduction.Numerator = ratio.Value;
            this.ReadDriveValue(this.Resistance, ACSCommAPI.Instance.MRES);
            this.ReadDriveValue(this.Inductance, ACSCommAPI.Instance.MIND);
            this.ReadDriveValue(this.Inertia, ACSCommAPI.Instance.INERT);
            this.ReadDriveValue(this.MaxRPM, ACSCommAPI.Instance.MRPM);
            this.ReadDriveValue(this.ContinuousCurrent, ACSCommAPI.Instance.CCUR);
            this.ReadDriveValue(this.PeakCurrent, ACSCommAPI.Instance.PCUR);
            this.ReadDriveValue(this.ContinuousTorque, ACSCommAPI.Instance.CTRQ);
            this.ReadDriveValue(this.PeakTorque, ACSCommAPI.Instance.PTRQ);
            this.ReadDriveValue(this.HasEncoder, ACSCommAPI.Instance.ENCP);
            this.ReadDriveValue(this.EncoderLinesPerRev, ACSCommAPI.Instance.ENCRES);
            this.ReadDriveValue(this.EncoderOffset, ACSCommAPI.Instance.ENCOFS);
            // Hall offset and brake are read only where the rule set supports them, so on other
            // drives those properties keep their earlier values.
            if (DriveRuleSet.Instance.EncoderHallOffsetSupport == DriveRuleSet.Support.Supported)
            {
                this.ReadDriveValue(this.EncoderHallOffset, ACSCommAPI.Instance.ENCHOFS);
            }
            this.ReadDriveValue(this.EncoderGateConfiguration, ACSCommAPI.Instance.ENCIDXG);
            this.ReadDriveValue(this.PositionErrorSumMax, ACSCommAPI.Instance.XPESM);
            this.ReadDriveValue(this.VelocityErrorSumMax, ACSCommAPI.Instance.XVESM);
            if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Supported)
            {
                this.ReadDriveValue(this.HasBrake, ACSCommAPI.Instance.BRP);
            }
            this.ServoTuner_.ReadSettingsFromDrive();
        }
        /// <summary>
        /// Set to true by SendSettingsToDrive when the drive's pole pairs, encoder resolution or
        /// gate configuration differed before being written.
        /// </summary>
        public bool HardwareResetRequired = false;
        /// <summary>
        /// Checks that a connected drive's encoder resolution register matches what the firmware
        /// rule expects. Returns true with "Hardware Valid" and RESOLUTION_2048 as the detected
        /// value when the check is unsupported, the link is down or the query fails. Returns false
        /// when command registers are unsupported or the register holds the other resolution.
        /// </summary>
        public bool ValidateHardware(out string Results, out ACSCommAPI.ACSI_EncoderResReg detectedRes)
        {
            Results = "Hardware Valid";
            detectedRes = ACSCommAPI.ACSI_EncoderResReg.RESOLUTION_2048;
            if (DriveRuleSet.Instance.CheckACSIResSupport == DriveRuleSet.Support.Supported)
            {
                if (DriveRuleSet.Instance.CommandRegSupport == DriveRuleSet.Support.Supported)
                {
                    if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                    {
                        ACSCommandResponse acsR;
                        // The MANMODE command and AEN set to 0 come before the register query, and
                        // every path after this point sends MANMODE=0 and sets AEN back to 1
                        // before leaving.
                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=900557394", false);
                        acsR = ACSCommAPI.Instance.AEN.Set(0);
                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("?ENCREG=\"0xF\"", true);
                        if (acsR.WasSuccessful())
                        {
                            // The response number is cast straight to the enum and reported as
                            // detected; a value that is neither named resolution passes both
                            // checks and the method returns true.
                            ACSCommAPI.ACSI_EncoderResReg encRes = (ACSCommAPI.ACSI_EncoderResReg)(int)acsR.ResponseValueLong();
                            detectedRes = encRes;
                            // Only the mismatching resolution fails: with 4096 support a 2048
                            // reading fails, without it a 4096 reading fails.
                            if (DriveRuleSet.Instance.ACSI4096ResSupport == DriveRuleSet.Support.Supported)
                            {
                                if (encRes == ACSCommAPI.ACSI_EncoderResReg.RESOLUTION_2048)
                                {
                                    Results = "The current motor encoder is configured for 2048 counts, but this version of firmware is expecting 4096";
                                    acsR = ACSCommAPI.Instance.AEN.Set(1);
                                    acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                    return false;
                                }
                            }
                            else
                            {
                                if (encRes == ACSCommAPI.ACSI_EncoderResReg.RESOLUTION_4096)
                                {
                                    Results = "The current motor encoder is configured for 4096 counts, but this version of firmware is expecting 2048.\r\nContact Fenlenex if you feel this is an error.";
                                    acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                    acsR = ACSCommAPI.Instance.AEN.Set(1);
                                    return false;
                                }
                            }
                            acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                        }
                        else
                        {
                            acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                        }
                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                    }
                }
                else
                {
                    Results = "Drive does not support Encoder Command Registers";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rewrites the encoder resolution register when it holds the resolution the firmware rule
        /// does not expect, inside the same MANMODE and AEN bracket as ValidateHardware. Returns
        /// true with empty results when the check is unsupported, the link is down or the register
        /// already matches, and false with a message when the read or write fails or command
        /// registers are unsupported.
        /// </summary>
        public bool UpdateIntegratedEncoderResolution(ACSCommAPI.ACSI_EncoderResReg newResolution, out String results)
        {
            if (DriveRuleSet.Instance.CheckACSIResSupport == DriveRuleSet.Support.Supported)
            {
                if (DriveRuleSet.Instance.CommandRegSupport == DriveRuleSet.Support.Supported)
                {
                    if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                    {
                        ACSCommandResponse acsR;
                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=900557394", false);
                        acsR = ACSCommAPI.Instance.AEN.Set(0);
                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("?ENCREG=\"0xF\"", true);
                        if (acsR.WasSuccessful())
                        {
                            ACSCommAPI.ACSI_EncoderResReg encRes = (ACSCommAPI.ACSI_EncoderResReg)(int)acsR.ResponseValueLong();
                            // The string written follows the rule set and the value read: a 2048
                            // reading under 4096 support gets the "0xF 0x0" write, and a 4096
                            // reading without that support gets "0xF 0x1".
                            if (DriveRuleSet.Instance.ACSI4096ResSupport == DriveRuleSet.Support.Supported)
                            {
                                if (encRes == ACSCommAPI.ACSI_EncoderResReg.RESOLUTION_2048)
                                {
                                    acsR = ACSLinkManager.Instance.CurrentLink().SendString("ENCREG=\"0xF 0x0\"", true);
                                    if (acsR.WasSuccessful())
                                    {
                                        results = "Encoder Sucessfully Updated";
                                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                        return true;
                                    }
                                    else
                                    {
                                        results = "Unable to update Encoder";
                                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                if (encRes == ACSCommAPI.ACSI_EncoderResReg.RESOLUTION_4096)
                                {
                                    acsR = ACSLinkManager.Instance.CurrentLink().SendString("ENCREG=\"0xF 0x1\"", true);
                                    if (acsR.WasSuccessful())
                                    {
                                        results = "Encoder Sucessfully Updated";
                                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                        return true;
                                    }
                                    else
                                    {
                                        results = "Unable to update Encoder";
                                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed query still restores AEN and MANMODE before returning
                            // false.
                            acsR = ACSCommAPI.Instance.AEN.Set(1);
                            results = "Error reading from encoder";
                            acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                            return false;
                        }
                        // Reached when the register already held the expected resolution; the
                        // bracket is closed and the method falls through to a true result.
                        acsR = ACSCommAPI.Instance.AEN.Set(1);
                        acsR = ACSLinkManager.Instance.CurrentLink().SendString("MANMODE=0", false);
                    }
                }
                else
                {
                    results = "Drive does not support Encoder Command Registers";
                    return false;
                }

            }
            // Reached when the check does not apply, the link is down, or the register already
            // matched; callers get true with an empty message.
            results = String.Empty;
            return true;
        }
    }
}
