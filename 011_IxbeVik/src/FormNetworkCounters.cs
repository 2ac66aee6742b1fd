using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel.Networking;

namespace IxbeVik
{
    /// <summary>
    /// The drive's network status (NETSTAT) and error (NETERR) counters, read again with Refresh.
    /// </summary>
    public class FormNetworkCounters : Form
    {
        private readonly ListView listViewCounters = new ListView();

        public FormNetworkCounters()
        {
            listViewCounters.View = View.Details;
            listViewCounters.Columns.Add("Counter", 220);
            listViewCounters.Columns.Add("Value", 100);
            listViewCounters.SetBounds(12, 12, 360, 300);
            listViewCounters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button buttonRefresh = new Button();
            buttonRefresh.Text = "Refresh";
            buttonRefresh.SetBounds(297, 320, 75, 23);
            buttonRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonRefresh.Click += (sender, e) => ReadCounters();
            Controls.Add(listViewCounters);
            Controls.Add(buttonRefresh);
            ClientSize = new Size(384, 355);
            Text = "Network Counters";
            Shown += (sender, e) => ReadCounters();
        }

        private void ReadCounters()
        {
            listViewCounters.Items.Clear();
            foreach (NetCounters counters in NetCounterCatalog.Catalog.Values)
            {
                string[] headers = counters.GetHeaders().Split(',');
                string[] values = counters.GetAllCounters().Split(',');
                for (int i = 0; i < headers.Length; i++)
                {
                    listViewCounters.Items.Add(new ListViewItem(new[] { headers[i], i < values.Length ? values[i] : string.Empty }));
                }
            }
        }
    }
}
