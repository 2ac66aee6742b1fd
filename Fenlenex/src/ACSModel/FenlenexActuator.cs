/*
 * Holds one actuator's settings as parameter objects and moves them between this object and the
 * drive through the DriveIO helpers. SetIsModified flags the parameters that SendSettingsToDrive
 * sends, and IsValid checks that the required fields are filled in before use. SendSettingsToDrive
 * and ReadSettingsFromDrive walk the same drive commands in nearly the same order. Stroke units
 * are stored as a string parameter but exposed as an enum. The rotary flag is exchanged only when
 * the drive rule set reports rotary mode as supported.
 */
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public class FenlenexActuator : DriveIO
    {

        private DecimalParameter turnsPerInch_;

        public StringParameter ModelName { get; set; }
        public StringParameter Size { get; set; }
        public StringParameter NutScrewConfiguration { get; set; }
        public DecimalParameter TurnsPerInch
        {
            get
            {
                return turnsPerInch_;
            }

            set
            {
                turnsPerInch_ = value;
            }
        }

        /// <summary>
        /// Units are kept as text so they can be sent like any other string parameter, and
        /// StrokeUnits parses that text with inch passed as the fallback.
        /// </summary>
        private StringParameter StrokeUnitsParameter { get; set; }
        public ACSCommLink.ACSCommAPI.ActuatorStrokeUnits StrokeUnits
        {
            get
            {
                return ACSCommLink.ACSCommAPI.ToActuatorStrokeUnits(StrokeUnitsParameter.Value,
                    ACSCommLink.ACSCommAPI.ActuatorStrokeUnits.inch);
            }
            set
            {
                // Stores the enum member's name, so ActuatorStrokeUnits.inch becomes the text
                // "inch".
                StrokeUnitsParameter.Value = value.ToString();
            }
        }

        private DistanceMeasurement _Stroke;
        public DistanceMeasurement Stroke
        {
            get
            {
                return _Stroke;
            }

            set
            {
                _Stroke = value;
            }
        }

        public StringParameter MotorMount { get; set; }
        public decimal MotorReduction { get; set; }
        public StringParameter MotorOption { get; set; }

        public BoolParameter IsRotary
        {
            get { return _isRotary; }
            set { _isRotary = value; }
        }

        public decimal MaxSpeedSIUnits;

        BoolParameter _isRotary = new BoolParameter() { Value = false };

        public FenlenexActuator()
        {
            ModelName = new StringParameter();
            Size = new StringParameter();
            NutScrewConfiguration = new StringParameter();
            TurnsPerInch = new DecimalParameter() { DecimalPlaces = 8 };
            // Units start as inch, the same value the StrokeUnits getter uses as its fallback.
            StrokeUnitsParameter = new StringParameter() { Value = ACSCommLink.ACSCommAPI.ActuatorStrokeUnits.inch.ToString() };
            Stroke = new DistanceMeasurement();
            MotorMount = new StringParameter();
            MotorReduction = 1.0M;
            MotorOption = new StringParameter();
            IsRotary = new BoolParameter() { Value = false };
        }

        /// <summary>
        /// Except for IsRotary and the stroke units, the parameter objects are shared with the source, so editing one
        /// copy's parameter values changes the other.
        /// </summary>
        public FenlenexActuator(FenlenexActuator val)
        {
            ModelName = val.ModelName;
            Size = val.Size;
            NutScrewConfiguration = val.NutScrewConfiguration;
            TurnsPerInch = val.TurnsPerInch;
            // A new units parameter has to exist before the next line, because the StrokeUnits
            // setter writes into StrokeUnitsParameter and would throw NullReferenceException on
            // null.
            StrokeUnitsParameter = new StringParameter();
            StrokeUnits = val.StrokeUnits;
            Stroke = val.Stroke;
            MotorMount = val.MotorMount;
            MotorReduction = val.MotorReduction;
            MotorOption = val.MotorOption;
            IsRotary = new BoolParameter() { Value = val.IsRotary.Value };
        }

        #region SendAndReadProcessing

        /// <summary>
        /// MotorReduction is a plain decimal with no modified flag, so it is the only settable
        /// member left out here.
        /// </summary>
        public void SetIsModified()
        {
            ModelName.IsModified = true;
            Size.IsModified = true;
            NutScrewConfiguration.IsModified = true;
            TurnsPerInch.IsModified = true;
            StrokeUnitsParameter.IsModified = true;
            Stroke.IsModified = true;
            MotorMount.IsModified = true;
            MotorOption.IsModified = true;
            IsRotary.IsModified = true;
        }

        /// <summary>
        /// Valid only when size, nut/screw configuration, motor mount and motor option are
        /// non-empty, stroke is above zero and the stroke units are anything other than mm.
        /// </summary>
        public bool IsValid()
        {
            return (ModelName.Value.Length >= 0 //lets blank be a valid name
                && Size.Value.Length > 0
                && NutScrewConfiguration.Value.Length > 0
                && StrokeUnits != ACSCommLink.ACSCommAPI.ActuatorStrokeUnits.mm
                && Stroke.Value > 0
                && MotorMount.Value.Length > 0
                && MotorOption.Value.Length > 0
                );
        }

        public void SendSettingsToDrive()
        {
            // Nothing is sent unless okToSend() allows it and the size, nut/screw configuration
            // and stroke objects exist.
            if (okToSend() && Size != null && NutScrewConfiguration != null && Stroke != null)
            {
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AMDL, ModelName);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SSIZE, Size);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SSNL, NutScrewConfiguration);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ATPI, TurnsPerInch);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SUNIT, StrokeUnitsParameter);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ASTRK, Stroke);
                // Stroke's modified flag is cleared right after its send, and it is the only
                // parameter this method clears itself.
                Stroke.IsModified = false;
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SMMOUNT, MotorMount);
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SMOPT, MotorOption);
                // ROTM is sent only on drives whose rule set marks rotary mode as Supported, and
                // the read path below uses the same check.
                if (DriveRuleSet.Instance.RotaryModeConfig == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ROTM, IsRotary);
                }
            }
        }

        public void ReadSettingsFromDrive()
        {
            ReadDriveValue(ModelName, ACSCommLink.ACSCommAPI.Instance.AMDL);
            // Units are read by querying SUNIT directly rather than through ReadDriveValue, then
            // parsed with inch as the fallback and stored as text by the StrokeUnits setter.
            this.StrokeUnits = ACSCommLink.ACSCommAPI.ToActuatorStrokeUnits(
                ACSCommLink.ACSCommAPI.Instance.SUNIT.Get().ResponseValue(),
                ACSCommLink.ACSCommAPI.ActuatorStrokeUnits.inch);
            ReadDriveValue(Size, ACSCommLink.ACSCommAPI.Instance.SSIZE);
            ReadDriveValue(NutScrewConfiguration, ACSCommLink.ACSCommAPI.Instance.SSNL);
            ReadDriveValue(TurnsPerInch, ACSCommLink.ACSCommAPI.Instance.ATPI);
            ReadDriveValue(Stroke, ACSCommLink.ACSCommAPI.Instance.ASTRK);
            ReadDriveValue(MotorMount, ACSCommLink.ACSCommAPI.Instance.SMMOUNT);
            ReadDriveValue(MotorOption, ACSCommLink.ACSCommAPI.Instance.SMOPT);
            if (DriveRuleSet.Instance.RotaryModeConfig == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(IsRotary, ACSCommLink.ACSCommAPI.Instance.ROTM);
            }
        }
        #endregion
    }
}
