// Stand-in for the DTM framework's interfaces (the real framework cannot be had here); written from the callers.

using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>A view (page or control) the applet item manager notifies about its items.</summary>
    public interface IView
    {
        ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager);
        ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong);
        ViewResult Show();
        ViewResult Hide();
        ViewResult Destroy();
    }

    /// <summary>The item table of one DTM instance, reached by item handle.</summary>
    public interface IAppletItemManager
    {
        GeneralCodes fncRegisterView(IView view);
        void fncUnRegisterView(IView view);
        GeneralCodes fncStartFormbyRef(ref IView view, string formTypeName);
        GeneralCodes fncRegisterViewAtAppletItem(string objectName, bool shadow, int viewHandle, ref int itemHandle);
        GeneralCodes fncRegisterViewAtAppletItem(string objectName, bool shadow, int viewHandle, ref int itemHandle, int p5, int p6);
        int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow);
        GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow);
        GeneralCodes fncGetOctets(int itemHandle, ref int[] value, bool shadow);
        GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow);
        GeneralCodes fncGetUIntValue(int itemHandle, ref double value);
        void fncGetBooleanValue(int itemHandle, ref bool value);
        void fncGetHartDate(int itemHandle, ref int[] value, bool shadow);
        GeneralCodes fncPutValueAsString(int itemHandle, string value);
        void fncPutUIntValue(int itemHandle, double value);
    }

    /// <summary>A control bound to applet items by its parent view.</summary>
    public interface IRegUnregister
    {
        GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent);
        GeneralCodes UnRegister();
        DataState ControlDataChanged();
        bool CommitParameterChange();
        bool DiscardParameterChange();
        bool RefreshResourceString();
    }

    /// <summary>A view that hands texts, pictures and edit states to its controls.</summary>
    public interface IResource
    {
        string GetTextFromResource(string ResourceId);
        Icon GetIconFromResource(string ResourceId);
        Image GetImageFromResource(string ResourceId);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError);
        void PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo);
        void UpdateParameterDataState(string ObjectName, DataState ParameterState);
        bool IsLaunchedfromMDI { set; }
    }

    public interface IResourceServer
    {
        void SetCulture(string cultureName);
        void SetCulture(int lcid);
        string GetString(string resourceName);
        string GetStringFromFile(string resourceName, string fileName);
        /// <summary>Returns an Icon.</summary>
        object GetIconFromFile(string resourceId, string fileName);
        /// <summary>Returns an Image.</summary>
        object GetImageFromFile(string resourceId, string fileName);
    }

    public interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    /// <summary>The DTM's start-always view as the frame's FDT manager calls it.</summary>
    public interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fDTManagerCallback);
        bool VerifyDataset();
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset);
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type);
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type);
    }

    /// <summary>The frame's FDT manager as the DTM calls it back.</summary>
    public interface IFDTManagerCallback
    {
        IAppletItemManager FetchAppletItemmanager();
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        bool InvokeSVAppletRegisterView(ref IView view, string p2, string p3);
        bool NormalSequenceRequest(string p1, string p2);
        void OnItemListChanged(ItemListtype type);
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
        void ReleaseStartAlwaysViewRef();
    }

    /// <summary>Message boxes, error messages and environment facts of the framework.</summary>
    public interface IDlg
    {
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFilePath, long helpContext);
        void DTGErrorMsg(string component, SeverityLevel severity, string message);
        void BELLAVANErrorMsg(string component, SeverityLevel severity, string message);
        void CleanUp();
        CultureInfo GetOSCultureInfo { get; }
        string GetInstallationRoot { get; }
        IAppletItemManager AppletItemMngRef { set; }
        ICComDlg ComDlg { get; }
    }

    /// <summary>The save-file dialog of IDlg.</summary>
    public interface ICComDlg
    {
        string Title { set; }
        string Filter { set; }
        string DefaultExt { set; }
        bool AddExtension { set; }
        string FileName { get; }
        DialogResult ShowSaveFileDialog();
    }

    public interface IDlgHelp
    {
        void ShowHelp(Control owner, int countryCode, string helpFileName);
    }
}
