namespace HART264
{
    using System;
    using System.Runtime.InteropServices;
    using DRAVEVIO.DTM500.Library;
    using Jigfdt.Fdt100;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    ///  This Class is the High level GUI Class for displaying the window that would be seen when user has provided option to Online View for Diagnosis topic present on UI.
    /// </summary>
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp, IDTMStartAlwaysCallback
    {
        #region Fields

        /// <summary>   Required designer variable. </summary>
        private System.ComponentModel.IContainer components;

        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DTGHeaderBar dtgHeaderBar1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private RadTreeView radTreeView1;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label lblWindowName;
        private DTGButtonControl dtgButtonControl1;
        private DiagnosisOverview diagnosisOverview1;
        private Panel pnlStatus;
        private DTGStatusBar dtgStatusBar1;

        /// <summary>   Items registered for this view. </summary>
        private DTGSVItems svItems;

        /// <summary>   Reference to the FDT manager. </summary>
        private IFDTManagerCallback objFDTManagerRef;

        /// <summary>   The applet item manager. </summary>
        private IAppletItemManager appletItemManager;

        /// <summary>   The always view used for resources and culture. </summary>
        private IAlwaysView objAlwaysView;

        /// <summary>   Dialog used for error messages. </summary>
        private IDlg objDlg;

        /// <summary>   Help dialog. </summary>
        private IDlgHelp objHelp;

        /// <summary>   The invoke id of this instance. </summary>
        private string strInvokeID;

        /// <summary>   true once the instance is cleaned up. </summary>
        private bool blnDisposed;

        /// <summary>   true while the device is connected. </summary>
        private bool blnConnected;

        /// <summary>   Resource key of the currently shown control. </summary>
        private string strControl;

        /// <summary>   Caption of the window. </summary>
        private string strCaption;

        /// <summary>   This instance as view. </summary>
        private IView objIView;

        /// <summary>   Resource key of the currently shown screen. </summary>
        private string strScreenName;

        /// <summary>   Context help identifier. </summary>
        private int intHelpId;

        /// <summary>   PV statistics screen. </summary>
        private PVStatic pVStatic;

        /// <summary>   Compensation statistics screen. </summary>
        private CompensationStatic compensationStatic;

        #endregion

        /// <summary>   Name of the component.</summary>
        private string strComponentName = "Diagnosis";

        /// <summary>Default Constructor.</summary>
        public Diagnosis()
        {
            this.InitializeComponent();   
            // Mono's font autoscaling grows the overview's children past the overview's fixed size;
            // it grows with them, so panel3 scrolls over all of it.
            this.diagnosisOverview1.AutoSize = true;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new System.EventHandler(this.IdentficationToolStripMenuItem_Click);
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += new System.EventHandler(this.NavigationToolStripMenuItem_Click);
            // The menu checks are set to match the designer's CheckNavigationButton and
            // CheckIdentificationButton values of true.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(this.HelpDTMToolStripMenuItem_Click);
            this.objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler(this.onHelpRequested);
            // This view has no options, so the options button is disabled and hidden.
            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.PrintButtonClick += new System.EventHandler(this.dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.PrintToolStripMenuItem.Click += new System.EventHandler(this.dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            this.dtgHeaderBar1.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // File, database and settings menu items are hidden because this view handles none of
            // them.
            this.dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // Navigation starts collapsed. MakeTree expands it only when the tree has child nodes.
            this.splitContainer1.Panel1Collapsed = true;
        }

        #region PrivateAndProtectedMembers

        /// <summary>   Clean up any reources being used. </summary>
        ///
        /// <param name="disposing">    true if resources are to be disposed of. </param>
        ////<group name="Initialize"/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>   Required method for Designer support. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnosis));
            this.dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWindowName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.diagnosisOverview1 = new DiagnosisOverview();
            this.dtgButtonControl1 = new DTGButtonControl();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.dtgStatusBar1 = new DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 3;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = true;
            this.dtgHeaderBar1.EnableButtonDevice = true;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = true;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = true;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = true;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = true;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 4;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevice";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevice";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HideIdentificationClick += new System.EventHandler(this.dtgHeaderBar1_HeaderClick);
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.splitContainer1.Size = new System.Drawing.Size(758, 538);
            this.splitContainer1.SplitterDistance = 159;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 538);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(157, 536);
            this.radTreeView1.TabIndex = 8;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            this.radTreeView1.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.radTreeView1_NodeMouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtgButtonControl1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(595, 538);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWindowName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 25);
            this.panel2.TabIndex = 0;
            // 
            // lblWindowName
            // 
            this.lblWindowName.AutoSize = true;
            this.lblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowName.Location = new System.Drawing.Point(15, 3);
            this.lblWindowName.Name = "lblWindowName";
            this.lblWindowName.Size = new System.Drawing.Size(52, 17);
            this.lblWindowName.TabIndex = 0;
            this.lblWindowName.Text = "label1";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.diagnosisOverview1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(595, 470);
            this.panel3.TabIndex = 5;
            // 
            // diagnosisOverview1
            // 
            this.diagnosisOverview1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.diagnosisOverview1.Location = new System.Drawing.Point(0, 11);
            this.diagnosisOverview1.Margin = new System.Windows.Forms.Padding(0);
            this.diagnosisOverview1.Name = "diagnosisOverview1";
            this.diagnosisOverview1.Size = new System.Drawing.Size(756, 501);
            this.diagnosisOverview1.TabIndex = 1;
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = true;
            this.dtgButtonControl1.Button1Text = "Close";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "Apply";
            this.dtgButtonControl1.Button3Enabled = false;
            this.dtgButtonControl1.Button3Text = "Cancel";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 503);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = true;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = false;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(595, 33);
            this.dtgButtonControl1.TabIndex = 4;
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_CloseClick);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStatus.Controls.Add(this.dtgStatusBar1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 655);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(758, 22);
            this.pnlStatus.TabIndex = 2;
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = ConnectionState.Disconnected;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = default(DataSource);
            this.dtgStatusBar1.DeviceDiagnosisStatus = default(DeviceDiagnosisStatus);
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgStatusBar1.InstanceDataSet = InstanceDataSet.NotAvailable;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(756, 22);
            this.dtgStatusBar1.TabIndex = 6;
            this.dtgStatusBar1.UserRole = string.Empty;
            // 
            // Diagnosis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.pnlStatus);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Diagnosis";
            this.Size = new System.Drawing.Size(758, 677);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region ActiveXRegistration

        /// <summary>   Function invoked when ActiveX is Registered. </summary>
        ///
        ///<parameter name="type"> Type of activex to be registered.</parameter>
       
        ////<group name="Initialize"/>
        [ComVisible(false)]
        [ComRegisterFunction]
        private static void RegisterFunction(Type type)
        {
            // Change the registry key for Control_Server
            // by adding the Control key.
            // Also add the other keys required by OPCAX
            try
            {
                Microsoft.Win32.RegistryKey key;
                // The class's CLSID key is opened in the "{...}" form produced by ToString("B").
                // The Control, category, MiscStatus, TypeLib and Version subkeys are then added
                // under it.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                key.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue(string.Empty, "131457");
                key.CreateSubKey("TypeLib").SetValue(string.Empty, Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));

                System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

                Version version = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue(string.Empty, version.Major.ToString(inv) + "." + version.Minor.ToString(inv));
                key.Close();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>   Function invoked when ActiveX is Unregistered. </summary>
        ///
        ///<parameter name="type"> Type of activex to be unregistered.</parameter>

        ////<group name="Initialize"/>
        [ComUnregisterFunction]
        [ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                // The whole CLSID tree is deleted. DeleteSubKeyTree throws ArgumentException when
                // the key is absent, which is ignored, so a second unregister is a no-op.
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (ArgumentException)
            {
            }
        }
        #endregion

        #region Method for Changing States on Header Bar based on States of Menu Bar, Tool Bar & Ident

        /// <summary>   show the Header Bar. </summary>
        ////<group name="Connect"/>

        private void ShowHeaderBar()
        {
            // Each combination of the toolbar and identification menu checks maps to one header
            // layout. Each branch sets only one flag and leaves the others as they were. With both
            // checked, ShowMenuAndIdent is cleared instead of a flag being set.
            if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                this.dtgHeaderBar1.ShowMenuAndIdent = false;
            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                this.dtgHeaderBar1.ShowMenuAndTool = true;
            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                this.dtgHeaderBar1.ShowOnlyMenuBar = true;
            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                this.dtgHeaderBar1.ShowMenuAndIdent = true;
            }
        }
        #endregion

        #region Method to Cleanup
        
        
        /// <summary>   cleanup all the resources of this instance.</summary>
        ////<group name="prepareToRelease"/>

        private void Cleanup()
        {            
            // Destroy and PrepareToRelease both call Cleanup. The flag makes
            // every call after the first a no-op.
            if (this.blnDisposed)
            {
                return;
            }

            if (this.dtgCtrlItemHandler1 != null)
            {
                this.dtgCtrlItemHandler1.UnRegister();
            }
            // svItems is null when SetAppletItemManagRef never ran. In that case none of the child
            // views were registered through it, and their unregistering is skipped.
            if (this.svItems != null)
            {
                diagnosisOverview1.CleanUp();
                // Children are unregistered in the same set as RegisterAllChildGUIs registered
                // them. This happens before this view is unregistered and svItems is disposed.
                this.appletItemManager.fncUnRegisterView(this.diagnosisOverview1);
                this.appletItemManager.fncUnRegisterView(this.pVStatic);
                this.appletItemManager.fncUnRegisterView(this.compensationStatic);
                this.svItems.AppletItemManager.fncUnRegisterView(this);
                this.svItems.Dispose();
                this.svItems = null;
            }

            this.objFDTManagerRef = null;
            // Removing the Culture handler stops ApplyResources from running on an instance whose
            // references are already cleared.
            this.objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(ApplyResources);
            this.objAlwaysView = null;
            this.dtgCtrlItemHandler1 = null;            
            this.blnDisposed = true;
            this.appletItemManager = null;
        }
        #endregion

        #region Method to Show/Hide Navigation
        /// <summary>   shows or hides the navigation window. </summary>
        ///
        /// <param name="Show"> true to show, false to hide. </param>
        ////<group name="Connect"/>       
        private void ShowNavigation(bool Show)
        {
            if (Show == false)
            {
                this.splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
        }
        #endregion
        
        /// <summary>   closes the window on error. </summary>
        ///
        /// <param name="ex">       The exception. </param>
        /// <param name="messageID">    Identifier for the message. </param>
        ////<group name="Connect"/>
        private void CloseOnError(Exception ex, string messageID)
        {
            // Despite the name, this only shows an error dialog and writes the message and stack
            // trace to the log. It does not close anything.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_DIAGNOSIS"), SeverityLevel.Error, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
        }

        /// <summary>   closes on error. </summary>
        ///
        /// <param name="ex">   The exception. </param>
        ////<group name="Connect"/>
        private void CloseOnError(Exception ex)
        {
            // Init may fail before SetAppletItemManagRef set objDlg, so the shared dialog is
            // fetched then; before objAlwaysView is set only the log is written.
            if (objDlg == null)
            {
                objDlg = Dlg.GetInstance;
            }
            if (objAlwaysView != null)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_DIAGNOSIS"), SeverityLevel.Error, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            }
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
        }

        /// <summary>   Shows the overview. </summary>
        ////<group name="Connect"/>
        private void ShowOverview()
        {
            this.diagnosisOverview1.Visible = true;
            this.lblWindowName.Text = objAlwaysView.LoadResString(Constants.MENU_DIAGNOSIS_SVD) + " / " + objAlwaysView.LoadResString("DTM_OVERVIEW");
            strControl = "DTM_OVERVIEW";
            this.intHelpId = 1139;
        }


        /// <summary>   Handles the node click on tree.</summary>

        /// <param name="strCtrlName">   Name of the control.</param>
        private void SelectNode(string strCtrlName)
        {
            // Only the direct children of the first root are searched. The match is on the
            // displayed text against the resource text in the current language, and only the first
            // match is made bold.
            foreach (RadTreeNode node in this.radTreeView1.Nodes[0].Nodes)
            {
                if (node.Text == objAlwaysView.LoadResString(strCtrlName))
                {
                    // Bold
                    node.Font = new Font(this.Font, FontStyle.Bold);
                    this.radTreeView1.Invalidate(true);
                    break;
                }
            }
        }

        /// <summary> Create TreeView.  </summary>
        ////<group name="Connect"/>
        private void MakeTree()
        {
            DTMHelper.MakeTree(ref this.radTreeView1, "Diagnosis", Constants.MENU_DIAGNOSIS_SVD);

            // The navigation button stays disabled unless the root has at least one child node.
            this.dtgHeaderBar1.EnableNavigationButton = false;
            // An empty tree returns before Visible is set true. The control then stays hidden, as
            // Init left it.
            if (this.radTreeView1.Nodes.Count == 0)
            {
                return;
            }

            // A root without children still gets its strings refreshed and the control shown, but
            // navigation stays collapsed.
            if (this.radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                this.radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                // Bold
                this.radTreeView1.Nodes[0].Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                this.radTreeView1.Nodes[0].Nodes[0].Selected = true;
                this.dtgHeaderBar1.EnableNavigationButton = true;
                this.splitContainer1.Panel1Collapsed = false;
                this.radTreeView1.ExpandAll();
            }
            this.RefreshStrings();
            this.SelectNode("DTM_OVERVIEW");
            this.Visible = true;
        }
        
        /// <summary>   Shows the screen.</summary>
        ////<group name="Connect"/>
        private void ShowScreen(string strScreen)
        {
            // A null name does nothing. strScreenName is null until the first ShowScreen call. Any
            // name other than the two screen keys shows the overview; RefreshStrings passes the
            // screen's resource key (strScreenName), which shows the same screen again.
            if (strScreen != null)
            {
                if (strScreen == "DGNPVStatic" || strScreen == "DTM_PVStatic")
                {
                    // The scroll position is reset to the top, so a newly shown screen does not
                    // open at the previous screen's scroll offset.
                    this.panel3.AutoScrollPosition = new Point(0, 0);
                    intHelpId = 1146;
                    strScreenName = "DTM_PVStatic";
                    this.compensationStatic.Visible = false;
                    this.pVStatic.Visible = true;
                    this.diagnosisOverview1.Visible = false;
                }
                else if (strScreen == "DGNCompStatic" || strScreen == "DTM_CompenStat")
                {
                    this.panel3.AutoScrollPosition = new Point(0, 0);
                    intHelpId = 1150;
                    strScreenName = "DTM_CompenStat";
                    this.compensationStatic.Visible = true;
                    this.pVStatic.Visible = false;
                    this.diagnosisOverview1.Visible = false;
                }
                else
                {
                    this.panel3.AutoScrollPosition = new Point(0, 0);
                    intHelpId = 1139;
                    strScreenName = "DTM_DiagOverview";
                    this.compensationStatic.Visible = false;
                    this.pVStatic.Visible = false;
                    this.diagnosisOverview1.Visible = true;
                }
                // The caption has the form "<diagnosis menu text> / <screen text>", both loaded in
                // the current language.
                this.lblWindowName.Text = objAlwaysView.LoadResString(Constants.MENU_DIAGNOSIS_SVD) + " / " + objAlwaysView.LoadResString(strScreenName);
            }
        }

        /// <summary>   Fetching all the screens. 
        /// Create object for each controls
        /// </summary>
        ////<group name="Connect"/>        
        private void GetAlltheScreens()
        {
            pVStatic = new PVStatic();
            compensationStatic = new CompensationStatic();
            this.panel2.AutoScrollPosition = new Point(0, 0);

            //User Control pVStatic
            this.pVStatic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            // Both screens are placed at the same spot in panel3. Only visibility decides which
            // one is seen, so exactly one of the three must be visible at a time.
            this.pVStatic.Location = new System.Drawing.Point(18, 11);
            this.pVStatic.Name = "parameterize_PVStatic1";
            this.pVStatic.Size = new System.Drawing.Size(615, 423);
            this.pVStatic.TabIndex = 8;
            
            //User Control compensationStatic
            this.compensationStatic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));           
            this.compensationStatic.Location = new System.Drawing.Point(18, 11);
            this.compensationStatic.Name = "parameterize_CompensationStatic1";
            this.compensationStatic.Size = new System.Drawing.Size(615, 345);
            this.compensationStatic.TabIndex = 8;
            
            // All screens start hidden. ShowOverview or ShowScreen makes one of them visible.
            this.diagnosisOverview1.Visible = false;
            this.compensationStatic.Visible = false;
            this.pVStatic.Visible = false;
            this.panel3.Controls.Add(this.compensationStatic);
            this.panel3.Controls.Add(this.pVStatic);                       
        }

        /// <summary>   Refetch all the strings from Resource file based on current frame's CultureInfo 
        /// And reset texts of all controls with new string.
        /// </summary>
        ////<group name="Translate"/>
        private void RefreshStrings()
        {
            // strCaption is rebuilt only while the overview is the current control. Otherwise the
            // previously stored caption is written back to the label.
            if (this.strControl == "DTM_OVERVIEW")
            {
                this.strCaption = this.objAlwaysView.LoadResString(Constants.MENU_DIAGNOSIS_SVD) + " / " + this.objAlwaysView.LoadResString("DTM_OVERVIEW");
            }
            this.lblWindowName.Text = this.strCaption;
            this.ShowScreen(this.strScreenName);
        }

        /// <summary>   Make enable or disable the GUI based on the Device Connection Status. </summary>
        ////<group name="Connect"/>
        private void EnableDisableGUI()
        {
            // Enabled = false also disables every child control, including the Close button and
            // the header menus, until Connect reports true again.
            if (this.blnConnected == true)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }

        /// <summary>   Registers the events. </summary>
        ////<group name="Connect"/>
        private void RegisterEvent()
        {
            this.objAlwaysView.Culture += new EventHandler<CustomEventArgs>(this.ApplyResources);
        }

        /// <summary>   Registers all child GUIs to the Window Management module. </summary>
        ////<group name="Connect"/>
        private void RegisterAllChildGUIs()
        {
            // Register View
            this.diagnosisOverview1.SetStartAlwView(this.objAlwaysView);
            // Each child gets the always view before it is registered with the applet item
            // manager.
            this.pVStatic.SetAlwaysView = objAlwaysView;
            this.compensationStatic.SetAlwaysView = objAlwaysView;
            this.appletItemManager.fncRegisterView(this.diagnosisOverview1);
            this.appletItemManager.fncRegisterView(this.pVStatic);
            this.appletItemManager.fncRegisterView(this.compensationStatic);
        }

        /// <summary>   Apply resource based on current language.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Translate"/>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            this.RefreshStrings();
        }

        /// <summary>   Destroy function.</summary>
        ///
        /// <returns>  OK.</returns>
        ViewResult IView.Destroy()
        {
            this.Cleanup();
            return ViewResult.OK;
        }

        /// <summary>   Hide the view.</summary>
        ///
        /// <returns>   Success.</returns>
        ViewResult IView.Hide()
        {
            // Hide and Show report success without changing anything.
            return ViewResult.OK;
        }

        /// <summary>
        /// Framework will inform the view about the state change of AppletItem.
        /// View shall update its state depending on the Applet items state change on the item handle which is informed to an AppletitemManager
        /// </summary>
        /// <param name="lAppletItemHandle">    AppletItem handle, Which is being initialized by the FDT Framework</param>
        /// <param name="bShadowValue">         Denotes the informing AppletItem is Shadow value or not</param>
        /// <param name="lStateInfo">           State of the AppletItem description
        /// CHANGE_GENERAL = 0
        /// CHANGE_ACKNOWLEDGEMENT = 1
        /// CHANGE_ENABLY = 2
        /// CHANGE_SAMPLING_TIME_CREATE = 3
        /// CHANGE_SAMPLING_TIME_MODIFY = 4
        /// CHANGE_SAMPLING_TIME_DELETE = 5
        /// CHANGE_VIEWREFIDX_CREATE = 6
        /// CHANGE_VIEWREFIDX_DELETE = 7
        /// CHANGE_TREE_ADD_NODE = 8
        /// CHANGE_TREE_REPLACE_NODE = 9  
        /// CHANGE_TREE_ADD_REF = 10
        /// CHANGE_TREE_DELETE_REF = 11
        /// CHANGE_TREE_INIT = 12
        /// CHANGE_TREE_NCUPDATE = 13
        /// CHANGE_PROCESS_MASKED = 15
        /// </param>
        /// <param name="lUserlong">            User defined parmeter which is linked with the value change</param>
        /// <returns>  A Result.</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Get the item from the handle
            DTGSVItem item = this.svItems.GetItemByHandle(lAppletItemHandle);

            // Retrieve the value of the item
            object varValue = svItems.GetItemCurrentValue(item);
            // The connection state is checked for every notification, apart from the switch below.
            // The switch only handles the two release items, so a Connect notification never
            // reaches it.
            if (item.ItemName == "&&private&&Connect")
            {
                this.blnConnected = Convert.ToBoolean(varValue, objAlwaysView.CurrentFrameCulture);
                if (this.InvokeRequired)
                {
                    // Notifications can come from a thread other than the UI thread, so enabling
                    // or disabling the control is marshalled with BeginInvoke. The flag itself is
                    // already set when the queued call runs.
                    this.BeginInvoke(new MethodInvoker(this.EnableDisableGUI));
                }
                else
                {
                    this.EnableDisableGUI();
                }
            }

            switch (item.ItemName)
            {
                case "&&private&&PreparetoRelease":
                case "&&private&&PreparetoReleaseComm":
                    // Both release items are registered as FLOAT but read with Convert.ToBoolean.
                    // Any nonzero value counts as true and closes the ActiveX; 0 leaves the window
                    // open.
                    bool blnPrepareToRelease = Convert.ToBoolean(varValue, objAlwaysView.CurrentFrameCulture);
                    if (blnPrepareToRelease == true)
                    {
                        this.svItems.CloseActivex(this.strInvokeID);
                    }

                    break;
            }

            return ViewResult.OK;
        } 
        
        /// <summary>   Framework will pass the appletItemManager Interface of an AppletItemManager Instance to GUI.
        ///             Developer can store the reference of an AppletItemManager Instance for later use
        /// </summary>
        /// <param name="lViewHandle">              View handle</param>
        /// <param name="clsAppletItemManager">     An applet item manager instance are provided by the FDT manager through this function.
        ///                                         The Instance can be taken via this parameter.Developer can store the reference of an AppletItemManager Instance for later use </param>
        /// <returns>  ViewResult sucessfult, Otherwise returns Error</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                ViewResult intfncresult = ViewResult.Failed;

                this.appletItemManager = clsAppletItemManager;
                // svItems has to exist before objDlg is taken from it. CloseOnError and the About
                // error messages use objDlg.
                this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                this.objDlg = this.svItems.Dialog;

                if (!this.svItems.RegisterFDTItems())
                {
                    return intfncresult;
                }

                // A failed Connect registration is only logged, and setup goes on without
                // connection notifications. Every later failure returns Error.
                if (this.svItems.Register(DataTypeId.BOOLEAN, "&&private&&Connect", false, DTGSVItemType.Notification) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");
                }

                if (this.svItems.Register(DataTypeId.Float, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Notification) == null)
                {
                    return intfncresult;
                }

                if (this.svItems.Register(DataTypeId.Float, "&&private&&PreparetoRelease", false, DTGSVItemType.Notification) == null)
                {
                    return intfncresult;
                }

                // The invoke id, view name and operation items must be registered here.
                // AboutToolStripMenuItem_Click writes to them with PutItemValue.
                if (this.svItems.Register(DataTypeId.BOOLEAN, "&&private_FDT&&FDT_InvokeId", false, DTGSVItemType.Notification) == null)
                {
                    return intfncresult;
                }

                if (this.svItems.Register(DataTypeId.String, "&&private_FDT&&ActiveX_Viewname", false, DTGSVItemType.Notification) == null)
                {
                    return intfncresult;
                }

                if (this.svItems.Register(DataTypeId.String, "&&private_FDT&&FDT_Operation", false, DTGSVItemType.Notification) == null)
                {
                    return intfncresult;
                }

                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                this.CloseOnError(ex);
                return ViewResult.Failed;
            }
        }

        /// <summary>   Show the view.</summary>
        ///
        /// <returns>   Success.</returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion

        #region IResouces Member(s)

        /// <summary>   Retrieve the associated text for a resource Identifier.</summary>
        ///
        /// <param name="ResourceId">   Identifier for the resource. </param>
        ///
        /// <returns>   The text from resource.</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // The always view is null before Init and after Cleanup, so resource lookups then
            // return null.
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return this.objAlwaysView.LoadResString(ResourceId);
        }

        /// <summary>   Used to inform DTM is running from MDI (LaunchedFromMDI)/ FDT. </summary>
        ////<group name="Initialize"/>        
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true is handled. Clearing the menu strip items cannot be undone within this
                // instance. False keeps the layout from the designer and the constructor.
                if (value == true)
                {
                    // if DTM runs from MDI, we show the toolbar without ident
                    // and the menubar will be removed.
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();                    
                    this.pnlStatus.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckIdentificationButton = false;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
               }
            }
        }
        /// <summary>   Perform Audit Trail Variable Event. </summary>
        ////<group name="Connect"/>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
            return;
        }

        /// <summary>
        /// Update the state of the Labels, Controls and reset the ErrorProvider Based on the Parameter state Information from FDT Framework.
        /// </summary>
        ////<group name="Connect"/>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>   Retrieve the associated Icon image for a resource Identifier.</summary>
        ///
        /// <param name="ResourceId">   Identifier for the resource. </param>
        ///
        /// <returns>   The Icon from resource.</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return (Icon)this.objAlwaysView.LoadResIcon(ResourceId);
        }

        /// <summary>   Retrieve the associated Image image for a resource Identifier.</summary>
        ///
        /// <param name="ResourceId">   Identifier for the resource. </param>
        ///
        /// <returns>   The Image from resource.</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return (Image)this.objAlwaysView.LoadResImage(ResourceId);
        }

        /// <summary>   Event triggered when dtm is launched from EasySetup.</summary>
        ////<group name="Initialize"/>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }
        
        #endregion

        #region IDtm & DtmActiveX Member(s)

        /// <summary>   Initialises the given Invoke ID and Function call. </summary>
        ///
        /// <param name="invokeId">         Unique handle id for each instance of DTM. </param>
        /// <param name="functionCall">     Function call. </param>
        /// <param name="dtm">          FDT Framework Interface Instance to Manage DTM Functionality in an FDT Frame .</param>
        ///
        /// <returns>   true if it succeeds, false if it fails.</returns>
        ////<group name="Initialize"/>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                this.Visible = false;                
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool isSucess;
                IDTMStartAlwaysCallback objStartAlwaysView = this.objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objStartAlwaysView;
                objIView = this;
                // The view must be registered with the FDT manager first. If that fails, Init
                // returns false before any screen, applet item manager or invoke id is set up.
                isSucess = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (!isSucess)
                {
                    DebugTrace.LogError(strComponentName, "Retruning Since not Registered");
                    return false;
                }

                // The PV and compensation screens are created here. RegisterAllChildGUIs,
                // ShowScreen and Cleanup dereference them.
                this.GetAlltheScreens();

                // SetAppletItemManagRef also assigns appletItemManager. Whichever runs last
                // decides which reference Cleanup unregisters from.
                this.appletItemManager = this.objFDTManagerRef.FetchAppletItemmanager();
                this.dtgCtrlItemHandler1.Register(this.appletItemManager, this);                
                GeneralCodes fncResult = this.appletItemManager.fncStartFormbyRef(ref objIView, "HART264.Diagnosis");

                if (fncResult != GeneralCodes.OK)
                {
                    return false;
                }

                // The invoke id is stored only after the form has started. The close button, the
                // release notifications and About all use it.
                this.strInvokeID = invokeId;

                // These DTMHelper statics are filled only while empty. The first instance's always
                // view, items and dialog are kept for every later instance.
                if (DTMHelper.ObjectAlwaysView == null)
                {
                    DTMHelper.ObjectAlwaysView = objAlwaysView;
                }

                if (DTMHelper.SvItem == null)
                {
                    DTMHelper.SvItem = svItems;
                }

                if (DTMHelper.ObjectDlg == null)
                {
                    DTMHelper.ObjectDlg = objDlg;
                }

                // When Init runs off the UI thread, MakeTree and the Culture subscription are
                // queued with BeginInvoke and run later in that order. RegisterAllChildGUIs then
                // runs before the tree exists; ShowOverview and the resizing below are queued
                // after them. On the UI thread the same steps run at once.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.MakeTree));
                    this.BeginInvoke(new MethodInvoker(this.RegisterEvent));
                }
                else
                {
                    this.MakeTree();                    
                    // This does the same as RegisterEvent, inline. Cleanup removes this
                    // subscription again.
                    objAlwaysView.Culture += new EventHandler<CustomEventArgs>(this.ApplyResources);
                }

                this.RegisterAllChildGUIs();
                // ShowOverview sets strControl and the help id. Later RefreshStrings calls compare
                // strControl against the overview's resource key.
                // Size and splitter distance are set again after the tree is built. 159 matches
                // the designer's SplitterDistance.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.ShowOverview));
                    this.BeginInvoke((MethodInvoker)delegate { this.Size = new Size(758, 644); this.splitContainer1.SplitterDistance = 159; });
                }
                else
                {
                    this.ShowOverview();
                    this.Size = new Size(758, 644);
                    this.splitContainer1.SplitterDistance = 159;
                }

            }
            catch (Exception ex)
            {
                // The error dialog and log entries come first. The caller then receives the inner
                // exception where there is one, and ex itself otherwise.
                this.CloseOnError(ex);
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                throw;
            }
            return true;
        }

        /// <summary>   Prepares the instance to dispose. </summary>
        /// <returns>   true if it succeeds, false if it fails. </returns>
        ////<group name="prepareToRelease"/>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            this.Cleanup();
            return true;
        }

        #endregion
       
        #region IContextHelp Members

        /// <summary>   Gets the context help identifier.</summary>
        ///
        /// <value> The identifier of the Context Help. </value>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // This is 0 until ShowOverview or ShowScreen sets a help id.
                return this.intHelpId;
            }
        }
        #endregion

        /// <summary>   Toolbar to tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowHeaderBar();
        }

        /// <summary>   ident fication tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The header button check follows the menu check, then the header layout is
            // recomputed.
            if (this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked == true)
            {
                this.dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                this.dtgHeaderBar1.CheckIdentificationButton = false;
            }

            this.ShowHeaderBar();
        }

        /// <summary>   Header bar hide identification click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // The menu check follows the header button, which keeps the two in step before the
            // layout is recomputed.
            if (this.dtgHeaderBar1.CheckIdentificationButton == true)
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {

                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }

            this.ShowHeaderBar();
        }
        
        /// <summary>   Header bar help button click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        /// <summary>   Navigation tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true)
            {
                this.dtgHeaderBar1.CheckNavigationButton = true;
                this.ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.CheckNavigationButton = false;               
                this.ShowNavigation(false);
            }
        }

        /// <summary>   Help dtm tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strHelpFileName = this.svItems.FetchHelpFileName();
            this.objHelp.ShowHelp(this, this.objAlwaysView.GetCountryCode, strHelpFileName);
        }
        
        /// <summary>   Header bar navigation click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            if (this.dtgHeaderBar1.CheckNavigationButton == true)
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                this.ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;               
                this.ShowNavigation(false);
            }
        }
        
        /// <summary>   Close tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.svItems.CloseActivex(this.strInvokeID);
        }
        #region Custom Button Click on UI Events

        #region Button Events
        /// <summary>   DTG button control 1 close click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void dtgButtonControl1_CloseClick(object sender, EventArgs e)
        {
            // The Close button asks svItems to close the ActiveX by invoke id.
            this.svItems.CloseActivex(this.strInvokeID);
        }
        #endregion

        #endregion
        /// <summary>   Print Button click be initialised.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void dtgHeaderBar1_PrintButtonClick(object sender, System.EventArgs e)
        {
            GeneralCodes intfncresult = GeneralCodes.Error;
            IView objTempView = new DTMPrintView();
            // A new print view is created on every click and shown only if the applet item manager
            // accepts it. Otherwise the click does nothing.
            intfncresult = this.appletItemManager.fncRegisterView(objTempView);
            if (intfncresult == GeneralCodes.OK)
            {
                objTempView.Show();
            }
        } 
        /// <summary>   radTree Mouse Up By Click.</summary>
        ///
        /// <param name="sender">   .</param>
        /// <param name="e">        .</param>
        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            try
            {
                // Nodes that have children only group the tree, so clicking them changes nothing.
                // Only leaf nodes switch screens.
                if (e.Node.Nodes.Count > 0)
                {
                    return;
                }

                // The clicked screen node (a leaf below the root) is matched against localized
                // captions. The tree texts must come from the same resources in the current
                // language.
                if (e.Node.Text == this.objAlwaysView.LoadResString("DTM_PVStatic"))
                {
                    this.ShowScreen("DGNPVStatic");
                }
                else if (e.Node.Text == this.objAlwaysView.LoadResString("DTM_CompenStat"))
                {
                    this.ShowScreen("DGNCompStatic");
                }
                else
                {                    
                    this.ShowScreen("DTM_DiagOverview");
                }

                // The whole tree is un-bolded first. Then only the selected branch and the root
                // are made bold again.
                RadTreeNode treeNode = this.radTreeView1.Nodes[0];
                DTMHelper.UnboldTreeNode(ref treeNode, this.Font);
                e.Node.Font = new Font(this.Font, FontStyle.Bold);
                this.radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                this.radTreeView1.InvalidateLayout();                
            }
            catch (NullReferenceException ex)
            {
                // A null node on the lookup lands here. CloseOnError only shows the dialog and
                // logs it; the window stays open.
                this.CloseOnError(ex);
            }
        }

        /// <summary>   Event queue for all listeners interested in HelpRequested events. </summary>
        ///
        /// <param name="sender">       Source of the event. </param>
        /// <param name="hlpevent">     Help event information. </param>
        ////<group name="Connect"/>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>   Shows the help.</summary>
        ////<group name="Connect"/>
        private void ShowHelp()
        {
            string strHelpFileName = this.svItems.FetchHelpFileName();
            this.objHelp.ShowHelp(this, this.objAlwaysView.GetCountryCode, strHelpFileName);
        }

        /// <summary>   About tool strip menu item click.</summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information to send to registered event handlers. </param>
        ////<group name="Connect"/>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralCodes intfncresult = GeneralCodes.Error;
            // Each of the three writes is reported on its own at fatal severity if it fails. Later
            // writes are still attempted after an earlier one fails.
            intfncresult = this.svItems.PutItemValue("&&private_FDT&&FDT_InvokeId", this.strInvokeID);
            if (intfncresult != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Critical, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
            }

            intfncresult = this.svItems.PutItemValue("&&private_FDT&&ActiveX_Viewname", "DRAVEVIO.DTM500.Library.DTGAbout");
            if (intfncresult != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Critical, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
            }

            intfncresult = this.svItems.PutItemValue("&&private_FDT&&FDT_Operation", "IFdtActiveX::OpenActiveXControlRequest");
            if (intfncresult != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Critical, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
            }
        }
        #region IDTMStartAlwaysCallback Implementation for Diagnosis Comparison
       /// <summary>   Compare the Online Diagnosis Dataset with the Cached data in FDT Framework. </summary>
        ////<group name="Connect"/>
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            // None of these callbacks does any work. They report success and leave their ref
            // arguments unchanged.
            return true;
        }
        /// <summary>   Fetch Dataset for Single Data Access.</summary>
        /// <param name="Dataset">  Fetch Dataset relevant to the specific functionlity or datamanagement</param>
        /// <returns>  bool.</returns>
        ////<group name="Connect"/>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
            return true;
        }
        /// <summary>
        /// Fetch Dataset for Single Data Access. 
        /// </summary>
        /// <param name="Dataset">  Fetch Dataset relevant to the specific functionlity or datamanagement</param>
        /// <param name="Type">     Single data Access Type</param>
        /// <returns>  bool.</returns>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            return true;
        }

        /// <summary>   Get current device status from FDT Framework.</summary>
        ////<group name="Connect"/>

        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            return true;
        }

        /// <summary>   Initialise the Status Information and its Flag for comparison based on the input parameters. </summary>
        ////<group name="Connect"/>

        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            return true;
        }

        /// <summary>
        /// Used to start the compare the Data in Device with the Dataset.
        /// </summary>
        /// <returns>  bool.</returns>
        ////<group name="Connect"/>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            return true;
        }
        /// <summary>   Single Data Access the Data in Device with the Dataset.</summary>
        ////<group name="Connect"/>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            return true;
        }

        #endregion

        #region IResouces Member(s)
        /// <summary>   Move the Focus to the Next available Control for Easy Start Up Functionality.</summary>
        ////<group name="Connect"/>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }
        #endregion
    }
}
