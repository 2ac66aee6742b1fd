using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// Tools > Software Oscilloscope: the window that holds the scope control.
    /// </summary>
    public class FormSoftScope : Form
    {
        public FormSoftScope()
        {
            ControlSoftScope controlSoftScope = new ControlSoftScope();
            controlSoftScope.Dock = DockStyle.Fill;
            Controls.Add(controlSoftScope);
            ClientSize = new Size(900, 600);
            Text = "Software Oscilloscope";
        }
    }
}
