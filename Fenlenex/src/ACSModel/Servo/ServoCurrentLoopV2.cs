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
    /// <remarks>
    /// Many of the variables used here are defined by the following statement:
    ///    The current loop sample frequency is defined by how often the PWM is firing. The tools should only 
    ///    let a user change the PWM frequency, and as the PWM value changes with the drive, the min and max values 
    ///    of lm should also change in the tools. The Lm min and max values could be imposed as a result of PWM changes.
    /// </remarks>
    public class ServoCurrentLoopV2 : DriveIO
    {
        #region Constructors

        /// <summary>
        /// Only FPT, FIT, PWM, XMVLT, IKP and IKI are created here; OFA, OFB and OFC stay null
        /// because this class never reads, sends or prints them.
        /// </summary>
        public ServoCurrentLoopV2()
        {
            FPT = new DecimalParameter();
            FIT = new DecimalParameter();
            PWM = new FrequencyMeasurement();
            XMVLT = new LongParameter();
            IKP = new DecimalParameter();
            IKI = new DecimalParameter();
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Raised after every send to or read from the drive, so listeners see settings that were
        /// just transferred.
        /// </summary>
        public delegate void TuningValuesUpdatedHandler();
        public event TuningValuesUpdatedHandler TuningValuesUpdated;

        #endregion

        #region Member Variables

        /// <summary>
        /// Set by ComputeKp and ComputeKi before any gain property is read; Rs, Ls and im read it,
        /// so using them before a Compute call fails on a null motor.
        /// </summary>
        private MotorServo localMotor_;

        #endregion // Member Variables


        #region Accessors
        // Current Loop Settings (units must use access methods to get values in a specified unit)    
        public DecimalParameter FPT { get; set; }               // Current loop proportional frequency in units of rad/sec
        public DecimalParameter FIT { get; set; }               // Current loop integral frequency in units of rad/sec
        public FrequencyMeasurement PWM { get; set; }           // Pulse Width Module Frequency in units of hertz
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
            // A drive peak limit of zero means no limit is set, so the motor's own peak current is
            // used as is.
            if (DriveActuatorMotorAssembly.Instance.Drive.PeakCurrentMax.Value == 0)
                return peakCurrent(motor);
            else
                return Math.Min(peakCurrent(motor), DriveActuatorMotorAssembly.Instance.Drive.PeakCurrentMax.Value);
        }

        /// <summary>
        /// Rs in ohms
        /// </summary>
        decimal Rs
        {
            get { return line2lineResistance(localMotor_); }
        }

        /// <summary>
        /// Ls in millihenries
        /// </summary>
        decimal Ls
        {
            get { return line2lineInductance(localMotor_); }
        }

        decimal Lq
        {
            // Same value as 0.75 * Ls; for example 4 mH line-to-line gives 3 mH.
            get { return 1.5m * Ls / 2m; } // line-line
        }

        decimal Fsi
        {
            get { return PWM.Value; }
        }

        decimal Tsi
        {
            // Fails with a divide by zero when PWM has not been read and is still zero; call
            // ReadStaticsFromDrive first.
            get { return 1 / Fsi; }
        }

        decimal Fic
        {
            get { return FPT.Value; }
        }

        decimal Fi
        {
            get { return FIT.Value; }
        }

        decimal Fic_Default
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultFpi; }
        }

        decimal Wic_Calc
        {
            get
            {
                // A zero proportional frequency falls back to the catalog default, so an unset FPT
                // still yields a usable gain.
                if (Fic == 0)
                    return 2m * (decimal)Math.PI * Fic_Default;
                else
                    return 2m * (decimal)Math.PI * Fic;
            }
        }

        decimal Fi_Default
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultFii; }
        }

        decimal Wii_Calc
        {
            get
            {
                // Same fallback for the integral frequency: zero means use the catalog default.
                if (Fi == 0)
                    return 2m * (decimal)Math.PI * Fi_Default;
                else
                    return 2m * (decimal)Math.PI * Fi;
            }
        }

        /// <summary>
        /// FPC in new units of radians/sec.
        /// </summary>
        decimal Kp
        {
            get
            {
                // For example a 1000 Hz frequency and 3 mH give 2π * 1000 * 3 ≈ 18850.
                return Wic_Calc * Lq;
            }
        }

        /// <summary>
        /// FIC in new units of radians/sec.
        /// </summary>
        decimal Ki
        {
            get
            {
                return Wii_Calc;
            }
        }

        /// <summary>
        /// Amps
        /// </summary>
        decimal im
        {
            get
            {
                return effectiveMaxCurrent(localMotor_);
            }
        }

        /// <summary>
        /// Bipolar Volts
        /// </summary>
        decimal lm
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultLmDig; }
        }

        /// <summary>
        /// Bipolar Max Volts of drive
        /// </summary>
        decimal vbm
        {
            get { return this.XMVLT.Value; }
        }

        /// <summary>
        /// Bipolar Volts (10V * 10**-3)
        /// </summary>
        decimal Vbm
        {
            get { return FenlenexServoMotorCatalog.Instance.TuningDefaultVbmDig; }
        }

        decimal KP_Calc
        {
            get 
            {
                // Divides by the catalog bus voltage; it is used only to form the Ko ratio, not
                // sent to the drive.
                return Kp * im * Vbm / FenlenexServoMotorCatalog.Instance.TuningDefaultBusVoltage;
            }
        }

        decimal KI_Calc
        {
            get { return Wii_Calc* Tsi; }
        }

        decimal Ko
        {
            get
            {
                // Guards the ratio so a zero proportional term yields Ko = 0 rather than an
                // exception.
                if (KP_Calc != 0)
                    return KI_Calc / KP_Calc;
                else
                    return 0;

            }

        }

        decimal KP
        {
            // Divides by lm and by XMVLT; a zero XMVLT, as after construction before a read,
            // throws a divide by zero.
            get { return Kp * im * Vbm / lm / vbm; }
        }

        decimal KI
        {
            // KP is scaled by the KI_Calc / KP_Calc ratio, so IKI keeps the same proportion to IKP
            // as the catalog-voltage pair.
            get { return KP*Ko; }
        }

        #region Calculations

        /// <summary>
        /// Computes the current loop proportional gain (IKP) for the given motor.
        /// </summary>
        /// <param name="motor"></param>
        public void ComputeKp(MotorServo motor)
        {
            //centralize variables
            localMotor_ = motor;
            // KP reads localMotor_, so the assignment above must come first.
            IKP.Value = this.KP;
        }

        /// <summary>
        /// Computes the current loop integral gain (IKI) for the given motor.
        /// </summary>
        /// <param name="motor"></param>
        public void ComputeKi(MotorServo motor)
        {
            //centralize variables
            localMotor_ = motor;

            IKI.Value = this.KI;
        }

        /// <summary>
        /// Computes both Kp and Ki based on a MotorSpace
        /// </summary>
        /// <param name="motor"></param>
        public void Compute(MotorServo motor)
        {
            // Each call sets localMotor_ itself, so the order of these two calls does not change
            // the result.
            ComputeKi(motor);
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
            // XMVLT and the frequencies are written before IKP and IKI; the notification fires
            // only after all writes return.
            SendDriveValue(ACSCommAPI.Instance.XMVLT, XMVLT);
            SendDriveValue(ACSCommAPI.Instance.FPT, FPT);
            SendDriveValue(ACSCommAPI.Instance.FIT, FIT);
            SendDriveValue(ACSCommAPI.Instance.IKP, IKP);
            SendDriveValue(ACSCommAPI.Instance.IKI, IKI);

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        public void ReadSettingsFromDrive()
        {
            // PWM is read first so Tsi has a sample frequency before any recompute a listener
            // might trigger.
            ReadStaticsFromDrive();
            ReadDriveValue(XMVLT, ACSCommLink.ACSCommAPI.Instance.XMVLT);
            ReadDriveValue(FPT, ACSCommLink.ACSCommAPI.Instance.FPT);
            ReadDriveValue(FIT, ACSCommLink.ACSCommAPI.Instance.FIT);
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
                                 "IKP:{4:0.0000},IKI:{5:0.0000}",
                                  FPT.Value, FIT.Value, PWM.Value, XMVLT.Value,
                                  IKP.Value, IKI.Value);
        }

        #endregion //Methods


    }

}
