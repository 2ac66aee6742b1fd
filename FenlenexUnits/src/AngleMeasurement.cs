using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Plain decimal wrapper for an angle parameter; Value is always taken to be in degrees.
    /// </summary>
    public class AngleMeasurement : IMeasurement, IDriveParameter
    {
        #region Definitions
        public enum AngleUnit { Degrees, Radians };

        // These values are the default user selected units
        public const AngleUnit systemDefaultUnit = AngleUnit.Degrees;
        #endregion Definitions

        /// <summary>
        /// Defaults give a range of 0 to 360 degrees shown with 3 decimals; IsModified starts true.
        /// </summary>
        public AngleMeasurement()
        {
            Min = 0;
            Max = 360.0M;
            Value = 0;
            DecimalPlaces = 3;

            IsModified = true;
        }

        /// <summary>
        /// Copies the range, value and precision, and marks the copy modified.
        /// </summary>
        public AngleMeasurement(AngleMeasurement value)
        {
            Min = value.Min;
            Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;

            IsModified = true;
        }

        #region Properties and Fields
        private decimal _Value;

        /// <summary>
        /// The value to store
        /// this value will Get or Set on the global user defined units
        /// However, when serialized, these numbers will serialize to the implicit default units
        /// For this class, the default units are Degrees
        /// </summary>
        [XmlText]
        public decimal Value
        {
            get { return _Value; }
            // Any assignment marks the measurement modified, even when the value is unchanged.
            set { _Value = value; IsModified = true; }
        }

        /// <summary>
        /// The presumed default units for this class
        /// </summary>
        [XmlAttribute("Units")]
        public AngleUnit SystemDefaultUnit
        {
            // Always reports Degrees, so the serialized Units attribute is fixed.
            get { return AngleUnit.Degrees; }
        }

        [XmlIgnore]
        public decimal Min { get; set; }

        [XmlIgnore]
        public decimal Max { get; set; }

        [XmlIgnore]
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Determines if a value has been set on this measurement
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; set; }
        #endregion Properties and Fields

        /// <summary>
        /// Returns a "short" abbreviation that could be displayed in a user interface, such as next to the value
        /// The units are in the currently saved user setting
        /// </summary>
        /// <returns></returns>
        public string UnitsAbbreviation()
        {
            // Always gives "Deg", because SystemDefaultUnit is fixed.
            return ToAbbrevString(this.SystemDefaultUnit);
        }

        /// <summary>
        /// Overrides the base ToString so that it displays only the value rounded to the specified
        /// number of decimal places
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For {0:F0} then no formatting is applied
            return String.Format("{0:F" + DecimalPlaces + "}", Value);
        }

        /// <summary>
        /// Returns a range string of min..max, also rounded to the DesiredDecimalPlaces precision
        /// </summary>
        /// <returns></returns>
        public string RangeToString()
        {
            // With 3 places the default range reads "0.000...360.000".
            string s = string.Format("F{0}", DecimalPlaces);
            return String.Format("{0:" + s + "}...{1:" + s + "}", Min, Max);
        }

        /// <summary>
        /// Overrides the System.Object.Equals
        /// Two AngleMeasurements are equal if the their Max,Min,Value, are{0}equal
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A wrong type makes the cast throw, and the catch turns that into false. Only Value
            // is rounded, to this instance's DecimalPlaces.
            try
            {
                return ((((AngleMeasurement)obj).Max == Max) &&
                    (((AngleMeasurement)obj).Min == Min) &&
                    (Math.Round(((AngleMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch { return false; }
        }

        /// <summary>
        /// Return the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            // Precedence makes this (Value*Max) ^ (Min+1). Values equal after rounding can hash
            // differently.
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }

        /// <summary>
        /// Default implementation calls to the ToAbbrevString
        /// Derived classes can override this to provide their own output
        /// </summary>
        /// <returns></returns>
        public virtual string ToString(AngleUnit val)
        {
            return ToAbbrevString(val);
        }

        /// <summary>
        /// Provide a "short" appreviation that could be displayed in a UI, such as next to the value
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual string ToAbbrevString(AngleUnit val)
        {
            switch (val)
            {
                case AngleUnit.Degrees: return "Deg";
                case AngleUnit.Radians: return "Rad";
            }
            // Reached only for an AngleUnit value outside the named members.
            return "???";
        }
    }
}
