/*
 * One fault line: a check box and an action list, with its own events for their changes. The
 * action list is filled from FaultSettings.FaultAction, and callers read and set it by index. The
 * layout gives the list up to half the width, and the check box takes the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// One fault row: a check box that enables the fault (its Text is the fault's name) and the
    /// action the drive takes on it, in FaultSettings.FaultAction order.
    /// </summary>
    public class ControlFaultConfig : UserControl
    {
        /// <summary>
        /// The handlers get this control as sender, not the inner check box or list, so one handler
        /// can serve many rows.
        /// </summary>
        public delegate void CheckChangedHandler(object sender, bool changedTo);
        public delegate void SelectedIndexChangedHandler(object sender, int newIndex);

        public event CheckChangedHandler CheckChanged;
        public event SelectedIndexChangedHandler SelectedIndexChanged;

        private readonly CheckBox checkBoxFault = new CheckBox();
        private readonly ComboBox comboBoxAction = new ComboBox();
        private readonly ToolTip toolTip = new ToolTip();

        public ControlFaultConfig()
        {
            comboBoxAction.DropDownStyle = ComboBoxStyle.DropDownList;
            // Enum.GetValues returns the values sorted by their numeric value. An index here is
            // therefore a position in that order, which equals the enum value only if the values
            // run from 0 without gaps.
            foreach (FaultSettings.FaultAction action in Enum.GetValues(typeof(FaultSettings.FaultAction)))
            {
                comboBoxAction.Items.Add(action.ToString());
            }
            // Also raised when CheckedState is set in code, but not when the value stays the same.
            checkBoxFault.CheckedChanged += (sender, e) => { if (CheckChanged != null) CheckChanged(this, checkBoxFault.Checked); };
            comboBoxAction.SelectedIndexChanged += (sender, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, comboBoxAction.SelectedIndex); };
            Controls.Add(checkBoxFault);
            Controls.Add(comboBoxAction);
            Size = new Size(320, 26);
        }

        /// <summary>
        /// Shown in the designer so a row's fault name can be set there; it goes to the check box.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return checkBoxFault.Text; }
            set { checkBoxFault.Text = value; }
        }

        public bool CheckedState
        {
            get { return checkBoxFault.Checked; }
            set { checkBoxFault.Checked = value; }
        }

        public int SelectedIndex
        {
            get { return comboBoxAction.SelectedIndex; }
            // -1 clears the selection; any other index outside the list throws
            // ArgumentOutOfRangeException.
            set { comboBoxAction.SelectedIndex = value; }
        }

        /// <summary>
        /// Whether the action can be chosen.
        /// </summary>
        public bool selectItemsEnable
        {
            get { return comboBoxAction.Enabled; }
            set { comboBoxAction.Enabled = value; }
        }

        public string TooltipText
        {
            get { return toolTip.GetToolTip(checkBoxFault); }
            set
            {
                // Set on both inner controls so the text shows wherever the pointer rests on the
                // row.
                toolTip.SetToolTip(checkBoxFault, value);
                toolTip.SetToolTip(comboBoxAction, value);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // At the default width of 320, the list gets min(170, 160) = 160 pixels at x 157, and
            // the check box gets 320 - 160 - 9 = 151 pixels.
            int comboWidth = Math.Min(170, ClientSize.Width / 2);
            checkBoxFault.SetBounds(3, 2, ClientSize.Width - comboWidth - 9, 22);
            comboBoxAction.SetBounds(ClientSize.Width - comboWidth - 3, 2, comboWidth, 22);
        }
    }
}
