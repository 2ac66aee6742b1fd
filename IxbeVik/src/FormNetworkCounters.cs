using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel.Networking;

namespace IxbeVik
{
    /// <summary>
    /// The drive's network status (NETSTAT) and error (NETERR) counters, read again a second after
    /// each reading while the window is open.
    /// </summary>
    public class FormNetworkCounters : Form
    {
        private readonly ListView listViewCounters = new ListView();
        private readonly Timer timerRefresh = new Timer();

        public FormNetworkCounters()
        {
            listViewCounters.View = View.Details;
            listViewCounters.Columns.Add("Counter", 260);
            listViewCounters.Columns.Add("Value", 100);
            listViewCounters.Dock = DockStyle.Fill;
            Controls.Add(listViewCounters);
            ClientSize = new Size(384, 420);
            Text = "Network Counters";
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += (sender, e) => ReadCounters();
            Shown += (sender, e) => ReadCounters();
            FormClosed += (sender, e) => timerRefresh.Stop();
        }

        /// <summary>
        /// The timer waits while the counters are read: reading lets other events run (see
        /// NetCounters.GetCounters), the window's own ticks and closing among them.
        /// </summary>
        private void ReadCounters()
        {
            timerRefresh.Stop();
            int row = 0;
            foreach (NetCounters counters in NetCounterCatalog.Catalog.Values)
            {
                string[] headers = counters.GetHeaders().Split(',');
                string[] values = counters.GetAllCounters().Split(',');
                if (IsDisposed)
                {
                    return;
                }
                for (int i = 0; i < headers.Length; i++, row++)
                {
                    string value = i < values.Length ? values[i] : string.Empty;
                    if (row == listViewCounters.Items.Count)
                    {
                        listViewCounters.Items.Add(new ListViewItem(new[] { headers[i], value }));
                    }
                    listViewCounters.Items[row].SubItems[1].Text = value;
                }
            }
            timerRefresh.Start();
        }
    }
}
