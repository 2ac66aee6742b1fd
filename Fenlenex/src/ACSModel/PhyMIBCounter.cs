/*
 * Holds one statistics counter: name, offset, page number and description fixed at construction,
 * plus fields the reading code fills in: the latest raw Value, a running TotalValue, the reply
 * text and a validity flag that is false until setIsValid runs.
 */
namespace Fenlenex.ACSModel
{
    public class PhyMIBCounter
    {
        private ushort _offset;
        private int _manualPageNumber;
        private bool _isValid;

        public PhyMIBCounter(string name, ushort offset, int manualPageNumber, string description)
        {
            this.Name = name;
            this._offset = offset;
            // Offset 0x20 gives "MIB Counter 32 (0x20)": the same offset in decimal, then in hex.
            this.OffsetString = string.Format("MIB Counter {0} (0x{0:x})", this._offset);
            this.Value = 0;
            this._manualPageNumber = manualPageNumber;
            this.Description = description;
        }

        public string ManualPageNumber()
        {
            return this._manualPageNumber.ToString();
        }

        public ushort Offset()
        {
            return this._offset;
        }

        public bool isValid()
        {
            return this._isValid;
        }

        public void setIsValid(bool newValue)
        {
            this._isValid = newValue;
        }

        public string Description { get; set; }

        public string Name { get; set; }

        public string OffsetString { get; set; }

        public string Response { get; set; }

        public ulong TotalValue { get; set; }

        public uint Value { get; set; }
    }
}
