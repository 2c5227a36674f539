namespace HART264
{
    partial class ProcessVariable
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpMeasuredValues = new System.Windows.Forms.GroupBox();
            this.txtOutput = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtOutput_mA = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtPV = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.grpScaling = new System.Windows.Forms.GroupBox();
            this.grpValueScaling = new System.Windows.Forms.GroupBox();
            this.txtUpperRangeValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnSetUpperRangeValue = new System.Windows.Forms.Button();
            this.txtLowerRangeValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnSetLowerRangeValue = new System.Windows.Forms.Button();
            this.cboUnit = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.grpSettingScaling = new System.Windows.Forms.GroupBox();
            this.radioValueInput = new System.Windows.Forms.RadioButton();
            this.radioProcessPressureTransfer = new System.Windows.Forms.RadioButton();
            this.dtgLabelTextUnit1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.grpPVBias = new System.Windows.Forms.GroupBox();
            this.btnExecute_1 = new System.Windows.Forms.Button();
            this.grpValueBias = new System.Windows.Forms.GroupBox();
            this.txtBiasValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtNewPV = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.grpSettingBias = new System.Windows.Forms.GroupBox();
            this.radioResetPVBias = new System.Windows.Forms.RadioButton();
            this.radioSetPVBias = new System.Windows.Forms.RadioButton();
            this.radioSetPVBiasZero = new System.Windows.Forms.RadioButton();
            this.grpPercentReRanging = new System.Windows.Forms.GroupBox();
            this.btnExecute_2 = new System.Windows.Forms.Button();
            this.grpValuePercent = new System.Windows.Forms.GroupBox();
            this.txtDesiredValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.grpSettingPercent = new System.Windows.Forms.GroupBox();
            this.radioSetOutput_Percent_Low = new System.Windows.Forms.RadioButton();
            this.radioSetOutput_percent_High = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpMeasuredValues.SuspendLayout();
            this.grpScaling.SuspendLayout();
            this.grpValueScaling.SuspendLayout();
            this.grpSettingScaling.SuspendLayout();
            this.grpPVBias.SuspendLayout();
            this.grpValueBias.SuspendLayout();
            this.grpSettingBias.SuspendLayout();
            this.grpPercentReRanging.SuspendLayout();
            this.grpValuePercent.SuspendLayout();
            this.grpSettingPercent.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMeasuredValues
            // 
            this.grpMeasuredValues.Controls.Add(this.txtOutput);
            this.grpMeasuredValues.Controls.Add(this.txtOutput_mA);
            this.grpMeasuredValues.Controls.Add(this.txtPV);
            this.grpMeasuredValues.Location = new System.Drawing.Point(0, 0);
            this.grpMeasuredValues.Margin = new System.Windows.Forms.Padding(0);
            this.grpMeasuredValues.Name = "grpMeasuredValues";
            this.grpMeasuredValues.Padding = new System.Windows.Forms.Padding(0);
            this.grpMeasuredValues.Size = new System.Drawing.Size(583, 78);
            this.grpMeasuredValues.TabIndex = 0;
            this.grpMeasuredValues.TabStop = false;
            this.grpMeasuredValues.Text = "PARAM_PV_MEASURD_VAL";
            // 
            // txtOutput
            // 
            this.txtOutput.AcceptsReturn = false;
            this.txtOutput.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOutput.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOutput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtOutput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtOutput.AutoSize = true;
            this.txtOutput.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtOutput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOutput.CaptionLabel = "PARAM_PV_OUTPT";
            this.txtOutput.CaptionUnit = "%";
            this.txtOutput.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOutput.CycleTimeText = 10;
            this.txtOutput.CycleTimeUnit = 0;
            this.txtOutput.HideSelection = true;
            this.txtOutput.LabelTextId = "PARAM_PV_OUTPT";
            this.txtOutput.LeftLabel = 0;
            this.txtOutput.LeftText = 140;
            this.txtOutput.LeftUnit = 241;
            this.txtOutput.Lines = new string[] {
        "00000000000000000"};
            this.txtOutput.Location = new System.Drawing.Point(242, 45);
            this.txtOutput.MaxLength = 32767;
            this.txtOutput.MaxLimt = "";
            this.txtOutput.MinLimt = "";
            this.txtOutput.Multiline = false;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ObjectNameDispVal = "";
            this.txtOutput.ObjectNameText = "percentrange";
            this.txtOutput.ObjectNameUnit = "%";
            this.txtOutput.PasswordChar = '\0';
            this.txtOutput.ReadOnly = false;
            this.txtOutput.RegisterStatusText = false;
            this.txtOutput.RegisterStatusUnit = false;
            this.txtOutput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOutput.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtOutput.SetPrecision = 4;
            this.txtOutput.ShowIcon = true;
            this.txtOutput.Size = new System.Drawing.Size(272, 20);
            this.txtOutput.SuppressResize = true;
            this.txtOutput.TabIndex = 2;
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput.TextWidth = 95;
            this.txtOutput.ToolTipIcon = null;
            this.txtOutput.ToolTipText = "PARAM_PV_OUTPTMA_TLP";
            this.txtOutput.UnitTextId = "";
            this.txtOutput.UseSystemPasswordChar = false;
            this.txtOutput.VisibleLabel = true;
            this.txtOutput.VisibleUnit = true;
            this.txtOutput.WidthLabel = 110;
            this.txtOutput.WidthUnit = 30;
            this.txtOutput.WordWrap = true;
            // 
            // txtOutput_mA
            // 
            this.txtOutput_mA.AcceptsReturn = false;
            this.txtOutput_mA.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOutput_mA.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOutput_mA.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtOutput_mA.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtOutput_mA.AutoSize = true;
            this.txtOutput_mA.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtOutput_mA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOutput_mA.CaptionLabel = "PARAM_PV_OUTPT";
            this.txtOutput_mA.CaptionUnit = "mA";
            this.txtOutput_mA.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOutput_mA.CycleTimeText = 10;
            this.txtOutput_mA.CycleTimeUnit = 0;
            this.txtOutput_mA.HideSelection = true;
            this.txtOutput_mA.LabelTextId = "PARAM_PV_OUTPT";
            this.txtOutput_mA.LeftLabel = 0;
            this.txtOutput_mA.LeftText = 140;
            this.txtOutput_mA.LeftUnit = 241;
            this.txtOutput_mA.Lines = new string[] {
        "00000000000000000"};
            this.txtOutput_mA.Location = new System.Drawing.Point(242, 18);
            this.txtOutput_mA.MaxLength = 32767;
            this.txtOutput_mA.MaxLimt = "";
            this.txtOutput_mA.MinLimt = "";
            this.txtOutput_mA.Multiline = false;
            this.txtOutput_mA.Name = "txtOutput_mA";
            this.txtOutput_mA.ObjectNameDispVal = "";
            this.txtOutput_mA.ObjectNameText = "curr";
            this.txtOutput_mA.ObjectNameUnit = "currUnit";
            this.txtOutput_mA.PasswordChar = '\0';
            this.txtOutput_mA.ReadOnly = false;
            this.txtOutput_mA.RegisterStatusText = false;
            this.txtOutput_mA.RegisterStatusUnit = false;
            this.txtOutput_mA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutput_mA.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOutput_mA.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtOutput_mA.SetPrecision = 4;
            this.txtOutput_mA.ShowIcon = true;
            this.txtOutput_mA.Size = new System.Drawing.Size(272, 20);
            this.txtOutput_mA.SuppressResize = true;
            this.txtOutput_mA.TabIndex = 2;
            this.txtOutput_mA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput_mA.TextWidth = 95;
            this.txtOutput_mA.ToolTipIcon = null;
            this.txtOutput_mA.ToolTipText = "PARAM_PV_OUTPT_TLP";
            this.txtOutput_mA.UnitTextId = "";
            this.txtOutput_mA.UseSystemPasswordChar = false;
            this.txtOutput_mA.VisibleLabel = true;
            this.txtOutput_mA.VisibleUnit = true;
            this.txtOutput_mA.WidthLabel = 110;
            this.txtOutput_mA.WidthUnit = 30;
            this.txtOutput_mA.WordWrap = true;
            // 
            // txtPV
            // 
            this.txtPV.AcceptsReturn = false;
            this.txtPV.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPV.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPV.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPV.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtPV.AutoSize = true;
            this.txtPV.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtPV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPV.CaptionLabel = "PARAM_PV_PV";
            this.txtPV.CaptionUnit = "Unit";
            this.txtPV.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPV.CycleTimeText = 10;
            this.txtPV.CycleTimeUnit = 0;
            this.txtPV.HideSelection = true;
            this.txtPV.LabelTextId = "PARAM_PV_PV";
            this.txtPV.LeftLabel = 0;
            this.txtPV.LeftText = 80;
            this.txtPV.LeftUnit = 146;
            this.txtPV.Lines = new string[] {
        "00000000000000000"};
            this.txtPV.Location = new System.Drawing.Point(6, 18);
            this.txtPV.Margin = new System.Windows.Forms.Padding(0);
            this.txtPV.MaxLength = 32767;
            this.txtPV.MaxLimt = "";
            this.txtPV.MinLimt = "";
            this.txtPV.Multiline = false;
            this.txtPV.Name = "txtPV";
            this.txtPV.ObjectNameDispVal = "";
            this.txtPV.ObjectNameText = "ptrbPrimaryValue";
            this.txtPV.ObjectNameUnit = "ptrbPrimaryValueUnit";
            this.txtPV.PasswordChar = '\0';
            this.txtPV.ReadOnly = false;
            this.txtPV.RegisterStatusText = false;
            this.txtPV.RegisterStatusUnit = false;
            this.txtPV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPV.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtPV.SetPrecision = 4;
            this.txtPV.ShowIcon = true;
            this.txtPV.Size = new System.Drawing.Size(232, 20);
            this.txtPV.SuppressResize = true;
            this.txtPV.TabIndex = 2;
            this.txtPV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPV.TextWidth = 60;
            this.txtPV.ToolTipIcon = null;
            this.txtPV.ToolTipText = "PARAM_PV_PV_TLP";
            this.txtPV.UnitTextId = "";
            this.txtPV.UseSystemPasswordChar = false;
            this.txtPV.VisibleLabel = true;
            this.txtPV.VisibleUnit = true;
            this.txtPV.WidthLabel = 50;
            this.txtPV.WidthUnit = 85;
            this.txtPV.WordWrap = true;
            // 
            // grpScaling
            // 
            this.grpScaling.Controls.Add(this.grpValueScaling);
            this.grpScaling.Controls.Add(this.grpSettingScaling);
            this.grpScaling.Controls.Add(this.dtgLabelTextUnit1);
            this.grpScaling.Location = new System.Drawing.Point(0, 81);
            this.grpScaling.Margin = new System.Windows.Forms.Padding(0);
            this.grpScaling.Name = "grpScaling";
            this.grpScaling.Size = new System.Drawing.Size(583, 190);
            this.grpScaling.TabIndex = 1;
            this.grpScaling.TabStop = false;
            this.grpScaling.Text = "PARAM_PV_SCALING_GRP";
            // 
            // grpValueScaling
            // 
            this.grpValueScaling.Controls.Add(this.txtUpperRangeValue);
            this.grpValueScaling.Controls.Add(this.btnSetUpperRangeValue);
            this.grpValueScaling.Controls.Add(this.txtLowerRangeValue);
            this.grpValueScaling.Controls.Add(this.btnSetLowerRangeValue);
            this.grpValueScaling.Controls.Add(this.cboUnit);
            this.grpValueScaling.Location = new System.Drawing.Point(236, 18);
            this.grpValueScaling.Margin = new System.Windows.Forms.Padding(0);
            this.grpValueScaling.Name = "grpValueScaling";
            this.grpValueScaling.Size = new System.Drawing.Size(340, 164);
            this.grpValueScaling.TabIndex = 13;
            this.grpValueScaling.TabStop = false;
            this.grpValueScaling.Text = "Value";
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
            this.txtUpperRangeValue.CaptionLabel = "PARAM_PV_UPR_RNG_VAL";
            this.txtUpperRangeValue.CaptionUnit = "Unit";
            this.txtUpperRangeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUpperRangeValue.CycleTimeText = 0;
            this.txtUpperRangeValue.CycleTimeUnit = 0;
            this.txtUpperRangeValue.HideSelection = true;
            this.txtUpperRangeValue.LabelTextId = "PARAM_PV_UPR_RNG_VAL";
            this.txtUpperRangeValue.LeftLabel = 0;
            this.txtUpperRangeValue.LeftText = 140;
            this.txtUpperRangeValue.LeftUnit = 241;
            this.txtUpperRangeValue.Lines = new string[0];
            this.txtUpperRangeValue.Location = new System.Drawing.Point(6, 72);
            this.txtUpperRangeValue.MaxLength = 32767;
            this.txtUpperRangeValue.MaxLimt = "";
            this.txtUpperRangeValue.MinLimt = "";
            this.txtUpperRangeValue.Multiline = false;
            this.txtUpperRangeValue.Name = "txtUpperRangeValue";
            this.txtUpperRangeValue.ObjectNameDispVal = "";
            this.txtUpperRangeValue.ObjectNameText = "ptrbScaleIn100";
            this.txtUpperRangeValue.ObjectNameUnit = "ptrbScaleInUnit";
            this.txtUpperRangeValue.PasswordChar = '\0';
            this.txtUpperRangeValue.ReadOnly = false;
            this.txtUpperRangeValue.RegisterStatusText = false;
            this.txtUpperRangeValue.RegisterStatusUnit = false;
            this.txtUpperRangeValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUpperRangeValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtUpperRangeValue.SetPrecision = 4;
            this.txtUpperRangeValue.ShowIcon = true;
            this.txtUpperRangeValue.Size = new System.Drawing.Size(327, 20);
            this.txtUpperRangeValue.SuppressResize = true;
            this.txtUpperRangeValue.TabIndex = 2;
            this.txtUpperRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperRangeValue.TextWidth = 95;
            this.txtUpperRangeValue.ToolTipIcon = null;
            this.txtUpperRangeValue.ToolTipText = "PARAM_PV_UPR_RNG_VAL";
            this.txtUpperRangeValue.UnitTextId = "";
            this.txtUpperRangeValue.UseSystemPasswordChar = false;
            this.txtUpperRangeValue.VisibleLabel = true;
            this.txtUpperRangeValue.VisibleUnit = true;
            this.txtUpperRangeValue.WidthLabel = 110;
            this.txtUpperRangeValue.WidthUnit = 85;
            this.txtUpperRangeValue.WordWrap = true;
            this.txtUpperRangeValue.Leave += new System.EventHandler(this.txtUpperRangeValue_Leave);
            // 
            // btnSetUpperRangeValue
            // 
            this.btnSetUpperRangeValue.Location = new System.Drawing.Point(146, 133);
            this.btnSetUpperRangeValue.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetUpperRangeValue.Name = "btnSetUpperRangeValue";
            this.btnSetUpperRangeValue.Size = new System.Drawing.Size(184, 23);
            this.btnSetUpperRangeValue.TabIndex = 7;
            this.btnSetUpperRangeValue.Text = "PARAM_PV_SET_UPR_RNG_VAL";
            this.btnSetUpperRangeValue.UseVisualStyleBackColor = true;
            this.btnSetUpperRangeValue.Click += new System.EventHandler(this.btnSetUpperRangeValue_Click);
            this.btnSetUpperRangeValue.MouseEnter += new System.EventHandler(this.btnSetUpperRangeValue_MouseEnter);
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
            this.txtLowerRangeValue.CaptionLabel = "Lower Range Value";
            this.txtLowerRangeValue.CaptionUnit = "mmH2O (68°F)";
            this.txtLowerRangeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowerRangeValue.CycleTimeText = 0;
            this.txtLowerRangeValue.CycleTimeUnit = 0;
            this.txtLowerRangeValue.HideSelection = true;
            this.txtLowerRangeValue.LabelTextId = "PARAM_PV_LWR_RNG_VAL";
            this.txtLowerRangeValue.LeftLabel = 0;
            this.txtLowerRangeValue.LeftText = 140;
            this.txtLowerRangeValue.LeftUnit = 241;
            this.txtLowerRangeValue.Lines = new string[0];
            this.txtLowerRangeValue.Location = new System.Drawing.Point(6, 45);
            this.txtLowerRangeValue.MaxLength = 32767;
            this.txtLowerRangeValue.MaxLimt = "";
            this.txtLowerRangeValue.MinLimt = "";
            this.txtLowerRangeValue.Multiline = false;
            this.txtLowerRangeValue.Name = "txtLowerRangeValue";
            this.txtLowerRangeValue.ObjectNameDispVal = "";
            this.txtLowerRangeValue.ObjectNameText = "ptrbScaleIn0";
            this.txtLowerRangeValue.ObjectNameUnit = "ptrbScaleInUnit";
            this.txtLowerRangeValue.PasswordChar = '\0';
            this.txtLowerRangeValue.ReadOnly = false;
            this.txtLowerRangeValue.RegisterStatusText = false;
            this.txtLowerRangeValue.RegisterStatusUnit = false;
            this.txtLowerRangeValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowerRangeValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtLowerRangeValue.SetPrecision = 4;
            this.txtLowerRangeValue.ShowIcon = true;
            this.txtLowerRangeValue.Size = new System.Drawing.Size(327, 20);
            this.txtLowerRangeValue.SuppressResize = true;
            this.txtLowerRangeValue.TabIndex = 2;
            this.txtLowerRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerRangeValue.TextWidth = 95;
            this.txtLowerRangeValue.ToolTipIcon = null;
            this.txtLowerRangeValue.ToolTipText = "PARAM_PV_LWR_RNG_VAL";
            this.txtLowerRangeValue.UnitTextId = "";
            this.txtLowerRangeValue.UseSystemPasswordChar = false;
            this.txtLowerRangeValue.VisibleLabel = true;
            this.txtLowerRangeValue.VisibleUnit = true;
            this.txtLowerRangeValue.WidthLabel = 110;
            this.txtLowerRangeValue.WidthUnit = 85;
            this.txtLowerRangeValue.WordWrap = true;
            this.txtLowerRangeValue.Leave += new System.EventHandler(this.txtLowerRangeValue_Leave);
            // 
            // btnSetLowerRangeValue
            // 
            this.btnSetLowerRangeValue.Location = new System.Drawing.Point(146, 104);
            this.btnSetLowerRangeValue.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetLowerRangeValue.Name = "btnSetLowerRangeValue";
            this.btnSetLowerRangeValue.Size = new System.Drawing.Size(184, 23);
            this.btnSetLowerRangeValue.TabIndex = 6;
            this.btnSetLowerRangeValue.Text = "PARAM_PV_SET_LWR_RNG_VAL";
            this.btnSetLowerRangeValue.UseVisualStyleBackColor = true;
            this.btnSetLowerRangeValue.Click += new System.EventHandler(this.btnSetLowerRangeValue_Click);
            this.btnSetLowerRangeValue.MouseEnter += new System.EventHandler(this.btnSetLowerRangeValue_MouseEnter);
            // 
            // cboUnit
            // 
            this.cboUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cboUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cboUnit.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboUnit.CaptionLabel = "PARAM_PV_UNIT";
            this.cboUnit.CaptionUnit = null;
            this.cboUnit.ComboWidth = 136;
            this.cboUnit.CycleTimeCombo = 0;
            this.cboUnit.DataSource = null;
            this.cboUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboUnit.DropDownHeight = 106;
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.DropDownWidth = 95;
            this.cboUnit.Editable = true;
            this.cboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboUnit.FormatInfo = null;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.IntegralHeight = true;
            this.cboUnit.ItemHeight = 13;
            this.cboUnit.LabelTextId = "PARAM_PV_UNIT";
            this.cboUnit.LeftCombo = 140;
            this.cboUnit.LeftLabel = 0;
            this.cboUnit.LeftUnit = 282;
            this.cboUnit.Location = new System.Drawing.Point(6, 18);
            this.cboUnit.Margin = new System.Windows.Forms.Padding(0);
            this.cboUnit.MaxDropDownItems = 8;
            this.cboUnit.MaxLength = 0;
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.ObjectNameCombo = "ptrbPrimaryValueUnit";
            this.cboUnit.ObjectNameUnit = "";
            this.cboUnit.RegisterStatusCombo = false;
            this.cboUnit.RegisterStatusUnit = false;
            this.cboUnit.SelectedIndex = -1;
            this.cboUnit.SelectedItem = null;
            this.cboUnit.SelectedValue = null;
            this.cboUnit.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.None;
            this.cboUnit.ShowIcon = true;
            this.cboUnit.Size = new System.Drawing.Size(277, 21);
            this.cboUnit.Sorted = false;
            this.cboUnit.SuppressResize = true;
            this.cboUnit.TabIndex = 2;
            this.cboUnit.ToolTipIcon = null;
            this.cboUnit.ToolTipText = "PARAM_PV_UNIT_TLP";
            this.cboUnit.UnitTextId = "";
            this.cboUnit.VisibleLabel = true;
            this.cboUnit.VisibleUnit = false;
            this.cboUnit.WidthLabel = 110;
            this.cboUnit.WidthUnit = 19;
            // 
            // grpSettingScaling
            // 
            this.grpSettingScaling.Controls.Add(this.radioValueInput);
            this.grpSettingScaling.Controls.Add(this.radioProcessPressureTransfer);
            this.grpSettingScaling.Location = new System.Drawing.Point(6, 18);
            this.grpSettingScaling.Margin = new System.Windows.Forms.Padding(0);
            this.grpSettingScaling.Name = "grpSettingScaling";
            this.grpSettingScaling.Size = new System.Drawing.Size(225, 164);
            this.grpSettingScaling.TabIndex = 12;
            this.grpSettingScaling.TabStop = false;
            this.grpSettingScaling.Text = "Setting";
            // 
            // radioValueInput
            // 
            this.radioValueInput.AutoSize = true;
            this.radioValueInput.Checked = true;
            this.radioValueInput.Location = new System.Drawing.Point(6, 18);
            this.radioValueInput.Margin = new System.Windows.Forms.Padding(0);
            this.radioValueInput.Name = "radioValueInput";
            this.radioValueInput.Size = new System.Drawing.Size(142, 17);
            this.radioValueInput.TabIndex = 0;
            this.radioValueInput.TabStop = true;
            this.radioValueInput.Text = "PARAM_PV_VALINPUT";
            this.radioValueInput.UseVisualStyleBackColor = true;
            this.radioValueInput.MouseEnter += new System.EventHandler(this.radioValueInput_MouseEnter);
            this.radioValueInput.CheckedChanged += new System.EventHandler(this.radioValueInput_CheckedChanged);
            // 
            // radioProcessPressureTransfer
            // 
            this.radioProcessPressureTransfer.AutoSize = true;
            this.radioProcessPressureTransfer.Location = new System.Drawing.Point(6, 45);
            this.radioProcessPressureTransfer.Margin = new System.Windows.Forms.Padding(0);
            this.radioProcessPressureTransfer.Name = "radioProcessPressureTransfer";
            this.radioProcessPressureTransfer.Size = new System.Drawing.Size(214, 17);
            this.radioProcessPressureTransfer.TabIndex = 5;
            this.radioProcessPressureTransfer.TabStop = true;
            this.radioProcessPressureTransfer.Text = "PARAM_PV_PROC_PRESURTRNSFR";
            this.radioProcessPressureTransfer.UseVisualStyleBackColor = true;
            this.radioProcessPressureTransfer.MouseEnter += new System.EventHandler(this.radioProcessPressureTransfer_MouseEnter);
            this.radioProcessPressureTransfer.CheckedChanged += new System.EventHandler(this.radioValueInput_CheckedChanged);
            // 
            // dtgLabelTextUnit1
            // 
            this.dtgLabelTextUnit1.AcceptsReturn = false;
            this.dtgLabelTextUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit1.AutoSize = true;
            this.dtgLabelTextUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit1.CaptionLabel = null;
            this.dtgLabelTextUnit1.CaptionUnit = null;
            this.dtgLabelTextUnit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit1.CycleTimeText = 0;
            this.dtgLabelTextUnit1.CycleTimeUnit = 0;
            this.dtgLabelTextUnit1.HideSelection = true;
            this.dtgLabelTextUnit1.LabelTextId = "";
            this.dtgLabelTextUnit1.LeftLabel = 0;
            this.dtgLabelTextUnit1.LeftText = 76;
            this.dtgLabelTextUnit1.LeftUnit = 144;
            this.dtgLabelTextUnit1.Lines = new string[] {
        "dtgLabelTextUnit1"};
            this.dtgLabelTextUnit1.Location = new System.Drawing.Point(32263, 32224);
            this.dtgLabelTextUnit1.MaxLength = 32767;
            this.dtgLabelTextUnit1.MaxLimt = "";
            this.dtgLabelTextUnit1.MinLimt = "";
            this.dtgLabelTextUnit1.Multiline = false;
            this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            this.dtgLabelTextUnit1.ObjectNameDispVal = "";
            this.dtgLabelTextUnit1.ObjectNameText = "";
            this.dtgLabelTextUnit1.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit1.PasswordChar = '\0';
            this.dtgLabelTextUnit1.ReadOnly = false;
            this.dtgLabelTextUnit1.RegisterStatusText = false;
            this.dtgLabelTextUnit1.RegisterStatusUnit = false;
            this.dtgLabelTextUnit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgLabelTextUnit1.SetPrecision = 0;
            this.dtgLabelTextUnit1.ShowIcon = true;
            this.dtgLabelTextUnit1.Size = new System.Drawing.Size(161, 20);
            this.dtgLabelTextUnit1.SuppressResize = false;
            this.dtgLabelTextUnit1.TabIndex = 2;
            this.dtgLabelTextUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit1.TextWidth = 62;
            this.dtgLabelTextUnit1.ToolTipIcon = null;
            this.dtgLabelTextUnit1.ToolTipText = "";
            this.dtgLabelTextUnit1.UnitTextId = "";
            this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit1.VisibleLabel = true;
            this.dtgLabelTextUnit1.VisibleUnit = true;
            this.dtgLabelTextUnit1.WidthLabel = 46;
            this.dtgLabelTextUnit1.WidthUnit = 15;
            this.dtgLabelTextUnit1.WordWrap = true;
            // 
            // grpPVBias
            // 
            this.grpPVBias.Controls.Add(this.btnExecute_1);
            this.grpPVBias.Controls.Add(this.grpValueBias);
            this.grpPVBias.Controls.Add(this.grpSettingBias);
            this.grpPVBias.Location = new System.Drawing.Point(0, 278);
            this.grpPVBias.Margin = new System.Windows.Forms.Padding(0);
            this.grpPVBias.Name = "grpPVBias";
            this.grpPVBias.Padding = new System.Windows.Forms.Padding(0);
            this.grpPVBias.Size = new System.Drawing.Size(583, 133);
            this.grpPVBias.TabIndex = 2;
            this.grpPVBias.TabStop = false;
            this.grpPVBias.Text = "PARAM_PV_PVBIAS_GRP";
            // 
            // btnExecute_1
            // 
            this.btnExecute_1.Location = new System.Drawing.Point(481, 100);
            this.btnExecute_1.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute_1.Name = "btnExecute_1";
            this.btnExecute_1.Size = new System.Drawing.Size(85, 23);
            this.btnExecute_1.TabIndex = 7;
            this.btnExecute_1.Text = "PARAM_PV_EXECUTE";
            this.btnExecute_1.UseVisualStyleBackColor = true;
            this.btnExecute_1.Click += new System.EventHandler(this.btnExecute_1_Click);
            this.btnExecute_1.MouseEnter += new System.EventHandler(this.btnExecute_1_MouseEnter);
            // 
            // grpValueBias
            // 
            this.grpValueBias.Controls.Add(this.txtBiasValue);
            this.grpValueBias.Controls.Add(this.txtNewPV);
            this.grpValueBias.Location = new System.Drawing.Point(236, 18);
            this.grpValueBias.Margin = new System.Windows.Forms.Padding(0);
            this.grpValueBias.Name = "grpValueBias";
            this.grpValueBias.Size = new System.Drawing.Size(340, 74);
            this.grpValueBias.TabIndex = 4;
            this.grpValueBias.TabStop = false;
            this.grpValueBias.Text = "Value";
            // 
            // txtBiasValue
            // 
            this.txtBiasValue.AcceptsReturn = false;
            this.txtBiasValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBiasValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBiasValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtBiasValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtBiasValue.AutoSize = true;
            this.txtBiasValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtBiasValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtBiasValue.CaptionLabel = "PARAM_PV_BIAS_VAL";
            this.txtBiasValue.CaptionUnit = "Unit";
            this.txtBiasValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBiasValue.CycleTimeText = -1;
            this.txtBiasValue.CycleTimeUnit = 0;
            this.txtBiasValue.HideSelection = true;
            this.txtBiasValue.LabelTextId = "PARAM_PV_BIAS_VAL";
            this.txtBiasValue.LeftLabel = 0;
            this.txtBiasValue.LeftText = 140;
            this.txtBiasValue.LeftUnit = 241;
            this.txtBiasValue.Lines = new string[] {
        "000000000"};
            this.txtBiasValue.Location = new System.Drawing.Point(6, 45);
            this.txtBiasValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtBiasValue.MaxLength = 32767;
            this.txtBiasValue.MaxLimt = "";
            this.txtBiasValue.MinLimt = "";
            this.txtBiasValue.Multiline = false;
            this.txtBiasValue.Name = "txtBiasValue";
            this.txtBiasValue.ObjectNameDispVal = "";
            this.txtBiasValue.ObjectNameText = "PV_BIAS_VALUE";
            this.txtBiasValue.ObjectNameUnit = "PV_BIAS_UNIT";
            this.txtBiasValue.PasswordChar = '\0';
            this.txtBiasValue.ReadOnly = false;
            this.txtBiasValue.RegisterStatusText = false;
            this.txtBiasValue.RegisterStatusUnit = false;
            this.txtBiasValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBiasValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtBiasValue.SetPrecision = 4;
            this.txtBiasValue.ShowIcon = true;
            this.txtBiasValue.Size = new System.Drawing.Size(327, 20);
            this.txtBiasValue.SuppressResize = true;
            this.txtBiasValue.TabIndex = 2;
            this.txtBiasValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBiasValue.TextWidth = 95;
            this.txtBiasValue.ToolTipIcon = null;
            this.txtBiasValue.ToolTipText = "PARAM_PV_BIAS_TLP";
            this.txtBiasValue.UnitTextId = "";
            this.txtBiasValue.UseSystemPasswordChar = false;
            this.txtBiasValue.VisibleLabel = true;
            this.txtBiasValue.VisibleUnit = true;
            this.txtBiasValue.WidthLabel = 110;
            this.txtBiasValue.WidthUnit = 85;
            this.txtBiasValue.WordWrap = true;
            // 
            // txtNewPV
            // 
            this.txtNewPV.AcceptsReturn = false;
            this.txtNewPV.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNewPV.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNewPV.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNewPV.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtNewPV.AutoSize = true;
            this.txtNewPV.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtNewPV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNewPV.CaptionLabel = "PARAM_PV_NEW_PV";
            this.txtNewPV.CaptionUnit = "Unit";
            this.txtNewPV.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNewPV.CycleTimeText = 0;
            this.txtNewPV.CycleTimeUnit = 0;
            this.txtNewPV.HideSelection = true;
            this.txtNewPV.LabelTextId = "PARAM_PV_NEW_PV";
            this.txtNewPV.LeftLabel = 0;
            this.txtNewPV.LeftText = 140;
            this.txtNewPV.LeftUnit = 241;
            this.txtNewPV.Lines = new string[] {
        " "};
            this.txtNewPV.Location = new System.Drawing.Point(6, 18);
            this.txtNewPV.Margin = new System.Windows.Forms.Padding(0);
            this.txtNewPV.MaxLength = 32767;
            this.txtNewPV.MaxLimt = "";
            this.txtNewPV.MinLimt = "";
            this.txtNewPV.Multiline = false;
            this.txtNewPV.Name = "txtNewPV";
            this.txtNewPV.ObjectNameDispVal = "PV_BIAS_VALUE_TEMP";
            this.txtNewPV.ObjectNameText = "PV_BIAS_VALUE_TEMP";
            this.txtNewPV.ObjectNameUnit = "PV_BIAS_UNIT";
            this.txtNewPV.PasswordChar = '\0';
            this.txtNewPV.ReadOnly = false;
            this.txtNewPV.RegisterStatusText = false;
            this.txtNewPV.RegisterStatusUnit = false;
            this.txtNewPV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNewPV.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtNewPV.SetPrecision = 4;
            this.txtNewPV.ShowIcon = true;
            this.txtNewPV.Size = new System.Drawing.Size(327, 20);
            this.txtNewPV.SuppressResize = true;
            this.txtNewPV.TabIndex = 2;
            this.txtNewPV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNewPV.TextWidth = 95;
            this.txtNewPV.ToolTipIcon = null;
            this.txtNewPV.ToolTipText = "PARAM_PV_NEWPV_TLP";
            this.txtNewPV.UnitTextId = "";
            this.txtNewPV.UseSystemPasswordChar = false;
            this.txtNewPV.VisibleLabel = true;
            this.txtNewPV.VisibleUnit = true;
            this.txtNewPV.WidthLabel = 110;
            this.txtNewPV.WidthUnit = 85;
            this.txtNewPV.WordWrap = true;
            // 
            // grpSettingBias
            // 
            this.grpSettingBias.Controls.Add(this.radioResetPVBias);
            this.grpSettingBias.Controls.Add(this.radioSetPVBias);
            this.grpSettingBias.Controls.Add(this.radioSetPVBiasZero);
            this.grpSettingBias.Location = new System.Drawing.Point(6, 18);
            this.grpSettingBias.Margin = new System.Windows.Forms.Padding(0);
            this.grpSettingBias.Name = "grpSettingBias";
            this.grpSettingBias.Size = new System.Drawing.Size(225, 104);
            this.grpSettingBias.TabIndex = 6;
            this.grpSettingBias.TabStop = false;
            this.grpSettingBias.Text = "Setting";
            // 
            // radioResetPVBias
            // 
            this.radioResetPVBias.AutoSize = true;
            this.radioResetPVBias.Location = new System.Drawing.Point(6, 72);
            this.radioResetPVBias.Margin = new System.Windows.Forms.Padding(0);
            this.radioResetPVBias.Name = "radioResetPVBias";
            this.radioResetPVBias.Size = new System.Drawing.Size(169, 17);
            this.radioResetPVBias.TabIndex = 7;
            this.radioResetPVBias.TabStop = true;
            this.radioResetPVBias.Text = "PARAM_PV_RESET_PVBIAS";
            this.radioResetPVBias.UseVisualStyleBackColor = true;
            this.radioResetPVBias.MouseEnter += new System.EventHandler(this.radioResetPVBias_MouseEnter);
            this.radioResetPVBias.CheckedChanged += new System.EventHandler(this.radioSetPVBias_CheckedChanged);
            // 
            // radioSetPVBias
            // 
            this.radioSetPVBias.AutoSize = true;
            this.radioSetPVBias.Checked = true;
            this.radioSetPVBias.Location = new System.Drawing.Point(6, 18);
            this.radioSetPVBias.Margin = new System.Windows.Forms.Padding(0);
            this.radioSetPVBias.Name = "radioSetPVBias";
            this.radioSetPVBias.Size = new System.Drawing.Size(154, 17);
            this.radioSetPVBias.TabIndex = 8;
            this.radioSetPVBias.TabStop = true;
            this.radioSetPVBias.Text = "PARAM_PV_SET_PVBIAS";
            this.radioSetPVBias.UseVisualStyleBackColor = true;
            this.radioSetPVBias.MouseEnter += new System.EventHandler(this.radioSetPVBias_MouseEnter);
            this.radioSetPVBias.CheckedChanged += new System.EventHandler(this.radioSetPVBias_CheckedChanged);
            // 
            // radioSetPVBiasZero
            // 
            this.radioSetPVBiasZero.AutoSize = true;
            this.radioSetPVBiasZero.Location = new System.Drawing.Point(6, 45);
            this.radioSetPVBiasZero.Margin = new System.Windows.Forms.Padding(0);
            this.radioSetPVBiasZero.Name = "radioSetPVBiasZero";
            this.radioSetPVBiasZero.Size = new System.Drawing.Size(190, 17);
            this.radioSetPVBiasZero.TabIndex = 6;
            this.radioSetPVBiasZero.TabStop = true;
            this.radioSetPVBiasZero.Text = "PARAM_PV_SET_PVBIAS_ZERO";
            this.radioSetPVBiasZero.UseVisualStyleBackColor = true;
            this.radioSetPVBiasZero.MouseEnter += new System.EventHandler(this.radioSetPVBiasZero_MouseEnter);
            this.radioSetPVBiasZero.CheckedChanged += new System.EventHandler(this.radioSetPVBias_CheckedChanged);
            // 
            // grpPercentReRanging
            // 
            this.grpPercentReRanging.Controls.Add(this.btnExecute_2);
            this.grpPercentReRanging.Controls.Add(this.grpValuePercent);
            this.grpPercentReRanging.Controls.Add(this.grpSettingPercent);
            this.grpPercentReRanging.Location = new System.Drawing.Point(0, 414);
            this.grpPercentReRanging.Margin = new System.Windows.Forms.Padding(0);
            this.grpPercentReRanging.Name = "grpPercentReRanging";
            this.grpPercentReRanging.Padding = new System.Windows.Forms.Padding(0);
            this.grpPercentReRanging.Size = new System.Drawing.Size(583, 105);
            this.grpPercentReRanging.TabIndex = 3;
            this.grpPercentReRanging.TabStop = false;
            this.grpPercentReRanging.Text = "PARAM_PV_PRCNT_RERNGNG_GRP";
            // 
            // btnExecute_2
            // 
            this.btnExecute_2.Location = new System.Drawing.Point(481, 77);
            this.btnExecute_2.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute_2.Name = "btnExecute_2";
            this.btnExecute_2.Size = new System.Drawing.Size(85, 23);
            this.btnExecute_2.TabIndex = 7;
            this.btnExecute_2.Text = "PARAM_PV_EXECUTE";
            this.btnExecute_2.UseVisualStyleBackColor = true;
            this.btnExecute_2.Click += new System.EventHandler(this.btnExecute_2_Click);
            this.btnExecute_2.MouseEnter += new System.EventHandler(this.btnExecute_2_MouseEnter);
            // 
            // grpValuePercent
            // 
            this.grpValuePercent.Controls.Add(this.txtDesiredValue);
            this.grpValuePercent.Location = new System.Drawing.Point(236, 18);
            this.grpValuePercent.Margin = new System.Windows.Forms.Padding(0);
            this.grpValuePercent.Name = "grpValuePercent";
            this.grpValuePercent.Size = new System.Drawing.Size(340, 51);
            this.grpValuePercent.TabIndex = 6;
            this.grpValuePercent.TabStop = false;
            this.grpValuePercent.Text = "Value";
            // 
            // txtDesiredValue
            // 
            this.txtDesiredValue.AcceptsReturn = false;
            this.txtDesiredValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDesiredValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDesiredValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDesiredValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtDesiredValue.AutoSize = true;
            this.txtDesiredValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtDesiredValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDesiredValue.CaptionLabel = "PARAM_PV_DESIRDVAL";
            this.txtDesiredValue.CaptionUnit = null;
            this.txtDesiredValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDesiredValue.CycleTimeText = 0;
            this.txtDesiredValue.CycleTimeUnit = 0;
            this.txtDesiredValue.HideSelection = true;
            this.txtDesiredValue.LabelTextId = "PARAM_PV_DESIRDVAL";
            this.txtDesiredValue.LeftLabel = 0;
            this.txtDesiredValue.LeftText = 140;
            this.txtDesiredValue.LeftUnit = 241;
            this.txtDesiredValue.Lines = new string[0];
            this.txtDesiredValue.Location = new System.Drawing.Point(6, 18);
            this.txtDesiredValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtDesiredValue.MaxLength = 32767;
            this.txtDesiredValue.MaxLimt = "";
            this.txtDesiredValue.MinLimt = "";
            this.txtDesiredValue.Multiline = false;
            this.txtDesiredValue.Name = "txtDesiredValue";
            this.txtDesiredValue.ObjectNameDispVal = "OUTPUT_PERCENT";
            this.txtDesiredValue.ObjectNameText = "OUTPUT_PERCENT";
            this.txtDesiredValue.ObjectNameUnit = "%";
            this.txtDesiredValue.PasswordChar = '\0';
            this.txtDesiredValue.ReadOnly = false;
            this.txtDesiredValue.RegisterStatusText = false;
            this.txtDesiredValue.RegisterStatusUnit = false;
            this.txtDesiredValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDesiredValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtDesiredValue.SetPrecision = 4;
            this.txtDesiredValue.ShowIcon = true;
            this.txtDesiredValue.Size = new System.Drawing.Size(272, 20);
            this.txtDesiredValue.SuppressResize = true;
            this.txtDesiredValue.TabIndex = 2;
            this.txtDesiredValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesiredValue.TextWidth = 95;
            this.txtDesiredValue.ToolTipIcon = null;
            this.txtDesiredValue.ToolTipText = "PARAM_PV_DESVAL";
            this.txtDesiredValue.UnitTextId = "";
            this.txtDesiredValue.UseSystemPasswordChar = false;
            this.txtDesiredValue.VisibleLabel = true;
            this.txtDesiredValue.VisibleUnit = true;
            this.txtDesiredValue.WidthLabel = 110;
            this.txtDesiredValue.WidthUnit = 30;
            this.txtDesiredValue.WordWrap = true;
            // 
            // grpSettingPercent
            // 
            this.grpSettingPercent.Controls.Add(this.radioSetOutput_Percent_Low);
            this.grpSettingPercent.Controls.Add(this.radioSetOutput_percent_High);
            this.grpSettingPercent.Location = new System.Drawing.Point(6, 18);
            this.grpSettingPercent.Margin = new System.Windows.Forms.Padding(0);
            this.grpSettingPercent.Name = "grpSettingPercent";
            this.grpSettingPercent.Size = new System.Drawing.Size(225, 81);
            this.grpSettingPercent.TabIndex = 5;
            this.grpSettingPercent.TabStop = false;
            this.grpSettingPercent.Text = "Setting";
            // 
            // radioSetOutput_Percent_Low
            // 
            this.radioSetOutput_Percent_Low.AutoSize = true;
            this.radioSetOutput_Percent_Low.Checked = true;
            this.radioSetOutput_Percent_Low.Location = new System.Drawing.Point(6, 18);
            this.radioSetOutput_Percent_Low.Margin = new System.Windows.Forms.Padding(0);
            this.radioSetOutput_Percent_Low.Name = "radioSetOutput_Percent_Low";
            this.radioSetOutput_Percent_Low.Size = new System.Drawing.Size(193, 17);
            this.radioSetOutput_Percent_Low.TabIndex = 1;
            this.radioSetOutput_Percent_Low.TabStop = true;
            this.radioSetOutput_Percent_Low.Text = "PARAM_PV_SETOPPRCNT_LOW";
            this.radioSetOutput_Percent_Low.UseVisualStyleBackColor = true;
            this.radioSetOutput_Percent_Low.MouseEnter += new System.EventHandler(this.radioSetOutput_Percent_Low_MouseEnter);
            // 
            // radioSetOutput_percent_High
            // 
            this.radioSetOutput_percent_High.AutoSize = true;
            this.radioSetOutput_percent_High.Location = new System.Drawing.Point(6, 45);
            this.radioSetOutput_percent_High.Name = "radioSetOutput_percent_High";
            this.radioSetOutput_percent_High.Size = new System.Drawing.Size(179, 17);
            this.radioSetOutput_percent_High.TabIndex = 2;
            this.radioSetOutput_percent_High.TabStop = true;
            this.radioSetOutput_percent_High.Text = "PARAM_PV_SETOPPRCNT_HI";
            this.radioSetOutput_percent_High.UseVisualStyleBackColor = true;
            this.radioSetOutput_percent_High.MouseEnter += new System.EventHandler(this.radioSetOutput_percent_High_MouseEnter);
            // 
            // ProcessVariable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.grpPercentReRanging);
            this.Controls.Add(this.grpPVBias);
            this.Controls.Add(this.grpScaling);
            this.Controls.Add(this.grpMeasuredValues);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProcessVariable";
            this.Size = new System.Drawing.Size(600, 534);
            this.grpMeasuredValues.ResumeLayout(false);
            this.grpMeasuredValues.PerformLayout();
            this.grpScaling.ResumeLayout(false);
            this.grpScaling.PerformLayout();
            this.grpValueScaling.ResumeLayout(false);
            this.grpValueScaling.PerformLayout();
            this.grpSettingScaling.ResumeLayout(false);
            this.grpSettingScaling.PerformLayout();
            this.grpPVBias.ResumeLayout(false);
            this.grpValueBias.ResumeLayout(false);
            this.grpValueBias.PerformLayout();
            this.grpSettingBias.ResumeLayout(false);
            this.grpSettingBias.PerformLayout();
            this.grpPercentReRanging.ResumeLayout(false);
            this.grpValuePercent.ResumeLayout(false);
            this.grpValuePercent.PerformLayout();
            this.grpSettingPercent.ResumeLayout(false);
            this.grpSettingPercent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMeasuredValues;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtPV;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtOutput;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtOutput_mA;
        private System.Windows.Forms.GroupBox grpScaling;
        private System.Windows.Forms.RadioButton radioValueInput;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit1;
        private System.Windows.Forms.RadioButton radioProcessPressureTransfer;
        private System.Windows.Forms.Button btnSetUpperRangeValue;
        private System.Windows.Forms.Button btnSetLowerRangeValue;
        private System.Windows.Forms.GroupBox grpPVBias;
        private System.Windows.Forms.GroupBox grpPercentReRanging;
        private System.Windows.Forms.RadioButton radioSetOutput_percent_High;
        private System.Windows.Forms.RadioButton radioSetOutput_Percent_Low;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtDesiredValue;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpSettingPercent;
        private System.Windows.Forms.GroupBox grpValuePercent;
        private System.Windows.Forms.GroupBox grpSettingBias;
        private System.Windows.Forms.RadioButton radioResetPVBias;
        private System.Windows.Forms.RadioButton radioSetPVBias;
        private System.Windows.Forms.RadioButton radioSetPVBiasZero;
        private System.Windows.Forms.GroupBox grpValueBias;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtBiasValue;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtNewPV;
        private System.Windows.Forms.GroupBox grpSettingScaling;
        private System.Windows.Forms.GroupBox grpValueScaling;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtUpperRangeValue;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowerRangeValue;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboUnit;
        private System.Windows.Forms.Button btnExecute_1;
        private System.Windows.Forms.Button btnExecute_2;
    }
}
