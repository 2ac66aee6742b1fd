/*
 * Presents an acceleration parameter in the acceleration unit chosen by UserUnits.Instance,
 * keeping the stored numbers in an inner AccelerationMeasurement in system units. Value, Min and
 * Max convert through AccelerationConversion on every access, while SystemValue reads and writes
 * the stored number directly. Both value setters skip writes that match the stored value after
 * rounding, so IsModified is set only by real changes. DecimalPlaces and IsModified delegate to
 * the inner measurement, and the attached converter lets the parameter be edited as text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
	[TypeConverter(typeof(UserAccelerationMeasurementConverter))]
	public class UserAccelerationMeasurement : IMeasurement, IDriveParameter
    {
        readonly AccelerationMeasurement _msmt;

        public UserAccelerationMeasurement()
        {
            _msmt = new AccelerationMeasurement();
        }

        /// <summary>
        /// Min, Max and DecimalPlaces are set before SystemValue so that the rounding check uses
        /// the source's precision. Copying SystemValue rather than Value skips a round trip through
        /// the user-unit conversion.
        /// </summary>
        public UserAccelerationMeasurement(UserAccelerationMeasurement value)
        {
            _msmt = new AccelerationMeasurement();
            Min = value.Min;
            Max = value.Max;
            DecimalPlaces = value.DecimalPlaces;
            SystemValue = value.SystemValue;
            IsModified = true;
        }

        public UserAccelerationMeasurement(AccelerationMeasurement value)
        {
            _msmt = new AccelerationMeasurement(value);
        }

        /// <summary>
        /// Returns a new AccelerationMeasurement built from the inner one rather than the inner
        /// instance itself, so the caller gets a separate object.
        /// </summary>
        public AccelerationMeasurement AccelerationMeasurement()
        {
            return new AccelerationMeasurement(_msmt);
        }

        public decimal Value
        {
            get
            {
                return ConvertSystemToUser(_msmt.Value);
            }
            set
            {
                // The input is converted to system units and compared with the stored value at 20
                // decimals. If the two are equal, both the value and IsModified stay untouched.
                if (Math.Round(_msmt.Value, 20) != Math.Round(ConvertUserToSystem(value), 20))
                {
                    _msmt.Value = ConvertUserToSystem(value);
                    IsModified = true;
                }
            }
        }

        public decimal SystemValue
        {
            get
            {
                return _msmt.Value;
            }
            set
            {
                // Precision grows with DecimalPlaces, but Math.Round accepts at most 28.
                // DecimalPlaces 2 gives 20, 3 gives 28 rather than 30, and 0 gives 0, so only
                // whole-number changes count.
                int places = Math.Min(this.DecimalPlaces * 10, 28);
                if (Math.Round(_msmt.Value, places) != Math.Round(value, places))
                {
                    _msmt.Value = value;
                    IsModified = true;
                }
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
            return _msmt.ToAbbrevString(UserUnits.Instance.AccelerationUnit);
        }

        public AccelerationMeasurement.AccelerationUnit SystemDefaultUnit
        {
            get
            {
                return _msmt.SystemDefaultUnit;
            }
        }

        public override string ToString()
        {
            // Value is already in user units here and is formatted with the inner measurement's
            // decimal places.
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
            return String.Format("{0:" + fmtString + "}...{1:" + fmtString + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            try
            {
                // Max and Min are compared exactly in user units, and Value is compared after
                // rounding to DecimalPlaces. A cast failure yields false.
                return (((UserAccelerationMeasurement)obj).Max == Max &&
                        ((UserAccelerationMeasurement)obj).Min == Min &&
                        Math.Round(((UserAccelerationMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces));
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
            return AccelerationConversion.ConvertToMM(value, UserUnits.Instance.AccelerationUnit);
        }
        private static decimal ConvertSystemToUser(decimal value)
        {
            return AccelerationConversion.ConvertFromMM(value, UserUnits.Instance.AccelerationUnit);
        }

    }
}
