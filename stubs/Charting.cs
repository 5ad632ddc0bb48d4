// Stand-in, off Windows only, for the System.Windows.Forms.DataVisualization.Charting members that
// UserPage13 uses: Mono ships that assembly as a shell that throws. It draws each series as a line
// over the axis views (X from ScaleView.Position for ScaleView.Size points, Y from 0 to
// AxisY.ScaleView.Size); a series with BorderWidth 0 is not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        Spline
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        private Timer timer = new Timer() { Interval = 500, Enabled = true };

        /// <summary>
        /// Redraws twice a second, so that new points show.
        /// </summary>
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += delegate { Invalidate(); };
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            Axis x = ChartAreas[0].AxisX, y = ChartAreas[0].AxisY;
            Rectangle plot = new Rectangle(40, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 30));
            using (Pen axisPen = new Pen(x.LineColor))
            {
                e.Graphics.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                e.Graphics.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }
            double xFrom = x.ScaleView.Position, xSize = x.ScaleView.Size > 0 ? x.ScaleView.Size : 1;
            double ySize = y.ScaleView.Size > 0 ? y.ScaleView.Size : 1;
            using (Brush labelBrush = new SolidBrush(y.LabelStyle.ForeColor))
            {
                // Labels use the control's Font, not LabelStyle.Font, which this stub never reads.
                // Grids, legends and ChartArea.BackColor are not drawn either, unlike the library.
                e.Graphics.DrawString(ySize.ToString("0.##"), Font, labelBrush, 0, plot.Top);
                e.Graphics.DrawString(xFrom.ToString("0"), Font, labelBrush, plot.Left, plot.Bottom + 2);
                e.Graphics.DrawString((xFrom + xSize).ToString("0"), Font, labelBrush, plot.Right - 20, plot.Bottom + 2);
            }
            foreach (Series series in Series.Where(s => s.BorderWidth > 0 && s.Points.Count > 1))
            {
                // Y always runs from 0 to ScaleView.Size, whatever the data, where the library
                // fits an unset axis to the points. A Spline series is drawn as straight segments
                // here, while the library curves it.
                PointF[] line = series.Points.Select(p => new PointF(
                    (float)(plot.Left + (p.XValue - xFrom) / xSize * plot.Width),
                    (float)(plot.Bottom - p.YValue / ySize * plot.Height))).ToArray();
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                {
                    e.Graphics.SetClip(plot);
                    e.Graphics.DrawLines(pen, line);
                    e.Graphics.ResetClip();
                }
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public bool IsLabelAutoFit { get; set; }
        public Color LineColor { get; set; } = Color.Gray;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Gray;
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }

    public class AxisScaleView
    {
        public double Position { get; set; }
        public double Size { get; set; }

        public void Zoom(double viewStart, double viewEnd)
        {
            Position = viewStart;
            Size = viewEnd - viewStart;
        }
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
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        /// <summary>
        /// One Y value per point, where the library's DataPoint keeps a YValues array.
        /// </summary>
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>
        /// Returns nothing, unlike the library's AddXY, which returns the new point's index.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
        }
    }
}
