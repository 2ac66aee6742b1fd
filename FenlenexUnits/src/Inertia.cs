using System;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value and SystemDefaultUnit etc.
	/// for various types of measurement.
	/// </summary>
	public class InertiaMeasurement : Fenlenex.Units.IMeasurement , IDriveParameter
	{
		///<summary>
		/// system default units
		///</summary>
		public const InertiaUnit systemDefaultUnit =	InertiaUnit.lb_in2;		

		/// <summary>
		/// Defaults: range 0 to 1000 lb-in^2, 3 decimal places, and marked modified.
		/// </summary>
		public InertiaMeasurement()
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
		public InertiaMeasurement(InertiaMeasurement value)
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
		public InertiaUnit SystemDefaultUnit
		{get { return InertiaUnit.lb_in2; }}

      /// <summary>
      /// defines the units IN AN ENUMERATION, not the units
      /// as a number.
      /// </summary>
      public enum InertiaUnit
      {
         /// <summary>
         /// The XmlEnum names match the abbreviations that ToAbbrevString returns.
         /// </summary>
         [System.Xml.Serialization.XmlEnum(Name="kg-m^2")] kg_m2=0,
         [System.Xml.Serialization.XmlEnum(Name="lb-in^2")] lb_in2=1,};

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
				if(		(((InertiaMeasurement)obj).Max ==Max) &&
					(((InertiaMeasurement)obj).Min == Min) &&
					(Math.Round(((InertiaMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
		public virtual string ToString(InertiaUnit val)
		{	// just like doing ToString("F3") for a decimal
		// you just choose the units here
		return(this.ToAbbrevString(val));
		}
      public virtual string ToAbbrevString(InertiaUnit val)
      {	// allows you to print abbreviated units for the range
			// as an enumeration
			string abbrev;
			switch(val)
			{
				case InertiaUnit.kg_m2:
					abbrev="kg-m^2";
					break;
				case InertiaUnit.lb_in2:
					abbrev="lb-in^2";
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
	public class InertiaConversion
	{
		public InertiaConversion()
		{
		}
		/// <summary>
		/// converts from lb_in^2 to specified units
		/// </summary>
		public static decimal ConvertFromLbIn2(decimal value, InertiaMeasurement.InertiaUnit unit)
		{
			decimal retval=value;
			switch (unit)
			{
				case InertiaMeasurement.InertiaUnit.kg_m2:
					// 1000 lb-in^2 gives 0.29264 kg-m^2.
					retval = value* 0.00029264M;
				break;
				case InertiaMeasurement.InertiaUnit.lb_in2:
					retval = value;
					break;
			}
			return retval;
		}
		/// <summary>
		/// converts to lb_in^2 from specified units
		/// </summary>
		public static decimal ConvertToLbIn2(decimal msmt, InertiaMeasurement.InertiaUnit unit)
		{
			decimal retval = msmt;
			switch (unit)
			{
				case InertiaMeasurement.InertiaUnit.kg_m2:
					// 1 kg-m^2 gives 3417.171898209 lb-in^2; this is close to the inverse of the
					// other factor but not exact, so converting there and back can drift in the
					// last digits.
					retval = msmt * 3417.171898209M;
				break;
				case InertiaMeasurement.InertiaUnit.lb_in2:
					retval = msmt;
					break;
			}
			return retval;
		}
	}
}
