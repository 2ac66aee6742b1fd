using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Plain decimal wrapper for an acceleration parameter; Value is always taken to be in
    /// mm/sec^2, and conversion to other units is left to AccelerationConversion.
    /// </summary>
    public class AccelerationMeasurement : IMeasurement, IDriveParameter
    {
        #region Definitions
        public enum AccelerationUnit
        {
            /// <summary>
            /// The XmlEnum names are the strings written into and read back from the Units
            /// attribute, so renaming one breaks loading of files saved with the old text.
            /// </summary>
            [XmlEnum(Name = "mm/sec^2")]
            mmPerSec2,
            [XmlEnum(Name = "cm/sec^2")]
            cmPerSec2,
            [XmlEnum(Name = "m/sec^2")]
            mPerSec2,
            [XmlEnum(Name = "in/sec^2")]
            inPerSec2,
            [XmlEnum(Name = "ft/sec^2")]
            ftPerSec2,
            [XmlEnum(Name = "rev/sec^2")]
            revPerSec2,
            [XmlEnum(Name = "deg/sec^2")]
            degreePerSec2
        };

        // These values are the default user selected units
        public const AccelerationUnit systemDefaultUnit = AccelerationUnit.mmPerSec2;
        #endregion Definitions

        /// <summary>
        /// Defaults give a range of 0 to 1000 shown with 2 decimals; IsModified starts true, so a
        /// fresh instance counts as set.
        /// </summary>
        public AccelerationMeasurement()
        {
            Min = 0;
            Max = 1000.0M;
            Value = 0.0M;
            DecimalPlaces = 2;

            IsModified = true;
        }

        /// <summary>
        /// Copies the range, value and precision but not IsModified, which is forced to true on the
        /// copy.
        /// </summary>
        public AccelerationMeasurement(AccelerationMeasurement value)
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
        /// For this class, the default units are mm/sec^2
        /// </summary>
        [XmlText]
        public decimal Value
        {
            get { return _Value; }
            // Any assignment marks the measurement modified, even when the new value equals the
            // old one.
            set { _Value = value; IsModified = true; }
        }

        /// <summary>
        /// The presumed default units for this class
        /// </summary>
        [XmlAttribute("Units")]
        public AccelerationUnit SystemDefaultUnit
        {
            // Always reports mm/sec^2 regardless of the user's unit choice, so the serialized
            // Units attribute never changes.
            get { return AccelerationUnit.mmPerSec2; }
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
            // Always gives the mm/sec^2 abbreviation, because SystemDefaultUnit is fixed.
            return ToAbbrevString(this.SystemDefaultUnit);
        }

        /// <summary>
        /// Default implementation calls to the ToAbbrevString
        /// Derived classes can override this to provide their own output
        /// </summary>
        /// <returns></returns>
        public virtual string ToString(AccelerationUnit val)
        {
            return ToAbbrevString(val);
        }

        /// <summary>
        /// Provide a "short" appreviation that could be displayed in a UI, such as next to the value
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual string ToAbbrevString(AccelerationUnit val)
        {
            switch (val)
            {
                case AccelerationUnit.mmPerSec2: return "mm/sec^2";
                case AccelerationUnit.cmPerSec2: return "cm/sec^2";
                case AccelerationUnit.mPerSec2: return "m/sec^2";
                case AccelerationUnit.inPerSec2: return "in/sec^2";
                case AccelerationUnit.ftPerSec2: return "ft/sec^2";
                case AccelerationUnit.revPerSec2: return "rev/sec^2";
                case AccelerationUnit.degreePerSec2: return "deg/sec^2";
            }
            // Reached only for an integer cast to AccelerationUnit that matches no named member.
            return "???";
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
            // Builds a format such as "F2", so Min 0 and Max 1000 with 2 places give
            // "0.00...1000.00".
            string s = string.Format("F{0}", DecimalPlaces);
            return String.Format("{0:" + s + "}...{1:" + s + "}", Min, Max);
        }

        /// <summary>
        /// Overrides the System.Object.Equals
        /// Two AccelerationMeasurements are equal if the their Max,Min,Value, are{0}equal
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument returns false before the cast is tried.
            if (obj == null)
                return false;

            // A wrong type makes the cast throw, and the catch turns that into false. Only Value
            // is rounded, using this instance's DecimalPlaces; Min and Max must match exactly.
            try
            {
                return ((((AccelerationMeasurement)obj).Max == Max) &&
                    (((AccelerationMeasurement)obj).Min == Min) &&
                    (Math.Round(((AccelerationMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch { return false; }
        }

        /// <summary>
        /// Return the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            // Operator precedence makes this (Value*Max) ^ (Min+1). Values equal after rounding
            // can still hash differently.
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }
    }

}
