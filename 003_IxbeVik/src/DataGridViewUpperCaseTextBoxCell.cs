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
    }
}
