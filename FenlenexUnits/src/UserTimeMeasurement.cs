using System;
using System.Xml.Serialization;
using System.Diagnostics;
namespace Fenlenex.Units
{
	/// <summary>
	/// Wraps a TimeMeasurement held in seconds and shows it in the unit chosen in
	/// UserUnits.Instance.TimeUnit; every read and write converts, so a change of that unit changes
	/// what Value, Min and Max return without touching the stored seconds.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Fenlenex.Units.UserTimeMeasurementConverter))]
	public class UserTimeMeasurement : IMeasurement, IDriveParameter
	{
		/// <summary>
		/// Readonly so the wrapped measurement is never replaced; both constructors build a new
		/// TimeMeasurement, so changes here never reach the object passed in.
		/// </summary>
		private readonly TimeMeasurement _msmt;

		public UserTimeMeasurement()
		{
			this._msmt=new TimeMeasurement();
		}
		public UserTimeMeasurement(TimeMeasurement value)
		{
			this._msmt=new TimeMeasurement(value);
		}
		public decimal Value
		{
			get { return ConvertSystemToUser(_msmt.Value); }
			set 
			{ 
				// Both sides are rounded to 20 places before comparing, so a write that converts
				// back to the stored seconds leaves IsModified alone and only a real change marks
				// the value for sending.
				if(Math.Round(_msmt.Value,20)!=Math.Round(ConvertUserToSystem(value),20))
				{
					_msmt.Value=ConvertUserToSystem(value);
					IsModified=true;
				}
			}
		}
		/// <summary>
		/// Reads and writes seconds directly, skipping the user-unit conversion that Value applies.
		/// </summary>
		public decimal SystemValue
		{
			get { return _msmt.Value; }
			set 
			{ 
				if(Math.Round(_msmt.Value,20)!=Math.Round(value,20))
				{
					// The flag is set before the store here and after it in Value; the backing
					// measurement may set it on store anyway, so the order has no effect on the
					// result.
					IsModified=true;
					_msmt.Value = value;
				}
			}
		}
		[XmlIgnore]
		public bool IsModified
		{
			get { return _msmt.IsModified; }
			set { _msmt.IsModified=value; }
		}
		public string UnitsAbbreviation()
		{
			return _msmt.ToAbbrevString(UserUnits.Instance.TimeUnit);
		}
		public override string ToString()
		{
			// Shows the user-unit value with the wrapped DecimalPlaces; with 3 places, 0.0125 s
			// shown in seconds gives "0.013" under midpoint rounding away from zero.
			return string.Format("{0:F"+_msmt.DecimalPlaces+"}",Value);
		}
		public string ToStringExplicitUnits()
		{
			return string.Format("{0:F"+_msmt.DecimalPlaces+"} {1}",
				Value,
				UnitsAbbreviation());
		}
		public string RangeToString()
		{
			string f = string.Format("F{0}",DecimalPlaces);
			return String.Format("{0:" + f + "}...{1:" + f + "}",Min,Max);
		}
		/// <summary>
		/// Equal when Max and Min match exactly and Value matches after rounding to this instance's
		/// DecimalPlaces; a failed cast from another type is caught and gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj==null) return false;			
			try
			{
				if( (((UserTimeMeasurement)obj).Max ==Max) &&
					(((UserTimeMeasurement)obj).Min == Min) &&
					(Math.Round(((UserTimeMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
					return true;
				else
					return false;
			}
			catch  // no valid cast
			{
				return false;
			}
		}
		public override int GetHashCode()
		{
			// Uses the unrounded Value, so two objects that Equals calls equal can still hash
			// differently when their values differ beyond DecimalPlaces.
			return ((Value.GetHashCode() * Max.GetHashCode())^(Min.GetHashCode()+1));
		}
		[XmlAttribute]		// because this is decimal inherits .ToString() to return maximum digits
		public decimal Max
		{
			get {  return ConvertSystemToUser(_msmt.Max); }
			// Max and Min are kept in seconds and converted on each access, so they follow the
			// current user unit as Value does.
			set {  _msmt.Max = ConvertUserToSystem(value); }
		}
		[XmlAttribute]		// because this is decimal inherits .ToString() to return maximum digits
		public decimal Min
		{
			get {  return ConvertSystemToUser(_msmt.Min); }
			set {  _msmt.Min = ConvertUserToSystem(value); }
		}
		[XmlAttribute]
		public int DecimalPlaces
		{
			get { return _msmt.DecimalPlaces; }
			set { _msmt.DecimalPlaces = value; }
		}
		private static decimal ConvertUserToSystem(decimal value)
		{
			// Turns a value in the current user time unit into seconds for storage.
			return TimeConversion.ConvertToSec(value,
				UserUnits.Instance.TimeUnit);
		}
		private static decimal ConvertSystemToUser(decimal value)
		{
			// Turns stored seconds into the current user time unit for display.
			return TimeConversion.ConvertFromSec(value,
				UserUnits.Instance.TimeUnit);
		}
	}

	/// <summary>
	/// Conversion class from UserTimeMeasurement to string and vice versa.
	/// </summary>
	public class UserTimeMeasurementConverter : System.ComponentModel.TypeConverter
	{

   /// <summary>
      /// Overrides the CanConvertTo method of TypeConverter.
      /// The ITypeDescriptorContext interface provides the context for the
      /// conversion. Typically, this interface is used at design time to 
      /// provide information about the design-time container.
      /// </summary>
      /// <param name="context">Specifies a type descriptor context interface
      /// that provides information about a component's design-time container.</param>
      /// <param name="destinationType">Specifies the Type to which the value
      /// will be converted.</param>
      /// <returns>True if this converter can perform the conversion</returns>
      public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
      {	// Specify whether this converter can convert an object
		// to the specified type, using the specified context.
         return destinationType == typeof (string);
      }

      /// <summary>
      /// Overrides the CanConvertFrom method of TypeConverter.
      /// The ITypeDescriptorContext interface provides the context for the
      /// conversion. Typically, this interface is used at design time to 
      /// provide information about the design-time container.
      /// </summary>
      /// <param name="context">Specifies a type descriptor context interface
      /// that provides information about a component's design-time container.</param>
      /// <param name="sourceType">Specifies the Type from which the value
      /// will be converted from</param>
      /// <returns>True if this converter can perform the conversion</returns>
      public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
      {
         return sourceType == typeof (string);
      }

      /// <summary>
      /// Overrides the ConvertTo method of TypeConverter.
      /// The ITypeDescriptorContext interface provides the context for the
      /// conversion. Typically, this interface is used at design time to 
      /// provide information about the design-time container.
      /// </summary>
      /// <param name="context">Specifies a type descriptor context interface
      /// that provides information about a component's design-time container.</param>
      /// <param name="culture">Specifies a culture to use to create a 
      /// culture-specific version of the target type, for formatting, 
      /// currencies, and DateTime objects</param>
      /// <param name="value">Specifies the object to convert from</param>
      /// <param name="destinationType">Specifies the Type to which the value
      /// will be converted to </param>
      /// <returns>The measurement as a string</returns>
      public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, 
         System.Type destinationType)
      {	// Convert the UserTimeMeasurement object to a string of the form "x.y". 
      return ((UserTimeMeasurement)value).ToString();
      }

      /// <summary>
      /// Overrides the ConvertFrom method of TypeConverter.
      /// The ITypeDescriptorContext interface provides the context for the
      /// conversion. Typically, this interface is used at design time to 
      /// provide information about the design-time container.
      /// </summary>
      /// <param name="context">Specifies a type descriptor context interface
      /// that provides information about a component's design-time container.</param>
      /// <param name="culture">Specifies a culture to use to create a 
      /// culture-specific version of the target type, for formatting, 
      /// currencies, and DateTime objects</param>
      /// <param name="value">Specifies the object to convert to.</param>
      /// <returns>The created object of type specified by value</returns>
      public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
      {
			// Throws InvalidCastException if value is not a string; CanConvertFrom only admits
			// strings.
			string sVal = (string)value;
			System.ComponentModel.TypeConverter dConv = System.ComponentModel.TypeDescriptor.GetConverter ( typeof(decimal) );
			if (dConv != null)
			{
				decimal val = 0;
				try
				{
					// Parsed with the culture argument (the current culture when none is given),
					// so the decimal separator matches the one ToString writes.
					val = (decimal)dConv.ConvertFromString(context, culture, sVal);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(string.Format("UserTimeMeasurementConverter.ConvertFrom exception: {0}",e.Message));
					// A string that will not parse is traced and passed on as an error.
					throw;
				}
				// Value is read as being in the current user unit, and it is set on a new default
				// measurement, so Min, Max and DecimalPlaces come from the TimeMeasurement
				// defaults.
				return (UserTimeMeasurement) new UserTimeMeasurement(){Value=val};
			}
			else
				return null;
      }
	}



}
