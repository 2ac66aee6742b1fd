/*
 * Holds a position or length kept in millimetres, with its range, display precision and modified
 * flag, and converts between millimetres and linear or rotary units. Min, Max and DecimalPlaces
 * are XML attributes, so they survive a serialize and deserialize round trip along with the value
 * text. The rev and degree conversions read ActuatorTurnsPerInch from the UserUnits singleton at
 * call time, so their results follow that setting. A failed conversion to millimetres returns 0,
 * and a failed division in the rev branch of the reverse conversion returns decimal.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class DistanceMeasurement : IMeasurement, IDriveParameter
    {
        public enum DistanceUnit
        {
            /// <summary>
            /// These names are the text the serializer writes and reads for each unit; for example,
            /// meter appears as "m".
            /// </summary>
            [XmlEnum(Name = "mm")]
            millimeter,
            [XmlEnum(Name = "cm")]
            centimeter,
            [XmlEnum(Name = "m")]
            meter,
            [XmlEnum(Name = "in")]
            inch,
            [XmlEnum(Name="ft")]
            foot,
            [XmlEnum(Name="rev")]
            rev,
            [XmlEnum(Name="degree")]
            degree,
        }
        /// <summary>
        /// Distances are held in this unit, and DistanceConversion uses it as its base.
        /// </summary>
        public const DistanceUnit systemDefaultUnit = DistanceUnit.millimeter;

        #region constructor
        public DistanceMeasurement()
        {
            // The defaults allow -1000 to 1000 mm, so negative positions fall inside the range
            // from the start.
            Min = -1000.0m;
            Max = 1000.0m;
            Value = 0.0m;
			DecimalPlaces = 3;
            IsModified = true;
        }
        public DistanceMeasurement(DistanceMeasurement value)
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
        #region XmlSerializer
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
                // Flags the object for transmission on every assignment, with no check for an
                // unchanged value.
                IsModified = true;
            }
        }

        [XmlAttribute("Units")]
        public DistanceUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }

        [XmlAttribute]
        public decimal Min { get; set; }

        [XmlAttribute]
        public decimal Max { get; set; }

        [XmlAttribute]
        public int DecimalPlaces { get; set; }   
        
        /// <summary>
        /// Indicates whether the value has been modified, i.e., whether it needs to 
        /// be transmitted to a drive.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; set; }

        private void SetValueWithinRange( decimal value )
        {
            // Clamps into [Min, Max] by writing the field directly, so IsModified is not touched.
            // With the defaults, 1500 becomes 1000 and -1200 becomes -1000. If Min exceeds Max,
            // the result is always Max.
            _Value = Math.Min( Math.Max( Min, value ), Max );
        }
        #endregion

        #region For formatted output...
        public string UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public virtual string ToAbbrevString(DistanceUnit val)
        {
            string s;
            switch (val)
            {
                case DistanceUnit.millimeter: s = "mm"; break;
                case DistanceUnit.centimeter: s = "cm"; break;
                case DistanceUnit.meter: s = "m"; break;
                case DistanceUnit.inch: s = "in"; break;
                case DistanceUnit.foot: s = "ft"; break;
                case DistanceUnit.rev: s = "rev"; break;
                // The display text "deg" differs from the serializer name "degree" given on the
                // enum.
                case DistanceUnit.degree: s = "deg"; break;
                default: s = "???"; break;
            }
            return s;
        }

        public override string ToString()
        {
            return string.Format("{0:F" + DecimalPlaces + "}", Value);         
        }

        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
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
                // Min and Max must match exactly, and Value is rounded to this object's
                // DecimalPlaces before comparing; a null or non-DistanceMeasurement argument gives
                // false.
                return ((((DistanceMeasurement)obj).Max == Max) &&
                        (((DistanceMeasurement)obj).Min == Min) &&
                        (Math.Round(((DistanceMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }
        #endregion
    }

    public class DistanceConversion
    {
        public static decimal ConvertFromMM(decimal value, DistanceMeasurement.DistanceUnit unit)
        {
            decimal retVal = value;

            switch (unit)
            {
                case DistanceMeasurement.DistanceUnit.millimeter: retVal = value; break;
                case DistanceMeasurement.DistanceUnit.centimeter: retVal = value / mmPerCM; break;
                case DistanceMeasurement.DistanceUnit.meter: retVal = value / mmPerM; break;
                case DistanceMeasurement.DistanceUnit.inch: retVal = value / mmPerInch; break;
                case DistanceMeasurement.DistanceUnit.foot: retVal = value / mmPerFoot; break;
                case DistanceMeasurement.DistanceUnit.rev:
                    // Millimetres per actuator revolution is 25.4 divided by turns per inch. At 5
                    // turns per inch one rev is 5.08 mm, so 10.16 mm converts to 2 rev.
                    decimal mmPerRev = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;
                    // If this division throws, decimal.MinValue is returned instead of letting the
                    // exception propagate.
                    try {
                        retVal = value / mmPerRev;
                    }
                    catch
                    {
                        retVal = decimal.MinValue; // really big negative number, but won't throw exception
                    }
                    break;
                case DistanceMeasurement.DistanceUnit.degree:
                    // One revolution is 360 degrees, so mm per degree is mm per rev divided by
                    // 360; at 1 turn per inch, 25.4 mm gives about 360 degrees.
                    decimal mmPerDegree = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0m);
                    retVal = value / mmPerDegree;
                    break;
            }

            return retVal;
        }

        public static decimal ConvertToMM(decimal msmt, DistanceMeasurement.DistanceUnit unit)
        {
            decimal retVal = msmt;
            // Any exception inside the switch, such as overflow from a large input or division by
            // zero from a zero turns setting, makes the result 0.
            try
            {
                switch (unit)
                {
                    case DistanceMeasurement.DistanceUnit.millimeter: retVal = msmt; break;
                    case DistanceMeasurement.DistanceUnit.centimeter: retVal = msmt * mmPerCM; break;
                    case DistanceMeasurement.DistanceUnit.meter: retVal = msmt * mmPerM; break;
                    // For example, 2 in gives 50.8 mm.
                    case DistanceMeasurement.DistanceUnit.inch: retVal = msmt * mmPerInch; break;
                    case DistanceMeasurement.DistanceUnit.foot: retVal = msmt * mmPerFoot; break;
                    case DistanceMeasurement.DistanceUnit.rev:
                        decimal mmPerRev = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;
                        // At 5 turns per inch, 2 rev gives 2 × 5.08 = 10.16 mm.
                        retVal = msmt * mmPerRev;
                        break;
                    case DistanceMeasurement.DistanceUnit.degree:
                        decimal mmPerDegree = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0m);
                        retVal = msmt * mmPerDegree;
                        break;
                }
            }
            catch
            {
                retVal = 0.0m;                
            }
            
            return retVal;
        }

        private static readonly decimal mmPerCM = 10m;
        private static readonly decimal mmPerM = 1000m;
        private static readonly decimal mmPerInch = 25.4m;
        /// <summary>
        /// One foot is 12 × 25.4 mm.
        /// </summary>
        private static readonly decimal mmPerFoot = 304.8m;
    }
}
