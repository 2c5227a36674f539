// Stand-in for Syncfusion's ChartAxis (cannot be had here); own code written from the callers.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>An axis of a chart: its range, title, line and grid colors.</summary>
    public class ChartAxis
    {
        private readonly MinMaxInfo range = new MinMaxInfo(0, 10, 1);
        private readonly LineInfo lineType = new LineInfo(Color.Black);
        private readonly LineInfo gridLineType = new LineInfo(Color.LightGray);

        public ChartAxis()
        {
        }

        internal ChartAxis(ChartOrientation orientation)
        {
            Orientation = orientation;
        }

        public ChartOrientation Orientation { get; set; }

        public string Title { get; set; }

        public bool DrawGrid { get; set; }

        public ChartAxisRangeType RangeType { get; set; }

        /// <summary>Kept only: it matters for ranges found from the data, and every range here is set.</summary>
        public bool ForceZero { get; set; }

        public MinMaxInfo Range
        {
            get { return range; }
        }

        public LineInfo LineType
        {
            get { return lineType; }
        }

        public LineInfo GridLineType
        {
            get { return gridLineType; }
        }
    }
}
