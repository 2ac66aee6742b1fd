using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// A class to encapsulate a userDistance with user-specified units and attributes for that distanceMeasurement
    /// Units are user-configurable, discoverable, and remote from the calling function
    /// This class is used extensively for xml serialization/deserialization of distance values
    /// </summary>
    [TypeConverter(typeof(UserDistanceMeasurementConverter))]
    public class UserDistanceMeasurement : IMeasurement, IDriveParameter
    {
        #region Constructors
        /// <summary>
        /// The default wraps a fresh DistanceMeasurement. Every read and write of Value, Min and
        /// Max goes through UserUnits.Instance.DistanceUnit as it is at that moment.
        /// </summary>
        public UserDistanceMeasurement()
        {
            _msmt = new DistanceMeasurement();
        }

        public UserDistanceMeasurement(UserDistanceMeasurement value)
        {
            _msmt = new DistanceMeasurement();
            // Min and Max pass through the current user unit both ways. SystemValue copies the
            // stored millimetres directly, so Value takes no round trip through the user unit.
            this.Min = value.Min;
            this.Max = value.Max;
            this.DecimalPlaces = value.DecimalPlaces;
            this.SystemValue = value.SystemValue;
            // This is forced true because the SystemValue setter only flags a change when the new
            // value differs from the fresh wrapper's value.
            IsModified = true;
        }

        public UserDistanceMeasurement(DistanceMeasurement value)
        {
            // Unlike the copy constructor above, this leaves IsModified to whatever the new
            // DistanceMeasurement reports.
            _msmt = new DistanceMeasurement(value);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Value Property - value expressed in user-configured units
        /// </summary>
        public decimal Value
        {
            get
            {
                // The value is stored in millimetres and converted on every read. Changing
                // UserUnits.Instance.DistanceUnit changes what this returns without touching the
                // stored value.
                return ConvertSystemToUser(_msmt.Value);
            }
            set
            {
                // The comparison is made in millimetres, rounded to 20 places. Writing back the
                // value just read does not flag IsModified.
                if (Math.Round(_msmt.Value, 20) != Math.Round(ConvertUserToSystem(value), 20))
                {
                    _msmt.Value = ConvertUserToSystem(value);
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// SystemValue Property - value expressed in SYSTEM units (usually always MM)
        /// This value is not affected by user units (makes no sense to set it in user units)
        /// </summary>
        public decimal SystemValue
        {
            get { return _msmt.Value; }
            set
            {
                if (Math.Round(_msmt.Value, 20) != Math.Round(value, 20))
                {
                    _msmt.Value = value;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// IsModified property. Allows us to track XML fields that have changed since the last validation 
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return _msmt.IsModified; }
            set { _msmt.IsModified = value; }
        }

        /// <summary>
        /// Collects current user units into output string
        /// </summary>
        /// <returns></returns>
        public string UnitsAbbreviation()
        {
            return _msmt.ToAbbrevString(UserUnits.Instance.DistanceUnit);
        }
        /// <summary>
        /// SystemDefaultUnit Property - System Default (will almost always be mm)
        /// </summary>
        public DistanceMeasurement.DistanceUnit SystemDefaultUnit
        {
            get { return _msmt.SystemDefaultUnit; }
        }

        public override string ToString()
        {
            // DecimalPlaces becomes the format precision. For example, 2 gives "F2", so 1.5
            // renders as "1.50". The current culture picks the decimal separator.
            return string.Format("{0:F" + _msmt.DecimalPlaces + "}", this.Value);
        }

        public string ToStringExplicitUnits()
        {
            return string.Format("{0:F" + _msmt.DecimalPlaces + "} {1}", this.Value, this.UnitsAbbreviation());
        }

        public string RangeToString()
        {
            string fmt = string.Format("F{0}", DecimalPlaces);
            // Renders as "min...max" in user units. With DecimalPlaces 1, for example, this gives
            // "0.0...10.0".
            return string.Format("{0:" + fmt + "}...{1:" + fmt + "}", this.Min, this.Max);
        }

        /// <summary>
        /// Equality comparer ignores the m_bModified flag (ie a distanceMeasurement can have different modified flags but be equal in measurement)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            try
            {
                // The cast throws for any other type, and the catch turns that into false. Min and
                // Max are compared exactly, but Value is rounded to this object's DecimalPlaces
                // first. At 2 places, 1.001 and 1.004 count as equal.
                UserDistanceMeasurement q = (UserDistanceMeasurement)obj;
                return q.Max == this.Max && q.Min == this.Min && Math.Round(q.Value, this.DecimalPlaces) == Math.Round(this.Value, this.DecimalPlaces);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// determines a fairly unique hash code for this class
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Max value expressed in user units
        /// </summary>
        [XmlAttribute]
        public decimal Max
        {
            // The stored limit is in millimetres. The XML attribute holds it in whatever distance
            // unit is active when the file is written or read.
            get { return ConvertSystemToUser(_msmt.Max); }
            set { _msmt.Max = ConvertUserToSystem(value); }
        }

        /// <summary>
        /// Min value expressed in user units
        /// </summary>
        [XmlAttribute]
        public decimal Min
        {
            get { return ConvertSystemToUser(_msmt.Min); }
            set { _msmt.Min = ConvertUserToSystem(value); }
        }

        /// <summary>
        /// number of decimal places to use when rendering Value into a string
        /// </summary>
        [XmlAttribute]
        public int DecimalPlaces
        {
            get { return _msmt.DecimalPlaces; }
            set { _msmt.DecimalPlaces = value; }
        }

        #endregion

        #region Converters

        /// <summary>
        /// converts a decimal cast in user units into a decimal in system units using the DistanceUnit property
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static decimal ConvertUserToSystem(decimal value)
        {
            // The unit is read from the singleton on every call, so a unit change takes effect
            // immediately for all instances.
            return DistanceConversion.ConvertToMM(value, UserUnits.Instance.DistanceUnit);
        }

        /// <summary>
        /// converts a decimal cast in SYSTEM units into a decimal in the USER units as configured using the DistanceUnit property
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static decimal ConvertSystemToUser(decimal value)
        {
            return DistanceConversion.ConvertFromMM(value, UserUnits.Instance.DistanceUnit);
        }
        #endregion

        #region Data

        /// <summary>
        /// the test measurement we are wrapping
        /// </summary>
        private readonly DistanceMeasurement _msmt;

        #endregion

    }

    /// <summary>
    /// a class to convert from a userDistanceMeasurement to a string and back again
    /// Used by our detailed property sheet maintaining backward compatibility while providing dynamic units
    /// </summary>

    public class UserDistanceMeasurementConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Throws InvalidCastException if value is not a UserDistanceMeasurement.
            UserDistanceMeasurement q = (UserDistanceMeasurement)value;
            return q.ToString();
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = (string)value;
            TypeConverter D_converter = TypeDescriptor.GetConverter(typeof(decimal));
            if (D_converter != null)
            {
                decimal ret;
                try
                {
                    // Parses with the culture argument, the one ToString writes in. Text that
                    // will not parse is passed on as an exception.
                    ret = (decimal)D_converter.ConvertFromString(context, culture, s);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("UserDistanceMeasurementConverter.ConvertFrom exception: {0}", ex.Message));
                    throw;
                }
                // The result carries only the value, converted from the current user unit. Min,
                // Max and DecimalPlaces keep the wrapper's defaults.
                return new UserDistanceMeasurement() { Value = ret };
            }
            return null;
        }

    }

}
