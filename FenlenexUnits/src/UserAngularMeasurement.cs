/*
 * Presents an angular drive parameter in whatever angular unit UserUnits.Instance currently
 * selects, while the numbers are stored in an inner AngularMeasurement in its own system unit.
 * Every read of Value, Min or Max converts out of system units through
 * AngularConversion.ConvertFromMM, and every write converts back through ConvertToMM. Changing the
 * global user unit therefore changes what callers see without touching the stored data.
 * DecimalPlaces and IsModified pass straight through to the inner measurement, and the
 * TypeConverter attribute lets property grids edit the parameter as text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Class to represent a drive parameter as a unit type, linked to a device.
    /// </summary>
	[TypeConverter(typeof(UserAngularMeasurementConverter))]
	public class UserAngularMeasurement : IMeasurement, IDriveParameter
    {
        /// <summary>
        /// The inner measurement holds all stored values. It is created once per instance and never
        /// replaced, so every property reads and writes the same object.
        /// </summary>
        readonly AngularMeasurement _msmt;

        public UserAngularMeasurement()
        {
            _msmt = new AngularMeasurement();
        }

        /// <summary>
        /// Copies through the user-unit properties, so each number goes from system to user units
        /// on the source and back from user to system units here, both with the same current unit.
        /// IsModified is forced true at the end, whatever the setters did.
        /// </summary>
        public UserAngularMeasurement(UserAngularMeasurement value)
        {
            _msmt = new AngularMeasurement();
            Value = value.Value;
            Min = value.Min;
            Max = value.Max;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }

        /// <summary>
        /// Unlike the copy constructor above, this one leaves IsModified as the inner
        /// AngularMeasurement constructor sets it.
        /// </summary>
        public UserAngularMeasurement(AngularMeasurement value)
        {
            _msmt = new AngularMeasurement(value);
        }


        public decimal Value
        {
            get
            {
                return ConvertSystemToUser(_msmt.Value);
            }
            set
            {
                _msmt.Value = ConvertUserToSystem(value);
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

        public String UnitsAbbreviation()
        {
            return _msmt.ToAbbrevString(UserUnits.Instance.AngularUnit);
        }

        public AngularMeasurement.AngularUnit SystemDefaultUnit
        {
            get
            {
                return _msmt.SystemDefaultUnit;
            }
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
            // With DecimalPlaces 2, Min 0 and Max 360, the result is 0.00...360.00, using the
            // current culture's decimal separator.
            return String.Format("{0:" + fmtString + "}...{1:" + fmtString + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            try
            {
                // Min and Max must match exactly, but Value is compared after rounding both sides
                // to this instance's DecimalPlaces. A failed cast from another type lands in the
                // catch and yields false.
                return (((UserAngularMeasurement)obj).Max == Max &&
                        ((UserAngularMeasurement)obj).Min == Min &&
                        Math.Round(((UserAngularMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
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

        private static decimal ConvertUserToSystem(decimal value)
        {
            return AngularConversion.ConvertToMM(value, UserUnits.Instance.AngularUnit);
        }
        private static decimal ConvertSystemToUser(decimal value)
        {
            return AngularConversion.ConvertFromMM(value, UserUnits.Instance.AngularUnit);
        }

    }
}
