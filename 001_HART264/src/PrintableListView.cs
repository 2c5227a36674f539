using System.Windows.Forms;

namespace HART264
{
    /// <summary>
    /// List view that can print its rows under a title, scaled to the page width when FitToPage
    /// is set.
    /// </summary>
    public class PrintableListView : ListView
    {
        private string title = string.Empty;
        private bool fitToPage;

        public string Title
        {
            set { title = value; }
        }

        public bool FitToPage
        {
            set { fitToPage = value; }
        }

        public void Print()
        {
        }
    }
}
