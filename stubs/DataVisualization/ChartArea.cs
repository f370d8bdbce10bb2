/*
 * Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting: chart areas,
 * their axes and cursor. Only the members that BreathZoom uses are here.
 */
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum DateTimeIntervalType { Auto, Number }

    /// <summary>
    /// A plot with its X axis, its primary and secondary Y axes and its X cursor.
    /// </summary>
    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true, AxisType.Primary);
            AxisY = new Axis(this, false, AxisType.Primary);
            AxisY2 = new Axis(this, false, AxisType.Secondary);
            CursorX = new Cursor { Parent = this };
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Axis[] Axes
        {
            get { return new[] { AxisX, AxisY, AxisY2 }; }
        }
        public Cursor CursorX { get; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        /// <summary>
        /// The plot in pixels of the chart: InnerPlotPosition in percent of the control, or a
        /// fixed margin while it is Auto.
        /// </summary>
        internal RectangleF PlotRectangle
        {
            get
            {
                Size size = Chart == null ? Size.Empty : Chart.ClientSize;
                ElementPosition p = InnerPlotPosition.Auto ? new ElementPosition { X = 5, Y = 10, Width = 90, Height = 80 } : InnerPlotPosition;
                return new RectangleF(size.Width * p.X / 100, size.Height * p.Y / 100, size.Width * p.Width / 100, size.Height * p.Height / 100);
            }
        }
    }

    /// <summary>
    /// Position in percent. Auto lets the chart choose.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>
    /// Maps values to pixels over its range: Minimum and Maximum where set, else the range of the
    /// points that are not empty in the enabled series on this axis.
    /// </summary>
    public class Axis : ChartElement
    {
        readonly bool isX;
        readonly AxisType type;
        double minimum = double.NaN;
        double maximum = double.NaN;
        bool isStartedFromZero = true;
        bool rounded;

        internal Axis(ChartArea area, bool isX, AxisType type)
        {
            Parent = area;
            this.isX = isX;
            this.type = type;
        }

        public IntervalAutoMode IntervalAutoMode { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public string Title { get; set; }
        public Color TitleForeColor { get; set; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        /// <summary>
        /// When true, the automatic range is widened to include 0.
        /// </summary>
        public bool IsStartedFromZero
        {
            get { return isStartedFromZero; }
            set { isStartedFromZero = value; Changed(); }
        }

        /// <summary>
        /// Set: fixes the start of the range (NaN: automatic). Get: the start of the range in use.
        /// </summary>
        public double Minimum
        {
            get { return Range()[0]; }
            set { minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return Range()[1]; }
            set { maximum = value; Changed(); }
        }

        /// <summary>
        /// From now on the range is widened to whole multiples of a power of ten.
        /// </summary>
        public void RoundAxisValues()
        {
            rounded = true;
            Changed();
        }

        public double ValueToPixelPosition(double axisValue)
        {
            return ToPixel(axisValue, Range());
        }

        public double PixelPositionToValue(double position)
        {
            double[] range = Range();
            RectangleF plot = ((ChartArea)Parent).PlotRectangle;
            double f = isX ? (position - plot.Left) / plot.Width : (plot.Bottom - position) / plot.Height;
            return range[0] + f * (range[1] - range[0]);
        }

        internal double ToPixel(double axisValue, double[] range)
        {
            RectangleF plot = ((ChartArea)Parent).PlotRectangle;
            double f = (axisValue - range[0]) / (range[1] - range[0]);
            return isX ? plot.Left + f * plot.Width : plot.Bottom - f * plot.Height;
        }

        /// <summary>
        /// Minimum and maximum in use. An axis with no data spans 0 to 1.
        /// </summary>
        internal double[] Range()
        {
            double min = minimum;
            double max = maximum;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                double low = double.PositiveInfinity;
                double high = double.NegativeInfinity;
                ChartArea area = (ChartArea)Parent;
                Chart chart = area.Chart;
                foreach (Series series in chart == null ? new Series[0] : chart.SeriesOf(area))
                {
                    if (!series.Enabled || (!isX && series.YAxisType != type)) { continue; }
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        if (series.Points[i].IsEmpty) { continue; }
                        double v = isX ? series.XOf(i) : series.Points[i].YValue;
                        low = Math.Min(low, v);
                        high = Math.Max(high, v);
                    }
                }
                if (low > high) { low = 0; high = 1; }
                if (isStartedFromZero) { low = Math.Min(low, 0); high = Math.Max(high, 0); }
                if (double.IsNaN(min)) { min = low; }
                if (double.IsNaN(max)) { max = high; }
            }
            if (rounded && max > min)
            {
                double step = Math.Pow(10, Math.Floor(Math.Log10(max - min)));
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            if (max <= min) { max = min + 1; }
            return new[] { min, max };
        }
    }

    public class Grid
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    /// <summary>
    /// A vertical line at Position and a selected band from SelectionStart to SelectionEnd, all
    /// values of the X axis; NaN shows none.
    /// </summary>
    public class Cursor : ChartElement
    {
        double position = double.NaN;
        double selectionStart = double.NaN;
        double selectionEnd = double.NaN;
        int lineWidth = 1;

        public double Position
        {
            get { return position; }
            set { position = value; Changed(); }
        }

        public double SelectionStart
        {
            get { return selectionStart; }
            set { selectionStart = value; Changed(); }
        }

        public double SelectionEnd
        {
            get { return selectionEnd; }
            set { selectionEnd = value; Changed(); }
        }

        /// <summary>
        /// Width of the cursor line; 0 hides it.
        /// </summary>
        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Changed(); }
        }

        public bool IsUserSelectionEnabled { get; set; }

        /// <summary>
        /// Puts the cursor on the whole X value under the pixel.
        /// </summary>
        public void SetCursorPixelPosition(PointF point, bool roundToBoundary)
        {
            Position = ValueAt(point, roundToBoundary);
        }

        /// <summary>
        /// The whole X value under the pixel, kept inside the axis range when roundToBoundary is
        /// true.
        /// </summary>
        internal double ValueAt(PointF point, bool roundToBoundary)
        {
            Axis axis = ((ChartArea)Parent).AxisX;
            double[] range = axis.Range();
            double value = Math.Round(axis.PixelPositionToValue(point.X));
            return roundToBoundary ? Math.Max(range[0], Math.Min(range[1], value)) : value;
        }
    }
}
