// Stand-in for Syncfusion's chart collections (axes, series, titles; cannot be had here); own code written from the callers.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>The axes of a chart; 0 and 1 are the primary X and Y axes.</summary>
    public class ChartAxisCollection
    {
        private readonly List<ChartAxis> list = new List<ChartAxis>();
        private readonly ChartControl chart;

        internal ChartAxisCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ChartAxis this[int index]
        {
            get { return list[index]; }
        }

        internal List<ChartAxis> List
        {
            get { return list; }
        }

        public int Add(ChartAxis axis)
        {
            list.Add(axis);
            chart.Invalidate();
            return list.Count - 1;
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
            chart.Invalidate();
        }
    }

    public class ChartSeriesCollection
    {
        private readonly List<ChartSeries> list = new List<ChartSeries>();
        private readonly ChartControl chart;

        internal ChartSeriesCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ChartSeries this[int index]
        {
            get { return list[index]; }
        }

        public int Add(ChartSeries series)
        {
            list.Add(series);
            series.Chart = chart;
            chart.Invalidate();
            return list.Count - 1;
        }

        public void RemoveAt(int index)
        {
            list[index].Chart = null;
            list.RemoveAt(index);
            chart.Invalidate();
        }
    }

    public class ChartTitleCollection
    {
        private readonly List<ChartTitle> list = new List<ChartTitle>();
        private readonly ChartControl chart;

        internal ChartTitleCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ChartTitle this[int index]
        {
            get { return list[index]; }
        }

        public int Add(ChartTitle title)
        {
            list.Add(title);
            chart.Invalidate();
            return list.Count - 1;
        }
    }
}
