/*
 * Represents a rotational speed with a single unit, RPM, stored and reported without any
 * conversion. Only Value is marked for XML, as element text; the range, the precision and the
 * modified flag are runtime-only. Min, Max and DecimalPlaces are plain settable properties with no
 * checks. RangeToString, ToString and Equals all format or round with DecimalPlaces.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class AngularVelocityMeasurement : IMeasurement, IDriveParameter
    {
        public enum AngularVelocityUnit { RPM = 0 };

        public const AngularVelocityUnit systemDefaultUnit = AngularVelocityUnit.RPM;

        /// <summary>
        /// The defaults give a range of 0 to 50000 rpm, shown with three decimals.
        /// </summary>
        public AngularVelocityMeasurement()
        {
            Min = 0.0m;
            Max = 50000.0m;
            Value = 0.0m;
            DecimalPlaces = 3;
            IsModified = true;
        }

        public AngularVelocityMeasurement(AngularVelocityMeasurement value)
        {
            Min = value.Min;
            Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }

        private decimal _Value;
        [XmlText]
        public decimal Value
        {
            get
            {
                return _Value;
            }
            // The setter marks the parameter modified on every assignment, even when the same
            // number is written again.
            set
            {
                _Value = value;
                IsModified = true;
            }
        }

        [XmlAttribute("Units")]
        public AngularVelocityUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }

        [XmlIgnore]
        public decimal Min
        {
            get;
            set;
        }

        [XmlIgnore]
        public decimal Max
        {
            get;
            set;
        }

        [XmlIgnore]
        public int DecimalPlaces
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsModified
        {
            get;
            set;
        }

        public String UnitsAbbreviation()
        {
            return ToAbbrevString(SystemDefaultUnit);
        }

        public override string ToString()
        {
            return String.Format("{0:F" + DecimalPlaces + "}", Value);
        }

        /// <summary>
        /// Return range string.
        /// </summary>
        /// <returns></returns>
        public string RangeToString()
        {
            String fmtString = String.Format("F{0}", DecimalPlaces);
            return String.Format("{0:" + fmtString + "}...{1:" + fmtString + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            try
            {
                // A cast failure, or a DecimalPlaces outside Math.Round's 0 to 28 range, is caught
                // and reported as false.
                return (((AngularVelocityMeasurement)obj).Max == Max &&
                        ((AngularVelocityMeasurement)obj).Min == Min &&
                        Math.Round(((AngularVelocityMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Operator precedence makes this (Value hash * Max hash) XOR (Min hash + 1).
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }

        /// <summary>
        /// Despite its name, this returns only the abbreviation for the given unit, not a formatted
        /// value.
        /// </summary>
        public virtual string ToString(AngularVelocityMeasurement.AngularVelocityUnit val)
        {
            return ToAbbrevString(val);
        }

        /// <summary>
        /// Any unit other than RPM, such as an out-of-range integer cast to the enum, yields ???.
        /// </summary>
        public virtual string ToAbbrevString(AngularVelocityMeasurement.AngularVelocityUnit val)
        {
            if (val == AngularVelocityUnit.RPM)
            {
                return "rpm";
            }
            else
            {
                // A check to catch missing units
                return "???";
            }
        }
    }
}
