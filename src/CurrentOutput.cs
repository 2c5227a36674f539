/*
 * Provides a calibration page that moves the device's output current between standard mode and
 * fixed 4 mA and 20 mA levels, and stores an entered measured current as a zero or gain trim. The
 * host assigns SetAlwaysView first, then calls SetAppletItemManagRef, which registers the float
 * items, the two trim records and the event handlers the rest of the page relies on. Choosing a
 * radio button writes levelCurr and starts SetLevelCurr, and the adjust button then writes the
 * entered value to the zero or gain item and forces the trim sequence picked by that radio.
 * Sequence and record state changes arrive through NotifyChanged, and an aborted sequence
 * re-checks the earlier radio, with two flags stopping the handlers from sending again. Cleanup
 * undoes the registrations and is guarded by blnDisposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// UserControl - CurrentOutput
    /// </summary>
    public sealed class CurrentOutput : UserControl, IView, IContextHelp
    {
        /// <summary>
        /// 
        /// </summary>
        internal const string RECORD_NAME_46 = "Write_TRIM_PRIMARY_VARIABLE_CURRENT_DAC_GAIN_46";

        /// <summary>
        /// 
        /// </summary>
        internal const string RECORD_NAME_45 = "Write_TRIM_PRIMARY_VARIABLE_CURRENT_DAC_ZERO_45";

        /// <summary>
        /// 
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        private GroupBox grpBalancePoints;

        /// <summary>
        /// 
        /// </summary>
        private GroupBox grpMeasuredValue;

        /// <summary>
        /// 
        /// </summary>
        private DTGLabelTextUnit txtCurrentOutput;

        /// <summary>
        /// 
        /// </summary>
        private RadioButton radioAdjustment_20_mA;

        /// <summary>
        /// 
        /// </summary>
        private RadioButton radioAdjustment_4_mA;

        /// <summary>
        /// 
        /// </summary>
        private RadioButton radioStandardMode;

        /// <summary>
        /// 
        /// </summary>
        private DTGLabelTextUnit txtMeasuredCurrent;

        /// <summary>
        /// 
        /// </summary>
        private Button btnAdjust;

        /// <summary>
        /// 
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// Creating an object for Interface - IAlwaysView
        /// </summary>
        private IAlwaysView objAlwaysView;

        /// <summary>
        /// 
        /// </summary>
        private DTGSVItems svItems;

        /// <summary>
        /// It just handles the logic, when CurrentOutput object gets disposed.
        /// </summary>
        private bool blnDisposed = false;

        /// <summary>
        /// 
        /// </summary>
        private IDlg objDlg;

        /// <summary>
        /// 
        /// </summary>
        private DTGSequenceManager sequenceManager;

        /// <summary>
        /// 
        /// </summary>
        private DTGRecordManager recMgr;

        /// <summary>
        /// 
        /// </summary>
        private DTGSequence seqDownload;

        /// <summary>
        /// 
        /// </summary>
        private ResponseCodesReader objResCodeReader;

        /// <summary>
        /// 
        /// </summary>
        private string strCurrentSequence;

        /// <summary>
        /// 
        /// </summary>
        private bool blnWriteActive = false;

        /// <summary>
        /// 
        /// </summary>
        private double dblTempValue;

        /// <summary>
        /// 
        /// </summary>
        private double dblBeforeDownload;

        /// <summary>
        /// It stores the string as to which set item Value will get called.
        /// </summary>
        private string strDownload;

        /// <summary>
        /// It stores the value of the string if called from the DTM Frame.
        /// </summary>
        private bool blnCallFromFrame = false;

        /// <summary>
        /// Stores the reference of the callback function.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;

        /// <summary>
        /// boolean flag for adjust button click.
        /// </summary>
        private bool blnadjustclick = false;

        /// <summary>
        /// boolean flag for radio button click.
        /// </summary>
        private bool blnFirstRestoreEvent = false;

        /// <summary>
        /// boolean flag for radio button click.
        /// </summary>
        private bool blnSecondRestoreEvent = false;

        /// <summary>
        /// 
        /// </summary>
        private int intPreviousMode = 0;

        /// <summary>
        /// Releases the resources given to components of the class.
        /// </summary>
        /// <param name="disposing">It determines whether the unmanaged resources should be deleted
        /// or not.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; item, event and record registrations
            // are undone by Cleanup, which IView.Destroy calls, so it must run before this control
            // is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            grpBalancePoints = new GroupBox();
            btnAdjust = new Button();
            txtMeasuredCurrent = new DTGLabelTextUnit();
            radioAdjustment_20_mA = new RadioButton();
            radioAdjustment_4_mA = new RadioButton();
            radioStandardMode = new RadioButton();
            grpMeasuredValue = new GroupBox();
            txtCurrentOutput = new DTGLabelTextUnit();
            toolTip1 = new ToolTip(components);
            grpBalancePoints.SuspendLayout();
            grpMeasuredValue.SuspendLayout();
            SuspendLayout();
            // 
            // grpBalancePoints
            // 
            grpBalancePoints.Controls.Add(btnAdjust);
            grpBalancePoints.Controls.Add(txtMeasuredCurrent);
            grpBalancePoints.Controls.Add(radioAdjustment_20_mA);
            grpBalancePoints.Controls.Add(radioAdjustment_4_mA);
            grpBalancePoints.Controls.Add(radioStandardMode);
            grpBalancePoints.Location = new Point(0, 52);
            grpBalancePoints.Margin = new Padding(0);
            grpBalancePoints.Name = "grpBalancePoints";
            grpBalancePoints.Padding = new Padding(0);
            grpBalancePoints.Size = new Size(560, 153);
            grpBalancePoints.TabIndex = 3;
            grpBalancePoints.TabStop = false;
            grpBalancePoints.Text = "CAL_CUROUTPT_BALANCEPT";
            // 
            // btnAdjust
            // 
            btnAdjust.Location = new Point(367, 96);
            btnAdjust.Name = "btnAdjust";
            btnAdjust.Size = new Size(75, 23);
            btnAdjust.TabIndex = 7;
            btnAdjust.Text = "CAL_CUROUTPT_BTNADJUST";
            btnAdjust.UseVisualStyleBackColor = true;
            btnAdjust.Click += new EventHandler(btnAdjust_Click);
            btnAdjust.MouseEnter += new EventHandler(btnAdjust_MouseEnter);
            // 
            // txtMeasuredCurrent
            // 
            txtMeasuredCurrent.AcceptsReturn = false;
            txtMeasuredCurrent.AlignmentLabel = ContentAlignment.MiddleLeft;
            txtMeasuredCurrent.AlignmentUnit = ContentAlignment.MiddleLeft;
            txtMeasuredCurrent.AutoCompleteMode = AutoCompleteMode.None;
            txtMeasuredCurrent.AutoCompleteSource = AutoCompleteSource.None;
            txtMeasuredCurrent.AutoSize = true;
            txtMeasuredCurrent.BackColorControl = SystemColors.Window;
            txtMeasuredCurrent.BorderStyle = BorderStyle.Fixed3D;
            txtMeasuredCurrent.CaptionLabel = "CAL_CUROUTPT_MEASURD_CURNT";
            txtMeasuredCurrent.CaptionUnit = "mA";
            txtMeasuredCurrent.CharacterCasing = CharacterCasing.Normal;
            txtMeasuredCurrent.CycleTimeText = 0;
            txtMeasuredCurrent.CycleTimeUnit = 0;
            txtMeasuredCurrent.HideSelection = true;
            txtMeasuredCurrent.LabelTextId = "CAL_CUROUTPT_MEASURD_CURNT";
            txtMeasuredCurrent.LeftLabel = 0;
            txtMeasuredCurrent.LeftText = 140;
            txtMeasuredCurrent.LeftUnit = 246;
            txtMeasuredCurrent.Lines = new string[0];
            txtMeasuredCurrent.Location = new Point(6, 99);
            txtMeasuredCurrent.Margin = new Padding(0);
            txtMeasuredCurrent.MaxLength = 32767;
            txtMeasuredCurrent.MaxLimt = "";
            txtMeasuredCurrent.MinLimt = "";
            txtMeasuredCurrent.Multiline = false;
            txtMeasuredCurrent.Name = "txtMeasuredCurrent";
            txtMeasuredCurrent.ObjectNameDispVal = "measPvCurrLevelGainDTM";
            txtMeasuredCurrent.ObjectNameText = "measPvCurrLevelGainDTM";
            txtMeasuredCurrent.ObjectNameUnit = "mA";
            txtMeasuredCurrent.PasswordChar = '\0';
            txtMeasuredCurrent.ReadOnly = false;
            txtMeasuredCurrent.RegisterStatusText = false;
            txtMeasuredCurrent.RegisterStatusUnit = false;
            txtMeasuredCurrent.ScrollBars = ScrollBars.None;
            txtMeasuredCurrent.SetIcon = ParameterIcon.eWriteParameter;
            txtMeasuredCurrent.SetPrecision = 4;
            txtMeasuredCurrent.ShowIcon = true;
            txtMeasuredCurrent.Size = new Size(338, 20);
            txtMeasuredCurrent.SuppressResize = true;
            txtMeasuredCurrent.TabIndex = 2;
            txtMeasuredCurrent.TextAlign = HorizontalAlignment.Right;
            txtMeasuredCurrent.TextWidth = 100;
            txtMeasuredCurrent.ToolTipIcon = null;
            txtMeasuredCurrent.ToolTipText = "CAL_CUROUTPT_MESUR_CUR_TLP";
            txtMeasuredCurrent.UnitTextId = "";
            txtMeasuredCurrent.UseSystemPasswordChar = false;
            txtMeasuredCurrent.VisibleLabel = true;
            txtMeasuredCurrent.VisibleUnit = true;
            txtMeasuredCurrent.WidthLabel = 110;
            txtMeasuredCurrent.WidthUnit = 90;
            txtMeasuredCurrent.WordWrap = true;
            // 
            // radioAdjustment_20_mA
            // 
            radioAdjustment_20_mA.AutoSize = true;
            radioAdjustment_20_mA.Location = new Point(146, 72);
            radioAdjustment_20_mA.Margin = new Padding(0);
            radioAdjustment_20_mA.Name = "radioAdjustment_20_mA";
            radioAdjustment_20_mA.Size = new Size(199, 17);
            radioAdjustment_20_mA.TabIndex = 6;
            radioAdjustment_20_mA.Text = "CAL_CUROUTPT_ADJUST_20_MA";
            radioAdjustment_20_mA.UseVisualStyleBackColor = true;
            radioAdjustment_20_mA.MouseEnter += new EventHandler(radioAdjustment_20_mA_MouseEnter);
            radioAdjustment_20_mA.CheckedChanged += new EventHandler(radio20mA_CheckedChanged);
            // 
            // radioAdjustment_4_mA
            // 
            radioAdjustment_4_mA.AutoSize = true;
            radioAdjustment_4_mA.Location = new Point(146, 45);
            radioAdjustment_4_mA.Margin = new Padding(0);
            radioAdjustment_4_mA.Name = "radioAdjustment_4_mA";
            radioAdjustment_4_mA.Size = new Size(193, 17);
            radioAdjustment_4_mA.TabIndex = 5;
            radioAdjustment_4_mA.Text = "CAL_CUROUTPT_ADJUST_4_MA";
            radioAdjustment_4_mA.UseVisualStyleBackColor = true;
            radioAdjustment_4_mA.MouseEnter += new EventHandler(radioAdjustment_4_mA_MouseEnter);
            radioAdjustment_4_mA.CheckedChanged += new EventHandler(radio4mA_CheckedChanged);
            // 
            // radioStandardMode
            // 
            radioStandardMode.AutoSize = true;
            radioStandardMode.Checked = true;
            radioStandardMode.Location = new Point(146, 18);
            radioStandardMode.Margin = new Padding(0);
            radioStandardMode.Name = "radioStandardMode";
            radioStandardMode.Size = new Size(194, 17);
            radioStandardMode.TabIndex = 4;
            radioStandardMode.TabStop = true;
            radioStandardMode.Text = "CAL_CUROUTPT_STNDRD_MOD";
            radioStandardMode.UseVisualStyleBackColor = true;
            radioStandardMode.MouseEnter += new EventHandler(radioStandardMode_MouseEnter);
            radioStandardMode.CheckedChanged += new EventHandler(radioStdMode_CheckedChanged);
            // 
            // grpMeasuredValue
            // 
            grpMeasuredValue.Controls.Add(txtCurrentOutput);
            grpMeasuredValue.Location = new Point(0, 0);
            grpMeasuredValue.Margin = new Padding(0);
            grpMeasuredValue.Name = "grpMeasuredValue";
            grpMeasuredValue.Padding = new Padding(0);
            grpMeasuredValue.Size = new Size(560, 49);
            grpMeasuredValue.TabIndex = 2;
            grpMeasuredValue.TabStop = false;
            grpMeasuredValue.Text = "CAL_CUROUTPT_MESURD_VAL";
            // 
            // txtCurrentOutput
            // 
            txtCurrentOutput.AcceptsReturn = false;
            txtCurrentOutput.AlignmentLabel = ContentAlignment.MiddleLeft;
            txtCurrentOutput.AlignmentUnit = ContentAlignment.MiddleLeft;
            txtCurrentOutput.AutoCompleteMode = AutoCompleteMode.None;
            txtCurrentOutput.AutoCompleteSource = AutoCompleteSource.None;
            txtCurrentOutput.AutoSize = true;
            txtCurrentOutput.BackColorControl = SystemColors.Window;
            txtCurrentOutput.BorderStyle = BorderStyle.Fixed3D;
            txtCurrentOutput.CaptionLabel = "CAL_CUROUTPT_CUROUT";
            txtCurrentOutput.CaptionUnit = "mA";
            txtCurrentOutput.CharacterCasing = CharacterCasing.Normal;
            txtCurrentOutput.CycleTimeText = 5;
            txtCurrentOutput.CycleTimeUnit = 0;
            txtCurrentOutput.HideSelection = true;
            txtCurrentOutput.LabelTextId = "CAL_CUROUTPT_CUROUT";
            txtCurrentOutput.LeftLabel = 0;
            txtCurrentOutput.LeftText = 140;
            txtCurrentOutput.LeftUnit = 246;
            txtCurrentOutput.Lines = new string[] {
        "00000000"};
            txtCurrentOutput.Location = new Point(6, 18);
            txtCurrentOutput.Margin = new Padding(0);
            txtCurrentOutput.MaxLength = 32767;
            txtCurrentOutput.MaxLimt = "";
            txtCurrentOutput.MinLimt = "";
            txtCurrentOutput.Multiline = false;
            txtCurrentOutput.Name = "txtCurrentOutput";
            txtCurrentOutput.ObjectNameDispVal = "";
            txtCurrentOutput.ObjectNameText = "curr";
            txtCurrentOutput.ObjectNameUnit = "mA";
            txtCurrentOutput.PasswordChar = '\0';
            txtCurrentOutput.ReadOnly = false;
            txtCurrentOutput.RegisterStatusText = false;
            txtCurrentOutput.RegisterStatusUnit = false;
            txtCurrentOutput.ScrollBars = ScrollBars.None;
            txtCurrentOutput.SetIcon = ParameterIcon.eWriteParameter;
            txtCurrentOutput.SetPrecision = 4;
            txtCurrentOutput.ShowIcon = true;
            txtCurrentOutput.Size = new Size(337, 20);
            txtCurrentOutput.SuppressResize = true;
            txtCurrentOutput.TabIndex = 2;
            txtCurrentOutput.TextAlign = HorizontalAlignment.Right;
            txtCurrentOutput.TextWidth = 100;
            txtCurrentOutput.ToolTipIcon = null;
            txtCurrentOutput.ToolTipText = "CAL_CUROUTPT_CUROUT_TLP";
            txtCurrentOutput.UnitTextId = "";
            txtCurrentOutput.UseSystemPasswordChar = false;
            txtCurrentOutput.VisibleLabel = true;
            txtCurrentOutput.VisibleUnit = true;
            txtCurrentOutput.WidthLabel = 110;
            txtCurrentOutput.WidthUnit = 90;
            txtCurrentOutput.WordWrap = true;
            // 
            // CurrentOutput
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            Controls.Add(grpBalancePoints);
            Controls.Add(grpMeasuredValue);
            Name = "CurrentOutput";
            Size = new Size(580, 216);
            grpBalancePoints.ResumeLayout(false);
            grpBalancePoints.PerformLayout();
            grpMeasuredValue.ResumeLayout(false);
            grpMeasuredValue.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private string strComponentName = "Calibration_CurrentOutput";

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentOutput"/> class.
        /// </summary>
        public CurrentOutput()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Set after InitializeComponent because txtCurrentOutput only exists once the designer
            // code has created it.
            txtCurrentOutput.OutputCurrent = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="GUIVisible"></param>
        internal void BringDeviceInNormal(bool GUIVisible, IFDTManagerCallback objFDTManagerRef)
        {
            #region Case: FDT Lock or UserLevel 0 or UserLevel 1
            // Nothing is written for user levels 0 and 1 or while GetFDTLockStatus is true;
            // objAlwaysView must already be assigned, since it is read without a null check.
            if (objAlwaysView.UserLevel == 0 || objAlwaysView.UserLevel == 1 || objAlwaysView.GetFDTLockStatus)
            {
                return;
            }
            #endregion

            // In standard mode with the page visible nothing is sent; with the page hidden the
            // writes below run whichever radio is checked.
            if (radioStandardMode.Checked)
            {
                if (GUIVisible)
                {
                    return;
                }
            }



            // When the page is visible, the request goes through the frame. The callback is kept,
            // blnCallFromFrame routes DownloadToDevice to it, and this page's record handlers and
            // records are removed first. Otherwise intPreviousMode 1 makes an abort re-check standard
            // mode.
            if (GUIVisible)
            {
                this.objFDTManagerRef = objFDTManagerRef;
                this.blnCallFromFrame = true;
                this.UnRegisterRecordEvents();
                this.recMgr.UnRegisterAllRecords();
            }
            else
            {
                this.intPreviousMode = 1;
            }

            // The item &&CurrentLimitMin&&levelCurr is set to 0 before levelCurr gets 0, and set
            // to 3.5 at the end; a failed first write stops the method before levelCurr or the
            // limit item is touched again.
            GeneralCodes result = svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 0);
            if (result != GeneralCodes.OK)
            {
                return;
            }
            // 0 is the levelCurr value that standard mode writes, the same as in
            // radioStdMode_CheckedChanged; the adjustment radios write 4.0 and 20.0 instead.
            result = svItems.PutItemValue("levelCurr", 0);

            if (result == GeneralCodes.OK)
            {
                // strCurrentSequence names the sequence that AbortSequenceForRecord looks up when
                // a record later reports a communication error or an adjust-path OK.
                strCurrentSequence = "SetLevelCurr";
                this.DownloadToDevice("SetLevelCurr");
            }

            // This write runs whether or not the download started, so the limit item ends at 3.5
            // even after a failed levelCurr write; its result is not checked.
            result = svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 3.5);
        }

        #region Interface member(s)- IView

        /// <summary>
        /// Get AlwaysView instance in GUI.
        /// </summary>
        internal IAlwaysView SetAlwaysView
        {
            set
            {
                // The reference is kept until Cleanup sets it to null; the radio handlers,
                // UpdateDisplay, DownloadToDevice and the sequence events all read it.
                objAlwaysView = value;
            }
        }

        /// <summary>
        /// Performs the clean up Task
        /// </summary>
        internal void Cleanup()
        {
            try
            {
                // blnDisposed makes a second call return at once, after the first run has nulled
                // objAlwaysView and disposed svItems.
                if (blnDisposed)
                {
                    return;
                }

                if (svItems != null)
                {
                    // measPvCurrLevelGainDTM is written back to 0.0 while svItems is still usable;
                    // then the view is unregistered from the applet item manager and the
                    // collection is disposed, in that order.
                    svItems.PutItemValue("measPvCurrLevelGainDTM", 0.0);
                    this.svItems.AppletItemManager.fncUnRegisterView(this);
                    this.svItems.Dispose();
                    this.svItems = null;
                }

                // Un-Subscribing the Events
                objAlwaysView.Culture -= ApplyResources;
                // These removals mirror the subscriptions in SetAppletItemManagRef; without them
                // objAlwaysView would keep a reference to this page and keep calling its handlers
                // after teardown.
                objAlwaysView.SeqAbort -= objAlwaysView_SeqAbort;
                objAlwaysView.SeqComplete -= objAlwaysView_SeqComplete;
                objAlwaysView = null;
                // blnDisposed is set only when every step succeeded; after a caught exception it
                // stays false, and a later call runs the steps again.
                blnDisposed = true;
            }
            catch (NullReferenceException ex)
            {
                // Dlg.GetInstance supplies a dialog when svItems.Dialog was never obtained, so the
                // error can still be reported.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        internal void UpdateGuiForUserLevel(bool Allowed)
        {
            // Allowed gates all three radios, but the adjust button also needs txtMeasuredCurrent
            // enabled, which the 4 mA and 20 mA handlers turn on; for example Allowed true in
            // standard mode still leaves btnAdjust disabled.
            radioAdjustment_20_mA.Enabled = Allowed;
            radioAdjustment_4_mA.Enabled = Allowed;
            radioStandardMode.Enabled = Allowed;
            btnAdjust.Enabled = Allowed && txtMeasuredCurrent.Enabled;
        }

        /// <summary>
        /// Cleans up the resources.
        /// </summary>
        ViewResult IView.Destroy()
        {
            // Destroy returns OK whatever happens; a null reference inside Cleanup is reported
            // through the dialog, not through the return value.
            Cleanup();
            return ViewResult.OK;
        }

        /// <summary>
        /// Handles the Hide event of the View GUI.
        /// </summary>
        /// <returns>It returns the status of the view as OK or error.</returns>
        ViewResult IView.Hide()
        {
            // Hide and Show change nothing, so radio selection and field state are kept between
            // visits.
            return ViewResult.OK;
        }

        /// <summary>
        /// Handles the data changes associated with the view GUI.
        /// </summary>
        /// <param name="lAppletItemHandle"></param>
        /// <param name="bShadowValue"></param>
        /// <param name="lStateInfo"></param>
        /// <param name="lUserlong"></param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // Downloaded and initialized notifications are ignored; every other state is
                // passed on to the matching sequence or record.
                if ((lStateInfo == (int)DtmStatusStates.StateParamValueDownloaded) || (lStateInfo == (int)DtmStatusStates.StateParamInitialized))
                {
                    return ViewResult.OK;
                }

                // svItems is null before SetAppletItemManagRef and after Cleanup, so notifications
                // arriving then are dropped.
                if (svItems == null)
                {
                    return ViewResult.OK;
                }
                // The handle is mapped back to an item registered by this view; an unknown handle
                // gives null and is ignored.
                DTGSVItem objSVItem = svItems.GetItemByHandle(lAppletItemHandle);

                if (objSVItem == null)
                {
                    return ViewResult.OK;
                }
                object objValue = svItems.GetItemCurrentValue(objSVItem);

                // The item type decides the dispatch: sequence items go to the DTGSequence of the
                // same name, record items to the DTGRecord where this page's record handlers are
                // attached, and eOther items such as levelCurr raise nothing.
                switch (objSVItem.ItemType)
                {
                    case DTGSVItemType.Sequence:
                        DTGSequence sequence = sequenceManager.GetSequenceByIdentifier(objSVItem.ItemName);
                        if (sequence != null)
                        {
                            sequence.RaiseEvent(objSVItem.ItemName, objValue, lStateInfo, bShadowValue);
                        }
                        break;
                    case DTGSVItemType.Record:
                        DTGRecord record = recMgr.GetRecordByIdentifier(objSVItem.ItemName);
                        if (record != null)
                        {
                            record.RaiseEvent(objSVItem.ItemName, objValue, lStateInfo, bShadowValue);
                        }
                        break;
                }

                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, ex.Message + ex.StackTrace);
                // Failed is returned only for a caught null reference; any other exception goes to
                // the caller.
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// Gets a reference of the APPLETITEMMAMAGER.
        /// </summary>
        /// <param name="lViewHandle"></param>
        /// <param name="clsAppletItemManager"></param>
        /// <returns></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Save a ref to the IAppletItemManager to be able to register it's items. 
            // This manager is used to set and get applet items.
            try
            {
                // SetAlwaysView must be assigned before this call, since objAlwaysView is used
                // below without a null check. A NullReferenceException is reported as fatal and
                // Failed is returned.
                ViewResult viewState = ViewResult.Failed;
                // Each call builds a new item collection, and both managers share it, so sequences
                // and records resolve item names through the same svItems.
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);
                recMgr = new DTGRecordManager(svItems);

                // Its an instance of the Dlg assembly
                objDlg = svItems.Dialog;

                // Any failed registration returns Failed before events, records or the display
                // are set up.
                if (!(svItems.RegisterFDTItems()))
                {
                    return (viewState);
                }

                // Five float items are registered in turn, any failure returning Failed:
                // levelCurr, its &&CurrentLimitMin&& item, the gain and zero trim values, and
                // measPvCurrLevelGainDTM, which txtMeasuredCurrent is bound to.
                if (svItems.Register(DataTypeId.Float, "levelCurr", false, DTGSVItemType.eOther) == null)
                {
                    return (viewState);
                }

                if (svItems.Register(DataTypeId.Float, "&&CurrentLimitMin&&levelCurr", false, DTGSVItemType.eOther) == null)
                {
                    return (viewState);
                }

                if (svItems.Register(DataTypeId.Float, "measPvCurrLevelGain", false, DTGSVItemType.eOther) == null)
                {
                    return (viewState);
                }

                if (svItems.Register(DataTypeId.Float, "measPvCurrLevelZero", false, DTGSVItemType.eOther) == null)
                {
                    return (viewState);
                }

                if (svItems.Register(DataTypeId.Float, "measPvCurrLevelGainDTM", false, DTGSVItemType.eOther) == null)
                {
                    return (viewState);
                }

                if (objAlwaysView != null)
                {
                    objAlwaysView.Culture += ApplyResources;
                }

                // The response-code reader is cached here for HandleResponseHART, which passes it
                // to DTMHelper for every record response.
                this.objResCodeReader = objAlwaysView.ResCodeReader;
                objAlwaysView.SeqAbort += objAlwaysView_SeqAbort;
                objAlwaysView.SeqComplete += objAlwaysView_SeqComplete;

                // Records must be registered before RegisterRecordEvents, which subscribes only to
                // what FetchAllRegisteredRecords returns at that moment; UpdateDisplay then loads
                // the localized captions.
                RegisterRecords();
                RegisterRecordEvents();
                UpdateDisplay();
                // The adjust button and measured-current box start disabled, matching the
                // standard-mode radio that the designer checks.
                btnAdjust.Enabled = false;
                txtMeasuredCurrent.Enabled = false;
                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, ex.Message + ex.StackTrace);
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// Handles the show event of the view GUI.
        /// </summary>
        /// <returns>It returns the status of the view as OK or error.</returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion

        #region Interface member(s) - IContextHelp

        /// <summary>
        /// Returns the Context ID.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // No context help topic is assigned, so 0 is returned.
                return 0;
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_SeqComplete(object sender, CustomEventArgs e)
        {
            // A completed sequence clears the communication-active indication that the radio
            // handlers set before they write.
            objAlwaysView.CommunicationActive(false);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_SeqAbort(object sender, CustomEventArgs e)
        {
            // intPreviousMode holds the mode that was selected before the current one. A radio handler
            // stores 1, 2 or 3 when its radio loses the check, and BringDeviceInNormal stores 1
            // when it runs without the page visible. On an aborted sequence that earlier radio is
            // checked again. blnFirstRestoreEvent is set first so that the two CheckedChanged events this
            // raises do not send another sequence.
            switch (intPreviousMode)
            {
                case 1:
                    if (!radioStandardMode.Checked)
                    {
                        blnFirstRestoreEvent = true;
                        radioStandardMode.Checked = true;
                    }
                    break;
                case 2:
                    if (!radioAdjustment_4_mA.Checked)
                    {
                        blnFirstRestoreEvent = true;
                        radioAdjustment_4_mA.Checked = true;
                    }
                    break;
                case 3:
                    if (!radioAdjustment_20_mA.Checked)
                    {
                        blnFirstRestoreEvent = true;
                        radioAdjustment_20_mA.Checked = true;
                    }
                    break;
                // Mode 0, the initial value before any radio has lost its check, restores nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// This record is declared to save the changes done on the page to EEPROM.
        /// </summary>
        private void RegisterRecords()
        {
            // The gain record (46) and the zero record (45) are registered by name; their state
            // changes reach record_RecordStateChanged once RegisterRecordEvents has run.
            recMgr.RegisterRecord(CurrentOutput.RECORD_NAME_46);
            recMgr.RegisterRecord(CurrentOutput.RECORD_NAME_45);
        }

        /// <summary>
        /// 
        /// </summary>
        private void AbortSequenceForRecord()
        {
            // Looks up the sequence named in strCurrentSequence, either SetLevelCurr or the trim
            // sequence from the last adjust, and sends it Abort; HandleResponseHART is its only
            // caller.
            DTGSequence objCurrentSequence = this.sequenceManager.GetSequenceByIdentifier(strCurrentSequence);
            objCurrentSequence.DOAction(Sequence.Abort);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            // A culture change re-runs UpdateDisplay, so captions follow the frame's new language
            // without reloading the page.
            this.UpdateDisplay();
        }

        /// <summary>
        /// Update Display part
        /// </summary>
        private void UpdateDisplay()
        {
            // The designer texts are resource keys; here they are replaced by localized strings,
            // and the balance-point group uses DTM_BalPoint rather than its designer key.
            grpMeasuredValue.Text = this.objAlwaysView.LoadResString("CAL_CUROUTPT_MESURD_VAL");
            grpBalancePoints.Text = this.objAlwaysView.LoadResString("DTM_BalPoint");
            radioStandardMode.Text = this.objAlwaysView.LoadResString("CAL_CUROUTPT_STNDRD_MOD");
            radioAdjustment_4_mA.Text = this.objAlwaysView.LoadResString("CAL_CUROUTPT_ADJUST_4_MA");
            radioAdjustment_20_mA.Text = this.objAlwaysView.LoadResString("CAL_CUROUTPT_ADJUST_20_MA");
            btnAdjust.Text = this.objAlwaysView.LoadResString("CAL_CUROUTPT_BTNADJUST");
        }

        /// <summary>
        /// It downloads 
        /// </summary>
        /// <param name="sequence"></param>
        private GeneralCodes DownloadToDevice(string sequence)
        {
            GeneralCodes result = GeneralCodes.Error;
            // A null or empty name returns Error without any message.
            if (!string.IsNullOrEmpty(sequence))
            {
                try
                {
                    // There are three paths. With blnCallFromFrame, the sequence is started under
                    // "FROMFDT" and also requested through the frame callback with a new Guid, and
                    // the result is the callback's answer. After an adjust click, the sequence is
                    // registered here, watched through objDownload_SequenceStateChanged and
                    // forced. Otherwise it is started and taken as OK without waiting for an
                    // outcome.
                    if (blnCallFromFrame)
                    {
                        objAlwaysView.StartSequence(sequence, "FROMFDT", GUI.Calibration);
                        result = this.objFDTManagerRef.NormalSequenceRequest(System.Guid.NewGuid().ToString(), sequence) ? GeneralCodes.OK : GeneralCodes.Error;
                    }
                    else if (blnadjustclick)
                    {
                        seqDownload = sequenceManager.RegisterSequence(sequence, 0);

                        // A failed registration also returns Error without a message.
                        if (seqDownload == null)
                        {
                            return result;
                        }

                        // blnWriteActive is cleared before the handler is attached, so a
                        // SEQ_EV_STARTED that arrives before RUNNING neither reads the value nor
                        // unregisters the sequence.
                        blnWriteActive = false;
                        seqDownload.SequenceStateChanged += objDownload_SequenceStateChanged;
                        result = seqDownload.Force();
                    }
                    else
                    {
                        objAlwaysView.StartSequence(sequence, string.Empty, GUI.Calibration);
                        result = GeneralCodes.OK;
                    }
                    // SequenceNotNeeded and SequenceRunning give warnings and any other non-OK
                    // code gives an error message; the code itself is still returned.
                    if (result != GeneralCodes.OK)
                    {
                        if (result == GeneralCodes.SequenceNotNeeded)
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Warning, "There is no change in the values, Sequence is no needed!");
                        }
                        else if (result == GeneralCodes.SequenceRunning)
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Warning, "Sequence is running in background, Please Wait!");
                        }
                        else
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, "Error in Starting Sequence");
                        }
                    }
                }
                catch (NullReferenceException ex)
                {
                    // Only null references are caught here, and this message carries no stack
                    // trace, unlike the other handlers.
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            #region Case: Sequence is running
            if (e.SeqState == Sequence.RUNNING)
            {
                // On RUNNING the sequence gets SEQ_ACTION_INITIALIZE and blnWriteActive is set,
                // marking that this download actually ran.
                seqDownload.DOAction(Sequence.SEQ_ACTION_INITIALIZE);
                blnWriteActive = true;
                return;
            }
            #endregion
            #region Case: Sequence is aborted or completed
            // Any state other than RUNNING and SEQ_EV_STARTED also gets SEQ_ACTION_INITIALIZE, and
            // the subscription stays in place.
            if (e.SeqState != Sequence.SEQ_EV_STARTED)
            {
                seqDownload.DOAction(Sequence.SEQ_ACTION_INITIALIZE);
            }
            #endregion
            #region Case: Write active boolean flag is true
            // Only after RUNNING has been seen does SEQ_EV_STARTED end the download: the measured
            // value is kept in dblTempValue for HandleResponseHART to restore after a
            // communication error, and the sequence is detached and unregistered so the next
            // adjust click can register it again.
            if (e.SeqState == Sequence.SEQ_EV_STARTED && blnWriteActive == true)
            {
                // The frame culture is used in the conversion, which matters when the stored value
                // is a string.
                dblTempValue = Convert.ToDouble(this.svItems.GetItemCurrentValue("measPvCurrLevelGainDTM"), objAlwaysView.CurrentFrameCulture);
                seqDownload.SequenceStateChanged -= objDownload_SequenceStateChanged;
                sequenceManager.UnRegisterSequence(seqDownload.Identifier);
            }
            #endregion
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            // blnadjustclick stays true until a radio handler runs again; it makes
            // DownloadToDevice take the forced path unless blnCallFromFrame is set, and it changes
            // how HandleResponseHART answers an OK record.
            blnadjustclick = true;
            // CommitParameterChange runs before measPvCurrLevelGainDTM, the item this box is bound
            // to, is read below.
            this.txtMeasuredCurrent.CommitParameterChange();
            GeneralCodes result = GeneralCodes.Error;
            #region Get the Process Value from Device
            dblBeforeDownload = Convert.ToDouble(svItems.GetItemCurrentValue("measPvCurrLevelGainDTM"), objAlwaysView.CurrentFrameCulture);
            #endregion

            // The entered current goes to the zero item at 4 mA and to the gain item at 20 mA. In
            // standard mode neither is written, result stays Error and nothing is downloaded.
            if (radioAdjustment_4_mA.Checked)
            {
                result = svItems.PutItemValue("measPvCurrLevelZero", dblBeforeDownload);
            }
            else if (radioAdjustment_20_mA.Checked)
            {
                result = svItems.PutItemValue("measPvCurrLevelGain", dblBeforeDownload);
            }

            if (result == GeneralCodes.OK)
            {
                // strDownload was set by the 4 mA or 20 mA handler; for example at 20 mA with
                // 19.98 entered, measPvCurrLevelGain gets 19.98 and SetMeasPvCurrLevelGain is
                // forced.
                strCurrentSequence = strDownload;
                this.DownloadToDevice(strDownload);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void RegisterRecordEvents()
        {
            List<DTGRecord> recs = recMgr.FetchAllRegisteredRecords();

            // A null list means no records were registered; the error is logged and no handler is
            // attached.
            if (recs == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord record in recs)
            {
                record.RecordStateChanged += record_RecordStateChanged;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UnRegisterRecordEvents()
        {
            // Mirrors RegisterRecordEvents; BringDeviceInNormal calls it before unregistering all
            // records, so no handler stays attached to removed records.
            List<DTGRecord> recs = recMgr.FetchAllRegisteredRecords();

            if (recs == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord record in recs)
            {
                record.RecordStateChanged -= record_RecordStateChanged;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void record_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            DTGRecord currentRecord = sender as DTGRecord;
            // Events from anything other than a DTGRecord are ignored.
            if (currentRecord == null)
            {
                return;
            }
            // Responses are handled only while connected; otherwise the record gets no action at
            // all.
            if (objAlwaysView.IsConnected)
            {
                this.HandleResponseHART(currentRecord, currentRecord.FetchRecordState());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="currentRecord"></param>
        /// <param name="state"></param>
        private void HandleResponseHART(DTGRecord currentRecord, RecordState state)
        {
            bool blnStatus = false;
            RecordState sequenceStatus = RecordState.REC_OK;
            bool blnRecordCompleted = false;
            string strMessage;

            // DTMHelper fills blnStatus, sequenceStatus and blnRecordCompleted through ref
            // parameters and returns a message text; blnRecordCompleted is not read afterwards.
            strMessage = DTMHelper.HandleResponseHART(currentRecord, state, ref blnStatus, this.objResCodeReader, ref sequenceStatus, ref blnRecordCompleted);

            // When blnStatus comes back false the record gets no action and no sequence is
            // aborted.
            if (blnStatus == false)
            {
                return;
            }

            // A communication error with a message shows it, puts dblTempValue back into
            // measPvCurrLevelGainDTM, aborts the sequence in strCurrentSequence and passes the
            // same state back to the record.
            if (!string.IsNullOrEmpty(strMessage) && sequenceStatus == RecordState.REC_COMM_ERROR)
            {
                this.objDlg.DTGMessageBox(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "DTM-500 HART 264", string.Empty, 0);
                svItems.PutItemValue("measPvCurrLevelGainDTM", dblTempValue);
                this.AbortSequenceForRecord();
                currentRecord.DoAction(sequenceStatus);
                return;
            }

            // For an OK state, the adjust path aborts the sequence and answers the record with
            // REC_COMM_ERROR; the other paths answer REC_OK.
            if (sequenceStatus == RecordState.REC_OK)
            {
                if (blnadjustclick)
                {
                    this.AbortSequenceForRecord();
                    currentRecord.DoAction(RecordState.REC_COMM_ERROR);
                    return;
                }
                currentRecord.DoAction(RecordState.REC_OK);
                return;
            }

            // REC_ERROR is handed back unchanged; any other state gets no action.
            if (sequenceStatus == RecordState.REC_ERROR)
            {
                currentRecord.DoAction(RecordState.REC_ERROR);
            }
        }



        #endregion

        #region tooltip

        /// <summary>
        /// Each tooltip handler uses a fixed English text until objAlwaysView is set, then a
        /// resource string loaded on each hover, so a culture change shows on the next one.
        /// </summary>
        private void btnAdjust_MouseEnter(object sender, EventArgs e)
        {
            string strMessage = "Save the reference value as new calibration";
            if (objAlwaysView != null)
            {
                strMessage = this.objAlwaysView.LoadResString("CAL_PRESUR_LWR_ADJUST_TLP");
            }
            this.toolTip1.SetToolTip(((Button)sender), strMessage);
        }

        private void radioStandardMode_MouseEnter(object sender, EventArgs e)
        {
            string strMessage = "Exit from Calibration. Output current according process value";
            if (objAlwaysView != null)
            {
                strMessage = this.objAlwaysView.LoadResString("CAL_CUROUT_CAL_EXIT");
            }
            this.toolTip1.SetToolTip(((RadioButton)sender), strMessage);
        }

        private void radioAdjustment_4_mA_MouseEnter(object sender, EventArgs e)
        {
            string strMessage = "D/A converter is set to 4mA";
            if (objAlwaysView != null)
            {
                strMessage = this.objAlwaysView.LoadResString("CAL_CUROUT_DA_MOD_4MA");
            }
            this.toolTip1.SetToolTip(((RadioButton)sender), strMessage);
        }

        private void radioAdjustment_20_mA_MouseEnter(object sender, EventArgs e)
        {
            string strMessage = "D/A converter is set to 20mA";
            if (objAlwaysView != null)
            {
                strMessage = this.objAlwaysView.LoadResString("CAL_CUROUT_DA_MOD_20MA");
            }
            this.toolTip1.SetToolTip(((RadioButton)sender), strMessage);
        }

        #endregion

        private void radioStdMode_CheckedChanged(object sender, EventArgs e)
        {

            // blnFirstRestoreEvent and blnSecondRestoreEvent mark a check change made by objAlwaysView_SeqAbort. Setting
            // one radio's Checked raises CheckedChanged on the radio losing the check and on the
            // one gaining it. The first handler to run turns blnFirstRestoreEvent into blnSecondRestoreEvent. The second
            // clears blnSecondRestoreEvent and sets the enable state, and at 4 mA or 20 mA the trim sequence,
            // for its own mode. Neither of them writes levelCurr.
            if (blnFirstRestoreEvent)
            {
                blnFirstRestoreEvent = false;
                blnSecondRestoreEvent = true;
                return;
            }

            if (blnSecondRestoreEvent)
            {
                blnSecondRestoreEvent = false;
                txtMeasuredCurrent.Enabled = false;
                btnAdjust.Enabled = false;
                return;
            }

            // This handler also fires when standard mode loses its check; it then only records
            // mode 1 for a later abort and sends nothing.
            if (!radioStandardMode.Checked)
            {
                intPreviousMode = 1;
                return;
            };
            // CommunicationActive(true) is cleared by objAlwaysView_SeqComplete, or directly below
            // if the first write fails.
            objAlwaysView.CommunicationActive(true);
            // Clearing blnadjustclick sends SetLevelCurr through the plain start in
            // DownloadToDevice unless blnCallFromFrame is set.
            blnadjustclick = false;
            GeneralCodes result = GeneralCodes.Error;
            this.btnAdjust.Enabled = false;
            this.txtMeasuredCurrent.Enabled = false;


            // Same write order as BringDeviceInNormal: limit item to 0, levelCurr to 0.0,
            // SetLevelCurr, then the limit item back to 3.5.
            result = svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 0);
            if (result != GeneralCodes.OK)
            {
                this.objAlwaysView.CommunicationActive(false);
                return;
            }
            bool blnResult = true;
            result = svItems.PutItemValue("levelCurr", 0.0);

            if (result == GeneralCodes.OK)
            {
                strCurrentSequence = "SetLevelCurr";
                this.DownloadToDevice("SetLevelCurr");
            }


            if (blnResult)
            {
                result = this.svItems.PutItemValue("&&CurrentLimitMin&&levelCurr", 3.5);
            }
        }

        /// <summary>
        /// Follows the same flag handling as radioStdMode_CheckedChanged; on the second restore
        /// event it only enables input and selects the zero sequence, without writing levelCurr.
        /// </summary>
        private void radio4mA_CheckedChanged(object sender, EventArgs e)
        {
            if (blnFirstRestoreEvent)
            {
                blnFirstRestoreEvent = false;
                blnSecondRestoreEvent = true;
                return;
            }

            if (blnSecondRestoreEvent)
            {
                txtMeasuredCurrent.Enabled = true;
                btnAdjust.Enabled = true;
                strDownload = "SetMeasPvCurrLevelZero";
                blnSecondRestoreEvent = false;
                return;
            }

            // Losing the check records mode 2, so an aborted sequence of the next mode can return
            // to 4 mA.
            if (!radioAdjustment_4_mA.Checked)
            {
                intPreviousMode = 2;
                return;
            };
            objAlwaysView.CommunicationActive(true);
            blnadjustclick = false;
            double dblValue4mA = 0;
            GeneralCodes result = GeneralCodes.Error;
            // Input and adjust button are enabled before the write, so they stay enabled even when
            // levelCurr can't be written.
            this.btnAdjust.Enabled = true;
            this.txtMeasuredCurrent.Enabled = true;

            dblValue4mA = 4.0;

            // strDownload is set before the write, so a later adjust click writes
            // measPvCurrLevelZero and forces SetMeasPvCurrLevelZero.
            strDownload = "SetMeasPvCurrLevelZero";
            // levelCurr gets 4.0 and SetLevelCurr is started; unlike standard mode, the limit item
            // is not changed around this write.
            result = svItems.PutItemValue("levelCurr", dblValue4mA);


            if (result == GeneralCodes.OK)
            {
                strCurrentSequence = "SetLevelCurr";
                this.DownloadToDevice("SetLevelCurr");
            }
            else
            {
                // No sequence was started, so the communication indication is cleared here instead
                // of by objAlwaysView_SeqComplete.
                this.objAlwaysView.CommunicationActive(false);
            }


        }

        /// <summary>
        /// Same flow as the 4 mA handler, but with mode 3, levelCurr 20.0 and
        /// SetMeasPvCurrLevelGain as the trim sequence.
        /// </summary>
        private void radio20mA_CheckedChanged(object sender, EventArgs e)
        {
            if (blnFirstRestoreEvent)
            {
                blnFirstRestoreEvent = false;
                blnSecondRestoreEvent = true;
                return;
            }

            if (blnSecondRestoreEvent)
            {
                txtMeasuredCurrent.Enabled = true;
                btnAdjust.Enabled = true;
                strDownload = "SetMeasPvCurrLevelGain";
                blnSecondRestoreEvent = false;
                return;
            }

            if (!radioAdjustment_20_mA.Checked)
            {
                // Losing the check records mode 3, so an aborted sequence of the next mode can
                // return to 20 mA.
                intPreviousMode = 3;
                return;
            };
            objAlwaysView.CommunicationActive(true);
            blnadjustclick = false;
            double dblValue20mA = 0.0;
            GeneralCodes result = GeneralCodes.Error;
            this.btnAdjust.Enabled = true;
            this.txtMeasuredCurrent.Enabled = true;

            dblValue20mA = 20.0;

            // strDownload is set before the write, so a later adjust click writes
            // measPvCurrLevelGain and forces SetMeasPvCurrLevelGain.
            strDownload = "SetMeasPvCurrLevelGain";
            result = svItems.PutItemValue("levelCurr", dblValue20mA);


            if (result == GeneralCodes.OK)
            {
                strCurrentSequence = "SetLevelCurr";
                this.DownloadToDevice("SetLevelCurr");
            }
            else
            {
                // No sequence was started, so the communication indication is cleared here instead
                // of by objAlwaysView_SeqComplete.
                this.objAlwaysView.CommunicationActive(false);
            }

        }
    }
}
