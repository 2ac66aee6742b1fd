/*
 * Describes an actuator by model name, description, stroke and a lead ratio given as revolutions
 * over a distance. It sends these values to the drive or reads them back.
 */
using static ACSCommLink.ACSCommAPI;
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    public class OtherActuator : DriveIO, IActuator
    {
        public OtherActuator()
        {
            ModelName = "";
            Description = "";
            Stroke = new UserDistanceMeasurement(new DistanceMeasurement() { Value = 0.00M, Min = 0M, Max = 100000M });
            RatioDistance = new UserDistanceMeasurement(new DistanceMeasurement() { Value = 0.0M, Min = 0M, Max = 100000M });
            // Defaults to one revolution and only whole numbers are allowed, because DecimalPlaces
            // is 0.
            RatioRevolutions = new UserAngularMeasurement() { Value = 1.0M, Min = 1M, Max = 10000M, DecimalPlaces = 0 };
        }

        /// <summary>
        /// Builds new measurement objects from the source's values instead of sharing them.
        /// </summary>
        public OtherActuator(OtherActuator value)
        {
            ModelName = value.ModelName;
            Description = value.Description;
            Stroke = new UserDistanceMeasurement(value.Stroke);
            RatioDistance = new UserDistanceMeasurement(value.RatioDistance);
            RatioRevolutions = new UserAngularMeasurement(value.RatioRevolutions);
        }

        public string ModelName { get; set; }
        public string Description { get; set; }
        public UserDistanceMeasurement Stroke { get; set; }
        public UserDistanceMeasurement RatioDistance { get; set; }
        public UserAngularMeasurement RatioRevolutions { get; set; }

        /// <summary>
        /// Divides revolutions by RatioDistance.SystemValue and multiplies by 25.4. For example, 5
        /// revolutions over a SystemValue of 25.4 gives 5 / 25.4 * 25.4 = 5. A zero distance
        /// returns 0 instead of dividing.
        /// </summary>
        public decimal TurnsPerInch()
        {
            decimal ret = 0M;
            if (RatioDistance.SystemValue != 0M)
            {
                decimal t = RatioRevolutions.Value / RatioDistance.SystemValue;
                ret = t * 25.4M;
            }
            return ret;
        }

        public void SendSettingsToDrive()
        {
            SendDriveValue(ACSCommAPI.Instance.SMODEL, ModelName);
            SendDriveValue(ACSCommAPI.Instance.SDESC, Description);
            SendDriveValue(ACSCommAPI.Instance.ASTRK, Stroke);
            SendDriveValue(ACSCommAPI.Instance.RATD, RatioDistance);
            SendDriveValue(ACSCommAPI.Instance.RATR, RatioRevolutions);
            // Turns per inch is derived from the ratio when sending. ReadSettingsFromDrive does
            // not read it back.
            SendDriveValue(ACSCommAPI.Instance.ATPI, TurnsPerInch());
        }
        public void ReadSettingsFromDrive()
        {
            // Model name and description are read as strings directly rather than through
            // ReadDriveValue.
            ModelName = ACSCommAPI.Instance.SMODEL.Get().ResponseValueString();
            Description = ACSCommAPI.Instance.SDESC.Get().ResponseValueString();
            ReadDriveValue(Stroke, ACSCommAPI.Instance.ASTRK);
            ReadDriveValue(RatioDistance, ACSCommAPI.Instance.RATD);
            ReadDriveValue(RatioRevolutions, ACSCommAPI.Instance.RATR);
        }
    }
}
