// Stand-in for Syncfusion's chart enums (cannot be had here); own code written from the callers.
namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>How an axis gets its range: Set = from its Range (Min, Max, Interval).</summary>
    public enum ChartAxisRangeType
    {
        Set = 0
    }

    public enum ChartOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public enum ChartSeriesType
    {
        Line = 0
    }
}
