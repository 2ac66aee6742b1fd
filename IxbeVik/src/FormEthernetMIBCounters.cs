using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// The Ethernet PHY of the drive (EthernetSettings.Phy): its MIB counters and its registers,
    /// the shown page read again every second while the window is open. Closing it tells the owner
    /// through OnEthernetMIBCounterCloseRequested.
    /// </summary>
    public class FormEthernetMIBCounters : Form
    {
        /// <summary>
        /// Raised from FormClosed so the owner can drop its reference and make a new window next
        /// time.
        /// </summary>
        public delegate void EthernetMIBCounterCloseRequestedHandler();

        public event EthernetMIBCounterCloseRequestedHandler OnEthernetMIBCounterCloseRequested;

        private readonly TabControl tabControlPhy = new TabControl();
        private readonly ListView listViewCounters = new ListView();
        private readonly ListView listViewRegisters = new ListView();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so each tick waits there for the drive's
        /// replies.
        /// </summary>
        private readonly Timer timerRefresh = new Timer();

        public FormEthernetMIBCounters()
        {
            AddPage("MIB Counters", listViewCounters, "Counter", "Value", "Total");
            AddPage("Registers", listViewRegisters, "Register", "Address", "Value");
            tabControlPhy.Dock = DockStyle.Fill;
            Button buttonClear = new Button();
            buttonClear.Text = "Clear Totals";
            buttonClear.Dock = DockStyle.Bottom;
            buttonClear.Click += (sender, e) => DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.Phy.ClearMIBCounterHistory();
            Controls.Add(tabControlPhy);
            Controls.Add(buttonClear);
            ClientSize = new Size(440, 420);
            Text = "Ethernet MIB Counters";
            timerRefresh.Interval = 1000;
            timerRefresh.Tick += (sender, e) => ReadPhy();
            // The first read fills the page before the timer starts, so values show without
            // waiting a full second.
            Shown += (sender, e) => { ReadPhy(); timerRefresh.Start(); };
            // A switch of tab reads the new page at once instead of on the next tick.
            tabControlPhy.SelectedIndexChanged += (sender, e) => ReadPhy();
            FormClosed += (sender, e) =>
            {
                // Stopped first so no tick reads the drive after the window has closed.
                timerRefresh.Stop();
                if (OnEthernetMIBCounterCloseRequested != null)
                {
                    OnEthernetMIBCounterCloseRequested();
                }
            };
        }

        /// <summary>
        /// Only the first three column names are used, and fewer than three throws.
        /// </summary>
        private void AddPage(string text, ListView listView, params string[] columns)
        {
            listView.View = View.Details;
            listView.Dock = DockStyle.Fill;
            listView.Columns.Add(columns[0], 200);
            listView.Columns.Add(columns[1], 120);
            listView.Columns.Add(columns[2], 90);
            TabPage page = new TabPage(text);
            page.Controls.Add(listView);
            tabControlPhy.TabPages.Add(page);
        }

        /// <summary>
        /// Reads the shown page only; each entry is one query to the drive. An entry that could not
        /// be read shows the drive's reply instead of a value.
        /// </summary>
        private void ReadPhy()
        {
            PHY phy = DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.Phy;
            int row = 0;
            // Index 0 is the counters page, because AddPage adds it first in the constructor.
            if (tabControlPhy.SelectedIndex == 0)
            {
                phy.ReadMIBCounters();
                // The order of entries must stay the same from read to read, since ShowRow matches
                // rows by position.
                foreach (MIBCounterList counters in new[] { phy.droppedPacketCounters }.Concat(phy.mibCounterGroups))
                {
                    foreach (PhyMIBCounter counter in counters)
                    {
                        ShowRow(listViewCounters, row++, counter.Name, counter.isValid() ? counter.Value.ToString() : counter.Response, counter.TotalValue.ToString());
                    }
                }
            }
            else
            {
                phy.ReadPhyRegisters();
                foreach (PhyRegisterList registers in phy.phyRegisterGroups)
                {
                    foreach (PhyRegister register in registers)
                    {
                        // For example, a value of 300 shows as 0x012C.
                        ShowRow(listViewRegisters, row++, register.Name, register.AddressString, register.isValid() ? string.Format("0x{0:X4}", register.Value) : register.Response);
                    }
                }
            }
        }

        /// <summary>
        /// A row is added only when it is the next one. Later reads update columns 1 onward and
        /// keep the name set when the row was added. Rows past the last entry read stay as they
        /// were.
        /// </summary>
        private static void ShowRow(ListView listView, int row, params string[] texts)
        {
            if (row == listView.Items.Count)
            {
                listView.Items.Add(new ListViewItem(texts));
            }
            for (int i = 1; i < texts.Length; i++)
            {
                listView.Items[row].SubItems[i].Text = texts[i];
            }
        }
    }
}
