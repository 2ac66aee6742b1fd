/*
 * Checks CustomDataGridView's key handling while a cell is being edited. Arrow keys move the
 * selection along the row, text typed in the upper-case column is stored upper-cased, and
 * characters that share arrow-key codes stay in the editor. Keys are fed by building window
 * messages and calling the control's protected WndProc by reflection, so they run at once, in
 * order, without a message loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxbeVik.Controls;
using Xunit;

namespace IxbeVik.Tests.Grid
{
    public class CustomDataGridViewTests
    {
        const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102;

        // A key message as the window system hands it to the control that has the focus.
        private static void Key(Control target, int msg, int wparam)
        {
            // Reading Handle creates the window if it does not exist yet.
            var m = Message.Create(target.Handle, msg, (IntPtr)wparam, IntPtr.Zero);
            target.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { m });
        }

        private static void Type(Control target, string text)
        {
            // Sends only WM_CHAR, with no WM_KEYDOWN, so each character arrives as typed text.
            foreach (char c in text) Key(target, WM_CHAR, c);
        }

        // A shown grid with an upper-case label column and two plain columns, editing row 0 at column.
        private static CustomDataGridView EditingGrid(Form form, int column)
        {
            var grid = new CustomDataGridView { Dock = DockStyle.Fill };
            grid.Columns.Add(new DataGridViewUpperCaseTextBoxColumn());
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Rows.Add();
            form.Controls.Add(grid);
            form.Show();
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.BeginEdit(true);
            return grid;
        }

        [Fact]
        public void LeftAndRightMoveTheSelectionAlongTheRow()
        {
            using (var form = new Form())
            {
                var grid = EditingGrid(form, 1);
                var row = grid.Rows[0];

                // Right is sent to the editing control rather than to the grid, as the window
                // system does while a cell is being edited.
                Key(grid.EditingControl, WM_KEYDOWN, (int)Keys.Right);
                Assert.Same(row.Cells[2], grid.CurrentCell);
                Assert.True(row.Cells[2].Selected);
                Assert.False(row.Cells[1].Selected);

                // A keystroke starts editing the new cell, and Left goes back from there.
                grid.BeginEdit(true);
                Key(grid.EditingControl, WM_KEYDOWN, (int)Keys.Left);
                Assert.Same(row.Cells[1], grid.CurrentCell);
                Assert.True(row.Cells[1].Selected);
            }
        }

        [Fact]
        public void UpperCaseColumnUpperCasesTypedText()
        {
            using (var form = new Form())
            {
                var grid = EditingGrid(form, 0);
                // Clears whatever BeginEdit put in the editor, so only the typed text remains.
                grid.EditingControl.Text = "";

                Type(grid.EditingControl, "axis1");
                grid.EndEdit();

                Assert.Equal("AXIS1", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void TypedQuoteAndPercentOrNoCurrentCellLeaveTheSelection()
        {
            using (var form = new Form())
            {
                var grid = EditingGrid(form, 1);

                // The character codes of ' and % are 0x27 and 0x25, the same numbers as Keys.Right
                // and Keys.Left, so these WM_CHAR messages must stay text and must not move the
                // selection.
                Type(grid.EditingControl, "'%");
                Assert.Equal("'%", grid.EditingControl.Text);
                Assert.False(grid.Rows[0].Cells[0].Selected || grid.Rows[0].Cells[2].Selected);

                grid.EndEdit();
                grid.CurrentCell = null;
                // With no current cell, a Right key sent to the grid's first scroll bar must not
                // throw; the test checks nothing beyond that.
                Key(grid.Controls.OfType<ScrollBar>().First(), WM_KEYDOWN, (int)Keys.Right);
            }
        }
    }
}
