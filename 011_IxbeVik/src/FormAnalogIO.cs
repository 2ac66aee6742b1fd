using System;
using System.Windows.Forms;

namespace IxbeVik
{
    public partial class FormAnalogIO : Form
    {
        public FormAnalogIO()
        {
            InitializeComponent();
        }

        private void numericUpDownAnalogOutput1_ValueChanged(object sender, EventArgs e)
        {
            // Slider holds percent of Maximum, so 2.5 of 10 V gives 25; setting Value here raises
            // no Scroll, so no loop.
            trackBarAnalogOutput1.Value = (int)Math.Round(new decimal(100) * numericUpDownAnalogOutput1.Value / numericUpDownAnalogOutput1.Maximum);
        }

        private void trackBarAnalogOutput1_Scroll(object sender, EventArgs e)
        {
            numericUpDownAnalogOutput1.Value = trackBarAnalogOutput1.Value / 100.0m * numericUpDownAnalogOutput1.Maximum;
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            // Cancelling keeps the form undisposed so it can be shown again.
            e.Cancel = true;
            base.OnClosing(e);
        }
    }
}
