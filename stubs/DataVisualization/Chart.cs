// Stand-in for the chart control of System.Windows.Forms.DataVisualization (outside code: Mono's
// copy of that assembly leaves the chart unimplemented). Only the members PrisaTix uses: a chart
// of named areas and series; each enabled series is drawn as a line or as points, scaled to the
// range of all points.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Bright }
    public enum SeriesChartType { Point, Line }
    public enum MarkerStyle { None, Cross }
    public enum ChartDashStyle { NotSet, Dash, Dot }

    public class NamedCollection<T> : Collection<T>
    {
        private readonly Func<T, string> _Name;
        internal NamedCollection(Func<T, string> name) { _Name = name; }
        public T FindByName(string name) { return this.FirstOrDefault(x => _Name(x) == name); }
        public T this[string name]
        {
            get { T item = FindByName(name); if (item == null) throw new ArgumentException(name); return item; }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new NamedCollection<ChartArea>(a => a.Name);
            Series = new NamedCollection<Series>(s => s.Name);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        public NamedCollection<ChartArea> ChartAreas { get; private set; }
        public NamedCollection<Series> Series { get; private set; }
        public ChartColorPalette Palette { get; set; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The library lays out each series in the chart area named by its ChartArea, with axes,
        /// grid and labels; this stub only fills the first area's back color and draws every
        /// enabled series into one shared rectangle, all scaled together to the range of their
        /// points.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(4, 4, Width - 9, Height - 9);
            if (ChartAreas.Count > 0)
                using (Brush b = new SolidBrush(ChartAreas[0].BackColor)) e.Graphics.FillRectangle(b, r);
            List<DataPoint> all = Series.Where(s => s.Enabled).SelectMany(s => s.Points).ToList();
            if (all.Count == 0 || r.Width <= 0 || r.Height <= 0) return;
            double x0 = all.Min(p => p.X), x1 = all.Max(p => p.X), y0 = all.Min(p => p.Y), y1 = all.Max(p => p.Y);
            Func<DataPoint, PointF> map = p => new PointF(
                r.Left + (float)(x1 > x0 ? (p.X - x0) / (x1 - x0) : 0.5) * r.Width,
                r.Bottom - (float)(y1 > y0 ? (p.Y - y0) / (y1 - y0) : 0.5) * r.Height);
            foreach (Series s in Series.Where(s => s.Enabled && s.Points.Count > 0))
            {
                PointF[] pts = s.Points.Select(map).ToArray();
                using (Pen pen = new Pen(s.Color))
                {
                    pen.DashStyle = s.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : s.BorderDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
                    if (s.ChartType == SeriesChartType.Line && pts.Length > 1)
                        e.Graphics.DrawLines(pen, pts);
                    else
                        foreach (PointF p in pts) e.Graphics.DrawRectangle(pen, p.X - 1, p.Y - 1, 2, 2);
                }
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class Axis
    {
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    /// <summary>The stand-in never zooms, so a reset leaves the full range shown.</summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public void ZoomReset(int numberOfViews) { }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color MarkerBorderColor { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double x, double y) { Add(new DataPoint { X = x, Y = y }); return Count - 1; }
    }
}
