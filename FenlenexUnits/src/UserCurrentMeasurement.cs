using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value etc.
	/// for various types of measurement.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Fenlenex.Units.UserCurrentMeasurementConverter))]
	public class UserCurrentMeasurement : IMeasurement, IDriveParameter
	{
		/// <summary>
		/// Readonly so the wrapped measurement is never replaced; each constructor builds its own
		/// CurrentMeasurement.
		/// </summary>
		private readonly CurrentMeasurement _msmt;

		public UserCurrentMeasurement()
		{
			this._msmt=new CurrentMeasurement();
		}
		/// <summary>
		/// Copies field by field so the new object shares no state with the source; Min and Max are
		/// set before Value, and IsModified is forced true at the end whatever the Value setter
		/// decided.
		/// </summary>
		public UserCurrentMeasurement(UserCurrentMeasurement value)
		{
			this._msmt=new CurrentMeasurement();
			this.Min=value.Min;
			this.Max=value.Max;
			this.DecimalPlaces=value.DecimalPlaces;
			this.Value=value.Value;  // use this constructor to build a copy from a message (to make a new object, not a reference)
			this.IsModified=true;	 // so we'll send it later
		}
		public UserCurrentMeasurement(CurrentMeasurement value)
		{
			this._msmt=new CurrentMeasurement(value);		// construct from CurrentMeasurement
		}
		public decimal Value
		{
			get { return ConvertSystemToUser(_msmt.Value); }
			set 
			{ 
				// Both sides are rounded to 20 places so a write of the stored value leaves
				// IsModified unchanged.
				if(Math.Round(_msmt.Value,20)!=Math.Round(ConvertUserToSystem(value),20))
				{
					_msmt.Value=ConvertUserToSystem(value);
					IsModified=true;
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
			return _msmt.ToAbbrevString(UserUnits.Instance.CurrentUnit);
		}
		public override string ToString()
		{
			// Formats with the wrapped DecimalPlaces; 2.5 with 2 places gives "2.50".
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
		/// DecimalPlaces; any failed cast gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj==null) return false;			
			try
			{
				if(		(((UserCurrentMeasurement)obj).Max ==Max) &&
					(((UserCurrentMeasurement)obj).Min == Min) &&
					(Math.Round(((UserCurrentMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
			// Built from the unrounded Value, so objects equal under Equals may hash differently.
			return ((Value.GetHashCode() * Max.GetHashCode())^(Min.GetHashCode()+1));
		}
		[XmlAttribute]		// because this is decimal inherits .ToString() to return maximum digits
		public decimal Max
		{
			get {  return ConvertSystemToUser(_msmt.Max); }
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
		/// <summary>
		/// Current has no user-unit scaling: both conversions return the value unchanged, unlike
		/// the time wrapper which goes through TimeConversion.
		/// </summary>
		private static decimal ConvertUserToSystem(decimal value)
		{
			return value;
		}
		private static decimal ConvertSystemToUser(decimal value)
		{
			return value;
		}
	}
		
	/// <summary>
	/// Conversion class from UserCurrentMeasurement to string and vice versa.
	/// </summary>
	public class UserCurrentMeasurementConverter : System.ComponentModel.TypeConverter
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
      {	// Convert the UserCurrentMeasurement object to a string of the form "x.y". 
      return ((UserCurrentMeasurement)value).ToString();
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
			// Throws InvalidCastException if value is not a string; CanConvertFrom only accepts
			// strings.
			string sVal = (string)value;
			System.ComponentModel.TypeConverter dConv = System.ComponentModel.TypeDescriptor.GetConverter ( typeof(decimal) );
			if (dConv != null)
			{
				decimal val = 0;
				try
				{
					// Parsed with the culture argument, the one the shown text is written in.
					val = (decimal)dConv.ConvertFromString(context, culture, sVal);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(string.Format("UserCurrentMeasurementConverter.ConvertFrom exception: {0}",e.Message));
					// An unparsable string is rethrown to the caller after a trace line.
					throw;
				}
				// The new object starts from CurrentMeasurement defaults for Min, Max and
				// DecimalPlaces; only Value comes from the string.
				return (UserCurrentMeasurement) new UserCurrentMeasurement(){Value=val};
			}
			else
				return null;
      }
	}
}
