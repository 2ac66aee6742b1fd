/*
 * Describes an actuator by a model name, a description, a stroke, a lead ratio (distance travelled
 * per number of motor revolutions) and a rotary flag, and exchanges these with the drive. It can
 * start empty, as an independent copy of another OtherActuator, or from a FenlenexActuator, whose
 * turns per inch becomes a ratio distance per single revolution. TurnsPerInch derives turns per
 * inch from the ratio and publishes positive results to UserUnits. SendSettingsToDrive sends ATPI
 * only when that derived value differs from the last value sent. SetIsModified clears that memory,
 * so the next send includes ATPI again.
 */
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public class OtherActuator : DriveIO, IActuator
    {
        private StringParameter _modelName = new StringParameter();
        private StringParameter _description = new StringParameter();

        private BoolParameter _isRotary = new BoolParameter() { Value = false };

        public OtherActuator()
            : base()
        {
            // Stroke and ratio distance range from 0 to 832281.8, and ratio revolutions is a whole
            // number from 1 to 32767.
            this.Stroke = new UserDistanceMeasurement(new DistanceMeasurement() { Value = 0.00M, Min = 0, Max = 832281.8M });
            this.RatioDistance = new UserDistanceMeasurement(new DistanceMeasurement() { Value = 0.0M, Min = 0, Max = 832281.8M });
            this.RatioRevolutions = new UserAngularMeasurement() { Value = 1.0M, Min = 1M, Max = 32767M, DecimalPlaces = 0 };

            // A value of -1 means turns per inch has not been sent yet, so the first
            // SendSettingsToDrive always sends ATPI.
            _lastSentTPI = -1;
        }

        public OtherActuator(OtherActuator value)
        {
            this.ModelName = value.ModelName;
            this.Description = value.Description;
            // New measurement objects are built from the source's SystemValue, so the copy shares
            // no stroke, ratio or rotary object with the source.
            this.Stroke = new UserDistanceMeasurement(new DistanceMeasurement() { Value = value.Stroke.SystemValue, Min = 0, Max = 832281.8M });
            this.RatioDistance = new UserDistanceMeasurement(new DistanceMeasurement() { Value = value.RatioDistance.SystemValue, Min = 0, Max = 832281.8M });
            this.RatioRevolutions = new UserAngularMeasurement() { Value = value.RatioRevolutions.Value, Min = 1M, Max = 32767M, DecimalPlaces = 0 };
            this.IsRotary = new BoolParameter() { Value = value.IsRotary.Value };

            _lastSentTPI = -1;
        }

        public OtherActuator(FenlenexActuator value, string name, string description)
        {
            ModelName = name;
            Description = description;
            Stroke = new UserDistanceMeasurement(new DistanceMeasurement() { Value = value.Stroke.Value, Min = 0, Max = 832281.8M });
            // Gives the distance for one revolution: with TurnsPerInch 5, one inch (25.4 mm) / 5 =
            // 5.08 mm, and paired with 1 revolution TurnsPerInch() yields 5 again. A TurnsPerInch
            // of zero throws DivideByZeroException.
            decimal ratioDistance = DistanceConversion.ConvertToMM(1, DistanceMeasurement.DistanceUnit.inch) / value.TurnsPerInch.Value;
            RatioDistance = new UserDistanceMeasurement(new DistanceMeasurement() { Value = ratioDistance, Min = 0, Max = 832281.8M });
            RatioRevolutions = new UserAngularMeasurement() { Value = 1.0M, Min = 1M, Max = 32767M, DecimalPlaces = 0 };
            IsRotary = new BoolParameter() { Value = value.IsRotary.Value };

            _lastSentTPI = -1;
        }

        public override string ToString()
        {
            return ModelName;
        }

        public string ModelName
        {
            get { return _modelName.Value; }
            set { _modelName.Value = value; }
        }

        public string Description
        {
            get { return _description.Value; }
            set { _description.Value = value; }
        }

        public UserDistanceMeasurement Stroke { get; set; }

        public UserDistanceMeasurement RatioDistance { get; set; }
        public UserAngularMeasurement RatioRevolutions { get; set; }

        /// <summary>
        /// Computes revolutions / distance × 25.4, treating the distance's SystemValue as
        /// millimetres. For example, 2 revolutions over 10.16 mm gives 2 / 10.16 × 25.4 = 5. A zero
        /// distance returns 0.
        /// </summary>
        public decimal TurnsPerInch()
        {
            decimal val = 0;
            if (RatioDistance.SystemValue != 0)
            {
                val = RatioRevolutions.Value / RatioDistance.SystemValue * 25.4M;	//in to mm;
            }

            if (val > 0)
            {
                // Only positive results are published to UserUnits, so a zero ratio distance
                // leaves the shared value unchanged.
                UserUnits.Instance.ActuatorTurnsPerInch = val;
            }

            return val;
        }

        public BoolParameter IsRotary
        {
            get { return _isRotary; }
            set { _isRotary = value; }
        }

        #region SendAndReadProcessing

        /// <summary>
        /// The last turns-per-inch value sent as ATPI, or -1 when none has been sent since
        /// construction or the last SetIsModified.
        /// </summary>
        private decimal _lastSentTPI = -1;

        public void SetIsModified()
        {
            this._modelName.IsModified = true;
            this._description.IsModified = true;
            this.Stroke.IsModified = true;
            this.RatioDistance.IsModified = true;
            this.RatioRevolutions.IsModified = true;
            // Resetting to -1 forces ATPI out on the next send, even if the ratio has not changed.
            this._lastSentTPI = -1;
            this.IsRotary.IsModified = true;
        }

        public void SendSettingsToDrive()
        {

            _modelName.Value = ModelName;
            _description.Value = Description;

            SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SMODEL, _modelName);
            SendDriveValue(ACSCommLink.ACSCommAPI.Instance.SDESC, _description);

            SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ASTRK, Stroke);
            SendDriveValue(ACSCommLink.ACSCommAPI.Instance.RATD, RatioDistance);
            SendDriveValue(ACSCommLink.ACSCommAPI.Instance.RATR, RatioRevolutions);
            // TurnsPerInch() is evaluated up to three times here, and each call recomputes the
            // value and may update UserUnits.
            if (_lastSentTPI == -1 || _lastSentTPI != TurnsPerInch())
            {
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ATPI, TurnsPerInch());
                _lastSentTPI = TurnsPerInch();
            }

            if (DriveRuleSet.Instance.RotaryModeConfig == DriveRuleSet.Support.Supported)
            {
                SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ROTM, IsRotary);
            }
        }

        public void ReadSettingsFromDrive()
        {

            // The name and description come back as plain strings and are stored through the
            // properties, which write into the backing parameters.
            ModelName = ACSCommLink.ACSCommAPI.Instance.SMODEL.Get().ResponseValueString();
            Description = ACSCommLink.ACSCommAPI.Instance.SDESC.Get().ResponseValueString();

            ReadDriveValue(Stroke, ACSCommLink.ACSCommAPI.Instance.ASTRK);
            ReadDriveValue(RatioDistance, ACSCommLink.ACSCommAPI.Instance.RATD);
            ReadDriveValue(RatioRevolutions, ACSCommLink.ACSCommAPI.Instance.RATR);
            if (DriveRuleSet.Instance.RotaryModeConfig == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(IsRotary, ACSCommLink.ACSCommAPI.Instance.ROTM);
            }

        }

        #endregion
    }
}
