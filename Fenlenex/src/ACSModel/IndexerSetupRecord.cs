using System;
using System.Diagnostics;
using System.Xml.Serialization;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// A single indexer table entry holding the current index, next index and minimum and current
    /// cycle counts, addressed on the drive by TableNum.
    /// </summary>
    public class IndexerSetupRecord : DriveIO
    {
        private int _indexerTableIndexNumber;
        private LongParameter _positionPointer = new LongParameter { Value = 1};
        private LongParameter _nextIndexerTableIndex = new LongParameter { Value = 1 };
        private LongParameter _minCycles = new LongParameter { Value = 0 };
        private LongParameter _currentCycles = new LongParameter { Value = 0 };

        /// <summary>
        /// Table index
        /// </summary>
        public int TableNum
        {
            get { return _indexerTableIndexNumber; }
            set { _indexerTableIndexNumber = value; }
        }

        /// <summary>
        /// Position pointer
        /// </summary>
        public LongParameter PositionPointer
        {
            get { return _positionPointer; }
            set { _positionPointer = value; }
        }

        /// <summary>
        /// Next indexer table index
        /// </summary>
        public LongParameter NextIndexerTableIndex
        {
            get { return _nextIndexerTableIndex; }
            set { _nextIndexerTableIndex = value; }
        }

        /// <summary>
        /// Min cycles of the mode
        /// </summary>
        public LongParameter MinimumCycles
        {
            get { return _minCycles; }
            set { _minCycles = value; }
        }

        /// <summary>
        /// The current number of cycles since last move command
        /// </summary>
        public LongParameter CurrentCycles
        {
            // It has no setter; only ReadSettingsFromDrive updates it.
            get { return _currentCycles; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IndexerSetupRecord()
        {
            _indexerTableIndexNumber = 0;
            _positionPointer = new LongParameter { Value = 1 };
            _nextIndexerTableIndex = new LongParameter { Value = 1 };
            _minCycles = new LongParameter { Value = 0 };
            _currentCycles = new LongParameter { Value = 0 };
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableIndex">Index, 1 to 16</param>
        /// <param name="PositionPointer">Figure out between which two pretables is the current position and assign the index</param>
        /// <param name="NextTableIndex">Index of the loaded setup mode this setup mode should go to once these cycles are done</param>
        /// <param name="MinimumCycles">The minimum number of required cycles</param>
        public IndexerSetupRecord(int tableIndex, LongParameter PositionPointer, LongParameter NextTableIndex, LongParameter MinimumCycles)
        {
            _indexerTableIndexNumber = tableIndex;
            // The parameter values are copied into new LongParameter objects, so the caller's
            // objects are not shared.
            _positionPointer = new LongParameter { Value = PositionPointer.Value };
            _nextIndexerTableIndex = new LongParameter { Value = NextTableIndex.Value };
            _minCycles = new LongParameter { Value = MinimumCycles.Value };
            _currentCycles.Value = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="val">From and existing instance</param>
        public IndexerSetupRecord(IndexerSetupRecord val)
        {
            _indexerTableIndexNumber = val._indexerTableIndexNumber;
            _positionPointer = new LongParameter(val._positionPointer);
            _nextIndexerTableIndex = new LongParameter(val._nextIndexerTableIndex);
            _minCycles = new LongParameter(val._minCycles);
            // The cycle count is not copied and starts again at 0.
            _currentCycles.Value = 0;
        }

        /// <summary>
        /// Send all properties in this class to the drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            ACSCommAPI d = ACSCommAPI.Instance;

            try
            {
                // TableNum selects the drive row. An exception stops the remaining writes, is
                // traced, and is passed on to the caller.
                SendDriveValue(d.idxCIDX, TableNum, PositionPointer);
                SendDriveValue(d.idxNIDX, TableNum, NextIndexerTableIndex);
                SendDriveValue(d.idxMCYC, TableNum, MinimumCycles);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("exception: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Read all properties in this class from the drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ACSCommAPI d = ACSCommAPI.Instance;

            ReadDriveValue(PositionPointer, d.idxCIDX, TableNum);
            ReadDriveValue(NextIndexerTableIndex, d.idxNIDX, TableNum);
            ReadDriveValue(MinimumCycles, d.idxMCYC, TableNum);
            // CurrentCycles is read but never sent, because it is reported by the drive.
            ReadDriveValue(CurrentCycles, d.idxCCYC, TableNum);
        }

        /// <summary>
        /// Copy 
        /// </summary>
        /// <param name="instance">The object to copy from</param>
        /// <returns>The copied object</returns>
        public static IndexerSetupRecord Copy(IndexerSetupRecord instance)
        {
            // CurrentCycles is not copied; the copy keeps the default of 0.
            var irsCopy = new IndexerSetupRecord();
            irsCopy.MinimumCycles = new LongParameter(instance.MinimumCycles);
            irsCopy.NextIndexerTableIndex = new LongParameter(instance.NextIndexerTableIndex);
            irsCopy.PositionPointer = new LongParameter(instance.PositionPointer);
            irsCopy.TableNum = instance.TableNum;

            return irsCopy;
        }
    }
}
