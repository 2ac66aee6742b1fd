/*
 * Holds one trigger condition, made of a comparison type, a channel name and a threshold. It tests
 * a sample against that condition, either by plain decimal comparison or, when IsBinaryMask is
 * set, on a single bit of the value.
 */
using System;

namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeTrigger
    {
        public ScopeTrigger(ScopeTriggerType type, string inputName, decimal comparisonValue)
        {
            this._triggerType = type;
            this._inputName = inputName;
            this._comparisonValue = comparisonValue;
        }

        private ScopeTriggerType _triggerType;
        public ScopeTriggerType Type
        {
            get { return _triggerType; }
            set { _triggerType = value; }
        }

        private string _inputName = string.Empty;
        public string InputName
        {
            get { return _inputName; }
            set { _inputName = value; }
        }

        private Decimal _comparisonValue = Decimal.MinValue;

        /// <summary>
        /// When true, IsTriggered compares only bit BinaryMaskIndex of the value with
        /// ComparisonValue shifted to that bit.
        /// </summary>
        public bool IsBinaryMask = false;

        public int BinaryMaskIndex = 0;

        public Decimal ComparisonValue
        {
            get { return _comparisonValue; }
            set { _comparisonValue = value; }
        }
        //IF THE CURRENT STATUS OR VALUE EVALUATES TO TRUE THEN RETURN TRUE
        public bool IsTriggered(Decimal valueToCompare)
        {

            // Trigger types not listed return false in both branches.
            if (!IsBinaryMask)
            {
                switch (_triggerType)
                {
                    case ScopeTriggerType.EQUALTO: return (valueToCompare == _comparisonValue);
                    case ScopeTriggerType.GREATERTHAN: return (valueToCompare > _comparisonValue);
                    case ScopeTriggerType.GREATERTHAN_OREQUAL: return (valueToCompare >= _comparisonValue);
                    case ScopeTriggerType.LESSTHAN: return (valueToCompare < _comparisonValue);
                    case ScopeTriggerType.LESSTHAN_OREQUAL: return (valueToCompare <= _comparisonValue);
                    case ScopeTriggerType.NOTEQUALTO: return (valueToCompare != _comparisonValue);
                    default: return false;
                }
            }
            else
            {
                // Example: BinaryMaskIndex 3, ComparisonValue 1 and value 13 (binary 1101) give
                // mask 8, compVal 8 and result 13 & 8 = 8, so EQUALTO is true. Value 5 gives 0 and
                // matches ComparisonValue 0 instead. Convert.ToInt16 rounds, and it throws
                // OverflowException outside -32768 to 32767.
                int mask = (1 << BinaryMaskIndex);
                int compVal = (Convert.ToInt16(_comparisonValue) << BinaryMaskIndex);
                int comparisonResult = (Convert.ToInt16(valueToCompare) & mask);

                switch (_triggerType)
                {
                    case ScopeTriggerType.EQUALTO: return (comparisonResult == compVal);
                    case ScopeTriggerType.GREATERTHAN: return (comparisonResult > compVal);
                    case ScopeTriggerType.GREATERTHAN_OREQUAL: return (comparisonResult >= compVal);
                    case ScopeTriggerType.LESSTHAN: return (comparisonResult < compVal);
                    case ScopeTriggerType.LESSTHAN_OREQUAL: return (comparisonResult <= compVal);
                    case ScopeTriggerType.NOTEQUALTO: return (comparisonResult != compVal);
                    default: return false;
                }
            }

        }
    }
}
