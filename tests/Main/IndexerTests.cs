using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACSCommLink;
using Fenlenex.ACSModel;
using Xunit;

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// Tools > Indexer Config: the indexer elements edited in their rows and sent to the stand-in
    /// drive.
    /// </summary>
    public class IndexerTests
    {
        /// <summary>Opens the window from the menu and waits for its rows (loaded a second later).</summary>
        private static ControlIndexerItem[] OpenIndexer(MainWindow w)
        {
            // Rows are sorted by TableNum because the panel's control order is not the table
            // order. Row i then holds element i + 1.
            w.Get<ToolStripMenuItem>("indexerConfigToolStripMenuItem").PerformClick();
            Form indexer = w.Get<Form>("_formIndexerConfig");
            w.Pump(1500);
            return indexer.Controls.Find("panelIndexerItems", true)[0].Controls.OfType<ControlIndexerItem>().OrderBy(i => i.theRecord.TableNum).ToArray();
        }

        [Fact]
        public void AnImportThatWrapsPastTheLastElementSkipsTheEntryPoints()
        {
            using (var w = new MainWindow())
            {
                Drive drive = ModeSetupTests.OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                foreach (IndexerSetupRecord r in drive.IndexerSetupRecordList.indexerSetupRecords)
                {
                    // Every element points at itself with position 0, so only the import changes
                    // the next indices checked below.
                    r.PositionPointer.Value = 0;
                    r.NextIndexerTableIndex.Value = r.TableNum;
                }
                // Row 13 is element 14, where the import starts.
                OpenIndexer(w)[13].TriggerSelect(null, EventArgs.Empty);
                // -1 marks the unused sequence slots.
                drive.MotionSequencer.SequenceList = new[] { 0, 1, 2, 3, 0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                Form indexer = w.Get<Form>("_formIndexerConfig");
                indexer.GetType().GetMethod("insertSequenceAtIndex", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(indexer, new object[] { 14, true });

                // elements 14, 15, 16, then 1 and, past the entry points 2..8, 9 and 10
                Assert.Equal(new long[] { 15, 16, 1, 9, 10, 10 }, new[] { 14, 15, 16, 1, 9, 10 }.Select(n => drive.IndexerSetupRecordList.indexerSetupRecords[n - 1].NextIndexerTableIndex.Value));
                indexer.Close();
                ModeSetupTests.Disconnect(w);
            }
        }

        private static ComboBox Combo(ControlIndexerItem item, string name)
        {
            return (ComboBox)item.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AnElementEditedInItsRowReachesTheDrive()
        {
            using (var w = new MainWindow())
            {
                ModeSetupTests.OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                ControlIndexerItem third = OpenIndexer(w)[2];
                // Row 2 is element 3. The next-item list is 1-based, so index 3 means element 4.
                Combo(third, "comboBoxPosIndex").SelectedIndex = 2;
                Combo(third, "comboBoxNextItemIdx").SelectedIndex = 3;

                Assert.Equal(2, ACSCommAPI.Instance.idxCIDX.Get(3).ResponseValueLong());
                Assert.Equal(4, ACSCommAPI.Instance.idxNIDX.Get(3).ResponseValueLong());
                w.Get<Form>("_formIndexerConfig").Close();
                ModeSetupTests.Disconnect(w);
            }
        }

        [Fact]
        public void AnElementPointingPastTheTablePointsAtElementOne()
        {
            using (var w = new MainWindow())
            {
                Drive drive = ModeSetupTests.OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                IndexerSetupRecord fifth = drive.IndexerSetupRecordList.indexerSetupRecords[4];
                // 40 points past the table; opening the window resets it to element 1 and sends
                // that to the drive.
                fifth.NextIndexerTableIndex.Value = 40;
                OpenIndexer(w);

                Assert.Equal(1, fifth.NextIndexerTableIndex.Value);
                Assert.Equal(1, ACSCommAPI.Instance.idxNIDX.Get(5).ResponseValueLong());
                w.Get<Form>("_formIndexerConfig").Close();
                ModeSetupTests.Disconnect(w);
            }
        }
    }
}
