using System;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value and SystemDefaultUnit etc.
	/// for various types of measurement.
	/// </summary>
	public class ForceMeasurement : Fenlenex.Units.IMeasurement , IDriveParameter
	{
		///<summary>
		/// system default units
		///</summary>
		public const ForceUnit systemDefaultUnit =	ForceUnit.N;		

		/// <summary>
		/// Defaults: range 0 to 1000 N, 3 decimal places, and marked modified so a new object
		/// counts as changed.
		/// </summary>
		public ForceMeasurement()
		{
			this.Min =			0.0M;				// wish there was a auto propertyinitialize method
			this.Max =			1000.0M;
			this.Value=			0.0M;
			this.DecimalPlaces=	3;
			this.IsModified=	true;
		}
		/// <summary>
		/// IsModified is forced true on the copy; Value is copied before DecimalPlaces, which has
		/// no effect since the setter only stores.
		/// </summary>
		public ForceMeasurement(ForceMeasurement value)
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
		public ForceUnit SystemDefaultUnit
		{get { return ForceUnit.N; }}

      /// <summary>
      /// defines the units IN AN ENUMERATION, not the units
      /// as a number.
      /// </summary>
      public enum ForceUnit
      {
         [System.Xml.Serialization.XmlEnum(Name="N")]
         N=0,
         [System.Xml.Serialization.XmlEnum(Name="lb")]
         lb=1,};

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
				if(		(((ForceMeasurement)obj).Max ==Max) &&
					(((ForceMeasurement)obj).Min == Min) &&
					(Math.Round(((ForceMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
		/// Returns only the unit abbreviation for the given unit, not the value.
		/// </summary>
		public virtual string ToString(ForceUnit val)
		{	// just like doing ToString("F3") for a decimal
		// you just choose the units here
		return(this.ToAbbrevString(val));
		}
      public virtual string ToAbbrevString(ForceUnit val)
      {	// allows you to print abbreviated units for the range
			// as an enumeration
			string abbrev;
			switch(val)
			{
				case ForceUnit.N:
					abbrev="N";
					break;
				case ForceUnit.lb:
					abbrev="lb";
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
	public class ForceConversion
	{
      /// <summary>
      /// Newtons in one pound-force, so 10 lb converts to 44.4822 N.
      /// </summary>
      private const decimal N_per_lb = 4.44822M;
		public ForceConversion()
		{
		}
		/// <summary>
		/// converts from N to specified units
		/// </summary>
		public static decimal ConvertFromN(decimal value, ForceMeasurement.ForceUnit unit)
		{
			decimal retval=value;
			switch (unit)
			{
				case ForceMeasurement.ForceUnit.N:
					retval = value;
				break;
				case ForceMeasurement.ForceUnit.lb:
					// Division by the constant can give a long decimal; 100 N gives about 22.48
					// lb.
					retval = value / N_per_lb;
					break;
			}
			return retval;
		}
		/// <summary>
		/// converts to N from specified units
		/// </summary>
		public static decimal ConvertToN(decimal msmt, ForceMeasurement.ForceUnit unit)
		{
			decimal retval = msmt;
			switch (unit)
			{
				case ForceMeasurement.ForceUnit.N:
					retval = msmt;
				break;
            case ForceMeasurement.ForceUnit.lb:
					retval = msmt * N_per_lb;
					break;
			}
			return retval;
		}
	}
}
