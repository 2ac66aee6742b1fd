/*
 * Holds the Modbus ID and baud rate for the drive's RS485 port, and sends them to or reads them
 * from the drive. Any exception during either operation is caught. A failed read falls back to ID
 * 1 and 19200 baud.
 */
namespace Fenlenex.Model1
{
    using ACSCommLink;
    using System;
    using Fenlenex.Units;

    public class RS485Settings : DriveIO
    {
        public const long defaultModbusID = 1L;
        public const long defaultModbusBaudrate = 19200L;

        /// <summary>
        /// Static, so the value is shared by all instances.
        /// </summary>
        public static ACSCommAPI.HWSTATType HWStatus { get; set; }

        /// <summary>
        /// Always returns true, so both methods below always try to talk to the drive.
        /// </summary>
        public bool isAvailable()
        {
            return true;
        }

        public LongParameter ModbusID { get; set; }

        public LongParameter ModbusBaud { get; set; }

        public RS485Settings()
        {
            this.ModbusID = new LongParameter();
            this.ModbusBaud = new LongParameter();
        }

        /// <summary>
        /// An exception from either write is caught and ignored. If the ID write throws, the baud
        /// rate is not sent.
        /// </summary>
        public void SendSettingsToDrive()
        {
            if (this.isAvailable())
            {
                try
                {
                    base.SendDriveValue(ACSCommAPI.Instance.MODBUSID, this.ModbusID);
                    base.SendDriveValue(ACSCommAPI.Instance.BAUDRATE, this.ModbusBaud);
                }
                catch (Exception exception)
                {
                }
            }
        }

        public void ReadSettingsFromDrive()
        {
            if (this.isAvailable())
            {
                try
                {
                    base.ReadDriveValue(this.ModbusID, ACSCommAPI.Instance.MODBUSID);
                    base.ReadDriveValue(this.ModbusBaud, ACSCommAPI.Instance.BAUDRATE);
                }
                catch (Exception exception)
                {
                    // Both values are reset even if the ID was read before the baud read failed.
                    // 0x4b00 is 19200, the same as defaultModbusBaudrate, and 1 matches
                    // defaultModbusID.
                    this.ModbusID.Value = 1L;
                    this.ModbusBaud.Value = 0x4b00L;
                }
            }
        }
    }
}
