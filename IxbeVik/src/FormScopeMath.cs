using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Fenlenex.ACSModel.SoftScope;

namespace IxbeVik
{
    /// <summary>
    /// The scope's Series Math Tool: average, median, midrange and RMS of each series the chart
    /// shows (the model's ScopeMath classes), worked out on opening and on Refresh.
    /// </summary>
    public class FormScopeMath : Form
    {
        private readonly Chart _chart;
        private readonly ListView _listViewResults = new ListView();

        public FormScopeMath(Chart chart)
        {
            _chart = chart;
            _listViewResults.View = View.Details;
            _listViewResults.Dock = DockStyle.Fill;
            foreach (string column in new string[] { "Series", "Average", "Median", "Midrange", "RMS" })
            {
                _listViewResults.Columns.Add(column, 90);
            }
            Button buttonRefresh = new Button();
            buttonRefresh.Text = "Refresh";
            buttonRefresh.Dock = DockStyle.Bottom;
            buttonRefresh.Click += (sender, e) => calculate();
            Controls.Add(_listViewResults);
            Controls.Add(buttonRefresh);
            ClientSize = new Size(470, 160);
            Text = "Series Math Tool";
            Load += (sender, e) => calculate();
        }

        private void calculate()
        {
            _listViewResults.Items.Clear();
            IScopeMathValue[] functions = { new ScopeMathAvg(), new ScopeMathMedian(), new ScopeMathMidrange(), new ScopeMathRMS() };
            foreach (Series series in _chart.Series)
            {
                if (!series.IsVisibleInLegend || series.Points.Count == 0)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(series.LegendText);
                foreach (IScopeMathValue function in functions)
                {
                    function.InputSeries = series;
                    item.SubItems.Add(function.OutputValues[0].ToString("G6"));
                }
                _listViewResults.Items.Add(item);
            }
        }
    }
}
