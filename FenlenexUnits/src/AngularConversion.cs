namespace Fenlenex.Units
{
    /// <summary>
    /// Both methods return the input unchanged whatever the unit. They keep the ConvertFromMM and
    /// ConvertToMM names used by the other conversion classes.
    /// </summary>
    public class AngularConversion
    {
        /// <summary>
        /// Returns the value unchanged; revolutions are the only angular unit
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="unit">The units to convert to</param>
        /// <returns>The decimal value of 'value'</returns>
        public static decimal ConvertFromMM(decimal value, AngularMeasurement.AngularUnit unit)
        {
            // The unit argument is ignored.
            return value;
        }


        /// <summary>
        /// Returns the value unchanged; revolutions are the only angular unit
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="unit">The units the value is currently in</param>
        /// <returns>The decimal value of 'value'</returns>
        public static decimal ConvertToMM(decimal value, AngularMeasurement.AngularUnit unit)
        {
            return value;
        }
    }
}
