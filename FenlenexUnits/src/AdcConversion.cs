namespace Fenlenex.Units
{
    /// <summary>
    /// Scales linearly between raw counts and volts. Here min and max are the voltage range, not
    /// the Min and Max of AdcMeasurement.
    /// </summary>
    public class AdcConversion
    {
        #region Public Methods

        /// <summary>
        /// Converts the value from Counts to the target units
        /// </summary>
        /// <param name="value">value in counts to convert</param>
        /// <param name="unit">The units to convert to</param>
        /// <param name="min">minimum Adc value in the range</param>
        /// <param name="max">maximum Adc value in the range</param>
        /// <param name="totalCounts">total number of counts represented by the range min..max</param>
        /// <returns>The decimal value of 'value' in the target units</returns>
        public static decimal ConvertFromCounts(
            decimal value,
            AdcMeasurement.AdcUnit unit,
            decimal min,
            decimal max,
            decimal totalCounts)
        {
            decimal newvalue = value;

            switch (unit)
            {
                case AdcMeasurement.AdcUnit.Counts: newvalue = value; break;
                case AdcMeasurement.AdcUnit.Voltage:
                    {
                        // For a 0 to 10 V range over 65535 counts, each count is about 0.0001526
                        // V. A totalCounts of zero makes this division throw.
                        decimal scaledCounts = (max - min) / (decimal)totalCounts;

                        newvalue = scaledCounts * value;
                        break;
                    }
            }

            return newvalue;
        }

        /// <summary>
        /// Converts a value given in unit to the equivalent value in counts
        /// </summary>
        /// <param name="msmt">value to convert to counts</param>
        /// <param name="unit">The units that the value is currently in</param>
        /// <param name="min">minimum Adc value in the range</param>
        /// <param name="max">maximum Adc value in the range</param>
        /// <param name="totalCounts">total number of counts represented by the range min..max</param>
        /// <returns>The decimal value of 'value' in counts</returns>
        public static decimal ConvertToCounts(
            decimal msmt,            
            AdcMeasurement.AdcUnit unit,
            decimal min,
            decimal max,
            decimal totalCounts)
        {
            decimal newmsmt = msmt;

            switch (unit)
            {
                case AdcMeasurement.AdcUnit.Counts: newmsmt = msmt; break;
                case AdcMeasurement.AdcUnit.Voltage:
                    {
                        // This difference is the span in volts, not an absolute voltage.
                        decimal volts = max - min;
                        decimal scaledCounts = volts / (decimal)totalCounts;

                        // Rounded to a whole count using banker's rounding, so 2.5 becomes 2. A
                        // zero span makes scaledCounts zero and the division throw.
                        newmsmt = decimal.Round(msmt / scaledCounts);
                        break;
                    }
            }

            return newmsmt;
        }
        #endregion Public Methods
    }
}
