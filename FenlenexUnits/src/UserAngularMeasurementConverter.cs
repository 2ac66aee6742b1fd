using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Fenlenex.Units
{

    /// <summary>
    /// Converts a user-unit angle to and from text in property grids.
    /// </summary>
    public class UserAngularMeasurementConverter : TypeConverter
	{
		// Overrides the CanConvertTo method of TypeConverter.
		// The ITypeDescriptorContext interface provides the context for the
		// conversion. Typically, this interface is used at design time to 
		// provide information about the design-time container.
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string));
		}
		// Overrides the CanConvertFrom method of TypeConverter.
		// The ITypeDescriptorContext interface provides the context for the
		// conversion. Typically, this interface is used at design time to 
		// provide information about the design-time container.
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string));
		}


		// Overrides the ConvertTo method of TypeConverter.
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return value.ToString();
		}

		// Overrides the ConvertFrom method of TypeConverter.
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string valueStr = (string)value;
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(decimal));
			if (converter != null)
			{
				decimal newvalue = 0;
				try
				{
					// Parsing uses the culture argument, the one the shown text is written in.
					newvalue = (decimal)converter.ConvertFromString(context, culture, valueStr);
				}
				catch (Exception e)
				{
					Trace.WriteLine(String.Format("UserAngularMeasurementConverter.ConvertFrom exception: {0}", e.Message));
					// Bad text is traced and the edit is rejected.
					throw;
				}
				// Only the value comes from the text; limits and precision are the
				// AngularMeasurement defaults.
				return new UserAngularMeasurement() { Value = newvalue };
			}
			return null;
		}
	}

}
