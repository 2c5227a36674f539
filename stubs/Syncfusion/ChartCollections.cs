// Stand-in for Syncfusion's chart collections (axes, series, titles; cannot be had here); own code written from the callers.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>A list of a chart's parts; every change redraws the chart.</summary>
    public abstract class ChartPartCollection<T>
    {
        private readonly List<T> list = new List<T>();

        internal ChartPartCollection(ChartControl chart)
        {
            Chart = chart;
        }

        protected ChartControl Chart { get; private set; }

        public int Count
        {
            get { return list.Count; }
        }

        public T this[int index]
        {
            get { return list[index]; }
        }

        internal List<T> List
        {
            get { return list; }
        }

        public int Add(T part)
        {
            list.Add(part);
            Attach(part, Chart);
            Chart.Invalidate();
            return list.Count - 1;
        }

        public void RemoveAt(int index)
        {
            Attach(list[index], null);
            list.RemoveAt(index);
            Chart.Invalidate();
        }

        /// <summary>Hands the part the chart it now belongs to (null when removed).</summary>
        protected virtual void Attach(T part, ChartControl chart)
        {
        }
    }

    /// <summary>The axes of a chart; 0 and 1 are the primary X and Y axes.</summary>
    public class ChartAxisCollection : ChartPartCollection<ChartAxis>
    {
        internal ChartAxisCollection(ChartControl chart) : base(chart)
        {
        }
    }

    public class ChartSeriesCollection : ChartPartCollection<ChartSeries>
    {
        internal ChartSeriesCollection(ChartControl chart) : base(chart)
        {
        }

        protected override void Attach(ChartSeries series, ChartControl chart)
        {
            series.Chart = chart;
        }
    }

    public class ChartTitleCollection : ChartPartCollection<ChartTitle>
    {
        internal ChartTitleCollection(ChartControl chart) : base(chart)
        {
        }
    }
}
