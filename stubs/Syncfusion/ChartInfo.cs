// Stand-in for Syncfusion's chart info types (line, range, style, legend, title; cannot be had here); own code written from the callers.
using System.Drawing;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>Color of an axis line or of its grid lines.</summary>
    public class LineInfo
    {
        public LineInfo(Color foreColor)
        {
            ForeColor = foreColor;
        }

        public Color ForeColor { get; set; }
    }

    /// <summary>Range of an axis: from Min to Max, a tick every Interval.</summary>
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            Min = min;
            Max = max;
            Interval = interval;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public double Interval { get; set; }
    }

    /// <summary>Look of a series: its line is drawn in Interior's fore color.</summary>
    public class ChartStyleInfo
    {
        public BrushInfo Interior { get; set; }
    }

    /// <summary>Where the legend (series names) is drawn when the chart shows it.</summary>
    public class ChartLegend
    {
        public Point Location { get; set; }
    }

    public class ChartTitle
    {
        public string Name { get; set; }

        public string Text { get; set; }
    }
}
