/*
 * A WinForms tab page that shows sensor temperature and static pressure statistics: logged minimum
 * and maximum values, event counters, and three time-outside-limit fields. The counters and logged
 * values carry object names set in the designer, while the three time fields are filled here from
 * item notifications. The host must set SetAlwaysView first and then call SetAppletItemManagRef.
 * That call creates the item set, subscribes to culture, module, lock and user-level events,
 * registers the three time items, and applies captions, widths, visibility and lock state.
 * NotifyChanged turns raw tick counts into day:hour:minute:second text, and Destroy unregisters
 * and unsubscribes through Cleanup.
 */
#region using directives

using DRAVEVIO.DTM500.Library;
using HART264;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace HART264
{
	/// <summary>The static and sensor temperature statistics tab page</summary>
	public sealed class CompensationStatic : UserControl, IView, IContextHelp
	{
		// internal controls
		#region Control Declarations
		///<summary>The system components container.</summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>Groupbox to display static and sensor temperature log.</summary>
		private System.Windows.Forms.GroupBox grpEventCount;
		/// <summary>Label 1 to display event count time.</summary>
		private System.Windows.Forms.Label label4;
		/// <summary>Label 2 to display event count time.</summary>
		private System.Windows.Forms.Label label3;
		/// <summary>Label 3 to display event count time.</summary>
		private System.Windows.Forms.Label label2;
		/// <summary>Number of Times outside High Static Pressure Limit value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLTUNoHighOverStatic;
		/// <summary>Number of Times outside Low Sensor Temperature Limit value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtFillingFluid_High;
		/// <summary>Number of Times outside High Sensor Temperature Limit value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtType_High;
		/// <summary>High static pressure log GroupBox.</summary>
		private System.Windows.Forms.GroupBox grpStatPressLog;
		/// <summary>High Static Pressure Value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtDiaphragmMaterial_Low;
		/// <summary>High Sensor Temperature Value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit1;
		/// <summary>Sensor Temperature Logs group box.</summary>
		private System.Windows.Forms.GroupBox grpSensTempLog;
		/// <summary>Low Sensor Temperature value.</summary>
		private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtQuantity;
		/// <summary>Time Outside High Static Pressure Limit value.</summary>
		private DRAVEVIO.DTM500.Library.Txt26Series txt26TimeOutHighStatPress;
		/// <summary>Time Outside Low Sensor Temperature Limit value.</summary>
		private DRAVEVIO.DTM500.Library.Txt26Series txt26TimeOutLowSensTempLimit;
		/// <summary>Time Outside High Sensor Temperature Limit value.</summary>
		private DRAVEVIO.DTM500.Library.Txt26Series txt26TimeHighSensTempLimit;
		/// <summary>
		/// Supplies resource strings, module type and lock status, and raises the events handled
		/// here. It is set through SetAlwaysView and cleared by Cleanup.
		/// </summary>
		IAlwaysView objAlwaysView;
		/// <summary>
		/// Null until SetAppletItemManagRef runs and again after Cleanup. NotifyChanged treats null
		/// as "not attached" and ignores the notification.
		/// </summary>
		DTGSVItems svItems = null;
	#endregion Control Declarations
		
		/// <summary>Process the release of resources.</summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged</param>																															
		protected override void Dispose( bool disposing )
		{
			// Dispose releases only the designer container; event and item cleanup happens in
			// Cleanup through IView.Destroy.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary> This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor. </summary>
		private void InitializeComponent()
		{
			this.grpEventCount = new System.Windows.Forms.GroupBox();
			this.txt26TimeOutHighStatPress = new DRAVEVIO.DTM500.Library.Txt26Series();
			this.txt26TimeOutLowSensTempLimit = new DRAVEVIO.DTM500.Library.Txt26Series();
			this.txt26TimeHighSensTempLimit = new DRAVEVIO.DTM500.Library.Txt26Series();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dtgLTUNoHighOverStatic = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.txtFillingFluid_High = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.txtType_High = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.grpStatPressLog = new System.Windows.Forms.GroupBox();
			this.txtDiaphragmMaterial_Low = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.dtgLabelTextUnit1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.grpSensTempLog = new System.Windows.Forms.GroupBox();
			this.txtQuantity = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.grpEventCount.SuspendLayout();
			this.grpStatPressLog.SuspendLayout();
			this.grpSensTempLog.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpEventCount
			// 
			this.grpEventCount.Controls.Add(this.txt26TimeOutHighStatPress);
			this.grpEventCount.Controls.Add(this.txt26TimeOutLowSensTempLimit);
			this.grpEventCount.Controls.Add(this.txt26TimeHighSensTempLimit);
			this.grpEventCount.Controls.Add(this.label4);
			this.grpEventCount.Controls.Add(this.label3);
			this.grpEventCount.Controls.Add(this.label2);
			this.grpEventCount.Controls.Add(this.dtgLTUNoHighOverStatic);
			this.grpEventCount.Controls.Add(this.txtFillingFluid_High);
			this.grpEventCount.Controls.Add(this.txtType_High);
			this.grpEventCount.Location = new System.Drawing.Point(0, 135);
			this.grpEventCount.Margin = new System.Windows.Forms.Padding(0);
			this.grpEventCount.Name = "grpEventCount";
			this.grpEventCount.Padding = new System.Windows.Forms.Padding(0);
			this.grpEventCount.Size = new System.Drawing.Size(576, 190);
			this.grpEventCount.TabIndex = 5;
			this.grpEventCount.TabStop = false;
			this.grpEventCount.Text = "DGN_COMPN_STAT_EVENT_COUNTRS";
			// 
			// txt26TimeOutHighStatPress
			// 
			this.txt26TimeOutHighStatPress.AcceptsReturn = false;
			this.txt26TimeOutHighStatPress.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeOutHighStatPress.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeOutHighStatPress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt26TimeOutHighStatPress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txt26TimeOutHighStatPress.AutoSize = true;
			this.txt26TimeOutHighStatPress.BackColorControl = System.Drawing.SystemColors.Window;
			this.txt26TimeOutHighStatPress.BoolPrecision = true;
			this.txt26TimeOutHighStatPress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt26TimeOutHighStatPress.CaptionLabel = "Time Outside High Static Pressure Limit";
			this.txt26TimeOutHighStatPress.CaptionUnit = null;
			this.txt26TimeOutHighStatPress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txt26TimeOutHighStatPress.HideSelection = true;
			this.txt26TimeOutHighStatPress.IconVisible = false;
			this.txt26TimeOutHighStatPress.LabelTextID = "DGN_COMPN_STAT_TIM_HI_PRES_LIM";
			this.txt26TimeOutHighStatPress.LeftLabel = 0;
			this.txt26TimeOutHighStatPress.LeftText = 240;
			this.txt26TimeOutHighStatPress.LeftUnit = 308;
			this.txt26TimeOutHighStatPress.Lines = new string[] {
        "txt26Series2"};
			this.txt26TimeOutHighStatPress.Location = new System.Drawing.Point(6, 153);
			this.txt26TimeOutHighStatPress.MaxLength = 32767;
			this.txt26TimeOutHighStatPress.Multiline = false;
			this.txt26TimeOutHighStatPress.Name = "txt26TimeOutHighStatPress";
			this.txt26TimeOutHighStatPress.ObjectNameText = "";
			this.txt26TimeOutHighStatPress.ObjectNameUnit = "";
			this.txt26TimeOutHighStatPress.PasswordChar = '\0';
			this.txt26TimeOutHighStatPress.ReadOnly = true;
			this.txt26TimeOutHighStatPress.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txt26TimeOutHighStatPress.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
			this.txt26TimeOutHighStatPress.SetPrecision = 4;
			this.txt26TimeOutHighStatPress.ShowIcon = true;
			this.txt26TimeOutHighStatPress.Size = new System.Drawing.Size(359, 20);
			this.txt26TimeOutHighStatPress.SuppressResize = true;
			this.txt26TimeOutHighStatPress.TabIndex = 2;
			this.txt26TimeOutHighStatPress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt26TimeOutHighStatPress.TextWidth = 62;
			this.txt26TimeOutHighStatPress.ToolTipIcon = null;
			this.txt26TimeOutHighStatPress.ToolTipText = "";
			this.txt26TimeOutHighStatPress.UnitTextID = "";
			this.txt26TimeOutHighStatPress.UseSystemPasswordChar = false;
			this.txt26TimeOutHighStatPress.VisibleLabel = true;
			this.txt26TimeOutHighStatPress.VisibleUnit = true;
			this.txt26TimeOutHighStatPress.WidthLabel = 210;
			this.txt26TimeOutHighStatPress.WidthUnit = 50;
			this.txt26TimeOutHighStatPress.WordWrap = true;
			// 
			// txt26TimeOutLowSensTempLimit
			// 
			this.txt26TimeOutLowSensTempLimit.AcceptsReturn = false;
			this.txt26TimeOutLowSensTempLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeOutLowSensTempLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeOutLowSensTempLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt26TimeOutLowSensTempLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txt26TimeOutLowSensTempLimit.AutoSize = true;
			this.txt26TimeOutLowSensTempLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txt26TimeOutLowSensTempLimit.BoolPrecision = true;
			this.txt26TimeOutLowSensTempLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt26TimeOutLowSensTempLimit.CaptionLabel = "DGN_COMPN_STAT_TIM_OUT_LOW";
			this.txt26TimeOutLowSensTempLimit.CaptionUnit = null;
			this.txt26TimeOutLowSensTempLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txt26TimeOutLowSensTempLimit.HideSelection = true;
			this.txt26TimeOutLowSensTempLimit.IconVisible = false;
			this.txt26TimeOutLowSensTempLimit.LabelTextID = "DGN_COMPN_STAT_TIM_OUT_LOW";
			this.txt26TimeOutLowSensTempLimit.LeftLabel = 0;
			this.txt26TimeOutLowSensTempLimit.LeftText = 240;
			this.txt26TimeOutLowSensTempLimit.LeftUnit = 308;
			this.txt26TimeOutLowSensTempLimit.Lines = new string[] {
        "txt26Series2"};
			this.txt26TimeOutLowSensTempLimit.Location = new System.Drawing.Point(6, 99);
			this.txt26TimeOutLowSensTempLimit.MaxLength = 32767;
			this.txt26TimeOutLowSensTempLimit.Multiline = false;
			this.txt26TimeOutLowSensTempLimit.Name = "txt26TimeOutLowSensTempLimit";
			this.txt26TimeOutLowSensTempLimit.ObjectNameText = "";
			this.txt26TimeOutLowSensTempLimit.ObjectNameUnit = "";
			this.txt26TimeOutLowSensTempLimit.PasswordChar = '\0';
			this.txt26TimeOutLowSensTempLimit.ReadOnly = true;
			this.txt26TimeOutLowSensTempLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txt26TimeOutLowSensTempLimit.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
			this.txt26TimeOutLowSensTempLimit.SetPrecision = 4;
			this.txt26TimeOutLowSensTempLimit.ShowIcon = true;
			this.txt26TimeOutLowSensTempLimit.Size = new System.Drawing.Size(359, 20);
			this.txt26TimeOutLowSensTempLimit.SuppressResize = true;
			this.txt26TimeOutLowSensTempLimit.TabIndex = 2;
			this.txt26TimeOutLowSensTempLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt26TimeOutLowSensTempLimit.TextWidth = 62;
			this.txt26TimeOutLowSensTempLimit.ToolTipIcon = null;
			this.txt26TimeOutLowSensTempLimit.ToolTipText = "";
			this.txt26TimeOutLowSensTempLimit.UnitTextID = "";
			this.txt26TimeOutLowSensTempLimit.UseSystemPasswordChar = false;
			this.txt26TimeOutLowSensTempLimit.VisibleLabel = true;
			this.txt26TimeOutLowSensTempLimit.VisibleUnit = true;
			this.txt26TimeOutLowSensTempLimit.WidthLabel = 210;
			this.txt26TimeOutLowSensTempLimit.WidthUnit = 50;
			this.txt26TimeOutLowSensTempLimit.WordWrap = true;
			// 
			// txt26TimeHighSensTempLimit
			// 
			this.txt26TimeHighSensTempLimit.AcceptsReturn = false;
			this.txt26TimeHighSensTempLimit.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeHighSensTempLimit.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txt26TimeHighSensTempLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txt26TimeHighSensTempLimit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txt26TimeHighSensTempLimit.AutoSize = true;
			this.txt26TimeHighSensTempLimit.BackColorControl = System.Drawing.SystemColors.Window;
			this.txt26TimeHighSensTempLimit.BoolPrecision = true;
			this.txt26TimeHighSensTempLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txt26TimeHighSensTempLimit.CaptionLabel = "DGN_COMPN_STAT_TIM_OUT_HI";
			this.txt26TimeHighSensTempLimit.CaptionUnit = null;
			this.txt26TimeHighSensTempLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txt26TimeHighSensTempLimit.HideSelection = true;
			this.txt26TimeHighSensTempLimit.IconVisible = false;
			this.txt26TimeHighSensTempLimit.LabelTextID = "DGN_COMPN_STAT_TIM_OUT_HI";
			this.txt26TimeHighSensTempLimit.LeftLabel = 0;
			this.txt26TimeHighSensTempLimit.LeftText = 240;
			this.txt26TimeHighSensTempLimit.LeftUnit = 308;
			this.txt26TimeHighSensTempLimit.Lines = new string[] {
        "txt26Series2"};
			this.txt26TimeHighSensTempLimit.Location = new System.Drawing.Point(6, 45);
			this.txt26TimeHighSensTempLimit.MaxLength = 32767;
			this.txt26TimeHighSensTempLimit.Multiline = false;
			this.txt26TimeHighSensTempLimit.Name = "txt26TimeHighSensTempLimit";
			this.txt26TimeHighSensTempLimit.ObjectNameText = "";
			this.txt26TimeHighSensTempLimit.ObjectNameUnit = "";
			this.txt26TimeHighSensTempLimit.PasswordChar = '\0';
			this.txt26TimeHighSensTempLimit.ReadOnly = true;
			this.txt26TimeHighSensTempLimit.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txt26TimeHighSensTempLimit.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
			this.txt26TimeHighSensTempLimit.SetPrecision = 4;
			this.txt26TimeHighSensTempLimit.ShowIcon = true;
			this.txt26TimeHighSensTempLimit.Size = new System.Drawing.Size(359, 20);
			this.txt26TimeHighSensTempLimit.SuppressResize = true;
			this.txt26TimeHighSensTempLimit.TabIndex = 2;
			this.txt26TimeHighSensTempLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt26TimeHighSensTempLimit.TextWidth = 62;
			this.txt26TimeHighSensTempLimit.ToolTipIcon = null;
			this.txt26TimeHighSensTempLimit.ToolTipText = "";
			this.txt26TimeHighSensTempLimit.UnitTextID = "";
			this.txt26TimeHighSensTempLimit.UseSystemPasswordChar = false;
			this.txt26TimeHighSensTempLimit.VisibleLabel = true;
			this.txt26TimeHighSensTempLimit.VisibleUnit = true;
			this.txt26TimeHighSensTempLimit.WidthLabel = 210;
			this.txt26TimeHighSensTempLimit.WidthUnit = 50;
			this.txt26TimeHighSensTempLimit.WordWrap = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(459, 157);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(145, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "DGN_COMPN_STAT_DATE";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(459, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(145, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "DGN_COMPN_STAT_DATE";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(459, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(145, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "DGN_COMPN_STAT_DATE";
			// 
			// dtgLTUNoHighOverStatic
			// 
			this.dtgLTUNoHighOverStatic.AcceptsReturn = false;
			this.dtgLTUNoHighOverStatic.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.dtgLTUNoHighOverStatic.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.dtgLTUNoHighOverStatic.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.dtgLTUNoHighOverStatic.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.dtgLTUNoHighOverStatic.AutoSize = true;
			this.dtgLTUNoHighOverStatic.BackColorControl = System.Drawing.SystemColors.Window;
			this.dtgLTUNoHighOverStatic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dtgLTUNoHighOverStatic.CaptionLabel = "DGN_COMPN_STAT_NO_HI_OVR_STAT";
			this.dtgLTUNoHighOverStatic.CaptionUnit = null;
			this.dtgLTUNoHighOverStatic.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.dtgLTUNoHighOverStatic.CycleTimeText = ((short)(10));
			this.dtgLTUNoHighOverStatic.CycleTimeUnit = ((short)(0));
			this.dtgLTUNoHighOverStatic.HideSelection = true;
			this.dtgLTUNoHighOverStatic.LabelTextId = "DGN_COMPN_STAT_NO_HI_OVR_STAT";
			this.dtgLTUNoHighOverStatic.LeftLabel = 0;
			this.dtgLTUNoHighOverStatic.LeftText = 240;
			this.dtgLTUNoHighOverStatic.LeftUnit = 625;
			this.dtgLTUNoHighOverStatic.Lines = new string[0];
			this.dtgLTUNoHighOverStatic.Location = new System.Drawing.Point(6, 126);
			this.dtgLTUNoHighOverStatic.MaxLength = 32767;
			this.dtgLTUNoHighOverStatic.MaxLimt = "";
			this.dtgLTUNoHighOverStatic.MinLimt = "";
			this.dtgLTUNoHighOverStatic.Multiline = false;
			this.dtgLTUNoHighOverStatic.Name = "dtgLTUNoHighOverStatic";
			this.dtgLTUNoHighOverStatic.ObjectNameDispVal = "";
			this.dtgLTUNoHighOverStatic.ObjectNameText = "PLUS_PRESSSURE_STATIC_COUNTER";
			this.dtgLTUNoHighOverStatic.ObjectNameUnit = "";
			this.dtgLTUNoHighOverStatic.PasswordChar = '\0';
			this.dtgLTUNoHighOverStatic.ReadOnly = false;
			this.dtgLTUNoHighOverStatic.RegisterStatusText = false;
			this.dtgLTUNoHighOverStatic.RegisterStatusUnit = false;
			this.dtgLTUNoHighOverStatic.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dtgLTUNoHighOverStatic.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.dtgLTUNoHighOverStatic.SetPrecision = 0;
			this.dtgLTUNoHighOverStatic.ShowIcon = true;
			this.dtgLTUNoHighOverStatic.Size = new System.Drawing.Size(620, 20);
			this.dtgLTUNoHighOverStatic.SuppressResize = true;
			this.dtgLTUNoHighOverStatic.TabIndex = 2;
			this.dtgLTUNoHighOverStatic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dtgLTUNoHighOverStatic.TextWidth = 379;
			this.dtgLTUNoHighOverStatic.ToolTipIcon = null;
			this.dtgLTUNoHighOverStatic.ToolTipText = "";
			this.dtgLTUNoHighOverStatic.UnitTextId = "";
			this.dtgLTUNoHighOverStatic.UseSystemPasswordChar = false;
			this.dtgLTUNoHighOverStatic.VisibleLabel = true;
			this.dtgLTUNoHighOverStatic.VisibleUnit = false;
			this.dtgLTUNoHighOverStatic.WidthLabel = 210;
			this.dtgLTUNoHighOverStatic.WidthUnit = 71;
			this.dtgLTUNoHighOverStatic.WordWrap = true;
			// 
			// txtFillingFluid_High
			// 
			this.txtFillingFluid_High.AcceptsReturn = false;
			this.txtFillingFluid_High.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtFillingFluid_High.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtFillingFluid_High.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtFillingFluid_High.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtFillingFluid_High.AutoSize = true;
			this.txtFillingFluid_High.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtFillingFluid_High.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtFillingFluid_High.CaptionLabel = "DGN_COMPN_STAT_LOW_OVR_TMP";
			this.txtFillingFluid_High.CaptionUnit = null;
			this.txtFillingFluid_High.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtFillingFluid_High.CycleTimeText = ((short)(10));
			this.txtFillingFluid_High.CycleTimeUnit = ((short)(0));
			this.txtFillingFluid_High.HideSelection = true;
			this.txtFillingFluid_High.LabelTextId = "DGN_COMPN_STAT_LOW_OVR_TMP";
			this.txtFillingFluid_High.LeftLabel = 0;
			this.txtFillingFluid_High.LeftText = 240;
			this.txtFillingFluid_High.LeftUnit = 625;
			this.txtFillingFluid_High.Lines = new string[0];
			this.txtFillingFluid_High.Location = new System.Drawing.Point(6, 72);
			this.txtFillingFluid_High.MaxLength = 32767;
			this.txtFillingFluid_High.MaxLimt = "";
			this.txtFillingFluid_High.MinLimt = "";
			this.txtFillingFluid_High.Multiline = false;
			this.txtFillingFluid_High.Name = "txtFillingFluid_High";
			this.txtFillingFluid_High.ObjectNameDispVal = "";
			this.txtFillingFluid_High.ObjectNameText = "MINUS_LOW_TEMPERATURE_COUNTER";
			this.txtFillingFluid_High.ObjectNameUnit = "";
			this.txtFillingFluid_High.PasswordChar = '\0';
			this.txtFillingFluid_High.ReadOnly = false;
			this.txtFillingFluid_High.RegisterStatusText = false;
			this.txtFillingFluid_High.RegisterStatusUnit = false;
			this.txtFillingFluid_High.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtFillingFluid_High.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.txtFillingFluid_High.SetPrecision = 0;
			this.txtFillingFluid_High.ShowIcon = true;
			this.txtFillingFluid_High.Size = new System.Drawing.Size(620, 20);
			this.txtFillingFluid_High.SuppressResize = true;
			this.txtFillingFluid_High.TabIndex = 2;
			this.txtFillingFluid_High.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFillingFluid_High.TextWidth = 379;
			this.txtFillingFluid_High.ToolTipIcon = null;
			this.txtFillingFluid_High.ToolTipText = "";
			this.txtFillingFluid_High.UnitTextId = "";
			this.txtFillingFluid_High.UseSystemPasswordChar = false;
			this.txtFillingFluid_High.VisibleLabel = true;
			this.txtFillingFluid_High.VisibleUnit = false;
			this.txtFillingFluid_High.WidthLabel = 210;
			this.txtFillingFluid_High.WidthUnit = 71;
			this.txtFillingFluid_High.WordWrap = true;
			// 
			// txtType_High
			// 
			this.txtType_High.AcceptsReturn = false;
			this.txtType_High.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtType_High.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtType_High.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtType_High.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtType_High.AutoSize = true;
			this.txtType_High.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtType_High.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtType_High.CaptionLabel = "DGN_COMPN_STAT_NO_OVR_TEMP";
			this.txtType_High.CaptionUnit = null;
			this.txtType_High.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtType_High.CycleTimeText = ((short)(10));
			this.txtType_High.CycleTimeUnit = ((short)(0));
			this.txtType_High.HideSelection = true;
			this.txtType_High.LabelTextId = "DGN_COMPN_STAT_NO_OVR_TEMP";
			this.txtType_High.LeftLabel = 0;
			this.txtType_High.LeftText = 240;
			this.txtType_High.LeftUnit = 625;
			this.txtType_High.Lines = new string[0];
			this.txtType_High.Location = new System.Drawing.Point(6, 18);
			this.txtType_High.MaxLength = 32767;
			this.txtType_High.MaxLimt = "";
			this.txtType_High.MinLimt = "";
			this.txtType_High.Multiline = false;
			this.txtType_High.Name = "txtType_High";
			this.txtType_High.ObjectNameDispVal = "";
			this.txtType_High.ObjectNameText = "PLUS_HIGH_TEMPERATURE_COUNTER";
			this.txtType_High.ObjectNameUnit = "SUN";
			this.txtType_High.PasswordChar = '\0';
			this.txtType_High.ReadOnly = false;
			this.txtType_High.RegisterStatusText = false;
			this.txtType_High.RegisterStatusUnit = false;
			this.txtType_High.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtType_High.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.txtType_High.SetPrecision = 0;
			this.txtType_High.ShowIcon = true;
			this.txtType_High.Size = new System.Drawing.Size(620, 20);
			this.txtType_High.SuppressResize = true;
			this.txtType_High.TabIndex = 2;
			this.txtType_High.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtType_High.TextWidth = 379;
			this.txtType_High.ToolTipIcon = null;
			this.txtType_High.ToolTipText = "";
			this.txtType_High.UnitTextId = "";
			this.txtType_High.UseSystemPasswordChar = false;
			this.txtType_High.VisibleLabel = true;
			this.txtType_High.VisibleUnit = false;
			this.txtType_High.WidthLabel = 210;
			this.txtType_High.WidthUnit = 71;
			this.txtType_High.WordWrap = true;
			// 
			// grpStatPressLog
			// 
			this.grpStatPressLog.Controls.Add(this.txtDiaphragmMaterial_Low);
			this.grpStatPressLog.Location = new System.Drawing.Point(0, 81);
			this.grpStatPressLog.Margin = new System.Windows.Forms.Padding(0);
			this.grpStatPressLog.Name = "grpStatPressLog";
			this.grpStatPressLog.Padding = new System.Windows.Forms.Padding(0);
			this.grpStatPressLog.Size = new System.Drawing.Size(576, 51);
			this.grpStatPressLog.TabIndex = 4;
			this.grpStatPressLog.TabStop = false;
			this.grpStatPressLog.Text = "DGN_COMPN_STAT_STATIC_PRES_LOG";
			// 
			// txtDiaphragmMaterial_Low
			// 
			this.txtDiaphragmMaterial_Low.AcceptsReturn = false;
			this.txtDiaphragmMaterial_Low.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDiaphragmMaterial_Low.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDiaphragmMaterial_Low.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtDiaphragmMaterial_Low.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtDiaphragmMaterial_Low.AutoSize = true;
			this.txtDiaphragmMaterial_Low.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtDiaphragmMaterial_Low.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtDiaphragmMaterial_Low.CaptionLabel = "DGN_COMPN_STAT_MAX_STAT_VAL";
			this.txtDiaphragmMaterial_Low.CaptionUnit = null;
			this.txtDiaphragmMaterial_Low.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtDiaphragmMaterial_Low.CycleTimeText = ((short)(10));
			this.txtDiaphragmMaterial_Low.CycleTimeUnit = ((short)(10));
			this.txtDiaphragmMaterial_Low.HideSelection = true;
			this.txtDiaphragmMaterial_Low.LabelTextId = "DGN_COMPN_STAT_MAX_STAT_VAL";
			this.txtDiaphragmMaterial_Low.LeftLabel = 0;
			this.txtDiaphragmMaterial_Low.LeftText = 240;
			this.txtDiaphragmMaterial_Low.LeftUnit = 336;
			this.txtDiaphragmMaterial_Low.Lines = new string[0];
			this.txtDiaphragmMaterial_Low.Location = new System.Drawing.Point(6, 18);
			this.txtDiaphragmMaterial_Low.MaxLength = 32767;
			this.txtDiaphragmMaterial_Low.MaxLimt = "";
			this.txtDiaphragmMaterial_Low.MinLimt = "";
			this.txtDiaphragmMaterial_Low.Multiline = false;
			this.txtDiaphragmMaterial_Low.Name = "txtDiaphragmMaterial_Low";
			this.txtDiaphragmMaterial_Low.ObjectNameDispVal = "";
			this.txtDiaphragmMaterial_Low.ObjectNameText = "MAX_STATIC_PRESSURE_VALUE";
			this.txtDiaphragmMaterial_Low.ObjectNameUnit = "SUN";
			this.txtDiaphragmMaterial_Low.PasswordChar = '\0';
			this.txtDiaphragmMaterial_Low.ReadOnly = false;
			this.txtDiaphragmMaterial_Low.RegisterStatusText = false;
			this.txtDiaphragmMaterial_Low.RegisterStatusUnit = false;
			this.txtDiaphragmMaterial_Low.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDiaphragmMaterial_Low.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.txtDiaphragmMaterial_Low.SetPrecision = 0;
			this.txtDiaphragmMaterial_Low.ShowIcon = true;
			this.txtDiaphragmMaterial_Low.Size = new System.Drawing.Size(426, 20);
			this.txtDiaphragmMaterial_Low.SuppressResize = true;
			this.txtDiaphragmMaterial_Low.TabIndex = 2;
			this.txtDiaphragmMaterial_Low.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDiaphragmMaterial_Low.TextWidth = 90;
			this.txtDiaphragmMaterial_Low.ToolTipIcon = null;
			this.txtDiaphragmMaterial_Low.ToolTipText = "";
			this.txtDiaphragmMaterial_Low.UnitTextId = "";
			this.txtDiaphragmMaterial_Low.UseSystemPasswordChar = false;
			this.txtDiaphragmMaterial_Low.VisibleLabel = true;
			this.txtDiaphragmMaterial_Low.VisibleUnit = true;
			this.txtDiaphragmMaterial_Low.WidthLabel = 210;
			this.txtDiaphragmMaterial_Low.WidthUnit = 90;
			this.txtDiaphragmMaterial_Low.WordWrap = true;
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
			this.dtgLabelTextUnit1.CaptionLabel = "DGN_COMPN_STAT_MAX_TEMP_VAL";
			this.dtgLabelTextUnit1.CaptionUnit = null;
			this.dtgLabelTextUnit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.dtgLabelTextUnit1.CycleTimeText = ((short)(10));
			this.dtgLabelTextUnit1.CycleTimeUnit = ((short)(10));
			this.dtgLabelTextUnit1.HideSelection = true;
			this.dtgLabelTextUnit1.LabelTextId = "DGN_COMPN_STAT_MAX_TEMP_VAL";
			this.dtgLabelTextUnit1.LeftLabel = 0;
			this.dtgLabelTextUnit1.LeftText = 240;
			this.dtgLabelTextUnit1.LeftUnit = 336;
			this.dtgLabelTextUnit1.Lines = new string[0];
			this.dtgLabelTextUnit1.Location = new System.Drawing.Point(6, 45);
			this.dtgLabelTextUnit1.MaxLength = 32767;
			this.dtgLabelTextUnit1.MaxLimt = "";
			this.dtgLabelTextUnit1.MinLimt = "";
			this.dtgLabelTextUnit1.Multiline = false;
			this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
			this.dtgLabelTextUnit1.ObjectNameDispVal = "";
			this.dtgLabelTextUnit1.ObjectNameText = "MAX_TEMPERATURE_VALUE";
			this.dtgLabelTextUnit1.ObjectNameUnit = "TUN";
			this.dtgLabelTextUnit1.PasswordChar = '\0';
			this.dtgLabelTextUnit1.ReadOnly = false;
			this.dtgLabelTextUnit1.RegisterStatusText = false;
			this.dtgLabelTextUnit1.RegisterStatusUnit = false;
			this.dtgLabelTextUnit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dtgLabelTextUnit1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.dtgLabelTextUnit1.SetPrecision = 0;
			this.dtgLabelTextUnit1.ShowIcon = true;
			this.dtgLabelTextUnit1.Size = new System.Drawing.Size(426, 20);
			this.dtgLabelTextUnit1.SuppressResize = true;
			this.dtgLabelTextUnit1.TabIndex = 2;
			this.dtgLabelTextUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dtgLabelTextUnit1.TextWidth = 90;
			this.dtgLabelTextUnit1.ToolTipIcon = null;
			this.dtgLabelTextUnit1.ToolTipText = "";
			this.dtgLabelTextUnit1.UnitTextId = "";
			this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
			this.dtgLabelTextUnit1.VisibleLabel = true;
			this.dtgLabelTextUnit1.VisibleUnit = true;
			this.dtgLabelTextUnit1.WidthLabel = 210;
			this.dtgLabelTextUnit1.WidthUnit = 90;
			this.dtgLabelTextUnit1.WordWrap = true;
			// 
			// grpSensTempLog
			// 
			this.grpSensTempLog.Controls.Add(this.dtgLabelTextUnit1);
			this.grpSensTempLog.Controls.Add(this.txtQuantity);
			this.grpSensTempLog.Location = new System.Drawing.Point(0, 0);
			this.grpSensTempLog.Margin = new System.Windows.Forms.Padding(0);
			this.grpSensTempLog.Name = "grpSensTempLog";
			this.grpSensTempLog.Padding = new System.Windows.Forms.Padding(0);
			this.grpSensTempLog.Size = new System.Drawing.Size(576, 78);
			this.grpSensTempLog.TabIndex = 3;
			this.grpSensTempLog.TabStop = false;
			this.grpSensTempLog.Text = "DGN_COMPN_STAT_SENS_TEMP_LOG";
			// 
			// txtQuantity
			// 
			this.txtQuantity.AcceptsReturn = false;
			this.txtQuantity.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtQuantity.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtQuantity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtQuantity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtQuantity.AutoSize = true;
			this.txtQuantity.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtQuantity.CaptionLabel = "DGN_COMPN_STAT_MIN_TEMP_VAL";
			this.txtQuantity.CaptionUnit = null;
			this.txtQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtQuantity.CycleTimeText = ((short)(10));
			this.txtQuantity.CycleTimeUnit = ((short)(10));
			this.txtQuantity.HideSelection = true;
			this.txtQuantity.LabelTextId = "DGN_COMPN_STAT_MIN_TEMP_VAL";
			this.txtQuantity.LeftLabel = 0;
			this.txtQuantity.LeftText = 240;
			this.txtQuantity.LeftUnit = 336;
			this.txtQuantity.Lines = new string[0];
			this.txtQuantity.Location = new System.Drawing.Point(6, 18);
			this.txtQuantity.MaxLength = 32767;
			this.txtQuantity.MaxLimt = "";
			this.txtQuantity.MinLimt = "";
			this.txtQuantity.Multiline = false;
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.ObjectNameDispVal = "";
			this.txtQuantity.ObjectNameText = "MIN_TEMPERATURE_VALUE";
			this.txtQuantity.ObjectNameUnit = "TUN";
			this.txtQuantity.PasswordChar = '\0';
			this.txtQuantity.ReadOnly = false;
			this.txtQuantity.RegisterStatusText = false;
			this.txtQuantity.RegisterStatusUnit = false;
			this.txtQuantity.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtQuantity.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.MonoChromeIcon;
			this.txtQuantity.SetPrecision = 0;
			this.txtQuantity.ShowIcon = true;
			this.txtQuantity.Size = new System.Drawing.Size(426, 20);
			this.txtQuantity.SuppressResize = true;
			this.txtQuantity.TabIndex = 2;
			this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQuantity.TextWidth = 90;
			this.txtQuantity.ToolTipIcon = null;
			this.txtQuantity.ToolTipText = "";
			this.txtQuantity.UnitTextId = "";
			this.txtQuantity.UseSystemPasswordChar = false;
			this.txtQuantity.VisibleLabel = true;
			this.txtQuantity.VisibleUnit = true;
			this.txtQuantity.WidthLabel = 210;
			this.txtQuantity.WidthUnit = 90;
			this.txtQuantity.WordWrap = true;
			// 
			// CompensationStatic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.grpEventCount);
			this.Controls.Add(this.grpStatPressLog);
			this.Controls.Add(this.grpSensTempLog);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CompensationStatic";
			this.Size = new System.Drawing.Size(594, 340);
			this.grpEventCount.ResumeLayout(false);
			this.grpEventCount.PerformLayout();
			this.grpStatPressLog.ResumeLayout(false);
			this.grpStatPressLog.PerformLayout();
			this.grpSensTempLog.ResumeLayout(false);
			this.grpSensTempLog.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion		
		/// <summary>
		/// Used as the source name in logged error messages.
		/// </summary>
		string strComponentName = "Diagnosis_CompensationStatic";
		/// <summary>
		/// Set to true only at the end of a Cleanup run that completed without an exception.
		/// </summary>
		bool blnDisposed;
		
		/// <summary>This is compensation static constructor</summary> 
		public CompensationStatic()
		{			
			//			
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
				
		/// <summary>
		/// Returns true only when all three Register calls return a non-null item.
		/// </summary>
		private bool RegisterSVDObjects()
		{
			// These item names must match the cases in NotifyChanged. The first failed
			// registration stops the rest, and the caller then returns Failed.
			if (svItems.Register(DataTypeId.HART2x, "PLUS_PRESSSURE_STATIC_TIME", true, 0, 10, DTGSVItemType.BlockSingle) == null)
			{
				return false;
			}
			if (svItems.Register(DataTypeId.HART2x, "MINUS_LOW_TEMPERATURE_TIME", true, 0, 10, DTGSVItemType.BlockSingle) == null)
			{
				return false;
			}
			if (svItems.Register(DataTypeId.HART2x, "PLUS_HIGH_TEMPERATURE_TIME", true, 0, 10, DTGSVItemType.BlockSingle) == null)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Runs from SetAppletItemManagRef after UpdateDisplay, so the designer's widths hold only
		/// until the view is attached.
		/// </summary>
		private void SetControlWidth()
		{
			// This replaces the designer's TextWidth values of 62 and 379 with one width of 90 for
			// every field.
			this.dtgLabelTextUnit1.TextWidth = 90;
			this.txt26TimeHighSensTempLimit.TextWidth = 90;
			this.txt26TimeOutHighStatPress.TextWidth = 90;
			this.dtgLTUNoHighOverStatic.TextWidth = 90;
			this.txt26TimeOutLowSensTempLimit.TextWidth = 90;
			this.txtDiaphragmMaterial_Low.TextWidth = 90;
			this.txtFillingFluid_High.TextWidth = 90;
			this.txtQuantity.TextWidth = 90;
			this.txtType_High.TextWidth = 90;
		}
		/// <summary>
		/// Handles ModuleInfo. The event arguments are ignored, and the module type is read again
		/// from objAlwaysView.
		/// </summary>
		private void RearrangeEventHandler(object sender, CustomEventArgs e)
		{
			Rearrange();
		}
		/// <summary>
		/// Shared by the FDTLockStatus and UserLevelUpdate events, so either event re-evaluates the
		/// current lock state.
		/// </summary>
		private void UpdateGUIEventHandler(object sender, CustomEventArgs e)
		{
			UpdateGUI();
		}
		private void UpdateGUI()
		{
			// The lock only disables the three time-outside-limit fields; the counters and logged
			// values keep their state.
			if (objAlwaysView.GetFDTLockStatus)
			{
				this.txt26TimeHighSensTempLimit.Enabled = false;
				this.txt26TimeOutHighStatPress.Enabled = false;
				this.txt26TimeOutLowSensTempLimit.Enabled = false;
			}
			else
			{
				this.txt26TimeHighSensTempLimit.Enabled = true;
				this.txt26TimeOutHighStatPress.Enabled = true;
				this.txt26TimeOutLowSensTempLimit.Enabled = true;
			}
		}
		private void Rearrange()
		{
			// Only module type 1 shows the high static pressure counter, its time field and its
			// date label.
			if (objAlwaysView.GetModuleType == 1)
			{
				this.dtgLTUNoHighOverStatic.Visible = true;
				this.txt26TimeOutHighStatPress.Visible = true;
				this.label4.Visible = true;
			}
			else
			{
				this.dtgLTUNoHighOverStatic.Visible = false;
				this.txt26TimeOutHighStatPress.Visible = false;
				this.label4.Visible = false;
			}
		}
		/// <summary>
		/// Handles the Culture event, so a culture change reloads every caption that UpdateDisplay
		/// sets.
		/// </summary>
		private void ApplyResources(object sender, CustomEventArgs e)
		{
			UpdateDisplay();			
		}
		/// <summary>
		/// Group and date captions are reloaded from resources by key; the designer text holds only
		/// the keys.
		/// </summary>
		private void UpdateDisplay()
		{
			this.grpSensTempLog.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_SENS_TEMP_LOG");
			this.grpStatPressLog.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_STATIC_PRES_LOG");
			this.grpEventCount.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_EVENT_COUNTRS");
			this.label2.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_DATE");
			this.label3.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_DATE");
			this.label4.Text = objAlwaysView.LoadResString("DGN_COMPN_STAT_DATE");
		}
		/// <summary>
		/// With a null objAlwaysView no handlers are attached, and the later UpdateDisplay call
		/// throws instead.
		/// </summary>
		private void RegisterEvent()
		{
			if (this.objAlwaysView != null)
			{
				this.objAlwaysView.Culture += new EventHandler<CustomEventArgs>(this.ApplyResources);
				this.objAlwaysView.ModuleInfo += new EventHandler<CustomEventArgs>(this.RearrangeEventHandler);
				this.objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(this.UpdateGUIEventHandler);
				// The same handler is attached to two events; Cleanup detaches it from both.
				this.objAlwaysView.UserLevelUpdate += new EventHandler<CustomEventArgs>(this.UpdateGUIEventHandler);
			}
		}
		/// <summary>
		/// Must be set before SetAppletItemManagRef runs, because UpdateDisplay, Rearrange and
		/// UpdateGUI dereference objAlwaysView. A null here makes that method log the
		/// NullReferenceException and return Failed.
		/// </summary>
		internal IAlwaysView SetAlwaysView
		{
			set
			{
				this.objAlwaysView = value;
			}
		}
		/// <summary>
		/// The error dialog used by all catch blocks. It is taken from svItems.Dialog when the item
		/// set is created, otherwise from the shared Dlg instance.
		/// </summary>
		private IDlg objDlg;
		/// <summary>
		/// Called from IView.Destroy. Only NullReferenceException is caught, so any other exception
		/// from the unregister or dispose calls reaches the caller with blnDisposed still false.
		/// </summary>
		internal void Cleanup()
		{
			try
			{
				// Cleanup runs its body at most once. blnDisposed is set only after every step
				// succeeds, so a thrown exception leaves it false.
				if (blnDisposed)
				{
					return;
				}
				if (this.svItems != null)
				{
					// The view is unregistered from the item manager before the item set is
					// disposed and released.
					this.svItems.AppletItemManager.fncUnRegisterView(this);
					this.svItems.Dispose();
					this.svItems = null;
				}
				// Removing with a new delegate works because delegates compare equal by target and
				// method. If objAlwaysView is null, this throws and is logged below.
				this.objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(this.ApplyResources);
				this.objAlwaysView.ModuleInfo -= new EventHandler<CustomEventArgs>(this.RearrangeEventHandler);
				this.objAlwaysView.FDTLockStatus -= new EventHandler<CustomEventArgs>(this.UpdateGUIEventHandler);
				this.objAlwaysView.UserLevelUpdate -= new EventHandler<CustomEventArgs>(this.UpdateGUIEventHandler);
				this.objAlwaysView = null;
				this.blnDisposed = true;
			}
			catch (NullReferenceException ex)
			{
				// Falls back to the shared dialog when no item set has supplied one.
				if (null == objDlg)
				{
					objDlg = DRAVEVIO.DTM500.Library.Dlg.GetInstance;
				}
				// Logs the message and stack trace under strComponentName; Cleanup itself returns
				// normally.
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ex.Message + ex.StackTrace);
			}
		}
		/// <summary>
		/// Reports OK even when Cleanup logged an error.
		/// </summary>
		ViewResult IView.Destroy()
		{
			Cleanup();
			return ViewResult.OK;
		}
		/// <summary>
		/// Hide and Show do no work and always report OK.
		/// </summary>
		ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}
		/// <summary>
		/// Called once per changed item handle. Only the handle is used; the shadow, state and user
		/// arguments are ignored.
		/// </summary>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{
				// Notifications arriving before SetAppletItemManagRef or after Cleanup are ignored
				// and still report success.
				if (svItems == null)
				{
					return ViewResult.OK;
				}
				DTGSVItem item = this.svItems.GetItemByHandle(lAppletItemHandle);
				// Handles that do not belong to this view's items are ignored.
				if (item == null)
				{
					return ViewResult.OK;
				}
				// Read as object, so the conversion below depends on the value being a boxed
				// double.
				object varValue = this.svItems.GetItemCurrentValue(item);

				switch (item.ItemName)
				{
					case "PLUS_PRESSSURE_STATIC_TIME":
						{
							// The raw value counts 25 ms ticks, so seconds = count × 0.025; for
							// example, 144000 ticks give 3600 s, shown as "0:1:0:0". Fields are
							// not zero-padded and fractional seconds are dropped. The unboxing
							// cast needs a boxed double.
							System.TimeSpan t = System.TimeSpan.FromSeconds((double)varValue * 0.025);
							this.txt26TimeOutHighStatPress.Text = t.Days + ":" + t.Hours + ":" + t.Minutes + ":" + t.Seconds;
							break;
						}
					// Same 25 ms conversion and format as above, written to the low sensor
					// temperature field.
					case "MINUS_LOW_TEMPERATURE_TIME":
						{
							System.TimeSpan t = System.TimeSpan.FromSeconds((double)varValue * 0.025);
							this.txt26TimeOutLowSensTempLimit.Text = t.Days + ":" + t.Hours + ":" + t.Minutes + ":" + t.Seconds;
							break;
						}
					// Same conversion again, for the high sensor temperature field. Item names not
					// listed fall through and still return OK.
					case "PLUS_HIGH_TEMPERATURE_TIME":
						{
							System.TimeSpan t = System.TimeSpan.FromSeconds((double)varValue * 0.025);
							this.txt26TimeHighSensTempLimit.Text = t.Days + ":" + t.Hours + ":" + t.Minutes + ":" + t.Seconds;
							break;
						}
				}
					
				return ViewResult.OK;
			}
			catch (NullReferenceException ne)
			{

				// A null current value makes the unboxing cast throw NullReferenceException. That
				// exception lands here and the call reports Failed.
				if (null == objDlg)
				{
					objDlg = DRAVEVIO.DTM500.Library.Dlg.GetInstance;
				}
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ne.Message + ne.StackTrace);
				return ViewResult.Failed;

			}
		}
		/// <summary>
		/// Attaches the view to an item manager. Every early return reports Failed, and any work
		/// already done, such as svItems creation or event subscriptions, stays in place.
		/// </summary>
		ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
		    try
            {
                // Stays Failed and is returned only from the two registration checks below.
                ViewResult viewResult = ViewResult.Failed;
			    // objDlg is taken from the new item set so later errors go to this view's dialog;
			    // the shared Dlg instance is only a fallback.
			    this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                this.objDlg = this.svItems.Dialog;
			    // If the FDT items fail, neither the events nor the three time items get
			    // registered, but svItems is already non-null.
			    if(!svItems.RegisterFDTItems())
			    {
				    return viewResult;
			    }
                // When called off the UI thread, the event subscriptions are queued and may be
                // attached only after this method has returned.
                if (this.InvokeRequired)
                {
                    // BeginInvoke posts work to the control's thread, which needs the control's
                    // handle to exist.
                    this.BeginInvoke((MethodInvoker)delegate { this.RegisterEvent(); });
                }
                else
                {
                    this.RegisterEvent();
                }
                // On failure here, the event subscriptions made above remain attached until
                // Cleanup.
                if (!this.RegisterSVDObjects())
                {
                    return viewResult;
                }
                // Captions, widths and visibility are applied before the lock state, both on the
                // UI thread.
                if (this.InvokeRequired)
                {
                    // Posted calls run in posting order, so captions, widths and visibility are
                    // applied before the UpdateGUI call posted next.
                    this.BeginInvoke((MethodInvoker)delegate { this.UpdateDisplay(); this.SetControlWidth(); this.Rearrange(); });
                }
                else
                {
                    this.UpdateDisplay();
                    this.SetControlWidth();
                    this.Rearrange();
                }
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate { this.UpdateGUI(); });
                }
                else
                {
                    this.UpdateGUI();
                }
			    // OK can return before the posted UI updates have run.
			    return ViewResult.OK;
            }
            catch (NullReferenceException ne)
            {

                // Falls back to the shared dialog when the failure came before svItems.Dialog was
                // read.
                if (null == objDlg)
                {
                    objDlg = DRAVEVIO.DTM500.Library.Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ne.Message + ne.StackTrace);
                return ViewResult.Failed;

            }
		}
		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}
		/// <summary>
		/// Always 0; no context help topic is tied to this page.
		/// </summary>
		int IContextHelp.ContextHelpID
		{
			get
			{
				return 0;
			}
		}
	}
}
