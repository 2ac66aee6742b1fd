/*
 * Holds a single long as a device parameter that is written to XML as plain element text and
 * tracks whether it has changed. Construction always marks it modified; later assignments mark it
 * modified only when the new value differs from the stored one.
 */
using System;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class LongParameter : IDriveParameter
    {
        public LongParameter()
        {
            Value = 0;
            IsModified = true;
        }
        public LongParameter(LongParameter value)
        {
            Value = value.Value;
            IsModified = true;
        }

        long _Value;
        [XmlText]
        public long Value
        {
            get
            {
                return _Value;
            }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    IsModified = true;
                }
            }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get;
            set;
        }
        public override string ToString()
        {
            return String.Format("{0}", Value);
        }
    }
}
