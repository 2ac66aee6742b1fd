/*
 * Holds up to 16 indexer setup records and forwards send and read requests to each record in list
 * order. Initialize replaces the list with tables numbered 1 to 16 and zeroed values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenlenex.ACSModel;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    [System.Serializable]
    public class IndexerSetupRecordList
    {
        public const int maxNumberOfIndexerSetupRecords = 16;
        /// <summary>
        /// Records are serialized inside an XML element named ModeSetupRecord.
        /// </summary>
        [XmlArray("ModeSetupRecord")]
        public List<IndexerSetupRecord> indexerSetupRecords = new List<IndexerSetupRecord>(maxNumberOfIndexerSetupRecords);

        /// <summary>
        /// Constructor
        /// </summary>
        public IndexerSetupRecordList()
        {
            // Only the capacity is set; the list stays empty until Initialize fills it.
            indexerSetupRecords = new List<IndexerSetupRecord>(maxNumberOfIndexerSetupRecords);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">From another instance</param>
        public IndexerSetupRecordList(IndexerSetupRecordList value)
        {
            // The new list holds the same record objects as the source, so changing a record
            // through one list changes it in the other.
            indexerSetupRecords = new List<IndexerSetupRecord>(value.indexerSetupRecords);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
            indexerSetupRecords = new List<IndexerSetupRecord>(maxNumberOfIndexerSetupRecords);
            // Table numbers run from 1 to 16, and each table starts with a zero position pointer,
            // next index and minimum cycle count.
            for (int i = 1; i <= maxNumberOfIndexerSetupRecords; i++)
            {
                indexerSetupRecords.Add(new IndexerSetupRecord(i, new LongParameter { Value = 0 }, new LongParameter { Value = 0 }, new LongParameter { Value = 0 }));
            }
        }

        /// <summary>
        /// Send all properties of this class to the drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            foreach (IndexerSetupRecord i in indexerSetupRecords)
            {
                // A record's send rethrows any exception, so a failure stops this loop and later
                // records are not sent.
                i.SendSettingsToDrive();
            }
        }

        /// <summary>
        /// Read all properties of this class from the drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            foreach (IndexerSetupRecord i in indexerSetupRecords)
            {
                i.ReadSettingsFromDrive();
            }
        }
    }
}
