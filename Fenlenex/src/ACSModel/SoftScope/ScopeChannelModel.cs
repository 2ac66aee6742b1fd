/*
 * Plain settable data for one scope trace: its name, chart area index, axis assignments and series
 * color.
 */
namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeChannelModel
    {
        public string ChannelName { get; set; }
        public int ChartAreaIndex { get; set; }
        public int AxisX_Assignment { get; set; }
        public int AxisY_Assignment { get; set; }
        public string SeriesColor { get; set; }
    }
}
