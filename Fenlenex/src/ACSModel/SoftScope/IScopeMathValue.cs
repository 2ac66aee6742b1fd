/*
 * Contract for a value computed from a chart input series into an array of outputs.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace Fenlenex.ACSModel.SoftScope
{
    public interface IScopeMathValue
    {
        Series InputSeries { get; set; }
        double[] OutputValues { get; }
    }
}
