using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Fenlenex.Units
{

	/// <summary>
	/// Converts a percentage to and from its text form in property grids.
	/// </summary>
	public class PercentMeasurementConverter : TypeConverter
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
			return ((PercentMeasurement)value).ToString();
		}

		// Overrides the ConvertFrom method of TypeConverter.
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The text is parsed with the given culture, the one the shown text is written in.
			string valueStr = (string)value;
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(decimal));
			if (converter != null)
			{
				decimal newvalue = 0;
				try
				{
					// A parse failure is traced and rejects the edit.
					newvalue = (decimal)converter.ConvertFromString(context, culture, valueStr);
				}
				catch (Exception e)
				{
					Trace.WriteLine(String.Format("PercentMeasurementConverter.ConvertFrom exception: {0}", e.Message));
					throw;
				}
				// The result is a fresh instance with default limits and precision; only the value
				// comes from the text.
				return new PercentMeasurement() { Value = newvalue };
			}
			return null;
		}
	}

}
