/*
 * Holds a frequency in hertz with a display range and precision. A TypeConverter, registered
 * through TypeConverterAttribute so that TypeDescriptor.GetConverter returns it for this type,
 * moves the value to and from its numeric text. ConvertTo gives ToString's text. ConvertFrom
 * parses a decimal and wraps it in a new instance. Only Value goes into XML; range and precision
 * are ignored by the serializer and come from the constructor.
 */
using System.Xml.Serialization; 
using System.ComponentModel;
using System;
using System.Diagnostics;

namespace Fenlenex.Units
{
    [TypeConverter(typeof(FrequencyMeasurementConverter))]
    public class FrequencyMeasurement: IMeasurement, IDriveParameter
    {
		public enum FrequencyUnit
        {
            Hz,
        }

 		public const FrequencyUnit systemDefaultUnit = FrequencyUnit.Hz;

       public FrequencyMeasurement()
        {
            // The defaults are a range of 0...100 and whole numbers (0 places), so ToString of
            // 59.6 prints "60".
            this.Min = 0; 
            this.Max = 100;
            Value = 0.0m;
            DecimalPlaces = 0;
            IsModified = true;
        }

        public FrequencyMeasurement(FrequencyMeasurement val)
        {
            this.Min = val.Min;
            this.Max = val.Max;
            Value = val.Value;
            DecimalPlaces = val.DecimalPlaces;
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
                // Setting Value marks the object modified even when the number is the same.
                _Value = value;
                IsModified = true; 
            }
        }

        [XmlAttribute("Units")]
        public FrequencyUnit SystemDefaultUnit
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

        public virtual string ToAbbrevString(FrequencyMeasurement.FrequencyUnit val)
        {
            switch (val)
            {
                default:
                    return "???";
                case FrequencyUnit.Hz:
                    return "Hz";
           }
        }

        public override string ToString()
        {
            return string.Format("{0:F"+DecimalPlaces+"}", Value);
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            try
            {
                // With the default 0 places, 49.6 and 50.4 both round to 50 and are equal.
                // Banker's rounding sends 50.5 to 50 and 51.5 to 52.
                return (((FrequencyMeasurement)obj).Max == this.Max)
                    && (((FrequencyMeasurement)obj).Min == this.Min)
                    && decimal.Round(((FrequencyMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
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
    public class FrequencyMeasurementConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string is offered, both as a target here and as a source in CanConvertFrom,
            // which matches the two conversions this class implements.
            return destinationType == typeof(string);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, 
            object value, Type destinationType)
        {
            // destinationType and culture are ignored. The text comes from ToString, so it uses
            // the current culture and this instance's DecimalPlaces, for example "60" for 59.6 at
            // 0 places. A value that is not a FrequencyMeasurement throws InvalidCastException.
            return ((FrequencyMeasurement)value).ToString();
        }

        /// <summary>
        /// Bad text is passed on as an error after a trace line, and the result has default range
        /// and precision, not those of the value being edited.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A source other than a string throws InvalidCastException here.
            string valueStr = (string)value;
 
            // Parsing goes through the decimal type's converter so that context and culture can be
            // passed on.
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
                Trace.WriteLine(string.Format("FrequencyMeasurementConverter.ConvertFrom exception: {0}", ex.Message));
                throw;
            }

            // The initializer runs after the parameterless constructor, so IsModified ends true.
            // Nothing here checks the range, so "250" is stored as 250 even though it is above Max
            // 100.
            return new FrequencyMeasurement { Value = dval}; 
        }
    }
}
