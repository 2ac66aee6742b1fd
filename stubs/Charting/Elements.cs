// Stand-in for Legend, Title, the line annotation, HitTestResult and CursorEventArgs of
// System.Windows.Forms.DataVisualization.Charting, the .NET Framework chart (Mono's copy throws);
// only the members the project uses. Chart draws the legends, titles and annotations.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Lists the series shown in it (IsVisibleInLegend) with their colours.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Legend()
        {
            ForeColor = Color.Black;
        }

        public Legend(string name) : this()
        {
            Name = name;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
    }

    public class Title
    {
        public Title() : this(string.Empty)
        {
        }

        public Title(string text)
        {
            Text = text;
            ForeColor = Color.Black;
        }

        public string Text { get; set; }
        public Color ForeColor { get; set; }
    }

    public class TitleCollection : Collection<Title>
    {
        /// <summary>
        /// Adds a title showing the text.
        /// </summary>
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    /// <summary>
    /// Placed at AnchorX/AnchorY in the values of AxisX/AxisY; Height is in percent of the chart.
    /// </summary>
    public abstract class Annotation
    {
        protected Annotation()
        {
            ForeColor = LineColor = Color.Black;
            LineWidth = 1;
            Visible = true;
            AnchorX = AnchorY = Height = double.NaN;
        }

        public Color ForeColor { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public bool Visible { get; set; }
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public double AnchorX { get; set; }
        public double AnchorY { get; set; }
        public double Height { get; set; }
        /// <summary>Name of the chart area the annotation is clipped to.</summary>
        public string ClipToChartArea { get; set; }
    }

    public class VerticalLineAnnotation : Annotation
    {
        /// <summary>True: the line spans the whole chart area.</summary>
        public bool IsInfinitive { get; set; }
        public LineAnchorCapStyle StartCap { get; set; }
        public LineAnchorCapStyle EndCap { get; set; }
    }

    public class HitTestResult
    {
        /// <summary>The chart area at the point, or null.</summary>
        public ChartArea ChartArea { get; internal set; }
    }

    public class CursorEventArgs : EventArgs
    {
        internal CursorEventArgs(Axis axis, double position, double selectionStart, double selectionEnd)
        {
            Axis = axis;
            NewPosition = position;
            NewSelectionStart = selectionStart;
            NewSelectionEnd = selectionEnd;
        }

        public Axis Axis { get; private set; }
        public double NewPosition { get; private set; }
        public double NewSelectionStart { get; private set; }
        public double NewSelectionEnd { get; private set; }
    }
}
