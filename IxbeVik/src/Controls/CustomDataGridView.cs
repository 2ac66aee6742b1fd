/*
 * Gives a DataGridView its own Left and Right arrow handling, moving the current cell one column
 * along its row, while other keys and messages go to the base preview.
 */
using System.Windows.Forms;

namespace IxbeVik.Controls
{
    public class CustomDataGridView : DataGridView
    {
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Only a key press (WM_KEYDOWN) with a current cell moves the selection; a typed ' or
            // % carries the same code as Right or Left.
            if (m.Msg != 0x100 || CurrentCell == null)
                return base.ProcessKeyPreview(ref m);
            // Builds key data from the message's virtual key plus held modifiers; KeyCode drops
            // the modifiers, so Shift+Right still lands in the Right case.
            KeyEventArgs e = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
            DataGridViewCell currentCell;
            switch (e.KeyCode)
            {
                case Keys.Right:
                    currentCell = this.CurrentCell;
                    currentCell.Selected = false;
                    try
                    {
                        // With five columns the last index is 4 and 4 < 4 fails, so Right there
                        // keeps the same cell current, now deselected.
                        if (currentCell.ColumnIndex < (ColumnCount - 1))
                            CurrentCell = Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex + 1];
                    }
                    catch { }
                    return false;
                case Keys.Left:
                    currentCell = this.CurrentCell;
                    currentCell.Selected = false;
                    if (currentCell.ColumnIndex > 0)
                        CurrentCell = Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex - 1];
                    return false;
                default:
                    return base.ProcessKeyPreview(ref m);
            }
        }
    }
}
