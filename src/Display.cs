/*
 * Shows a page of five parameter controls, each configured with an object name, next to a picture
 * loaded from the installation's Resources folder. The host first supplies the localization source
 * through SetAlwaysView and then calls SetAppletItemManagRef, which registers the items,
 * subscribes to culture changes, applies resource text, narrows the combos and loads the picture.
 * GetModify combines the change flags of the five controls, and DoCommit commits them and names
 * the download command. Cleanup, also reached through IView.Destroy, unregisters the view,
 * releases the picture and unsubscribes, and the blnDisposed flag guards it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
namespace HART264
{
    /// <summary>
    /// Display View of DRAVEVIO 264 HART DTM
    /// </summary>
    public sealed class Display : UserControl, IView, IContextHelp
    {
        #region "Public Variable Declaration"
        #endregion

        #region "Constructor"

        /// <summary>
        /// Name of the Component
        /// </summary>
        string strComponentName = "Parameterize_Display";

        /// <summary>
        /// Constructor of Display Class
        /// </summary>
        public Display()
        {
            // Only the layout is built here, so the group boxes show their raw resource keys as
            // captions until SetAppletItemManagRef applies the localized text.
            InitializeComponent();
        }
        #endregion

        #region "Private Methods"

        /// <summary>
        /// Resize the Width of the Control to suit when Localization Applied
        /// </summary>
        private void SetControlWidth()
        {
            // Only the combo width changes. The left offset of 150 set in InitializeComponent
            // stays, so each combo then spans from 150 to 290 inside its row.
            cboLinearizationType.ComboWidth = 140;
            cboUnit.ComboWidth = 140;
            cboVariableType.ComboWidth = 140;
        }

        /// <summary>
        /// Localization
        /// </summary>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            // The sender and event arguments are ignored, and the text is simply reloaded for the
            // current culture. The handler is attached in SetAppletItemManagRef and detached in
            // Cleanup.
            UpdateDisplay();
        }

        /// <summary>
        /// Adjusts view when localization happens
        /// </summary>
        private void UpdateDisplay()
        {
            // Only the three group box captions are reloaded. The captions and tooltips of the
            // inner controls keep the keys assigned in InitializeComponent, and this method does
            // not touch them.
            grpDisplaySetting.Text = objAlwaysView.LoadResString("PARAM_DISPLAY_DSPLY_SETINGS");
            grpDisplayScaling.Text = objAlwaysView.LoadResString("PARAM_DISPLAY_DSPLY_SCLING");
            groupBox1.Text = objAlwaysView.LoadResString("PARAM_DISPLAY");
        }
        #endregion

        #region "Internal Properties & Methods"
        /// <summary>
        /// Check the Parameter for Changes
        /// </summary>
        /// <returns>Parameter Changed</returns>
        internal DataState GetModify()
        {
            // Every control is queried and the flags are OR-ed, so any single change marks the
            // page modified. A control added here also needs a matching commit in DoCommit.
            DataState eCommand = cboLinearizationType.ControlDataChanged();
            eCommand |= cboUnit.ControlDataChanged();
            eCommand |= cboVariableType.ControlDataChanged();
            eCommand |= txtLowerRangeValue.ControlDataChanged();
            eCommand |= txtUpperRangeValue.ControlDataChanged();
            return eCommand;
        }

        /// <summary>
        /// Commit the Values
        /// </summary>
        /// <param name="sDownLoad">String fro Device Command Download</param>
        internal void DoCommit(ref string sDownLoad)
        {
            // Every control is committed unconditionally, in the same order GetModify queries
            // them, whether or not it reported a change.
            cboLinearizationType.CommitParameterChange();
            cboUnit.CommitParameterChange();
            cboVariableType.CommitParameterChange();
            txtLowerRangeValue.CommitParameterChange();
            txtUpperRangeValue.CommitParameterChange();
            // Overwrites whatever the caller passed in, even when nothing changed.
            sDownLoad = "PARAM_DISPLAY";
        }
        /// <summary>
        /// Exposing the Localization Properties to outside class
        /// </summary>
        internal IAlwaysView SetAlwaysView
        {
            set
            {
                // The value is only stored here. The Culture subscription happens in
                // SetAppletItemManagRef, so a value set after that call is not subscribed to
                // culture changes.
                objAlwaysView = value;
            }
        }
        /// <summary>
        /// This method Would perform cleanup of all the resources
        /// </summary>
        internal void Cleanup()
        {
            try
            {
                // A repeated call, including the one from IView.Destroy, does nothing once cleanup
                // has finished.
                if (blnDisposed)
                {
                    return;
                }

                if (svItems != null)
                {
                    // The view is unregistered from the applet item manager before svItems is
                    // disposed, while it is still usable.
                    svItems.AppletItemManager.fncUnRegisterView(this);
                    svItems.Dispose();
                    svItems = null;
                }
                // The picture loaded from file holds the file open until it is disposed.
                if (pictureBox1.Image != null)
                {
                    pictureBox1.Image.Dispose();
                    pictureBox1.Image = null;
                }
                // If objAlwaysView is null, this throws. svItems is already cleared, but
                // blnDisposed stays false, so a later call retries only this part.
                objAlwaysView.Culture -= ApplyResources;
                objAlwaysView = null;
                blnDisposed = true;
            }
            catch (NullReferenceException e)
            {
                // objDlg can still be null if SetAppletItemManagRef never ran or failed before
                // assigning it, so the shared dialog is used instead.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                // The error is only reported, so Cleanup returns normally and the caller sees no
                // exception.
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, e.Message + e.StackTrace);
            }
        }
        #endregion

        #region "IContextHelp Members"
        /// <summary>
        /// Zero is returned for this page.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get { return 0; }
        }
        #endregion"IContextHelp Members"

        #region "Designer generated code"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. svItems, the picture and the culture
            // subscription are released by Cleanup, not by Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support -
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDisplaySetting = new System.Windows.Forms.GroupBox();
            this.cboVariableType = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.grpDisplayScaling = new System.Windows.Forms.GroupBox();
            this.txtLowerRangeValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtUpperRangeValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.cboUnit = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.cboLinearizationType = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpDisplaySetting.SuspendLayout();
            this.grpDisplayScaling.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDisplaySetting
            // 
            this.grpDisplaySetting.Controls.Add(this.cboVariableType);
            this.grpDisplaySetting.Location = new System.Drawing.Point(205, 0);
            this.grpDisplaySetting.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.grpDisplaySetting.Name = "grpDisplaySetting";
            this.grpDisplaySetting.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.grpDisplaySetting.Size = new System.Drawing.Size(393, 49);
            this.grpDisplaySetting.TabIndex = 0;
            this.grpDisplaySetting.TabStop = false;
            this.grpDisplaySetting.Text = "PARAM_DISPLAY_DSPLY_SETINGS";
            // 
            // cboVariableType
            // 
            this.cboVariableType.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboVariableType.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboVariableType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cboVariableType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cboVariableType.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboVariableType.CaptionLabel = "PARAM_DISPLAY_VARIABLETYPE";
            this.cboVariableType.CaptionUnit = null;
            this.cboVariableType.ComboWidth = 240;
            this.cboVariableType.CycleTimeCombo = 0;
            this.cboVariableType.DataSource = null;
            this.cboVariableType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboVariableType.DropDownHeight = 106;
            this.cboVariableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariableType.DropDownWidth = 110;
            this.cboVariableType.Editable = true;
            this.cboVariableType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboVariableType.FormatInfo = null;
            this.cboVariableType.FormattingEnabled = true;
            this.cboVariableType.IntegralHeight = true;
            this.cboVariableType.ItemHeight = 13;
            this.cboVariableType.LabelTextId = "PARAM_DISPLAY_VARIABLETYPE";
            this.cboVariableType.LeftCombo = 150;
            this.cboVariableType.LeftLabel = 0;
            this.cboVariableType.LeftUnit = 396;
            this.cboVariableType.Location = new System.Drawing.Point(6, 18);
            this.cboVariableType.Margin = new System.Windows.Forms.Padding(0);
            this.cboVariableType.MaxDropDownItems = 8;
            this.cboVariableType.MaxLength = 0;
            this.cboVariableType.Name = "cboVariableType";
            this.cboVariableType.ObjectNameCombo = "LCDDisplayMode";
            this.cboVariableType.ObjectNameUnit = "";
            this.cboVariableType.RegisterStatusCombo = false;
            this.cboVariableType.RegisterStatusUnit = false;
            this.cboVariableType.SelectedIndex = -1;
            this.cboVariableType.SelectedItem = null;
            this.cboVariableType.SelectedValue = null;
            this.cboVariableType.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Default;
            this.cboVariableType.ShowIcon = true;
            this.cboVariableType.Size = new System.Drawing.Size(390, 21);
            this.cboVariableType.Sorted = false;
            this.cboVariableType.SuppressResize = true;
            this.cboVariableType.TabIndex = 2;
            this.cboVariableType.ToolTipIcon = null;
            this.cboVariableType.ToolTipText = "PARAM_DISPLAY_VARTYPE_TLP";
            this.cboVariableType.UnitTextId = "";
            this.cboVariableType.VisibleLabel = true;
            this.cboVariableType.VisibleUnit = false;
            this.cboVariableType.WidthLabel = 120;
            this.cboVariableType.WidthUnit = 35;
            // 
            // grpDisplayScaling
            // 
            this.grpDisplayScaling.Controls.Add(this.txtLowerRangeValue);
            this.grpDisplayScaling.Controls.Add(this.txtUpperRangeValue);
            this.grpDisplayScaling.Controls.Add(this.cboUnit);
            this.grpDisplayScaling.Controls.Add(this.cboLinearizationType);
            this.grpDisplayScaling.Location = new System.Drawing.Point(205, 54);
            this.grpDisplayScaling.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.grpDisplayScaling.Name = "grpDisplayScaling";
            this.grpDisplayScaling.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.grpDisplayScaling.Size = new System.Drawing.Size(393, 189);
            this.grpDisplayScaling.TabIndex = 1;
            this.grpDisplayScaling.TabStop = false;
            this.grpDisplayScaling.Text = "PARAM_DISPLAY_DSPLY_SCLING";
            // 
            // txtLowerRangeValue
            // 
            this.txtLowerRangeValue.AcceptsReturn = false;
            this.txtLowerRangeValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowerRangeValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowerRangeValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLowerRangeValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLowerRangeValue.AutoSize = true;
            this.txtLowerRangeValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtLowerRangeValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLowerRangeValue.CaptionLabel = "PARAM_DISPLAY_LWR_RNG_VAL";
            this.txtLowerRangeValue.CaptionUnit = "";
            this.txtLowerRangeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowerRangeValue.CycleTimeText = ((short)(0));
            this.txtLowerRangeValue.CycleTimeUnit = ((short)(0));
            this.txtLowerRangeValue.HideSelection = true;
            this.txtLowerRangeValue.LabelTextId = "PARAM_DISPLAY_LWR_RNG_VAL";
            this.txtLowerRangeValue.LeftLabel = 0;
            this.txtLowerRangeValue.LeftText = 150;
            this.txtLowerRangeValue.LeftUnit = 296;
            this.txtLowerRangeValue.Lines = new string[0];
            this.txtLowerRangeValue.Location = new System.Drawing.Point(6, 73);
            this.txtLowerRangeValue.MaxLength = 32767;
            this.txtLowerRangeValue.MaxLimt = "";
            this.txtLowerRangeValue.MinLimt = "";
            this.txtLowerRangeValue.Multiline = false;
            this.txtLowerRangeValue.Name = "txtLowerRangeValue";
            this.txtLowerRangeValue.ObjectNameDispVal = "";
            this.txtLowerRangeValue.ObjectNameText = "LCDLowRange";
            this.txtLowerRangeValue.ObjectNameUnit = "LCDEngineeringUnit";
            this.txtLowerRangeValue.PasswordChar = '\0';
            this.txtLowerRangeValue.ReadOnly = false;
            this.txtLowerRangeValue.RegisterStatusText = false;
            this.txtLowerRangeValue.RegisterStatusUnit = false;
            this.txtLowerRangeValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowerRangeValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Default;
            this.txtLowerRangeValue.SetPrecision = 4;
            this.txtLowerRangeValue.ShowIcon = true;
            this.txtLowerRangeValue.Size = new System.Drawing.Size(377, 20);
            this.txtLowerRangeValue.SuppressResize = true;
            this.txtLowerRangeValue.TabIndex = 2;
            this.txtLowerRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerRangeValue.TextWidth = 140;
            this.txtLowerRangeValue.ToolTipIcon = null;
            this.txtLowerRangeValue.ToolTipText = "PARAM_DISPLAY_LWR_RNG_TLP";
            this.txtLowerRangeValue.UnitTextId = "";
            this.txtLowerRangeValue.UseSystemPasswordChar = false;
            this.txtLowerRangeValue.VisibleLabel = true;
            this.txtLowerRangeValue.VisibleUnit = true;
            this.txtLowerRangeValue.WidthLabel = 120;
            this.txtLowerRangeValue.WidthUnit = 80;
            this.txtLowerRangeValue.WordWrap = true;
            // 
            // txtUpperRangeValue
            // 
            this.txtUpperRangeValue.AcceptsReturn = false;
            this.txtUpperRangeValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUpperRangeValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUpperRangeValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUpperRangeValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtUpperRangeValue.AutoSize = true;
            this.txtUpperRangeValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtUpperRangeValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUpperRangeValue.CaptionLabel = "PARAM_DISPLAY_UPR_RNG_VAL";
            this.txtUpperRangeValue.CaptionUnit = "inH2O (412°C)";
            this.txtUpperRangeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUpperRangeValue.CycleTimeText = ((short)(0));
            this.txtUpperRangeValue.CycleTimeUnit = ((short)(0));
            this.txtUpperRangeValue.HideSelection = true;
            this.txtUpperRangeValue.LabelTextId = "PARAM_DISPLAY_UPR_RNG_VAL";
            this.txtUpperRangeValue.LeftLabel = 0;
            this.txtUpperRangeValue.LeftText = 150;
            this.txtUpperRangeValue.LeftUnit = 296;
            this.txtUpperRangeValue.Lines = new string[0];
            this.txtUpperRangeValue.Location = new System.Drawing.Point(6, 100);
            this.txtUpperRangeValue.MaxLength = 32767;
            this.txtUpperRangeValue.MaxLimt = "";
            this.txtUpperRangeValue.MinLimt = "";
            this.txtUpperRangeValue.Multiline = false;
            this.txtUpperRangeValue.Name = "txtUpperRangeValue";
            this.txtUpperRangeValue.ObjectNameDispVal = "";
            this.txtUpperRangeValue.ObjectNameText = "LCDHighRange";
            this.txtUpperRangeValue.ObjectNameUnit = "LCDEngineeringUnit";
            this.txtUpperRangeValue.PasswordChar = '\0';
            this.txtUpperRangeValue.ReadOnly = false;
            this.txtUpperRangeValue.RegisterStatusText = false;
            this.txtUpperRangeValue.RegisterStatusUnit = false;
            this.txtUpperRangeValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUpperRangeValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Default;
            this.txtUpperRangeValue.SetPrecision = 4;
            this.txtUpperRangeValue.ShowIcon = true;
            this.txtUpperRangeValue.Size = new System.Drawing.Size(377, 20);
            this.txtUpperRangeValue.SuppressResize = true;
            this.txtUpperRangeValue.TabIndex = 2;
            this.txtUpperRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperRangeValue.TextWidth = 140;
            this.txtUpperRangeValue.ToolTipIcon = null;
            this.txtUpperRangeValue.ToolTipText = "PARAM_DISPLAY_UPR_RNG_TLP";
            this.txtUpperRangeValue.UnitTextId = "";
            this.txtUpperRangeValue.UseSystemPasswordChar = false;
            this.txtUpperRangeValue.VisibleLabel = true;
            this.txtUpperRangeValue.VisibleUnit = true;
            this.txtUpperRangeValue.WidthLabel = 120;
            this.txtUpperRangeValue.WidthUnit = 80;
            this.txtUpperRangeValue.WordWrap = true;
            // 
            // cboUnit
            // 
            this.cboUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cboUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cboUnit.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboUnit.CaptionLabel = "PARAM_DISPLAY_UNIT";
            this.cboUnit.CaptionUnit = null;
            this.cboUnit.ComboWidth = 210;
            this.cboUnit.CycleTimeCombo = 0;
            this.cboUnit.DataSource = null;
            this.cboUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboUnit.DropDownHeight = 106;
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.DropDownWidth = 110;
            this.cboUnit.Editable = true;
            this.cboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboUnit.FormatInfo = null;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.IntegralHeight = true;
            this.cboUnit.ItemHeight = 13;
            this.cboUnit.LabelTextId = "PARAM_DISPLAY_UNIT";
            this.cboUnit.LeftCombo = 150;
            this.cboUnit.LeftLabel = 0;
            this.cboUnit.LeftUnit = 366;
            this.cboUnit.Location = new System.Drawing.Point(6, 46);
            this.cboUnit.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnit.MaxDropDownItems = 8;
            this.cboUnit.MaxLength = 0;
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.ObjectNameCombo = "LCDEngineeringUnit";
            this.cboUnit.ObjectNameUnit = "";
            this.cboUnit.RegisterStatusCombo = false;
            this.cboUnit.RegisterStatusUnit = false;
            this.cboUnit.SelectedIndex = -1;
            this.cboUnit.SelectedItem = null;
            this.cboUnit.SelectedValue = null;
            this.cboUnit.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Default;
            this.cboUnit.ShowIcon = true;
            this.cboUnit.Size = new System.Drawing.Size(361, 21);
            this.cboUnit.Sorted = false;
            this.cboUnit.SuppressResize = true;
            this.cboUnit.TabIndex = 2;
            this.cboUnit.ToolTipIcon = null;
            this.cboUnit.ToolTipText = "PARAM_DISPLAY_UNIT_TLP";
            this.cboUnit.UnitTextId = "";
            this.cboUnit.VisibleLabel = true;
            this.cboUnit.VisibleUnit = false;
            this.cboUnit.WidthLabel = 120;
            this.cboUnit.WidthUnit = 31;
            // 
            // cboLinearizationType
            // 
            this.cboLinearizationType.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboLinearizationType.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboLinearizationType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cboLinearizationType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cboLinearizationType.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboLinearizationType.CaptionLabel = "PARAM_DISPLAY_LINERIZTONTYPE";
            this.cboLinearizationType.CaptionUnit = null;
            this.cboLinearizationType.ComboWidth = 234;
            this.cboLinearizationType.CycleTimeCombo = 0;
            this.cboLinearizationType.DataSource = null;
            this.cboLinearizationType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboLinearizationType.DropDownHeight = 106;
            this.cboLinearizationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinearizationType.DropDownWidth = 93;
            this.cboLinearizationType.Editable = true;
            this.cboLinearizationType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboLinearizationType.FormatInfo = null;
            this.cboLinearizationType.FormattingEnabled = true;
            this.cboLinearizationType.IntegralHeight = true;
            this.cboLinearizationType.ItemHeight = 13;
            this.cboLinearizationType.LabelTextId = "PARAM_DISPLAY_LINERIZTONTYPE";
            this.cboLinearizationType.LeftCombo = 150;
            this.cboLinearizationType.LeftLabel = 0;
            this.cboLinearizationType.LeftUnit = 390;
            this.cboLinearizationType.Location = new System.Drawing.Point(6, 18);
            this.cboLinearizationType.Margin = new System.Windows.Forms.Padding(0);
            this.cboLinearizationType.MaxDropDownItems = 8;
            this.cboLinearizationType.MaxLength = 0;
            this.cboLinearizationType.Name = "cboLinearizationType";
            this.cboLinearizationType.ObjectNameCombo = "LCDTransferFunction";
            this.cboLinearizationType.ObjectNameUnit = "";
            this.cboLinearizationType.RegisterStatusCombo = false;
            this.cboLinearizationType.RegisterStatusUnit = false;
            this.cboLinearizationType.SelectedIndex = -1;
            this.cboLinearizationType.SelectedItem = null;
            this.cboLinearizationType.SelectedValue = null;
            this.cboLinearizationType.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Default;
            this.cboLinearizationType.ShowIcon = true;
            this.cboLinearizationType.Size = new System.Drawing.Size(385, 21);
            this.cboLinearizationType.Sorted = false;
            this.cboLinearizationType.SuppressResize = true;
            this.cboLinearizationType.TabIndex = 2;
            this.cboLinearizationType.ToolTipIcon = null;
            this.cboLinearizationType.ToolTipText = "PARAM_DISPLAY_LINTYPE_TLP";
            this.cboLinearizationType.UnitTextId = "";
            this.cboLinearizationType.VisibleLabel = true;
            this.cboLinearizationType.VisibleUnit = false;
            this.cboLinearizationType.WidthLabel = 120;
            this.cboLinearizationType.WidthUnit = 34;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.groupBox1.Size = new System.Drawing.Size(200, 243);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 217);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Display
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpDisplayScaling);
            this.Controls.Add(this.grpDisplaySetting);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "Display";
            this.Size = new System.Drawing.Size(614, 255);
            this.grpDisplaySetting.ResumeLayout(false);
            this.grpDisplayScaling.ResumeLayout(false);
            this.grpDisplayScaling.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private GroupBox grpDisplaySetting;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboVariableType;
        private GroupBox grpDisplayScaling;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboUnit;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboLinearizationType;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowerRangeValue;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtUpperRangeValue;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Supplied through SetAlwaysView, read by UpdateDisplay for every caption, and set to null
        /// by Cleanup.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Created in SetAppletItemManagRef to hold the registration with the applet item manager.
        /// It is null before that call and after Cleanup.
        /// </summary>
        private DTGSVItems svItems;
        private bool blnDisposed;
        /// <summary>
        /// Taken from svItems when registration starts, or from Dlg.GetInstance inside the error
        /// handlers. Cleanup does not clear it.
        /// </summary>
        private IDlg objDlg;

        #endregion

        #region IView Members

        ViewResult IView.Destroy()
        {
            // OK is returned even when Cleanup caught and reported an error.
            Cleanup();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Change notifications from the applet item manager are acknowledged without updating any
        /// control in this view.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Returned unchanged only on the registration-failure path. Every other path
                // returns a literal result.
                ViewResult eStatus = ViewResult.Failed;
                // The dialog is taken from svItems before registration, so the catch handlers
                // below can report with it. They fall back to Dlg.GetInstance only when the
                // failure came earlier.
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objDlg = svItems.Dialog;

                // If registration fails, the view returns Failed without subscribing to culture
                // changes or loading the picture.
                if (!svItems.RegisterFDTItems())
                {
                    return eStatus;
                }

                if (objAlwaysView != null)
                {
                    objAlwaysView.Culture +=  ApplyResources;
                }
                // UpdateDisplay reads objAlwaysView unconditionally, so SetAlwaysView must be
                // called before this method. If it is null, the NullReferenceException is caught
                // below and Fail is returned.
                UpdateDisplay();
                // Runs after the resource text is applied and replaces the designer combo widths
                // (240, 210, 234) with 140 each.
                SetControlWidth();
                try
                {
                    string strFileName = string.Empty;
                    // Built with the platform's separator, so the path resolves on any system.
                    strFileName = System.IO.Path.Combine(objDlg.GetInstallationRoot, "Resources", "display_264xx_models.gif");
                   
                    // An image file with an invalid format makes Image.FromFile raise
                    // OutOfMemoryException, which neither handler here catches, so that exception
                    // reaches the caller.
                    pictureBox1.Image = Image.FromFile(strFileName);
                }
                catch (System.IO.FileNotFoundException e1)
                {
                    // Only a missing file is handled here. The picture is reported and the whole
                    // view fails rather than showing without it.
                    if (objDlg == null)
                    {
                        objDlg = Dlg.GetInstance;
                    }

                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, e1.Message + e1.StackTrace);
                    return ViewResult.Failed;
                }
                // OK is reached only after registration, the resource text, the width change and
                // the image load have all completed without an exception.
                return ViewResult.OK;
            }
            catch (NullReferenceException e)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                // The stack trace is appended to the message, so the reported text shows where the
                // null reference occurred.
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, e.Message + e.StackTrace);
                return ViewResult.Failed;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion"IView Members"
    }
}
