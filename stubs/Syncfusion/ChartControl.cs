// Stand-in for Syncfusion's ChartControl (cannot be had here); own code written from the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>
    /// XY line chart: titles on top, the plot area with its grid lines and series, horizontal
    /// axes below it and vertical axes left of it, each with its ticks, labels and title.
    /// </summary>
    public class ChartControl : Control
    {
        private const int Gap = 8;
        private const int TickLength = 4;

        private readonly ChartAxis primaryXAxis = new ChartAxis(ChartOrientation.Horizontal);
        private readonly ChartAxis primaryYAxis = new ChartAxis(ChartOrientation.Vertical);
        private readonly ChartAxisCollection axes;
        private readonly ChartSeriesCollection series;
        private readonly ChartTitleCollection titles;
        private readonly ChartTitle title = new ChartTitle();
        private readonly ChartLegend legend = new ChartLegend();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            axes = new ChartAxisCollection(this);
            series = new ChartSeriesCollection(this);
            titles = new ChartTitleCollection(this);
            axes.Add(primaryXAxis);
            axes.Add(primaryYAxis);
            ShowLegend = true;
        }

        /// <summary>Fill of the whole control.</summary>
        public BrushInfo BackInterior { get; set; }

        /// <summary>Fill of the plot area.</summary>
        public BrushInfo ChartInterior { get; set; }

        public bool ShowLegend { get; set; }

        public ChartAxis PrimaryXAxis
        {
            get { return primaryXAxis; }
        }

        public ChartAxis PrimaryYAxis
        {
            get { return primaryYAxis; }
        }

        public ChartAxisCollection Axes
        {
            get { return axes; }
        }

        public ChartSeriesCollection Series
        {
            get { return series; }
        }

        /// <summary>The default title; it shows once added to Titles and follows the control's Text.</summary>
        public ChartTitle Title
        {
            get { return title; }
        }

        public ChartTitleCollection Titles
        {
            get { return titles; }
        }

        public ChartLegend Legend
        {
            get { return legend; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            title.Text = Text;
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;
            if (BackInterior != null)
            {
                using (Brush brush = BackInterior.CreateBrush())
                {
                    g.FillRectangle(brush, client);
                }
            }

            int top = client.Top + Gap;
            using (Font titleFont = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < titles.Count; i++)
                {
                    if (string.IsNullOrEmpty(titles[i].Text))
                    {
                        continue;
                    }
                    SizeF size = g.MeasureString(titles[i].Text, titleFont);
                    g.DrawString(titles[i].Text, titleFont, textBrush, client.Left + (client.Width - size.Width) / 2, top);
                    top += (int)Math.Ceiling(size.Height) + 2;
                }

                int lineHeight = (int)Math.Ceiling(g.MeasureString("0", Font).Height);
                List<ChartAxis> horizontal = new List<ChartAxis>();
                // Every horizontal axis is stacked below the plot and every vertical axis left of
                // it, in collection order; Syncfusion can also place an axis on the opposite side
                // of the plot, which this stub cannot do.
                List<ChartAxis> vertical = new List<ChartAxis>();
                for (int i = 0; i < axes.Count; i++)
                {
                    (axes[i].Orientation == ChartOrientation.Horizontal ? horizontal : vertical).Add(axes[i]);
                }

                int bottomBand = 0;
                int rightPad = Gap;
                foreach (ChartAxis axis in horizontal)
                {
                    bottomBand += HorizontalBand(axis, lineHeight);
                    float lastLabel = g.MeasureString(Label(axis.Range.Max), Font).Width / 2;
                    rightPad = Math.Max(rightPad, (int)Math.Ceiling(lastLabel) + 2);
                }
                List<int> verticalBands = new List<int>();
                int leftBand = 0;
                foreach (ChartAxis axis in vertical)
                {
                    float labelWidth = 0;
                    foreach (double value in Ticks(axis.Range))
                    {
                        labelWidth = Math.Max(labelWidth, g.MeasureString(Label(value), Font).Width);
                    }
                    int band = TickLength + (int)Math.Ceiling(labelWidth) + 2 + (string.IsNullOrEmpty(axis.Title) ? 0 : lineHeight + 6);
                    verticalBands.Add(band);
                    leftBand += band;
                }

                // The plot rectangle and all scaling come only from each axis's Range as set (0 to
                // 10 by 1 unless changed), and RangeType is never read; Syncfusion works out the
                // range from the series data when the range type is automatic.
                Rectangle plot = Rectangle.FromLTRB(client.Left + Gap + leftBand, top + lineHeight / 2, client.Right - rightPad, client.Bottom - Gap - bottomBand);
                if (plot.Width < 1 || plot.Height < 1)
                {
                    return;
                }
                if (ChartInterior != null)
                {
                    using (Brush brush = ChartInterior.CreateBrush())
                    {
                        g.FillRectangle(brush, plot);
                    }
                }

                foreach (ChartAxis axis in axes.List)
                {
                    if (!axis.DrawGrid)
                    {
                        continue;
                    }
                    using (Pen pen = new Pen(axis.GridLineType.ForeColor))
                    {
                        foreach (double value in Ticks(axis.Range))
                        {
                            if (axis.Orientation == ChartOrientation.Horizontal)
                            {
                                float x = MapX(axis, value, plot);
                                g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                            }
                            else
                            {
                                float y = MapY(axis, value, plot);
                                g.DrawLine(pen, plot.Left, y, plot.Right, y);
                            }
                        }
                    }
                }

                DrawSeries(g, plot);

                int offset = 0;
                foreach (ChartAxis axis in horizontal)
                {
                    int y = plot.Bottom + offset;
                    using (Pen pen = new Pen(axis.LineType.ForeColor))
                    {
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                        foreach (double value in Ticks(axis.Range))
                        {
                            float x = MapX(axis, value, plot);
                            string text = Label(value);
                            g.DrawLine(pen, x, y, x, y + TickLength);
                            g.DrawString(text, Font, textBrush, x - g.MeasureString(text, Font).Width / 2, y + TickLength);
                        }
                    }
                    if (!string.IsNullOrEmpty(axis.Title))
                    {
                        float width = g.MeasureString(axis.Title, Font).Width;
                        g.DrawString(axis.Title, Font, textBrush, plot.Left + (plot.Width - width) / 2, y + TickLength + lineHeight + 2);
                    }
                    offset += HorizontalBand(axis, lineHeight);
                }

                offset = 0;
                for (int i = 0; i < vertical.Count; i++)
                {
                    ChartAxis axis = vertical[i];
                    int x = plot.Left - offset;
                    using (Pen pen = new Pen(axis.LineType.ForeColor))
                    {
                        g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                        foreach (double value in Ticks(axis.Range))
                        {
                            float y = MapY(axis, value, plot);
                            string text = Label(value);
                            SizeF size = g.MeasureString(text, Font);
                            g.DrawLine(pen, x - TickLength, y, x, y);
                            g.DrawString(text, Font, textBrush, x - TickLength - size.Width, y - size.Height / 2);
                        }
                    }
                    if (!string.IsNullOrEmpty(axis.Title))
                    {
                        float width = g.MeasureString(axis.Title, Font).Width;
                        var state = g.Save();
                        g.TranslateTransform(x - verticalBands[i] + 4, plot.Top + (plot.Height + width) / 2);
                        g.RotateTransform(-90);
                        g.DrawString(axis.Title, Font, textBrush, 0, 0);
                        g.Restore(state);
                    }
                    offset += verticalBands[i];
                }

                if (ShowLegend && series.Count > 0)
                {
                    DrawLegend(g, lineHeight, textBrush);
                }
            }
        }

        /// <summary>
        /// Each series is drawn as a line through the first Y value of its points, and a single
        /// point is drawn as a small circle, whatever chart type the series has; Syncfusion draws a
        /// series by its type, for example as columns or a pie.
        /// </summary>
        private void DrawSeries(Graphics g, Rectangle plot)
        {
            var state = g.Save();
            g.SetClip(plot);
            for (int i = 0; i < series.Count; i++)
            {
                ChartSeries curve = series[i];
                ChartAxis xAxis = curve.XAxis ?? primaryXAxis;
                ChartAxis yAxis = curve.YAxis ?? primaryYAxis;
                List<PointF> points = new List<PointF>();
                foreach (ChartPoint point in curve.Points.List)
                {
                    if (point.YValues != null && point.YValues.Length > 0)
                    {
                        points.Add(new PointF(MapX(xAxis, point.X, plot), MapY(yAxis, point.YValues[0], plot)));
                    }
                }
                using (Pen pen = new Pen(SeriesColor(curve)))
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(pen, points.ToArray());
                    }
                    else if (points.Count == 1)
                    {
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                    }
                }
            }
            g.Restore(state);
        }

        private void DrawLegend(Graphics g, int lineHeight, Brush textBrush)
        {
            float width = 0;
            for (int i = 0; i < series.Count; i++)
            {
                width = Math.Max(width, g.MeasureString(series[i].Name ?? string.Empty, Font).Width);
            }
            Rectangle box = new Rectangle(legend.Location, new Size(24 + (int)Math.Ceiling(width) + 4, series.Count * lineHeight + 4));
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            for (int i = 0; i < series.Count; i++)
            {
                int y = box.Top + 2 + i * lineHeight;
                using (Pen pen = new Pen(SeriesColor(series[i]), 2))
                {
                    g.DrawLine(pen, box.Left + 4, y + lineHeight / 2, box.Left + 20, y + lineHeight / 2);
                }
                g.DrawString(series[i].Name ?? string.Empty, Font, textBrush, box.Left + 24, y);
            }
        }

        private Color SeriesColor(ChartSeries curve)
        {
            return curve.Style.Interior != null ? curve.Style.Interior.ForeColor : ForeColor;
        }

        private static int HorizontalBand(ChartAxis axis, int lineHeight)
        {
            return TickLength + lineHeight + 2 + (string.IsNullOrEmpty(axis.Title) ? 0 : lineHeight + 2);
        }

        /// <summary>Tick values from Min to Max, one every Interval (only Min and Max without one).</summary>
        private static List<double> Ticks(MinMaxInfo range)
        {
            List<double> ticks = new List<double>();
            if (!(range.Interval > 0) || range.Max < range.Min)
            {
                ticks.Add(range.Min);
                if (range.Max != range.Min)
                {
                    ticks.Add(range.Max);
                }
                return ticks;
            }
            for (int i = 0; ; i++)
            {
                double value = range.Min + i * range.Interval;
                if (value > range.Max + range.Interval * 1e-9)
                {
                    break;
                }
                ticks.Add(value);
            }
            return ticks;
        }

        private static string Label(double value)
        {
            return value.ToString("G6", CultureInfo.CurrentCulture);
        }

        private static float MapX(ChartAxis axis, double value, Rectangle plot)
        {
            return Clamp(plot.Left + Fraction(axis.Range, value) * plot.Width);
        }

        private static float MapY(ChartAxis axis, double value, Rectangle plot)
        {
            return Clamp(plot.Bottom - Fraction(axis.Range, value) * plot.Height);
        }

        private static double Fraction(MinMaxInfo range, double value)
        {
            double span = range.Max - range.Min;
            return (value - range.Min) / (span == 0 ? 1 : span);
        }

        /// <summary>Keeps far-off points within what GDI+ can draw; the plot clip hides them.</summary>
        private static float Clamp(double value)
        {
            return (float)Math.Max(-100000, Math.Min(100000, value));
        }
    }
}
