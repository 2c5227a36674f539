/*
 * A Windows Forms user control that wraps a Syncfusion chart and plots line curves against X and Y
 * axes that can be configured. The constructor builds the chart, clears it with Reset and adds a
 * default X axis, Y axis and curve, so curve index 0 exists from the start. The first AddXAxis or
 * AddYAxis call after a reset styles the chart's primary axis and returns 0 or 1. Later calls
 * append new axes and return their position in the chart's Axes collection. AddCurve binds a new
 * line series to two such indices, and DrawCurve appends points to a series by its index. Reset
 * removes every series and every axis beyond the first two, then re-arms the first-axis flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;


namespace HART264
{
    public sealed class H264XYPlot : System.Windows.Forms.UserControl
    {
        #region Variables
        /// <summary>
        /// Pairs the axis indices a curve was created with; AddCurve appends one per series to
        /// arrSeriesAxis, in the same order as series are added to the chart.
        /// </summary>
        internal struct StructAxisIndex
        {
            internal int XAxisIndex;
            internal int YAxisIndex;
        }
        /// <summary>
        /// While true, the next AddXAxis or AddYAxis call reconfigures the primary axis instead of
        /// creating one; the constructor and Reset set these flags, and the first call for each
        /// direction clears them.
        /// </summary>
        private bool bIsFirstXAxis;
        private bool bIsFirstYAxis;
        /// <summary>
        /// Counters raised by the add methods and zeroed by Reset; intCurveCount also supplies the
        /// index that AddCurve returns.
        /// </summary>
        private int intXAxisCount;
        private int intCurveCount;
        private int intYAxisCount;
        /// <summary>
        /// Holds the index returned by the constructor's default AddXAxis call, which is 0 because
        /// it is the first X axis.
        /// </summary>
        private int XIndex;
        private Syncfusion.Windows.Forms.Chart.ChartControl chartControl1;
        /// <summary>
        /// Grows by one StructAxisIndex for each successful AddCurve call.
        /// </summary>
        private ArrayList arrSeriesAxis;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public H264XYPlot()
        {
            InitializeComponent();
            arrSeriesAxis = new ArrayList();
            bIsFirstXAxis = true;
            bIsFirstYAxis = true;
            // The chart built just above has no series yet, so this call mainly zeroes the
            // counters before the default axes are added.
            Reset();
            this.chartControl1.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, System.Drawing.Color.FromArgb(255, 216, 228, 248), System.Drawing.Color.FromArgb(255, 216, 228, 248));
            this.chartControl1.BackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);
            this.chartControl1.ShowLegend = false;
            // With a range of 0 to 100 and 10 intervals, the tick spacing is (100 - 0) / 10 = 10;
            // YIndex comes back as 1, and the default curve becomes index 0.
            XIndex = AddXAxis("X", 0, 100, 10, Color.Red, false, Color.BlueViolet);
            int YIndex = AddYAxis("Y", 0, 100, 10, Color.Blue, false, Color.BurlyWood);
            AddCurve("SquareRoot", XIndex, YIndex, Color.Black);
            this.chartControl1.Text = "Linearization";
        }
        #endregion

        #region Methods
        internal void Reset()
        {
            try
            {
                int i = 0;
                int count = this.chartControl1.Series.Count;
                // Removes series from the end so the indices still to be removed stay valid as the
                // collection shrinks.
                for (i = count - 1; i >= 0; i--)
                {
                    this.chartControl1.Series.RemoveAt(i);
                }

                count = this.chartControl1.Axes.Count;
                // Keeps the first two axes because the add methods hand out 0 and 1 for the
                // primary axes and reuse them after a reset.
                if (count > 2)
                {
                    for (i = count - 1; i >= 2; i--)
                    {
                        this.chartControl1.Axes.RemoveAt(i);
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {

            }
            // Counters and flags are reset even if an IndexOutOfRangeException cut the removal
            // short.
            this.intXAxisCount = 0;
            this.intYAxisCount = 0;
            this.intCurveCount = 0;

            this.bIsFirstXAxis = true;
            this.bIsFirstYAxis = true;
        }
        /// <summary>
        /// Appends one point to the series at curveIndex. An index outside the Series collection,
        /// or an exact X/Y duplicate found by a linear scan, is ignored. Doubles are compared
        /// exactly, so 1.0 and 1.0000001 both get stored.
        /// </summary>
        internal void DrawCurve(int curveIndex, double valueX, double valueY)
        {
            try
            {
                if (curveIndex >= this.chartControl1.Series.Count || curveIndex < 0)
                {
                    return;
                }
                foreach (Syncfusion.Windows.Forms.Chart.ChartPoint Point in this.chartControl1.Series[curveIndex].Points)
                {
                    if (Point.X == valueX && Point.YValues[0] == valueY)
                    {
                        return;
                    }
                }
                // Each point carries a single Y value, which is the one the duplicate check
                // compares.
                this.chartControl1.Series[curveIndex].Points.Add(valueX, new double[] { valueY });
            }
            catch (System.IndexOutOfRangeException)
            {
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <summary>
        /// Here intervals is a count of divisions, not a spacing: a range of 0 to 50 with 5
        /// intervals gives a spacing of 10, and 0 is replaced by 5 to avoid a division by zero.
        /// When minRange is greater than maxRange, the method returns -1 and changes nothing. When
        /// the two are equal, the spacing is 0.
        /// </summary>
        internal int AddXAxis(string axisUnit, double minRange, double maxRange, double intervals, Color axisColor, bool drawGrid, Color gridColor)
        {
            if (intervals == 0)
            {
                intervals = 5;
            }
            if (minRange > maxRange)
            {
                return -1;
            }
            int Index = 0;

            // The first X axis after construction or Reset restyles the primary axis in place and
            // always reports index 0.
            if (bIsFirstXAxis == true)
            {
                this.chartControl1.PrimaryXAxis.Title = axisUnit;
                this.chartControl1.PrimaryXAxis.DrawGrid = drawGrid;
                if (drawGrid)
                {
                    this.chartControl1.PrimaryXAxis.GridLineType.ForeColor = gridColor;
                }
                this.chartControl1.PrimaryXAxis.LineType.ForeColor = axisColor;
                this.chartControl1.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                this.chartControl1.PrimaryXAxis.Range.Min = minRange;
                this.chartControl1.PrimaryXAxis.Range.Max = maxRange;
                this.chartControl1.PrimaryXAxis.Range.Interval = (maxRange - minRange) / intervals;
                this.bIsFirstXAxis = false;
                Index = 0;
            }
            else
            {
                Syncfusion.Windows.Forms.Chart.ChartAxis ChrtAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();
                ChrtAxis.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Horizontal;
                ChrtAxis.Title = axisUnit;
                ChrtAxis.DrawGrid = drawGrid;
                if (drawGrid)
                {
                    ChrtAxis.GridLineType.ForeColor = gridColor;
                }
                ChrtAxis.LineType.ForeColor = axisColor;
                ChrtAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                ChrtAxis.Range.Min = minRange;
                ChrtAxis.Range.Max = maxRange;
                ChrtAxis.Range.Interval = (maxRange - minRange) / intervals;
                // Later X axes are appended, and their position in Axes is what AddCurve expects
                // as axisXIndex.
                Index = this.chartControl1.Axes.Add(ChrtAxis);
            }
            // Counts both branches, but not the early -1 return.
            this.intXAxisCount++;
            return Index;
        }

        /// <summary>
        /// Mirrors AddXAxis for vertical axes, except that the primary Y axis reports index 1.
        /// </summary>
        internal int AddYAxis(string axisUnit, double minRange, double maxRange, double intervals, Color axisColor, bool drawGrid, Color gridColor)
        {
            if (intervals == 0)
            {
                intervals = 5;
            }
            if (minRange > maxRange)
            {
                return -1;
            }
            int Index = 0;
            if (bIsFirstYAxis == true)
            {
                this.chartControl1.PrimaryYAxis.Title = axisUnit;
                this.chartControl1.PrimaryYAxis.DrawGrid = drawGrid;
                if (drawGrid)
                {
                    this.chartControl1.PrimaryYAxis.GridLineType.ForeColor = gridColor;
                }
                this.chartControl1.PrimaryYAxis.LineType.ForeColor = axisColor;
                this.chartControl1.PrimaryYAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                this.chartControl1.PrimaryYAxis.Range.Min = minRange;
                this.chartControl1.PrimaryYAxis.Range.Max = maxRange;
                this.chartControl1.PrimaryYAxis.Range.Interval = (maxRange - minRange) / intervals;
                // Index 1 is the primary Y axis's slot, the second of the two axes that Reset
                // keeps.
                Index = 1; 
                this.bIsFirstYAxis = false;
            }
            else
            {
                Syncfusion.Windows.Forms.Chart.ChartAxis ChrtAxis = new Syncfusion.Windows.Forms.Chart.ChartAxis();
                ChrtAxis.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Vertical;
                ChrtAxis.Title = axisUnit;
                ChrtAxis.DrawGrid = drawGrid;
                if (drawGrid)
                {
                    ChrtAxis.GridLineType.ForeColor = gridColor;
                }
                ChrtAxis.LineType.ForeColor = axisColor;
                ChrtAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
                ChrtAxis.Range.Min = minRange;
                ChrtAxis.Range.Max = maxRange;
                ChrtAxis.Range.Interval = (maxRange - minRange) / intervals;
                Index = this.chartControl1.Axes.Add(ChrtAxis);
            }
            this.intYAxisCount++;
            return Index;
        }

        /// <summary>
        /// Rejects only negative axis indices, such as the -1 from a failed AddXAxis or AddYAxis.
        /// The returned intCurveCount - 1 matches the series' position in the chart because Reset
        /// empties Series and zeroes the counter together.
        /// </summary>
        internal int AddCurve(string name, int axisXIndex, int axisYIndex, Color curveColor)
        {
            if (axisXIndex < 0)
            {
                return -1;
            }
            if (axisYIndex < 0)
            {
                return -1;
            }
            Syncfusion.Windows.Forms.Chart.ChartSeries curveSeries = new Syncfusion.Windows.Forms.Chart.ChartSeries(name);
            curveSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            curveSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, curveColor, curveColor);
            curveSeries.XAxis = this.chartControl1.Axes[axisXIndex];
            curveSeries.YAxis = this.chartControl1.Axes[axisYIndex];
            curveSeries.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            this.chartControl1.Series.Add(curveSeries);
            StructAxisIndex idx;
            idx = new StructAxisIndex();
            idx.XAxisIndex = axisXIndex;
            idx.YAxisIndex = axisYIndex;
            arrSeriesAxis.Add(idx);
            this.intCurveCount++;
            return this.intCurveCount - 1;
        }

        #endregion

        #region DisposeMethod
        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base control release the chart and its other resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Visual Designer Methods

        /// <summary>
        /// Designer-built layout that docks the chart to fill the control; afterwards the
        /// constructor sets the chart text, the interior brush and the back colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.chartControl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.SuspendLayout();
            // 
            // chartControl1
            // 
            this.chartControl1.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240))));
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Legend.Location = new System.Drawing.Point(350, 75);
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PrimaryYAxis.ForceZero = true;
            this.chartControl1.Size = new System.Drawing.Size(459, 300);
            this.chartControl1.TabIndex = 4;
            this.chartControl1.Text = "chartControl1";
            this.chartControl1.Title.Name = "Default";
            this.chartControl1.Title.Text = "chartControl1";
            this.chartControl1.Titles.Add(this.chartControl1.Title);

            // 
            // H264XYPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartControl1);
            this.Name = "H264XYPlot";
            this.Size = new System.Drawing.Size(459, 300);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
