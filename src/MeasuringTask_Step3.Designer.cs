namespace HART264
{
    partial class MeasuringTask_Step3
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasuringTask_Step3));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpOutputIndicator = new System.Windows.Forms.GroupBox();
            this.txtUpperLimit = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtLowerLimit = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.cboUnit = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.grpProcess = new System.Windows.Forms.GroupBox();
            this.dtgLTUGasDensity = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTUHeight = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTUUpperLevel = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTULowerLevel = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLTUDensity = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txt26MeasHeight = new DRAVEVIO.DTM500.Library.Txt26Series();
            this.grpUnits = new System.Windows.Forms.GroupBox();
            this.cboHigh = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.cboDensity = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.grpTransmitterValues = new System.Windows.Forms.GroupBox();
            this.txt26UpperValue = new DRAVEVIO.DTM500.Library.Txt26Series();
            this.txt26Span = new DRAVEVIO.DTM500.Library.Txt26Series();
            this.txt26LowerValue = new DRAVEVIO.DTM500.Library.Txt26Series();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpOutputIndicator.SuspendLayout();
            this.grpProcess.SuspendLayout();
            this.grpUnits.SuspendLayout();
            this.grpTransmitterValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(239, 45);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(150, 18);
            this.dtgCtrlItemHandler1.TabIndex = 13;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(746, 444);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblWindowName);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(746, 25);
            this.panel4.TabIndex = 1;
            // 
            // lblWindowName
            // 
            this.lblWindowName.AutoSize = true;
            this.lblWindowName.Caption = "Easy Setup - Level With Differential Pressure Transmitter";
            this.lblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowName.LabelTextID = "";
            this.lblWindowName.Location = new System.Drawing.Point(4, 4);
            this.lblWindowName.Name = "lblWindowName";
            this.lblWindowName.ObjectNameLabel = "";
            this.lblWindowName.SetPrecision = 0;
            this.lblWindowName.Size = new System.Drawing.Size(330, 13);
            this.lblWindowName.TabIndex = 1;
            this.lblWindowName.Text = "Easy Setup - Level With Differential Pressure Transmitter";
            this.lblWindowName.ToolTipTextID = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.grpOutputIndicator);
            this.panel5.Controls.Add(this.grpProcess);
            this.panel5.Controls.Add(this.grpUnits);
            this.panel5.Controls.Add(this.grpTransmitterValues);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 29);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(746, 415);
            this.panel5.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(18, 102);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 250);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // grpOutputIndicator
            // 
            this.grpOutputIndicator.BackColor = System.Drawing.Color.Transparent;
            this.grpOutputIndicator.Controls.Add(this.txtUpperLimit);
            this.grpOutputIndicator.Controls.Add(this.txtLowerLimit);
            this.grpOutputIndicator.Controls.Add(this.cboUnit);
            this.grpOutputIndicator.Location = new System.Drawing.Point(273, 293);
            this.grpOutputIndicator.Margin = new System.Windows.Forms.Padding(0);
            this.grpOutputIndicator.Name = "grpOutputIndicator";
            this.grpOutputIndicator.Padding = new System.Windows.Forms.Padding(0);
            this.grpOutputIndicator.Size = new System.Drawing.Size(454, 100);
            this.grpOutputIndicator.TabIndex = 13;
            this.grpOutputIndicator.TabStop = false;
            this.grpOutputIndicator.Text = "EASYSETUP_OUTPUTINDICATOR";
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.AcceptsReturn = false;
            this.txtUpperLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUpperLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUpperLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtUpperLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtUpperLimit.AutoSize = true;
            this.txtUpperLimit.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtUpperLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUpperLimit.CaptionLabel = "EASYSETUP_UPPERLIMIT";
            this.txtUpperLimit.CaptionUnit = "";
            this.txtUpperLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUpperLimit.CycleTimeText = ((short)(0));
            this.txtUpperLimit.CycleTimeUnit = ((short)(0));
            this.txtUpperLimit.HideSelection = true;
            this.txtUpperLimit.LabelTextId = "EASYSETUP_UPPERLIMIT";
            this.txtUpperLimit.LeftLabel = 0;
            this.txtUpperLimit.LeftText = 170;
            this.txtUpperLimit.LeftUnit = 311;
            this.txtUpperLimit.Lines = new string[0];
            this.txtUpperLimit.Location = new System.Drawing.Point(6, 72);
            this.txtUpperLimit.Margin = new System.Windows.Forms.Padding(0);
            this.txtUpperLimit.MaxLength = 32767;
            this.txtUpperLimit.MaxLimt = "";
            this.txtUpperLimit.MinLimt = "";
            this.txtUpperLimit.Multiline = false;
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.ObjectNameDispVal = "";
            this.txtUpperLimit.ObjectNameText = "LCDHighRange";
            this.txtUpperLimit.ObjectNameUnit = "LCDEngineeringUnit";
            this.txtUpperLimit.PasswordChar = '\0';
            this.txtUpperLimit.ReadOnly = false;
            this.txtUpperLimit.RegisterStatusText = false;
            this.txtUpperLimit.RegisterStatusUnit = false;
            this.txtUpperLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtUpperLimit.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txtUpperLimit.SetPrecision = 4;
            this.txtUpperLimit.ShowIcon = true;
            this.txtUpperLimit.Size = new System.Drawing.Size(433, 20);
            this.txtUpperLimit.SuppressResize = true;
            this.txtUpperLimit.TabIndex = 2;
            this.txtUpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperLimit.TextWidth = 135;
            this.txtUpperLimit.ToolTipIcon = null;
            this.txtUpperLimit.ToolTipText = "EASYSETUP_UNIT_TLP";
            this.txtUpperLimit.UnitTextId = "";
            this.txtUpperLimit.UseSystemPasswordChar = false;
            this.txtUpperLimit.VisibleLabel = true;
            this.txtUpperLimit.VisibleUnit = true;
            this.txtUpperLimit.WidthLabel = 140;
            this.txtUpperLimit.WidthUnit = 120;
            this.txtUpperLimit.WordWrap = true;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.AcceptsReturn = false;
            this.txtLowerLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowerLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowerLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLowerLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLowerLimit.AutoSize = true;
            this.txtLowerLimit.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtLowerLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLowerLimit.CaptionLabel = "EASYSETUP_LOWERLIMIT";
            this.txtLowerLimit.CaptionUnit = "";
            this.txtLowerLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowerLimit.CycleTimeText = ((short)(0));
            this.txtLowerLimit.CycleTimeUnit = ((short)(0));
            this.txtLowerLimit.HideSelection = true;
            this.txtLowerLimit.LabelTextId = "EASYSETUP_LOWERLIMIT";
            this.txtLowerLimit.LeftLabel = 0;
            this.txtLowerLimit.LeftText = 170;
            this.txtLowerLimit.LeftUnit = 311;
            this.txtLowerLimit.Lines = new string[0];
            this.txtLowerLimit.Location = new System.Drawing.Point(6, 45);
            this.txtLowerLimit.Margin = new System.Windows.Forms.Padding(0);
            this.txtLowerLimit.MaxLength = 32767;
            this.txtLowerLimit.MaxLimt = "";
            this.txtLowerLimit.MinLimt = "";
            this.txtLowerLimit.Multiline = false;
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.ObjectNameDispVal = "";
            this.txtLowerLimit.ObjectNameText = "LCDLowRange";
            this.txtLowerLimit.ObjectNameUnit = "LCDEngineeringUnit";
            this.txtLowerLimit.PasswordChar = '\0';
            this.txtLowerLimit.ReadOnly = false;
            this.txtLowerLimit.RegisterStatusText = false;
            this.txtLowerLimit.RegisterStatusUnit = false;
            this.txtLowerLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowerLimit.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txtLowerLimit.SetPrecision = 4;
            this.txtLowerLimit.ShowIcon = true;
            this.txtLowerLimit.Size = new System.Drawing.Size(433, 20);
            this.txtLowerLimit.SuppressResize = true;
            this.txtLowerLimit.TabIndex = 2;
            this.txtLowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerLimit.TextWidth = 135;
            this.txtLowerLimit.ToolTipIcon = null;
            this.txtLowerLimit.ToolTipText = "EASYSETUP_UNIT_TLP";
            this.txtLowerLimit.UnitTextId = "";
            this.txtLowerLimit.UseSystemPasswordChar = false;
            this.txtLowerLimit.VisibleLabel = true;
            this.txtLowerLimit.VisibleUnit = true;
            this.txtLowerLimit.WidthLabel = 140;
            this.txtLowerLimit.WidthUnit = 120;
            this.txtLowerLimit.WordWrap = true;
            // 
            // cboUnit
            // 
            this.cboUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnit.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboUnit.CaptionLabel = "EASYSETUP_UNIT";
            this.cboUnit.CaptionUnit = "";
            this.cboUnit.ComboWidth = 234;
            this.cboUnit.CycleTimeCombo = 0;
            this.cboUnit.DataSource = null;
            this.cboUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboUnit.DropDownHeight = 106;
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.DropDownWidth = 135;
            this.cboUnit.Editable = true;
            this.cboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboUnit.FormatInfo = null;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.IntegralHeight = true;
            this.cboUnit.ItemHeight = 13;
            this.cboUnit.LabelTextId = "EASYSETUP_UNIT";
            this.cboUnit.LeftCombo = 170;
            this.cboUnit.LeftLabel = 0;
            this.cboUnit.LeftUnit = 410;
            this.cboUnit.Location = new System.Drawing.Point(6, 18);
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
            this.cboUnit.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Invalid;
            this.cboUnit.ShowIcon = true;
            this.cboUnit.Size = new System.Drawing.Size(431, 21);
            this.cboUnit.Sorted = false;
            this.cboUnit.SuppressResize = true;
            this.cboUnit.TabIndex = 2;
            this.cboUnit.ToolTipIcon = null;
            this.cboUnit.ToolTipText = "EASYSETUP_UNIT_TLP";
            this.cboUnit.UnitTextId = "";
            this.cboUnit.VisibleLabel = true;
            this.cboUnit.VisibleUnit = true;
            this.cboUnit.WidthLabel = 140;
            this.cboUnit.WidthUnit = 20;
            // 
            // grpProcess
            // 
            this.grpProcess.BackColor = System.Drawing.Color.Transparent;
            this.grpProcess.Controls.Add(this.dtgLTUGasDensity);
            this.grpProcess.Controls.Add(this.dtgLTUHeight);
            this.grpProcess.Controls.Add(this.dtgLTUUpperLevel);
            this.grpProcess.Controls.Add(this.dtgLTULowerLevel);
            this.grpProcess.Controls.Add(this.dtgLTUDensity);
            this.grpProcess.Controls.Add(this.txt26MeasHeight);
            this.grpProcess.Location = new System.Drawing.Point(273, 11);
            this.grpProcess.Margin = new System.Windows.Forms.Padding(0);
            this.grpProcess.Name = "grpProcess";
            this.grpProcess.Padding = new System.Windows.Forms.Padding(0);
            this.grpProcess.Size = new System.Drawing.Size(454, 175);
            this.grpProcess.TabIndex = 14;
            this.grpProcess.TabStop = false;
            this.grpProcess.Text = "EASYSETUP_PROCESS";
            // 
            // dtgLTUGasDensity
            // 
            this.dtgLTUGasDensity.AcceptsReturn = false;
            this.dtgLTUGasDensity.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUGasDensity.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUGasDensity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUGasDensity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUGasDensity.AutoSize = true;
            this.dtgLTUGasDensity.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUGasDensity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUGasDensity.CaptionLabel = "EASYSETUP_GASDENSITY";
            this.dtgLTUGasDensity.CaptionUnit = "";
            this.dtgLTUGasDensity.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUGasDensity.CycleTimeText = ((short)(0));
            this.dtgLTUGasDensity.CycleTimeUnit = ((short)(0));
            this.dtgLTUGasDensity.HideSelection = true;
            this.dtgLTUGasDensity.LabelTextId = "EASYSETUP_GASDENSITY";
            this.dtgLTUGasDensity.LeftLabel = 0;
            this.dtgLTUGasDensity.LeftText = 170;
            this.dtgLTUGasDensity.LeftUnit = 311;
            this.dtgLTUGasDensity.Lines = new string[0];
            this.dtgLTUGasDensity.Location = new System.Drawing.Point(6, 45);
            this.dtgLTUGasDensity.Margin = new System.Windows.Forms.Padding(0);
            this.dtgLTUGasDensity.MaxLength = 32767;
            this.dtgLTUGasDensity.MaxLimt = "";
            this.dtgLTUGasDensity.MinLimt = "";
            this.dtgLTUGasDensity.Multiline = false;
            this.dtgLTUGasDensity.Name = "dtgLTUGasDensity";
            this.dtgLTUGasDensity.ObjectNameDispVal = "";
            this.dtgLTUGasDensity.ObjectNameText = "GasDensity";
            this.dtgLTUGasDensity.ObjectNameUnit = "DensityUnit";
            this.dtgLTUGasDensity.PasswordChar = '\0';
            this.dtgLTUGasDensity.ReadOnly = false;
            this.dtgLTUGasDensity.RegisterStatusText = false;
            this.dtgLTUGasDensity.RegisterStatusUnit = false;
            this.dtgLTUGasDensity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUGasDensity.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.dtgLTUGasDensity.SetPrecision = 4;
            this.dtgLTUGasDensity.ShowIcon = false;
            this.dtgLTUGasDensity.Size = new System.Drawing.Size(403, 20);
            this.dtgLTUGasDensity.SuppressResize = true;
            this.dtgLTUGasDensity.TabIndex = 2;
            this.dtgLTUGasDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUGasDensity.TextWidth = 135;
            this.dtgLTUGasDensity.ToolTipIcon = null;
            this.dtgLTUGasDensity.ToolTipText = "EASYSETUP_GAS_TLP";
            this.dtgLTUGasDensity.UnitTextId = "";
            this.dtgLTUGasDensity.UseSystemPasswordChar = false;
            this.dtgLTUGasDensity.VisibleLabel = true;
            this.dtgLTUGasDensity.VisibleUnit = true;
            this.dtgLTUGasDensity.WidthLabel = 140;
            this.dtgLTUGasDensity.WidthUnit = 90;
            this.dtgLTUGasDensity.WordWrap = true;
            // 
            // dtgLTUHeight
            // 
            this.dtgLTUHeight.AcceptsReturn = false;
            this.dtgLTUHeight.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUHeight.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUHeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUHeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUHeight.AutoSize = true;
            this.dtgLTUHeight.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUHeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUHeight.CaptionLabel = "EASYSETUP_HEIGHT";
            this.dtgLTUHeight.CaptionUnit = "";
            this.dtgLTUHeight.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUHeight.CycleTimeText = ((short)(0));
            this.dtgLTUHeight.CycleTimeUnit = ((short)(0));
            this.dtgLTUHeight.HideSelection = true;
            this.dtgLTUHeight.LabelTextId = "EASYSETUP_HEIGHT";
            this.dtgLTUHeight.LeftLabel = 0;
            this.dtgLTUHeight.LeftText = 170;
            this.dtgLTUHeight.LeftUnit = 311;
            this.dtgLTUHeight.Lines = new string[0];
            this.dtgLTUHeight.Location = new System.Drawing.Point(6, 126);
            this.dtgLTUHeight.Margin = new System.Windows.Forms.Padding(0);
            this.dtgLTUHeight.MaxLength = 32767;
            this.dtgLTUHeight.MaxLimt = "";
            this.dtgLTUHeight.MinLimt = "";
            this.dtgLTUHeight.Multiline = false;
            this.dtgLTUHeight.Name = "dtgLTUHeight";
            this.dtgLTUHeight.ObjectNameDispVal = "";
            this.dtgLTUHeight.ObjectNameText = "Height";
            this.dtgLTUHeight.ObjectNameUnit = "HightUnit";
            this.dtgLTUHeight.PasswordChar = '\0';
            this.dtgLTUHeight.ReadOnly = false;
            this.dtgLTUHeight.RegisterStatusText = false;
            this.dtgLTUHeight.RegisterStatusUnit = false;
            this.dtgLTUHeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUHeight.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.dtgLTUHeight.SetPrecision = 4;
            this.dtgLTUHeight.ShowIcon = false;
            this.dtgLTUHeight.Size = new System.Drawing.Size(403, 20);
            this.dtgLTUHeight.SuppressResize = true;
            this.dtgLTUHeight.TabIndex = 2;
            this.dtgLTUHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUHeight.TextWidth = 135;
            this.dtgLTUHeight.ToolTipIcon = null;
            this.dtgLTUHeight.ToolTipText = "EASYSETUP_HEIGHT_A_TLP";
            this.dtgLTUHeight.UnitTextId = "";
            this.dtgLTUHeight.UseSystemPasswordChar = false;
            this.dtgLTUHeight.VisibleLabel = true;
            this.dtgLTUHeight.VisibleUnit = true;
            this.dtgLTUHeight.WidthLabel = 140;
            this.dtgLTUHeight.WidthUnit = 90;
            this.dtgLTUHeight.WordWrap = true;
            // 
            // dtgLTUUpperLevel
            // 
            this.dtgLTUUpperLevel.AcceptsReturn = false;
            this.dtgLTUUpperLevel.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUUpperLevel.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUUpperLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUUpperLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUUpperLevel.AutoSize = true;
            this.dtgLTUUpperLevel.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUUpperLevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUUpperLevel.CaptionLabel = "EASYSETUP_UPPERLEVEL";
            this.dtgLTUUpperLevel.CaptionUnit = "";
            this.dtgLTUUpperLevel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUUpperLevel.CycleTimeText = ((short)(0));
            this.dtgLTUUpperLevel.CycleTimeUnit = ((short)(0));
            this.dtgLTUUpperLevel.HideSelection = true;
            this.dtgLTUUpperLevel.LabelTextId = "EASYSETUP_UPPERLEVEL";
            this.dtgLTUUpperLevel.LeftLabel = 0;
            this.dtgLTUUpperLevel.LeftText = 170;
            this.dtgLTUUpperLevel.LeftUnit = 311;
            this.dtgLTUUpperLevel.Lines = new string[0];
            this.dtgLTUUpperLevel.Location = new System.Drawing.Point(6, 99);
            this.dtgLTUUpperLevel.Margin = new System.Windows.Forms.Padding(0);
            this.dtgLTUUpperLevel.MaxLength = 32767;
            this.dtgLTUUpperLevel.MaxLimt = "";
            this.dtgLTUUpperLevel.MinLimt = "";
            this.dtgLTUUpperLevel.Multiline = false;
            this.dtgLTUUpperLevel.Name = "dtgLTUUpperLevel";
            this.dtgLTUUpperLevel.ObjectNameDispVal = "";
            this.dtgLTUUpperLevel.ObjectNameText = "UpperLevel";
            this.dtgLTUUpperLevel.ObjectNameUnit = "HightUnit";
            this.dtgLTUUpperLevel.PasswordChar = '\0';
            this.dtgLTUUpperLevel.ReadOnly = false;
            this.dtgLTUUpperLevel.RegisterStatusText = false;
            this.dtgLTUUpperLevel.RegisterStatusUnit = false;
            this.dtgLTUUpperLevel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUUpperLevel.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.dtgLTUUpperLevel.SetPrecision = 4;
            this.dtgLTUUpperLevel.ShowIcon = false;
            this.dtgLTUUpperLevel.Size = new System.Drawing.Size(403, 20);
            this.dtgLTUUpperLevel.SuppressResize = true;
            this.dtgLTUUpperLevel.TabIndex = 2;
            this.dtgLTUUpperLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUUpperLevel.TextWidth = 135;
            this.dtgLTUUpperLevel.ToolTipIcon = null;
            this.dtgLTUUpperLevel.ToolTipText = "EASYSETUP_UPR_LVL_TLP";
            this.dtgLTUUpperLevel.UnitTextId = "";
            this.dtgLTUUpperLevel.UseSystemPasswordChar = false;
            this.dtgLTUUpperLevel.VisibleLabel = true;
            this.dtgLTUUpperLevel.VisibleUnit = true;
            this.dtgLTUUpperLevel.WidthLabel = 140;
            this.dtgLTUUpperLevel.WidthUnit = 90;
            this.dtgLTUUpperLevel.WordWrap = true;
            // 
            // dtgLTULowerLevel
            // 
            this.dtgLTULowerLevel.AcceptsReturn = false;
            this.dtgLTULowerLevel.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowerLevel.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTULowerLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTULowerLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTULowerLevel.AutoSize = true;
            this.dtgLTULowerLevel.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTULowerLevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTULowerLevel.CaptionLabel = "EASYSETUP_LOWERLEVEL";
            this.dtgLTULowerLevel.CaptionUnit = "";
            this.dtgLTULowerLevel.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTULowerLevel.CycleTimeText = ((short)(0));
            this.dtgLTULowerLevel.CycleTimeUnit = ((short)(0));
            this.dtgLTULowerLevel.HideSelection = true;
            this.dtgLTULowerLevel.LabelTextId = "EASYSETUP_LOWERLEVEL";
            this.dtgLTULowerLevel.LeftLabel = 0;
            this.dtgLTULowerLevel.LeftText = 170;
            this.dtgLTULowerLevel.LeftUnit = 311;
            this.dtgLTULowerLevel.Lines = new string[0];
            this.dtgLTULowerLevel.Location = new System.Drawing.Point(6, 72);
            this.dtgLTULowerLevel.Margin = new System.Windows.Forms.Padding(0);
            this.dtgLTULowerLevel.MaxLength = 32767;
            this.dtgLTULowerLevel.MaxLimt = "";
            this.dtgLTULowerLevel.MinLimt = "";
            this.dtgLTULowerLevel.Multiline = false;
            this.dtgLTULowerLevel.Name = "dtgLTULowerLevel";
            this.dtgLTULowerLevel.ObjectNameDispVal = "";
            this.dtgLTULowerLevel.ObjectNameText = "LowerLevel";
            this.dtgLTULowerLevel.ObjectNameUnit = "HightUnit";
            this.dtgLTULowerLevel.PasswordChar = '\0';
            this.dtgLTULowerLevel.ReadOnly = false;
            this.dtgLTULowerLevel.RegisterStatusText = false;
            this.dtgLTULowerLevel.RegisterStatusUnit = false;
            this.dtgLTULowerLevel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTULowerLevel.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.dtgLTULowerLevel.SetPrecision = 4;
            this.dtgLTULowerLevel.ShowIcon = false;
            this.dtgLTULowerLevel.Size = new System.Drawing.Size(403, 20);
            this.dtgLTULowerLevel.SuppressResize = true;
            this.dtgLTULowerLevel.TabIndex = 2;
            this.dtgLTULowerLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTULowerLevel.TextWidth = 135;
            this.dtgLTULowerLevel.ToolTipIcon = null;
            this.dtgLTULowerLevel.ToolTipText = "EASYSETUP_LWR_LVL_TLP";
            this.dtgLTULowerLevel.UnitTextId = "";
            this.dtgLTULowerLevel.UseSystemPasswordChar = false;
            this.dtgLTULowerLevel.VisibleLabel = true;
            this.dtgLTULowerLevel.VisibleUnit = true;
            this.dtgLTULowerLevel.WidthLabel = 140;
            this.dtgLTULowerLevel.WidthUnit = 90;
            this.dtgLTULowerLevel.WordWrap = true;
            // 
            // dtgLTUDensity
            // 
            this.dtgLTUDensity.AcceptsReturn = false;
            this.dtgLTUDensity.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUDensity.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLTUDensity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLTUDensity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLTUDensity.AutoSize = true;
            this.dtgLTUDensity.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLTUDensity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLTUDensity.CaptionLabel = "EASYSETUP_DENSITY";
            this.dtgLTUDensity.CaptionUnit = "";
            this.dtgLTUDensity.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLTUDensity.CycleTimeText = ((short)(0));
            this.dtgLTUDensity.CycleTimeUnit = ((short)(0));
            this.dtgLTUDensity.HideSelection = true;
            this.dtgLTUDensity.LabelTextId = "EASYSETUP_DENSITY";
            this.dtgLTUDensity.LeftLabel = 0;
            this.dtgLTUDensity.LeftText = 170;
            this.dtgLTUDensity.LeftUnit = 311;
            this.dtgLTUDensity.Lines = new string[0];
            this.dtgLTUDensity.Location = new System.Drawing.Point(6, 18);
            this.dtgLTUDensity.Margin = new System.Windows.Forms.Padding(0);
            this.dtgLTUDensity.MaxLength = 32767;
            this.dtgLTUDensity.MaxLimt = "";
            this.dtgLTUDensity.MinLimt = "";
            this.dtgLTUDensity.Multiline = false;
            this.dtgLTUDensity.Name = "dtgLTUDensity";
            this.dtgLTUDensity.ObjectNameDispVal = "";
            this.dtgLTUDensity.ObjectNameText = "Density";
            this.dtgLTUDensity.ObjectNameUnit = "DensityUnit";
            this.dtgLTUDensity.PasswordChar = '\0';
            this.dtgLTUDensity.ReadOnly = false;
            this.dtgLTUDensity.RegisterStatusText = false;
            this.dtgLTUDensity.RegisterStatusUnit = false;
            this.dtgLTUDensity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLTUDensity.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.dtgLTUDensity.SetPrecision = 4;
            this.dtgLTUDensity.ShowIcon = false;
            this.dtgLTUDensity.Size = new System.Drawing.Size(403, 20);
            this.dtgLTUDensity.SuppressResize = true;
            this.dtgLTUDensity.TabIndex = 2;
            this.dtgLTUDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLTUDensity.TextWidth = 135;
            this.dtgLTUDensity.ToolTipIcon = null;
            this.dtgLTUDensity.ToolTipText = "EASYSETUP_DENSITY_MED_TLP";
            this.dtgLTUDensity.UnitTextId = "";
            this.dtgLTUDensity.UseSystemPasswordChar = false;
            this.dtgLTUDensity.VisibleLabel = true;
            this.dtgLTUDensity.VisibleUnit = true;
            this.dtgLTUDensity.WidthLabel = 140;
            this.dtgLTUDensity.WidthUnit = 90;
            this.dtgLTUDensity.WordWrap = true;
            // 
            // txt26MeasHeight
            // 
            this.txt26MeasHeight.AcceptsReturn = false;
            this.txt26MeasHeight.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26MeasHeight.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26MeasHeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt26MeasHeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txt26MeasHeight.AutoSize = true;
            this.txt26MeasHeight.BackColorControl = System.Drawing.SystemColors.Window;
            this.txt26MeasHeight.BoolPrecision = true;
            this.txt26MeasHeight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt26MeasHeight.CaptionLabel = "EASYSETUP_MEASURING_SPAN";
            this.txt26MeasHeight.CaptionUnit = null;
            this.txt26MeasHeight.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt26MeasHeight.HideSelection = true;
            this.txt26MeasHeight.IconVisible = false;
            this.txt26MeasHeight.LabelTextID = "EASYSETUP_MEASURING_SPAN";
            this.txt26MeasHeight.LeftLabel = 0;
            this.txt26MeasHeight.LeftText = 170;
            this.txt26MeasHeight.LeftUnit = 311;
            this.txt26MeasHeight.Lines = new string[0];
            this.txt26MeasHeight.Location = new System.Drawing.Point(6, 153);
            this.txt26MeasHeight.Margin = new System.Windows.Forms.Padding(0);
            this.txt26MeasHeight.MaxLength = 32767;
            this.txt26MeasHeight.Multiline = false;
            this.txt26MeasHeight.Name = "txt26MeasHeight";
            this.txt26MeasHeight.ObjectNameText = "";
            this.txt26MeasHeight.ObjectNameUnit = "HightUnit";
            this.txt26MeasHeight.PasswordChar = '\0';
            this.txt26MeasHeight.ReadOnly = true;
            this.txt26MeasHeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt26MeasHeight.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txt26MeasHeight.SetPrecision = 4;
            this.txt26MeasHeight.ShowIcon = false;
            this.txt26MeasHeight.Size = new System.Drawing.Size(403, 20);
            this.txt26MeasHeight.SuppressResize = true;
            this.txt26MeasHeight.TabIndex = 2;
            this.txt26MeasHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt26MeasHeight.TextWidth = 135;
            this.txt26MeasHeight.ToolTipIcon = null;
            this.txt26MeasHeight.ToolTipText = "EASYSETUP_SPAN_DB_TLP";
            this.txt26MeasHeight.UnitTextID = "";
            this.txt26MeasHeight.UseSystemPasswordChar = false;
            this.txt26MeasHeight.VisibleLabel = true;
            this.txt26MeasHeight.VisibleUnit = true;
            this.txt26MeasHeight.WidthLabel = 140;
            this.txt26MeasHeight.WidthUnit = 90;
            this.txt26MeasHeight.WordWrap = true;
            // 
            // grpUnits
            // 
            this.grpUnits.BackColor = System.Drawing.Color.Transparent;
            this.grpUnits.Controls.Add(this.cboHigh);
            this.grpUnits.Controls.Add(this.cboDensity);
            this.grpUnits.Location = new System.Drawing.Point(18, 11);
            this.grpUnits.Margin = new System.Windows.Forms.Padding(0);
            this.grpUnits.Name = "grpUnits";
            this.grpUnits.Padding = new System.Windows.Forms.Padding(0);
            this.grpUnits.Size = new System.Drawing.Size(250, 82);
            this.grpUnits.TabIndex = 16;
            this.grpUnits.TabStop = false;
            this.grpUnits.Text = "EASYSETUP_UNITS";
            // 
            // cboHigh
            // 
            this.cboHigh.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboHigh.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboHigh.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHigh.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHigh.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboHigh.CaptionLabel = "EASYSETUP_HIGH";
            this.cboHigh.CaptionUnit = null;
            this.cboHigh.ComboWidth = 128;
            this.cboHigh.CycleTimeCombo = 0;
            this.cboHigh.DataSource = null;
            this.cboHigh.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboHigh.DropDownHeight = 106;
            this.cboHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHigh.DropDownWidth = 93;
            this.cboHigh.Editable = true;
            this.cboHigh.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboHigh.FormatInfo = null;
            this.cboHigh.FormattingEnabled = true;
            this.cboHigh.IntegralHeight = true;
            this.cboHigh.ItemHeight = 13;
            this.cboHigh.LabelTextId = "EASYSETUP_HIGH";
            this.cboHigh.LeftCombo = 100;
            this.cboHigh.LeftLabel = 0;
            this.cboHigh.LeftUnit = 234;
            this.cboHigh.Location = new System.Drawing.Point(6, 46);
            this.cboHigh.Margin = new System.Windows.Forms.Padding(0);
            this.cboHigh.MaxDropDownItems = 8;
            this.cboHigh.MaxLength = 0;
            this.cboHigh.Name = "cboHigh";
            this.cboHigh.ObjectNameCombo = "HightUnit";
            this.cboHigh.ObjectNameUnit = "";
            this.cboHigh.RegisterStatusCombo = false;
            this.cboHigh.RegisterStatusUnit = false;
            this.cboHigh.SelectedIndex = -1;
            this.cboHigh.SelectedItem = null;
            this.cboHigh.SelectedValue = null;
            this.cboHigh.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Invalid;
            this.cboHigh.ShowIcon = false;
            this.cboHigh.Size = new System.Drawing.Size(250, 21);
            this.cboHigh.Sorted = false;
            this.cboHigh.SuppressResize = true;
            this.cboHigh.TabIndex = 2;
            this.cboHigh.ToolTipIcon = null;
            this.cboHigh.ToolTipText = "EASYSETUP_HEIGHT_TLP";
            this.cboHigh.UnitTextId = "";
            this.cboHigh.VisibleLabel = true;
            this.cboHigh.VisibleUnit = true;
            this.cboHigh.WidthLabel = 70;
            this.cboHigh.WidthUnit = 15;
            // 
            // cboDensity
            // 
            this.cboDensity.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboDensity.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboDensity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDensity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDensity.BackColorControl = System.Drawing.SystemColors.Window;
            this.cboDensity.CaptionLabel = "EASYSETUP_DENSITY";
            this.cboDensity.CaptionUnit = null;
            this.cboDensity.ComboWidth = 128;
            this.cboDensity.CycleTimeCombo = 0;
            this.cboDensity.DataSource = null;
            this.cboDensity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboDensity.DropDownHeight = 106;
            this.cboDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDensity.DropDownWidth = 100;
            this.cboDensity.Editable = true;
            this.cboDensity.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboDensity.FormatInfo = null;
            this.cboDensity.FormattingEnabled = true;
            this.cboDensity.IntegralHeight = true;
            this.cboDensity.ItemHeight = 13;
            this.cboDensity.LabelTextId = "EASYSETUP_DENSITY";
            this.cboDensity.LeftCombo = 100;
            this.cboDensity.LeftLabel = 0;
            this.cboDensity.LeftUnit = 234;
            this.cboDensity.Location = new System.Drawing.Point(6, 18);
            this.cboDensity.Margin = new System.Windows.Forms.Padding(0);
            this.cboDensity.MaxDropDownItems = 8;
            this.cboDensity.MaxLength = 0;
            this.cboDensity.Name = "cboDensity";
            this.cboDensity.ObjectNameCombo = "DensityUnit";
            this.cboDensity.ObjectNameUnit = "";
            this.cboDensity.RegisterStatusCombo = false;
            this.cboDensity.RegisterStatusUnit = false;
            this.cboDensity.SelectedIndex = -1;
            this.cboDensity.SelectedItem = null;
            this.cboDensity.SelectedValue = null;
            this.cboDensity.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Invalid;
            this.cboDensity.ShowIcon = false;
            this.cboDensity.Size = new System.Drawing.Size(250, 21);
            this.cboDensity.Sorted = false;
            this.cboDensity.SuppressResize = true;
            this.cboDensity.TabIndex = 2;
            this.cboDensity.ToolTipIcon = null;
            this.cboDensity.ToolTipText = "EASYSETUP_DENSITY_TLP";
            this.cboDensity.UnitTextId = "";
            this.cboDensity.VisibleLabel = true;
            this.cboDensity.VisibleUnit = true;
            this.cboDensity.WidthLabel = 70;
            this.cboDensity.WidthUnit = 15;
            // 
            // grpTransmitterValues
            // 
            this.grpTransmitterValues.BackColor = System.Drawing.Color.Transparent;
            this.grpTransmitterValues.Controls.Add(this.txt26UpperValue);
            this.grpTransmitterValues.Controls.Add(this.txt26Span);
            this.grpTransmitterValues.Controls.Add(this.txt26LowerValue);
            this.grpTransmitterValues.Location = new System.Drawing.Point(273, 189);
            this.grpTransmitterValues.Margin = new System.Windows.Forms.Padding(0);
            this.grpTransmitterValues.Name = "grpTransmitterValues";
            this.grpTransmitterValues.Padding = new System.Windows.Forms.Padding(0);
            this.grpTransmitterValues.Size = new System.Drawing.Size(454, 101);
            this.grpTransmitterValues.TabIndex = 12;
            this.grpTransmitterValues.TabStop = false;
            this.grpTransmitterValues.Text = "EASYSETUP_TRANSMITTERVALUES";
            // 
            // txt26UpperValue
            // 
            this.txt26UpperValue.AcceptsReturn = false;
            this.txt26UpperValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26UpperValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26UpperValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt26UpperValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txt26UpperValue.AutoSize = true;
            this.txt26UpperValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txt26UpperValue.BoolPrecision = true;
            this.txt26UpperValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt26UpperValue.CaptionLabel = "EASYSETUP_UPPERRANGEVALUE";
            this.txt26UpperValue.CaptionUnit = null;
            this.txt26UpperValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt26UpperValue.HideSelection = true;
            this.txt26UpperValue.IconVisible = true;
            this.txt26UpperValue.LabelTextID = "EASYSETUP_UPPERRANGEVALUE";
            this.txt26UpperValue.LeftLabel = 0;
            this.txt26UpperValue.LeftText = 170;
            this.txt26UpperValue.LeftUnit = 311;
            this.txt26UpperValue.Lines = new string[0];
            this.txt26UpperValue.Location = new System.Drawing.Point(6, 45);
            this.txt26UpperValue.Margin = new System.Windows.Forms.Padding(0);
            this.txt26UpperValue.MaxLength = 32767;
            this.txt26UpperValue.Multiline = false;
            this.txt26UpperValue.Name = "txt26UpperValue";
            this.txt26UpperValue.ObjectNameText = "UpperRangeTemp";
            this.txt26UpperValue.ObjectNameUnit = "ptrbScaleInUnit";
            this.txt26UpperValue.PasswordChar = '\0';
            this.txt26UpperValue.ReadOnly = true;
            this.txt26UpperValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt26UpperValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txt26UpperValue.SetPrecision = 4;
            this.txt26UpperValue.ShowIcon = true;
            this.txt26UpperValue.Size = new System.Drawing.Size(433, 20);
            this.txt26UpperValue.SuppressResize = true;
            this.txt26UpperValue.TabIndex = 2;
            this.txt26UpperValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt26UpperValue.TextWidth = 135;
            this.txt26UpperValue.ToolTipIcon = null;
            this.txt26UpperValue.ToolTipText = "EASYSETUP_UPR_RNG_TLP";
            this.txt26UpperValue.UnitTextID = "";
            this.txt26UpperValue.UseSystemPasswordChar = false;
            this.txt26UpperValue.VisibleLabel = true;
            this.txt26UpperValue.VisibleUnit = true;
            this.txt26UpperValue.WidthLabel = 140;
            this.txt26UpperValue.WidthUnit = 120;
            this.txt26UpperValue.WordWrap = true;
            // 
            // txt26Span
            // 
            this.txt26Span.AcceptsReturn = false;
            this.txt26Span.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26Span.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26Span.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt26Span.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txt26Span.AutoSize = true;
            this.txt26Span.BackColorControl = System.Drawing.SystemColors.Window;
            this.txt26Span.BoolPrecision = true;
            this.txt26Span.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt26Span.CaptionLabel = "EASYSETUP_SPAN_CALC";
            this.txt26Span.CaptionUnit = null;
            this.txt26Span.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt26Span.HideSelection = true;
            this.txt26Span.IconVisible = false;
            this.txt26Span.LabelTextID = "EASYSETUP_SPAN_CALC";
            this.txt26Span.LeftLabel = 0;
            this.txt26Span.LeftText = 170;
            this.txt26Span.LeftUnit = 311;
            this.txt26Span.Lines = new string[0];
            this.txt26Span.Location = new System.Drawing.Point(6, 72);
            this.txt26Span.Margin = new System.Windows.Forms.Padding(0);
            this.txt26Span.MaxLength = 32767;
            this.txt26Span.Multiline = false;
            this.txt26Span.Name = "txt26Span";
            this.txt26Span.ObjectNameText = "";
            this.txt26Span.ObjectNameUnit = "ptrbScaleInUnit";
            this.txt26Span.PasswordChar = '\0';
            this.txt26Span.ReadOnly = true;
            this.txt26Span.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt26Span.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txt26Span.SetPrecision = 4;
            this.txt26Span.ShowIcon = false;
            this.txt26Span.Size = new System.Drawing.Size(433, 20);
            this.txt26Span.SuppressResize = true;
            this.txt26Span.TabIndex = 2;
            this.txt26Span.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt26Span.TextWidth = 135;
            this.txt26Span.ToolTipIcon = null;
            this.txt26Span.ToolTipText = "EASYSETUP_SPAN_DB_TLP1";
            this.txt26Span.UnitTextID = "";
            this.txt26Span.UseSystemPasswordChar = false;
            this.txt26Span.VisibleLabel = true;
            this.txt26Span.VisibleUnit = true;
            this.txt26Span.WidthLabel = 140;
            this.txt26Span.WidthUnit = 120;
            this.txt26Span.WordWrap = true;
            // 
            // txt26LowerValue
            // 
            this.txt26LowerValue.AcceptsReturn = false;
            this.txt26LowerValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26LowerValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt26LowerValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt26LowerValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txt26LowerValue.AutoSize = true;
            this.txt26LowerValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txt26LowerValue.BoolPrecision = true;
            this.txt26LowerValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt26LowerValue.CaptionLabel = "EASYSETUP_LOWERRANGEVALUE";
            this.txt26LowerValue.CaptionUnit = null;
            this.txt26LowerValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt26LowerValue.HideSelection = true;
            this.txt26LowerValue.IconVisible = true;
            this.txt26LowerValue.LabelTextID = "EASYSETUP_LOWERRANGEVALUE";
            this.txt26LowerValue.LeftLabel = 0;
            this.txt26LowerValue.LeftText = 170;
            this.txt26LowerValue.LeftUnit = 311;
            this.txt26LowerValue.Lines = new string[0];
            this.txt26LowerValue.Location = new System.Drawing.Point(6, 18);
            this.txt26LowerValue.Margin = new System.Windows.Forms.Padding(0);
            this.txt26LowerValue.MaxLength = 32767;
            this.txt26LowerValue.Multiline = false;
            this.txt26LowerValue.Name = "txt26LowerValue";
            this.txt26LowerValue.ObjectNameText = "LowerRangeTemp";
            this.txt26LowerValue.ObjectNameUnit = "ptrbScaleInUnit";
            this.txt26LowerValue.PasswordChar = '\0';
            this.txt26LowerValue.ReadOnly = true;
            this.txt26LowerValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt26LowerValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Invalid;
            this.txt26LowerValue.SetPrecision = 4;
            this.txt26LowerValue.ShowIcon = true;
            this.txt26LowerValue.Size = new System.Drawing.Size(433, 20);
            this.txt26LowerValue.SuppressResize = true;
            this.txt26LowerValue.TabIndex = 2;
            this.txt26LowerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt26LowerValue.TextWidth = 135;
            this.txt26LowerValue.ToolTipIcon = null;
            this.txt26LowerValue.ToolTipText = "EASYSETUP_LWR_RNG_TLP";
            this.txt26LowerValue.UnitTextID = "";
            this.txt26LowerValue.UseSystemPasswordChar = false;
            this.txt26LowerValue.VisibleLabel = true;
            this.txt26LowerValue.VisibleUnit = true;
            this.txt26LowerValue.WidthLabel = 140;
            this.txt26LowerValue.WidthUnit = 120;
            this.txt26LowerValue.WordWrap = true;
            // 
            // MeasuringTask_Step3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "MeasuringTask_Step3";
            this.Size = new System.Drawing.Size(746, 444);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpOutputIndicator.ResumeLayout(false);
            this.grpOutputIndicator.PerformLayout();
            this.grpProcess.ResumeLayout(false);
            this.grpProcess.PerformLayout();
            this.grpUnits.ResumeLayout(false);
            this.grpTransmitterValues.ResumeLayout(false);
            this.grpTransmitterValues.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private DRAVEVIO.DTM500.Library.DTGLabel lblWindowName;
        private System.Windows.Forms.GroupBox grpUnits;
        private System.Windows.Forms.GroupBox grpOutputIndicator;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtUpperLimit;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowerLimit;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboUnit;
        private System.Windows.Forms.GroupBox grpProcess;
        private System.Windows.Forms.GroupBox grpTransmitterValues;
        private DRAVEVIO.DTM500.Library.Txt26Series txt26UpperValue;
        private DRAVEVIO.DTM500.Library.Txt26Series txt26LowerValue;
        private DRAVEVIO.DTM500.Library.Txt26Series txt26Span;
        private DRAVEVIO.DTM500.Library.Txt26Series txt26MeasHeight;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboHigh;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit cboDensity;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUHeight;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUUpperLevel;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTULowerLevel;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUDensity;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUGasDensity;
    }
}
