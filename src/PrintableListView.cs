/*
 * Prints the list view's column headers and rows on the default printer, one page per PrintPage
 * event. Print checks for a valid printer, resets the row cursor and starts the job. PrintPage
 * advances intNextRow across calls and asks for another page while rows remain. The title appears
 * only on the first page, while the headers repeat on every page. DrawRow lays each line out in
 * the columns' on-screen widths, so FitToPage scales the whole page until those widths fill the
 * margin width.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// List view that can print its rows under a title, scaled to the page width when FitToPage
    /// is set. Print sends them to the default printer, page by page; without a printer it only
    /// says so.
    /// </summary>
    public class PrintableListView : ListView
    {
        private string strTitle = string.Empty;
        private bool blnFitToPage;
        /// <summary>
        /// Index of the next item to print, kept between PrintPage calls so each page continues
        /// where the last one stopped.
        /// </summary>
        private int intNextRow;

        public string Title
        {
            set { strTitle = value; }
        }

        public bool FitToPage
        {
            set { blnFitToPage = value; }
        }

        public void Print()
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = strTitle;
                if (!document.PrinterSettings.IsValid)
                {
                    Dlg.GetInstance.DTGErrorMsg(Name, SeverityLevel.Warning, "No printer is available.");
                    return;
                }
                // Reset here because a previous job leaves this at Items.Count, and the next job
                // would then print no rows.
                intNextRow = 0;
                document.PrintPage += PrintPage;
                document.Print();
            }
        }

        /// <summary>Draws the title (first page only), the column headers and the rows that fit.</summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            int width = 0;
            foreach (ColumnHeader column in Columns)
            {
                width += column.Width;
            }
            // Example: columns summing to 1000 pixels on a 650-unit margin give scale 0.65; with
            // no columns, or FitToPage off, the scale stays 1.
            float scale = blnFitToPage && width > 0 ? (float)bounds.Width / width : 1f;
            e.Graphics.TranslateTransform(bounds.Left, bounds.Top);
            e.Graphics.ScaleTransform(scale, scale);
            // Page height in the scaled coordinate space, so the fit test below compares like
            // units.
            float height = bounds.Height / scale;
            float y = 0;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                float line = bold.GetHeight(e.Graphics) + 4;
                if (intNextRow == 0 && strTitle.Length > 0)
                {
                    e.Graphics.DrawString(strTitle, bold, Brushes.Black, 0, y);
                    y += 2 * line;
                }
                string[] headers = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                {
                    headers[i] = Columns[i].Text;
                }
                y += DrawRow(e.Graphics, headers, bold, y);
                while (intNextRow < Items.Count && y + line <= height)
                {
                    ListViewItem item = Items[intNextRow++];
                    string[] cells = new string[item.SubItems.Count];
                    for (int i = 0; i < cells.Length; i++)
                    {
                        cells[i] = item.SubItems[i].Text;
                    }
                    y += DrawRow(e.Graphics, cells, Font, y);
                }
            }
            // Setting this makes PrintDocument call PrintPage again for the remaining rows.
            e.HasMorePages = intNextRow < Items.Count;
        }

        /// <summary>Draws one line of cells in the columns' widths; returns the height it took.</summary>
        private float DrawRow(Graphics graphics, string[] cells, Font font, float y)
        {
            float x = 0;
            float line = font.GetHeight(graphics) + 4;
            // Cells beyond the column count are not drawn, and each cell is laid out inside its
            // column's rectangle.
            for (int i = 0; i < cells.Length && i < Columns.Count; i++)
            {
                graphics.DrawString(cells[i], font, Brushes.Black, new RectangleF(x, y, Columns[i].Width, line));
                x += Columns[i].Width;
            }
            graphics.DrawLine(Pens.Gray, 0, y + line - 1, x, y + line - 1);
            return line;
        }
    }
}
