/*
 * Presents a velocity in whatever unit UserUnits.Instance.VelocityUnit currently names, while the
 * number itself is held in millimetres per second inside a private VelocityMeasurement. Value, Min
 * and Max convert through VelocityConversion on every read and write, so changing the user unit
 * changes what they report without any write. SystemValue, DecimalPlaces and IsModified pass
 * straight through to the inner object. The Value and SystemValue setters skip writes that match
 * the stored number to 20 places, so only a real change raises IsModified. The attached type
 * converter turns the measurement into plain number text and back.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    [System.ComponentModel.TypeConverter(typeof(UserVelocityMeasurementConverter))]   
    public class UserVelocityMeasurement : IMeasurement, IDriveParameter
    {
        /// <summary>
        /// Each constructor creates this inner object, and it is never replaced, so this instance
        /// has its own copy.
        /// </summary>
        private readonly VelocityMeasurement _msmt;

        #region constructor(s)
        public UserVelocityMeasurement()
        {
            // The inner defaults apply: 0 to 1000 mm/sec, 3 decimal places, and already flagged as
            // modified.
            _msmt = new VelocityMeasurement();
        }
        public UserVelocityMeasurement(UserVelocityMeasurement value)
        {
            _msmt = new VelocityMeasurement();
            // Min and Max go through the user-unit getters and setters, so they are converted to
            // the current user unit and back. The value itself is copied as the raw mm/sec number.
            Min = value.Min;
            Max = value.Max;
            DecimalPlaces = value.DecimalPlaces;
            SystemValue = value.SystemValue;
            IsModified = true;
        }
        public UserVelocityMeasurement(VelocityMeasurement value)
        {
            // Copies the argument, so later changes to it do not reach this object; its Min, Max
            // and Value are taken as mm/sec.
            _msmt = new VelocityMeasurement(value);
            IsModified = true;
        }

        public VelocityMeasurement VelocityMeasurement()
        {
            // Returns a copy in mm/sec, so edits to the result leave this object unchanged.
            return new VelocityMeasurement(_msmt);            
        }

        #endregion

        /// <summary>
        /// Value in user-specified unit when being read from an XmlSerialized document
        /// </summary>
        public decimal Value
        {
            get
            {                
                return ConvertSystemToUser(_msmt.Value);
            }
            set
            {
                // With inches per second as the user unit, setting 2 stores 2 × 25.4 = 50.8
                // mm/sec, and reading divides back to 2. If the values are equal after rounding to
                // 20 places, the inner value and IsModified are left untouched.
                if (Math.Round(_msmt.Value, 20) != Math.Round(ConvertUserToSystem(value), 20) )
                {
                    _msmt.Value = ConvertUserToSystem(value);
                    IsModified = true;
                }          
            }
        }

        /// <summary>
        /// Value in system-native unit, for transmission to the Drive, controller, etc.
        /// </summary>
        public decimal SystemValue
        {
            get
            {                
                return _msmt.Value;
            }
            set
            {
                // Takes mm/sec directly and applies the same 20-place no-change test as Value.
                if (Math.Round(_msmt.Value, 20) != Math.Round(value, 20))
                {
                    _msmt.Value = value;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// This value indicates whether the value has been modified, i.e., whether
        /// it needs to be transmitted to a drive.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return _msmt.IsModified; }
            set { _msmt.IsModified = value; }
        }

        #region For formatted output...

        public string UnitsAbbreviation()
        {
            // The abbreviation follows the current user unit, such as "in/sec", rather than the
            // inner mm/sec unit.
            return _msmt.ToAbbrevString(UserUnits.Instance.VelocityUnit);
        }
        
        public override string ToString()
        {
            return string.Format("{0:F" + _msmt.DecimalPlaces + "}", Value);            
        }

        public string ToStringExplicitUnits()
        {
            // For example, 2.5 in/sec at 3 places gives "2.500 in/sec".
            return string.Format("{0:F" + _msmt.DecimalPlaces + "} {1}", Value, UnitsAbbreviation());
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
                // Min and Max are compared after conversion to the current user unit, and Value
                // after rounding to DecimalPlaces; an argument of another type gives false.
                return ((((UserVelocityMeasurement)obj).Max == Max) &&
                        (((UserVelocityMeasurement)obj).Min == Min) &&
                        (Math.Round(((UserVelocityMeasurement)obj).Value, DecimalPlaces) == Math.Round(Value, DecimalPlaces)));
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

        public VelocityMeasurement.VelocityUnit SystemDefaultUnit
        {
            // Reports the inner unit, mm/sec, not the user unit that Value is shown in.
            get { return _msmt.SystemDefaultUnit; }
        }

        /// <summary>
        /// Max value in user-specified unit when being read from an XmlSerialized document
        /// </summary>
        [XmlAttribute]
        public decimal Max
        {            
            get 
            {               
                return ConvertSystemToUser(_msmt.Max);
            }
            set 
            {
                // The limit is stored converted to mm/sec, so an XML attribute is read in the user
                // unit that is active during deserialization.
                _msmt.Max = ConvertUserToSystem(value);
            }
        }

        /// <summary>
        /// Min value in user-specified unit when being read from an XmlSerialized document
        /// </summary>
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
            get { return _msmt.DecimalPlaces; }
            set { _msmt.DecimalPlaces = value; }
        }

        private static decimal ConvertUserToSystem(decimal value)
        {
            // If the conversion throws, VelocityConversion returns 0.0001 mm/sec instead.
            return VelocityConversion.ConvertToMM(value, UserUnits.Instance.VelocityUnit);
        }

        private static decimal ConvertSystemToUser(decimal value)
        {
            return VelocityConversion.ConvertFromMM(value, UserUnits.Instance.VelocityUnit);
        }

    }

    public class UserVelocityMeasurementConverter: System.ComponentModel.TypeConverter
    {
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            UserVelocityMeasurement msmt = (UserVelocityMeasurement)value;
            // Formats only the number, in the user unit, using the thread's current culture rather
            // than the culture argument.
            return msmt.ToString();
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string txt = (string)value;
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(decimal));
            if (converter != null)
            {
                decimal dval;
                try
                {
                    // Text is parsed with the culture given by the caller.
                    dval = (decimal)converter.ConvertFrom(context, culture, txt);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("UserVelocityMeasurementConverter.ConvertFrom exception: {0}", e.Message));                    
                    // Text that cannot be parsed is passed on as an error.
                    throw;
                }

                // The result keeps the limits and precision of the current value when the context
                // gives it, and only Value comes from the text, taken in the current user unit.
                UserVelocityMeasurement current = null;
                if (context != null && context.PropertyDescriptor != null && context.Instance != null)
                {
                    current = context.PropertyDescriptor.GetValue(context.Instance) as UserVelocityMeasurement;
                }
                UserVelocityMeasurement msmt = (current != null) ? new UserVelocityMeasurement(current) : new UserVelocityMeasurement();
                msmt.Value = dval;
                msmt.IsModified = true;
                return msmt;
            }
            // Reached only if no converter is registered for decimal.
            return null;
        }
    }
}
