// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled where the real chart is not
// (Mono's is a skeleton whose ChartAreas.Add throws). Only the members that frmIERN uses: DataBind fills
// each series' points from the DataSource table, and the chart paints plain bars (the default chart type)
// or lines (Spline), each series in its chart area's rectangle, scaled to the axis maxima.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Solid }

    public enum SeriesChartType { Column, Spline }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void DataBind()
        {
            DataTable dt = (DataTable)DataSource;
            foreach (Series series in Series)
            {
                series.Points.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    series.Points.Add(new DataPoint(Convert.ToDouble(row[series.XValueMember]), Convert.ToDouble(row[series.YValueMembers])));
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Series series in Series.Where(s => s.Points.Count > 0))
            {
                ChartArea area = ChartAreas.FirstOrDefault(a => a.Name == series.ChartArea) ?? ChartAreas[0];
                // The area's Position is always applied, even when Auto is true; the real chart
                // lays out the area itself while Auto is set.
                RectangleF rect = new RectangleF(Width * area.Position.X / 100, Height * area.Position.Y / 100,
                    Width * area.Position.Width / 100, Height * area.Position.Height / 100);
                double maxX = double.IsNaN(area.AxisX.Maximum) ? series.Points.Max(p => p.XValue) : area.AxisX.Maximum;
                double maxY = double.IsNaN(area.AxisY.Maximum) ? series.Points.Max(p => p.YValues[0]) : area.AxisY.Maximum;
                float zero = area.AxisY.IsReversed ? rect.Top : rect.Bottom;
                float scaleX = rect.Width / (float)(maxX > 0 ? maxX : 1);
                float scaleY = (area.AxisY.IsReversed ? 1 : -1) * rect.Height / (float)(maxY > 0 ? maxY : 1);
                Func<double, float> x = v => rect.Left + (float)v * scaleX;
                Func<double, float> y = v => zero + (float)v * scaleY;
                using (Pen pen = new Pen(series.Color))
                {
                    if (series.ChartType == SeriesChartType.Spline)
                    {
                        // Points are joined by straight segments here; the real Spline type draws
                        // a smoothed curve.
                        PointF[] line = series.Points.Select(p => new PointF(x(p.XValue), y(p.YValues[0]))).ToArray();
                        if (line.Length > 1) e.Graphics.DrawLines(pen, line);
                    }
                    else
                    {
                        // Column points are drawn as thin lines up from the baseline, not as the
                        // real chart's filled bars.
                        foreach (DataPoint p in series.Points)
                            e.Graphics.DrawLine(pen, x(p.XValue), zero, x(p.XValue), y(p.YValues[0]));
                    }
                }
            }
        }
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public string AlignWithChartArea { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class Axis
    {
        /// <summary>
        /// Titles, grids and scale-view settings are stored but never drawn or acted on, unlike in
        /// the real chart.
        /// </summary>
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public bool IsReversed { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class Grid
    {
        public bool Enabled { get; set; }
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public double SmallScrollSize { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100F;
        public float Height { get; set; } = 100F;
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Series default to SteelBlue here; the real chart leaves Color empty and takes a palette
        /// colour for each series.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public List<DataPoint> Points { get; } = new List<DataPoint>();
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
