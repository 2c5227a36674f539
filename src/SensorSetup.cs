/*
 * A WinForms user control that shows a device's sensor limits, temperature limits, maximum working
 * pressure and unit selectors, each bound by object name to a device item. A host first passes the
 * shared view object through SetAlwaysView, then calls IView.SetAppletItemManagRef, which
 * registers the items, hooks culture and module events, and sets widths, group text and
 * visibility. NotifyChanged watches the maximum working pressure unit and rewrites the stored
 * pressure value in the new unit. GetModify and DoCommit work on the same set of editable controls
 * and include the static pressure unit only when no module is present. IView.Destroy runs Cleanup,
 * which unregisters the view and detaches the handlers once.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
	/// <summary>	
	/// UI Control to accept the Sensor Setup inputs.
	/// </summary>	
	public sealed class SensorSetup : UserControl, IView, IContextHelp
	{
		#region Designer Variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpSensorSetup;
		private DTGLabelTextUnit txtUpperSensorLimit;
		private DTGLabelTextUnit txtMinimumSpan;
		private DTGLabelTextUnit txtLowerSensorLimit;
		private DTGLabelTextUnit txtMinSensorTemperatutreLimit;
		private DTGLabelTextUnit txtMaxSensorTemperatureLimit;
		private DTGLabelTextUnit txtMaxWorkingPressure;
		private DTGLblCmbUnit cboStaticPressureUnit;
		private DTGLblCmbUnit cboSensorTemperatureUnit;
		private DTGLblCmbUnit cboMaxWorkingPressureUnit;
		#endregion

		#region Class Variables
		/// <summary>
		/// Set through SetAlwaysView. It supplies localized strings, the culture, the module type
		/// and the Culture and ModuleInfo events, and Cleanup clears it.
		/// </summary>
		IAlwaysView objAlwaysView;
		/// <summary>
		/// Created in SetAppletItemManagRef. It is null before that call and after Cleanup, and
		/// NotifyChanged checks for that.
		/// </summary>
		DTGSVItems svItems;
		/// <summary>
		/// Set only at the end of a Cleanup call that succeeds, so that later calls return at once.
		/// </summary>
		bool blnDisposed;
		/// <summary>
		/// Taken from svItems on registration. Otherwise the catch blocks fetch it from
		/// Dlg.GetInstance when they first need it.
		/// </summary>
		IDlg objDlg;
		/// <summary>
		/// The MAX_WP_UNIT code seen last. It is read at registration and replaced on each unit
		/// notification.
		/// </summary>
		int intMaxWPUnit;
		/// <summary>
		/// Passed as the component name in every error message this control raises.
		/// </summary>
		string strComponentName = "Parameterize_SensorSetup";
		#endregion
		
		#region Constructors
		public SensorSetup()
		{
			InitializeComponent();
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpSensorSetup = new System.Windows.Forms.GroupBox();
			this.cboStaticPressureUnit = new DTGLblCmbUnit();
			this.cboSensorTemperatureUnit = new DTGLblCmbUnit();
			this.cboMaxWorkingPressureUnit = new DTGLblCmbUnit();
			this.txtMaxWorkingPressure = new DTGLabelTextUnit();
			this.txtMinSensorTemperatutreLimit = new DTGLabelTextUnit();
			this.txtMaxSensorTemperatureLimit = new DTGLabelTextUnit();
			this.txtMinimumSpan = new DTGLabelTextUnit();
			this.txtLowerSensorLimit = new DTGLabelTextUnit();
			this.txtUpperSensorLimit = new DTGLabelTextUnit();
			this.grpSensorSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSensorSetup
			// 
			this.grpSensorSetup.Controls.Add(this.cboStaticPressureUnit);
			this.grpSensorSetup.Controls.Add(this.cboSensorTemperatureUnit);
			this.grpSensorSetup.Controls.Add(this.cboMaxWorkingPressureUnit);
			this.grpSensorSetup.Controls.Add(this.txtMaxWorkingPressure);
			this.grpSensorSetup.Controls.Add(this.txtMinSensorTemperatutreLimit);
			this.grpSensorSetup.Controls.Add(this.txtMaxSensorTemperatureLimit);
			this.grpSensorSetup.Controls.Add(this.txtMinimumSpan);
			this.grpSensorSetup.Controls.Add(this.txtLowerSensorLimit);
			this.grpSensorSetup.Controls.Add(this.txtUpperSensorLimit);
			this.grpSensorSetup.Location = new System.Drawing.Point(0, 0);
			this.grpSensorSetup.Margin = new System.Windows.Forms.Padding(0);
			this.grpSensorSetup.Name = "grpSensorSetup";
			this.grpSensorSetup.Padding = new System.Windows.Forms.Padding(0);
			this.grpSensorSetup.Size = new System.Drawing.Size(558, 266);
			this.grpSensorSetup.TabIndex = 0;
			this.grpSensorSetup.TabStop = false;
			this.grpSensorSetup.Text = "PARAM_SENSORSETUP_GRP";
			// 
			// cboStaticPressureUnit
			// 
			this.cboStaticPressureUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboStaticPressureUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboStaticPressureUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.cboStaticPressureUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.cboStaticPressureUnit.BackColorControl = System.Drawing.SystemColors.Window;
			this.cboStaticPressureUnit.CaptionLabel = "PARAM_SENSORSETUP_STPRESRUNT";
			this.cboStaticPressureUnit.CaptionUnit = null;
			this.cboStaticPressureUnit.ComboWidth = 300;
			this.cboStaticPressureUnit.CycleTimeCombo = 0;
			this.cboStaticPressureUnit.DataSource = null;
			this.cboStaticPressureUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cboStaticPressureUnit.DropDownHeight = 106;
			this.cboStaticPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStaticPressureUnit.DropDownWidth = 100;
			this.cboStaticPressureUnit.Editable = true;
			this.cboStaticPressureUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cboStaticPressureUnit.FormatInfo = null;
			this.cboStaticPressureUnit.FormattingEnabled = true;
			this.cboStaticPressureUnit.IntegralHeight = true;
			this.cboStaticPressureUnit.ItemHeight = 13;
			this.cboStaticPressureUnit.LabelTextId = "PARAM_SENSORSETUP_STPRESRUNT";
			this.cboStaticPressureUnit.LeftCombo = 220;
			this.cboStaticPressureUnit.LeftLabel = 0;
			this.cboStaticPressureUnit.LeftUnit = 526;
			this.cboStaticPressureUnit.Location = new System.Drawing.Point(6, 238);
			this.cboStaticPressureUnit.Margin = new System.Windows.Forms.Padding(0);
			this.cboStaticPressureUnit.MaxDropDownItems = 8;
			this.cboStaticPressureUnit.MaxLength = 0;
			this.cboStaticPressureUnit.Name = "cboStaticPressureUnit";
			this.cboStaticPressureUnit.ObjectNameCombo = "ptrbStaticPressureValueUnit";
			this.cboStaticPressureUnit.ObjectNameUnit = "Unit";
			this.cboStaticPressureUnit.RegisterStatusCombo = false;
			this.cboStaticPressureUnit.RegisterStatusUnit = false;
			this.cboStaticPressureUnit.SelectedIndex = -1;
			this.cboStaticPressureUnit.SelectedItem = null;
			this.cboStaticPressureUnit.SelectedValue = null;
			this.cboStaticPressureUnit.SetIcon = ComboParameterIcon.Default;
			this.cboStaticPressureUnit.ShowIcon = true;
			this.cboStaticPressureUnit.Size = new System.Drawing.Size(521, 21);
			this.cboStaticPressureUnit.Sorted = false;
			this.cboStaticPressureUnit.SuppressResize = true;
			this.cboStaticPressureUnit.TabIndex = 2;
			this.cboStaticPressureUnit.ToolTipIcon = null;
			this.cboStaticPressureUnit.ToolTipText = "PARAM_SENSORSETUP_STPRSRUT_TLP";
			this.cboStaticPressureUnit.UnitTextId = "";
			this.cboStaticPressureUnit.VisibleLabel = true;
			this.cboStaticPressureUnit.VisibleUnit = false;
			this.cboStaticPressureUnit.WidthLabel = 190;
			this.cboStaticPressureUnit.WidthUnit = 44;
			// 
			// cboSensorTemperatureUnit
			// 
			this.cboSensorTemperatureUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboSensorTemperatureUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboSensorTemperatureUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.cboSensorTemperatureUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.cboSensorTemperatureUnit.BackColorControl = System.Drawing.SystemColors.Window;
			this.cboSensorTemperatureUnit.CaptionLabel = "PARAM_SENSORSETUP_SENTMPUNT";
			this.cboSensorTemperatureUnit.CaptionUnit = null;
			this.cboSensorTemperatureUnit.ComboWidth = 300;
			this.cboSensorTemperatureUnit.CycleTimeCombo = 0;
			this.cboSensorTemperatureUnit.DataSource = null;
			this.cboSensorTemperatureUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cboSensorTemperatureUnit.DropDownHeight = 106;
			this.cboSensorTemperatureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSensorTemperatureUnit.DropDownWidth = 93;
			this.cboSensorTemperatureUnit.Editable = true;
			this.cboSensorTemperatureUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cboSensorTemperatureUnit.FormatInfo = null;
			this.cboSensorTemperatureUnit.FormattingEnabled = true;
			this.cboSensorTemperatureUnit.IntegralHeight = true;
			this.cboSensorTemperatureUnit.ItemHeight = 13;
			this.cboSensorTemperatureUnit.LabelTextId = "PARAM_SENSORSETUP_SENTMPUNT";
			this.cboSensorTemperatureUnit.LeftCombo = 220;
			this.cboSensorTemperatureUnit.LeftLabel = 0;
			this.cboSensorTemperatureUnit.LeftUnit = 526;
			this.cboSensorTemperatureUnit.Location = new System.Drawing.Point(6, 209);
			this.cboSensorTemperatureUnit.Margin = new System.Windows.Forms.Padding(0);
			this.cboSensorTemperatureUnit.MaxDropDownItems = 8;
			this.cboSensorTemperatureUnit.MaxLength = 0;
			this.cboSensorTemperatureUnit.Name = "cboSensorTemperatureUnit";
			this.cboSensorTemperatureUnit.ObjectNameCombo = "ptrbSensorTemperatureValueUnit";
			this.cboSensorTemperatureUnit.ObjectNameUnit = "Unit";
			this.cboSensorTemperatureUnit.RegisterStatusCombo = false;
			this.cboSensorTemperatureUnit.RegisterStatusUnit = false;
			this.cboSensorTemperatureUnit.SelectedIndex = -1;
			this.cboSensorTemperatureUnit.SelectedItem = null;
			this.cboSensorTemperatureUnit.SelectedValue = null;
			this.cboSensorTemperatureUnit.SetIcon = ComboParameterIcon.Default;
			this.cboSensorTemperatureUnit.ShowIcon = true;
			this.cboSensorTemperatureUnit.Size = new System.Drawing.Size(521, 21);
			this.cboSensorTemperatureUnit.Sorted = false;
			this.cboSensorTemperatureUnit.SuppressResize = true;
			this.cboSensorTemperatureUnit.TabIndex = 2;
			this.cboSensorTemperatureUnit.ToolTipIcon = null;
			this.cboSensorTemperatureUnit.ToolTipText = "PARAM_SENSORSETUP_SENTMPUNT_TLP";
			this.cboSensorTemperatureUnit.UnitTextId = "";
			this.cboSensorTemperatureUnit.VisibleLabel = true;
			this.cboSensorTemperatureUnit.VisibleUnit = false;
			this.cboSensorTemperatureUnit.WidthLabel = 190;
			this.cboSensorTemperatureUnit.WidthUnit = 44;
			// 
			// cboMaxWorkingPressureUnit
			// 
			this.cboMaxWorkingPressureUnit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboMaxWorkingPressureUnit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.cboMaxWorkingPressureUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.cboMaxWorkingPressureUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.cboMaxWorkingPressureUnit.BackColorControl = System.Drawing.SystemColors.Window;
			this.cboMaxWorkingPressureUnit.CaptionLabel = "PARAM_SENSORSETUP_MAXWRKUNT";
			this.cboMaxWorkingPressureUnit.CaptionUnit = null;
			this.cboMaxWorkingPressureUnit.ComboWidth = 300;
			this.cboMaxWorkingPressureUnit.CycleTimeCombo = 0;
			this.cboMaxWorkingPressureUnit.DataSource = null;
			this.cboMaxWorkingPressureUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cboMaxWorkingPressureUnit.DropDownHeight = 106;
			this.cboMaxWorkingPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaxWorkingPressureUnit.DropDownWidth = 100;
			this.cboMaxWorkingPressureUnit.Editable = true;
			this.cboMaxWorkingPressureUnit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cboMaxWorkingPressureUnit.FormatInfo = null;
			this.cboMaxWorkingPressureUnit.FormattingEnabled = true;
			this.cboMaxWorkingPressureUnit.IntegralHeight = true;
			this.cboMaxWorkingPressureUnit.ItemHeight = 13;
			this.cboMaxWorkingPressureUnit.LabelTextId = "PARAM_SENSORSETUP_MAXWRKUNT";
			this.cboMaxWorkingPressureUnit.LeftCombo = 220;
			this.cboMaxWorkingPressureUnit.LeftLabel = 0;
			this.cboMaxWorkingPressureUnit.LeftUnit = 526;
			this.cboMaxWorkingPressureUnit.Location = new System.Drawing.Point(6, 180);
			this.cboMaxWorkingPressureUnit.Margin = new System.Windows.Forms.Padding(0);
			this.cboMaxWorkingPressureUnit.MaxDropDownItems = 8;
			this.cboMaxWorkingPressureUnit.MaxLength = 0;
			this.cboMaxWorkingPressureUnit.Name = "cboMaxWorkingPressureUnit";
			this.cboMaxWorkingPressureUnit.ObjectNameCombo = "MAX_WP_UNIT";
			this.cboMaxWorkingPressureUnit.ObjectNameUnit = "Unit";
			this.cboMaxWorkingPressureUnit.RegisterStatusCombo = false;
			this.cboMaxWorkingPressureUnit.RegisterStatusUnit = false;
			this.cboMaxWorkingPressureUnit.SelectedIndex = -1;
			this.cboMaxWorkingPressureUnit.SelectedItem = null;
			this.cboMaxWorkingPressureUnit.SelectedValue = null;
			this.cboMaxWorkingPressureUnit.SetIcon = ComboParameterIcon.Default;
			this.cboMaxWorkingPressureUnit.ShowIcon = true;
			this.cboMaxWorkingPressureUnit.Size = new System.Drawing.Size(521, 21);
			this.cboMaxWorkingPressureUnit.Sorted = false;
			this.cboMaxWorkingPressureUnit.SuppressResize = true;
			this.cboMaxWorkingPressureUnit.TabIndex = 2;
			this.cboMaxWorkingPressureUnit.ToolTipIcon = null;
			this.cboMaxWorkingPressureUnit.ToolTipText = "PARAM_SENSORSETUP_MAXWRKUT_TLP";
			this.cboMaxWorkingPressureUnit.UnitTextId = "";
			this.cboMaxWorkingPressureUnit.VisibleLabel = true;
			this.cboMaxWorkingPressureUnit.VisibleUnit = false;
			this.cboMaxWorkingPressureUnit.WidthLabel = 190;
			this.cboMaxWorkingPressureUnit.WidthUnit = 44;
			// 
			// txtMaxWorkingPressure
			// 
			this.txtMaxWorkingPressure.AcceptsReturn = false;
			this.txtMaxWorkingPressure.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMaxWorkingPressure.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMaxWorkingPressure.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtMaxWorkingPressure.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtMaxWorkingPressure.AutoSize = true;
			this.txtMaxWorkingPressure.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtMaxWorkingPressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtMaxWorkingPressure.CaptionLabel = "PARAM_SENSORSETUP_MAXWRKPRSUR";
			this.txtMaxWorkingPressure.CaptionUnit = "";
			this.txtMaxWorkingPressure.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtMaxWorkingPressure.CycleTimeText = 0;
			this.txtMaxWorkingPressure.CycleTimeUnit = 0;
			this.txtMaxWorkingPressure.HideSelection = true;
			this.txtMaxWorkingPressure.LabelTextId = "PARAM_SENSORSETUP_MAXWRKPRSUR";
			this.txtMaxWorkingPressure.LeftLabel = 0;
			this.txtMaxWorkingPressure.LeftText = 220;
			this.txtMaxWorkingPressure.LeftUnit = 426;
			this.txtMaxWorkingPressure.Lines = new string[0];
			this.txtMaxWorkingPressure.Location = new System.Drawing.Point(6, 153);
			this.txtMaxWorkingPressure.Margin = new System.Windows.Forms.Padding(0);
			this.txtMaxWorkingPressure.MaxLength = 32767;
			this.txtMaxWorkingPressure.MaxLimt = "";
			this.txtMaxWorkingPressure.MinLimt = "";
			this.txtMaxWorkingPressure.Multiline = false;
			this.txtMaxWorkingPressure.Name = "txtMaxWorkingPressure";
			this.txtMaxWorkingPressure.ObjectNameDispVal = "";
			this.txtMaxWorkingPressure.ObjectNameText = "MAX_WP_VALUE";
			this.txtMaxWorkingPressure.ObjectNameUnit = "MAX_WP_UNIT";
			this.txtMaxWorkingPressure.PasswordChar = '\0';
			this.txtMaxWorkingPressure.ReadOnly = false;
			this.txtMaxWorkingPressure.RegisterStatusText = false;
			this.txtMaxWorkingPressure.RegisterStatusUnit = false;
			this.txtMaxWorkingPressure.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtMaxWorkingPressure.SetIcon = ParameterIcon.Default;
			this.txtMaxWorkingPressure.SetPrecision = 4;
			this.txtMaxWorkingPressure.ShowIcon = true;
			this.txtMaxWorkingPressure.Size = new System.Drawing.Size(517, 20);
			this.txtMaxWorkingPressure.SuppressResize = true;
			this.txtMaxWorkingPressure.TabIndex = 2;
			this.txtMaxWorkingPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxWorkingPressure.TextWidth = 200;
			this.txtMaxWorkingPressure.ToolTipIcon = null;
			this.txtMaxWorkingPressure.ToolTipText = "PARAM_SENSORSETUP_MAXWRK_TLP";
			this.txtMaxWorkingPressure.UnitTextId = "";
			this.txtMaxWorkingPressure.UseSystemPasswordChar = false;
			this.txtMaxWorkingPressure.VisibleLabel = true;
			this.txtMaxWorkingPressure.VisibleUnit = true;
			this.txtMaxWorkingPressure.WidthLabel = 190;
			this.txtMaxWorkingPressure.WidthUnit = 90;
			this.txtMaxWorkingPressure.WordWrap = true;
			// 
			// txtMinSensorTemperatutreLimit
			// 
			this.txtMinSensorTemperatutreLimit.AcceptsReturn = false;
			this.txtMinSensorTemperatutreLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMinSensorTemperatutreLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMinSensorTemperatutreLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtMinSensorTemperatutreLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtMinSensorTemperatutreLimit.AutoSize = true;
			this.txtMinSensorTemperatutreLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtMinSensorTemperatutreLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtMinSensorTemperatutreLimit.CaptionLabel = "PARAM_SENSORSETUP_MINTMPLIM";
			this.txtMinSensorTemperatutreLimit.CaptionUnit = "";
			this.txtMinSensorTemperatutreLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtMinSensorTemperatutreLimit.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMinSensorTemperatutreLimit.CycleTimeText = -1;
			this.txtMinSensorTemperatutreLimit.CycleTimeUnit = 0;
			this.txtMinSensorTemperatutreLimit.HideSelection = true;
			this.txtMinSensorTemperatutreLimit.LabelTextId = "PARAM_SENSORSETUP_MINTMPLIM";
			this.txtMinSensorTemperatutreLimit.LeftLabel = 0;
			this.txtMinSensorTemperatutreLimit.LeftText = 220;
			this.txtMinSensorTemperatutreLimit.LeftUnit = 426;
			this.txtMinSensorTemperatutreLimit.Lines = new string[] { "HART264R ONLY HART264" };
			this.txtMinSensorTemperatutreLimit.Location = new System.Drawing.Point(6, 126);
			this.txtMinSensorTemperatutreLimit.Margin = new System.Windows.Forms.Padding(0);
			this.txtMinSensorTemperatutreLimit.MaxLength = 32767;
			this.txtMinSensorTemperatutreLimit.MaxLimt = "";
			this.txtMinSensorTemperatutreLimit.MinLimt = "";
			this.txtMinSensorTemperatutreLimit.Multiline = false;
			this.txtMinSensorTemperatutreLimit.Name = "txtMinSensorTemperatutreLimit";
			this.txtMinSensorTemperatutreLimit.ObjectNameDispVal = "";
			this.txtMinSensorTemperatutreLimit.ObjectNameText = "MIN_ST_VALUE";
			this.txtMinSensorTemperatutreLimit.ObjectNameUnit = "MIN_ST_UNIT";
			this.txtMinSensorTemperatutreLimit.PasswordChar = '\0';
			this.txtMinSensorTemperatutreLimit.ReadOnly = false;
			this.txtMinSensorTemperatutreLimit.RegisterStatusText = false;
			this.txtMinSensorTemperatutreLimit.RegisterStatusUnit = false;
			this.txtMinSensorTemperatutreLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtMinSensorTemperatutreLimit.SetIcon = ParameterIcon.Default;
			this.txtMinSensorTemperatutreLimit.SetPrecision = 4;
			this.txtMinSensorTemperatutreLimit.ShowIcon = true;
			this.txtMinSensorTemperatutreLimit.Size = new System.Drawing.Size(517, 20);
			this.txtMinSensorTemperatutreLimit.SuppressResize = true;
			this.txtMinSensorTemperatutreLimit.TabIndex = 2;
			this.txtMinSensorTemperatutreLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMinSensorTemperatutreLimit.TextWidth = 200;
			this.txtMinSensorTemperatutreLimit.ToolTipIcon = null;
			this.txtMinSensorTemperatutreLimit.ToolTipText = "PARAM_SENSORSETUP_MINTMP_TLP";
			this.txtMinSensorTemperatutreLimit.UnitTextId = "";
			this.txtMinSensorTemperatutreLimit.UseSystemPasswordChar = false;
			this.txtMinSensorTemperatutreLimit.VisibleLabel = true;
			this.txtMinSensorTemperatutreLimit.VisibleUnit = true;
			this.txtMinSensorTemperatutreLimit.WidthLabel = 190;
			this.txtMinSensorTemperatutreLimit.WidthUnit = 90;
			this.txtMinSensorTemperatutreLimit.WordWrap = true;
			// 
			// txtMaxSensorTemperatureLimit
			// 
			this.txtMaxSensorTemperatureLimit.AcceptsReturn = false;
			this.txtMaxSensorTemperatureLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMaxSensorTemperatureLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMaxSensorTemperatureLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtMaxSensorTemperatureLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtMaxSensorTemperatureLimit.AutoSize = true;
			this.txtMaxSensorTemperatureLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtMaxSensorTemperatureLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtMaxSensorTemperatureLimit.CaptionLabel = "PARAM_SENSORSETUP_MAXTMPLIM";
			this.txtMaxSensorTemperatureLimit.CaptionUnit = "";
			this.txtMaxSensorTemperatureLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtMaxSensorTemperatureLimit.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMaxSensorTemperatureLimit.CycleTimeText = -1;
			this.txtMaxSensorTemperatureLimit.CycleTimeUnit = 0;
			this.txtMaxSensorTemperatureLimit.HideSelection = true;
			this.txtMaxSensorTemperatureLimit.LabelTextId = "PARAM_SENSORSETUP_MAXTMPLIM";
			this.txtMaxSensorTemperatureLimit.LeftLabel = 0;
			this.txtMaxSensorTemperatureLimit.LeftText = 220;
			this.txtMaxSensorTemperatureLimit.LeftUnit = 426;
			this.txtMaxSensorTemperatureLimit.Lines = new string[] { "HART264R ONLY HART264" };
			this.txtMaxSensorTemperatureLimit.Location = new System.Drawing.Point(6, 99);
			this.txtMaxSensorTemperatureLimit.Margin = new System.Windows.Forms.Padding(0);
			this.txtMaxSensorTemperatureLimit.MaxLength = 32767;
			this.txtMaxSensorTemperatureLimit.MaxLimt = "";
			this.txtMaxSensorTemperatureLimit.MinLimt = "";
			this.txtMaxSensorTemperatureLimit.Multiline = false;
			this.txtMaxSensorTemperatureLimit.Name = "txtMaxSensorTemperatureLimit";
			this.txtMaxSensorTemperatureLimit.ObjectNameDispVal = "";
			this.txtMaxSensorTemperatureLimit.ObjectNameText = "MAX_ST_VALUE";
			this.txtMaxSensorTemperatureLimit.ObjectNameUnit = "MAX_ST_UNIT";
			this.txtMaxSensorTemperatureLimit.PasswordChar = '\0';
			this.txtMaxSensorTemperatureLimit.ReadOnly = false;
			this.txtMaxSensorTemperatureLimit.RegisterStatusText = false;
			this.txtMaxSensorTemperatureLimit.RegisterStatusUnit = false;
			this.txtMaxSensorTemperatureLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtMaxSensorTemperatureLimit.SetIcon = ParameterIcon.Default;
			this.txtMaxSensorTemperatureLimit.SetPrecision = 4;
			this.txtMaxSensorTemperatureLimit.ShowIcon = true;
			this.txtMaxSensorTemperatureLimit.Size = new System.Drawing.Size(517, 20);
			this.txtMaxSensorTemperatureLimit.SuppressResize = true;
			this.txtMaxSensorTemperatureLimit.TabIndex = 2;
			this.txtMaxSensorTemperatureLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxSensorTemperatureLimit.TextWidth = 200;
			this.txtMaxSensorTemperatureLimit.ToolTipIcon = null;
			this.txtMaxSensorTemperatureLimit.ToolTipText = "PARAM_SENSORSETUP_MAXTMP_TLP";
			this.txtMaxSensorTemperatureLimit.UnitTextId = "";
			this.txtMaxSensorTemperatureLimit.UseSystemPasswordChar = false;
			this.txtMaxSensorTemperatureLimit.VisibleLabel = true;
			this.txtMaxSensorTemperatureLimit.VisibleUnit = true;
			this.txtMaxSensorTemperatureLimit.WidthLabel = 190;
			this.txtMaxSensorTemperatureLimit.WidthUnit = 90;
			this.txtMaxSensorTemperatureLimit.WordWrap = true;
			// 
			// txtMinimumSpan
			// 
			this.txtMinimumSpan.AcceptsReturn = false;
			this.txtMinimumSpan.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMinimumSpan.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtMinimumSpan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtMinimumSpan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtMinimumSpan.AutoSize = true;
			this.txtMinimumSpan.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtMinimumSpan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtMinimumSpan.CaptionLabel = "PARAM_SENSORSETUP_MINSPAN";
			this.txtMinimumSpan.CaptionUnit = "";
			this.txtMinimumSpan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtMinimumSpan.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtMinimumSpan.CycleTimeText = -1;
			this.txtMinimumSpan.CycleTimeUnit = 0;
			this.txtMinimumSpan.HideSelection = true;
			this.txtMinimumSpan.LabelTextId = "PARAM_SENSORSETUP_MINSPAN";
			this.txtMinimumSpan.LeftLabel = 0;
			this.txtMinimumSpan.LeftText = 220;
			this.txtMinimumSpan.LeftUnit = 426;
			this.txtMinimumSpan.Lines = new string[] { "HART264R ONLY HART264" };
			this.txtMinimumSpan.Location = new System.Drawing.Point(6, 72);
			this.txtMinimumSpan.Margin = new System.Windows.Forms.Padding(0);
			this.txtMinimumSpan.MaxLength = 32767;
			this.txtMinimumSpan.MaxLimt = "";
			this.txtMinimumSpan.MinLimt = "";
			this.txtMinimumSpan.Multiline = false;
			this.txtMinimumSpan.Name = "txtMinimumSpan";
			this.txtMinimumSpan.ObjectNameDispVal = "";
			this.txtMinimumSpan.ObjectNameText = "ptrbMinSpan";
			this.txtMinimumSpan.ObjectNameUnit = "ptrbSensorLimitUnit";
			this.txtMinimumSpan.PasswordChar = '\0';
			this.txtMinimumSpan.ReadOnly = false;
			this.txtMinimumSpan.RegisterStatusText = false;
			this.txtMinimumSpan.RegisterStatusUnit = false;
			this.txtMinimumSpan.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtMinimumSpan.SetIcon = ParameterIcon.Default;
			this.txtMinimumSpan.SetPrecision = 4;
			this.txtMinimumSpan.ShowIcon = true;
			this.txtMinimumSpan.Size = new System.Drawing.Size(517, 20);
			this.txtMinimumSpan.SuppressResize = true;
			this.txtMinimumSpan.TabIndex = 2;
			this.txtMinimumSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMinimumSpan.TextWidth = 200;
			this.txtMinimumSpan.ToolTipIcon = null;
			this.txtMinimumSpan.ToolTipText = "PARAM_SENSORSETUP_MINSPN_TOOLTP";
			this.txtMinimumSpan.UnitTextId = "";
			this.txtMinimumSpan.UseSystemPasswordChar = false;
			this.txtMinimumSpan.VisibleLabel = true;
			this.txtMinimumSpan.VisibleUnit = true;
			this.txtMinimumSpan.WidthLabel = 190;
			this.txtMinimumSpan.WidthUnit = 90;
			this.txtMinimumSpan.WordWrap = true;
			// 
			// txtLowerSensorLimit
			// 
			this.txtLowerSensorLimit.AcceptsReturn = false;
			this.txtLowerSensorLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtLowerSensorLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtLowerSensorLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtLowerSensorLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtLowerSensorLimit.AutoSize = true;
			this.txtLowerSensorLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtLowerSensorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtLowerSensorLimit.CaptionLabel = "PARAM_SENSORSETUP_LWR_SENSRLIM";
			this.txtLowerSensorLimit.CaptionUnit = "";
			this.txtLowerSensorLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtLowerSensorLimit.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtLowerSensorLimit.CycleTimeText = -1;
			this.txtLowerSensorLimit.CycleTimeUnit = 0;
			this.txtLowerSensorLimit.HideSelection = true;
			this.txtLowerSensorLimit.LabelTextId = "PARAM_SENSORSETUP_LWR_SENSRLIM";
			this.txtLowerSensorLimit.LeftLabel = 0;
			this.txtLowerSensorLimit.LeftText = 220;
			this.txtLowerSensorLimit.LeftUnit = 426;
			this.txtLowerSensorLimit.Lines = new string[] { "HART264R ONLY HART264" };
			this.txtLowerSensorLimit.Location = new System.Drawing.Point(6, 45);
			this.txtLowerSensorLimit.Margin = new System.Windows.Forms.Padding(0);
			this.txtLowerSensorLimit.MaxLength = 32767;
			this.txtLowerSensorLimit.MaxLimt = "";
			this.txtLowerSensorLimit.MinLimt = "";
			this.txtLowerSensorLimit.Multiline = false;
			this.txtLowerSensorLimit.Name = "txtLowerSensorLimit";
			this.txtLowerSensorLimit.ObjectNameDispVal = "";
			this.txtLowerSensorLimit.ObjectNameText = "ptrbLowerSensorLimit";
			this.txtLowerSensorLimit.ObjectNameUnit = "ptrbSensorLimitUnit";
			this.txtLowerSensorLimit.PasswordChar = '\0';
			this.txtLowerSensorLimit.ReadOnly = false;
			this.txtLowerSensorLimit.RegisterStatusText = false;
			this.txtLowerSensorLimit.RegisterStatusUnit = false;
			this.txtLowerSensorLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtLowerSensorLimit.SetIcon = ParameterIcon.Default;
			this.txtLowerSensorLimit.SetPrecision = 4;
			this.txtLowerSensorLimit.ShowIcon = true;
			this.txtLowerSensorLimit.Size = new System.Drawing.Size(517, 20);
			this.txtLowerSensorLimit.SuppressResize = true;
			this.txtLowerSensorLimit.TabIndex = 2;
			this.txtLowerSensorLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLowerSensorLimit.TextWidth = 200;
			this.txtLowerSensorLimit.ToolTipIcon = null;
			this.txtLowerSensorLimit.ToolTipText = "PARAM_SENSORSETUP_LWR_LIM_TOOLTP";
			this.txtLowerSensorLimit.UnitTextId = "";
			this.txtLowerSensorLimit.UseSystemPasswordChar = false;
			this.txtLowerSensorLimit.VisibleLabel = true;
			this.txtLowerSensorLimit.VisibleUnit = true;
			this.txtLowerSensorLimit.WidthLabel = 190;
			this.txtLowerSensorLimit.WidthUnit = 90;
			this.txtLowerSensorLimit.WordWrap = true;
			// 
			// txtUpperSensorLimit
			// 
			this.txtUpperSensorLimit.AcceptsReturn = false;
			this.txtUpperSensorLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtUpperSensorLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtUpperSensorLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtUpperSensorLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtUpperSensorLimit.AutoSize = true;
			this.txtUpperSensorLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtUpperSensorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtUpperSensorLimit.CaptionLabel = "PARAM_SENSORSETUP_UPR_SENSRLIM";
			this.txtUpperSensorLimit.CaptionUnit = "";
			this.txtUpperSensorLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtUpperSensorLimit.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtUpperSensorLimit.CycleTimeText = -1;
			this.txtUpperSensorLimit.CycleTimeUnit = 0;
			this.txtUpperSensorLimit.HideSelection = true;
			this.txtUpperSensorLimit.LabelTextId = "PARAM_SENSORSETUP_UPR_SENSRLIM";
			this.txtUpperSensorLimit.LeftLabel = 0;
			this.txtUpperSensorLimit.LeftText = 220;
			this.txtUpperSensorLimit.LeftUnit = 426;
			this.txtUpperSensorLimit.Lines = new string[] { "HART264R ONLY HART264" };
			this.txtUpperSensorLimit.Location = new System.Drawing.Point(6, 18);
			this.txtUpperSensorLimit.Margin = new System.Windows.Forms.Padding(0);
			this.txtUpperSensorLimit.MaxLength = 32767;
			this.txtUpperSensorLimit.MaxLimt = "";
			this.txtUpperSensorLimit.MinLimt = "";
			this.txtUpperSensorLimit.Multiline = false;
			this.txtUpperSensorLimit.Name = "txtUpperSensorLimit";
			this.txtUpperSensorLimit.ObjectNameDispVal = "";
			this.txtUpperSensorLimit.ObjectNameText = "ptrbUpperSensorLimit";
			this.txtUpperSensorLimit.ObjectNameUnit = "ptrbSensorLimitUnit";
			this.txtUpperSensorLimit.PasswordChar = '\0';
			this.txtUpperSensorLimit.ReadOnly = false;
			this.txtUpperSensorLimit.RegisterStatusText = false;
			this.txtUpperSensorLimit.RegisterStatusUnit = false;
			this.txtUpperSensorLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtUpperSensorLimit.SetIcon = ParameterIcon.Default;
			this.txtUpperSensorLimit.SetPrecision = 4;
			this.txtUpperSensorLimit.ShowIcon = true;
			this.txtUpperSensorLimit.Size = new System.Drawing.Size(517, 20);
			this.txtUpperSensorLimit.SuppressResize = true;
			this.txtUpperSensorLimit.TabIndex = 2;
			this.txtUpperSensorLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtUpperSensorLimit.TextWidth = 200;
			this.txtUpperSensorLimit.ToolTipIcon = null;
			this.txtUpperSensorLimit.ToolTipText = "PARAM_SENSORSETUP_UPR_LIM_TOOLTP";
			this.txtUpperSensorLimit.UnitTextId = "";
			this.txtUpperSensorLimit.UseSystemPasswordChar = false;
			this.txtUpperSensorLimit.VisibleLabel = true;
			this.txtUpperSensorLimit.VisibleUnit = true;
			this.txtUpperSensorLimit.WidthLabel = 190;
			this.txtUpperSensorLimit.WidthUnit = 90;
			this.txtUpperSensorLimit.WordWrap = true;
			// 
			// SensorSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.grpSensorSetup);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SensorSetup";
			this.Size = new System.Drawing.Size(580, 281);
			this.grpSensorSetup.ResumeLayout(false);
			this.grpSensorSetup.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Private methods
		void SetControlWidth()
		{
			// Overrides the designer width of 300 once the view is attached.
			cboMaxWorkingPressureUnit.ComboWidth = 200;
			cboSensorTemperatureUnit.ComboWidth = 200;
			cboStaticPressureUnit.ComboWidth = 200;
		}

		/// <summary>
		/// Handler for objAlwaysView.Culture. SetAppletItemManagRef attaches it and Cleanup removes
		/// it.
		/// </summary>
		void ApplyResources(object sender, CustomEventArgs e)
		{
			UpdateDisplay();
		}

		void UpdateDisplay()
		{
			// Replaces the resource id set by the designer with the localized text, and runs again
			// on each culture change.
			grpSensorSetup.Text = objAlwaysView.LoadResString("DTM_SensorSetup_Grp");
		}

		/// <summary>
		/// ORs together the DataState flags of the same controls that DoCommit commits. The static
		/// pressure unit counts only when no module is present, which matches when Rearrange shows
		/// it.
		/// </summary>
		internal DataState GetModify()
		{
			DataState result = ((IRegUnregister)txtMaxWorkingPressure).ControlDataChanged();
			result |= ((IRegUnregister)cboMaxWorkingPressureUnit).ControlDataChanged();
			result |= ((IRegUnregister)cboSensorTemperatureUnit).ControlDataChanged();

			//++++++++++++++++++++++++++
			//added for Module Condition
			//++++++++++++++++++++++++++
			if(CheckForModule())
				return result;
			//+++++++++++++++++++++++++
			//Added for No Module
			//+++++++++++++++++++++++++
			result |= ((IRegUnregister)cboStaticPressureUnit).ControlDataChanged();
			return result;
		}

		/// <summary>
		/// Commits the editable controls in a fixed order and returns an id for the caller through
		/// sDownLoad. The id depends on whether a module is present.
		/// </summary>
		internal void DoCommit(ref string sDownLoad)
		{
			((IRegUnregister)txtMaxWorkingPressure).CommitParameterChange();
			((IRegUnregister)cboMaxWorkingPressureUnit).CommitParameterChange();
			((IRegUnregister)cboSensorTemperatureUnit).CommitParameterChange();
			// This is set before the module check so that the module case still reports a download
			// name; without a module it is replaced below.
			sDownLoad = "PARAM_SENSSETUP";
			//++++++++++++++++++++++++++
			//added for Module Condition
			//++++++++++++++++++++++++++
			if(CheckForModule())
				return;
			//+++++++++++++++++++++++++
			//Added for No Module
			//+++++++++++++++++++++++++
			((IRegUnregister)cboStaticPressureUnit).CommitParameterChange();
			// Only reached when no module is present, after the static pressure unit has also been
			// committed.
			sDownLoad = "PARAM_SENSSETUP_DIFF";
		}

		/// <summary>
		/// Write-only. It must be set before SetAppletItemManagRef, because that method and
		/// CheckForModule read objAlwaysView.
		/// </summary>
		internal IAlwaysView SetAlwaysView
		{
			set
			{
				objAlwaysView = value;
			}
		}

		/// <summary>
		/// Called from IView.Destroy. A NullReferenceException here is reported through the dialog
		/// and not thrown. blnDisposed then stays false, so a later call tries the cleanup again.
		/// </summary>
		internal void Cleanup()
		{
			try
			{
				//Added to dispose only once if called repeatedly
				if(blnDisposed)
					return;
				if(svItems != null)
				{
					// The view is unregistered before the item collection is disposed.
					svItems.AppletItemManager.fncUnRegisterView(this);
					svItems.Dispose();
					svItems = null;
				}
				objAlwaysView.Culture -= ApplyResources;
				objAlwaysView.ModuleInfo -= ModuleInfoEventHandler;
				objAlwaysView = null;
				blnDisposed = true;
			}
			catch(NullReferenceException e)
			{
				if(objDlg == null)
					objDlg = Dlg.GetInstance;
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, e.Message+e.StackTrace);
			}
		}

		/// <summary>
		/// Re-evaluates the static pressure unit's visibility on each ModuleInfo event.
		/// </summary>
		void ModuleInfoEventHandler(object sender, CustomEventArgs e)
		{
			Rearrange();
		}

		void Rearrange()
		{
			// Returns early once Cleanup has cleared objAlwaysView, so late module events do
			// nothing.
			if(objAlwaysView == null)
				return;
			//show the static pressure unit only when no module is present
			if(CheckForModule())
			{
				cboStaticPressureUnit.Visible = false;
			}
			else
			{
				cboStaticPressureUnit.Visible = true;
			}
		}

		/// <summary>
		/// True only for ModuleType.MODULE. Any other module type counts as no module.
		/// </summary>
		bool CheckForModule()
		{
			// Needs objAlwaysView to be set; callers reach it after SetAlwaysView.
			if(objAlwaysView.GetModuleType == ModuleType.MODULE)
				return true;
			return false;
		}

		/// <summary>
		/// ConvertPressure converts the max working pressure value from the previous unit
		/// to the newly selected unit.
		/// </summary>
		/// <param name="toUnit">The toUnit value.</param>
		/// <param name="fromUnit">The fromUnit value.</param>
		void ConvertPressure(int toUnit, int fromUnit)
		{			
			// Skipping equal units avoids a read and write for a notification that changed
			// nothing.
			if (toUnit == fromUnit) 
				return;
			// The stored value is read back, converted and written over itself, so it stays in
			// step with the unit now selected.
			double valToConvert = Convert.ToDouble(svItems.GetItemCurrentValue("MAX_WP_VALUE",false), objAlwaysView.CurrentFrameCulture);
			// The arguments are the value, then the source unit, then the target unit.
			valToConvert = Helper.ChangeUnitValueHart(valToConvert, fromUnit, toUnit );
			svItems.PutItemValue("MAX_WP_VALUE", valToConvert);
		}
		#endregion private methods

		#region IView Members
		/// <summary>
		/// Reports OK whatever Cleanup did, because Cleanup handles its own NullReferenceException.
		/// </summary>
		ViewResult IView.Destroy()
		{
			Cleanup();
			return ViewResult.OK;
		}

		/// <summary>
		/// Hiding needs no work from this view.
		/// </summary>
		ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}

		/// <summary>
		/// Example: intMaxWPUnit is 7 and a MAX_WP_UNIT notification brings 12. oldVal becomes 7
		/// and intMaxWPUnit becomes 12. ConvertPressure(12, 7) then reads MAX_WP_VALUE, converts it
		/// from unit 7 to unit 12 and writes it back.
		/// </summary>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{
				// State-only notifications carry no new value and are ignored.
				if(lStateInfo == (int)DTGSVItemManagerWrapper.StateInfo.StateInfoNotAvailableChanged ||
					lStateInfo == (int)DTGSVItemManagerWrapper.StateInfo.StateInfoViewSpecific)
					return ViewResult.OK;
				if(svItems == null)
					return ViewResult.OK;
				//get control info
				DTGSVItem objItem = svItems.GetItemByHandle(lAppletItemHandle);
				if(objItem == null)
					return ViewResult.OK;
				object val = svItems.GetItemCurrentValue(objItem);
				string itemName = objItem.ItemName;
				switch(itemName)
				{
					// MAX_WP_UNIT is the only item handled. Notifications for other items fall
					// through and return OK.
					case "MAX_WP_UNIT":
                        // intMaxWPUnit holds the unit seen at the previous notification, so the
                        // conversion runs from that unit to the new one and the stored unit is
                        // updated before converting.
                        int oldVal = intMaxWPUnit;
						intMaxWPUnit = Convert.ToInt32(val, objAlwaysView.CurrentFrameCulture);
						// When the same unit is reported again, intMaxWPUnit is unchanged and no
						// conversion runs.
						if(intMaxWPUnit != oldVal)
						{
							//convert pressure 
							ConvertPressure(intMaxWPUnit,oldVal);
						}
						break;
				}
				return ViewResult.OK;
			}
			catch(NullReferenceException e)
			{
				// Only NullReferenceException is caught here; other exception types propagate to
				// the caller.
				if(objDlg == null)
					objDlg = Dlg.GetInstance;
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, e.Message+e.StackTrace);
				return ViewResult.Failed;
			}
		}

		/// <summary>
		/// Registers the FDT items and then the two maximum working pressure items. Any failed
		/// registration returns Failed before any handler is attached or any display is set.
		/// </summary>
		ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
			try
			{
				ViewResult returnResult = ViewResult.Failed;
				svItems = new DTGSVItems(clsAppletItemManager,lViewHandle);
				// Taken from the item collection so the error handler below reuses it instead of
				// fetching the shared instance.
				objDlg = svItems.Dialog;
				// Any failed registration returns Failed before the event handlers are attached.
				if(!svItems.RegisterFDTItems())
					return returnResult;
				if(svItems.Register(DataTypeId.UNSIGNED8, "MAX_WP_UNIT", false, DTGSVItemType.Global) == null)
					return returnResult;
				if(svItems.Register(DataTypeId.Float, "MAX_WP_VALUE", false, DTGSVItemType.Global) == null)
					return returnResult;
				// The unit at registration, so that the first unit change converts from it.
				intMaxWPUnit = Convert.ToInt32(svItems.GetItemCurrentValue("MAX_WP_UNIT"), objAlwaysView.CurrentFrameCulture);
				// The Culture handler is attached before UpdateDisplay, so the group text is set
				// now and set again on each later culture change.
				if(objAlwaysView != null)
				{
					objAlwaysView.Culture += ApplyResources;
				}
				UpdateDisplay();
				// Runs after UpdateDisplay and before Rearrange.
				SetControlWidth();
				// Sets the static pressure unit's visibility for the current module state before
				// module changes start arriving.
				Rearrange();
				// Attached last, after Rearrange has applied the current module state.
				objAlwaysView.ModuleInfo += ModuleInfoEventHandler;
				return ViewResult.OK;
			}
			catch(NullReferenceException e)
			{
				if(objDlg == null)
					objDlg = Dlg.GetInstance;
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, e.Message+e.StackTrace);
				return ViewResult.Failed;
			}
		}

		/// <summary>
		/// Showing needs no work from this view.
		/// </summary>
		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}
		#endregion
		#region IContextHelp Members
		/// <summary>
		/// Always returns 0 for this view.
		/// </summary>
		int IContextHelp.ContextHelpID
		{
			get
			{
				return 0;
			}
		}
		#endregion
	}
}
