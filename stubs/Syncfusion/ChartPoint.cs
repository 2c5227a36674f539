// Stand-in for Syncfusion's ChartPoint (cannot be had here); own code written from the callers.
namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>One point of a series: an X value and its Y values.</summary>
    public class ChartPoint
    {
        private readonly double x;
        private readonly double[] yValues;

        public ChartPoint(double x, double[] yValues)
        {
            this.x = x;
            this.yValues = yValues;
        }

        public double X
        {
            get { return x; }
        }

        public double[] YValues
        {
            get { return yValues; }
        }
    }
}
