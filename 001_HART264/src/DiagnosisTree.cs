using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// Status tree of the diagnosis overview, built from the diagnosis configuration file.
    /// </summary>
    internal class DiagnosisTree : UserControl, IView
    {
        /// <summary>Raised when an alarm is shown or changes value.</summary>
        internal event EventHandler<CustomDiagnosisInfo> UpdateDiagRecordingHandler;

        /// <summary>Raised when an alarm goes away.</summary>
        internal event EventHandler<CustomDiagnosisInfo> AlarmRemovedHandler;

        /// <summary>File name of the diagnosis configuration (in the installation root).</summary>
        internal string ConfigFileName { get; set; }

        internal void Initialize(IAlwaysView alwaysView, DiagnosisControlType controlType, DTGSVItems svItems)
        {
        }

        internal void ClearNodes()
        {
        }

        internal void CleanUp()
        {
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
