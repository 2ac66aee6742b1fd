using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// Plain decimal wrapper for an analog-input parameter; Value is always taken to be in raw
    /// counts.
    /// </summary>
    public class AdcMeasurement : IMeasurement, IDriveParameter
    {
        #region Definitions
        public enum AdcUnit { Counts, Voltage };

        // These values are the default user selected units
        public const AdcUnit systemDefaultUnit = AdcUnit.Counts;

        #endregion Definitions

        /// <summary>
        /// Defaults span 0 to 65535 counts shown with no decimals; IsModified starts true.
        /// </summary>
        public AdcMeasurement()
        {
            Min = 0;
            Max = 65535.0M;
            Value = 0;
            DecimalPlaces = 0;

            IsModified = true;

        }

        /// <summary>
        /// Copies the range, value and precision, and marks the copy modified.
        /// </summary>
        public AdcMeasurement(AdcMeasurement value)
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
        /// For this class, the default units are Counts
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
        public AdcUnit SystemDefaultUnit
        {
            // Always reports Counts, so the serialized Units attribute is fixed.
            get { return AdcUnit.Counts; }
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
            // Always gives "counts", because SystemDefaultUnit is fixed.
            return ToAbbrevString(this.SystemDefaultUnit);
        }


        /// <summary>
        /// Provide a "short" appreviation that could be displayed in a UI, such as next to the value
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual string ToAbbrevString(AdcUnit val)
        {
            switch (val)
            {
                case AdcUnit.Counts: return "counts";
                case AdcUnit.Voltage: return "volts";
            }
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
            // With 0 places the default range reads "0...65535".
            string s = string.Format("F{0}", DecimalPlaces);
            return String.Format("{0:" + s + "}...{1:" + s + "}", Min, Max);
        }

        /// <summary>
        /// Overrides the System.Object.Equals
        /// Two AdcMeasurements are equal if the their Max,Min,Value, are{0}equal
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A wrong type makes the cast throw, and the catch turns that into false. Only Value
            // is rounded, to this instance's DecimalPlaces.
            try
            {
                return ((((AdcMeasurement)obj).Max == Max) &&
                    (((AdcMeasurement)obj).Min == Min) &&
                    (Math.Round(((AdcMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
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

    }
}
