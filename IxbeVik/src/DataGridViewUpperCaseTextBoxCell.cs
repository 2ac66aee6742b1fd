using System;
using System.Windows.Forms;

namespace IxbeVik {
    public class DataGridViewUpperCaseTextBoxCell : DataGridViewTextBoxCell {
        public DataGridViewUpperCaseTextBoxCell()
            : base() {
        }

        /// <summary>
        /// Editing a cell hosts the upper-case editing control.
        /// </summary>
        public override Type EditType {
            get {
                return typeof(DataGridViewUpperCaseTextBoxEditingControl);
            }
        }

        /// <summary>
        /// Mono's text box cell hosts its own editing control instead of EditType's, so the casing
        /// is set on whichever control edits the cell.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((TextBox)DataGridView.EditingControl).CharacterCasing = CharacterCasing.Upper;
        }
    }
}
