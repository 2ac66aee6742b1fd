using System;
using System.ComponentModel; // for the TypeConverter
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Shows a TorqueMeasurement in the user's chosen units. The wrapped value always stays in
    /// in-lb, and every get or set converts through the current UserUnits setting.
    /// </summary>
    [TypeConverter(typeof(UserTorqueMeasurementConverter))]
    public class UserTorqueMeasurement : IMeasurement, IDriveParameter
    {
        #region Constructors
        public UserTorqueMeasurement()
        {
            _msmt = new TorqueMeasurement();
        }

        /// <summary>
        /// Wraps a copy, so later changes here do not reach the TorqueMeasurement passed in.
        /// </summary>
        public UserTorqueMeasurement(TorqueMeasurement value)
        {
            _msmt = new TorqueMeasurement(value);
        }
        #endregion Constructors


        #region Object overrides
        /// <summary>
        /// The value in the user currently selected units
        /// </summary>
        public decimal Value { get { return ConvertSystemToUser(_msmt.Value); } set { _msmt.Value = ConvertUserToSystem(value); } }

        /// <summary>
        /// Returns a "short" abbreviation that could be displayed in a user interface, such as next to the value
        /// The units are in the currently saved user setting
        /// </summary>
        /// <returns></returns>
        public string UnitsAbbreviation()
        {
            // Follows the user's current unit choice, unlike the fixed abbreviation of the plain
            // measurement classes.
            return _msmt.ToAbbrevString(UserUnits.Instance.TorqueUnit);
        }

        /// <summary>
        /// Overrides the base ToString so that it displays only the value rounded to the specified
        /// number of decimal places
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For {0:F0} then no formatting is applied
            return String.Format("{0:F" + _msmt.DecimalPlaces + "}", Value);
        }

        /// <summary>
        /// Allow a value to be displayed that is in the user currently selected units 
        /// and have those same units displayed
        /// </summary>
        /// <returns></returns>
        public string ToStringExplicitUnits()
        {
            // Value and abbreviation both read UserUnits at call time, so they agree unless the
            // setting changes between the two reads.
            return string.Format("{0:F" + _msmt.DecimalPlaces + "} {1}", Value, UnitsAbbreviation());
        }

        /// <summary>
        /// Returns a range string of min..max, also rounded to the DesiredDecimalPlaces precision
        /// </summary>
        /// <returns></returns>
        public string RangeToString()
        {
            string s = string.Format("F{0}", DecimalPlaces);
            return String.Format("{0:" + s + "}...{1:" + s + "}", Min, Max);
        }

        /// <summary>
        /// Overrides the System.Object.Equals
        /// Two UserTorqueMeasurement are equal if the their Max,Min,Value, are{0}equal
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            try
            {
                // Compares converted user-unit values, so the result can depend on the current
                // unit setting.
                return ((((UserTorqueMeasurement)obj).Max == Max) &&
                    (((UserTorqueMeasurement)obj).Min == Min) &&
                    (Math.Round(((UserTorqueMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch { return false; }
        }

        /// <summary>
        /// Return the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }
        #endregion Object overrides

        #region Measurement Implementation
        /// <summary>
        /// Max and Min serialize as attributes in user units, so the saved numbers depend on the
        /// unit chosen when the file is written.
        /// </summary>
        [XmlAttribute]
        public decimal Max { get { return ConvertSystemToUser(_msmt.Max); } set { _msmt.Max = ConvertUserToSystem(value); } }

        [XmlAttribute]
        public decimal Min { get { return ConvertSystemToUser(_msmt.Min); } set { _msmt.Min = ConvertUserToSystem(value); } }

        [XmlAttribute]
        public int DecimalPlaces { get { return _msmt.DecimalPlaces; } set { _msmt.DecimalPlaces = value; } }

        /// <summary>
        /// Determines if a value has been set on this measurement
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get { return _msmt.IsModified; } set { _msmt.IsModified = value; } }
        #endregion Measurement Implementation

        // Members
        readonly TorqueMeasurement _msmt;

        /// <summary>
        /// Converting user to system and back can differ from the original by decimal rounding.
        /// </summary>
        static decimal ConvertUserToSystem(decimal value)
        {
            return TorqueConversion.ConvertToInLb(value, UserUnits.Instance.TorqueUnit);
        }

        static decimal ConvertSystemToUser(decimal value)
        {
            return TorqueConversion.ConvertFromInLb(value, UserUnits.Instance.TorqueUnit);
        }

    }

    /// <summary>
    /// Specifies a type converter for the UserTorqueMeasurement that the TypeDescriptor will use
    /// during data binding to interpret strings as user values and then convert them to the implicit underlying 
    /// system value (typically lb-in)
    /// 
    /// https://msdn.microsoft.com/en-us/library/aa302322.aspx
    /// http://stackoverflow.com/questions/30353753/custom-datatype-binding-to-propertygrid-in-c
    /// </summary>
    public class UserTorqueMeasurementConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(System.String);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(System.String));
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Gives the number only, without the unit abbreviation; an object that is not a
            // UserTorqueMeasurement makes the cast throw.
            return ((UserTorqueMeasurement)value).ToString();
        }


        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A value that is not a string makes this cast throw.
            string strValue = (string)value;

            // This approach converts a string to its parent class with these steps
            // 
            //      1) Create a TypeConverter of the type THIS is contained in
            //      2) Convert the string into the child value (ie: Float32 or whatver type this wraps)

            TypeConverter tc = TypeDescriptor.GetConverter(typeof(decimal));
            if (tc != null)
            {
                // Have to use the (type) cast because the ConvertFromString returns object
                // which must be assigned to a "proper" type.  Interesting that it doesn't have a 
                // ConvertFromInvariantString<T>, but that's more involved that just a one liner
                decimal setVal;
                try
                {
                    // Parses with the culture passed in, the one the shown text is written in.
                    setVal = (decimal)tc.ConvertFromString(context, culture, strValue);
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine(string.Format("UserTorqueMeasurementConverter.ConvertFrom exception: {0}", ex.Message));
                    // Unparsable text is reported to the caller as an error.
                    throw;
                }

                // Returns a new instance with default range and precision; only Value comes from
                // the text, read in the user's current units.
                var ret = new UserTorqueMeasurement() { Value = setVal }; 
                return ret;
            }

            return null;
        }
    }
}
