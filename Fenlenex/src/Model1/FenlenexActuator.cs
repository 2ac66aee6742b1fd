/*
 * Holds an actuator's settings as tracked parameters and moves them to and from the drive through
 * DriveIO's helpers. SendSettingsToDrive writes each field to its drive parameter, sending only
 * fields marked as modified. ReadSettingsFromDrive refreshes every field and clears the flags.
 * Stroke units are stored as a string parameter and exposed through an enum property.
 */
using ACSCommLink;
using Fenlenex.Units;


namespace Fenlenex.Model1
{
    public class FenlenexActuator : DriveIO
    {
        public StringParameter ModelName { get; set; }
        public StringParameter Size { get; set; }
        public StringParameter NutScrewConfiguration { get; set; }
        public DecimalParameter TurnsPerInch { get; set; }
        private StringParameter StrokeUnitsParameter { get; set; }
        /// <summary>
        /// The getter converts the stored string with ToActuatorStrokeUnits, passing INCH as the
        /// second argument. The setter stores the enum's name, so that name is what SUNIT receives.
        /// </summary>
        public ACSCommAPI.ActuatorStrokeUnits StrokeUnits
        {
            get
            {
                return (ACSCommAPI.ToActuatorStrokeUnits(StrokeUnitsParameter.Value, ACSCommAPI.ActuatorStrokeUnits.INCH));
            }
            set
            {
                StrokeUnitsParameter.Value = value.ToString();
            }
        }

        private DistanceMeasurement _Stroke;
        public DistanceMeasurement Stroke { get { return _Stroke; } set { _Stroke = value; } }

        public StringParameter MotorMount { get; set; }
        /// <summary>
        /// A plain decimal with no modified flag; neither the send method nor the read method
        /// touches it, and the same holds for MaxSpeedSIUnits.
        /// </summary>
        public decimal MotorReduction { get; set; }
        public StringParameter MotorOption { get; set; }
        public decimal MaxSpeedSIUnits;


        public FenlenexActuator()
        {
            ModelName = new StringParameter();
            Size = new StringParameter();
            NutScrewConfiguration = new StringParameter();
            TurnsPerInch = new DecimalParameter();
            StrokeUnitsParameter = new StringParameter();
            // Units start as INCH, so StrokeUnits reports INCH until it is set or read from the
            // drive.
            StrokeUnitsParameter.Value = ACSCommAPI.ActuatorStrokeUnits.INCH.ToString();

            Stroke = new DistanceMeasurement();

            MotorMount = new StringParameter();
            MotorReduction = 1;
            MotorOption = new StringParameter();


        }

        /// <summary>
        /// Units are rebuilt into a new StringParameter through the enum property, not taken from
        /// val's parameter. MaxSpeedSIUnits is not copied and stays 0.
        /// </summary>
        public FenlenexActuator(FenlenexActuator val)
        {
            ModelName = val.ModelName;
            Size = val.Size;
            NutScrewConfiguration = val.NutScrewConfiguration;
            TurnsPerInch = val.TurnsPerInch;
            StrokeUnitsParameter = new StringParameter();
            StrokeUnits = val.StrokeUnits;

            Stroke = val.Stroke;

            MotorMount = val.MotorMount;
            MotorReduction = val.MotorReduction;
            MotorOption = val.MotorOption;
        }


        public void SendSettingsToDrive()
        {
            // Nothing is sent unless sending is allowed and Size, NutScrewConfiguration and Stroke
            // are non-null. The first rejected value throws, and any fields after it are neither
            // sent nor cleared.
            if ((okToSend()) && (Size != null) && (NutScrewConfiguration != null) && (Stroke != null))
            {
                SendDriveValue(ACSCommAPI.Instance.AMDL, ModelName);
                SendDriveValue(ACSCommAPI.Instance.SSIZE, Size);
                SendDriveValue(ACSCommAPI.Instance.SSNL, NutScrewConfiguration);
                SendDriveValue(ACSCommAPI.Instance.ATPI, TurnsPerInch);
                SendDriveValue(ACSCommAPI.Instance.SUNIT, StrokeUnitsParameter);
                SendDriveValue(ACSCommAPI.Instance.ASTRK, Stroke);
                // Stroke ends marked unmodified after this call, whether or not its send overload
                // had anything to transmit.
                Stroke.IsModified = false;

                SendDriveValue(ACSCommAPI.Instance.SMMOUNT, MotorMount);
                SendDriveValue(ACSCommAPI.Instance.SMOPT, MotorOption);
            }
        }

        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(ModelName, ACSCommAPI.Instance.AMDL);
            // Units are read from SUNIT's raw ResponseValue and stored through the enum setter
            // instead of through ReadDriveValue, so this step does not check okToRead.
            StrokeUnits = ACSCommAPI.ToActuatorStrokeUnits(ACSCommAPI.Instance.SUNIT.Get().ResponseValue(), ACSCommAPI.ActuatorStrokeUnits.INCH);
            ReadDriveValue(Size, ACSCommAPI.Instance.SSIZE);
            ReadDriveValue(NutScrewConfiguration, ACSCommAPI.Instance.SSNL);
            ReadDriveValue(TurnsPerInch, ACSCommAPI.Instance.ATPI);
            ReadDriveValue(Stroke, ACSCommAPI.Instance.ASTRK);

            ReadDriveValue(MotorMount, ACSCommAPI.Instance.SMMOUNT);
            ReadDriveValue(MotorOption, ACSCommAPI.Instance.SMOPT);
        }
    }
}
