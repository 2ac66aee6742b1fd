using System.Linq;

namespace Fenlenex.Units
{
    /// <summary>
    /// Converts acceleration between mm/sec^2 and the other units; the rev and degree cases depend
    /// on the actuator's turns per inch.
    /// </summary>
    public class AccelerationConversion
    {
        /// <summary>
        /// Converts the value from mm/sec^2 to the target units
        /// </summary>
        /// <param name="value">value to convert to the new units</param>
        /// <param name="unit">The units to convert to</param>
        /// <returns>The decimal value of 'value' in the target units</returns>
        public static decimal ConvertFromMM(decimal value, AccelerationMeasurement.AccelerationUnit unit)
        {
            decimal newvalue = value;

            switch (unit)
            {
                case AccelerationMeasurement.AccelerationUnit.mmPerSec2: newvalue = value; break;
                case AccelerationMeasurement.AccelerationUnit.cmPerSec2: newvalue = value / mmPerCM; break;
                case AccelerationMeasurement.AccelerationUnit.mPerSec2: newvalue = value / mmPerM; break;
                case AccelerationMeasurement.AccelerationUnit.inPerSec2: newvalue = value / mmPerInch; break;
                case AccelerationMeasurement.AccelerationUnit.ftPerSec2: newvalue = value / mmPerFoot; break;
                // With 4 turns per inch, one shaft rev is 25.4 / 4 = 6.35 mm, so 12.7 mm/sec^2
                // becomes 2 rev/sec^2.
                case AccelerationMeasurement.AccelerationUnit.revPerSec2:
                    {
                        // MM per Shaft Rev
                        decimal mmPerRevOfShaft = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;
                        newvalue = value / mmPerRevOfShaft;
                        break;
                    }
                // With 4 turns per inch, one degree is 25.4 / 1440, about 0.01764 mm.
                case AccelerationMeasurement.AccelerationUnit.degreePerSec2:
                    {
                        // MM per Shaft Degree
                        decimal mmPerDegreeOfShaft = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0M);
                        newvalue = value / mmPerDegreeOfShaft;
                        break;
                    }
            }

            // A unit with no matching case returns the input unchanged.
            return newvalue;
        }


        /// <summary>
        /// Converts a value given in unit to the equivalent value in mm/sec^2 (the implicit default system unit for acceleration)
        /// </summary>
        /// <param name="msmt">value to convert to mm</param>
        /// <param name="unit">The units that the value is currently in</param>
        /// <returns>The decimal value of 'value' in the default units</returns>
        public static decimal ConvertToMM(decimal msmt, AccelerationMeasurement.AccelerationUnit unit)
        {
            decimal newmsmt = msmt;

            switch (unit)
            {
                case AccelerationMeasurement.AccelerationUnit.mmPerSec2: newmsmt = msmt; break;
                case AccelerationMeasurement.AccelerationUnit.cmPerSec2: newmsmt = msmt * mmPerCM; break;
                case AccelerationMeasurement.AccelerationUnit.mPerSec2: newmsmt = msmt * mmPerM; break;
                case AccelerationMeasurement.AccelerationUnit.inPerSec2: newmsmt = msmt * mmPerInch; break;
                case AccelerationMeasurement.AccelerationUnit.ftPerSec2: newmsmt = msmt * mmPerFoot; break;
                case AccelerationMeasurement.AccelerationUnit.revPerSec2:
                    {
                        // A zero turns-per-inch setting makes the division throw; the catch then
                        // returns 0.0001 instead of the converted value.
                        try
                        {
                            // MM per Shaft Rev
                            decimal mmPerRevOfShaft = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;
                            newmsmt = msmt * mmPerRevOfShaft;
                        }
                        catch
                        {
                            newmsmt = 0.0001M;
                        }

                        break;
                    }
                // The degree factor is the rev factor divided by 360.
                case AccelerationMeasurement.AccelerationUnit.degreePerSec2:
                    {
                        try
                        {
                            // MM per Shaft Degree
                            decimal mmPerDegreeOfShaft = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0M);
                            newmsmt = msmt * mmPerDegreeOfShaft;
                        }
                        catch
                        {
                            newmsmt = 0.0001M;
                        }
                        break;
                    }
            }

            return newmsmt;
        }

        // Conversion Factors
        static readonly decimal mmPerCM = 10.0M;
        static readonly decimal mmPerM = 1000.0M;
        /// <summary>
        /// Exact values: 25.4 mm per inch and 304.8 mm per foot.
        /// </summary>
        static readonly decimal mmPerInch = (254.0M / 10.0M);
        static readonly decimal mmPerFoot = (3048.0M / 10.0M);
    }
}
