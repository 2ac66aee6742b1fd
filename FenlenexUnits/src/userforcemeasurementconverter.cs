using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace Fenlenex.Units
{

	/// <summary>
	/// Converts a user-unit force to and from text in property grids.
	/// </summary>
	public class UserForceMeasurementConverter: TypeConverter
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
			return ((UserForceMeasurement)value).ToString();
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
					// Parsed in the culture given; the text is read as a number in the current user unit.
					newvalue = (decimal)converter.ConvertFromString(context, culture, valueStr);
				}
				catch (Exception e)
				{
					Trace.WriteLine(String.Format("UserForceMeasurementConverter.ConvertFrom exception: {0}", e.Message));
					// Text that fails to parse is traced and passed on, so the edit is rejected.
					throw;
				}
				// The Value setter converts to the system unit, and the limits come from a default
				// ForceMeasurement.
				return new UserForceMeasurement() { Value = newvalue };
			}
			return null;
		}
	}

}
