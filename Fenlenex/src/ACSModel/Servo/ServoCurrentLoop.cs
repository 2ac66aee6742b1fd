using System;
using Fenlenex.Units;
using System.Windows.Forms.DataVisualization.Charting;
using ACSCommLink;
using IxdaTra;

namespace Fenlenex.ACSModel.Servo
{
	/// <summary>
	/// Represents the Kp, Ki, and associated calculations for tuning the 
	/// current loop (torque) for the ACS™ Servo drive.
	/// </summary>
    public class ServoCurrentLoop : DriveIO
	{
		#region Constructors
        
        public ServoCurrentLoop()
		{
            FPT = new DecimalParameter();
            FIT = new DecimalParameter();
            PWM = new FrequencyMeasurement();
            XMVLT = new LongParameter();
            OFA = new LongParameter();
            OFB = new LongParameter();
            OFC = new LongParameter();
            IKP = new DecimalParameter();
            IKI = new DecimalParameter();
		}
		
		#endregion
		
        #region Delegates

        public delegate void TuningValuesUpdatedHandler();
        public event TuningValuesUpdatedHandler TuningValuesUpdated;

        #endregion

        #region Member Variables

        public decimal Vbm;
        private decimal effectiveMaxContinuousCurrent;

        #endregion // Member Variables


        #region Accessors
        // Current Loop Settings (units must use access methods to get values in a specified unit)    
        public DecimalParameter FPT { get; set; }               // Current loop proportional frequency in units of radians/sec
        public DecimalParameter FIT { get; set; }               // Current loop integral frequency in units of radians/sec
        public FrequencyMeasurement PWM { get; set; }           // Pulse Width Module Frequency in hertz
        public LongParameter XMVLT { get; set; }                // Max Voltage output of the current loop
        public LongParameter OFA { get; set; }                  // Offset value for channel A current
        public LongParameter OFB { get; set; }                  // Offset value for channel B current
        public LongParameter OFC { get; set; }                  // Offset value for channel C current
        public DecimalParameter IKP { get; set; }               // Proportional gain for the current loop
        public DecimalParameter IKI { get; set; }               // Integral gain for the current loop

        #endregion //Accessors


        #region Methods

        public decimal line2lineResistance(MotorServo motor)
        {
            return ResistanceConversion.ConvertFromOhm(motor.Resistance.Value, motor.Resistance.SystemDefaultUnit);
        }

        public decimal line2lineInductance(MotorServo motor)
        {
            return InductanceConversion.ConvertFrommH(motor.Inductance.Value, InductanceMeasurement.InductanceUnit.mH);
        }

        public decimal peakCurrent(MotorServo motor)
        {
            return motor.PeakCurrent.Value;
        }

        public decimal effectiveMaxCurrent(MotorServo motor)
        {
            if( DriveActuatorMotorAssembly.Instance.Drive.PeakCurrentMax.Value == 0 )
                return peakCurrent(motor);
            else
			    return Math.Min(peakCurrent(motor), DriveActuatorMotorAssembly.Instance.Drive.PeakCurrentMax.Value);
        }

        /// <summary>
        /// FPT is multiplied by 2π here, treating it as a frequency in Hz despite the property
        /// comment.
        /// </summary>
        decimal Wic
        {
            get { return FPT.Value * ServoConstants.TWO_PI; } // rads/s
        }

        decimal Wii
        {
            get { return FIT.Value * ServoConstants.TWO_PI;} // rads/s
        }

        decimal Fsi
        {
            get { return PWM.Value; } // Hz
        }

        decimal Tsi
        {
            // Throws a divide by zero while PWM is still zero; ComputeKi depends on this.
            get { return 1 / Fsi; } // sec/cycle
        }

        #region Calculations

        public void ComputeKp(MotorServo motor)
        {
            decimal Ls = line2lineInductance(motor); // mH
            // Equals 0.75 * Ls; for example 4 mH gives 3 mH.
            decimal Lq = 15m * Ls / 20m; // line-line

            decimal Wpc = 1.0m * Wic * Lq;

            decimal vbm = (decimal)this.XMVLT.Value;
            // Kept in a field so ToString can report the current used by the last ComputeKp.
            effectiveMaxContinuousCurrent = this.effectiveMaxCurrent(motor);
            decimal im = effectiveMaxContinuousCurrent;

            // Throws a divide by zero when XMVLT is zero, as after construction before a read.
            decimal kp = (Wpc * im / vbm);
          
            IKP.Value = kp;
        }


        public void ComputeKi()
        {
            // Example: FIT 100 and PWM 20000 Hz give 2π * 100 / 20000 ≈ 0.0314.
            decimal Ki = Wii * Tsi;
            IKI.Value = Ki;
        }

        /// <summary>
        /// Computes both Kp and Ki based on a MotorSpace
        /// </summary>
        /// <param name="motor"></param>
        public void Compute(MotorServo motor)
        {
            // ComputeKi needs no motor; it depends only on FIT and the PWM already read.
            ComputeKi();
            ComputeKp(motor);
        }

        #endregion //Calculations

        public bool isModified()
        {
            return
                IKP.IsModified ||
                IKI.IsModified;
        }

        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.XMVLT, XMVLT);
            SendDriveValue(ACSCommAPI.Instance.FPT, FPT);
            SendDriveValue(ACSCommAPI.Instance.FIT, FIT);
            SendDriveValue(ACSCommAPI.Instance.OFA, OFA);
            SendDriveValue(ACSCommAPI.Instance.OFB, OFB);
            SendDriveValue(ACSCommAPI.Instance.OFC, OFC);
            SendDriveValue(ACSCommAPI.Instance.IKP, IKP);
            SendDriveValue(ACSCommAPI.Instance.IKI, IKI);

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        public void ReadSettingsFromDrive()
        {
            // PWM is read first so Tsi is valid for later integral-gain computations.
            ReadStaticsFromDrive();
            ReadDriveValue(XMVLT, ACSCommLink.ACSCommAPI.Instance.XMVLT);
            ReadDriveValue(FPT, ACSCommLink.ACSCommAPI.Instance.FPT);
            ReadDriveValue(FIT, ACSCommLink.ACSCommAPI.Instance.FIT);
            ReadDriveValue(OFA, ACSCommLink.ACSCommAPI.Instance.OFA);
            ReadDriveValue(OFB, ACSCommLink.ACSCommAPI.Instance.OFB);
            ReadDriveValue(OFC, ACSCommLink.ACSCommAPI.Instance.OFC);
            ReadDriveValue(IKP, ACSCommLink.ACSCommAPI.Instance.IKP);
            ReadDriveValue(IKI, ACSCommLink.ACSCommAPI.Instance.IKI);

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        /// <summary>
        /// Read static settings, settings that would not 
        /// be written to the object when the read button 
        /// is used from the user interface.
        /// </summary>
        public void ReadStaticsFromDrive()
        {
            ReadDriveValue(PWM, ACSCommLink.ACSCommAPI.Instance.PWM);
        }

        public override string ToString()
        {
            return string.Format("FPT:{0:0.0000},FIT:{1:0.0000},\n    " +
                                 "PWM:{2:0.0000},XMVLT:{3}\n    " +
                                 "OFA:{4},OFB:{5},OFC:{6},\n    " +
                                 "IKP:{7:0.0000},IKI:{8:0.0000},\n    " + 
                                 "ContinuousCurrent:{9:0.0000}",
                                   FPT.Value, FIT.Value,PWM.Value,XMVLT.Value, 
                                   OFA.Value, OFB.Value, OFC.Value, 
                                   IKP.Value, IKI.Value,effectiveMaxContinuousCurrent);
        }

        #endregion //Methods
    }
}
