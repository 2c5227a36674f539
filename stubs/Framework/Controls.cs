// Stand-in for the DTM framework's controls (the real framework cannot be had here); written from the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>Resolves resource ids through the nearest parent that is an IResource.</summary>
    internal static class ControlTexts
    {
        internal static string Resolve(Control control, string resourceId)
        {
            if (String.IsNullOrEmpty(resourceId))
                return String.Empty;
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                IResource resource = parent as IResource;
                if (resource != null)
                    return resource.GetTextFromResource(resourceId);
            }
            return resourceId;
        }

        /// <summary>The text of resourceId from the view the control registered with; empty without either.</summary>
        internal static string FromResource(IResource parent, string resourceId)
        {
            if (String.IsNullOrEmpty(resourceId) || parent == null)
                return String.Empty;
            return parent.GetTextFromResource(resourceId);
        }

        /// <summary>Registers the view at the named item; returns its handle, 0 when there is none.</summary>
        internal static int RegisterAt(IAppletItemManager manager, int viewHandle, string objectName)
        {
            int itemHandle = 0;
            if (String.IsNullOrEmpty(objectName))
                return 0;
            if (manager.fncRegisterViewAtAppletItem(objectName, false, viewHandle, ref itemHandle) != GeneralCodes.OK)
                return 0;
            return itemHandle;
        }
    }

    /// <summary>
    /// Header of a view: a menu strip (File, View, Help), a tool strip and an identification panel
    /// with a title. The tool-strip buttons raise the events the views subscribe; the views handle
    /// the menu items' Click themselves.
    /// </summary>
    public class DTGHeaderBar : UserControl
    {
        private const int IdentHeight = 68;

        private readonly MenuStrip mnsMenu = new MenuStrip();
        private readonly ToolStrip tlsTool = new ToolStrip();
        private readonly Panel pnlIdent = new Panel();
        private readonly Label lblTitle = new Label();
        private readonly ToolTip objToolTip = new ToolTip();
        private readonly Dictionary<string, ToolStripItem> dicTool = new Dictionary<string, ToolStripItem>();
        private readonly Dictionary<ToolStripItem, string> dicToolTipIds = new Dictionary<ToolStripItem, string>();
        private readonly Dictionary<string, string> dicOtherToolTipIds = new Dictionary<string, string>();

        private readonly ToolStripMenuItem mniNew = new ToolStripMenuItem("New");
        private readonly ToolStripMenuItem mniImpFile = new ToolStripMenuItem("Import from file");
        private readonly ToolStripMenuItem mniExpFile = new ToolStripMenuItem("Export to file");
        private readonly ToolStripMenuItem mniLoadFromDatabase = new ToolStripMenuItem("Load from database");
        private readonly ToolStripMenuItem mniSaveToDatabase = new ToolStripMenuItem("Save to database");
        private readonly ToolStripMenuItem mniPrint = new ToolStripMenuItem("Print");
        private readonly ToolStripMenuItem mniClose = new ToolStripMenuItem("Close");
        private readonly ToolStripMenuItem mniIdentification = new ToolStripMenuItem("Identification");
        private readonly ToolStripMenuItem mniNavigation = new ToolStripMenuItem("Navigation");
        private readonly ToolStripMenuItem mniToolBar = new ToolStripMenuItem("Toolbar");
        private readonly ToolStripMenuItem mniViewSetting = new ToolStripMenuItem("View settings");
        private readonly ToolStripMenuItem mniUs = new ToolStripMenuItem("User settings");
        private readonly ToolStripMenuItem mniUsDftStng = new ToolStripMenuItem("Default settings");
        private readonly ToolStripMenuItem mniUsCrtnStngAll = new ToolStripMenuItem("Current settings for all");
        private readonly ToolStripMenuItem mniHelpDTM = new ToolStripMenuItem("Help");
        private readonly ToolStripMenuItem mniAbout = new ToolStripMenuItem("About");

        private readonly ToolStripButton btnIdentification;
        private readonly ToolStripButton btnNavigation;
        private readonly ToolStripButton btnHelp;
        private readonly ToolStripButton btnPrint;
        private readonly ToolStripSeparator sepFourth = new ToolStripSeparator();

        public event EventHandler HideIdentificationClick;
        public event EventHandler HideNavClick;
        public event EventHandler PrintButtonClick;
        public event EventHandler HelpButtonClick;

        public DTGHeaderBar()
        {
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            file.DropDownItems.AddRange(new ToolStripItem[] { mniNew, mniImpFile, mniExpFile, mniLoadFromDatabase, mniSaveToDatabase, new ToolStripSeparator(), mniPrint, new ToolStripSeparator(), mniClose });
            ToolStripMenuItem view = new ToolStripMenuItem("View");
            mniIdentification.CheckOnClick = true;
            mniNavigation.CheckOnClick = true;
            mniToolBar.CheckOnClick = true;
            mniToolBar.Checked = true;
            view.DropDownItems.AddRange(new ToolStripItem[] { mniIdentification, mniNavigation, mniToolBar, mniViewSetting, mniUs, mniUsDftStng, mniUsCrtnStngAll });
            ToolStripMenuItem help = new ToolStripMenuItem("Help");
            help.DropDownItems.AddRange(new ToolStripItem[] { mniHelpDTM, mniAbout });
            mnsMenu.Items.AddRange(new ToolStripItem[] { file, view, help });

            foreach (string name in new string[] { "New", "FromDevice", "ToDevice", "LoadFromDatabase", "SaveToDatabase" })
                AddButton(name);
            AddTool("SepratorFirst", new ToolStripSeparator());
            foreach (string name in new string[] { "DataBase", "Device", "AdjustSetValue", "Calibration", "DevReset", "Diagnosis", "Observe", "Options", "Simulation", "Trend" })
                AddButton(name);
            AddTool("SepratorSecond", new ToolStripSeparator());
            btnIdentification = AddButton("Identification");
            btnNavigation = AddButton("Navigation");
            btnIdentification.CheckOnClick = true;
            btnNavigation.CheckOnClick = true;
            AddTool("Separator4", sepFourth);
            btnHelp = AddButton("Help");
            btnPrint = AddButton("Print");
            btnIdentification.Click += delegate(object sender, EventArgs e) { Raise(HideIdentificationClick, e); };
            btnNavigation.Click += delegate(object sender, EventArgs e) { Raise(HideNavClick, e); };
            btnHelp.Click += delegate(object sender, EventArgs e) { Raise(HelpButtonClick, e); };
            btnPrint.Click += delegate(object sender, EventArgs e) { Raise(PrintButtonClick, e); };

            lblTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            pnlIdent.Controls.Add(lblTitle);
            pnlIdent.Height = IdentHeight;
            pnlIdent.Dock = DockStyle.Top;
            tlsTool.Dock = DockStyle.Top;
            mnsMenu.Dock = DockStyle.Top;
            Controls.Add(pnlIdent);
            Controls.Add(tlsTool);
            Controls.Add(mnsMenu);
            ShowParts(true, true, true);
        }

        public MenuStrip HeaderBarMenuStrip { get { return mnsMenu; } }
        public ToolStripButton HeaderBarToolStripHelpButton { get { return btnHelp; } }
        public ToolStripButton HeaderBarToolStripPrintButton { get { return btnPrint; } }
        public ToolStripSeparator HeaderBarToolStripSeparator4 { get { return sepFourth; } }

        public ToolStripMenuItem AboutToolStripMenuItem { get { return mniAbout; } }
        public ToolStripMenuItem CloseToolStripMenuItem { get { return mniClose; } }
        public ToolStripMenuItem ExpFileToolStripMenuItem { get { return mniExpFile; } }
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get { return mniHelpDTM; } }
        public ToolStripMenuItem IdentficationToolStripMenuItem { get { return mniIdentification; } }
        public ToolStripMenuItem ImpFileToolStripMenuItem { get { return mniImpFile; } }
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get { return mniLoadFromDatabase; } }
        public ToolStripMenuItem NavigationToolStripMenuItem { get { return mniNavigation; } }
        public ToolStripMenuItem NewToolStripMenuItem { get { return mniNew; } }
        public ToolStripMenuItem PrintToolStripMenuItem { get { return mniPrint; } }
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get { return mniSaveToDatabase; } }
        public ToolStripMenuItem ToolBarToolStripMenuItem { get { return mniToolBar; } }
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get { return mniUsCrtnStngAll; } }
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get { return mniUsDftStng; } }
        public ToolStripMenuItem UsToolStripMenuItem { get { return mniUs; } }
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get { return mniViewSetting; } }

        public bool CheckIdentificationButton { get { return btnIdentification.Checked; } set { btnIdentification.Checked = value; } }
        public bool CheckNavigationButton { get { return btnNavigation.Checked; } set { btnNavigation.Checked = value; } }
        public bool CheckDataBase { set { Button("DataBase").Checked = value; } }
        public bool CheckDevice { set { Button("Device").Checked = value; } }
        public bool CheckFromDevice { set { Button("FromDevice").Checked = value; } }
        public bool CheckToDevice { set { Button("ToDevice").Checked = value; } }

        /// <summary>Only menu and identification panel; false shows all parts.</summary>
        public bool ShowMenuAndIdent { set { ShowParts(true, !value, true); } }
        /// <summary>Only menu and tool strip; false shows all parts.</summary>
        public bool ShowMenuAndTool { set { ShowParts(true, true, !value); } }
        /// <summary>Only the menu; false shows all parts.</summary>
        public bool ShowOnlyMenuBar { set { ShowParts(true, !value, !value); } }
        /// <summary>Only the tool strip; false shows all parts.</summary>
        public bool ShowOnlyToolBar { set { ShowParts(!value, true, !value); } }

        public bool EnableEditMenus
        {
            set
            {
                foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { mniNew, mniImpFile, mniExpFile, mniLoadFromDatabase, mniSaveToDatabase })
                    item.Enabled = value;
            }
        }

        public bool EnableIdentificationButton { set { btnIdentification.Enabled = value; } }
        public bool EnableNavigationButton { set { btnNavigation.Enabled = value; } }
        public bool EnableFromDeviceButton { set { dicTool["FromDevice"].Enabled = value; } }
        public bool EnableToDeviceButton { set { dicTool["ToDevice"].Enabled = value; } }
        public bool EnableButtonNew { set { dicTool["New"].Enabled = value; } }
        public bool EnableButtonLoadFromDatabase { set { dicTool["LoadFromDatabase"].Enabled = value; } }
        public bool EnableButtonSaveToDatabase { set { dicTool["SaveToDatabase"].Enabled = value; } }
        public bool EnableButtonDataBase { set { dicTool["DataBase"].Enabled = value; } }
        public bool EnableButtonDevice { set { dicTool["Device"].Enabled = value; } }
        public bool EnableButtonAdjustSetValue { set { dicTool["AdjustSetValue"].Enabled = value; } }
        public bool EnableButtonCalibration { set { dicTool["Calibration"].Enabled = value; } }
        public bool EnableButtonDevReset { set { dicTool["DevReset"].Enabled = value; } }
        public bool EnableButtonDiagnosis { set { dicTool["Diagnosis"].Enabled = value; } }
        public bool EnableButtonObserve { set { dicTool["Observe"].Enabled = value; } }
        public bool EnableButtonOptions { set { dicTool["Options"].Enabled = value; } }
        public bool EnableButtonSimulation { set { dicTool["Simulation"].Enabled = value; } }
        public bool EnableButtonTrend { set { dicTool["Trend"].Enabled = value; } }
        public bool EnableSepratorFirst { set { dicTool["SepratorFirst"].Enabled = value; } }
        public bool EnableSepratorSecond { set { dicTool["SepratorSecond"].Enabled = value; } }

        public bool VisibleButtonFromDevice { set { dicTool["FromDevice"].Visible = value; } }
        public bool VisibleButtonToDevice { set { dicTool["ToDevice"].Visible = value; } }
        public bool VisibleButtonNew { set { dicTool["New"].Visible = value; } }
        public bool VisibleButtonLoadFromDatabase { set { dicTool["LoadFromDatabase"].Visible = value; } }
        public bool VisibleButtonSaveToDatabase { set { dicTool["SaveToDatabase"].Visible = value; } }
        public bool VisibleButtonDataBase { set { dicTool["DataBase"].Visible = value; } }
        public bool VisibleButtonDevice { set { dicTool["Device"].Visible = value; } }
        public bool VisibleButtonAdjustSetValue { set { dicTool["AdjustSetValue"].Visible = value; } }
        public bool VisibleButtonCalibration { set { dicTool["Calibration"].Visible = value; } }
        public bool VisibleButtonDevReset { set { dicTool["DevReset"].Visible = value; } }
        public bool VisibleButtonDiagnosis { set { dicTool["Diagnosis"].Visible = value; } }
        public bool VisibleButtonObserve { set { dicTool["Observe"].Visible = value; } }
        public bool VisibleButtonOptions { set { dicTool["Options"].Visible = value; } }
        public bool VisibleButtonSimulation { set { dicTool["Simulation"].Visible = value; } }
        public bool VisibleButtonTrend { set { dicTool["Trend"].Visible = value; } }
        public bool VisibleSepratorFirst { set { dicTool["SepratorFirst"].Visible = value; } }
        public bool VisibleSepratorSecond { set { dicTool["SepratorSecond"].Visible = value; } }

        public string ToolTipFromDevice { set { dicToolTipIds[dicTool["FromDevice"]] = value; } }
        public string ToolTipToDevice { set { dicToolTipIds[dicTool["ToDevice"]] = value; } }
        public string ToolTipNew { set { dicToolTipIds[dicTool["New"]] = value; } }
        public string ToolTipLoadFromDatabase { set { dicToolTipIds[dicTool["LoadFromDatabase"]] = value; } }
        public string ToolTipSaveToDatabase { set { dicToolTipIds[dicTool["SaveToDatabase"]] = value; } }
        public string ToolTipTextDataBase { set { dicToolTipIds[dicTool["DataBase"]] = value; } }
        public string ToolTipTextDevice { set { dicToolTipIds[dicTool["Device"]] = value; } }
        public string ToolTipTextAdjustSetVal { set { dicToolTipIds[dicTool["AdjustSetValue"]] = value; } }
        public string ToolTipTextCalibration { set { dicToolTipIds[dicTool["Calibration"]] = value; } }
        public string ToolTipTextDeviceReset { set { dicToolTipIds[dicTool["DevReset"]] = value; } }
        public string ToolTipTextDiagnosis { set { dicToolTipIds[dicTool["Diagnosis"]] = value; } }
        public string ToolTipTextObserve { set { dicToolTipIds[dicTool["Observe"]] = value; } }
        public string ToolTipTextOptionButton { set { dicToolTipIds[dicTool["Options"]] = value; } }
        public string ToolTipTextSimulation { set { dicToolTipIds[dicTool["Simulation"]] = value; } }
        public string ToolTipTextTrend { set { dicToolTipIds[dicTool["Trend"]] = value; } }
        public string ToolTipHideIdentification { set { dicToolTipIds[btnIdentification] = value; } }
        public string ToolTipHideNavigation { set { dicToolTipIds[btnNavigation] = value; } }
        public string ToolTipHelpButton { set { dicToolTipIds[btnHelp] = value; } }
        public string ToolTipPrintButton { set { dicToolTipIds[btnPrint] = value; } }

        /// <summary>Tool tips of the identification panel; the tag tip goes on the title.</summary>
        public string ToolTipTextTag { set { dicOtherToolTipIds["Tag"] = value; } }
        public string ToolTipTextTagValue { set { dicOtherToolTipIds["TagValue"] = value; } }
        public string ToolTipTextDesc { set { dicOtherToolTipIds["Desc"] = value; } }
        public string ToolTipTextDescValue { set { dicOtherToolTipIds["DescValue"] = value; } }
        public string ToolTipTextDeviceValue { set { dicOtherToolTipIds["DeviceValue"] = value; } }
        public string ToolTipTextDeviceDataSet { set { dicOtherToolTipIds["DeviceDataSet"] = value; } }

        /// <summary>Once shown inside a view, the title follows the window and the tool tips are resolved through the view.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            Form form = FindForm();
            if (form != null)
                lblTitle.Text = form.Text;
            foreach (KeyValuePair<ToolStripItem, string> pair in dicToolTipIds)
                pair.Key.ToolTipText = ControlTexts.Resolve(this, pair.Value);
            string tagId;
            if (dicOtherToolTipIds.TryGetValue("Tag", out tagId))
                objToolTip.SetToolTip(lblTitle, ControlTexts.Resolve(this, tagId));
        }

        private ToolStripButton AddButton(string name)
        {
            ToolStripButton button = new ToolStripButton(name);
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            AddTool(name, button);
            return button;
        }

        private void AddTool(string name, ToolStripItem item)
        {
            dicTool[name] = item;
            tlsTool.Items.Add(item);
        }

        private ToolStripButton Button(string name)
        {
            return (ToolStripButton)dicTool[name];
        }

        private void ShowParts(bool menu, bool tool, bool ident)
        {
            mnsMenu.Visible = menu;
            tlsTool.Visible = tool;
            pnlIdent.Visible = ident;
            Height = (menu ? mnsMenu.Height : 0) + (tool ? tlsTool.Height : 0) + (ident ? IdentHeight : 0);
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }
    }

    /// <summary>
    /// Status line of a view: connection state and user role, with a progress bar while communicating.
    /// Registered by the view's DTGCtrlItemHandler, it follows the frame's connection ("&&private&&Connect").
    /// </summary>
    public class DTGStatusBar : UserControl, IRegUnregister, IView
    {
        private readonly Label lblStatus = new Label();
        private readonly ProgressBar prbProgress = new ProgressBar();

        private ConnectionState enmConnectionState;
        private DataSource enmDataSetSource;
        private DeviceDiagnosisStatus enmDeviceDiagnosisStatus;
        private InstanceDataSet enmInstanceDataSet;
        private bool blnChangeDirectOnDevice;
        private bool blnCommunicationActive;
        private bool blnCustomSequenceRegiser;
        private bool blnDirectMode;
        private string strUserRole = String.Empty;
        private string[] strSequenceObjects = new string[0];
        private IAppletItemManager objAppletItemManager;
        private int intViewHandle;
        private int intConnectHandle;
        private bool blnOnline;

        public DTGStatusBar()
        {
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            lblStatus.BackColor = Color.Transparent;
            prbProgress.Dock = DockStyle.Right;
            prbProgress.Width = 150;
            prbProgress.Visible = false;
            Controls.Add(lblStatus);
            Controls.Add(prbProgress);
            ShowStatus();
        }

        public ConnectionState ConnectionState { set { enmConnectionState = value; ShowStatus(); } }
        public DataSource DataSetSource { set { enmDataSetSource = value; } }
        public DeviceDiagnosisStatus DeviceDiagnosisStatus { set { enmDeviceDiagnosisStatus = value; } }
        public InstanceDataSet InstanceDataSet { set { enmInstanceDataSet = value; } }
        public bool ChangeDirectOnDevice { set { blnChangeDirectOnDevice = value; } }
        public bool CommunicationActive { set { blnCommunicationActive = value; ShowStatus(); } }
        public bool CommunicationInProgress { set { prbProgress.Visible = value; } }
        public bool CustomSequenceRegiser { set { blnCustomSequenceRegiser = value; } }
        public bool DirectMode { set { blnDirectMode = value; } }
        public int ProgressBarMaximum { set { prbProgress.Maximum = value; } }
        public int ProgressBarMinimum { set { prbProgress.Minimum = value; } }
        public int ProgressBarValue { set { prbProgress.Value = value; } }
        public string UserRole { set { strUserRole = value ?? String.Empty; ShowStatus(); } }
        public string[] SequenceObjects { set { strSequenceObjects = value; } }

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            objAppletItemManager = clsAppletItemManager;
            return objAppletItemManager.fncRegisterView(this);
        }

        GeneralCodes IRegUnregister.UnRegister()
        {
            if (objAppletItemManager != null)
            {
                if (intConnectHandle != 0)
                    objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, intConnectHandle, false);
                objAppletItemManager.fncUnRegisterView(this);
            }
            objAppletItemManager = null;
            intConnectHandle = 0;
            return GeneralCodes.OK;
        }

        DataState IRegUnregister.ControlDataChanged() { return DataState.CHECKED; }
        bool IRegUnregister.CommitParameterChange() { return true; }
        bool IRegUnregister.DiscardParameterChange() { return true; }
        bool IRegUnregister.RefreshResourceString() { return true; }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            intViewHandle = lViewHandle;
            clsAppletItemManager.fncRegisterViewAtAppletItem("&&private&&Connect", false, lViewHandle, ref intConnectHandle);
            ReadConnection();
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (lAppletItemHandle == intConnectHandle && InvokeRequired)
                BeginInvoke((MethodInvoker)ReadConnection);
            else if (lAppletItemHandle == intConnectHandle)
                ReadConnection();
            return ViewResult.OK;
        }

        ViewResult IView.Show() { return ViewResult.OK; }
        ViewResult IView.Hide() { return ViewResult.OK; }
        ViewResult IView.Destroy() { return ViewResult.OK; }

        private void ReadConnection()
        {
            double state = 0;
            if (objAppletItemManager != null)
                objAppletItemManager.fncGetUIntValue(intConnectHandle, ref state);
            blnOnline = state == (int)ConnectState.Connected;
            ShowStatus();
        }

        private void ShowStatus()
        {
            string text = intConnectHandle != 0 ? (blnOnline ? "Connected" : "Disconnected") : enmConnectionState.ToString();
            if (blnCommunicationActive)
                text += " - communication active";
            if (strUserRole.Length > 0)
                text += " - " + strUserRole;
            lblStatus.Text = text;
        }
    }

    /// <summary>
    /// Up to four buttons at the bottom right of a view, in the order 1 to 4. The texts are resource
    /// ids, resolved through the view once the control is shown.
    /// </summary>
    public class DTGButtonControl : UserControl
    {
        private readonly Button[] btnButtons = new Button[4];
        private readonly string[] strTextIds = new string[4];

        public event EventHandler Button1Click;
        public event EventHandler Button2Click;
        public event EventHandler Button3Click;
        public event EventHandler Button4Click;

        public DTGButtonControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.RightToLeft;
            for (int index = 3; index >= 0; index--)
            {
                btnButtons[index] = new Button();
                btnButtons[index].Size = new Size(90, 24);
                panel.Controls.Add(btnButtons[index]);
            }
            btnButtons[0].Click += delegate(object sender, EventArgs e) { if (Button1Click != null) Button1Click(this, e); };
            btnButtons[1].Click += delegate(object sender, EventArgs e) { if (Button2Click != null) Button2Click(this, e); };
            btnButtons[2].Click += delegate(object sender, EventArgs e) { if (Button3Click != null) Button3Click(this, e); };
            btnButtons[3].Click += delegate(object sender, EventArgs e) { if (Button4Click != null) Button4Click(this, e); };
            Controls.Add(panel);
        }

        public string Button1Text { set { SetText(0, value); } }
        public string Button2Text { set { SetText(1, value); } }
        public string Button3Text { set { SetText(2, value); } }
        public string Button4Text { set { SetText(3, value); } }
        public bool Button1Enabled { set { btnButtons[0].Enabled = value; } }
        public bool Button2Enabled { set { btnButtons[1].Enabled = value; } }
        public bool Button3Enabled { set { btnButtons[2].Enabled = value; } }
        public bool Button4Enabled { set { btnButtons[3].Enabled = value; } }
        public bool ShowButton1 { set { btnButtons[0].Visible = value; } }
        public bool ShowButton2 { set { btnButtons[1].Visible = value; } }
        public bool ShowButton3 { set { btnButtons[2].Visible = value; } }
        public bool ShowButton4 { set { btnButtons[3].Visible = value; } }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            for (int index = 0; index < 4; index++)
                btnButtons[index].Text = ControlTexts.Resolve(this, strTextIds[index]);
        }

        private void SetText(int index, string resourceId)
        {
            strTextIds[index] = resourceId;
            btnButtons[index].Text = ControlTexts.Resolve(this, resourceId);
        }
    }

    /// <summary>A label. Caption sets its text; the ids are kept as given.</summary>
    public class DTGLabel : Label
    {
        private string strLabelTextId = String.Empty;
        private string strObjectNameLabel = String.Empty;
        private string strToolTipTextId = String.Empty;
        private int intPrecision;

        public string Caption { set { Text = value; } }
        public string LabelTextID { set { strLabelTextId = value; } }
        public string ObjectNameLabel { set { strObjectNameLabel = value; } }
        public string ToolTipTextID { set { strToolTipTextId = value; } }
        public int SetPrecision { set { intPrecision = value; } }
    }

    /// <summary>
    /// Invisible helper of a view: registers every IRegUnregister control below the view at the
    /// applet item manager and commits, discards or queries them together.
    /// </summary>
    public class DTGCtrlItemHandler : UserControl
    {
        private readonly List<IRegUnregister> lstControls = new List<IRegUnregister>();
        private bool blnRegisterStatus;

        public bool RegisterStatus { set { blnRegisterStatus = value; } }

        /// <summary>Walks the control tree of <paramref name="parent"/> (a view) and registers each control found.</summary>
        public void Register(IAppletItemManager appletItemManager, IResource parent)
        {
            UnRegister();
            Control view = parent as Control;
            if (view != null)
                Collect(view);
            foreach (IRegUnregister control in lstControls)
                control.Register(appletItemManager, parent);
        }

        public void UnRegister()
        {
            foreach (IRegUnregister control in lstControls)
                control.UnRegister();
            lstControls.Clear();
        }

        /// <summary>A validation error of any control wins over a modification.</summary>
        public DataState ControlDataModifiedStatus()
        {
            bool modified = false;
            foreach (IRegUnregister control in lstControls)
            {
                DataState state = control.ControlDataChanged();
                if (state == DataState.STATE_VALIDATION_ERROR)
                    return DataState.STATE_VALIDATION_ERROR;
                if (state == DataState.MODIFIED)
                    modified = true;
            }
            return modified ? DataState.MODIFIED : DataState.CHECKED;
        }

        public void CommitDataChanges()
        {
            foreach (IRegUnregister control in lstControls)
                control.CommitParameterChange();
        }

        public void DiscardDataChanges()
        {
            foreach (IRegUnregister control in lstControls)
                control.DiscardParameterChange();
        }

        private void Collect(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                IRegUnregister control = child as IRegUnregister;
                if (control != null)
                    lstControls.Add(control);
                Collect(child);
            }
        }
    }
}
