/*
 * Treats a text value as a device parameter that property grids can edit through its converter.
 * The parameter starts empty and modified. Later assignments mark it modified only when the text
 * differs by ordinal comparison. The converter wraps incoming text in a new StringParameter and
 * turns a StringParameter back into its text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Class to treat strings as a parameter - assumed to be a "model number" or "name"
    /// </summary>
	[TypeConverter(typeof(StringParameterConverter))]
	public class StringParameter : IDriveParameter
    {
        public StringParameter()
        {
            Value = String.Empty;
            IsModified = true;
        }
        public StringParameter(StringParameter value)
        {
            Value = value.Value;
            IsModified = true;
        }

        string _Value;
        [XmlText]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    IsModified = true;
                }
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Returns the stored text unchanged, which is null if null was assigned.
            return _Value;
        }
    }

    public class StringParameterConverter : TypeConverter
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
            // The value is cast to StringParameter, so any other type throws InvalidCastException;
            // destinationType is never consulted.
            return ((StringParameter)value).ToString();
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string newvalue = (string)value;
            // The incoming object is cast to string and becomes the Value of a new parameter,
            // which is marked modified.
            return new StringParameter() { Value = newvalue };
        }
    }
}
