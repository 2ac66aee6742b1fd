/*
 * Shows a temperature in the unit chosen by the shared UserUnits.Instance.TempUnit while storing
 * it in Celsius inside an inner TemperatureMeasurement. Value, Min and Max convert through
 * TemperatureConversion on each read and write. SystemValue reaches the stored Celsius number
 * directly. Both value setters write only when the new number differs from the stored one at a set
 * rounding, so setting the same reading again leaves IsModified as it was. A TypeConverter turns
 * the object into user-unit text and parses such text into a new instance.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;

namespace Fenlenex.Units
{
    [TypeConverter(typeof(UserTemperatureMeasurementConverter))]
    public class UserTemperatureMeasurement : IMeasurement, IDriveParameter 
    {
        private readonly TemperatureMeasurement _msmt; 
        public UserTemperatureMeasurement()
        {
            _msmt = new TemperatureMeasurement();
        }

        /// <summary>
        /// DecimalPlaces is copied before SystemValue because the SystemValue setter rounds with
        /// DecimalPlaces. Min and Max are read in the user unit and converted back to Celsius.
        /// </summary>
        public UserTemperatureMeasurement(UserTemperatureMeasurement value)
        {
            _msmt = new TemperatureMeasurement();
            Min = value.Min;
            Max = value.Max;
            DecimalPlaces = value.DecimalPlaces;
            SystemValue = value.SystemValue;
            IsModified = true;
        }

        public UserTemperatureMeasurement(TemperatureMeasurement value)
        {
            _msmt = new TemperatureMeasurement(value);
        }

        /// <summary>
        /// Returns a new TemperatureMeasurement built from the inner one, so changes to the result
        /// do not reach this object.
        /// </summary>
        public TemperatureMeasurement TemperatureMeasurement()
        {
            return new TemperatureMeasurement(_msmt);
        }

        public decimal Value
        {
            get { return ConvertSystemToUser(_msmt.Value); }
            set
            {
                // Both sides are rounded to 20 places before the comparison. With a Fahrenheit
                // user unit and 100 °C stored, setting 212 converts to (212 - 32) / 1.8 = 100,
                // which is equal, so nothing is written.
                if (decimal.Round(_msmt.Value, 20) != 
                    decimal.Round(ConvertUserToSystem(value),20))
                {
                    _msmt.Value = ConvertUserToSystem(value);
                    IsModified = true;
                }
            }

        }
        public decimal SystemValue
        {
            set 
            {
                // With DecimalPlaces 1 this compares at 10 places; the digit count is capped at 28,
                // the most decimal.Round accepts.
                if (decimal.Round(_msmt.Value, Math.Min(DecimalPlaces*10, 28)) != decimal.Round(value, Math.Min(DecimalPlaces*10, 28)))
                {
                    _msmt.Value = value;
                    IsModified = true;
                }
            }
            // Returns the stored Celsius number without rounding.
            get { return _msmt.Value; }
        }
        [XmlIgnore]
        public bool IsModified
        {
            get { return _msmt.IsModified; }
            set { _msmt.IsModified = value; }
        }

        public string UnitsAbbreviation()
        {
            // The label follows the user unit, for example "°F" when TempUnit is fahrenheit, while
            // SystemDefaultUnit below stays celsius.
            return _msmt.ToAbbrevString(UserUnits.Instance.TempUnit); 
        }

        public TemperatureMeasurement.TemperatureUnit SystemDefaultUnit
        {
            get
            {
                return _msmt.SystemDefaultUnit;             	
            }
        }

        public override string ToString()
        {
            // With one place, 100 °C stored and a Fahrenheit user unit, this prints "212.0".
            return string.Format("{0:F" + _msmt.DecimalPlaces + "}", Value); 
        }

        public string ToStringExplicitUnits()
        {
            // Prints the same number followed by a space and the user-unit label, for example
            // "212.0 °F".
            return string.Format("{0:F"+_msmt.DecimalPlaces+"} {1}", Value, UnitsAbbreviation());
        }


        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if(null == obj)
                return false;
            try
            {
                // Min, Max and Value are compared after conversion to the current user unit.
                return (((UserTemperatureMeasurement)obj).Max == this.Max)
                    && (((UserTemperatureMeasurement)obj).Min == this.Min)
                    && decimal.Round(((UserTemperatureMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch(System.Exception ex)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return (this.Value.GetHashCode() * this.Max.GetHashCode()) 
                ^ this.Min.GetHashCode() +1;
        }

        [XmlAttribute]
        public decimal Max
        {
            get { return ConvertSystemToUser(_msmt.Max); }
            set { _msmt.Max = ConvertUserToSystem(value); }
        }

        [XmlAttribute]
        public decimal Min
        {
            get { return ConvertSystemToUser(_msmt.Min); }
            set { _msmt.Min = ConvertUserToSystem(value); }
        }

        [XmlAttribute]
        public int DecimalPlaces
        {
            get { return _msmt.DecimalPlaces; }
            set { _msmt.DecimalPlaces = value; }
        }

        private static decimal ConvertUserToSystem(decimal value)
        {
            // TemperatureConversion leaves the value unchanged for celsius and for any unit
            // outside its three cases.
            return TemperatureConversion.ConvertToC(value, UserUnits.Instance.TempUnit);
        }

        private static decimal ConvertSystemToUser(decimal value)
        {
            return TemperatureConversion.ConvertFromC(value, UserUnits.Instance.TempUnit);
        }
    }
    public class UserTemperatureMeasurementConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, 
            object value, Type destinationType)
        {
            // The text carries no unit label, so ConvertFrom reads it back in whatever the user
            // unit is at that moment.
            return ((UserTemperatureMeasurement)value).ToString();
        }

        /// <summary>
        /// Text that does not parse is passed on as an error after a trace line. The new object
        /// keeps default range and precision.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string valueStr = (string)value;
 
            TypeConverter t = TypeDescriptor.GetConverter(typeof(decimal));
            if (t == null) return null;
            decimal dval = default(decimal);
            try
            {
                // Parsed with the culture argument, the one the shown text is written in.
                dval = (decimal)t.ConvertFromString(context, culture, valueStr); // This will be a string like "10"
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("UserTemperatureMeasurementConverter.ConvertFrom exception: {0}", ex.Message));
                throw;
            }

            // The initializer passes dval through the Value setter, so the text counts as user
            // units: with fahrenheit, "212" stores 100 °C. For "32" the converted 0 equals the new
            // object's 0 and nothing is written, but the inner constructor has already set
            // IsModified.
            return new UserTemperatureMeasurement { Value = dval}; 
        }
    }
}
