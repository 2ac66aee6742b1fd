using System.Linq;

namespace Fenlenex.Model1
{
    /// <summary>
    /// Direction direction in which an axis will move when homing
    /// Negative = Towards zero feedback count
    /// Positive = Away from zero feedback count
    /// </summary>
    public enum HomeDirection
    {
        /// <summary>
        /// Implicit values are 0 and 1, so this member is the default of an unset field, and
        /// reordering changes the stored numbers.
        /// </summary>
        HomeDirectionNegative,
        HomeDirectionPositive
    }

    /// <summary>
    /// Method the axis will use to determine the home point
    /// Note: Method exists for Sercos drives only
    /// To Hard Stop = The axis will move in the specified home direction until a hard stop is hit
    /// To Limit = The axis will move in the specified home direction until the corresponding limit switch is reached
    /// </summary>
    public enum HomeMethod
    {
        /// <summary>
        /// This member is 0, so an unset method means homing to a hard stop.
        /// </summary>
        HomeToHardStop,
        HomeToLimit
    }
}
