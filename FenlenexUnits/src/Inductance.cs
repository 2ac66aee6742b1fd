using System;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value and SystemDefaultUnit etc.
	/// for various types of measurement.
	/// </summary>
	public class InductanceMeasurement : Fenlenex.Units.IMeasurement , IDriveParameter
	{
		///<summary>
		/// system default units
		///</summary>
		public const InductanceUnit systemDefaultUnit =	InductanceUnit.mH;		

		/// <summary>
		/// Defaults: range 0 to 1000 mH, 3 decimal places, and marked modified.
		/// </summary>
		public InductanceMeasurement()
		{
			this.Min =			0.0M;				// wish there was a auto propertyinitialize method
			this.Max =			1000.0M;
			this.Value=			0.0M;
			this.DecimalPlaces=	3;
			this.IsModified=	true;
		}
		/// <summary>
		/// The copy is always marked modified.
		/// </summary>
		public InductanceMeasurement(InductanceMeasurement value)
		{
			this.Min=value.Min;
			this.Max=value.Max;
			this.Value=value.Value;
			this.DecimalPlaces=value.DecimalPlaces;
			this.IsModified=true;
		}
		[System.Xml.Serialization.XmlText]
		public decimal Value
		{
			get { return _Value; }
			// Every write sets IsModified, even when the value is unchanged.
			set { this._Value = value;this.IsModified=true; }
		}
		private decimal _Value;

		///<summary>
		/// SystemDefaultUnit is a magic property for serialization
		/// it serializes the object as an attribute ("Units")  of
		/// the current class, I've made it a constant so it
		/// will be serialized (ALWAYS) but doesn't use up any
		/// memory
		///</summary>
		[System.Xml.Serialization.XmlAttribute("Units")]
		public InductanceUnit SystemDefaultUnit
		{get { return InductanceUnit.mH; }}

      /// <summary>
      /// defines the units IN AN ENUMERATION, not the units
      /// as a number.
      /// </summary>
      public enum InductanceUnit
      {

         mH=0,
         H=1,};

		[System.Xml.Serialization.XmlIgnore]
		public decimal Min
		{get; set;}
		[System.Xml.Serialization.XmlIgnore]
		public decimal Max
		{get; set;}
		[System.Xml.Serialization.XmlIgnore]
		public int DecimalPlaces
		{get; set;}
      [System.Xml.Serialization.XmlIgnore]
		public bool IsModified { get; set; }

		public string UnitsAbbreviation()
		{
			return(this.ToAbbrevString(this.SystemDefaultUnit));
		}

		public override string ToString()
		{	/// formats the measurement without units 
			// using the decimal places of this instance
			return string.Format("{0:F"+DecimalPlaces+"}",Value);
		}
		public string RangeToString()
		{
			string f = string.Format("F{0}",DecimalPlaces);
			return System.String.Format("{0:" + f + "}...{1:" + f + "}",Min,Max);
		}
		public override bool Equals(object obj)
		{
			if(obj==null) return false;			
			try
			{
				// Equal when Max and Min match exactly and Value matches to this instance's
				// DecimalPlaces; a failed cast gives false.
				if(		(((InductanceMeasurement)obj).Max ==Max) &&
					(((InductanceMeasurement)obj).Min == Min) &&
					(Math.Round(((InductanceMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
			return ((Value.GetHashCode() * Max.GetHashCode())^(Min.GetHashCode()+1));
		}
		/// <summary>
		/// Returns only the abbreviation for the given unit, not the value.
		/// </summary>
		public virtual string ToString(InductanceUnit val)
		{	// just like doing ToString("F3") for a decimal
		// you just choose the units here
		return(this.ToAbbrevString(val));
		}
      public virtual string ToAbbrevString(InductanceUnit val)
      {	// allows you to print abbreviated units for the range
			// as an enumeration
			string abbrev;
			switch(val)
			{
				case InductanceUnit.mH:
					abbrev="mH";
					break;
				case InductanceUnit.H:
					abbrev="H";
					break;
				default:
					abbrev="???";
					break;
			}
			return abbrev;
		}
	}
	/// <summary>
	/// Class for conversion from one scale to another
	/// </summary>
	public class InductanceConversion
	{
		public InductanceConversion()
		{
		}
		/// <summary>
		/// converts from mH to specified units
		/// </summary>
		public static decimal ConvertFrommH(decimal value, InductanceMeasurement.InductanceUnit unit)
		{
			decimal retval=value;
			switch (unit)
			{
				case InductanceMeasurement.InductanceUnit.mH:
					retval = value;
				break;
				case InductanceMeasurement.InductanceUnit.H:
					// 1000 mH make 1 H, so 2500 mH gives 2.5 H.
					retval = (decimal)value / 1000;
					break;
			}
			return retval;
		}
		/// <summary>
		/// converts to mH from specified units
		/// </summary>
		public static decimal ConvertTomH(decimal msmt, InductanceMeasurement.InductanceUnit unit)
		{
			decimal retval = msmt ;
			switch (unit)
			{
				case InductanceMeasurement.InductanceUnit.mH:
					retval = msmt;
				break;
				case InductanceMeasurement.InductanceUnit.H:
					// 0.4 H gives 400 mH.
					retval = msmt * 1000;
					break;
			}
			return retval;
		}
	}
}
