/*
 * Declares an actuator contract with settable stroke distance, plus a distance and angular
 * measurement pair.
 */
namespace Fenlenex.Model1
{
    public interface IActuator
    {
        Fenlenex.Units.UserDistanceMeasurement Stroke { get; set; }
        Fenlenex.Units.UserDistanceMeasurement RatioDistance { get; set; }
        Fenlenex.Units.UserAngularMeasurement RatioRevolutions { get; set; }
    }
}
