using System;
using System.Drawing;
using System.Windows.Forms;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// The Ethernet PHY's MIB counters, read every second while the window is open. Closing it
    /// tells the owner through OnEthernetMIBCounterCloseRequested.
    /// </summary>
    public class FormEthernetMIBCounters : Form
    {
        public delegate void EthernetMIBCounterCloseRequestedHandler();

        public event EthernetMIBCounterCloseRequestedHandler OnEthernetMIBCounterCloseRequested;

        private readonly ListView listViewCounters = new ListView();
        private readonly Timer timerRefresh = new Timer();
        private readonly PHY _phy = new PHY();

        public FormEthernetMIBCounters()
        {
            listViewCounters.View = View.Details;
            listViewCounters.Columns.Add("Counter", 220);
            listViewCounters.Columns.Add("Value", 100);
            listViewCounters.Dock = DockStyle.Fill;
            Controls.Add(listViewCounters);
            ClientSize = new Size(360, 400);
            Text = "Ethernet MIB Counters";
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += (sender, e) => ReadCounters();
            Shown += (sender, e) => { ReadCounters(); timerRefresh.Start(); };
            FormClosed += (sender, e) =>
            {
                timerRefresh.Stop();
                if (OnEthernetMIBCounterCloseRequested != null)
                {
                    OnEthernetMIBCounterCloseRequested();
                }
            };
        }

        private void ReadCounters()
        {
            _phy.ReadMIBCounters();
            listViewCounters.BeginUpdate();
            listViewCounters.Items.Clear();
            foreach (MIBCounterList counters in _phy.mibCounterGroups)
            {
                foreach (PhyMIBCounter counter in counters)
                {
                    listViewCounters.Items.Add(new ListViewItem(new[] { counter.Name, counter.Response }));
                }
            }
            listViewCounters.EndUpdate();
        }
    }
}
