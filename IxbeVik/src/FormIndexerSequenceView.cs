using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// The indexer sequence that starts at element StartIndex, followed from element to element
    /// (NextIndexerTableIndex) until it comes back round; the element the drive runs is
    /// highlighted.
    /// </summary>
    public class FormIndexerSequenceView : Form
    {
        private readonly ListBox listBoxSequence = new ListBox();
        private readonly List<int> _tableNumbers = new List<int>();
        private int _startIndex = 1;

        public FormIndexerSequenceView()
        {
            listBoxSequence.Dock = DockStyle.Fill;
            Controls.Add(listBoxSequence);
            ClientSize = new Size(320, 300);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Text = "Indexer Sequence";
            VisibleChanged += (sender, e) => { if (Visible) ShowSequence(); };
        }

        /// <summary>
        /// The element (1-based table number) the sequence starts at.
        /// </summary>
        public int StartIndex
        {
            get { return _startIndex; }
            set
            {
                _startIndex = value;
                ShowSequence();
            }
        }

        /// <summary>
        /// Highlights the element with the given table number, if it is in the sequence shown.
        /// </summary>
        public void HighlightIndex(int index)
        {
            listBoxSequence.SelectedIndex = _tableNumbers.IndexOf(index);
        }

        private void ShowSequence()
        {
            List<IndexerSetupRecord> records = DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords;
            listBoxSequence.Items.Clear();
            _tableNumbers.Clear();
            int tableNumber = _startIndex;
            while (tableNumber >= 1 && tableNumber <= records.Count && !_tableNumbers.Contains(tableNumber))
            {
                IndexerSetupRecord record = records[tableNumber - 1];
                _tableNumbers.Add(tableNumber);
                listBoxSequence.Items.Add(string.Format("Element {0}: move {1}, {2} ms, then element {3}",
                    tableNumber, record.PositionPointer.Value, record.MinimumCycles.Value, record.NextIndexerTableIndex.Value));
                tableNumber = (int)record.NextIndexerTableIndex.Value;
            }
        }
    }
}
