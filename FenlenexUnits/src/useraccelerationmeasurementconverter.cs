using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Fenlenex.Units
{
	

	/// <summary>
	/// Converts a user-unit acceleration to and from text in property grids.
	/// </summary>
	public class UserAccelerationMeasurementConverter: TypeConverter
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
			return ((UserAccelerationMeasurement)value).ToString();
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
					// The text is parsed in the culture given, as a decimal in the current user unit.
					newvalue = (decimal)converter.ConvertFromString(context, culture, valueStr);
				}
				catch (Exception e)
				{
					Trace.WriteLine(String.Format("UserAccelerationMeasurementConverter.ConvertFrom exception: {0}", e.Message));
					// A parse failure is traced and rethrown, so a bad edit is rejected.
					throw;
				}
				// The new instance gets the AccelerationMeasurement default limits, and the value
				// passes through the change-checking Value setter.
				return new UserAccelerationMeasurement() { Value = newvalue };
			}
			return null;
		}
	}

}
