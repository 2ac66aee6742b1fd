// Stand-in for the data side of System.Windows.Forms.DataVisualization.Charting, the .NET Framework
// chart (Mono's copy throws when a series is added to a chart): DataPoint, Series and the named
// collections, with only the members the project uses. They hold the data plainly; Chart draws it.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One point: an X value and its Y values (the project uses the first).
    /// </summary>
    public class DataPoint
    {
        public DataPoint()
        {
            YValues = new double[1];
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection();
            ChartType = SeriesChartType.Column;
            BorderWidth = 1;
            IsVisibleInLegend = true;
            ChartArea = Legend = LegendText = ToolTip = string.Empty;
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>Empty: the chart's palette gives the colour.</summary>
        public Color Color { get; set; }
        /// <summary>Name of the chart area; empty means the first.</summary>
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public string ToolTip { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
    }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Elements looked up by index or by name; an element added without a name gets the type's
    /// name and the first free number ("Series1").
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                T element = FindByName(name);
                if (element == null)
                {
                    throw new ArgumentException(string.Format("A chart element with the name '{0}' could not be found.", name));
                }
                return element;
            }
        }

        public T FindByName(string name)
        {
            foreach (T element in this)
            {
                if (element.Name == name)
                {
                    return element;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            for (int n = 1; string.IsNullOrEmpty(item.Name); n++)
            {
                if (FindByName(typeof(T).Name + n) == null)
                {
                    item.Name = typeof(T).Name + n;
                }
            }
            base.InsertItem(index, item);
        }
    }
}
