/*
 * Holds a temperature in degrees Celsius with a display range and precision, plus static formulas
 * that move plain decimals between Celsius, Fahrenheit and Kelvin. The stored Value is in the
 * default unit. Only Value is serialized, as element text, so range and precision come from the
 * constructor when loading. The XmlEnum names give the text each unit takes in XML.
 */
using System; 
using System.Linq; 
using System.Xml.Serialization; 

namespace Fenlenex.Units
{
    public class TemperatureMeasurement : IMeasurement, IDriveParameter
    {
        public enum TemperatureUnit
        {
            /// <summary>
            /// XmlSerializer writes and reads these names instead of the member names, so celsius
            /// appears as "deg C".
            /// </summary>
            [XmlEnum(Name = "deg C")]
            celsius,
            [XmlEnum(Name = "deg F")]
            fahrenheit,
            [XmlEnum(Name = "K")]
            kelvin,
        };

        public const TemperatureUnit systemDefaultUnit = TemperatureUnit.celsius;
        
        public TemperatureMeasurement()
        {
            // The range -1000...1000 admits negatives. With one place, 21.46 prints as "21.5".
            this.Min = -1000; 
            this.Max = 1000.0m; 
            Value = 0.0m;
            DecimalPlaces = 1; 
            IsModified = true;
        }
        
        public TemperatureMeasurement(TemperatureMeasurement value)
        {
            this.Min = value.Min;
            this.Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        } 
        
        [XmlText]
        public decimal Value 
        { 
            get
            {
                return _Value;
            } 
            set 
            { 
                _Value = value; 
                IsModified = true; 
            }
        }

        [XmlAttribute("Units")]
        public TemperatureUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }
        
        
        [XmlIgnore]
        public decimal Min { get; set; }
        [XmlIgnore]
        public decimal Max { get; set; }
        [XmlIgnore]
        public int DecimalPlaces { get; set; }
        [XmlIgnore]
        public bool IsModified { get; set; }

        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

		/// <summary>
		/// This overload takes a unit, not a format, and returns the same label as ToAbbrevString,
		/// for example "°F" for fahrenheit.
		/// </summary>
		public virtual string ToString(TemperatureMeasurement.TemperatureUnit val)
        {
            return ToAbbrevString(val);
        }

        public virtual string ToAbbrevString(TemperatureMeasurement.TemperatureUnit val)
        {
            switch (val)
            {
                default:
                    return "???";
                case TemperatureUnit.celsius:
                    return "°C"; 
                case TemperatureUnit.fahrenheit:
                    return "°F"; 
                case TemperatureUnit.kelvin:
                    return "K"; 
            }
        }

        public override string ToString()
        {
            return string.Format("{0:F" + DecimalPlaces + "}", Value);
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            // With the defaults this gives "-1000.0...1000.0".
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            try
            {
                // At one place, 21.44 and 21.36 both round to 21.4 and are equal, while Min and
                // Max must match exactly.
                return (((TemperatureMeasurement)obj).Max == this.Max)
                    && (((TemperatureMeasurement)obj).Min == this.Min)
                    && decimal.Round(((TemperatureMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return (this.Value.GetHashCode() * this.Max.GetHashCode())
                ^ this.Min.GetHashCode() + 1;
        }

        private decimal _Value;
    }

    public class TemperatureConversion
    {
        public static decimal ConvertFromC(decimal value, TemperatureMeasurement.TemperatureUnit unit)
        {
            decimal result = value;
            // A unit outside the three cases leaves the input unchanged.
            switch (unit)
            {
                case TemperatureMeasurement.TemperatureUnit.celsius:
                    result = value;
                    break;
                case TemperatureMeasurement.TemperatureUnit.fahrenheit:
                    // 100 °C gives 100 * 1.8 + 32 = 212 °F, and -40 maps to -40.
                    result = value * 1.8m + 32m; 
                    break;
                case TemperatureMeasurement.TemperatureUnit.kelvin:
                    // 0 °C gives 273.15 K.
                    result = value + 273.15m;
                    break;
            }
            return result;
        }
        public static decimal ConvertToC(decimal value, TemperatureMeasurement.TemperatureUnit unit)
        {
            decimal result = value;
            switch (unit)
            {
                case TemperatureMeasurement.TemperatureUnit.celsius:
                    result = value;
                    break;
                case TemperatureMeasurement.TemperatureUnit.fahrenheit:
                    // 212 °F gives (212 - 32) / 1.8 = 100 °C. Dividing by 1.8 can leave a
                    // repeating fraction: 33 °F gives 0.5555… °C, rounded to decimal's precision.
                    result = (value - 32m) / 1.8m;
                    break;
                case TemperatureMeasurement.TemperatureUnit.kelvin:
                    // 300 K gives 26.85 °C.
                    result = value - 273.15m;
                    break;
            }
            return result;
        }
    }
}
