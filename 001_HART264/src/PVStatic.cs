using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// Diagnosis screen with the process-value statistics (sibling of CompensationStatic).
    /// </summary>
    public sealed class PVStatic : UserControl, IView
    {
        private IAlwaysView objAlwaysView;

        internal IAlwaysView SetAlwaysView
        {
            set { objAlwaysView = value; }
        }

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
    }
}
