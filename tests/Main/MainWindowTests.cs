using System;
using System.Windows.Forms;
using Xunit;

namespace IxbeVik.Tests.Main
{
    public class MainWindowTests
    {
        [Fact]
        public void Probe()
        {
            Console.WriteLine("exe " + Application.ExecutablePath + " entry " + System.Reflection.Assembly.GetEntryAssembly() + " base " + AppDomain.CurrentDomain.BaseDirectory);
            using (var w = new MainWindow())
            {
                w.Get<TabControl>("tabControlCommunication").SelectedIndex = 2;
                var combo = w.Get<ComboBox>("comboBoxOfflineDriveModel");
                combo.SelectedIndex = combo.FindString("ST1048UD");
                w.Get<Button>("buttonDriveConnect").PerformClick();
                w.Pump(500);
                var g = w.Get<DataGridView>("dataGridViewModeSetupPositions");
                Console.WriteLine("rows " + g.Rows.Count + " cur " + (g.CurrentCell == null ? -1 : g.CurrentCell.RowIndex));
                var d = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive;
                Console.WriteLine("mode " + d.ModeSelectType + " n " + d.ModeSetupRecordList.numberOfModeSetupRecords);
                var tabs = w.Get<TabControl>("tabControlTMI");
                tabs.SelectedIndex = 8;
                try { w.Call("tabControlTMI_Click", tabs, EventArgs.Empty); } catch (Exception e) { Console.WriteLine(e.InnerException); }
                var cm = g.BindingContext[g.DataSource] as CurrencyManager;
                Console.WriteLine("rows " + g.Rows.Count + " cur " + (g.CurrentCell == null ? -1 : g.CurrentCell.RowIndex) + " pos " + (cm == null ? -2 : cm.Position));
                Console.WriteLine(string.Join("|", w.Messages));
                for (int i = 0; i < g.Rows.Count; i++) { try { g.Rows[i].Visible = i < 4; } catch (Exception e) { Console.WriteLine("row " + i + " " + e.Message); } }
                Console.WriteLine("cm " + (g.BindingContext[g.DataSource] as CurrencyManager).Position + " type " + g.DataSource.GetType() + " " + g.GetType());
            }
        }
    }
}
