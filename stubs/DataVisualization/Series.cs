/*
 * Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting: series, data
 * points, legends, titles and annotations. Only the members that BreathZoom uses are here.
 */
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }
    public enum ChartValueType { Auto, DateTime }
    public enum MarkerStyle { None, Triangle }

    /// <summary>
    /// Points drawn as a line. A point's X is its X value, or its index in the series where the
    /// X value given was not a number.
    /// </summary>
    public class Series : ChartElement
    {
        Color color;
        bool enabled = true;
        AxisType yAxisType;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; } = 1;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public ChartValueType XValueType { get; set; }

        /// <summary>
        /// Line colour; alpha 0 hides the series, and no colour gives a default one.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public AxisType YAxisType
        {
            get { return yAxisType; }
            set { yAxisType = value; Changed(); }
        }

        internal double XOf(int index)
        {
            double x = Points[index].XValue;
            return double.IsNaN(x) ? index : x;
        }
    }

    public class DataPointCollection : ChartNamedElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series) : base(series) { }

        /// <summary>
        /// Adds a point with the first Y value; an X value that is not a number (a string) makes
        /// the point's X its index.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is string ? double.NaN : Convert.ToDouble(xValue);
            Add(new DataPoint(x, Convert.ToDouble(yValue[0])));
            return Count - 1;
        }
    }

    public class DataPoint : ChartElement
    {
        bool isEmpty;

        /// <summary>
        /// NaN when the point's X is its index.
        /// </summary>
        internal readonly double XValue;
        internal readonly double YValue;

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        /// <summary>
        /// An empty point has no line to or from it and no marker, and is left out of the range.
        /// </summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
            set { isEmpty = value; Changed(); }
        }
    }

    public class Legend : ChartElement
    {
        public bool Enabled { get; set; } = true;
        public string Title { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// Text drawn centred at the top of the chart.
    /// </summary>
    public class Title : ChartElement
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// A shape placed by values of its axes.
    /// </summary>
    public abstract class Annotation : ChartElement
    {
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public string ClipToChartArea { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        internal abstract void Paint(Graphics g);
    }

    /// <summary>
    /// A line at X over the whole height of the plot of its X axis.
    /// </summary>
    public class VerticalLineAnnotation : Annotation
    {
        public bool IsInfinitive { get; set; }

        internal override void Paint(Graphics g)
        {
            RectangleF plot = ((ChartArea)AxisX.Parent).PlotRectangle;
            float x = (float)AxisX.ValueToPixelPosition(X);
            using (Pen pen = new Pen(LineColor, LineWidth))
            {
                g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
        }
    }

    /// <summary>
    /// A box with its corner at X/Y, Width and Height in percent of the chart.
    /// </summary>
    public class RectangleAnnotation : Annotation
    {
        internal override void Paint(Graphics g)
        {
            Size size = Chart.ClientSize;
            using (Pen pen = new Pen(LineColor, LineWidth))
            {
                g.DrawRectangle(pen, (float)AxisX.ValueToPixelPosition(X), (float)AxisY.ValueToPixelPosition(Y), (float)(Width * size.Width / 100), (float)(Height * size.Height / 100));
            }
        }
    }
}
