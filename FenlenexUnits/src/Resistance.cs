using System;

namespace Fenlenex.Units
{
	/// <summary>
	/// Defines the 
	/// Min,Max, and Value and SystemDefaultUnit etc.
	/// for various types of measurement.
	/// </summary>
	public class ResistanceMeasurement : Fenlenex.Units.IMeasurement , IDriveParameter
	{
		///<summary>
		/// system default units
		///</summary>
		public const ResistanceUnit systemDefaultUnit =	ResistanceUnit.Ohm;		

		/// <summary>
		/// Defaults: range 0 to 1000 ohm, 3 decimal places, and marked modified.
		/// </summary>
		public ResistanceMeasurement()
		{
			this.Min =			0;				// wish there was a auto propertyinitialize method
			this.Max =			1000.0M;
			this.Value=			0.0M;
			this.DecimalPlaces=	3;
			this.IsModified=	true;
		}
		/// <summary>
		/// The copy is always marked modified.
		/// </summary>
		public ResistanceMeasurement(ResistanceMeasurement value)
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
		public ResistanceUnit SystemDefaultUnit
		{get { return ResistanceUnit.Ohm; }}

      /// <summary>
      /// defines the units IN AN ENUMERATION, not the units
      /// as a number.
      /// </summary>
      public enum ResistanceUnit
      {

         mOhm=0,
         Ohm=1,};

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
				if(		(((ResistanceMeasurement)obj).Max ==Max) &&
					(((ResistanceMeasurement)obj).Min == Min) &&
					(Math.Round(((ResistanceMeasurement)obj).Value,DecimalPlaces)==Math.Round(Value,DecimalPlaces))  )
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
		public virtual string ToString(ResistanceUnit val)
		{	// just like doing ToString("F3") for a decimal
		// you just choose the units here
		return(this.ToAbbrevString(val));
		}
      public virtual string ToAbbrevString(ResistanceUnit val)
      {	// allows you to print abbreviated units for the range
			// as an enumeration
			string abbrev;
			switch(val)
			{
				case ResistanceUnit.mOhm:
					// Display text is lower case, while the enum names written to XML keep their
					// own case.
					abbrev="mohm";
					break;
				case ResistanceUnit.Ohm:
					abbrev="ohm";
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
	public class ResistanceConversion
	{
		/// <summary>
		/// 1000 milliohm in one ohm.
		/// </summary>
		private static readonly decimal mohmPerOhm = 1000M;
		public ResistanceConversion()
		{
		}
		/// <summary>
		/// converts from mohm to specified units
		/// </summary>
		public static decimal ConvertFrommOhm(decimal value, ResistanceMeasurement.ResistanceUnit unit)
		{
			decimal retval=value;
			switch (unit)
			{
				case ResistanceMeasurement.ResistanceUnit.mOhm:
					retval = value;
					break;
				case ResistanceMeasurement.ResistanceUnit.Ohm:
					// 2500 mohm gives 2.5 ohm.
					retval = (decimal)value / mohmPerOhm;
					break;
			}
			return retval;
		}
		/// <summary>
		/// converts from Ohm to specified units
		/// </summary>
    public static decimal ConvertFromOhm(decimal msmt, ResistanceMeasurement.ResistanceUnit unit)
		{
      decimal retval = msmt;
			switch (unit)
			{
				case ResistanceMeasurement.ResistanceUnit.mOhm:
             // 0.25 ohm gives 250 mohm.
             retval = msmt * mohmPerOhm;
     				break;
				case ResistanceMeasurement.ResistanceUnit.Ohm:
             retval = msmt;
					break;
			}
			return retval;
		}
	}
}
