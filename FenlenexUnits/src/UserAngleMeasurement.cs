/*
 * Shows an angle in the unit named by the shared UserUnits.Instance.AngleUnit, while the number
 * itself is stored in an inner AngleMeasurement in the system unit. Each read of Value, Min and
 * Max converts the stored number with AngleConversion.ConvertFromDegrees, and each write converts
 * back with ConvertToDegrees. Changing the user unit therefore changes what these return without
 * touching the stored numbers. SystemValue, DecimalPlaces and IsModified pass straight through to
 * the inner object. Min, Max and DecimalPlaces are XML attributes, written in the user unit.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Fenlenex.Units
{
    [TypeConverter(typeof(UserAngularMeasurementConverter))]
    public class UserAngleMeasurement: IMeasurement, IDriveParameter
    {
        /// <summary>
        /// The only field, so every property reflects this inner object.
        /// </summary>
        private readonly AngleMeasurement _msmt; 

        public UserAngleMeasurement()
        {
            _msmt = new AngleMeasurement();
        }
        
        /// <summary>
        /// Each of Value, Min and Max is read from the source in the current user unit and
        /// converted back into the system unit.
        /// </summary>
        public UserAngleMeasurement(UserAngleMeasurement value)
        {
            _msmt = new AngleMeasurement();
            Value = value.Value;
            Min = value.Min;
            Max = value.Max;
            DecimalPlaces = value.DecimalPlaces;
            IsModified = true;
        }
        /// <summary>
        /// _msmt is a new AngleMeasurement built from value, so this object and value are separate
        /// instances.
        /// </summary>
        public UserAngleMeasurement(AngleMeasurement value)
        {
            _msmt = new AngleMeasurement(value);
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

        public decimal SystemValue
        {
            // No conversion: the given number is stored as it is, in the system unit.
            set { _msmt.Value = value; }
            get { return _msmt.Value; }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get { return _msmt.IsModified; }
            set { _msmt.IsModified = value; }
        }

        public string UnitsAbbreviation()
        { 
            return _msmt.ToAbbrevString(UserUnits.Instance.AngleUnit); 
        }

        public AngleMeasurement.AngleUnit SystemDefaultUnit
        {
            get
            {
                return _msmt.SystemDefaultUnit;             	
            }
        }

        public override string ToString()
        {
            // Formats Value in the user unit with the inner precision; ToStringExplicitUnits
            // appends the user unit's label after a space.
            return string.Format("{0:F" + _msmt.DecimalPlaces + "}", Value); 
        }

        public string ToStringExplicitUnits()
        {
            return string.Format("{0:F"+_msmt.DecimalPlaces+"} {1}", Value, UnitsAbbreviation());
        }


        public string RangeToString()
        {
            string format = string.Format("F{0}", DecimalPlaces);
            return string.Format("{0:" + format + "}...{1:" + format + "}", Min, Max);
        }

        public override bool Equals(object obj)
        {
            if(null == obj)
                return false;
            try
            {
                // Min, Max and Value are compared in the user unit, converted with the same
                // current unit on both sides.
                return (((UserAngleMeasurement)obj).Max == this.Max)
                    && (((UserAngleMeasurement)obj).Min == this.Min)
                    && decimal.Round(((UserAngleMeasurement)obj).Value, this.DecimalPlaces) == decimal.Round(this.Value, DecimalPlaces);
            }
            catch(System.Exception ex)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return (this.Value.GetHashCode() * this.Max.GetHashCode()) 
                ^ this.Min.GetHashCode() +1;
        }

        [XmlAttribute]
        public decimal Max
        {
            get { return ConvertSystemToUser(_msmt.Max); }
            set { _msmt.Max = ConvertUserToSystem(value); }
        }

        [XmlAttribute]
        public decimal Min
        {
            get { return ConvertSystemToUser(_msmt.Min); }
            set { _msmt.Min = ConvertUserToSystem(value); }
        }

        [XmlAttribute]
        public int DecimalPlaces
        {
            get { return _msmt.DecimalPlaces; }
            set { _msmt.DecimalPlaces = value; }
        }
        
        private static decimal ConvertUserToSystem(decimal value)
        {
            return AngleConversion.ConvertToDegrees(value, UserUnits.Instance.AngleUnit);
        }

        private static decimal ConvertSystemToUser(decimal value)
        {
            return AngleConversion.ConvertFromDegrees(value, UserUnits.Instance.AngleUnit);
        }
    }
}
