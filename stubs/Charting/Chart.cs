// Stand-in for Chart of System.Windows.Forms.DataVisualization.Charting, the .NET Framework chart
// control; Mono's copy throws (TypeInitializationException in new Chart(), NotImplementedException
// in SeriesCollection.Add) and no package serves one. Only the members the project uses. It keeps
// its areas, series, legends, titles and annotations and draws them plainly: the titles at the top,
// each visible area with its grid, labels and axis titles, its series as lines (or step lines,
// splines, points, columns), the cursors, the selection and the vertical line annotations, and the
// legend at the top right. A left click in an area moves its cursors (CursorPositionChanged); a drag
// selects a range (SelectionRangeChanging) and zooms the area's primary axes to it on release.
// While shown it repaints every 200 ms, so changes to the data and the looks show without a call.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private readonly Timer _repaint = new Timer() { Interval = 200 };
        private ChartArea _dragArea;    // area the left button went down in
        private Point _dragStart;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>();
            Series = new ChartNamedElementCollection<Series>();
            Legends = new ChartNamedElementCollection<Legend>();
            Titles = new TitleCollection();
            Annotations = new Collection<Annotation>();
            PaletteCustomColors = new Color[0];
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            _repaint.Tick += delegate { Invalidate(); };
        }

        public event EventHandler<CursorEventArgs> CursorPositionChanged;
        public event EventHandler<CursorEventArgs> SelectionRangeChanging;

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedElementCollection<Series> Series { get; private set; }
        public ChartNamedElementCollection<Legend> Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public Collection<Annotation> Annotations { get; private set; }
        public ChartColorPalette Palette { get; set; }
        /// <summary>Colours of the series that have none of their own, in turn.</summary>
        public Color[] PaletteCustomColors { get; set; }
        /// <summary>
        /// This stub stores BackImageWrapMode and TextAntiAliasingQuality but never reads them,
        /// while the real Chart applies both when it draws.
        /// </summary>
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The chart area drawn at the point (pixels of the control), if any.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            layoutAreas(ClientSize);
            // Only ChartArea is filled in, with the last visible area containing the point; the
            // real Chart also reports the element type, series, point index and axis that were
            // hit.
            HitTestResult result = new HitTestResult();
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible && area.AreaRect.Contains(x, y))
                {
                    result.ChartArea = area;
                }
            }
            return result;
        }

        /// <summary>
        /// Draws the chart at its size into the stream as a picture.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(BackColor.A == 0 ? Color.White : BackColor);
                    draw(g, bitmap.Size);
                }
                // This stub writes a JPEG for ChartImageFormat.Jpeg and a BMP for every other
                // format; the real Chart writes the format asked for, such as PNG for
                // ChartImageFormat.Png.
                bitmap.Save(imageStream, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream stream = File.Create(imageFileName))
            {
                SaveImage(stream, format);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _repaint.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            _repaint.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _repaint.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            draw(e.Graphics, ClientSize);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ChartArea area = HitTest(e.X, e.Y).ChartArea;
            if (area != null && area.PlotRect.Contains(e.Location))
            {
                _dragArea = area;
                _dragStart = e.Location;
                foreach (Cursor cursor in new Cursor[] { area.CursorX, area.CursorY })
                {
                    if (cursor.IsUserSelectionEnabled)
                    {
                        cursor.SelectionStart = cursorValue(cursor, e.Location);
                    }
                }
                select(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragArea != null)
            {
                layoutAreas(ClientSize);
                select(e.Location);
            }
        }

        /// <summary>
        /// Ends a click or drag: a selection wider than 3 pixels zooms its axis to it, then the
        /// cursors move to the point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ChartArea area = _dragArea;
            if (area == null)
            {
                return;
            }
            _dragArea = null;
            layoutAreas(ClientSize);
            foreach (Cursor cursor in new Cursor[] { area.CursorX, area.CursorY })
            {
                double position = cursorValue(cursor, e.Location);
                int moved = cursor.Axis.IsX ? e.X - _dragStart.X : e.Y - _dragStart.Y;
                if (cursor.IsUserSelectionEnabled && Math.Abs(moved) > 3)
                {
                    cursor.Axis.ScaleView.Zoom(Math.Min(cursor.SelectionStart, cursor.SelectionEnd), Math.Max(cursor.SelectionStart, cursor.SelectionEnd));
                }
                cursor.SelectionStart = cursor.SelectionEnd = double.NaN;
                if (cursor.IsUserEnabled)
                {
                    cursor.Position = position;
                    if (CursorPositionChanged != null)
                    {
                        CursorPositionChanged(this, new CursorEventArgs(cursor.Axis, position, double.NaN, double.NaN));
                    }
                }
            }
            Invalidate();
        }

        private void select(Point point)
        {
            foreach (Cursor cursor in new Cursor[] { _dragArea.CursorX, _dragArea.CursorY })
            {
                if (cursor.IsUserSelectionEnabled)
                {
                    cursor.SelectionEnd = cursorValue(cursor, point);
                    if (SelectionRangeChanging != null)
                    {
                        SelectionRangeChanging(this, new CursorEventArgs(cursor.Axis, cursor.Position, cursor.SelectionStart, cursor.SelectionEnd));
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The axis value at the point, kept inside the plot and rounded to the cursor's interval.
        /// </summary>
        private static double cursorValue(Cursor cursor, Point point)
        {
            RectangleF plot = cursor.Axis.Area.PlotRect;
            float pixel = cursor.Axis.IsX ? Math.Max(plot.Left, Math.Min(plot.Right, point.X)) : Math.Max(plot.Top, Math.Min(plot.Bottom, point.Y));
            double f = cursor.Axis.IsX ? (pixel - plot.Left) / plot.Width : (plot.Bottom - pixel) / plot.Height;
            double value = cursor.Axis.ViewMin + f * (cursor.Axis.ViewMax - cursor.Axis.ViewMin);
            return cursor.Interval > 0 ? Math.Round(value / cursor.Interval) * cursor.Interval : value;
        }

        private static float toPixel(Axis axis, double value)
        {
            RectangleF plot = axis.Area.PlotRect;
            double f = (value - axis.ViewMin) / (axis.ViewMax - axis.ViewMin);
            double pixel = axis.IsX ? plot.Left + f * plot.Width : plot.Bottom - f * plot.Height;
            return (float)Math.Max(-1e5, Math.Min(1e5, pixel));
        }

        private ChartArea areaOf(Series series)
        {
            if (string.IsNullOrEmpty(series.ChartArea))
            {
                return ChartAreas.Count > 0 ? ChartAreas[0] : null;
            }
            return ChartAreas.FindByName(series.ChartArea);
        }

        private static Axis axisOf(ChartArea area, Series series, bool x)
        {
            if (x)
            {
                return series.XAxisType == AxisType.Primary ? area.AxisX : area.AxisX2;
            }
            return series.YAxisType == AxisType.Primary ? area.AxisY : area.AxisY2;
        }

        private bool isUsed(Axis axis)
        {
            foreach (Series series in Series)
            {
                if (areaOf(series) == axis.Area && axisOf(axis.Area, series, axis.IsX) == axis)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A round step giving about five grid lines over the span.
        /// </summary>
        private static double niceStep(double span)
        {
            double raw = span / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double r = raw / magnitude;
            return magnitude * (r < 1.5 ? 1 : r < 3 ? 2 : r < 7 ? 5 : 10);
        }

        /// <summary>
        /// The range an axis shows: its zoomed view, else its Minimum/Maximum, each NaN one taken
        /// from the data of the series on it (Y rounded out to the grid step).
        /// </summary>
        private void setRange(Axis axis)
        {
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (Series series in Series)
            {
                if (areaOf(series) != axis.Area || axisOf(axis.Area, series, axis.IsX) != axis)
                {
                    continue;
                }
                for (int i = 0; i < series.Points.Count; i++)
                {
                    double value = axis.IsX ? series.Points[i].XValue : series.Points[i].YValues[0];
                    if (!double.IsNaN(value) && !double.IsInfinity(value))
                    {
                        min = Math.Min(min, value);
                        max = Math.Max(max, value);
                    }
                }
            }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            if (axis.IsStartedFromZero)
            {
                min = Math.Min(min, 0);
                max = Math.Max(max, 0);
            }
            if (min == max)
            {
                min -= 1;
                max += 1;
            }
            if (!axis.IsX)
            {
                double step = niceStep(max - min);
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            if (!double.IsNaN(axis.Minimum))
            {
                min = axis.Minimum;
            }
            if (!double.IsNaN(axis.Maximum))
            {
                max = axis.Maximum;
            }
            if (axis.ScaleView.IsZoomed)
            {
                min = axis.ScaleView.Position;
                max = min + axis.ScaleView.Size;
            }
            axis.ViewMin = min;
            axis.ViewMax = max > min ? max : min + 1;
        }

        /// <summary>
        /// Places the visible areas below the titles (Position in percent, or Auto areas sharing
        /// the height), their plots inside room for the labels, and sets each axis's range.
        /// </summary>
        private void layoutAreas(Size size)
        {
            float line = Font.Height;
            RectangleF chart = RectangleF.FromLTRB(0, Titles.Count * (line + 4), size.Width, size.Height);
            List<ChartArea> autoAreas = new List<ChartArea>();
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible && area.Position.Auto)
                {
                    autoAreas.Add(area);
                }
            }
            foreach (ChartArea area in ChartAreas)
            {
                ElementPosition p = area.Position;
                int auto = autoAreas.IndexOf(area);
                area.AreaRect = !area.Visible ? RectangleF.Empty : p.Auto
                    ? new RectangleF(chart.X, chart.Y + chart.Height * auto / autoAreas.Count, chart.Width, chart.Height / autoAreas.Count)
                    : new RectangleF(chart.X, chart.Y + chart.Height * p.Y / 100, chart.Width * p.Width / 100, chart.Height * p.Height / 100);
                bool y2 = area.AxisY2.LabelStyle.Enabled && (area.AxisY2.Enabled == AxisEnabled.True || isUsed(area.AxisY2));
                area.PlotRect = RectangleF.FromLTRB(area.AreaRect.Left + 60, area.AreaRect.Top + line + 2,
                    area.AreaRect.Right - (y2 ? 60 : 10), area.AreaRect.Bottom - 2 * line - 4);
                foreach (Axis axis in area.Axes)
                {
                    setRange(axis);
                }
            }
        }

        private static void fill(Graphics g, RectangleF rect, Color back, Color secondary, GradientStyle style)
        {
            Brush brush = style == GradientStyle.None ? (Brush)new SolidBrush(back)
                : new LinearGradientBrush(rect, back, secondary, style == GradientStyle.TopBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal);
            using (brush)
            {
                g.FillRectangle(brush, rect);
            }
        }

        private void draw(Graphics g, Size size)
        {
            layoutAreas(size);
            float line = Font.Height;
            for (int i = 0; i < Titles.Count; i++)
            {
                using (Brush brush = new SolidBrush(Titles[i].ForeColor))
                {
                    // This stub draws each title in the control's Font, centred and stacked at the
                    // top; the real Chart uses each title's own font, alignment and docking.
                    g.DrawString(Titles[i].Text, Font, brush, (size.Width - g.MeasureString(Titles[i].Text, Font).Width) / 2, i * (line + 4) + 2);
                }
            }
            foreach (ChartArea area in ChartAreas)
            {
                if (isShown(area))
                {
                    drawArea(g, area);
                }
            }
            for (int i = 0; i < Series.Count; i++)
            {
                ChartArea area = areaOf(Series[i]);
                if (area != null && isShown(area))
                {
                    g.SetClip(area.PlotRect);
                    drawSeries(g, area, Series[i], seriesColor(i));
                    g.ResetClip();
                }
            }
            foreach (ChartArea area in ChartAreas)
            {
                if (isShown(area))
                {
                    g.SetClip(area.PlotRect);
                    drawCursor(g, area.CursorX);
                    drawCursor(g, area.CursorY);
                    g.ResetClip();
                }
            }
            foreach (Annotation annotation in Annotations)
            {
                // This stub passes other annotation types as null and draws nothing for them; the
                // real Chart draws every annotation type it holds.
                drawAnnotation(g, annotation as VerticalLineAnnotation, size);
            }
            drawLegends(g, size);
        }

        private static bool isShown(ChartArea area)
        {
            return area.Visible && area.PlotRect.Width > 1 && area.PlotRect.Height > 1;
        }

        private Color seriesColor(int index)
        {
            if (!Series[index].Color.IsEmpty)
            {
                return Series[index].Color;
            }
            // Palette is never read here, so a series with no colour of its own and no custom
            // colours takes the control's ForeColor; the real Chart colours such series from its
            // Palette.
            return PaletteCustomColors != null && PaletteCustomColors.Length > 0 ? PaletteCustomColors[index % PaletteCustomColors.Length] : ForeColor;
        }

        private void drawArea(Graphics g, ChartArea area)
        {
            fill(g, area.PlotRect, area.BackColor, area.BackSecondaryColor, area.BackGradientStyle);
            foreach (Axis axis in area.Axes)
            {
                if (axis.AxisName == AxisName.X || axis.AxisName == AxisName.Y || axis.Enabled == AxisEnabled.True || isUsed(axis))
                {
                    drawAxis(g, axis);
                }
            }
        }

        /// <summary>
        /// Grid lines and labels at each step, the axis line on its side of the plot, its title.
        /// </summary>
        private void drawAxis(Graphics g, Axis axis)
        {
            RectangleF plot = axis.Area.PlotRect;
            AxisName name = axis.AxisName;
            double step = niceStep(axis.ViewMax - axis.ViewMin);
            double first = Math.Ceiling(axis.ViewMin / step) * step;
            string format = string.IsNullOrEmpty(axis.LabelStyle.Format) ? "G6" : axis.LabelStyle.Format;
            using (Pen grid = new Pen(axis.MajorGrid.LineColor))
            using (Brush label = new SolidBrush(axis.LabelStyle.ForeColor))
            {
                for (int i = 0; i < 50 && first + i * step <= axis.ViewMax + step * 1e-9; i++)
                {
                    double value = Math.Round((first + i * step) / step) * step;
                    float p = toPixel(axis, value);
                    if (axis.MajorGrid.Enabled)
                    {
                        if (axis.IsX)
                        {
                            g.DrawLine(grid, p, plot.Top, p, plot.Bottom);
                        }
                        else
                        {
                            g.DrawLine(grid, plot.Left, p, plot.Right, p);
                        }
                    }
                    if (axis.LabelStyle.Enabled)
                    {
                        string text = value.ToString(format);
                        SizeF s = g.MeasureString(text, Font);
                        PointF at = name == AxisName.X ? new PointF(p - s.Width / 2, plot.Bottom + 2)
                            : name == AxisName.X2 ? new PointF(p - s.Width / 2, plot.Top - s.Height - 2)
                            : name == AxisName.Y ? new PointF(plot.Left - s.Width - 2, p - s.Height / 2)
                            : new PointF(plot.Right + 2, p - s.Height / 2);
                        g.DrawString(text, Font, label, at);
                    }
                }
            }
            using (Pen pen = new Pen(axis.LineColor))
            {
                if (axis.IsX)
                {
                    float y = name == AxisName.X ? plot.Bottom : plot.Top;
                    g.DrawLine(pen, plot.Left, y, plot.Right, y);
                }
                else
                {
                    float x = name == AxisName.Y ? plot.Left : plot.Right;
                    g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                }
            }
            if (!string.IsNullOrEmpty(axis.Title))
            {
                SizeF s = g.MeasureString(axis.Title, axis.TitleFont);
                RectangleF area = axis.Area.AreaRect;
                PointF at = name == AxisName.X ? new PointF(plot.Left + (plot.Width - s.Width) / 2, area.Bottom - s.Height)
                    : name == AxisName.Y2 ? new PointF(area.Right - s.Width, area.Top)
                    : new PointF(area.Left + 2, area.Top);
                using (Brush brush = new SolidBrush(axis.TitleForeColor))
                {
                    g.DrawString(axis.Title, axis.TitleFont, brush, at);
                }
            }
        }

        private static void drawSeries(Graphics g, ChartArea area, Series series, Color color)
        {
            Axis x = axisOf(area, series, true);
            Axis y = axisOf(area, series, false);
            List<PointF> points = new List<PointF>(series.Points.Count);
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                if (!double.IsNaN(point.YValues[0]) && !double.IsInfinity(point.YValues[0]))
                {
                    points.Add(new PointF(toPixel(x, point.XValue), toPixel(y, point.YValues[0])));
                }
            }
            using (Pen pen = new Pen(color, series.BorderWidth))
            using (Brush brush = new SolidBrush(color))
            {
                switch (series.ChartType)
                {
                    case SeriesChartType.Point:
                        foreach (PointF p in points)
                        {
                            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                        }
                        break;
                    case SeriesChartType.Column:
                        float zero = toPixel(y, Math.Max(y.ViewMin, Math.Min(y.ViewMax, 0)));
                        float width = Math.Max(1, area.PlotRect.Width / Math.Max(points.Count, 1) * 0.8f);
                        foreach (PointF p in points)
                        {
                            g.FillRectangle(brush, p.X - width / 2, Math.Min(p.Y, zero), width, Math.Abs(zero - p.Y));
                        }
                        break;
                    case SeriesChartType.StepLine:
                        List<PointF> steps = new List<PointF>();
                        for (int i = 0; i < points.Count; i++)
                        {
                            if (i > 0)
                            {
                                steps.Add(new PointF(points[i].X, points[i - 1].Y));
                            }
                            steps.Add(points[i]);
                        }
                        if (steps.Count > 1)
                        {
                            g.DrawLines(pen, steps.ToArray());
                        }
                        break;
                    case SeriesChartType.Spline:
                        if (points.Count > 1)
                        {
                            g.DrawCurve(pen, points.ToArray());
                        }
                        break;
                    // This stub draws every chart type other than the four above as a plain line,
                    // for example Area, Bar or Pie; the real Chart draws each type in its own way.
                    default:
                        if (points.Count > 1)
                        {
                            g.DrawLines(pen, points.ToArray());
                        }
                        break;
                }
            }
        }

        private static void drawCursor(Graphics g, Cursor cursor)
        {
            RectangleF plot = cursor.Axis.Area.PlotRect;
            bool x = cursor.Axis.IsX;
            if (!double.IsNaN(cursor.SelectionStart) && !double.IsNaN(cursor.SelectionEnd))
            {
                float a = toPixel(cursor.Axis, cursor.SelectionStart);
                float b = toPixel(cursor.Axis, cursor.SelectionEnd);
                using (Brush brush = new SolidBrush(Color.FromArgb(80, Color.LightGray)))
                {
                    g.FillRectangle(brush, x ? RectangleF.FromLTRB(Math.Min(a, b), plot.Top, Math.Max(a, b), plot.Bottom)
                        : RectangleF.FromLTRB(plot.Left, Math.Min(a, b), plot.Right, Math.Max(a, b)));
                }
            }
            if (!double.IsNaN(cursor.Position))
            {
                float p = toPixel(cursor.Axis, cursor.Position);
                using (Pen pen = new Pen(cursor.LineColor))
                {
                    if (x)
                    {
                        g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    }
                    else
                    {
                        g.DrawLine(pen, plot.Left, p, plot.Right, p);
                    }
                }
            }
        }

        private void drawAnnotation(Graphics g, VerticalLineAnnotation line, Size size)
        {
            if (line == null || !line.Visible || line.AxisX == null || line.AxisY == null || !line.AxisX.Area.Visible)
            {
                return;
            }
            RectangleF plot = line.AxisY.Area.PlotRect;
            float x = toPixel(line.AxisX, line.AnchorX);
            float y1 = line.IsInfinitive ? plot.Top : toPixel(line.AxisY, line.AnchorY);
            float y2 = line.IsInfinitive ? plot.Bottom : y1 + (float)(double.IsNaN(line.Height) ? 0 : line.Height * size.Height / 100);
            ChartArea clip = string.IsNullOrEmpty(line.ClipToChartArea) ? null : ChartAreas.FindByName(line.ClipToChartArea);
            if (clip != null)
            {
                g.SetClip(clip.PlotRect);
            }
            using (Pen pen = new Pen(line.LineColor, line.LineWidth))
            {
                pen.StartCap = capOf(line.StartCap);
                pen.EndCap = capOf(line.EndCap);
                g.DrawLine(pen, x, y1, x, y2);
            }
            g.ResetClip();
        }

        private static LineCap capOf(LineAnchorCapStyle style)
        {
            return style == LineAnchorCapStyle.Arrow ? LineCap.ArrowAnchor : style == LineAnchorCapStyle.Square ? LineCap.SquareAnchor : LineCap.Flat;
        }

        /// <summary>
        /// Each legend at the top right, listing the series shown in it (a series without a legend
        /// name is in the first) by LegendText, or by name.
        /// </summary>
        private void drawLegends(Graphics g, Size size)
        {
            float line = Font.Height;
            for (int l = 0; l < Legends.Count; l++)
            {
                List<int> shown = new List<int>();
                float width = 0;
                for (int i = 0; i < Series.Count; i++)
                {
                    Series series = Series[i];
                    if (series.IsVisibleInLegend && (series.Legend == Legends[l].Name || (string.IsNullOrEmpty(series.Legend) && l == 0)))
                    {
                        shown.Add(i);
                        width = Math.Max(width, g.MeasureString(legendText(series), Font).Width);
                    }
                }
                if (shown.Count == 0)
                {
                    continue;
                }
                RectangleF box = new RectangleF(size.Width - width - line - 12, Titles.Count * (line + 4) + 4, width + line + 8, shown.Count * line + 4);
                fill(g, box, Legends[l].BackColor, Legends[l].BackSecondaryColor, Legends[l].BackGradientStyle);
                using (Pen border = new Pen(Legends[l].BorderColor))
                using (Brush text = new SolidBrush(Legends[l].ForeColor))
                {
                    g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);
                    for (int k = 0; k < shown.Count; k++)
                    {
                        using (Brush swatch = new SolidBrush(seriesColor(shown[k])))
                        {
                            g.FillRectangle(swatch, box.X + 3, box.Y + 2 + k * line + line / 4, line - 4, line / 2);
                        }
                        g.DrawString(legendText(Series[shown[k]]), Font, text, box.X + line + 3, box.Y + 2 + k * line);
                    }
                }
            }
        }

        private static string legendText(Series series)
        {
            return string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText;
        }
    }
}
