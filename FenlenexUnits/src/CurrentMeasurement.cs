/*
 * Holds a current reading kept in amps, together with its allowed range, display precision and a
 * modified flag, and converts between milliamps and amps. Every write to Value sets IsModified,
 * including the writes made by either constructor, so a new or copied object starts out flagged.
 * Min, Max and DecimalPlaces are ignored by the XML serializer, so an object read back from XML
 * has the constructor defaults of 0, 1000 and 3 for them. CurrentConversion is a separate static
 * helper and reads no instance state.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class CurrentMeasurement: IMeasurement, IDriveParameter
    {
        public enum CurrentUnit
        {
            mA,
            Amp,
        }
		/// <summary>
		/// Every instance reports this unit through SystemDefaultUnit, and no object can set its
		/// own unit.
		/// </summary>
		public const CurrentUnit systemDefaultUnit = CurrentUnit.Amp;

        #region constructor(s)
        public CurrentMeasurement()
        {
            Min = 0.0m;
            Max = 1000.0m;
            Value = 0.0m;
			DecimalPlaces = 3;
            IsModified = true;
        }
        /// <summary>
        /// Copies range, precision and value from another instance; a null argument throws
        /// NullReferenceException at the first read.
        /// </summary>
        public CurrentMeasurement(CurrentMeasurement value)
        {
            Min = value.Min;
            Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }
        #endregion

        private decimal _Value;

        // XML Serialization related members
        #region Xml Serializer
        [XmlText]
        public decimal Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                // The flag is raised even when the new value equals the old one.
                IsModified = true;
            }
        }
        
        [XmlAttribute("Units")]
        public CurrentUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }
        
       [XmlIgnore]
        public decimal Min { get; set; }

        [XmlIgnore]
        public decimal Max { get; set; }

        [XmlIgnore]
        public int DecimalPlaces { get; set; }

        [XmlIgnore]
        public bool IsModified { get; set; }
        #endregion

        #region For formatted output...
        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public virtual string ToAbbrevString(CurrentUnit val)
        {
            string s;
            switch (val)
            {
                case CurrentUnit.mA: s = "ma"; break;
                case CurrentUnit.Amp: s = "amp"; break;
                default: s = "???"; break;
            }
            return s;
        }

        public override string ToString()
        {
            // Builds a fixed-point specifier from DecimalPlaces and formats with the current
            // culture; for example, 1.5 with 3 places gives "1.500".
            return string.Format("{0:F" + DecimalPlaces + "}", Value);           
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            // Both limits use the same precision, so the defaults give "0.000...1000.000".
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }
        #endregion

        #region "equals" implementation
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            try
            {
                // An object of another type fails the cast, and the caught InvalidCastException
                // returns false. Min and Max must match exactly, while Value is compared after
                // rounding both sides to this object's DecimalPlaces; for example, 1.0004 and
                // 1.0001 both become 1.000 at 3 places.
                return ((((CurrentMeasurement)obj).Max == Max) &&
                        (((CurrentMeasurement)obj).Min == Min) &&
                        (Math.Round(((CurrentMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Because of operator precedence this evaluates as (Value hash × Max hash) XOR (Min
            // hash + 1).
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }
        #endregion
    }

    public class CurrentConversion
    {
        public static decimal ConvertFromMA(decimal value, CurrentMeasurement.CurrentUnit unit)
        {
            decimal retVal = value;

            switch (unit)
            {
                case CurrentMeasurement.CurrentUnit.mA: retVal = value; break;
                // Divides by 1000, so 2500 mA gives 2.5 A; a unit not listed here returns the
                // input unchanged.
                case CurrentMeasurement.CurrentUnit.Amp: retVal = value / maPerAmp; break;
            }

            return retVal;
        }

        public static decimal ConvertToMA(decimal msmt, CurrentMeasurement.CurrentUnit unit)
        {
            decimal retVal = msmt;
            switch (unit)
            {
                case CurrentMeasurement.CurrentUnit.mA: retVal = msmt; break;
                // Multiplies by 1000, so 2.5 A gives 2500 mA.
                case CurrentMeasurement.CurrentUnit.Amp: retVal = msmt * maPerAmp; break;
            }

            return retVal;
        }

        private static readonly decimal maPerAmp = 1000m;
    }
}
