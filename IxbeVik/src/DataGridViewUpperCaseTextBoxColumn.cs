/*
 * Grid column whose cell template is the upper-case text box cell, so its cells edit in upper
 * case.
 */
using System.Windows.Forms;

namespace IxbeVik {
    public class DataGridViewUpperCaseTextBoxColumn : DataGridViewTextBoxColumn {
         public DataGridViewUpperCaseTextBoxColumn() {
             CellTemplate = new DataGridViewUpperCaseTextBoxCell();
        }
    }
}
