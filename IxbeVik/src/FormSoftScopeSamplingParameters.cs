using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// The scope's Sampling Controls > Sampling Parameters: sample and pre-trigger buffer sizes and
    /// the sample period. The scope reads them when it starts listening and turns the panel off
    /// while it listens; Apply hands a new period to the running manager. Closing only hides it.
    /// </summary>
    public class FormSoftScopeSamplingParameters : Form
    {
        public Panel panelSamplingParameters = new Panel();
        public NumericUpDown numericUpDownSampleBufferSize = new NumericUpDown();
        public NumericUpDown numericUpDownPresampleBufferSize = new NumericUpDown();
        public NumericUpDown numericUpDownPollTimerRate = new NumericUpDown();
        public Button buttonApplyPollRate = new Button();

        public FormSoftScopeSamplingParameters()
        {
            addRow("Sample Buffer Size", numericUpDownSampleBufferSize, 1, 100000, 0);
            addRow("Pre-Trigger Buffer Size", numericUpDownPresampleBufferSize, 0, 100000, 1);
            addRow("Sample Period (ms)", numericUpDownPollTimerRate, 1, 10000, 2);
            panelSamplingParameters.Dock = DockStyle.Fill;
            buttonApplyPollRate.Text = "Apply Sample Period";
            buttonApplyPollRate.Dock = DockStyle.Bottom;
            Controls.Add(panelSamplingParameters);
            Controls.Add(buttonApplyPollRate);
            ClientSize = new Size(260, 120);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Sampling Parameters";
            FormClosing += new FormClosingEventHandler(FormSoftScopeSamplingParameters_FormClosing);
        }

        private void addRow(string text, NumericUpDown numericUpDown, int minimum, int maximum, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(8, 10 + row * 28);
            label.Size = new Size(140, 20);
            numericUpDown.Minimum = minimum;
            numericUpDown.Maximum = maximum;
            numericUpDown.Location = new Point(150, 8 + row * 28);
            numericUpDown.Size = new Size(100, 20);
            panelSamplingParameters.Controls.Add(label);
            panelSamplingParameters.Controls.Add(numericUpDown);
        }

        private void FormSoftScopeSamplingParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
