namespace Fenlenex.Units
{
    /// <summary>
    /// Basic measurement interface that exposes a value and min and max
    /// Allows two primitive measurements (user value, machine value) to expose the same properties to calling functions
    /// </summary>
    public interface IMeasurement
    {
        /// <summary>
        /// Value of this measurement is expressed in the IMeasurementUnitType dervied from this interface
        /// </summary>
        decimal Value
        {
            get;
            set;
        }

        /// <summary>
        /// Minimum of this measurement is expressed in the IMeasurementUnitType dervied from this interface
        /// </summary>
        decimal Min
        {
            get;
            set;
        }

        /// <summary>
        /// Maximum of this measurement is expressed in the IMeasurementUnitType dervied from this interface
        /// </summary>
        decimal Max
        {
            get;
            set;
        }

        /// <summary>
        /// Number of decimal places to observe when rendering this measurement in a string
        /// </summary>
        int DecimalPlaces
        {
            get;
            set;
        }

        /// <summary>
        /// takes a PowerOnly defined as *this* IMeasurementUnitType (AngularMeasurement.AngularUnit, ...) and builds a string defining the rendered unit output
        /// </summary>
        /// <returns></returns>
        string UnitsAbbreviation();

        /// <summary>
        /// Rebuilt the minimum and maximum as a continuous string with DecimalPlace significant figures
        /// </summary>
        /// <returns></returns>
        string RangeToString();

        /// <summary>
        /// Allows comparison using BROAD equality measurement
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool Equals(object obj);

        /// <summary>
        /// IsModified property that allows us to track which measurements are new versus restored from a file of known state
        /// This will only track the addition of items to a large collecion of properties
        /// </summary>
        bool IsModified
        {
            get;
            set;
        }
    }
}
