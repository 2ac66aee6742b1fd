/*
 * Grid text box editing control that turns typed letters into upper case, set once in its
 * constructor.
 */
using System.Windows.Forms;

namespace IxbeVik {
    public class DataGridViewUpperCaseTextBoxEditingControl : DataGridViewTextBoxEditingControl {
        public DataGridViewUpperCaseTextBoxEditingControl()
            : base() {
            CharacterCasing = CharacterCasing.Upper;
        }
    }
}
