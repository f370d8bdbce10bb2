/*
 * Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting, written for
 * BreathZoom from the way Form1 calls it. It holds only the types and members that the program
 * uses. Mono's own copy of the library throws NotImplementedException in several of them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A control that draws its chart areas, series, titles and annotations. Every change to one
    /// of its parts invalidates it, so the change shows at the next paint.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick };

        /// <summary>
        /// Chart area in which the left button was pressed for a selection, null when none.
        /// </summary>
        ChartArea selectingArea;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Annotations = new ChartNamedElementCollection<Annotation>(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<Annotation> Annotations { get; }

        // Nothing is laid out before painting, so there is nothing to hold back during initialisation.
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Series drawn in the area: those naming it, and those naming none when it is the first.
        /// </summary>
        internal IEnumerable<Series> SeriesOf(ChartArea area)
        {
            return Series.Where(s => s.ChartArea == area.Name || (string.IsNullOrEmpty(s.ChartArea) && ChartAreas.IndexOf(area) == 0));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            float top = 2;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text, font);
                using (Brush brush = new SolidBrush(title.ForeColor))
                {
                    g.DrawString(title.Text, font, brush, (ClientSize.Width - size.Width) / 2, top);
                }
                top += size.Height;
            }
            foreach (ChartArea area in ChartAreas)
            {
                PaintArea(g, area);
            }
            foreach (Annotation annotation in Annotations)
            {
                if (string.IsNullOrEmpty(annotation.ClipToChartArea)) { g.ResetClip(); }
                else { g.SetClip(ChartAreas[annotation.ClipToChartArea].PlotRectangle); }
                annotation.Paint(g);
            }
            g.ResetClip();
            base.OnPaint(e);
        }

        void PaintArea(Graphics g, ChartArea area)
        {
            RectangleF plot = area.PlotRectangle;
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            g.SetClip(plot);
            Cursor cursor = area.CursorX;
            if (!double.IsNaN(cursor.SelectionStart) && !double.IsNaN(cursor.SelectionEnd))
            {
                float a = (float)area.AxisX.ValueToPixelPosition(cursor.SelectionStart);
                float b = (float)area.AxisX.ValueToPixelPosition(cursor.SelectionEnd);
                using (Brush brush = new SolidBrush(Color.FromArgb(80, Color.Gray)))
                {
                    g.FillRectangle(brush, Math.Min(a, b), plot.Top, Math.Abs(a - b), plot.Height);
                }
            }
            foreach (Series series in SeriesOf(area))
            {
                PaintSeries(g, area, series);
            }
            if (!double.IsNaN(cursor.Position) && cursor.LineWidth > 0)
            {
                float x = (float)area.AxisX.ValueToPixelPosition(cursor.Position);
                using (Pen pen = new Pen(Color.Red, cursor.LineWidth))
                {
                    g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                }
            }
            g.ResetClip();
        }

        /// <summary>
        /// Draws the series as a line through its points in order, broken at every empty point,
        /// with a marker at each point that is not empty when a marker style is set.
        /// </summary>
        void PaintSeries(Graphics g, ChartArea area, Series series)
        {
            Color color = series.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.Color;
            if (!series.Enabled || color.A == 0) { return; }
            Axis yAxis = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
            double[] xRange = area.AxisX.Range();
            double[] yRange = yAxis.Range();
            List<PointF> line = new List<PointF>();
            List<PointF> markers = new List<PointF>();
            using (Pen pen = new Pen(color, series.BorderWidth))
            {
                for (int i = 0; i <= series.Points.Count; i++)
                {
                    if (i == series.Points.Count || series.Points[i].IsEmpty)
                    {
                        if (line.Count > 1) { g.DrawLines(pen, line.ToArray()); }
                        line.Clear();
                        continue;
                    }
                    PointF p = new PointF((float)area.AxisX.ToPixel(series.XOf(i), xRange), (float)yAxis.ToPixel(series.Points[i].YValue, yRange));
                    line.Add(p);
                    if (series.MarkerStyle != MarkerStyle.None) { markers.Add(p); }
                }
            }
            float h = series.MarkerSize / 2f;
            using (Brush fill = new SolidBrush(series.MarkerColor.IsEmpty ? color : series.MarkerColor))
            using (Pen border = new Pen(series.MarkerBorderColor.IsEmpty ? color : series.MarkerBorderColor, series.MarkerBorderWidth))
            {
                foreach (PointF p in markers)
                {
                    PointF[] triangle = { new PointF(p.X, p.Y - h), new PointF(p.X - h, p.Y + h), new PointF(p.X + h, p.Y + h) };
                    g.FillPolygon(fill, triangle);
                    if (series.MarkerBorderWidth > 0) { g.DrawPolygon(border, triangle); }
                }
            }
        }

        /// <summary>
        /// With IsUserSelectionEnabled, pressing the left button inside a plot starts a selection
        /// there, and dragging moves its end.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            selectingArea = ChartAreas.FirstOrDefault(a => a.CursorX.IsUserSelectionEnabled && a.PlotRectangle.Contains(e.Location));
            if (e.Button == MouseButtons.Left && selectingArea != null)
            {
                Cursor cursor = selectingArea.CursorX;
                cursor.SelectionStart = cursor.SelectionEnd = cursor.ValueAt(e.Location, true);
            }
            else { selectingArea = null; }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selectingArea != null && e.Button == MouseButtons.Left)
            {
                selectingArea.CursorX.SelectionEnd = selectingArea.CursorX.ValueAt(e.Location, true);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            selectingArea = null;
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// Base of every part of a chart. A change to a part invalidates the chart that holds it.
    /// </summary>
    public class ChartElement
    {
        /// <summary>
        /// The chart or the part that holds this one, set when it is added.
        /// </summary>
        internal object Parent;

        public string Name { get; set; }

        internal Chart Chart
        {
            get { return Parent as Chart ?? (Parent as ChartElement)?.Chart; }
        }

        internal void Changed()
        {
            Chart?.Invalidate();
        }
    }

    /// <summary>
    /// Parts of a chart, by index and by name. Adding, removing or clearing invalidates the chart.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly ChartElement owner = new ChartElement();

        internal ChartNamedElementCollection(object parent)
        {
            owner.Parent = parent;
        }

        public T this[string name]
        {
            get { return this.First(e => e.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner.Parent;
            base.InsertItem(index, item);
            owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Changed();
        }
    }

    /// <summary>
    /// Drawing surface handed to paint code.
    /// </summary>
    public class ChartGraphics
    {
        public Graphics Graphics { get; set; }
    }
}
