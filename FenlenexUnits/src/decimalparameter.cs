/*
 * Wraps a bare decimal as a device parameter with an optional range, a display precision and a
 * free-text unit label. Changes to Value are filtered by rounding to DecimalPlaces, so only
 * changes visible at that precision are stored and set IsModified. Value, Min and Max are
 * serialized to XML; DecimalPlaces, Units and the modified flag are not.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Treats decimal value as a parameter - linked to device
    /// </summary>
    public class DecimalParameter : IDriveParameter, IMeasurement
    {
        /// <summary>
        /// Value is assigned while DecimalPlaces is still 0. Zero against zero does not count as a
        /// change, so IsModified is set explicitly afterwards.
        /// </summary>
        public DecimalParameter()
        {
            Value = decimal.Zero;
            DecimalPlaces = 4;
            IsModified = true;
        }

        public DecimalParameter(DecimalParameter value)
        {
            // DecimalPlaces is copied first so that the Value setter's rounding check uses the
            // source's precision.
            DecimalPlaces = value.DecimalPlaces;
            Value = value.Value;
            Min = value.Min;
            Max = value.Max;
            Units = value.Units;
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
                // With DecimalPlaces 4 and a stored 1.2345, assigning 1.23454 rounds to the same
                // 1.2345 and is dropped, leaving the old value in place. DecimalPlaces must lie
                // between 0 and 28, or Math.Round throws here.
                if (Math.Round(_Value, DecimalPlaces) != Math.Round(value, DecimalPlaces))
                {
                    _Value = value;
                    IsModified = true;
                }
            }
        }

        private decimal _min;
        [XmlAttribute]
        public decimal Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        private decimal _max;
        [XmlAttribute]
        public decimal Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get;
            set;
        }

        public override string ToString()
        {
            // The bare F format uses the current culture's default number of decimals, not
            // DecimalPlaces.
            return String.Format("{0:F}", Value);
        }

        [XmlIgnore]
        public int DecimalPlaces
        {
            get;
            set;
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
                return (((DecimalParameter)obj).Max == Max &&
                        ((DecimalParameter)obj).Min == Min &&
                        Math.Round(((DecimalParameter)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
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

        string units_ = String.Empty;
        [XmlIgnore]
        public string Units
        {
            get
            {
                return units_;
            }
            set
            {
                units_ = value;
            }
        }
        public String UnitsAbbreviation()
        {
            return units_;
        }
    }
}
