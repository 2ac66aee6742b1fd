/*
 * Row types for two bindable lists: registers with a 16-bit address and value, and MIB counters
 * with a 16-bit offset, a 32-bit reading and a 64-bit total. Each type builds a display string
 * from its address or offset, keeps a manual page number, and holds a validity flag. The flag
 * starts false and is changed only through setIsValid. BindingList lets bound views follow rows as
 * they are added or removed.
 */
using System;
using System.ComponentModel;

namespace ACSModel
{
    public class PhyRegisterList : BindingList<PhyRegister>
    {
    }

    public class PhyRegister
    {
        public PhyRegister(string name, UInt16 address, UInt16 value, int manualPageNumber)
        {
            Name = name;
            _address = address;
            // The same number is shown in decimal and hex. For example, address 26 gives "Register
            // 26 (0x1a)".
            AddressString = String.Format("Register {0} (0x{0:x})", _address);
            Value = value;
            _manualPageNumber = manualPageNumber;
        }

        public String Name { get; set; }
        public UInt16 Address()
        {
            return (_address);
        }
        public String AddressString { get; set; }
        public UInt16 Value { get; set; }
        public String Response { get; set; }
        public String ManualPageNumber()
        {
            return (_manualPageNumber.ToString());
        }
        /// <summary>
        /// False from construction until setIsValid(true) is called.
        /// </summary>
        public bool isValid()
        {
            return (_isValid);
        }
        public void setIsValid(bool newValue)
        {
            _isValid = newValue;
        }

        private UInt16 _address;
        private int _manualPageNumber;
        private bool _isValid;
    }

    public class MIBCounterList : BindingList<PhyMIBCounter>
    {
    }

    public class PhyMIBCounter
    {
        public PhyMIBCounter(string name, UInt16 offset, int manualPageNumber, string description)
        {
            Name = name;
            _offset = offset;
            // Offset 16 gives "MIB Counter 16 (0x10)".
            OffsetString = String.Format("MIB Counter {0} (0x{0:x})", _offset);
            // Value starts at 0, and TotalValue is left at its default of 0.
            Value = 0;
            _manualPageNumber = manualPageNumber;
            Description = description;
        }

        public String Name { get; set; }
        public UInt16 Offset()
        {
            return (_offset);
        }
        public String OffsetString { get; set; }
        public UInt32 Value { get; set; }
        /// <summary>
        /// 64 bits wide, unlike the 32-bit Value, so a running total can grow past what one reading
        /// can hold.
        /// </summary>
        public UInt64 TotalValue { get; set; }
        public String Description { get; set; }
        public String Response { get; set; }
        public String ManualPageNumber()
        {
            return (_manualPageNumber.ToString());
        }
        public bool isValid()
        {
            return (_isValid);
        }
        public void setIsValid(bool newValue)
        {
            _isValid = newValue;
        }

        private UInt16 _offset;
        private int _manualPageNumber;
        private bool _isValid;
    }
}
