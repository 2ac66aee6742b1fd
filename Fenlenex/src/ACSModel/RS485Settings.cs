/*
 * Models the RS485 Modbus settings of a drive and holds a plain record of a hardware register.
 * RS485Settings keeps the Modbus ID and baud rate as two LongParameter objects created in its
 * constructor. SendSettingsToDrive writes them in ID-then-baud order through SendDriveValue.
 * ReadSettingsFromDrive reads them back through ReadDriveValue and falls back to constants on
 * failure. PhyRegister holds a register's name, address, value, response text, manual page number
 * and a validity flag that callers set separately.
 */
using System;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public class PhyRegister
    {
        private UInt16 _address;
        private int _manualPageNumber;
        /// <summary>
        /// False from construction until setIsValid is called.
        /// </summary>
        private bool _isValid;
        public string Name { get; set; }
        public PhyRegister(string name, UInt16 address, UInt16 value, int manualPageNumber)
        {
            this.Name = name;
            this._address = address;
            // Built once from the address in decimal and hex, e.g. address 26 gives "Register 26
            // (0x1a)". Because it is settable, later writes can make it disagree with Address().
            this.AddressString = string.Format("Register {0} (0x{0:x})", this._address);
            this.Value = value;
            this._manualPageNumber = manualPageNumber;
        }
        public UInt16 Address()
        {
            return this._address;
        }
        public string AddressString { get; set; } 
        public UInt16 Value { get; set; }
        public string Response { get; set; }
        public string ManualPageNumber()
        {
            return this._manualPageNumber.ToString();
        }
        public bool isValid()
        {
            return this._isValid;
        }
        public void setIsValid(bool newValue)
        {
            this._isValid = newValue;
        }


    };

    public class RS485Settings : DriveIO
    {
        /// <summary>
        /// Static, so one value is shared by every RS485Settings instance.
        /// </summary>
        public static ACSCommAPI.HWSTATType HWStatus { get; set; }
        public bool isAvailable()
        {
            // Always true, so the send and read branches below always run.
            return true;
        }

        public const long defaultModbusID = 1;
        public LongParameter ModbusID { get; set; }

        public const long defaultModbusBaudrate = 19200;
        public LongParameter ModbusBaud { get; set; }


        public RS485Settings()
        {            
            this.ModbusID = new LongParameter();
            this.ModbusBaud = new LongParameter();
        }
        public void SendSettingsToDrive()
        {
            if (isAvailable() == true)
            {
                // Exceptions from either send are passed on to the caller; if the ID send throws,
                // the baud rate is not sent.
                try
                {
                    SendDriveValue(ACSCommAPI.Instance.MODBUSID, this.ModbusID);
                    SendDriveValue(ACSCommAPI.Instance.BAUDRATE, this.ModbusBaud);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public void ReadSettingsFromDrive()
        {
            if (isAvailable() == true)
            {
                try
                {
                    // If either read throws, both values are reset, so an ID that was already read
                    // successfully is overwritten with 1 and the baud rate becomes 19200.
                    ReadDriveValue(this.ModbusID, ACSCommAPI.Instance.MODBUSID);
                    ReadDriveValue(this.ModbusBaud, ACSCommAPI.Instance.BAUDRATE);
                }
                catch (Exception)
                {
                    // use defaults
                    this.ModbusID.Value = (long)defaultModbusID;
                    this.ModbusBaud.Value = (long)defaultModbusBaudrate;
                }
            }

        }
    }
}
