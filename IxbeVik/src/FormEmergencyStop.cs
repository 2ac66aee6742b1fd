using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// Tools > Software Stop: one large button that takes control of the drive and disables it.
    /// </summary>
    public class FormEmergencyStop : Form
    {
        public FormEmergencyStop()
        {
            Button buttonStop = new Button();
            buttonStop.Text = "STOP";
            buttonStop.Font = new Font(Font.FontFamily, 20F, FontStyle.Bold);
            buttonStop.BackColor = Color.Red;
            buttonStop.ForeColor = Color.White;
            buttonStop.Dock = DockStyle.Fill;
            buttonStop.Click += buttonStop_Click;
            Controls.Add(buttonStop);
            ClientSize = new Size(160, 100);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Software Stop";
            // A user close only hides the window so it can be shown again at once. Closes for
            // other reasons, such as the application exiting, go ahead.
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Control is taken first and the drive is disabled second, and the two sends keep that
            // order.
            ACSCommAPI.Instance.CTRON.Send();
            ACSCommAPI.Instance.DRVOFF.Send();
        }
    }
}
