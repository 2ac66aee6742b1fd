/*
 * A fixed-size dialog showing an icon and a text, which closes itself once the given number of
 * milliseconds has passed after it appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// A message window that closes itself after the given time.
    /// </summary>
    public class AutoCloseMessageBox : Form
    {
        private readonly Timer timerClose = new Timer();

        public AutoCloseMessageBox(string text, string caption, int timeoutMs, Icon icon)
        {
            PictureBox pictureBoxIcon = new PictureBox();
            pictureBoxIcon.Image = icon.ToBitmap();
            pictureBoxIcon.SetBounds(12, 12, 32, 32);
            Label labelText = new Label();
            labelText.Text = text;
            labelText.SetBounds(56, 12, 260, 40);
            Controls.Add(pictureBoxIcon);
            Controls.Add(labelText);
            ClientSize = new Size(328, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = caption;
            // Timer.Interval rejects values below 1, so timeoutMs must be positive.
            timerClose.Interval = timeoutMs;
            // Stopped before closing so it cannot tick a second time.
            timerClose.Tick += (sender, e) => { timerClose.Stop(); Close(); };
            // Started on Shown, so the wait counts from when the window appears, not from when it
            // is built.
            Shown += (sender, e) => timerClose.Start();
        }
    }
}
