/*
 * Provides a hosted view with three confirm-then-run device actions: a device reset, a reset of
 * the factory sensor trim and a reset of the factory output trim. Each action runs as a named
 * sequence through a sequence manager. The frame calls Init, which registers the view and fetches
 * the applet item manager and always-view. SetAppletItemManagRef builds the shared svItems
 * collection, the sequence manager and the dialog, and registers the private items that
 * NotifyChanged reacts to. Button enabling follows the connect item, the user level and the lock
 * status. PrepareToRelease runs Cleanup once, which unregisters the view and drops every host
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
namespace HART264
{
    public sealed class Extras : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true only on the explicit Dispose path, and components owns
            // toolTip1, so this call also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Extras));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grpFactSett = new System.Windows.Forms.GroupBox();
            this.lblOpTrim = new System.Windows.Forms.Label();
            this.lblSensTrim = new System.Windows.Forms.Label();
            this.btnOTim = new System.Windows.Forms.Button();
            this.btnSenTrim = new System.Windows.Forms.Button();
            this.grpDevRst = new System.Windows.Forms.GroupBox();
            this.lblDevRst = new System.Windows.Forms.Label();
            this.btnRST = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWindowTextName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.grpFactSett.SuspendLayout();
            this.grpDevRst.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 502);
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
            this.panel1.Size = new System.Drawing.Size(159, 498);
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
            this.radTreeView1.Size = new System.Drawing.Size(157, 496);
            this.radTreeView1.TabIndex = 8;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = true;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "Apply";
            this.dtgButtonControl1.Button3Enabled = false;
            this.dtgButtonControl1.Button3Text = "Cancel";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 464);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = true;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = false;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(595, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_CloseButtonClick);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.grpFactSett);
            this.pnlMain.Controls.Add(this.grpDevRst);
            this.pnlMain.Location = new System.Drawing.Point(0, 29);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(595, 431);
            this.pnlMain.TabIndex = 2;
            // 
            // grpFactSett
            // 
            this.grpFactSett.Controls.Add(this.lblOpTrim);
            this.grpFactSett.Controls.Add(this.lblSensTrim);
            this.grpFactSett.Controls.Add(this.btnOTim);
            this.grpFactSett.Controls.Add(this.btnSenTrim);
            this.grpFactSett.Location = new System.Drawing.Point(18, 72);
            this.grpFactSett.Margin = new System.Windows.Forms.Padding(0);
            this.grpFactSett.Name = "grpFactSett";
            this.grpFactSett.Size = new System.Drawing.Size(534, 82);
            this.grpFactSett.TabIndex = 1;
            this.grpFactSett.TabStop = false;
            this.grpFactSett.Text = "EXTR_FACT_SETT";
            // 
            // lblOpTrim
            // 
            this.lblOpTrim.AutoSize = true;
            this.lblOpTrim.Location = new System.Drawing.Point(6, 49);
            this.lblOpTrim.Name = "lblOpTrim";
            this.lblOpTrim.Size = new System.Drawing.Size(118, 13);
            this.lblOpTrim.TabIndex = 3;
            this.lblOpTrim.Text = "EXTR_RST_OP_TRIM";
            // 
            // lblSensTrim
            // 
            this.lblSensTrim.AutoSize = true;
            this.lblSensTrim.Location = new System.Drawing.Point(8, 20);
            this.lblSensTrim.Name = "lblSensTrim";
            this.lblSensTrim.Size = new System.Drawing.Size(132, 13);
            this.lblSensTrim.TabIndex = 2;
            this.lblSensTrim.Text = "EXTR_RST_SENS_TRIM";
            // 
            // btnOTim
            // 
            this.btnOTim.Location = new System.Drawing.Point(186, 44);
            this.btnOTim.Name = "button1";
            this.btnOTim.Size = new System.Drawing.Size(75, 23);
            this.btnOTim.TabIndex = 1;
            this.btnOTim.Text = "DTM_BTN_RESET";
            this.btnOTim.UseVisualStyleBackColor = true;
            this.btnOTim.Click += new System.EventHandler(this.btnOpRst_Click);
            this.btnOTim.MouseEnter += new System.EventHandler(this.btnOTrim_MouseEnter);
            // 
            // btnSenTrim
            // 
            this.btnSenTrim.Location = new System.Drawing.Point(186, 15);
            this.btnSenTrim.Name = "button2";
            this.btnSenTrim.Size = new System.Drawing.Size(75, 23);
            this.btnSenTrim.TabIndex = 0;
            this.btnSenTrim.Text = "DTM_BTN_RESET";
            this.btnSenTrim.UseVisualStyleBackColor = true;
            this.btnSenTrim.Click += new System.EventHandler(this.btnSensTrim_Click);
            this.btnSenTrim.MouseEnter += new System.EventHandler(this.btnSentTrim_MouseEnter);
            // 
            // grpDevRst
            // 
            this.grpDevRst.Controls.Add(this.lblDevRst);
            this.grpDevRst.Controls.Add(this.btnRST);
            this.grpDevRst.Location = new System.Drawing.Point(18, 11);
            this.grpDevRst.Margin = new System.Windows.Forms.Padding(0);
            this.grpDevRst.Name = "grpDevRst";
            this.grpDevRst.Size = new System.Drawing.Size(534, 52);
            this.grpDevRst.TabIndex = 0;
            this.grpDevRst.TabStop = false;
            this.grpDevRst.Text = "EXTR_DEV_RST";
            // 
            // lblDevRst
            // 
            this.lblDevRst.AutoSize = true;
            this.lblDevRst.Location = new System.Drawing.Point(8, 20);
            this.lblDevRst.Name = "lblDevRst";
            this.lblDevRst.Size = new System.Drawing.Size(92, 13);
            this.lblDevRst.TabIndex = 2;
            this.lblDevRst.Text = "EXTR_DEV_RST";
            // 
            // btnRST
            // 
            this.btnRST.Location = new System.Drawing.Point(186, 15);
            this.btnRST.Name = "btnRST";
            this.btnRST.Size = new System.Drawing.Size(75, 23);
            this.btnRST.TabIndex = 0;
            this.btnRST.Text = "DTM_BTN_RESET";
            this.btnRST.UseVisualStyleBackColor = true;
            this.btnRST.Click += new System.EventHandler(this.btnRST_Click);
            this.btnRST.MouseEnter += new System.EventHandler(this.btnRST_MouseEnter);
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
            this.lblWindowTextName.Size = new System.Drawing.Size(69, 17);
            this.lblWindowTextName.TabIndex = 1;
            this.lblWindowTextName.Text = "EXTRAS";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.dtgStatusBar1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 619);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(758, 25);
            this.panel3.TabIndex = 2;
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
            // Extras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.panel3);
            this.Name = "Extras";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.grpFactSett.ResumeLayout(false);
            this.grpFactSett.PerformLayout();
            this.grpDevRst.ResumeLayout(false);
            this.grpDevRst.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Private Variables
        /// <summary>
        /// Container passed to the ToolTip constructor in InitializeComponent, which makes toolTip1
        /// disposed together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DRAVEVIO.DTM500.Library.DTGHeaderBar dtgHeaderBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private DTGButtonControl dtgButtonControl1;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.Label lblWindowTextName;
        private System.Windows.Forms.GroupBox grpDevRst;
        private System.Windows.Forms.Label lblDevRst;
        private System.Windows.Forms.Button btnRST;
        private System.Windows.Forms.GroupBox grpFactSett;
        private System.Windows.Forms.Label lblOpTrim;
        private System.Windows.Forms.Label lblSensTrim;
        private System.Windows.Forms.Button btnOTim;
        private System.Windows.Forms.Button btnSenTrim;
        private System.Windows.Forms.Panel panel3;
        private DRAVEVIO.DTM500.Library.DTGStatusBar dtgStatusBar1;
        /// <summary>
        /// The reset buttons get their text here only when hovered, in the MouseEnter handlers, so
        /// the text follows the current culture.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        // Create SVItems object
        DTGSVItems svItems = null;
        //Variable to hold asset management interface
        private IFDTManagerCallback objFDTManagerRef;
        /// <summary>
        /// Supplies resource strings, culture, user level and lock status. Init sets it, Init or
        /// RegisterEvent hooks its events, and Cleanup unhooks them and sets it to null.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Taken from svItems.Dialog in SetAppletItemManagRef. CloseOnError falls back to
        /// Dlg.GetInstance when this field is still null.
        /// </summary>
        private IDlg objDlg;
        private IDlgHelp objHelp;
        private IView objIView;
        /// <summary>
        /// Assigned both in SetAppletItemManagRef and in Init from the FDT manager. PrintData
        /// registers the print view through it.
        /// </summary>
        private IAppletItemManager objAppManager;
        /// <summary>
        /// Set in Init only after the start form succeeds. CloseActivex uses it, and the About
        /// handler writes it to the FDT_InvokeId item.
        /// </summary>
        private string strInvokeID;
        /// <summary>
        /// Makes Cleanup run once. A second PrepareToRelease returns at once instead of
        /// unregistering again.
        /// </summary>
        private bool blnDisposed = false;
        /// <summary>
        /// Mirrors the &amp;&amp;private&amp;&amp;Connect item converted to bool. EnableDisableGUI
        /// enables or disables the whole control from it.
        /// </summary>
        private bool blnConnected = false;
        /// <summary>
        /// Built on svItems in SetAppletItemManagRef, so a reset clicked before that call has no
        /// sequence manager to register with.
        /// </summary>
        private DTGSequenceManager sequenceManager = null;
        /// <summary>
        /// Holds the sequence from the latest DownloadToDevice call. Each click overwrites it, and
        /// the completion handler unregisters it by its identifier.
        /// </summary>
        private DTGSequence seqDownload = null;
        /// <summary>
        /// Becomes true once a sequence reports RUNNING. A COMPLETE state unregisters the sequence
        /// only after this flag has been set.
        /// </summary>
        private bool writeActive = false;
        #endregion
        #region Public Methods
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        string strComponentName = "Extras";
        /// <summary>
        /// InitializeComponent must run first, because the header bar menu items whose Click events
        /// are wired below are created inside it.
        /// </summary>
        public Extras()
        {
            InitializeComponent();
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(PrintToolStripMenuItem_Click);
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
            // Hides the file, database and settings menu entries, which this view has no handlers
            // for.
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // The navigation panel with the tree view starts collapsed. The navigation menu item
            // and the header button open it again.
            splitContainer1.Panel1Collapsed = true;
            dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = true;
            dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = true;
            dtgHeaderBar1.VisibleSepratorSecond = false;
            // Created here, before Init, so that the help request handler registered next has a
            // helper to call.
            this.objHelp = new DlgHelp();
            //Registering HelpRequested Event
        this.HelpRequested += new HelpEventHandler(this.onHelpRequested);
        }
        #endregion
        #region Registration
        /// <summary>        
        /// Registers this DTM as a control category component.
        /// </summary>        
        /// <param name="type">Type of the DTM.</param>        
        [System.Runtime.InteropServices.ComRegisterFunction()]
        [System.Runtime.InteropServices.ComVisible(false)]
        static void RegisterFunction(Type type)
        {
            try
            {
                // Called during COM registration. It opens this type's CLSID key for writing and
                // adds the control, category, misc status, type library and version subkeys.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                key.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                key.CreateSubKey("TypeLib").SetValue("", System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
                Version version = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("", version.Major.ToString(invariantCulture) + "." + version.Minor.ToString(invariantCulture));
                // A SecurityException from any step above is swallowed, so a registration run
                // without registry rights stops part way and reports no error.
                key.Close();
            }
            catch (System.Security.SecurityException)
            {
            }
        }
        /// <summary>
        /// Unregisters this DTM as a control category component.
        /// </summary>
        /// <param name="type">Type of the DTM.</param>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.Runtime.InteropServices.ComUnregisterFunction()]
        static void Unregisterfunction(Type type)
        {
            try
            {
                // Removes the whole CLSID subtree. DeleteSubKeyTree throws ArgumentException when
                // the key is absent, and that is swallowed, so unregistering twice does not fail.
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.ArgumentException)
            {
            }
        }
        #endregion
        #endregion
        #region Interface Implementations
        #region IView Interface
        /// <summary>
        /// Destroys the view. 
        /// Operations done: 
        /// Release all the memory used by the view internally. 
        /// Hide the view. 
        /// </summary>
        /// <returns>View Result</returns>
        ViewResult IView.Destroy()
        {
            // Cleanup sets dtgCtrlItemHandler1 to null, so after PrepareToRelease this check skips
            // CloseActivex.
            if (dtgCtrlItemHandler1 != null)
            {
                svItems.CloseActivex(strInvokeID);
            }
            return ViewResult.OK;
        }
        /// <summary>
        /// Hides the view
        /// </summary>
        /// <returns>View Result</returns>
        ViewResult IView.Hide()
        {
            // Hiding needs no work here; the call just reports success.
            return ViewResult.OK;
        }
        /// <summary> 
        /// Notify a changed item 
        /// </summary> 
        /// <param name="lAppletItemHandle">Changed Sv_Item handle </param> 
        /// <param name="bShadowValue">Boolean</param> 
        /// <param name="lStateInfo">Item state information</param> 
        /// <param name="lUserlong">Userlong</param> 
        /// <returns>View Result</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Resolves the handle to its item and reads the item's current value. The value is
            // then interpreted according to the item name.
            DTGSVItem objSvItem = svItems.GetItemByHandle(lAppletItemHandle);
            object value = svItems.GetItemCurrentValue(objSvItem);
            switch (objSvItem.ItemName)
            {
                case "&&private&&Connect":
                    // Converts with the frame culture. The notification may arrive off the UI
                    // thread, so EnableDisableGUI is queued with BeginInvoke in that case, because
                    // it changes Enabled and button states.
                    blnConnected = Convert.ToBoolean(value, objAlwaysView.CurrentFrameCulture);
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(EnableDisableGUI));
                    else
                        EnableDisableGUI();
                    break;
                // Both release items close the ActiveX view when their value converts to true. A
                // false value is ignored.
                case "&&private&&PreparetoReleaseComm":
                case "&&private&&PreparetoRelease":
                    bool preparetorelease = Convert.ToBoolean(value, objAlwaysView.CurrentFrameCulture);
                    if (preparetorelease)
                        svItems.CloseActivex(strInvokeID);
                    break;
                // Other registered items change nothing here, and the method reports OK for every
                // item.
                default:
                    break;
            }
            return ViewResult.OK;
        }
        /// <summary>
        /// Sets the reference of the Applet Item Manager
        /// Creates the View SVItems collection object
        /// Registers Private AppletItems used for communication 
        /// Registers SVItems in the collection
        /// </summary>
        /// <param name="lViewHandle"> Identifier for the view </param>
        /// <param name="clsAppletItemManager">Reference of the Applet Item Manager object</param>
        /// <returns>View Result</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Order matters here: svItems must exist before the sequence manager and the dialog
            // are taken from it. Any failing registration returns Failed at once, except the
            // Connect item.
            try
            {
                ViewResult ret;
                ret = ViewResult.Failed;
                //Assigning the value retrieved from the Applet Item Manager
                objAppManager = clsAppletItemManager;
                //Create SVItems object
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);
                objDlg = svItems.Dialog;
                // The FDT items are registered first. If that fails, no private items are
                // registered at all.
                if (!svItems.RegisterFDTItems())
                {
                    return ret;
                }
                //Register private items
                if (svItems.Register(DataTypeId.String, "&&private&&Connect", false, DTGSVItemType.Input) == null)
                {
                    // Failure to register Connect is only logged and setup continues. The view
                    // then keeps its current Enabled state, because only this item drives
                    // EnableDisableGUI.
                    DebugTrace.LogError(strComponentName, "Failed to Register private applet item connect");
                }
                if (svItems.Register(DataTypeId.DevVarState, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Input) == null)
                {
                    return ret;
                }
                if (svItems.Register(DataTypeId.DevVarState, "&&private&&PreparetoRelease", false, DTGSVItemType.Input) == null)
                {
                    return ret;
                }
                // Register following 3 items for invoking ActiveX through FDT.
                //if any of these 3 AI is not registered then FDT frame will not open.
                // 1.FDT_InvokeId 
                if (svItems.Register(DataTypeId.String, "&&private_FDT&&FDT_InvokeId", false, DTGSVItemType.Input) == null)
                {
                    // The About menu handler writes these three items to ask the frame to open the
                    // About view.
                    return ret;
                }
                // 2.ActiveX_Viewname
                if (svItems.Register(DataTypeId.Enum, "&&private_FDT&&ActiveX_Viewname", false, DTGSVItemType.Input) == null)
                {
                    return ret;
                }
                // 3.FDT_Operation - out put plug
                if (svItems.Register(DataTypeId.Enum, "&&private_FDT&&FDT_Operation", false, DTGSVItemType.Input) == null)
                {
                    return ret;
                }
                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
                return ViewResult.Failed;
            }
       }
        /// <summary>
        /// Displays the view.
        /// </summary>
        /// <returns>View Result</returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion
        #region IResource Interface
        /// <summary>
        /// Gets the value of the text conataining the resource ID
        /// </summary>
        /// <param name="ResourceId">Resource ID</param>
        /// <returns>Reosurce ID</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Before Init sets objAlwaysView, the resource key itself is returned. This is why
            // designer texts such as EXTR_DEV_RST appear as raw keys until UpdateDisplay runs.
            if (objAlwaysView == null)
            {
                return ResourceId;
            }
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }
        /// <summary>
        /// Sets the value of IsLauchedFromMDIProperty
        /// </summary>
        /// <param name="IsLaunchedFromMDI">Launched as MDI Application or SDI</param>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true changes anything. It strips the menu, hides the status bar panel,
                // shows only the toolbar and turns off the identification, data-source, help and
                // print controls. False leaves the layout as built.
                if (value)
                {
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    panel3.Visible = false;
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckIdentificationButton = false;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.EnableFromDeviceButton = false;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                    dtgHeaderBar1.EnableButtonDataBase = false;
                    dtgHeaderBar1.EnableButtonDevice = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }
        }
        /// <summary>
        /// This function will be called by the Host during create instance.
        /// This function shall use to extend the functionality of AlwaysView 
        /// to log Data changes through an exernal database system.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Forwards to the FDT manager that Init set and Cleanup clears.
            objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }
        /// <summary>
        /// This function will be called by the Host during create instance.
        /// This function shall use to extend the functionality of AlwaysView 
        /// to Update DataState.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        { }
        /// <summary>
        /// Gets the value of the Image conataining the resource ID
        /// </summary>
        /// <param name="ResourceId">Resource ID</param>
        /// <returns>Image of the controls</returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            // Returns null rather than a resource until Init has supplied the always-view.
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }
        /// <summary>
        /// Gets the value of the Icon conataining the resource ID
        /// </summary>
        /// <param name="ResourceId">Resource ID</param>
        /// <returns>Icon of the controls</returns>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Same rule as for images: null until objAlwaysView is set.
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }
        //function for Easy Setup
        // Mandatory for all Easy setup 
        void IResource.IsLaunchedFromEasySetUp()
        {
        }
        //function for Easy Setup
        // Mandatory for all Easy setup 
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref Boolean IsLastControl, ref Boolean IsError)
        {
        }
        #endregion
        #region IDtmActiveXControl Interface
        /// <summary>
        /// Function called by the Frame to initialize the ActiveX DTM
        /// </summary>
        /// <param name="invokeId"> Identifier for the ActiveX Invocation </param>
        /// <param name="functionCall">Function Call</param>
        /// <param name="dtm">Object of the selected DTM</param>
        /// <returns>Returns the value of the intialization</returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                // The control stays hidden while it is being wired up and is shown again only
                // after every step succeeds.
                this.Visible = false;
                //Assigning the object to the object in the class to FDTManager Callback interface
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool blnRegister = false;
                //Fetching FDT always view
                IDTMStartAlwaysCallback objView = objFDTManagerRef.FetchStartAlwaysView();
                //Holds the reference of the IDTMSTartAlwaysCallBack
                objAlwaysView = (IAlwaysView)objView;
                // Assigning the current view i.e., the ActiveX Control view to the IView interface
                objIView = this;
                //Registering the DTM StartAlwaysView , the current , ActiveX Control view and the invoke Id to the 
                //Async Request Tracker
                blnRegister = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                //If the client is not registered, the initialization fails
                if (!blnRegister)
                {
                    // If registering the view fails, Init returns false without touching the
                    // applet item manager or the display.
                    DebugTrace.LogError("DTM Template - Extras", "Returning since not registered.");
                    return false;
                }
                //Retrieving the Applet Item Manager from the FDTManagerRef
                objAppManager = objFDTManagerRef.FetchAppletItemmanager();
                //Registering the host with the controlitemhandler
                dtgCtrlItemHandler1.Register(objAppManager, this);
                //Registering the controls with the Applet Item Manager
                GeneralCodes retStartForm = objAppManager.fncStartFormbyRef(ref objIView, this.GetType().FullName);
                if (retStartForm != GeneralCodes.OK)
                {
                    // A failed start form ends Init before strInvokeID is stored, so the invoke id
                    // stays unset.
                    return false;
                }
                //Assigning the InvokeId reference to the global variable
                strInvokeID = invokeId;
                if (DTMHelper.ObjectAlwaysView== null)
                {
                 // The DTMHelper slots are filled only when empty, so the first instance to
                 // initialize keeps its references. svItems and objDlg are stored as whatever
                 // SetAppletItemManagRef has set by now, which may be null.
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
                // if session is opened in context view
                if (this.InvokeRequired)
                {
                    // Adding up the events on ShainView's Culture Change cascading event                    
                    this.BeginInvoke(new MethodInvoker(this.RegisterEvent));
                    //ApplyResources method is called to update the display
                    this.BeginInvoke(new MethodInvoker(this.UpdateDisplay));
                    // Update the GUI
                    this.BeginInvoke(new MethodInvoker(this.UpdateGui));
                }
                else
                {
                    // Hooking up the events on ShainView's Culture Change cascading event
                    this.objAlwaysView.Culture += new EventHandler<CustomEventArgs>(this.ApplyResources);
                    //Hooking the UserLevelUpdate Event
                    this.objAlwaysView.UserLevelUpdate += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                    // This is the same subscription that RegisterEvent makes when the call arrives
                    // off the UI thread. In that case RegisterEvent, UpdateDisplay and UpdateGui
                    // are queued in that order and run after Init returns. Lock status changes
                    // reuse the user-level handler, because both only re-run UpdateGui.
                    objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                    //Updating the display
                    UpdateDisplay();
                    //Update GUI
                    UpdateGui();
                }
                // The size and splitter distance are set again, to the designer values, when the
                // control becomes visible.
                this.Visible = true;
                this.Size = new Size(758, 644);
                this.splitContainer1.SplitterDistance = 159;
                return true;
            }
            catch (Exception ex)
            {
                // Shows the fatal error and closes if svItems exists. A wrapped exception is then
                // thrown as its inner exception in place of the wrapper; otherwise the original is
                // rethrown.
                CloseOnError(ex);
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                throw;
            }
        }
        /// <summary>
        /// Function called by the Frame when the DTM is unloaded
        /// </summary>
        /// <returns> Returns the status of the Release</returns>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Always reports success. Repeated calls are absorbed by blnDisposed inside Cleanup.
            Cleanup();
            return true;
        }
        #endregion
        #region IContextHelp Interface
        /// <summary>
        /// Returns the context help id
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // A fixed value that is the same for every instance of this view.
                return 1154;
            }
        }
        #endregion
        #endregion
        #region Private Methods
        /// <summary>
        /// Disable/Enables the GUI controls
        /// </summary>
        private void EnableDisableGUI()
        {
            // On reconnect, UpdateGui runs again, so the buttons reflect the user level and lock
            // state that apply now.
            if (blnConnected == true)
            {
                this.Enabled = true;
                UpdateGui();
            }
            else
            {
                this.Enabled = false;
            }
        }
        private void UpdateGui()
        {
            // User levels 0 and 1, or any active FDT lock, disable all three reset buttons. For
            // example, level 2 unlocked enables them, and level 3 locked disables them.
            if ((objAlwaysView.UserLevel == 0) || (objAlwaysView.UserLevel == 1) || (objAlwaysView.GetFDTLockStatus == true))
            {
                btnRST.Enabled = false;
                btnOTim.Enabled = false;
                btnSenTrim.Enabled = false;
            }
            else
            {
                btnRST.Enabled = true;
                btnOTim.Enabled = true;
                btnSenTrim.Enabled = true;
            }
        }
        /// <summary>
        /// Shows the help file
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                // The help file name comes from svItems and the country code from the always-view.
                // A NullReferenceException, such as one raised before those exist, is reported and
                // logged.
                String strHelpFileName = svItems.FetchHelpFileName();
                // get an instance of the language utility dll and call show help 
                objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, strHelpFileName);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_RESET"),
                       SeverityLevel.Error,
                       objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName,
                       "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName,
                       "Stack Trace :" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Shuts down the GUI
        /// </summary>
        private void CloseGUI()
        {
            // Every close path ends here: the Close button, the Close menu and CloseOnError.
            svItems.CloseActivex(strInvokeID);
        }
        /// <summary>
        /// Prints the view
        /// </summary>
        private void PrintData()
        {
            // A new print view is created per request and shown only if the applet item manager
            // registers it. Any other result leaves nothing on screen.
            GeneralCodes gblRetCode = GeneralCodes.Aborted;
            IView objPrintView = new DTMPrintView();
            gblRetCode = objAppManager.fncRegisterView(objPrintView);
            if (gblRetCode == GeneralCodes.OK)
            {
                objPrintView.Show();
            }
        }
        /// <summary>
        /// Culture change handler: a new frame culture re-applies all localized texts.
        /// </summary>
        private void ApplyResources(Object sender, CustomEventArgs e)
        {
            //ApplyResources method is called to update the display
            UpdateDisplay();
        }

        /// <summary>
        /// Applies the resource strings to the controls
        /// </summary>
        private void UpdateDisplay()
        {
            // Apply the labels and other resource strings in this method here
            //The following are applied from the String Table..
            lblDevRst.Text = objAlwaysView.LoadResString("EXTR_RST_DEV");
            // Runs from Init and on every culture change. All three reset buttons share the same
            // resource key.
            btnRST.Text = objAlwaysView.LoadResString("DTM_BTN_RESET");
            btnOTim.Text = objAlwaysView.LoadResString("DTM_BTN_RESET");
            btnSenTrim.Text = objAlwaysView.LoadResString("DTM_BTN_RESET");
            lblOpTrim.Text = objAlwaysView.LoadResString("EXTR_RST_OP_TRIM");
            lblSensTrim.Text = objAlwaysView.LoadResString("EXTR_RST_SENS_TRIM");
            this.grpFactSett.Text = objAlwaysView.LoadResString("EXTR_FACT_SETT");
            this.grpDevRst.Text = objAlwaysView.LoadResString("EXTR_DEV_RST");
            // The panel title comes from a shared constant rather than a literal key.
            lblWindowTextName.Text = objAlwaysView.LoadResString(Constants.MENU_EXTRAS_SVD);
        }
        /// <summary>
        /// Shows the given message as a warning, logs the exception and its stack trace, and then
        /// closes through the Close button handler. It needs objDlg and objAlwaysView to be set
        /// already.
        /// </summary>
        private void CloseOnError(Exception ex, string messageID)
        {
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_RESET"),
                SeverityLevel.Warning,
                objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName,
                "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName,
                "Stack Trace :" + ex.StackTrace);
            this.dtgButtonControl1_CloseButtonClick(new Object(), new EventArgs());
        }

        private void CloseOnError(Exception ex)
        {
            // Init may fail before SetAppletItemManagRef set objDlg and svItems, or before
            // objAlwaysView is set: then the shared dialog is fetched, and before objAlwaysView is
            // set only the log is written. Nothing is open to close before svItems exists.
            if (objDlg == null)
            {
                objDlg = Dlg.GetInstance;
            }
            if (objAlwaysView != null)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_RESET"),
                       SeverityLevel.Warning,
                       objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            }
            DebugTrace.LogError(strComponentName,
                "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName,
                "Stack Trace :" + ex.StackTrace);
            if (svItems != null)
            {
                // Closing goes through the Close button handler, which uses svItems and
                // strInvokeID.
                this.dtgButtonControl1_CloseButtonClick(new Object(), new EventArgs());
            }
        }
        /// <summary>
        /// Shows the Header bar as determined by the check box status
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the two menu check states to a header layout. Toolbar and identification both
            // checked sets ShowMenuAndIdent to false. Toolbar only sets ShowMenuAndTool. Neither
            // sets ShowOnlyMenuBar. Identification only sets ShowMenuAndIdent to true. An
            // indeterminate state matches no branch and leaves the layout unchanged.
            if (this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                //To enable the Header Bar Menu Strip ,Header Bar Tool Strip and the Identification  Panel for the first time
                dtgHeaderBar1.ShowMenuAndIdent = false;
                return;
            }
            else if (this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                this.dtgHeaderBar1.ShowMenuAndTool = true;
                return;
            }
            else if (this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowOnlyMenuBar = true;
                return;
            }
            else if (this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                this.dtgHeaderBar1.ShowMenuAndIdent = true;
                return;
            }
        }
        /// <summary>
        /// Registers the event
        /// </summary>
        private void RegisterEvent()
        {
            // Hooking up the events on ShainView's Culture Change cascading event
            objAlwaysView.Culture += new EventHandler<CustomEventArgs>(ApplyResources);
            //Hooking the UserLevelUpdate Event
            objAlwaysView.UserLevelUpdate += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
            // Cleanup removes these three subscriptions again, so they must use the same handler
            // methods.
            objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
        }
        /// <summary>
        /// Handles both user level and FDT lock status changes. Either one re-evaluates the reset
        /// buttons.
        /// </summary>
        private void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e)
        {
            //Update GUI
            UpdateGui();
        }
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toolbar menu item changes only the header layout, not any stored setting.
            ShowHeaderBar();
        }
        /// <summary>
        /// Displays help
        /// </summary>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same help as the header Help button and the F1 help request.
            ShowHelp();
        }
        /// <summary>
        /// Releases all the resources used by the obj
        /// </summary>
        private void Cleanup()
        {
            // The second and later calls return here, so release work is done at most once per
            // instance.
            if (blnDisposed)
            {
                return;  // if it is double call, it just return.    
            }
            else
            {
                // Called first in RELEASE
                if (this.dtgCtrlItemHandler1 != null)
                {
                    // The control item handler is unregistered first, before the applet items it
                    // was registered with are released.
                    this.dtgCtrlItemHandler1.UnRegister();
                }
                // release the applet items
                if (this.svItems != null)
                {
                    // The view is unregistered through svItems.AppletItemManager before Dispose,
                    // because svItems is not used after it is disposed and nulled.
                    this.svItems.AppletItemManager.fncUnRegisterView(this);
                    this.svItems.Dispose();
                    this.svItems = null;
                }
                // and release FDTManager
                this.objFDTManagerRef = null;
                //Removing the event handler on the UserLevelUpdate Event
                objAlwaysView.UserLevelUpdate -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                //Unhooking up the events on the culture changed
                objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(ApplyResources);
                // Removing with a new delegate works because delegates compare equal by target and
                // method, so each line removes the subscription made in Init or RegisterEvent.
                objAlwaysView.FDTLockStatus -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                this.objAlwaysView = null;

                // Nulling the handler is what makes a later IView.Destroy skip CloseActivex.
                this.dtgCtrlItemHandler1 = null;
                blnDisposed = true;
            }
        }
        /// <summary>
        /// Shows the Navigation Panel
        /// </summary>
        /// <param name="Show">Boolean flag for showing the Navigation panel</param>
        private void ShowNavigation(bool Show)
        {
            // Collapsing Panel1 hides the tree view panel, and the reset panel then takes the full
            // width.
            if (Show == false)
            {
                this.splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
        }
        /// <summary>
        /// Function call when IDD Help Request pressed.
        /// </summary>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Registered in the constructor, so F1 works before Init. ShowHelp reports the failure
            // if svItems is not set yet.
            ShowHelp();
        }
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the menu item's Checked state after the click and copies it to the toolbar
            // navigation button, so both show the same state as the panel.
            if (this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
            {
                this.dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Displays the help page
        /// </summary>
        /// <param name="sender">Source object sending the event.</param>
        /// <param name="e">Event arguments</param>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Copies the toolbar identification state to the menu item and then re-lays out the
            // header. IdentficationToolStripMenuItem_Click does the reverse, so either entry point
            // leaves both in step.
            if (dtgHeaderBar1.CheckIdentificationButton)
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            ShowHeaderBar();
        }
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the header identification click: the menu state drives the toolbar button,
            // then ShowHeaderBar applies the layout.
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
            {
                this.dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                this.dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
        }
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            // The toolbar Print button and the Print menu item both go through PrintData.
            PrintData();
        }
        /// <summary>
        /// Closes the active x Control 
        /// </summary>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Close menu item and the Close button share CloseGUI.
            CloseGUI();
        }
        /// <summary>
        /// Closes the ActiveX control.
        /// </summary>
        private void dtgButtonControl1_CloseButtonClick(object sender, EventArgs e)
        {
            // Also invoked directly by both CloseOnError overloads to end the view after a fatal
            // error.
            CloseGUI();
        }
        /// <summary>
        /// Show Hide navigation
        /// </summary>
        /// <param name="sender">Source object sending the event.</param>
        /// <param name="e">Event arguments</param>
        ///
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // Toolbar counterpart of the navigation menu handler: it syncs the menu check state
            // and then shows or collapses the panel.
            if (this.dtgHeaderBar1.CheckNavigationButton)
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }
        #endregion

        /// <summary>
        /// Runs a named sequence once. A null or empty name returns Aborted with no message. A
        /// failed registration also returns Aborted silently. The callers ignore the returned code.
        /// </summary>
        private GeneralCodes DownloadToDevice(string sequence)
        {
            GeneralCodes retCode = GeneralCodes.Aborted;
            if (!string.IsNullOrEmpty(sequence))
            {
                // A new sequence object is registered on each call, and the state handler is
                // attached to that object only.
                seqDownload = sequenceManager.RegisterSequence(sequence, 0);
                if (seqDownload == null)
                    return retCode;
                else
                    seqDownload.SequenceStateChanged += new EventHandler<DRAVEVIO.DTM500.Library.SequenceStateEventArgs>(this.objDownload_SequenceStateChanged);
                // Force returns OK when the sequence starts. SequenceNotNeeded and SequenceRunning
                // show an information message, and any other code shows a warning.
                retCode = seqDownload.Force();
                if (retCode != GeneralCodes.OK)
                {
                    if (retCode == GeneralCodes.SequenceNotNeeded)
                    {
                        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "There is no change in the values, Sequence is no needed!");
                    }
                    else if (retCode == GeneralCodes.SequenceRunning)
                    { objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "Sequence is running in background, Please Wait!"); }
                    else
                        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Warning, "Error in Starting Sequence");
                }
            }
            return retCode;
        }
        private void objDownload_SequenceStateChanged(object sender, DRAVEVIO.DTM500.Library.SequenceStateEventArgs e)
        {
            // RUNNING marks a write in progress. COMPLETE then unregisters the sequence held in
            // seqDownload, and any other state is ignored.
            if (e.SeqState == Sequence.RUNNING)
                writeActive = true;
            else if ((e.SeqState == Sequence.COMPLETE) && writeActive)
            {
                sequenceManager.UnRegisterSequence(seqDownload.Identifier);
            }
        }
        /// <summary>
        /// Event handler for the Reset button 
        /// Performs a device reset
        /// Retrieves the Sequence items from the sequencemanager object
        /// Executes the sequence.
        /// </summary>
        private void btnRST_Click(object sender, EventArgs e)
        {
            // Cancel is the default button, so pressing Enter cancels. Only an OK answer starts
            // the device reset sequence.
            if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("EXT_MSG_WARMSETUP"),
                                     MessageBoxButtons.OKCancel,
                                     MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                     0, objAlwaysView.LoadResString("EXT_RSTDEV"), string.Empty, 0) == DialogResult.OK)
            {
                DownloadToDevice("Read_Device_Reset");
            }
        }
        /// <summary>
        /// Event handler for the Reset sensor button 
        /// Performs a device reset
        /// Executes the sequence.
        /// </summary>
        private void btnSensTrim_Click(object sender, EventArgs e)
        {
            // The sensor trim button confirms first, then runs the factory transducer trim reset
            // sequence.
            if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("EXT_MSG_RSTFACTSENSTRIM"),
                                     MessageBoxButtons.OKCancel,
                                     MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                     0, objAlwaysView.LoadResString("EXT_RSTSENSOR"), string.Empty, 0) == DialogResult.OK)
            {
                DownloadToDevice("Read_Reset_Factory_Transducer_Trim");
            }
        }
        /// <summary>
        /// Event handler for the Reset op trimming button 
        /// Performs a op trimming
        /// Executes the sequence.
        /// </summary>
        private void btnOpRst_Click(object sender, EventArgs e)
        {
            // The output trim button confirms first, then runs the factory output trim reset
            // sequence.
            if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("EXT_MSG_RSTFACT"),
                                     MessageBoxButtons.OKCancel,
                                     MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                     0, objAlwaysView.LoadResString("EXT_RSTOP"), string.Empty, 0) == DialogResult.OK)
            {
                DownloadToDevice("Read_Reset_Factory_Out_Trim");
            }
        }

        /// <summary>
        /// Launch About form
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the frame to open the About view by writing the three FDT items that
            // SetAppletItemManagRef registered. A failed write shows an error but the remaining
            // writes still run.
            GeneralCodes GBLRetCode = GeneralCodes.Aborted;

            GBLRetCode = svItems.PutItemValue("&&private_FDT&&FDT_InvokeId", strInvokeID);
            if (GBLRetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
            }

             GBLRetCode = svItems.PutItemValue("&&private_FDT&&ActiveX_Viewname", "DRAVEVIO.DTM500.Library.DTGAbout");
            if (GBLRetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
            }
            
            // The operation item is written last, so the invoke id and view name already hold this
            // view's values when it changes.
            GBLRetCode = svItems.PutItemValue("&&private_FDT&&FDT_Operation", "IFdtActiveX::OpenActiveXControlRequest");

            if (GBLRetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
            }
        }
        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Print menu entry runs the same path as the header Print button.
            this.PrintData();
        }

        private void btnRST_MouseEnter(object sender, EventArgs e)
        {
            // The text is resolved on each hover, so it follows culture changes. Before Init, a
            // fixed English text is used. The cast to Control is safe because each MouseEnter
            // handler is wired to exactly one Button.
            if (objAlwaysView != null)
            {
                toolTip1.SetToolTip((Control)sender, objAlwaysView.LoadResString("EXT_TOOLTIP_WARMSETUP"));
            }
            else
            {
                toolTip1.SetToolTip((Control)sender, "Warm Start-up configuration is not changed the device is restarted");
            }
        }

        private void btnSentTrim_MouseEnter(object sender, EventArgs e)
        {
            // Sensor trim button tooltip, resolved the same way as the device reset tooltip.
            if (objAlwaysView != null)
            {
                toolTip1.SetToolTip((Control)sender, objAlwaysView.LoadResString("EXT_TOOLTIP_RSTFACTSENSTRIM"));
            }
            else
            {
                toolTip1.SetToolTip((Control)sender, "Reset to Factory Sensor Trimming");
            }
        }

        private void btnOTrim_MouseEnter(object sender, EventArgs e)
        {
            // Output trim button tooltip, with the same resource-or-fallback rule.
            if (objAlwaysView != null)
            {
                toolTip1.SetToolTip((Control)sender, objAlwaysView.LoadResString("EXT_TOOLTIP_RSTFACT"));
            }
            else
            {
                toolTip1.SetToolTip((Control)sender, "Reset to Factory Output D/A converter Trimming");
            }
        }

    }
}
