using System;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value and SystemDefaultUnit etc.
	/// for various types of measurement.
	/// </summary>
	public class TorqueMeasurement : Fenlenex.Units.IMeasurement , IDriveParameter
	{
		///<summary>
		/// system default units
		///</summary>
		public const TorqueUnit systemDefaultUnit =	TorqueUnit.in_lb;		

		/// <summary>
		/// Defaults: range 0 to 1000 in-lb, 3 decimal places, and marked modified.
		/// </summary>
		public TorqueMeasurement()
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
		public TorqueMeasurement(TorqueMeasurement value)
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
		public TorqueUnit SystemDefaultUnit
		{get { return TorqueUnit.in_lb; }}

      /// <summary>
      /// defines the units IN AN ENUMERATION, not the units
      /// as a number.
      /// </summary>
      public enum TorqueUnit
      {
         [System.Xml.Serialization.XmlEnum(Name="N-m")] N_m=0,
         [System.Xml.Serialization.XmlEnum(Name="in-lb")] in_lb=1,};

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
				if(		(((TorqueMeasurement)obj).Max ==Max) &&
					(((TorqueMeasurement)obj).Min == Min) &&
					(Math.Round(((TorqueMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
		public virtual string ToString(TorqueUnit val)
		{	// just like doing ToString("F3") for a decimal
		// you just choose the units here
		return(this.ToAbbrevString(val));
		}
      public virtual string ToAbbrevString(TorqueUnit val)
      {	// allows you to print abbreviated units for the range
			// as an enumeration
			string abbrev;
			switch(val)
			{
				case TorqueUnit.N_m:
					abbrev="N-m";
					break;
				case TorqueUnit.in_lb:
					// The display text is "in-lbs", while the XML name of the same unit is
					// "in-lb".
					abbrev="in-lbs";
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
	public class TorqueConversion
	{
		/// <summary>
		/// N-m per in-lb, so 10 in-lb gives about 1.1298 N-m.
		/// </summary>
		private const decimal inLb_to_nm = 0.11298482904455897M;
		public TorqueConversion()
		{
		}
		/// <summary>
		/// converts from in-lb to specified units
		/// </summary>
		public static decimal ConvertFromInLb(decimal value, TorqueMeasurement.TorqueUnit unit)
		{
			decimal retval=value;
			switch (unit)
			{
				case TorqueMeasurement.TorqueUnit.N_m:
					retval = value * inLb_to_nm;
				break;
				case TorqueMeasurement.TorqueUnit.in_lb:
					retval = value;
					break;
			}
			return retval;
		}
		/// <summary>
		/// converts to in-lb from specified units
		/// </summary>
		public static decimal ConvertToInLb(decimal msmt, TorqueMeasurement.TorqueUnit unit)
		{
			decimal retval = msmt;
			switch (unit)
			{
				case TorqueMeasurement.TorqueUnit.N_m:
					// Division by the same constant, so 1 N-m gives about 8.8507 in-lb and
					// converting there and back comes back to the same value.
					retval = msmt / inLb_to_nm;
				break;
				case TorqueMeasurement.TorqueUnit.in_lb:
					retval = msmt;
					break;
			}
			return retval;
		}
	}
}
