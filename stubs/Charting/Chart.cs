// 图表控件替身：Mono 自带的 System.Windows.Forms.DataVisualization 在 Chart.BeginInit 中抛出
// NotImplementedException，也不绘制数据系列。这里只提供 frmFFT 用到的成员，用 System.Drawing
// 绘制图表区、坐标轴、网格、标签和柱形图。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas = new List<ChartArea>();
        public List<Legend> Legends = new List<Legend>();
        public List<Series> Series = new List<Series>();

        public Chart()
        {
            DoubleBuffered = true;
        }

        public void BeginInit() { }

        /// <summary>
        /// BeginInit does nothing in this stub, and EndInit links only the series present at that
        /// moment, so only their point changes repaint the chart; the real Chart repaints for any
        /// series.
        /// </summary>
        public void EndInit()
        {
            foreach (Series series in Series)
                series.Points.m_Chart = this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;
            // Only the first chart area is drawn and legends never are, unlike the real Chart,
            // which renders every area and its legends.
            ChartArea area = ChartAreas[0];
            Graphics g = e.Graphics;
            // 绘图区：图表伸出父窗体右边时，只用可见的部分
            int iWidth = Parent == null ? Width : Math.Min(Width, Parent.ClientSize.Width - Left);
            Rectangle rc = new Rectangle(80, 15, iWidth - 110, Height - 65);
            using (Brush brush = new SolidBrush(area.BackColor))
                g.FillRectangle(brush, rc);
            Axis x = area.AxisX, y = area.AxisY;
            Func<double, float> fX = v => rc.Left + (float)((v - x.Minimum) / (x.Maximum - x.Minimum) * rc.Width);
            Func<double, float> fY = v => rc.Bottom - (float)((v - y.Minimum) / (y.Maximum - y.Minimum) * rc.Height);
            // Axes never scale themselves here: when both limits are left at their default of 0,
            // the grid and bars are skipped, whereas the real Chart treats unset limits as
            // automatic.
            bool bX = x.Maximum > x.Minimum, bY = y.Maximum > y.Minimum;
            using (Pen penX = new Pen(x.MajorGrid.LineColor), penY = new Pen(y.MajorGrid.LineColor))
            {
                // 网格线与数值标签，每 Interval 一格
                if (bX && x.Interval > 0)
                    for (double v = x.Minimum; v <= x.Maximum; v += x.Interval)
                    {
                        g.DrawLine(penX, fX(v), rc.Top, fX(v), rc.Bottom);
                        if (x.CustomLabels.Count == 0)
                            DrawText(g, v.ToString(), fX(v), rc.Bottom + 3);
                    }
                if (bY && y.Interval > 0)
                    for (double v = y.Minimum; v <= y.Maximum; v += y.Interval)
                    {
                        g.DrawLine(penY, rc.Left, fY(v), rc.Right, fY(v));
                        SizeF size = g.MeasureString(v.ToString(), Font);
                        g.DrawString(v.ToString(), Font, Brushes.Black, rc.Left - size.Width - 3, fY(v) - size.Height / 2);
                    }
            }
            // 自定义标签代替数值标签；FromPosition 为 0 的标签位于 ToPosition / 2 处
            if (bX)
                foreach (CustomLabel label in x.CustomLabels)
                    DrawText(g, label.Text, fX(label.ToPosition / 2), rc.Bottom + 3);
            // 数据系列：柱形图
            if (bX && bY)
            {
                float fWidth = Math.Max(1, rc.Width / (float)(x.Maximum - x.Minimum) * 0.8f);
                g.SetClip(rc);
                foreach (Series series in Series)
                    using (Brush brush = new SolidBrush(series.Color))
                        foreach (PointF pt in series.Points)
                        {
                            float fTop = Math.Max(rc.Top - 1, fY(pt.Y)), fBottom = Math.Min(rc.Bottom + 1, fY(0));
                            if (fBottom > fTop)
                                g.FillRectangle(brush, fX(pt.X) - fWidth / 2, fTop, fWidth, fBottom - fTop);
                        }
                g.ResetClip();
            }
            // 坐标轴与标题
            using (Pen penX = new Pen(x.LineColor), penY = new Pen(y.LineColor))
            {
                g.DrawLine(penX, rc.Left, rc.Bottom, rc.Right, rc.Bottom);
                g.DrawLine(penY, rc.Left, rc.Top, rc.Left, rc.Bottom);
            }
            DrawText(g, x.Title, rc.Left + rc.Width / 2f, rc.Bottom + 22);
            g.TranslateTransform(30, rc.Top + rc.Height / 2f);
            g.RotateTransform(-90);
            DrawText(g, y.Title, 0, 0);
            g.ResetTransform();
        }

        /// <summary>
        /// 以 fX 为中心、fY 为顶端绘制文本
        /// </summary>
        private void DrawText(Graphics g, string sText, float fX, float fY)
        {
            if (string.IsNullOrEmpty(sText))
                return;
            g.DrawString(sText, Font, Brushes.Black, fX - g.MeasureString(sText, Font).Width / 2, fY);
        }
    }

    public class ChartArea
    {
        public string Name;
        public Color BackColor;
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class Axis
    {
        public double Minimum;
        public double Maximum;
        public double Interval;
        public string Title;
        public Color LineColor = Color.Black;
        public Grid MajorGrid = new Grid();
        public LabelStyle LabelStyle = new LabelStyle();
        public List<CustomLabel> CustomLabels = new List<CustomLabel>();
    }

    public class Grid
    {
        public Color LineColor = Color.Black;
    }

    public class LabelStyle
    {
        /// <summary>
        /// Angle is stored but ignored when labels are drawn; the real Chart rotates axis labels by
        /// it.
        /// </summary>
        public int Angle;
    }

    public class CustomLabel
    {
        public double ToPosition;
        public string Text;
    }

    public class Legend
    {
        public string Name;
    }

    public class Series
    {
        public string Name;
        public string ChartArea;
        public string Legend;
        public Color Color;
        public bool IsVisibleInLegend = true;
        public DataPointCollection Points = new DataPointCollection();
    }

    /// <summary>
    /// 数据点：AddY 的横坐标为点的序号
    /// </summary>
    public class DataPointCollection : List<PointF>
    {
        internal Control m_Chart;       //所属图表，数据变化时重绘

        public new void Clear()
        {
            base.Clear();
            if (m_Chart != null)
                m_Chart.Invalidate();
        }

        public void AddY(double y)
        {
            AddXY(Count, y);
        }

        public void AddXY(double x, double y)
        {
            Add(new PointF((float)x, (float)y));
            if (m_Chart != null)
                m_Chart.Invalidate();
        }
    }
}
