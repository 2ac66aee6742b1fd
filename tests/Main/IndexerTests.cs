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
            w.Get<ToolStripMenuItem>("indexerConfigToolStripMenuItem").PerformClick();
            Form indexer = w.Get<Form>("_formIndexerConfig");
            w.Pump(1500);
            // Sorting by TableNum makes the array index one less than the element number: rows[2]
            // is element 3 and rows[13] is element 14.
            return indexer.Controls.Find("panelIndexerItems", true)[0].Controls.OfType<ControlIndexerItem>().OrderBy(i => i.theRecord.TableNum).ToArray();
        }

        [Fact]
        public void AnImportThatWrapsPastTheLastElementSkipsTheEntryPoints()
        {
            using (var w = new MainWindow())
            {
                Drive drive = ModeSetupTests.OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                ControlIndexerItem[] rows = OpenIndexer(w);
                // Selects element 14's row, where the import below starts.
                rows[13].TriggerSelect(null, EventArgs.Empty);
                // Six steps, with -1 for the rest, so the import needs a chain of six elements, as
                // the expected chains below have.
                drive.MotionSequencer.SequenceList = new[] { 0, 1, 2, 3, 0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                Form indexer = w.Get<Form>("_formIndexerConfig");
                // elements 14, 15, 16, then, past the entry points 1..8, 9, 10 and 11; with 15
                // taken, 14, 16, then 9 to 12
                foreach (int taken in new[] { 0, 15 })
                {
                    foreach (IndexerSetupRecord r in drive.IndexerSetupRecordList.indexerSetupRecords)
                    {
                        // Every element starts out pointing at itself. Only the element numbered
                        // taken gets a non-zero position pointer; on the first pass taken is 0,
                        // which the expected chain treats as none taken.
                        r.PositionPointer.Value = r.TableNum == taken ? 5 : 0;
                        r.NextIndexerTableIndex.Value = r.TableNum;
                    }
                    indexer.GetType().GetMethod("insertSequenceAtIndex", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(indexer, new object[] { 14, true });
                    int[] chain = taken == 0 ? new[] { 14, 15, 16, 9, 10, 11 } : new[] { 14, 16, 9, 10, 11, 12 };
                    // Each element in the chain must point at the next one, and the last at
                    // itself. With nothing taken: 14→15, 15→16, 16→9, 9→10, 10→11, 11→11.
                    Assert.Equal(chain.Skip(1).Concat(chain.Skip(5)).Select(n => (long)n), chain.Select(n => drive.IndexerSetupRecordList.indexerSetupRecords[n - 1].NextIndexerTableIndex.Value));
                    // The entry points, elements 1 to 8, must stay unused by the import.
                    Assert.Equal(new long[8], drive.IndexerSetupRecordList.indexerSetupRecords.Take(8).Select(r => r.PositionPointer.Value));
                }

                // the reload after the import disposes the rows it replaces
                w.Pump(1500);
                // Checks the rows fetched before the import, which the reload replaced.
                Assert.True(rows.All(row => row.IsDisposed));
                indexer.Close();
                ModeSetupTests.Disconnect(w);
            }
        }

        private static ComboBox Combo(ControlIndexerItem item, string name)
        {
            // Searches the row's nested controls and takes the first control with that name.
            return (ComboBox)item.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AnElementEditedInItsRowReachesTheDrive()
        {
            using (var w = new MainWindow())
            {
                ModeSetupTests.OpenModeSetup(w, ACSCommAPI.MoveType.Absolute);
                ControlIndexerItem third = OpenIndexer(w)[2];
                // The position combo's index is sent as is, so index 2 reads back as CIDX 2 for
                // element 3.
                Combo(third, "comboBoxPosIndex").SelectedIndex = 2;
                // The next-item combo lists element numbers from 1, so index 3 reads back as NIDX
                // 4.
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
                // Element 40 lies past the end of the table; opening the window must correct it.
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
