/*
 * Describes an actuator by its stroke and a distance-per-revolutions ratio in user units.
 */
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public interface IActuator
    {
        UserDistanceMeasurement Stroke { get; set; }

        UserDistanceMeasurement RatioDistance { get; set; }
        UserAngularMeasurement  RatioRevolutions { get; set; }

    }
}
