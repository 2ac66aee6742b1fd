/*
 * Defines two measurement types with the same shape. One is labelled inch-pounds per amp, with
 * Newton-meter and ounce-inch alternatives. The other is labelled volts peak per thousand rpm.
 * Each type keeps Value, a display range of 0...100000 and 6 decimal places. Only Value reaches
 * XML, so on load the range and precision come from the constructor. The objects never convert
 * their own Value; KtConversion scales plain decimals to and from the inch-pound unit.
 */
using System; 
using System.Linq; 
using System.Xml.Serialization; 

namespace Fenlenex.Units
{
    public class KtMeasurement : IMeasurement, IDriveParameter
    {
        public enum KtUnit
        {
            inLbsPerA,
            NmPerA,
            ozInPerA,
        }
        /// <summary>
        /// SystemDefaultUnit returns this constant, so Value is labelled in inch-pounds per amp.
        /// The other members serve KtConversion and ToAbbrevString.
        /// </summary>
        public const KtUnit systemDefaultUnit = KtUnit.inLbsPerA;

        public KtMeasurement()
        {
            this.Min = 0; 
            this.Max = 100000; 
            Value = 0.0m;
            // Six places keep small constants visible: 0.00123456 prints as "0.001235". Equals
            // also ignores differences beyond the sixth place.
            DecimalPlaces = 6;
            IsModified = true;
        }

        public KtMeasurement(KtMeasurement value)
        {
            this.Min = value.Min;
            this.Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        } 
        
        [System.Xml.Serialization.XmlText]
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

        [System.Xml.Serialization.XmlAttribute("Units")]
        public KtUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public decimal Min { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public decimal Max { get; set; }
        [XmlIgnore]
        public int DecimalPlaces { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsModified { get; set; }


        /// <summary>
        /// The fixed default unit is passed to the virtual ToAbbrevString, so a subclass override
        /// of that method changes this label.
        /// </summary>
        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public virtual string ToAbbrevString(KtMeasurement.KtUnit val)
        {
            switch (val)
            {
                default:
                    return "???";
                case KtUnit.inLbsPerA:
                    return "in-lbs/A";
                case KtUnit.NmPerA:
                    return "Nm/Apk";
                case KtUnit.ozInPerA:
                    return "oz-in/A";
           }
        }

        public override string ToString()
        {
            return string.Format("{0:F"+DecimalPlaces+"}", Value);
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            try
            {
                // At 6 places, 1.2345674 and 1.2345666 both round to 1.234567 and compare equal,
                // provided Min and Max match exactly.
                return (((KtMeasurement)obj).Max == this.Max)
                    && (((KtMeasurement)obj).Min == this.Min)
                    && decimal.Round(((KtMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return (this.Value.GetHashCode() * this.Max.GetHashCode())
                ^ this.Min.GetHashCode() + 1;
        }

        private decimal _Value;
    }

    public class KtConversion
    {
        public static decimal ConvertFromInLbsPerA(decimal value, KtMeasurement.KtUnit unit)
        {
            decimal result = value;
            switch (unit)
            {
                // Any unit other than the two cases below, inLbsPerA included, returns the input
                // unchanged.
                default:
                    result = value;
                    break;
                case KtMeasurement.KtUnit.NmPerA:
                    // 11298483e-8m is 0.11298483, so 10 in-lbs/A gives 1.1298483 Nm/A.
                    result = value * 11298483e-8m; 
                    break;
                case KtMeasurement.KtUnit.ozInPerA:
                    // One inch-pound is 16 ounce-inches, so 2 in-lbs/A gives 32 oz-in/A.
                    result = value * 16.0m; 
                    break;
            }
            return result;
        }
        public static decimal ConvertToInLbsPerA(decimal value, KtMeasurement.KtUnit unit)
        {
            decimal result = value;
            switch (unit)
            {
                default:
                    result = value;
                    break;
                case KtMeasurement.KtUnit.NmPerA:
                    // This factor is applied as its own multiplier rather than as a division by
                    // 0.11298483. 1.1298483 Nm/A comes back as about 10.000000085 in-lbs/A, which
                    // is 10.000000 at six places.
                    result = value * 8.85074579m;
                    break;
                case KtMeasurement.KtUnit.ozInPerA:
                    // 625e-4m is 0.0625, one sixteenth, so 32 oz-in/A gives 2 in-lbs/A, the exact
                    // inverse of the multiply by 16.
                    result = value * 625e-4m;
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// Same layout as KtMeasurement, with a single unit whose label is "Vpeak/kRPM".
    /// </summary>
    public class KeMeasurement : IMeasurement, IDriveParameter
    {
        public enum KeUnit
        {
            VpkPerKrpm,
        }
        public const KeUnit systemDefaultUnit = KeUnit.VpkPerKrpm;

        public KeMeasurement()
        {
            this.Min = 0; 
            this.Max = 100000; 
            Value = 0.0m;
            DecimalPlaces = 6;
            IsModified = true;
        }

        public KeMeasurement(KeMeasurement value)
        {
            this.Min = value.Min;
            this.Max = value.Max;
            // Value is copied through its setter, and IsModified is then forced true, so a copy
            // starts out modified.
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        } 
        
        [System.Xml.Serialization.XmlText]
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

        [System.Xml.Serialization.XmlAttribute("Units")]
        public KeUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public decimal Min { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public decimal Max { get; set; }
        [XmlIgnore]
        public int DecimalPlaces { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsModified { get; set; }


        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public virtual string ToAbbrevString(KeMeasurement.KeUnit val)
        {
            switch (val)
            {
                default:
                    return "???";
                case KeUnit.VpkPerKrpm:
                    return "Vpeak/kRPM";
           }
        }

        public override string ToString()
        {
            return string.Format("{0:F"+DecimalPlaces+"}", Value);
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            try
            {
                return (((KeMeasurement)obj).Max == this.Max)
                    && (((KeMeasurement)obj).Min == this.Min)
                    && decimal.Round(((KeMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return (this.Value.GetHashCode() * this.Max.GetHashCode())
                ^ this.Min.GetHashCode() + 1;
        }

        private decimal _Value;
    }
}
