/*
 * Represents a voltage parameter kept in volts and provides static conversion to and from
 * millivolts. VoltageMeasurement stores Value, Min and Max as given, with no unit conversion. Its
 * system unit is always Volt, so UnitsAbbreviation always returns V. Only Value is serialized, as
 * XML text, and every assignment marks it modified. VoltageConversion is separate and stateless,
 * scaling by a fixed factor of 1000 between the two units.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class VoltageMeasurement : IMeasurement , IDriveParameter
    {
        public enum VoltageUnit { mV = 0, Volt = 1 };

        public const VoltageUnit systemDefaultUnit = VoltageUnit.Volt;

        /// <summary>
        /// The defaults cover -1000 to 1000 V at three decimals.
        /// </summary>
        public VoltageMeasurement()
        {
            Min = -1000.0m;
            Max = 1000.0m;
            Value = 0.0m;
            DecimalPlaces = 3;
            IsModified = true;
        }

        public VoltageMeasurement(VoltageMeasurement value)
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
            set
            {
                // Every assignment sets IsModified, even when the new number equals the old one.
                _Value = value;
                IsModified = true;
            }
        }

        [XmlAttribute("Units")]
        public VoltageUnit SystemDefaultUnit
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

        /// <summary>
        /// mV maps to mV and Volt maps to V; any other enum value, such as a cast integer, yields
        /// ???.
        /// </summary>
        public virtual string ToAbbrevString(VoltageUnit val)
        {
            switch(val)
            {
                case VoltageUnit.mV: return "mV";
                case VoltageUnit.Volt: return "V";
                default: return "???";
            }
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
                return (((VoltageMeasurement)obj).Max == Max &&
                        ((VoltageMeasurement)obj).Min == Min &&
                        Math.Round(((VoltageMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Value is rounded to DecimalPlaces before hashing to match Equals, so two values that
            // round alike hash alike when Min and Max also match. Operator precedence makes this
            // (rounded hash * Max hash) XOR (Min hash + 1).
            return Math.Round(Value, DecimalPlaces).GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }

    }

    public class VoltageConversion
    {
        /// <summary>
        /// Turns a value in volts into the given unit, for example 0.125 V into 125 mV. An enum
        /// value with no case returns the input unchanged, because voltage starts as value.
        /// </summary>
        public static decimal ConvertFromV(decimal value, VoltageMeasurement.VoltageUnit unit)
        {
            decimal voltage = value;

            switch (unit)
            {
                case VoltageMeasurement.VoltageUnit.mV:
                    voltage = value * mvPerVolt;
                    break;

                case VoltageMeasurement.VoltageUnit.Volt:
                    // Multiplies by 1000 for mV, so 2.5 becomes 2500 for mV and stays 2.5 for Volt.
                    voltage = value;
                    break;
            }

            return voltage;
        }

        /// <summary>
        /// The inverse of ConvertFromV, for example 125 mV back to 0.125 V. Unknown units also pass
        /// the number through unchanged.
        /// </summary>
        public static decimal ConvertToV(decimal msmt, VoltageMeasurement.VoltageUnit unit)
        {
            decimal voltage = msmt;

            switch (unit)
            {
                case VoltageMeasurement.VoltageUnit.mV:
                    voltage = msmt / mvPerVolt;
                    break;

                case VoltageMeasurement.VoltageUnit.Volt:
                    // Divides by 1000 for mV, so 2500 becomes 2.5 for mV, while Volt passes through
                    // unchanged.
                    voltage = msmt;
                    break;
            }

            return voltage;
        }

        /// <summary>
        /// The fixed scale factor between the two units, applied in both directions.
        /// </summary>
        static readonly decimal mvPerVolt = 1000.0m;
    }
}
