/*
 * Lists one row for each ACSCommStats.ACSCommStatReg value and writes each counter's current value
 * from ACSCommStats.GetCounter into its row. The rows are built once in the constructor. A Windows
 * Forms timer then repeats the refresh every second on the UI thread until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik
{
    /// <summary>
    /// The link's counters (connects, disconnects, sends, receives and their errors), refreshed
    /// every second.
    /// </summary>
    public class FormCommCounters : Form
    {
        private readonly ListView listViewCounters = new ListView();
        private readonly Timer timerRefresh = new Timer();

        public FormCommCounters()
        {
            listViewCounters.View = View.Details;
            listViewCounters.Columns.Add("Counter", 160);
            listViewCounters.Columns.Add("Count", 80);
            listViewCounters.Dock = DockStyle.Fill;
            foreach (ACSCommStats.ACSCommStatReg reg in Enum.GetValues(typeof(ACSCommStats.ACSCommStatReg)))
            {
                // The enum value is kept in Tag so ShowCounters can read it back without parsing
                // the row text. The second column starts empty.
                listViewCounters.Items.Add(new ListViewItem(new[] { reg.ToString(), string.Empty }) { Tag = reg });
            }
            Controls.Add(listViewCounters);
            ClientSize = new Size(260, 150);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Text = "Communications Counters";
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += (sender, e) => ShowCounters();
            timerRefresh.Start();
            // Stops the once-a-second refresh when the form is closed.
            FormClosed += (sender, e) => timerRefresh.Stop();
            // Fills the Count column at once instead of leaving it blank for the first second.
            ShowCounters();
        }

        private void ShowCounters()
        {
            foreach (ListViewItem item in listViewCounters.Items)
            {
                // Column 1 is the Count column; the counter is read fresh from ACSCommStats on
                // every pass.
                item.SubItems[1].Text = ACSCommStats.GetCounter((ACSCommStats.ACSCommStatReg)item.Tag).ToString();
            }
        }
    }
}
