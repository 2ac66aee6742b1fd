/*
 * Presents a force parameter in the force unit selected by UserUnits.Instance, storing the numbers
 * in an inner ForceMeasurement in its system unit. Reads of Value, Min and Max convert through
 * ForceConversion.ConvertFromN, and writes convert through ConvertToN, on every access. The
 * displayed numbers therefore follow the current global unit. DecimalPlaces and IsModified
 * delegate to the inner measurement, and the attached converter enables editing as text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    [TypeConverter(typeof(UserForceMeasurementConverter))]
    public class UserForceMeasurement : IMeasurement, IDriveParameter
    {
        /// <summary>
        /// This is the only state; every property reads or writes through this one inner instance.
        /// </summary>
        readonly ForceMeasurement _msmt;

        public UserForceMeasurement()
        {
            _msmt = new ForceMeasurement();
        }

        /// <summary>
        /// Builds the inner measurement from the given ForceMeasurement and leaves IsModified as
        /// that constructor sets it.
        /// </summary>
        public UserForceMeasurement(ForceMeasurement value)
        {
            _msmt = new ForceMeasurement(value);
        }


        public decimal Value
        {
            get
            {
                return ConvertSystemToUser(_msmt.Value);
            }
            set
            {
                // The setter hands the converted number to the inner measurement without any
                // comparison of its own, so any change tracking is left to ForceMeasurement.
                _msmt.Value = ConvertUserToSystem(value);
            }
        }

        public string UnitsAbbreviation()
        {
            return _msmt.ToAbbrevString(UserUnits.Instance.ForceUnit);
        }

        public override string ToString()
        {
            return String.Format("{0:F" + _msmt.DecimalPlaces + "}", Value);
        }

        public string ToStringExplicitUnits()
        {
            return String.Format("{0:F" + _msmt.DecimalPlaces + "} {1}", Value, UnitsAbbreviation());
        }


        /// <summary>
        /// Return range string.
        /// </summary>
        /// <returns></returns>
        public string RangeToString()
        {
            String fmtString = String.Format("F{0}", DecimalPlaces);
            // With DecimalPlaces 1, Min -500 and Max 500 in the user unit, this yields
            // -500.0...500.0.
            return String.Format("{0:" + fmtString + "}...{1:" + fmtString + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            try
            {
                // The range bounds are compared exactly, and Value is compared after rounding to
                // this instance's DecimalPlaces. A cast failure yields false.
                return (((UserForceMeasurement)obj).Max == Max &&
                        ((UserForceMeasurement)obj).Min == Min &&
                        Math.Round(((UserForceMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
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


        [XmlAttribute]
        public decimal Max
        {
            get
            {
                return ConvertSystemToUser(_msmt.Max);
            }
            set
            {
                _msmt.Max = ConvertUserToSystem(value);
            }
        }

        [XmlAttribute]
        public decimal Min
        {
            get
            {
                return ConvertSystemToUser(_msmt.Min);
            }
            set
            {
                _msmt.Min = ConvertUserToSystem(value);
            }
        }

        [XmlAttribute]
        public int DecimalPlaces
        {
            get
            {
                return _msmt.DecimalPlaces;
            }
            set
            {
                _msmt.DecimalPlaces = value;
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get
            {
                return _msmt.IsModified;
            }
            set
            {
                _msmt.IsModified = value;
            }
        }

        private static decimal ConvertUserToSystem(decimal value)
        {
            return ForceConversion.ConvertToN(value, UserUnits.Instance.ForceUnit);
        }
        private static decimal ConvertSystemToUser(decimal value)
        {
            return ForceConversion.ConvertFromN(value, UserUnits.Instance.ForceUnit);
        }

    }
}
