using System;
using System.Linq;

namespace Fenlenex.Units
{
    /// <summary>
    /// Converts between degrees, radians and encoder counts. Pi comes from a double cast to
    /// decimal, so results carry double precision.
    /// </summary>
    public class AngleConversion
    {
        /// <summary>
        /// Converts the value from its units to Degrees
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="unit">The units the value is currently in</param>
        /// <returns>The decimal value of 'value' in degrees</returns>
        public static decimal ConvertToDegrees(decimal value, AngleMeasurement.AngleUnit unit)
        {
            decimal newvalue = value;

            // Degrees and any unit other than Radians pass through unchanged.
            if (unit == AngleMeasurement.AngleUnit.Radians)
                newvalue = value * (180.0M / (decimal)Math.PI);

            return newvalue;
        }


        /// <summary>
        /// Converts a value in Degrees to the targeted units
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="unit">The units to convert to</param>
        /// <returns>The decimal value of 'value' in 'unit'</returns>
        public static decimal ConvertFromDegrees(decimal value, AngleMeasurement.AngleUnit unit)
        {
            decimal newvalue = value;

            if (unit == AngleMeasurement.AngleUnit.Radians)
                newvalue = value * ((decimal)Math.PI / 180.0M);

            return newvalue;
        }


        // convert counts to angle, given counts per rev per unit
        static public decimal ConvertFromCounts(decimal counts, decimal countsPerRev, AngleMeasurement.AngleUnit unit)
        {
            // A countsPerRev of zero makes the decimal division throw DivideByZeroException.
            decimal result = counts;

            switch (unit)
            {
                case AngleMeasurement.AngleUnit.Degrees:
                    // With 4000 counts per rev, 1000 counts is 1000 * 360 / 4000 = 90 degrees.
                    result = result * 360.0M / countsPerRev;
                    break;

                case AngleMeasurement.AngleUnit.Radians:
                    result = result * 2.0M * (decimal)Math.PI / countsPerRev;
                    break;

                default:
                    // An unknown unit returns decimal.MaxValue as the result, not an exception.
                    result = decimal.MaxValue;
                    break;
            }

            return result;
        }


        // Convert an angular measurement (of any units) to counts
        //
        // angle = the measurement to convert (can be any supported angle measurement type)
        // countsPerRev = the counts per revolution in the device
        // unit = the unit that the angle is currently in
        // output = the measurement in counts
        static public decimal ConvertToCounts(decimal angle, decimal countsPerRev, AngleMeasurement.AngleUnit unit)
        {
            decimal result = angle;


            switch (unit)
            {
                case AngleMeasurement.AngleUnit.Degrees:
                    // With 4000 counts per rev, 90 degrees is 90 * 4000 / 360 = 1000 counts; the
                    // result is not rounded to a whole count.
                    result = result * countsPerRev / 360.0M;
                    break;

                case AngleMeasurement.AngleUnit.Radians:
                    result = result * countsPerRev / (2.0M * (decimal)Math.PI);
                    break;

                default:
                    result = decimal.MaxValue;
                    break;
            }

            return result;
        }

    }
}
