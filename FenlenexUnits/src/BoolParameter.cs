/*
 * Holds a boolean drive parameter that serializes as XML text and tracks whether it has changed
 * since the flag was last cleared.
 */
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    public class BoolParameter : IDriveParameter
    {
        public BoolParameter()
        {
            Value = false;
            // A new instance starts out flagged as modified.
            IsModified = true;
        }

        public BoolParameter(BoolParameter value)
        {
            Value = value.Value;
            IsModified = true;
        }

        #region Properties and FIelds

        private bool _Value;

        [XmlText]
        public bool Value
        {
            get { return _Value; }
            // Assigning the same value leaves IsModified unchanged; only a real change sets it.
            set { if (_Value != value) { _Value = value; IsModified = true; } }
        }

        [XmlIgnore]
        public bool IsModified { get; set; }
        #endregion Properties and FIelds

        public override string ToString()
        {
            return _Value.ToString();
        }
    }
}
