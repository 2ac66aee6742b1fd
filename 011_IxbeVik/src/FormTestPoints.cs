using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// Reads a drive value by its name (e.g. ADC) and shows the drive's answer, for checking test
    /// points while the drive runs.
    /// </summary>
    public class FormTestPoints : Form
    {
        private readonly TextBox textBoxName = new TextBox();
        private readonly TextBox textBoxValue = new TextBox();

        public FormTestPoints()
        {
            textBoxName.SetBounds(12, 12, 120, 20);
            Button buttonRead = new Button();
            buttonRead.Text = "Read";
            buttonRead.SetBounds(138, 11, 75, 23);
            buttonRead.Click += buttonRead_Click;
            textBoxValue.ReadOnly = true;
            textBoxValue.SetBounds(12, 40, 201, 20);
            Controls.AddRange(new Control[] { textBoxName, buttonRead, textBoxValue });
            AcceptButton = buttonRead;
            ClientSize = new Size(225, 72);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Test Points";
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            ACSCommandResponse response = new ACSReadableParameter(textBoxName.Text.Trim().ToUpperInvariant()).Get();
            textBoxValue.Text = response.WasSuccessful() ? response.ResponseValueString() : response.FailureString();
        }
    }
}
