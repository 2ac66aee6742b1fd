// Stand-in for ChartArea, Axis and their parts in System.Windows.Forms.DataVisualization.Charting,
// the .NET Framework chart (Mono's copy throws); only the members the project sets or reads. An
// axis keeps its limits (NaN: from the data) and its zoom (AxisScaleView, one level per zoom);
// a cursor keeps its position and selection. Chart draws them and moves the cursors.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        internal RectangleF AreaRect;   // whole area, in pixels, set by Chart before drawing
        internal RectangleF PlotRect;   // the part inside the axes

        public ChartArea()
        {
            AxisX = new Axis(this, AxisName.X);
            AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2);
            AxisY2 = new Axis(this, AxisName.Y2);
            CursorX = new Cursor(AxisX);
            CursorY = new Cursor(AxisY);
            Position = new ElementPosition();
            Visible = true;
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        /// <summary>Place in the chart, in percent of it; Auto shares the height with other Auto areas.</summary>
        public ElementPosition Position { get; private set; }
        public bool Visible { get; set; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public AreaAlignmentStyles AlignmentStyle { get; set; }
        public string AlignWithChartArea { get; set; }

        internal Axis[] Axes
        {
            get { return new Axis[] { AxisX, AxisY, AxisX2, AxisY2 }; }
        }
    }

    public class ElementPosition
    {
        public ElementPosition()
        {
            Auto = true;
        }

        public bool Auto { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Axis
    {
        internal readonly ChartArea Area;
        internal double ViewMin, ViewMax;   // the range shown, set by Chart before drawing

        internal Axis(ChartArea area, AxisName name)
        {
            Area = area;
            AxisName = name;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid();
            MinorGrid = new Grid() { Enabled = false };
            MajorTickMark = new TickMark();
            ScaleView = new AxisScaleView();
            ScrollBar = new AxisScrollBar();
            Minimum = Maximum = double.NaN;
            IsStartedFromZero = IsLabelAutoFit = true;
            LineColor = TitleForeColor = Color.Black;
            Title = string.Empty;
            TitleFont = new Font("Microsoft Sans Serif", 8F);
        }

        public AxisName AxisName { get; private set; }
        public AxisEnabled Enabled { get; set; }
        /// <summary>NaN: taken from the data.</summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public bool IsStartedFromZero { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
        public Color LineColor { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarksNextToAxis { get; set; }
        public int LabelAutoFitMaxFontSize { get; set; }
        public int LabelAutoFitMinFontSize { get; set; }

        internal bool IsX
        {
            get { return AxisName == AxisName.X || AxisName == AxisName.X2; }
        }
    }

    public class LabelStyle
    {
        public LabelStyle()
        {
            Enabled = true;
            ForeColor = Color.Black;
            Format = string.Empty;
        }

        public bool Enabled { get; set; }
        public Color ForeColor { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Grid()
        {
            Enabled = true;
            LineColor = Color.Black;
        }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class TickMark : Grid
    {
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
    }

    /// <summary>
    /// The zoomed view of an axis. Each zoom keeps the view before it; ZoomReset goes back one.
    /// </summary>
    public class AxisScaleView
    {
        private readonly System.Collections.Generic.Stack<double[]> _history = new System.Collections.Generic.Stack<double[]>();
        internal double Position = double.NaN;
        internal double Size = double.NaN;

        public double SmallScrollMinSize { get; set; }

        public bool IsZoomed
        {
            get { return !double.IsNaN(Size); }
        }

        internal void Zoom(double start, double end)
        {
            _history.Push(new double[] { Position, Size });
            Position = start;
            Size = Math.Max(end - start, SmallScrollMinSize);
        }

        public void ZoomReset()
        {
            if (_history.Count > 0)
            {
                double[] view = _history.Pop();
                Position = view[0];
                Size = view[1];
            }
        }
    }

    /// <summary>
    /// A cursor line and selection on one axis, in axis values (NaN: none), moved by the mouse.
    /// </summary>
    public class Cursor
    {
        internal readonly Axis Axis;
        internal double Position = double.NaN;
        internal double SelectionStart = double.NaN;
        internal double SelectionEnd = double.NaN;

        internal Cursor(Axis axis)
        {
            Axis = axis;
            Interval = 1;
            LineColor = Color.Red;
        }

        /// <summary>Positions are rounded to a multiple of this.</summary>
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
    }
}
