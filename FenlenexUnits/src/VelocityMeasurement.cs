/*
 * Holds a velocity in millimetres per second, with its range, display precision and modified flag,
 * and converts between mm/sec and other linear or rotary speeds. Min, Max and DecimalPlaces are
 * written as named XML attributes beside the value text, and the unit enum carries the text names
 * the serializer uses. VelocityConversion reads ActuatorTurnsPerInch from the UserUnits singleton
 * for rev and degree speeds, and UserVelocityMeasurement calls it for its user-unit views.
 * Converting to mm/sec returns 0.0001 if any step throws, while converting from mm/sec lets
 * exceptions through.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class VelocityMeasurement: IMeasurement, IDriveParameter
    {
        public enum VelocityUnit
        {
            [XmlEnum(Name = "mm/sec")]    
            mmPerSec,
            [XmlEnum(Name = "cm/sec")]    
            cmPerSec,
            [XmlEnum(Name = "m/sec")]    
            mPerSec,
            [XmlEnum(Name = "in/sec")]    
            inPerSec,
            [XmlEnum(Name = "ft/sec")]    
            ftPerSec,
            [XmlEnum(Name = "rev/sec")]
            revPerSec,
            [XmlEnum(Name = "deg/sec")]
            degreePerSec,
        }
        /// <summary>
        /// This is the stored unit, and both UnitsAbbreviation and SystemDefaultUnit read this
        /// constant.
        /// </summary>
        public const VelocityUnit systemDefaultUnit = VelocityUnit.mmPerSec;

        #region constructor(s)
        public VelocityMeasurement()
        {
            // The defaults allow 0 to 1000 mm/sec, so a negative speed starts below Min.
            Min = 0m;
            Max = 1000.0m;
            Value = 0.0m;
			DecimalPlaces = 3;
            IsModified = true;
        }

        /// <summary>
        /// Copies range, precision and value; the copy is flagged as modified whatever the source
        /// flag was.
        /// </summary>
        public VelocityMeasurement(VelocityMeasurement value)
        {
            Min = value.Min;
            Max = value.Max;
            Value = value.Value;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }
        #endregion

        private decimal _Value;

        // XML Serialization related members
        #region XML Serializer related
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
                // Raised on every write, including the writes from the constructors and writes of
                // an unchanged value.
                IsModified = true;
            }
        }
     
        [XmlAttribute("Units")]
        public VelocityUnit SystemDefaultUnit
        {
            get
            {
                return systemDefaultUnit;
            }
        }

        [XmlAttribute("Min")]
        public decimal Min { get; set; }

        [XmlAttribute("Max")]
        public decimal Max { get; set; }

        [XmlAttribute("DecimalPlaces")]
        public int DecimalPlaces { get; set; }
        
        /// <summary>
        /// This value indicates whether the value has been modified, i.e., whether it needs to be rewritten to a drive.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; set; }
        #endregion

        #region For formatted output...
        public string UnitsAbbreviation()
        {
            return ToAbbrevString(systemDefaultUnit);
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
                // Min and Max must match exactly, and Value is rounded to this object's
                // DecimalPlaces. A null argument, an argument of another type, or a DecimalPlaces
                // outside 0 to 28 gives false.
                return ((((VelocityMeasurement)obj).Max == Max) &&
                        (((VelocityMeasurement)obj).Min == Min) &&
                        (Math.Round(((VelocityMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Evaluates as (Value hash × Max hash) XOR (Min hash + 1), because * binds tightest
            // and ^ binds loosest.
            return Value.GetHashCode() * Max.GetHashCode() ^ Min.GetHashCode() + 1;
        }
        #endregion

        /// <summary>
        /// Virtual, so a subclass can change the text; a value outside the enum gives "???".
        /// </summary>
        public virtual string ToAbbrevString(VelocityUnit val)
        {
            string s;
            switch (val)
            {
                case VelocityUnit.mmPerSec: s = "mm/sec"; break; 
                case VelocityUnit.cmPerSec: s = "cm/sec"; break; 
                case VelocityUnit.mPerSec: s = "m/sec"; break; 
                case VelocityUnit.inPerSec: s = "in/sec"; break; 
                case VelocityUnit.ftPerSec: s = "ft/sec"; break; 
                case VelocityUnit.revPerSec: s = "rev/sec"; break;
                case VelocityUnit.degreePerSec: s = "deg/sec"; break;
                default: s = "???"; break;
            }
            return s;
        }
    }

    public class VelocityConversion
    {
        public static decimal ConvertFromMM(decimal value, VelocityMeasurement.VelocityUnit unit)
        {
            decimal retVal = value;

            switch (unit)
            {
                case VelocityMeasurement.VelocityUnit.mmPerSec: retVal = value; break;
                case VelocityMeasurement.VelocityUnit.cmPerSec: retVal = value / mmPerCM; break;
                case VelocityMeasurement.VelocityUnit.mPerSec: retVal = value / mmPerM; break;
                // For example, 50.8 mm/sec gives 2 in/sec.
                case VelocityMeasurement.VelocityUnit.inPerSec: retVal = value / mmPerInch; break;
                case VelocityMeasurement.VelocityUnit.ftPerSec: retVal = value / mmPerFoot; break;
                case VelocityMeasurement.VelocityUnit.revPerSec:
                    // At 5 turns per inch one rev is 5.08 mm, so 10.16 mm/sec converts to 2
                    // rev/sec.
                    decimal mmPerRev = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;                    
                    retVal = value / mmPerRev;                                        
                    break;
                case VelocityMeasurement.VelocityUnit.degreePerSec:
                    // One rev is 360 degrees, so at 5 turns per inch one degree is 25.4 / 1800 ≈
                    // 0.01411 mm, and 5.08 mm/sec is about 360 deg/sec.
                    decimal mmPerDegree = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0m);
                    retVal = value / mmPerDegree;
                    break;
            }

            return retVal;
        }

        public static decimal ConvertToMM(decimal msmt, VelocityMeasurement.VelocityUnit unit)
        {
            decimal retVal = msmt;
            // The whole switch is guarded, so an overflow or a zero turns setting falls through to
            // the catch.
            try
            {
                switch (unit)
                {
                    case VelocityMeasurement.VelocityUnit.mmPerSec: retVal = msmt; break;
                    case VelocityMeasurement.VelocityUnit.cmPerSec: retVal = msmt * mmPerCM; break;
                    case VelocityMeasurement.VelocityUnit.mPerSec: retVal = msmt * mmPerM; break;
                    case VelocityMeasurement.VelocityUnit.inPerSec: retVal = msmt * mmPerInch; break;
                    case VelocityMeasurement.VelocityUnit.ftPerSec: retVal = msmt * mmPerFoot; break;
                    case VelocityMeasurement.VelocityUnit.revPerSec:
                        decimal mmPerRev = mmPerInch / UserUnits.Instance.ActuatorTurnsPerInch;                        
                        // At 5 turns per inch, 2 rev/sec gives 10.16 mm/sec.
                        retVal = msmt * mmPerRev;
                        break;
                    case VelocityMeasurement.VelocityUnit.degreePerSec:
                        decimal mmPerDegree = mmPerInch / (UserUnits.Instance.ActuatorTurnsPerInch * 360.0m);
                        retVal = msmt * mmPerDegree;
                        break;
                }
            }
            catch
            {
                // A failed conversion yields this small positive speed rather than zero or an
                // exception.
                retVal = 0.0001m;
            }

            return retVal;
        }

        /// <summary>
        /// These are the same factors the distance conversions use, repeated here as separate
        /// fields.
        /// </summary>
        private static readonly decimal mmPerCM = 10m;
        private static readonly decimal mmPerM = 1000m;
        private static readonly decimal mmPerInch = 25.4m;
        private static readonly decimal mmPerFoot = 304.8m;
    }
}
