/*
 * Represents a percentage parameter with a fixed unit, a default range of 0 to 100 and one decimal
 * place. Assignments to Value are ignored unless the two values differ once both are rounded to
 * DecimalPlaces, and only stored changes set IsModified. Only Value is written to XML, as text.
 * The TypeConverter attribute connects the type to PercentMeasurementConverter for text editing.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    [TypeConverter(typeof(PercentMeasurementConverter))]
    public class PercentMeasurement : IMeasurement, IDriveParameter
    {
        public enum PercentUnit { Percent = 0 };

        public const PercentUnit systemDefaultUnit = PercentUnit.Percent;

        /// <summary>
        /// Value is set while DecimalPlaces is still 0, so the rounding check in its setter sees no
        /// change. The flag is therefore set explicitly at the end.
        /// </summary>
        public PercentMeasurement()
        {
            Min = 0.0m;
            Max = 100.0m;
            Value = 0.0m;
            DecimalPlaces = 1;
            IsModified = true;
        }

        /// <summary>
        /// DecimalPlaces is copied before Value so that the setter compares at the source's
        /// precision.
        /// </summary>
        public PercentMeasurement(PercentMeasurement val)
        {
            Min = val.Min;
            Max = val.Max;
            DecimalPlaces = val.DecimalPlaces;
            Value = val.Value;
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
                // Math.Round rounds half to even. With one decimal and a stored 50.0, assigning
                // 50.05 rounds to 50.0 and is ignored, while assigning 50.06 rounds to 50.1 and is
                // stored as 50.06.
                if (Math.Round(_Value, DecimalPlaces) != Math.Round(value, DecimalPlaces))
                {
                    _Value = value;
                    IsModified = true;
                }
            }
        }

        [XmlAttribute("Units")]
        public PercentUnit SystemDefaultUnit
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
        /// Only the Percent member maps to a symbol; any other value gives ???.
        /// </summary>
        public virtual string ToAbbrevString(PercentUnit val)
        {
            if (val == PercentUnit.Percent)
            {
                return "%";
            }
            else
            {
                return "???";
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
                // Max and Min must match exactly, while Value must match after rounding to this
                // instance's precision. A cast failure returns false.
                return (((PercentMeasurement)obj).Max == Max &&
                        ((PercentMeasurement)obj).Min == Min &&
                        Math.Round(((PercentMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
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

    }
}
