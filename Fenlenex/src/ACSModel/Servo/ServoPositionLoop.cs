/*
 * Holds the position-loop tuning values as drive parameters and computes the gains from them. PKP
 * comes from FPP and the motor's maximum RPM, and PKI comes from FIP and the sample period derived
 * from PSFREQ. Values move to and from the drive through the inherited SendDriveValue and
 * ReadDriveValue calls, and TuningValuesUpdated is raised after each full transfer. PSFREQ should
 * be read from the drive before ComputeKi runs.
 */
using ACSCommLink;
using Fenlenex.Units;
using IxdaTra;

namespace Fenlenex.ACSModel.Servo
{
    public class ServoPositionLoop : DriveIO
	{
        #region Constructors
        public ServoPositionLoop()
        {
            FPP = new DecimalParameter();
            FIP = new DecimalParameter();
            PSFREQ = new DecimalParameter();
            PKP = new DecimalParameter();
            PKI = new DecimalParameter();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Position loop proportional frequency in units of rad/sec
        /// </summary>
        public DecimalParameter FPP { get; set; }
        /// <summary>
        /// Position integral frequency in units of rad/sec
        /// </summary>
        public DecimalParameter FIP { get; set; }
        /// <summary>
        /// Position Loop Sample Frequency in Hertz
        /// </summary>
        public DecimalParameter PSFREQ { get; set; }
        /// <summary>
        /// Rad/sec proportional position loop gain
        /// </summary>
        public DecimalParameter PKP { get; set; }
        /// <summary>
        /// Integral position loop gain
        /// </summary>
        public DecimalParameter PKI { get; set; } 
        #endregion // Properties


        #region Accessors

        /// <summary>
        /// FPP scaled by 2π, so an FPP of 10 gives about 62.83.
        /// </summary>
        public decimal Wpc
        {
            get { return ServoConstants.TWO_PI * FPP.Value; } // rads/s
        }

        public decimal Wvi 
        {
            get { return ServoConstants.TWO_PI * FIP.Value; } // rads/s
        }

        /// <summary>
        /// Sample frequency; it is only loaded by ReadStaticsFromDrive.
        /// </summary>
        decimal Fsv
        {
            get { return PSFREQ.Value; } // Hz
        }

        /// <summary>
        /// Decimal division, so a PSFREQ of zero throws DivideByZeroException here and in
        /// ComputeKi.
        /// </summary>
        decimal Tsv
        {
            get { return 1 / Fsv; } // sec/cycle
        }

        #endregion //Accessors

        #region Delegates

        public delegate void TuningValuesUpdatedHandler();
        public event TuningValuesUpdatedHandler TuningValuesUpdated;

        #endregion


        #region Methods

        public void ComputeKp(MotorServo motor)
        {
            // Only half of the scaled proportional frequency is used for the gain.
            decimal Eff_Wpc = 0.5m * Wpc;

            decimal twoPi = ServoConstants.TWO_PI;
            // Converts MaxRPM to rad/s; a MaxRPM of zero makes the next division throw.
            decimal radiansPerSecond = ServoConstants.TWO_PI * motor.MaxRPM.Value / 60m;
            // twoPi and the 2π in radiansPerSecond cancel, so kp = 0.5 * Wpc * 60 / MaxRPM; for example
            // Wpc 62.83 with 3000 RPM gives ≈ 0.628.
            decimal kp = Eff_Wpc * twoPi / radiansPerSecond;
            PKP.Value = kp;
        }

        public void ComputeKi()
        {
            // For example, FIP 1 and PSFREQ 1000 give about 6.283 × 0.001 ≈ 0.00628.
            decimal ki = Wvi * Tsv;
            PKI.Value = ki;
        }

        /// <summary>
        /// Computes both Kp and Ki based on a MotorSpace
        /// </summary>
        /// <param name="motor"></param>
        public void Compute(MotorServo motor)
        {
            // The two gains are computed independently, so this order does not affect either
            // result.
            ComputeKi();
            ComputeKp(motor);
        }

        public void SendSettingsToDrive()
        {
            // Only the frequencies and gains are written; PSFREQ stays as read from the drive.
            SendDriveValue(ACSCommAPI.Instance.FPP, FPP);
            SendDriveValue(ACSCommAPI.Instance.FIP, FIP);
            SendDriveValue(ACSCommAPI.Instance.PKP, PKP);
            SendDriveValue(ACSCommAPI.Instance.PKI, PKI);

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        public void ReadSettingsFromDrive()
        {
            // Refreshes PSFREQ first so the sample period matches the drive before any later
            // ComputeKi.
            ReadStaticsFromDrive();
            ReadDriveValue(FPP, ACSCommLink.ACSCommAPI.Instance.FPP);
            ReadDriveValue(FIP, ACSCommLink.ACSCommAPI.Instance.FIP);
            ReadDriveValue(PKP, ACSCommLink.ACSCommAPI.Instance.PKP);
            ReadDriveValue(PKI, ACSCommLink.ACSCommAPI.Instance.PKI);

            if (TuningValuesUpdated != null)
                TuningValuesUpdated();
        }

        public void ReadStaticsFromDrive()
        {
            ReadDriveValue(PSFREQ, ACSCommLink.ACSCommAPI.Instance.PSFREQ);
        }

        public override string ToString()
        {
            // Decimals are shown to four places.
            return string.Format("    FPP:{0:0.0000},FIP:{1:0.0000},\n    " +
                                 "PSFREQ:{2:0.0000}\n    " +
                                 "PKP:{3:0.0000},PKI:{4:0.0000}",
                                  FPP.Value, FIP.Value,PSFREQ.Value,PKP.Value, PKI.Value);
        }

        #endregion // Methods
    }
}
