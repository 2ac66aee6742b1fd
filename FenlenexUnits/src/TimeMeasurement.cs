/*
 * Holds a duration kept in seconds, with its range, display precision and modified flag, and
 * converts between seconds and milliseconds, minutes and hours. Each write to Value sets
 * IsModified. Min, Max and DecimalPlaces are excluded from XML, so a deserialized object has the
 * constructor defaults of 0, 1000 and 3 for them. TimeConversion is static, uses seconds as its
 * base, and has no exception handling, so a decimal overflow reaches the caller.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class TimeMeasurement : IMeasurement, IDriveParameter
    {
        public enum TimeUnit
        {
            msec,
            sec,
            min,
            hour,
        }
        /// <summary>
        /// Seconds is the stored unit for every instance.
        /// </summary>
        public const TimeUnit systemDefaultUnit = TimeUnit.sec;

        #region constructor(s)
        public TimeMeasurement()
        {
            Min = 0m;
            Max = 1000.0m;
            Value = 0.0m;
			DecimalPlaces = 3;
            IsModified = true;
        }
        /// <summary>
        /// The copy is flagged as modified even if the source was not.
        /// </summary>
        public TimeMeasurement(TimeMeasurement value)
        {
            Min = value.Min;
            Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }
        #endregion

        private decimal _Value;

        #region XmlSerializer-related members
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
        public TimeUnit SystemDefaultUnit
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

        /// <summary>
        /// This value indicates whether the value has been modified, i.e., whether
        /// it needs to be transmitted to a drive.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; set; }
        #endregion

        #region For formatted output...
        public string UnitsAbbreviation()
        {
            // Passes sec directly rather than SystemDefaultUnit, so this returns "sec" whatever
            // systemDefaultUnit is set to.
            return ToAbbrevString(TimeUnit.sec);
        }

        public virtual string ToAbbrevString(TimeUnit val)
        {
            string s;
            switch (val)
            {
                case TimeUnit.msec: s = "msec"; break;
                case TimeUnit.sec: s = "sec"; break;
                case TimeUnit.min: s = "min"; break;
                // Hours are displayed as "hr" rather than the enum name.
                case TimeUnit.hour: s = "hr"; break;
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
                // Value is compared after rounding to this object's DecimalPlaces, using decimal's
                // default midpoint-to-even rule; for example, 2.0004 s and 2.0 s are equal at 3
                // places.
                return ((((TimeMeasurement)obj).Max == Max) &&
                        (((TimeMeasurement)obj).Min == Min) &&
                        (Math.Round(((TimeMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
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

    public class TimeConversion
    {
        public static decimal ConvertFromSec(decimal value, TimeMeasurement.TimeUnit unit)
        {
            decimal retVal = value;

            switch (unit)
            {
                // Dividing by 0.001 multiplies by 1000, so 2.5 s gives 2500 msec.
                case TimeMeasurement.TimeUnit.msec: retVal = value / secPerMSec; break;
                case TimeMeasurement.TimeUnit.sec: retVal = value; break;
                case TimeMeasurement.TimeUnit.min: retVal = value / secPerMin; break;
                // For example, 7200 s gives 2 hours; a unit not listed here leaves the value
                // unchanged.
                case TimeMeasurement.TimeUnit.hour: retVal = value / secPerHr; break;
            }

            return retVal;
        }

        public static decimal ConvertToSec(decimal msmt, TimeMeasurement.TimeUnit unit)
        {
            decimal retVal = msmt;
            switch (unit)
            {
                // For example, 2500 msec × 0.001 gives 2.5 s.
                case TimeMeasurement.TimeUnit.msec: retVal = msmt * secPerMSec; break;
                case TimeMeasurement.TimeUnit.sec: retVal = msmt; break;
                // For example, 2 min gives 120 s; a very large input can overflow decimal and
                // throw OverflowException.
                case TimeMeasurement.TimeUnit.min: retVal = msmt * secPerMin; break;
                case TimeMeasurement.TimeUnit.hour: retVal = msmt * secPerHr; break;
            }

            return retVal;
        }

        /// <summary>
        /// The int 1 is promoted to decimal before the division, so this is exactly 0.001.
        /// </summary>
        private static readonly decimal secPerMSec = 1/1000m;
        private static readonly decimal secPerMin = 60m;
        private static readonly decimal secPerHr = 3600m;
    }
}
