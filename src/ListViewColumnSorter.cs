/*
 * Compare reads the SortColumn text of both rows and tries three readings in turn: numbers first,
 * then time stamps, then case-insensitive text. All three use the always view's current frame
 * culture, and the result is negated for a descending Order. The caller sets SortColumn and Order
 * before it sorts.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace HART264
{
    /// <summary>
    /// Sorts list view rows by the text of one column: as numbers when both texts are numbers,
    /// as times when both are time stamps (written with '/' replaced by '.'), else as text.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private readonly IAlwaysView objAlwaysView;

        public ListViewColumnSorter(IAlwaysView alwaysView)
        {
            objAlwaysView = alwaysView;
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            // With Order None every pair compares equal, so this comparer imposes no order.
            if (Order == SortOrder.None)
            {
                return 0;
            }
            string textX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string textY = ((ListViewItem)y).SubItems[SortColumn].Text;
            CultureInfo culture = objAlwaysView.CurrentFrameCulture;

            int result;
            double numberX, numberY;
            DateTime timeX, timeY;
            // Both texts must parse as numbers to take this branch; "10" and "9" then compare as
            // 10 > 9, whereas as text "10" would come first.
            if (double.TryParse(textX, NumberStyles.Float, culture, out numberX) && double.TryParse(textY, NumberStyles.Float, culture, out numberY))
            {
                result = numberX.CompareTo(numberY);
            }
            else if (TryParseTime(textX, culture, out timeX) && TryParseTime(textY, culture, out timeY))
            {
                result = timeX.CompareTo(timeY);
            }
            else
            {
                result = string.Compare(textX, textY, true, culture);
            }
            // Ascending 1 against 2 gives -1; descending turns that into 1.
            return Order == SortOrder.Descending ? -result : result;
        }

        private static bool TryParseTime(string text, CultureInfo culture, out DateTime time)
        {
            // The second try puts the culture's date separator wherever a '.' stands, so a stamp
            // stored with '.' still parses under a culture whose separator is '/'.
            return DateTime.TryParse(text, culture, DateTimeStyles.None, out time)
                || DateTime.TryParse(text.Replace(".", culture.DateTimeFormat.DateSeparator), culture, DateTimeStyles.None, out time);
        }
    }
}
