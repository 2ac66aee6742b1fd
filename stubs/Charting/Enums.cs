// Stand-in for the enumerations of System.Windows.Forms.DataVisualization.Charting, the .NET
// Framework chart (Mono's copy throws); only the values the project names, plus each default.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }

    public enum AxisName { X, Y, X2, Y2 }

    public enum AxisEnabled { Auto, True }

    public enum SeriesChartType { Point, Line, FastLine, Spline, StepLine, Column }

    public enum ChartImageFormat { Jpeg, Bmp }

    public enum LineAnchorCapStyle { None, Arrow, Square }

    public enum GradientStyle { None, TopBottom, HorizontalCenter }

    public enum ChartColorPalette { Fire }

    public enum ChartImageWrapMode { Scaled }

    public enum TextAntiAliasingQuality { SystemDefault }

    public enum AreaAlignmentOrientations { None }

    [Flags]
    public enum AreaAlignmentStyles { PlotPosition = 2, AxesView = 4, Cursor = 8 }

    public enum IntervalAutoMode { VariableCount }

    public enum DateTimeIntervalType { Auto, Number }

    public enum ScrollBarButtonStyles { SmallScroll }
}
