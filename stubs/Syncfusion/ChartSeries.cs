// Stand-in for Syncfusion's ChartSeries and its point list (cannot be had here); own code written from the callers.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>A named series of points, drawn against its X and Y axes.</summary>
    public class ChartSeries
    {
        private readonly string name;
        private readonly ChartPointIndexer points;
        private readonly ChartStyleInfo style = new ChartStyleInfo();

        public ChartSeries(string name)
        {
            this.name = name;
            points = new ChartPointIndexer(this);
        }

        public string Name
        {
            get { return name; }
        }

        public ChartSeriesType Type { get; set; }

        public ChartStyleInfo Style
        {
            get { return style; }
        }

        /// <summary>Axis the X values are drawn against; the chart's primary X axis when null.</summary>
        public ChartAxis XAxis { get; set; }

        /// <summary>Axis the Y values are drawn against; the chart's primary Y axis when null.</summary>
        public ChartAxis YAxis { get; set; }

        public ChartPointIndexer Points
        {
            get { return points; }
        }

        /// <summary>The chart showing this series, set when it is added to one.</summary>
        internal ChartControl Chart { get; set; }
    }

    /// <summary>The points of a series, in the order they were added.</summary>
    public class ChartPointIndexer : IEnumerable
    {
        private readonly List<ChartPoint> list = new List<ChartPoint>();
        private readonly ChartSeries series;

        internal ChartPointIndexer(ChartSeries series)
        {
            this.series = series;
        }

        internal List<ChartPoint> List
        {
            get { return list; }
        }

        public int Add(double x, params double[] yValues)
        {
            list.Add(new ChartPoint(x, yValues));
            if (series.Chart != null)
            {
                series.Chart.Invalidate();
            }
            return list.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
