/*
 * Implements a COM-registered ActiveX view that an FDT frame opens to put a device's output
 * current into simulation, write a simulated value and end simulation again when the view closes.
 * The frame first hands over the applet item manager, and the view registers there every item it
 * reads or writes; Init then fetches the shared frame services, builds and resets the GUI and
 * subscribes to sequence, user-level and culture events. Apply commits the edited value and starts
 * the SetLevelCurr sequence, while OK, Cancel, Close and unchecking the box write zero through
 * CloseSimulation. Button handlers and sequence events share boolean flags recording which action
 * started the running sequence, and several paths read Config_1 to resync the check box. Destroy
 * and PrepareToRelease both end in Cleanup, which detaches the frame events and releases the item
 * set once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Reflection;
using System.Runtime;
using System.Security;

using System.Runtime.InteropServices;
using Microsoft.Win32;
using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;
using System.Globalization;
using DRAVEVIO.DTM500.SVHART264;

namespace HART264
{
    /// <summary>
    /// ActiveX view hosted by the FDT frame for output-current simulation. The value flows from
    /// levelCurrTemp (the text box) to levelCurr and then to the SetLevelCurr sequence. A nonzero
    /// Config_1 is treated as simulation active throughout.
    /// </summary>
    public sealed class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Called during COM registration with the class being registered. It writes the subkeys an
        /// ActiveX container reads under this class's CLSID key in HKEY_CLASSES_ROOT, opened with
        /// write access.
        /// </summary>
        [ComRegisterFunction]
        [ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            // Required for ActiveX control
            try
            {
                // A SecurityException from the registry is swallowed, so registering without write
                // rights does not fail.
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\" +
                    type.GUID.ToString("B"), true);
                // An empty Control subkey is the standard COM marker that lets containers list the
                // class as an insertable control.
                regKey.CreateSubKey("Control");
                regKey.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                regKey.CreateSubKey("MiscStatus").SetValue("", "131457");
                // The default value of TypeLib is the assembly's type library GUID in braced ("B")
                // form, so the control is linked to the type library registered for the same
                // assembly.
                regKey.CreateSubKey("TypeLib").SetValue("",
                    Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                CultureInfo invariantCulture = CultureInfo.InvariantCulture;

                Version version = type.Assembly.GetName().Version;
                regKey.CreateSubKey("Version").SetValue("",
                    String.Format(invariantCulture, "{0}.{1}", version.Major, version.Minor));
                // Closing the key writes the changes and releases the handle, which is needed
                // because it was opened writable.
                regKey.Close();
            }
            catch (SecurityException)
            {
            }
        }

        /// <summary>
        /// Called during COM unregistration. Deleting the whole CLSID subtree removes every subkey
        /// RegisterFunction wrote, plus anything else stored under that class id.
        /// </summary>
        [ComUnregisterFunction()]
        [ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            // A missing key throws ArgumentException, which is ignored so that unregistering twice
            // succeeds.
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (SecurityException)
            {
            }
            catch (ArgumentException)
            {
            }
        }

        #region Declaration
        /// <summary>
        /// Owns designer components that are not child controls; Dispose releases it only on an
        /// explicit dispose, not from a finalizer.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Hidden helper that tracks edits to the bound fields. Init registers it with the applet
        /// item manager, SaveChanges asks it for the modified state, and Cleanup unregisters it and
        /// sets this field to null.
        /// </summary>
        private DTGCtrlItemHandler dtgCtrlItemHandler1 = null;
        private DTGHeaderBar dtgHeaderBar1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Panel pnlMain;
        private Panel panel2;
        /// <summary>
        /// Used as the source tag of every log entry this view writes.
        /// </summary>
        private string strComponentName = "Simulation";
        private DTGButtonControl dtgButtonControl1;
        private Label lblWindowTextName;
        /// <summary>
        /// Its check state is the visible simulation state. Besides the user's click it is set by
        /// Init, GUIStructuring, CloseGUI, SimModOff, the Config_1 follow-up in NotifyChanged and
        /// the SetLevelCurr abort handler.
        /// </summary>
        private CheckBox chkSimulationMode;
        private GroupBox gbDataSimulation;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        /// <summary>
        /// Bound to the curr item and always left enabled by this code, unlike txtCurrentOutput1.
        /// </summary>
        private DTGLabelTextUnit txtCurrentOutput2;
        /// <summary>
        /// The only editable value field. It is bound to levelCurrTemp with levelCurr.Min as its
        /// lower limit and is enabled only while simulation is shown as active.
        /// </summary>
        private DTGLabelTextUnit txtCurrentOutput1;
        private Panel panel3;
        private DTGStatusBar dtgStatusBar1;
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// then the base control disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Several texts set here are resource ids that ApplyResources and
        /// UpdateDisplay replace at run time. Button1 is wired to OK, Button3 to Apply, and both
        /// Button2 and Button4 to the Cancel handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Simulation));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWindowTextName = new System.Windows.Forms.Label();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbDataSimulation = new System.Windows.Forms.GroupBox();
            this.txtCurrentOutput2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtCurrentOutput1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.chkSimulationMode = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbDataSimulation.SuspendLayout();
            this.panel3.SuspendLayout();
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
            this.dtgHeaderBar1.CheckNavigationButton = false;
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
            this.dtgHeaderBar1.EnableNavigationButton = false;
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
            this.dtgHeaderBar1.PrintButtonClick += new System.EventHandler(this.dtgHeaderBar1_PrintButtonClick);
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
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(758, 504);
            this.splitContainer1.SplitterDistance = 159;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 500);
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
            this.radTreeView1.Size = new System.Drawing.Size(157, 498);
            this.radTreeView1.TabIndex = 8;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWindowTextName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 25);
            this.panel2.TabIndex = 0;
            // 
            // lblWindowTextName
            // 
            this.lblWindowTextName.AutoSize = true;
            this.lblWindowTextName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowTextName.Location = new System.Drawing.Point(15, 3);
            this.lblWindowTextName.Name = "lblWindowTextName";
            this.lblWindowTextName.Size = new System.Drawing.Size(101, 17);
            this.lblWindowTextName.TabIndex = 0;
            this.lblWindowTextName.Text = "SIMULATION";
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = true;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = true;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_CANCEL";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button4Enabled = true;
            this.dtgButtonControl1.Button4Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 466);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = true;
            this.dtgButtonControl1.ShowButton2 = true;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = true;
            this.dtgButtonControl1.Size = new System.Drawing.Size(595, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Button4Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_OkButtonClick);
            this.dtgButtonControl1.Button2Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_ApplyButtonClick);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.gbDataSimulation);
            this.pnlMain.Controls.Add(this.chkSimulationMode);
            this.pnlMain.Location = new System.Drawing.Point(0, 29);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(595, 433);
            this.pnlMain.TabIndex = 2;
            // 
            // gbDataSimulation
            // 
            this.gbDataSimulation.Controls.Add(this.txtCurrentOutput2);
            this.gbDataSimulation.Controls.Add(this.txtCurrentOutput1);
            this.gbDataSimulation.Location = new System.Drawing.Point(18, 45);
            this.gbDataSimulation.Name = "gbDataSimulation";
            this.gbDataSimulation.Size = new System.Drawing.Size(466, 57);
            this.gbDataSimulation.TabIndex = 8;
            this.gbDataSimulation.TabStop = false;
            this.gbDataSimulation.Text = "DTM_DATA_SIMULAION";
            // 
            // txtCurrentOutput2
            // 
            this.txtCurrentOutput2.AcceptsReturn = false;
            this.txtCurrentOutput2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCurrentOutput2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCurrentOutput2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCurrentOutput2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtCurrentOutput2.AutoSize = true;
            this.txtCurrentOutput2.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtCurrentOutput2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCurrentOutput2.CaptionLabel = "SIMULATION_CUROUT";
            this.txtCurrentOutput2.CaptionUnit = "mA";
            this.txtCurrentOutput2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCurrentOutput2.CycleTimeText = ((short)(10));
            this.txtCurrentOutput2.CycleTimeUnit = ((short)(0));
            this.txtCurrentOutput2.HideSelection = true;
            this.txtCurrentOutput2.LabelTextId = "SIMULATION_CUROUT";
            this.txtCurrentOutput2.LeftLabel = 0;
            this.txtCurrentOutput2.LeftText = 24;
            this.txtCurrentOutput2.LeftUnit = 393;
            this.txtCurrentOutput2.Lines = new string[] {
        "0000 0000 0000 0000"};
            this.txtCurrentOutput2.Location = new System.Drawing.Point(298, 18);
            this.txtCurrentOutput2.Margin = new System.Windows.Forms.Padding(0);
            this.txtCurrentOutput2.MaxLength = 32767;
            this.txtCurrentOutput2.MaxLimt = "";
            this.txtCurrentOutput2.MinLimt = "";
            this.txtCurrentOutput2.Multiline = false;
            this.txtCurrentOutput2.Name = "txtCurrentOutput2";
            this.txtCurrentOutput2.ObjectNameDispVal = "";
            this.txtCurrentOutput2.ObjectNameText = "curr";
            this.txtCurrentOutput2.ObjectNameUnit = "mA";
            this.txtCurrentOutput2.PasswordChar = '\0';
            this.txtCurrentOutput2.ReadOnly = false;
            this.txtCurrentOutput2.RegisterStatusText = false;
            this.txtCurrentOutput2.RegisterStatusUnit = false;
            this.txtCurrentOutput2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCurrentOutput2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtCurrentOutput2.SetPrecision = 4;
            this.txtCurrentOutput2.ShowIcon = true;
            this.txtCurrentOutput2.Size = new System.Drawing.Size(434, 20);
            this.txtCurrentOutput2.SuppressResize = true;
            this.txtCurrentOutput2.TabIndex = 2;
            this.txtCurrentOutput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentOutput2.TextWidth = 363;
            this.txtCurrentOutput2.ToolTipIcon = null;
            this.txtCurrentOutput2.ToolTipText = "SIMULATION_CUROUT_TLP2";
            this.txtCurrentOutput2.UnitTextId = "";
            this.txtCurrentOutput2.UseSystemPasswordChar = false;
            this.txtCurrentOutput2.VisibleLabel = false;
            this.txtCurrentOutput2.VisibleUnit = true;
            this.txtCurrentOutput2.WidthLabel = 120;
            this.txtCurrentOutput2.WidthUnit = 40;
            this.txtCurrentOutput2.WordWrap = true;
            // 
            // txtCurrentOutput1
            // 
            this.txtCurrentOutput1.AcceptsReturn = false;
            this.txtCurrentOutput1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCurrentOutput1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCurrentOutput1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtCurrentOutput1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtCurrentOutput1.AutoSize = true;
            this.txtCurrentOutput1.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtCurrentOutput1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCurrentOutput1.CaptionLabel = "SIMULATION_CUROUT";
            this.txtCurrentOutput1.CaptionUnit = "mA";
            this.txtCurrentOutput1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCurrentOutput1.CycleTimeText = ((short)(0));
            this.txtCurrentOutput1.CycleTimeUnit = ((short)(0));
            this.txtCurrentOutput1.HideSelection = true;
            this.txtCurrentOutput1.LabelTextId = "SIMULATION_CUROUT";
            this.txtCurrentOutput1.LeftLabel = 0;
            this.txtCurrentOutput1.LeftText = 150;
            this.txtCurrentOutput1.LeftUnit = 246;
            this.txtCurrentOutput1.Lines = new string[0];
            this.txtCurrentOutput1.Location = new System.Drawing.Point(6, 18);
            this.txtCurrentOutput1.Margin = new System.Windows.Forms.Padding(0);
            this.txtCurrentOutput1.MaxLength = 32767;
            this.txtCurrentOutput1.MaxLimt = "";
            this.txtCurrentOutput1.MinLimt = "levelCurr.Min";
            this.txtCurrentOutput1.Multiline = false;
            this.txtCurrentOutput1.Name = "txtCurrentOutput1";
            this.txtCurrentOutput1.ObjectNameDispVal = "levelCurrTemp";
            this.txtCurrentOutput1.ObjectNameText = "levelCurrTemp";
            this.txtCurrentOutput1.ObjectNameUnit = "mA";
            this.txtCurrentOutput1.PasswordChar = '\0';
            this.txtCurrentOutput1.ReadOnly = false;
            this.txtCurrentOutput1.RegisterStatusText = false;
            this.txtCurrentOutput1.RegisterStatusUnit = false;
            this.txtCurrentOutput1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCurrentOutput1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtCurrentOutput1.SetPrecision = 4;
            this.txtCurrentOutput1.ShowIcon = true;
            this.txtCurrentOutput1.Size = new System.Drawing.Size(277, 20);
            this.txtCurrentOutput1.SuppressResize = true;
            this.txtCurrentOutput1.TabIndex = 2;
            this.txtCurrentOutput1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentOutput1.TextWidth = 90;
            this.txtCurrentOutput1.ToolTipIcon = null;
            this.txtCurrentOutput1.ToolTipText = "SIMULATION_CUROUT_TLP1";
            this.txtCurrentOutput1.UnitTextId = "";
            this.txtCurrentOutput1.UseSystemPasswordChar = false;
            this.txtCurrentOutput1.VisibleLabel = true;
            this.txtCurrentOutput1.VisibleUnit = true;
            this.txtCurrentOutput1.WidthLabel = 120;
            this.txtCurrentOutput1.WidthUnit = 30;
            this.txtCurrentOutput1.WordWrap = true;
            // 
            // chkSimulationMode
            // 
            this.chkSimulationMode.AutoSize = true;
            this.chkSimulationMode.Location = new System.Drawing.Point(18, 18);
            this.chkSimulationMode.Name = "chkSimulationMode";
            this.chkSimulationMode.Size = new System.Drawing.Size(164, 17);
            this.chkSimulationMode.TabIndex = 7;
            this.chkSimulationMode.Text = "DTM_SIMULATION_ONOFF";
            this.chkSimulationMode.UseVisualStyleBackColor = true;
            this.chkSimulationMode.Click += new System.EventHandler(this.chkSimulationMode_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.dtgStatusBar1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 621);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(758, 23);
            this.panel3.TabIndex = 10;
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.Disconnected;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Device;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.Normal;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.NotAvailable;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(756, 22);
            this.dtgStatusBar1.TabIndex = 6;
            this.dtgStatusBar1.UserRole = "";
            // 
            // Simulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.panel3);
            this.Name = "Simulation";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.gbDataSimulation.ResumeLayout(false);
            this.gbDataSimulation.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Builds the controls and adjusts the header bar menu. No frame services exist yet, so
        /// nothing here touches objAlwaysView or svItems.
        /// </summary>
        public Simulation()
        {
            InitializeComponent();

            // Overrides the designer widths (363 for txtCurrentOutput2) so both fields use 90.
            txtCurrentOutput1.TextWidth = 90;
            txtCurrentOutput2.TextWidth = 90;

            // Set only on the second field.
            txtCurrentOutput2.OutputCurrent = true;

            //Eventhandler for MenubarItems
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
            // Menu clicks and header bar button clicks each update the other's check state, so
            // both always show the same navigation and identification state.
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(PrintToolStripMenuItem_Click);
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
            // The new, import, export, database and settings entries are hidden, so this view's
            // menu offers only identification, navigation, tool bar, print, help, about and close.
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;

            // The designer enables these buttons; they are disabled here, so the device, database
            // and transfer buttons stay off for the whole life of the view.
            dtgHeaderBar1.EnableToDeviceButton = false;
            dtgHeaderBar1.EnableFromDeviceButton = false;

            dtgHeaderBar1.EnableButtonDataBase = false;
            dtgHeaderBar1.EnableButtonDevice = false;

            // The left pane with the tree view starts collapsed; ShowNavigation expands it again
            // when navigation is switched on.
            this.splitContainer1.Panel1Collapsed = true;
            // The help dialog object is created once here and reused by every ShowHelp call.
            this.objHelp = new DlgHelp();
            // F1 while the control has focus raises HelpRequested, which shows the same help as
            // the menu and the header bar button.
            this.HelpRequested += new HelpEventHandler(this.onHelpRequested); 
        }

        /// <summary>
        /// Called by the frame when the view is torn down. Cleanup runs its body only once, so a
        /// later PrepareToRelease does no second release.
        /// </summary>
        ViewResult IView.Destroy()
        {
            Cleanup();
            return ViewResult.OK;
        }

        /// <summary>
        /// No work is needed to hide the view; the frame always gets OK.
        /// </summary>
        ViewResult IView.Hide()
        {
                   return ViewResult.OK;
        }

        /// <summary>
        /// Receives change notifications for registered items. The handle is resolved to its item
        /// and current value first; the item name then chooses between connection state, release
        /// requests, the Config_1 follow-up and forwarding to a sequence.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            DTGSVItem objSVItem = this.svItems.GetItemByHandle(lAppletItemHandle);
            object itemValue = svItems.GetItemCurrentValue(objSVItem);
            switch (objSVItem.ItemName)
            {
                case "&&private&&Connect":
                    {
                        // Connect notifications may arrive off the UI thread, so the enable state
                        // is set through BeginInvoke.
                        blnConnected = Convert.ToBoolean(itemValue, objAlwaysView.CurrentFrameCulture);
                        if (this.InvokeRequired == true)
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                EnableDisableGUI();
                            });
                        else
                            this.EnableDisableGUI();
                        break;
                    }

                // Both release items share one branch, so either of them closes the view when it
                // reports true.
                case "&&private&&PreparetoRelease":
                case "&&private&&PreparetoReleaseComm":
                    {
                        bool b_PreparetoRelease = Convert.ToBoolean(itemValue, objAlwaysView.CurrentFrameCulture);
                        // Ignored once PrepareToRelease has begun the close.
                        if (b_PreparetoRelease == true && blnPrepareFlg == false)
                        {
                            svItems.CloseActivex(this.strInvokeID);
                        }
                        break;
                    }
                // Config_1 notifications are ignored unless SimModOff armed
                // blnCheckForSimActiveConndtion; the branch disarms itself once it has decided.
                case "Config_1":
                    if (blnCheckForSimActiveConndtion)
                    {
                        // Runs only after SimModOff has re-checked the box. Normally the first
                        // Config_1 notification decides. If a sequence completed while simulation
                        // was not allowed, two notifications are skipped and the third decides
                        // (intCounter 0, 1, 2). A reading of 0.0 clears the box and disables
                        // entry.
                        if (intCounter == 2 || !blnSeqCompFromCal)
                        {
                            blnSeqCompFromCal = false;
                            intCounter = 0;
                            blnCheckForSimActiveConndtion = false;
                            double dpermanentCurrent = (double)svItems.GetItemCurrentValue("Config_1", false);
                            // Only a zero reading changes the GUI. A nonzero reading keeps the
                            // checked box and enabled entry that SimModOff had already set.
                            if (dpermanentCurrent == 0.0)
                            {
                                chkSimulationMode.CheckState = CheckState.Unchecked;
                                txtCurrentOutput1.Enabled = false;
                            }

                        }
                        else
                        {
                            // Example with blnSeqCompFromCal true: the first notification raises
                            // intCounter from 0 to 1, the second from 1 to 2, and the third finds
                            // 2, then clears the counter and both flags before reading Config_1.
                            intCounter++;
                        }
                    }
                    break;
                default:
                    {
                        // Items of the default item type are forwarded to the sequence of the same
                        // name. The notification is dropped when no such sequence exists.
                        if (objSVItem.ItemType == default(DTGSVItemType))
                        {
                            DTGSequence objSeqRef = sequenceManager.GetSequenceByIdentifier(objSVItem.ItemName);
                            if (objSeqRef != null)
                            {
                                // The sequence receives the item name, value, state info and
                                // shadow flag so it can continue its own steps.
                                objSeqRef.RaiseEvent(objSVItem.ItemName, itemValue, lStateInfo, bShadowValue);
                            }
                        }

                        break;
                    }
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Called by the frame with the view handle and the applet item manager. It creates the
        /// item set and the sequence manager and registers every item the view uses; any required
        /// registration that fails returns Failed at once, leaving the remaining items
        /// unregistered.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                ViewResult viewResult = ViewResult.Failed;
                this.objAppManager = clsAppletItemManager;
                // svItems must exist before the sequence manager and the dialog are taken from it.
                this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);
                // The message dialog is taken from the item set, so objDlg stays null until this
                // method has run.
                this.objDlg = svItems.Dialog;

                // Register SVItems
                if (!svItems.RegisterFDTItems())
                {
                    // If the frame items cannot be registered, the view fails before any private
                    // item is registered.
                    return viewResult;
                }
                // A failed Connect registration is only logged. Every other failed registration
                // fails the view.
                if (this.svItems.Register(DataTypeId.DataTypeId_OctetString, "&&private&&Connect", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item connect");
                }
                if (this.svItems.Register(DataTypeId.DataTypeId_Integer16, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                if (this.svItems.Register(DataTypeId.DataTypeId_Integer16, "&&private&&PreparetoRelease", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                if (this.svItems.Register(DataTypeId.DataTypeId_OctetString, "&&private_FDT&&FDT_InvokeId", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                if (this.svItems.Register(DataTypeId.DataTypeId_VisibleString, "&&private_FDT&&ActiveX_Viewname", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                if (this.svItems.Register(DataTypeId.DataTypeId_VisibleString, "&&private_FDT&&FDT_Operation", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }

                // levelCurr is the value SetLevelCurr works with; SaveChanges copies the text box
                // value into it and CloseSimulation writes 0 into it.
                if (this.svItems.Register(DataTypeId.Float, "levelCurr", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                // levelCurr.Min is the lower limit of txtCurrentOutput1; ClearTextBox lowers it to
                // 0 and restores it to 3.5 around each write.
                if (this.svItems.Register(DataTypeId.Float, "levelCurr.Min", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                // This limit item is lowered to 0 and restored to 3.5 by CloseSimulation around
                // its write of 0 to levelCurr.
                if (this.svItems.Register(DataTypeId.Float, "&&CurrentLimitMin&&levelCurr", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                // levelCurrTemp holds the value typed into txtCurrentOutput1 until Apply commits
                // it.
                if (this.svItems.Register(DataTypeId.Float, "levelCurrTemp", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                // Config_1 is read as a double throughout the view; zero means simulation is off
                // and any other value means it is on.
                if (this.svItems.Register(DataTypeId.DataTypeId_OctetString, "Config_1", false, DTGSVItemType.DTGSVItemType_CommDirect) == null)
                {
                    return viewResult;
                }
                else
                {
                    // OK is returned only after every registration succeeded, with
                    // Config_1 last.
                    return ViewResult.OK;
                }
            }
            catch (NullReferenceException ex)
            {
                // Only a NullReferenceException is caught here; any other exception from
                // registration goes to the frame unchanged.
                this.CloseOnError(ex);
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// The view is shown by Init through MakeTree, so nothing is done here.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.OK;

        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Before Init or after Cleanup there is no resource source, so the id itself is
            // returned.
            if (this.objAlwaysView == null)
            {
                return ResourceId;
            }
            return objAlwaysView.LoadResString(ResourceId);
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true acts; false leaves the header bar as built. blnFromMDI then keeps
                // UpdateGui away from the print items.
                if (value)
                {
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.panel3.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;

                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                    this.dtgHeaderBar1.CheckIdentificationButton = false;
                    blnFromMDI = true;
                }
            }
        }

        /// <summary>
        /// Forwards an audit trail entry to the FDT manager. It needs Init to have set
        /// objFDTManagerRef and must not run after Cleanup has cleared it.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        /// <summary>
        /// Parameter data states are not shown in this view, so the notification is ignored.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        	
        }

        /// <summary>
        /// Returns null before Init and after Cleanup; otherwise the object loaded by the
        /// always-view service is cast to an Image.
        /// </summary>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return (Image)this.objAlwaysView.LoadResImage(ResourceId);
        }

        /// <summary>
        /// Same pattern as GetImageFromResource, with the loaded object cast to an Icon.
        /// </summary>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }

            return (System.Drawing.Icon)this.objAlwaysView.LoadResIcon(ResourceId);
        }

        /// <summary>
        /// The view takes no part in the easy setup flow.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }
        /// <summary>
        /// The ref arguments come back exactly as passed, so the caller's next index, last-control
        /// flag and error flag are not changed.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        } 

        /// <summary>
        /// Entry point the frame calls after creating the control. The order matters: services are
        /// fetched, the view is registered, the form is started, shared helper references are
        /// filled, the GUI is built and reset, and only then is the starting simulation state taken
        /// from Config_1.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            try
            {
                #region " Initialize the member variables " 
                // Kept hidden until MakeTree has loaded the texts.
                this.Visible = false;
                // A dtm that does not implement the callback interface gives null here; the next
                // line then throws, and the catch below reports and rethrows.
                this.objFDTManagerRef = dtm as IFDTManagerCallback;
                bool blnInvokeSVAppletRegisterViewResult = false;
                this.objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
                // Loads the check box and group texts early. UpdateDisplay later overwrites both
                // with other resource ids, so the texts seen at the end come from UpdateDisplay.
                ApplyResources();
                // The view is passed by reference in the calls below, so it is kept in a field of
                // the interface type.
                this.objIView = this;
                // If the frame does not register the view, Init fails before any items or events
                // are set up.
                blnInvokeSVAppletRegisterViewResult = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (!blnInvokeSVAppletRegisterViewResult)
                {
                    DebugTrace.LogError("HART 264 - Simulation", "Returning since not registered.");
                    return false;
                }
                this.objAppManager = objFDTManagerRef.FetchAppletItemmanager();
                // The edit tracker is registered with the same manager the form is started on,
                // before the form starts.
                this.dtgCtrlItemHandler1.Register(this.objAppManager, this);
                // The form is started by its type name. After this call the code expects svItems
                // and objDlg to be set through SetAppletItemManagRef, because it reads both below.
                GeneralCodes gcRetval = this.objAppManager.fncStartFormbyRef(ref this.objIView, "HART264.Simulation");
                if (gcRetval != GeneralCodes.OK)
                {
                    return false;
                }
                // Kept for CloseActivex and for the About request, both of which identify this
                // view by it.
                this.strInvokeID = invokeId;
                // The Connect item is notified only on a change, so the view takes the state it opens in.
                blnConnected = objAlwaysView.IsConnected;
                // The shared DTMHelper references are filled only when empty, so the first view to
                // start keeps them.
                if (DTMHelper.ObjectAlwaysView == null)
                    DTMHelper.ObjectAlwaysView = objAlwaysView;
                if (DTMHelper.SvItem == null)
                    DTMHelper.SvItem = svItems;
                if (DTMHelper.ObjectDlg == null)
                    DTMHelper.ObjectDlg = objDlg;
                #endregion
                // The posted calls run on the UI thread in the order queued: build, reset,
                // subscribe, then apply the user level.
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        MakeTree();
                    });
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.GUIStructuring();
                    });
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.RegisterEvent();
                    });
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.UpdateGui();
                    });
                }
                else
                {
                    MakeTree();
                    this.GUIStructuring();
                    this.RegisterEvent();
                    this.UpdateGui();
                }

                // DevInSim is 1 while this view is open and is set to 2 in PrepareToRelease.
                objAlwaysView.DevInSim = 1;
                if (!objAlwaysView.SimNotAllowed)
                {

                    // A nonzero Config_1 shows the box checked with entry enabled, posted like
                    // the calls above off the UI thread so that it follows GUIStructuring.
                    // Otherwise, a user above level 1 without an FDT lock starts from normal
                    // output through CloseSimulation.
                    double dpermanentCurrent = (double)svItems.GetItemCurrentValue("Config_1", false);
                    if (dpermanentCurrent != 0.0)
                    {
                        if (this.InvokeRequired == true)
                        {
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                chkSimulationMode.Checked = true;
                                txtCurrentOutput1.Enabled = true;
                            });
                        }
                        else
                        {
                            chkSimulationMode.Checked = true;
                            txtCurrentOutput1.Enabled = true;
                        }
                    }
                    else
                    {
                        // The same condition as the enabled branch of UpdateGui: only a user who
                        // may change the setting resets the output to normal.
                        if (!objAlwaysView.GetFDTLockStatus && (objAlwaysView.UserLevel > 1))
                        {
                            CloseSimulation();
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // After reporting, the inner exception is thrown when there is one, otherwise the
                // original exception is rethrown with its stack kept.
                CloseOnError(ex);
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                throw;
            }

        }

        /// <summary>
        /// Called by the frame before it releases the control. A close coming from the frame ends
        /// simulation through CloseGUI with the OK-only notice; a close already started from the
        /// view's own buttons is not run again.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            try
            {
                if (!blnCloseFromFrame)
                {
                    // Set before CloseGUI so the PreparetoRelease notification does not call
                    // CloseActivex a second time. blnCloseFromFrame makes CloseGUI show the
                    // OK-only notice.
                    blnPrepareFlg = true;
                    blnCloseFromFrame = true;
                    if (blnCloseFromFrame && !blnCloseAsked)
                    {
                        CloseGUI();
                    }
                }
                // Set on every path through this method, also when the close had started from the
                // view's own buttons.
                objAlwaysView.DevInSim = 2;
                // Cleanup is guarded by blnDisposed, so the call in finally only repeats the view
                // unregistration if svItems is still set.
                Cleanup();
            }
            catch (NullReferenceException)
            {
            }
            finally
            {
                Cleanup();
            }
            // The frame always gets true, even when a NullReferenceException was swallowed.
            return true;
        }

        int IContextHelp.ContextHelpID
        {
            get
            {
                return 1135;
            }
        }

        /// <summary>
        /// Puts the view into its start state; the size and splitter distance repeat the designer
        /// values.
        /// </summary>
        private void GUIStructuring()
        {
            // Resets to simulation off. Init re-checks the box from Config_1 afterwards, posted
            // after this call when Init runs off the UI thread.
            chkSimulationMode.Checked = false;
            txtCurrentOutput1.Enabled = false;
            this.Size = new Size(758, 644);
            this.splitContainer1.SplitterDistance = 159;
        }

        /// <summary>
        /// Disabling the whole control also disables OK, Cancel and Close, so nothing can be
        /// changed or closed from the view while the device is disconnected.
        /// </summary>
        private void EnableDisableGUI()
        {
            if (blnConnected)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }

        }

        /// <summary>
        /// Loads the display texts and then shows the view that Init hid, so the resource ids are
        /// never seen by the user.
        /// </summary>
        private void MakeTree()
        {
            UpdateDisplay();
            this.Visible = true;
        }

        /// <summary>
        /// Needs objAlwaysView, so it runs only after Init has fetched the always-view service.
        /// </summary>
        private void ApplyResources()
        {
            chkSimulationMode.Text = this.objAlwaysView.LoadResString("DTM_SIMULATION_ONOFF");
            gbDataSimulation.Text = this.objAlwaysView.LoadResString("DTM_DATA_SIMULAION");
        }

        /// <summary>
        /// Shows help for the current country code using the help file name from the item set. A
        /// NullReferenceException, for example when svItems is already null, is shown as a help
        /// error and logged.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                string strHelpFileName = svItems.FetchHelpFileName();
                objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, strHelpFileName);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION"), SeverityLevel.Error, objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Decides how the view closes from the connection, the user level and the check box. It is
        /// reached from OK, Cancel, Close, the error path and a frame close, with blnCloseFromFrame
        /// choosing the prompt.
        /// </summary>
        private void CloseGUI()
        {
            if (objAlwaysView.IsConnected == true)
            {
                // Only user levels 2 and 3 on a connected device with the box checked go through
                // ending simulation. Every other case closes at once.
                if ((objAlwaysView.UserLevel == 2) || (objAlwaysView.UserLevel == 3))
                {
                    if (chkSimulationMode.Checked == false)
                    {
                        // With the box unchecked there is no simulation to end, so the view closes
                        // without writing anything.
                        svItems.CloseActivex(strInvokeID);
                    }
                    else
                    {
                        DialogResult drUserChoice = DialogResult.No;
                        if (blnCloseFromFrame == true)
                        {
                            drUserChoice = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION_CLOSE"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SIMULATION"), string.Empty, 0);
                        }
                        else
                        {
                            drUserChoice = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0, objAlwaysView.LoadResString("DTM_SIMULATION"), string.Empty, 0);
                        }
                        // From a frame close only OK is offered, so simulation always ends. From
                        // the view's own buttons the Yes/No prompt defaults to No, and No leaves
                        // the view open with simulation running.
                        if (drUserChoice == DialogResult.Yes || drUserChoice == DialogResult.OK)
                        {
                            chkSimulationMode.CheckState = CheckState.Unchecked;
                            // CloseSimulation writes through svItems and reads objAlwaysView, so
                            // it is skipped once either has been released.
                            if ((svItems != null) && (objAlwaysView != null))
                            {
                                CloseSimulation();
                            }
                        }
                        else
                        {
                            // No withdraws the close, so a later frame close still ends simulation.
                            blnCloseAsked = false;
                        }
                    }
                }
                else
                {
                    svItems.CloseActivex(strInvokeID);
                }
            }
            else
            {
                svItems.CloseActivex(strInvokeID);
            }
        }

        /// <summary>
        /// Builds a new print view on each request and registers it with the applet item manager
        /// before showing it.
        /// </summary>
        private void PrintData()
        {
            GeneralCodes gcRetval = GeneralCodes.Error;
            IView ViewReference = new DTMPrintView();

            // The print view is shown only if the applet manager registers it.
            gcRetval = this.objAppManager.fncRegisterView(ViewReference);
            if (gcRetval.Equals(GeneralCodes.OK))
            {
                ViewReference.Show();
            }
        }

        /// <summary>
        /// Also runs on each Culture event through the ApplyResources overload, so the title, check
        /// box and group texts follow a change of frame language.
        /// </summary>
        private void UpdateDisplay()
        {
            lblWindowTextName.Text = objAlwaysView.LoadResString(Constants.MENU_SIMULATION_SVD);
            chkSimulationMode.Text = objAlwaysView.LoadResString("SIMULATION_MODE_ON_OF");
            gbDataSimulation.Text = objAlwaysView.LoadResString("SIMULATION_DATA_SIM_GRP");
        }

        /// <summary>
        /// Matches EventHandler&lt;CustomEventArgs&gt; so it can subscribe to Culture. It is not
        /// the same as the parameterless ApplyResources, which loads other resource ids.
        /// </summary>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Acts on the edit state reported by the tracker. Only a modified value on a connected
        /// device reaches the device; when disconnected, a modified value is left uncommitted and
        /// nothing is sent.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                DataState eDataState = dtgCtrlItemHandler1.ControlDataModifiedStatus();
                GeneralCodes ResultCode;
                switch (eDataState)
                {
                    case DataState.STATE_VALIDATION_ERROR:
                        if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("MBOX_INVALID_DATA"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1, 0,
                            objAlwaysView.LoadResString("INVALID_DATA"), String.Empty, 0) == DialogResult.Yes)
                        {
                            dtgCtrlItemHandler1.DiscardDataChanges();
                        }
                        // Whether or not the edits are discarded, communication is marked inactive
                        // because nothing is sent.
                        objAlwaysView.CommunicationActive(false);
                        break;
                    case DataState.MODIFIED:
                        if (objAlwaysView.IsConnected == true)
                        {
                            // The value from before this edit is kept so that a SetLevelCurr abort
                            // can put it back into levelCurrTemp.
                            dblTempValue = Convert.ToDouble(svItems.GetItemOldValue("levelCurrTemp"), objAlwaysView.CurrentFrameCulture);
                            // Commits the text box edit into levelCurrTemp, so the next line reads
                            // the new value rather than the old one.
                            txtCurrentOutput1.CommitParameterChange();
                            // The committed text box value is copied from levelCurrTemp to
                            // levelCurr before the SetLevelCurr sequence is started.
                            ResultCode = svItems.PutItemValue("levelCurr", svItems.GetItemCurrentValue("levelCurrTemp"));
                            if (ResultCode == GeneralCodes.OK)
                            {
                                ResultCode = GeneralCodes.OK;
                                // Unlike the frame-close path in CloseSimulation, the sequence is
                                // started with an empty second argument.
                                objAlwaysView.StartSequence("SetLevelCurr", "", GUI.Simulation);
                                if (ResultCode != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(strComponentName, " Error in Starting Sequence");
                                    objAlwaysView.CommunicationActive(false);
                                }
                            }
                            else
                            {
                                objAlwaysView.CommunicationActive(false);
                            }
                        }
                        break;
                    default: objAlwaysView.CommunicationActive(false); break;

                }
            }
            catch (NullReferenceException ex)
            {
                this.CloseOnError(ex, "SaveChanges Failed");
            }
        }

        /// <summary>
        /// Shows a warning titled with the resource text of this control's name, logs the exception
        /// and then closes through the Cancel path.
        /// </summary>
        private void CloseOnError(Exception ex, string messageID)
        {
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString(this.Name), SeverityLevel.Warning, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            // Closes through the Cancel path, so the usual end-of-simulation prompt still applies.
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// Variant used by Init and SetAppletItemManagRef, reporting the fixed fatal error message.
        /// </summary>
        private void CloseOnError(Exception ex)
        {
            // Init may fail before SetAppletItemManagRef set objDlg and svItems, or before
            // objAlwaysView is set: then the shared dialog is fetched, and before objAlwaysView is
            // set only the log is written. Nothing is open to close before both exist.
            if (objDlg == null)
            {
                objDlg = Dlg.GetInstance;
            }
            if (objAlwaysView != null)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString(this.Name), SeverityLevel.Warning, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            }
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            if (svItems != null && objAlwaysView != null)
            {
                dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            }
        }

        private void ShowHeaderBar()
        {
            // Each combination of tool bar and identification check states maps to one header
            // layout. Any other state changes nothing.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = false;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowMenuAndTool = true;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowOnlyMenuBar = true;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = true;
            }
        }

        /// <summary>
        /// Subscribes the view to the always-view events; Cleanup removes each of these handlers.
        /// FDTLockStatus shares the UserLevelUpdate handler, because both only change what the user
        /// may do.
        /// </summary>
        private void RegisterEvent()
        {
            objAlwaysView.Culture += new EventHandler<CustomEventArgs>(ApplyResources);
            objAlwaysView.SimModOff += new EventHandler<CustomEventArgs>(objAlwaysView_SimModOff);
            objAlwaysView.UserLevelUpdate += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
            objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
            objAlwaysView.SeqAbort += new EventHandler<CustomEventArgs>(objAlwaysView_SeqAbort);
            objAlwaysView.SeqComplete += new EventHandler<CustomEventArgs>(objAlwaysView_SeqComplete);
        }
        /// <summary>
        /// The Run flags mark the action that started the current SetLevelCurr sequence, and the
        /// Comp and Abort flags record how it ended. Apply sets one group and OK, Cancel, Close and
        /// unchecking set the other, so the sequence events can tell the two apart.
        /// </summary>
        bool blnSeqRunApply;
        bool blnSeqRunClose;
        bool blnSeqRunOk;
        bool blnSeqCompOk;
        bool blnSeqCompApply;
        bool blnSeqAbortOk;
        bool blnSeqAbortApply;
        /// <summary>
        /// Handles sequence completion raised by the always-view service. Only SetLevelCurr is
        /// looked at; other sequence names change nothing.
        /// </summary>
        private void objAlwaysView_SeqComplete(object sender, CustomEventArgs e)
        {
            if (objAlwaysView.SimNotAllowed)
            {
                // While simulation is not allowed, this only records that a sequence completed.
                // NotifyChanged then waits through two more Config_1 notifications before
                // rechecking.
                blnSeqCompFromCal = true;
                return;
            }
            string strSequence = e.Object;
            // Only SetLevelCurr is tracked. An Apply completion is just recorded, while an OK,
            // Cancel or Close completion may close the view.
            if (string.Compare(strSequence, "SetLevelCurr") == 0)
            {
                // If the only flag set is blnSeqAbortApply from an earlier aborted Apply, this
                // completion changes no flag.
                if (blnSeqRunApply || blnSeqAbortApply)
                {
                    if (blnSeqRunApply)
                    {
                        blnSeqRunApply = false;
                        blnSeqCompApply = true;
                    }

                }
                else if (blnSeqRunOk || blnSeqAbortOk)
                {
                    // The same holds for blnSeqAbortOk: the close check below still runs even when
                    // the Run flag was already cleared.
                    if (blnSeqRunOk)
                    {
                        blnSeqRunOk = false;
                        blnSeqCompOk = true;
                    }
                    // OK, Cancel and Close set blnSeqRunOk and blnCloseAsked before ending
                    // simulation. The view therefore closes here, once the SetLevelCurr sequence
                    // that wrote zero has completed.
                    if (blnCloseAsked)
                    {
                        svItems.CloseActivex(strInvokeID);
                    }
                }
                else if (blnSeqRunClose)
                {
                    blnSeqRunClose = false;
                }
            }
        }

        /// <summary>
        /// Handles sequence abort. Unlike completion, nothing is recorded while simulation is not
        /// allowed.
        /// </summary>
        private void objAlwaysView_SeqAbort(object sender, CustomEventArgs e)
        {
            if (objAlwaysView.SimNotAllowed)
                return;
            string strSequence = e.Object;
            if (String.Compare(strSequence, "SetLevelCurr") == 0)
            {
                GeneralCodes gcRetVal;
                // The Comp flags let an abort that arrives after a completion still restore the
                // old value. Example: the field held 4.0 before an edit to 12.0, so dblTempValue
                // is 4.0 and the abort writes 4.0 back into levelCurrTemp.
                if (blnSeqRunApply || blnSeqCompApply)
                {
                    if (blnSeqRunApply)
                    {
                        blnSeqRunApply = false;
                        blnSeqAbortApply = true;
                    }
                    // Puts back the value held before the edit. If that put fails, ClearTextBox
                    // writes it again with the minimum lowered to 0.
                    gcRetVal = svItems.PutItemValue("levelCurrTemp", dblTempValue);
                    if (gcRetVal != GeneralCodes.OK)
                    {
                        ClearTextBox(dblTempValue);
                    }
                    blnSeqRunApply = false;
                }
                else if (blnSeqRunOk || blnSeqCompOk)
                {
                    if (blnSeqRunOk)
                    {
                        blnSeqRunOk = false;
                        blnSeqAbortOk = true;
                    }
                    gcRetVal = svItems.PutItemValue("levelCurrTemp", dblTempValue);
                    if (gcRetVal != GeneralCodes.OK)
                    {
                        ClearTextBox(dblTempValue);
                    }
                    blnSeqRunOk = false;
                    // Config_1 is read after the abort to resync the check box and the entry. The
                    // warning is skipped when the aborting GUI is Calibration.
                    double dpermanentCurrent = (double)svItems.GetItemCurrentValue("Config_1", false);
                    // The GUI name is compared without regard to case.
                    if (dpermanentCurrent != 0.0 && string.Compare(e.GUI, "Calibration", true) != 0)
                    {
                        objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SIMCAL_MESSAGE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0,
                            "DTM-500 264HART", String.Empty, 0);
                    }
                    if (dpermanentCurrent != 0.0)
                    {
                        chkSimulationMode.Checked = true;
                        EnableDiableButtons(true);
                    }
                    else
                    {
                        chkSimulationMode.Checked = false;
                        EnableDiableButtons(false);
                    }
                }
                else if (blnSeqRunClose)
                {
                    double dpermanentCurrent = (double)svItems.GetItemCurrentValue("Config_1", false);
                    if (dpermanentCurrent != 0.0)
                    {
                        objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SIMCAL_MESSAGE"), MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0,
                            "DTM-500 264HART", String.Empty, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Both the user level and the FDT lock status events call this, so either change reapplies
        /// the button and check box rules.
        /// </summary>
        private void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e)
        {
            UpdateGui();
        }

        /// <summary>
        /// Chooses between a read-only layout and a full layout from the user level and the FDT
        /// lock. Runs from Init and on every user level or lock change.
        /// </summary>
        private void UpdateGui()
        {
            // Levels 0 and 1, or an FDT lock, leave only Close (Button4) visible and the box
            // disabled. The print entries are hidden too, unless the view runs inside the MDI
            // frame, whose header bar was already stripped in IsLaunchedfromMDI.
            if ((objAlwaysView.UserLevel == 0) || (objAlwaysView.UserLevel == 1) || objAlwaysView.GetFDTLockStatus)
            {
                chkSimulationMode.Enabled = false;
                dtgButtonControl1.ShowButton1 = false;
                dtgButtonControl1.ShowButton2 = false;
                dtgButtonControl1.ShowButton3 = false;
                dtgButtonControl1.ShowButton4 = true;
                if (!blnFromMDI)
                {
                    dtgHeaderBar1.PrintToolStripMenuItem.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }

            }
            else
            {
                chkSimulationMode.Enabled = true;
                dtgButtonControl1.ShowButton1 = true;
                dtgButtonControl1.ShowButton2 = true;
                dtgButtonControl1.ShowButton3 = true;
                dtgButtonControl1.ShowButton4 = false;
                if (!blnFromMDI)
                {
                    dtgHeaderBar1.PrintToolStripMenuItem.Visible = true;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = true;
                }

            }
        }

        /// <summary>
        /// Handles simulation mode changes reported by the always-view service, with GetValue
        /// telling the direction.
        /// </summary>
        private void objAlwaysView_SimModOff(object sender, CustomEventArgs e)
        {
            // Read-only users (levels 0 and 1) and locked sessions ignore mode changes made
            // elsewhere.
            if (objAlwaysView.UserLevel == 0 || objAlwaysView.UserLevel == 1 || objAlwaysView.GetFDTLockStatus)
            {
                return;
            }
            // blnDownload suppresses exactly one SimModOff event and is then cleared.
            if (blnDownload)
                blnDownload = false;

            else if (e.GetValue == 1)
            {
                // GetValue 1 shows simulation as off: the box is cleared, entry is disabled and
                // the text box is zeroed.
                chkSimulationMode.CheckState = CheckState.Unchecked;
                txtCurrentOutput1.Enabled = false;
                ClearTextBox(0D);
            }
            else if (e.GetValue == 0)
            {
                // For GetValue 0, a nonzero Config_1 re-checks the box and arms the follow-up in
                // NotifyChanged. That follow-up unchecks the box again if Config_1 later reads
                // 0.0.
                double dpermanentCurrent = (double)svItems.GetItemCurrentValue("Config_1", false);
                if (dpermanentCurrent != 0)
                {
                    chkSimulationMode.CheckState = CheckState.Checked;
                    txtCurrentOutput1.Enabled = true;
                    ClearTextBox(0D);
                    blnCheckForSimActiveConndtion = true;
                }
            }
        }
        /// <summary>
        /// Armed by SimModOff when it re-checks the box, disarmed by NotifyChanged once Config_1
        /// has decided.
        /// </summary>
        bool blnCheckForSimActiveConndtion = false;
        /// <summary>
        /// Enables or disables only txtCurrentOutput1; the check box and the buttons are left as
        /// they are.
        /// </summary>
        private void EnableDiableButtons(bool blnStatus)
        {
            txtCurrentOutput1.Enabled = blnStatus;
        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reapplies the header layout from the current tool bar and identification check
            // states.
            ShowHeaderBar();
        }

        /// <summary>
        /// Releases everything Init and SetAppletItemManagRef set up. Afterwards resource lookups
        /// return the id or null and frame events no longer reach the view.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // Makes Cleanup run its body once, although Destroy and PrepareToRelease both call
                // it.
                if (blnDisposed == false)
                {
                    // The tracker is set to null below, so this check keeps a repeated or partial
                    // run from calling into it.
                    if (dtgCtrlItemHandler1 != null)
                    {
                        dtgCtrlItemHandler1.UnRegister();
                    }
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method.
                    objAlwaysView.UserLevelUpdate -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                    objAlwaysView.FDTLockStatus -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                    objAlwaysView.SimModOff -= new EventHandler<CustomEventArgs>(objAlwaysView_SimModOff);
                    objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(ApplyResources);
                    objAlwaysView.SeqAbort -= new EventHandler<CustomEventArgs>(objAlwaysView_SeqAbort);
                    objAlwaysView.SeqComplete -= new EventHandler<CustomEventArgs>(objAlwaysView_SeqComplete);
                    if (this.svItems != null)
                    {
                        this.svItems.AppletItemManager.fncUnRegisterView(this);
                        svItems.Dispose();
                        svItems = null;
                    }
                    // Clearing these references is why GetTextFromResource and CloseOnError test
                    // objAlwaysView before using it.
                    objFDTManagerRef = null;
                    objAlwaysView = null;
                    dtgCtrlItemHandler1 = null;
                    blnDisposed = true;
                }
            }
            catch (NullReferenceException)
            {
            }
            finally
            {
                // Reached with svItems still set when an exception stopped the body before it was
                // cleared, so the view is still unregistered.
                if (this.svItems != null)
                {
                    this.svItems.AppletItemManager.fncUnRegisterView(this);
                }
            }
        }

        /// <summary>
        /// Collapsing Panel1 hides the tree pane and gives the full width to the simulation panel.
        /// </summary>
        private void ShowNavigation(bool Show)
        {
            if (!Show)
            {
                this.splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// Asks the frame to open the about view by writing the invoke id, the about control class
        /// name and the open request operation into the private FDT items.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralCodes ResultCode = GeneralCodes.Error;
            // The three FDT items are written in this order. A failed write is reported but does
            // not stop the next one.
            ResultCode = svItems.PutItemValue("&&private_FDT&&FDT_InvokeId", strInvokeID);
            if (ResultCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
            }

            ResultCode = svItems.PutItemValue("&&private_FDT&&ActiveX_Viewname", "DRAVEVIO.DTM500.Library.DTGAbout");
            if (ResultCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
            }

            ResultCode = svItems.PutItemValue("&&private_FDT&&FDT_Operation", "IFdtActiveX::OpenActiveXControlRequest");
            if (ResultCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
            }
        }

        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintData();
        }

        void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Ends simulation on the device by writing 0 into levelCurr and starting SetLevelCurr. The
        /// check box is not touched here; callers uncheck it first or leave it as it is.
        /// </summary>
        private void CloseSimulation()
        {
            // With simulation not allowed, nothing is written and the check box is left as the
            // caller set it.
            if (objAlwaysView.SimNotAllowed)
                return;

            // The limit item is dropped to 0 before levelCurr is written as 0, and set back to 3.5
            // at the end on every path. Only the result of the levelCurr put decides whether the
            // sequence starts.
            GeneralCodes gcRetVal = svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 0);
            // The result of the limit put is overwritten here. Example: a successful put on a
            // connected device without a frame close starts the sequence with an empty argument,
            // commits the text box, restores the limit to 3.5 and disables entry.
            gcRetVal = svItems.PutItemValue("levelCurr", 0);
            ClearTextBox(0D);
            if (gcRetVal == GeneralCodes.OK && blnConnected)
            {
                if (blnCloseFromFrame)
                {
                    // When the frame closes the view, the sequence is also requested through the
                    // FDT manager with a fresh GUID as its id. Communication is marked inactive at
                    // once rather than on completion.
                    objAlwaysView.StartSequence("SetLevelCurr", "FROMFDT", GUI.Simulation);
                    objFDTManagerRef.NormalSequenceRequest(Guid.NewGuid().ToString(), "SetLevelCurr");
                    objAlwaysView.CommunicationActive(false);
                }
                else
                {
                    gcRetVal = GeneralCodes.OK;
                    objAlwaysView.StartSequence("SetLevelCurr", "", GUI.Simulation);
                }
                // Commits the zero that ClearTextBox put into levelCurrTemp, so the field shows
                // it.
                txtCurrentOutput1.CommitParameterChange();
                if (gcRetVal != GeneralCodes.OK)
                {
                    objAlwaysView.CommunicationActive(false);
                    DebugTrace.LogError(strComponentName, " Error in Starting Sequence");
                }
            }
            else
            {
                objAlwaysView.CommunicationActive(false);
            }
            gcRetVal = svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 3.5);
            // Entry is disabled on every path that writes, also when no sequence was started.
            EnableDiableButtons(false);
        }

        /// <summary>
        /// Writes dValue into levelCurrTemp while the field's lower limit is lowered. Example: if
        /// the first put of 0 to levelCurr.Min fails, levelCurrTemp is not written and the field is
        /// not refreshed, but the limit is still set to 3.5.
        /// </summary>
        private void ClearTextBox(double dValue)
        {
            // Same pattern as CloseSimulation. levelCurr.Min is the MinLimt of txtCurrentOutput1,
            // and it is lowered to 0 so that dValue can be stored even below 3.5; for example,
            // ClearTextBox(0D) stores 0 in levelCurrTemp. The text box is refreshed only if both
            // puts succeed, and the minimum goes back to 3.5 regardless.
            GeneralCodes gcRetVal = svItems.PutItemValue("levelCurr.Min", 0);
            if (gcRetVal == GeneralCodes.OK)
            {
                gcRetVal = svItems.PutItemValue("levelCurrTemp", dValue);
            }
            if (gcRetVal == GeneralCodes.OK)
            {
                txtCurrentOutput1.CommitParameterChange();
            }
            gcRetVal = svItems.PutItemValue("levelCurr.Min", 3.5);
        }

        /// <summary>
        /// Keeps the header bar button in step with the menu item and shows or hides the tree pane
        /// to match.
        /// </summary>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
            }
        }

        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Copies the identification button state to the menu item, then rebuilds the header
        /// layout.
        /// </summary>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.CheckIdentificationButton == true)
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            ShowHeaderBar();
        }

        /// <summary>
        /// The reverse of dtgHeaderBar1_HeaderClick: the menu item state is copied to the header
        /// bar button.
        /// </summary>
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
        }

        private void dtgHeaderBar1_PrintButtonClick(object sender, System.EventArgs e)
        {
            PrintData();
        }
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flags as OK and Cancel. blnCloseFromFrame false selects the Yes/No prompt in
            // CloseGUI.
            blnSeqRunOk = true;
            blnSeqRunApply = false;
            blnSeqAbortApply = false;
            blnSeqCompApply = false;
            blnCloseAsked = true;
            blnCloseFromFrame = false;
            CloseGUI();
        }

        /// <summary>
        /// Apply leaves blnCloseAsked as it is, so a completed Apply does not close the view.
        /// </summary>
        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            // Apply clears the OK flags. Its completion then does not close the view, and its
            // abort restores the previous value without resyncing the check box.
            blnSeqRunApply = true;
            blnSeqAbortOk = false;
            blnSeqCompOk = false;
            blnSeqRunOk = false;
            SaveChanges();
        }

        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            // blnSeqRunOk and blnCloseAsked let the SetLevelCurr completion close the view after
            // simulation ends.
            blnSeqRunOk = true;
            blnSeqRunApply = false;
            blnSeqAbortApply = false;
            blnSeqCompApply = false;
            blnCloseAsked = true;
            blnCloseFromFrame = false;
            CloseGUI();
        }

        /// <summary>
        /// Created in SetAppletItemManagRef and disposed and set to null in Cleanup; most handlers
        /// read and write device items through it.
        /// </summary>
        private DTGSVItems svItems;
        private IFDTManagerCallback objFDTManagerRef;
        /// <summary>
        /// Set in Init and cleared in Cleanup; it provides resources, user level, lock status,
        /// connection state and the sequence events.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Taken from svItems.Dialog, or from the shared Dlg instance when CloseOnError runs before
        /// that.
        /// </summary>
        private IDlg objDlg;
        private IDlgHelp objHelp;
        private IView objIView;
        private IAppletItemManager objAppManager;
        private string strInvokeID;
        private DTGSequenceManager sequenceManager;
        /// <summary>
        /// blnDisposed makes Cleanup run once; blnConnected follows the Connect item and decides
        /// whether the whole control is enabled and whether CloseSimulation starts a sequence.
        /// </summary>
        bool blnDisposed, blnConnected;
        /// <summary>
        /// Set only in PrepareToRelease, so a PreparetoRelease notification after that point does
        /// not close the view a second time.
        /// </summary>
        bool blnPrepareFlg = false;
        bool blnCloseFromFrame = false;
        /// <summary>
        /// Set by OK, Cancel and Close and cleared when the user answers No; SeqComplete closes the
        /// view only while it is set.
        /// </summary>
        bool blnCloseAsked = false;
        /// <summary>
        /// The levelCurrTemp value from before the last committed edit, written back on a
        /// SetLevelCurr abort.
        /// </summary>
        double dblTempValue;
        bool blnDownload = false;
        /// <summary>
        /// Set once the frame reports an MDI launch; from then on UpdateGui leaves the print
        /// entries alone.
        /// </summary>
        bool blnFromMDI = false;
        /// <summary>
        /// Used by Button2, Button4 and both CloseOnError variants. It sets the same flags as OK,
        /// so cancelling also ends simulation before closing.
        /// </summary>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            blnSeqRunOk = true;
            blnSeqRunApply = false;
            blnSeqAbortApply = false;
            blnSeqCompApply = false;
            blnCloseFromFrame = false;
            blnCloseAsked = true;
            CloseGUI();
        }

        /// <summary>
        /// Copies the navigation button state to the menu item and shows or hides the tree pane to
        /// match.
        /// </summary>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.CheckNavigationButton == true)
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }

        private void chkSimulationMode_Click(object sender, EventArgs e)
        {
            // When simulation is not allowed, the toggle is undone and nothing is written.
            if (objAlwaysView.SimNotAllowed)
            {
                objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SIMLN_NOT_START"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0,
                    objAlwaysView.LoadResString("DTM_SIMULATION"), String.Empty, 0);
                // Only a checked box needs undoing, because an uncheck made while simulation is
                // not allowed wrote nothing.
                if (chkSimulationMode.Checked)
                    chkSimulationMode.CheckState = CheckState.Unchecked;
                return;
            }
            // Click fires after the check state has toggled, so CheckState here is the new state.
            // Checking only enables entry; nothing goes to the device until Apply.
            if (chkSimulationMode.CheckState == CheckState.Checked)
            {
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_START_SIMLN"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0, objAlwaysView.LoadResString("DTM_SIMULATION"),
                    String.Empty, 0) == DialogResult.Yes)
                {
                    EnableDiableButtons(true);
                }
                else
                {
                    // Setting Checked from code does not raise Click, so this undo does not
                    // re-enter the handler.
                    chkSimulationMode.Checked = false;
                }
            }
            else
            {
                if (chkSimulationMode.CheckState == CheckState.Unchecked)
                {
                    if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0, objAlwaysView.LoadResString("DTM_SIMULATION"),
                        String.Empty, 0) == DialogResult.Yes)
                    {
                        // Handled like OK, so an abort resyncs the box from Config_1.
                        // blnCloseAsked is left as it is, so a completion closes the view only if
                        // a close was already requested.
                        blnSeqRunOk = true;
                        blnSeqRunApply = false;
                        blnSeqAbortApply = false;
                        blnSeqCompApply = false;
                        CloseSimulation();
                    }
                    else
                    {
                        // Answering No puts the check back, and simulation keeps running.
                        chkSimulationMode.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Counts skipped Config_1 notifications in NotifyChanged; it is reset to 0 whenever that
        /// branch decides.
        /// </summary>
        int intCounter;
        /// <summary>
        /// Set by SeqComplete while simulation is not allowed and cleared by NotifyChanged when it
        /// decides, so only the next decision waits longer.
        /// </summary>
        bool blnSeqCompFromCal;
        /// <summary>
        /// Shows the same help as F1 and the header bar help button.
        /// </summary>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
    }
}
