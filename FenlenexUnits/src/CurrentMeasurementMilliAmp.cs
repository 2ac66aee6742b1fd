/*
 * Holds a current value in milliamps with a display range and precision, plus static helpers that
 * scale plain decimals between milliamps and amps. Value is written as the XML element text. Min,
 * Max, DecimalPlaces and IsModified are ignored by the serializer, so a deserialized instance
 * keeps the constructor's 0...1000 range and 3 places. Every write to Value, and each constructor,
 * sets IsModified to true; nothing here clears it.
 */
using System;
using System.Xml.Serialization; 
namespace Fenlenex.Units
{
    public class CurrentMeasurementMilliAmp : IMeasurement, IDriveParameter
    {
        public enum CurrentMeasurementMilliAmpUnit
        {
            mA,
            Amp,
        }

        /// <summary>
        /// SystemDefaultUnit returns this constant, so the base UnitsAbbreviation gives "mA".
        /// </summary>
        public const CurrentMeasurementMilliAmpUnit systemDefaultUnit = CurrentMeasurementMilliAmpUnit.mA;
        
        public CurrentMeasurementMilliAmp()
        {
            this.Min = 0.0m; 
            this.Max = 1000.0m; 
            Value = 0.0m;
            DecimalPlaces = 3;
            IsModified = true;
        }
        
        /// <summary>
        /// Copies range, precision and value from the argument; a null argument throws
        /// NullReferenceException on the first read.
        /// </summary>
        public CurrentMeasurementMilliAmp(CurrentMeasurementMilliAmp value)
        {
            this.Min = value.Min;
            this.Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        } 
        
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
                IsModified = true; 
            }
        }

        [XmlAttribute("Units")]
        public CurrentMeasurementMilliAmpUnit SystemDefaultUnit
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

        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public virtual string ToAbbrevString(CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit val)
        {
            switch (val)
            {
                default:
                    return "???";
                case CurrentMeasurementMilliAmpUnit.mA:
                    return "mA";
                case CurrentMeasurementMilliAmpUnit.Amp:
                    return "amp"; 
            }
        }

        public override string ToString()
        {
            // With DecimalPlaces 3 the format string becomes "{0:F3}", so a Value of 12.34567
            // prints as "12.346" with the current culture's decimal separator.
            return string.Format("{0:F"+DecimalPlaces+"}", Value);
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            // Both bounds share one format; with the defaults this gives "0.000...1000.000".
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            try
            {
                // Min and Max must match exactly. Value is compared after rounding both sides to
                // this instance's DecimalPlaces with banker's rounding: at 3 places 1.0004 and
                // 0.9996 both become 1.000 and count as equal. An argument of another type makes
                // the cast throw, and the catch turns that into false.
                return (((CurrentMeasurementMilliAmp)obj).Max == this.Max)
                    && (((CurrentMeasurementMilliAmp)obj).Min == this.Min)
                    && decimal.Round(((CurrentMeasurementMilliAmp)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // + binds tighter than ^, so this is (Value hash * Max hash) xor (Min hash + 1).
            return (this.Value.GetHashCode() * this.Max.GetHashCode())
                ^ this.Min.GetHashCode() + 1;
        }

        private decimal _Value;
    }

    public class CurrentMeasurementMilliAmpConversion
    {
        public static decimal ConvertFromMA(decimal value, CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit unit)
        {
            decimal result = value;
            switch (unit)
            {
                case CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit.mA:
                    result = value;
                    break;
                case CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit.Amp:
                    // Milliamps to amps divides by 1000, so 250 mA gives 0.25 A. A unit outside
                    // both cases leaves result at the input.
                    result = value / 1000m;
                    break;
            }
            return result;
        }

		private static readonly decimal maPerAmp = 1000m;

        public static decimal ConvertToMA(decimal msmt, CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit unit)
        {
            decimal result = msmt;
            switch (unit)
            {
                case CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit.mA:
                    result = msmt;
                    break;
                case CurrentMeasurementMilliAmp.CurrentMeasurementMilliAmpUnit.Amp:
                    // Amps to milliamps: 1.5 A becomes 1500 mA.
                    result = msmt * maPerAmp;
                    break;
            }
            return result;
        }

        public static decimal ConvertToMA(CurrentMeasurementMilliAmp msmt)
        {
            // SystemDefaultUnit is the constant mA, so this returns msmt.Value unchanged.
            return ConvertToMA(msmt.Value, msmt.SystemDefaultUnit);
        }
    }
}
