/*
 * Provides a panel for the static pressure trim. It shows the process value and a balance point,
 * and writes that balance point to the device by forcing a download sequence when Adjust is
 * clicked. SetAlwaysView must be called first. SetAppletItemManagRef then builds svItems, the
 * sequence manager and the record manager on the same applet item manager, and it registers the
 * trim point, its unit and the process value unit. Device notifications arrive in NotifyChanged,
 * which either converts the trim point after a unit change or forwards the value to the matching
 * sequence or record. A record warning aborts the current write sequence, and the sequence state
 * handler then resets the balance point to 0.
 */
using DRAVEVIO.DTM500.Library;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace HART264
{
    /// <summary>
    /// Panel for the static pressure trim. It shows the measured value, takes a balance point and
    /// writes it with the trimming sequence.
    /// </summary>
    public sealed class StaticPressure : UserControl, IView,IContextHelp
  {       
    /// <summary>
    /// Owns toolTip1 and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components=null;
    private GroupBox grpBalancePoints=null;
    private DTGLabelTextUnit txtBalancePoint=null;
    private GroupBox grpMeasuredValue=null;
    private DTGLabelTextUnit txtProcessValue=null;
    private Button btnAdjust;
    private ToolTip toolTip1;
    private IAlwaysView objAlwaysView;
    /// <summary>
    /// Created in SetAppletItemManagRef and set to null by Cleanup. While it is null, NotifyChanged
    /// ignores every notification.
    /// </summary>
    private DTGSVItems svItems;
    private bool blnDisposed=false; //To detect redundant calls for cleanup
    /// <summary>
    /// Taken from svItems.Dialog during setup. The catch blocks fall back to Dlg.GetInstance while
    /// it is still null.
    /// </summary>
    private IDlg objDlg;
    private DTGSequenceManager sequenceManager;
    /// <summary>
    /// Holds the sequence most recently registered by DownloadToDevice. The state handler
    /// acknowledges and unregisters through this field, not through the event sender.
    /// </summary>
    private DTGSequence seqDownload;
    private DTGRecordManager recMgr;
    private ResponseCodesReader objResCodeReader;
    /// <summary>
    /// Null until the first Adjust click. AbortSequenceForRecord looks up the sequence by this
    /// name.
    /// </summary>
    private string strCurrentSequence;
    /// <summary>
    /// The only record that RegisterRecords registers. Its state changes drive HandleResponseHART.
    /// </summary>
    private const string RECORD_NAME_138 = "Write_STATIC_PRESSURE_TRIM_POINT_138";
    /// <summary>
    /// Set when an abort is reported and cleared when a write starts. It decides whether a
    /// completed write resets the balance point.
    /// </summary>
    private bool blnWriteActive;

    public StaticPressure()
    {
      //This call is required by the Windows.UserControl Designer.
      InitializeComponent();
    }
    #region COMPONENT INITIALIZATION

    /// <summary>
    /// Releases only the designer container. Item registrations, svItems and the culture handler
    /// are released by Cleanup, not here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// The group and button captions set here are resource keys. UpdateDisplay replaces them with
    /// loaded strings once setup has run. The ObjectName properties name the same items that
    /// SetAppletItemManagRef registers.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.grpBalancePoints = new System.Windows.Forms.GroupBox();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.txtBalancePoint = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.grpMeasuredValue = new System.Windows.Forms.GroupBox();
            this.txtProcessValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpBalancePoints.SuspendLayout();
            this.grpMeasuredValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBalancePoints
            // 
            this.grpBalancePoints.Controls.Add(this.btnAdjust);
            this.grpBalancePoints.Controls.Add(this.txtBalancePoint);
            this.grpBalancePoints.Location = new System.Drawing.Point(0, 52);
            this.grpBalancePoints.Margin = new System.Windows.Forms.Padding(0);
            this.grpBalancePoints.Name = "grpBalancePoints";
            this.grpBalancePoints.Padding = new System.Windows.Forms.Padding(0);
            this.grpBalancePoints.Size = new System.Drawing.Size(561, 54);
            this.grpBalancePoints.TabIndex = 5;
            this.grpBalancePoints.TabStop = false;
            this.grpBalancePoints.Text = "CAL_CUROUTPT_BALANCEPT";
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(375, 15);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(92, 23);
            this.btnAdjust.TabIndex = 1;
            this.btnAdjust.Text = "CAL_CUROUTPT_BTNADJUST";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            this.btnAdjust.MouseEnter += new System.EventHandler(this.btnAdjust_MouseEnter);
            // 
            // txtBalancePoint
            // 
            this.txtBalancePoint.AcceptsReturn = false;
            this.txtBalancePoint.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBalancePoint.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBalancePoint.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtBalancePoint.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtBalancePoint.AutoSize = true;
            this.txtBalancePoint.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtBalancePoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtBalancePoint.CaptionLabel = "CAL_CUROUTPT_BALNC_POINT";
            this.txtBalancePoint.CaptionUnit = "";
            this.txtBalancePoint.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBalancePoint.CycleTimeText = ((short)(0));
            this.txtBalancePoint.CycleTimeUnit = ((short)(0));
            this.txtBalancePoint.HideSelection = true;
            this.txtBalancePoint.LabelTextId = "CAL_CUROUTPT_BALNC_POINT";
            this.txtBalancePoint.LeftLabel = 0;
            this.txtBalancePoint.LeftText = 130;
            this.txtBalancePoint.LeftUnit = 236;
            this.txtBalancePoint.Lines = new string[0];
            this.txtBalancePoint.Location = new System.Drawing.Point(6, 18);
            this.txtBalancePoint.Margin = new System.Windows.Forms.Padding(0);
            this.txtBalancePoint.MaxLength = 32767;
            this.txtBalancePoint.MaxLimt = "";
            this.txtBalancePoint.MinLimt = "";
            this.txtBalancePoint.Multiline = false;
            this.txtBalancePoint.Name = "txtBalancePoint";
            this.txtBalancePoint.ObjectNameDispVal = "ptrbStaticPressureTrimPoint";
            this.txtBalancePoint.ObjectNameText = "ptrbStaticPressureTrimPoint";
            this.txtBalancePoint.ObjectNameUnit = "ptrbStaticPressureTrimPointUnit";
            this.txtBalancePoint.PasswordChar = '\0';
            this.txtBalancePoint.ReadOnly = false;
            this.txtBalancePoint.RegisterStatusText = false;
            this.txtBalancePoint.RegisterStatusUnit = false;
            this.txtBalancePoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBalancePoint.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtBalancePoint.SetPrecision = 4;
            this.txtBalancePoint.ShowIcon = true;
            this.txtBalancePoint.Size = new System.Drawing.Size(327, 20);
            this.txtBalancePoint.SuppressResize = true;
            this.txtBalancePoint.TabIndex = 2;
            this.txtBalancePoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBalancePoint.TextWidth = 100;
            this.txtBalancePoint.ToolTipIcon = null;
            this.txtBalancePoint.ToolTipText = "CAL_PRESUR_LWR_BLNC_TLP";
            this.txtBalancePoint.UnitTextId = "";
            this.txtBalancePoint.UseSystemPasswordChar = false;
            this.txtBalancePoint.VisibleLabel = true;
            this.txtBalancePoint.VisibleUnit = true;
            this.txtBalancePoint.WidthLabel = 100;
            this.txtBalancePoint.WidthUnit = 90;
            this.txtBalancePoint.WordWrap = true;
            // 
            // grpMeasuredValue
            // 
            this.grpMeasuredValue.Controls.Add(this.txtProcessValue);
            this.grpMeasuredValue.Location = new System.Drawing.Point(0, 0);
            this.grpMeasuredValue.Margin = new System.Windows.Forms.Padding(0);
            this.grpMeasuredValue.Name = "grpMeasuredValue";
            this.grpMeasuredValue.Padding = new System.Windows.Forms.Padding(0);
            this.grpMeasuredValue.Size = new System.Drawing.Size(561, 49);
            this.grpMeasuredValue.TabIndex = 4;
            this.grpMeasuredValue.TabStop = false;
            this.grpMeasuredValue.Text = "CAL_CUROUTPT_MESURD_VAL";
            // 
            // txtProcessValue
            // 
            this.txtProcessValue.AcceptsReturn = false;
            this.txtProcessValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtProcessValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtProcessValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtProcessValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtProcessValue.AutoSize = true;
            this.txtProcessValue.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtProcessValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtProcessValue.CaptionLabel = "CAL_PRESUR_PROCES_VAL";
            this.txtProcessValue.CaptionUnit = "";
            this.txtProcessValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtProcessValue.CycleTimeText = ((short)(10));
            this.txtProcessValue.CycleTimeUnit = ((short)(0));
            this.txtProcessValue.HideSelection = true;
            this.txtProcessValue.LabelTextId = "CAL_PRESUR_PROCES_VAL";
            this.txtProcessValue.LeftLabel = 0;
            this.txtProcessValue.LeftText = 130;
            this.txtProcessValue.LeftUnit = 236;
            this.txtProcessValue.Lines = new string[] {
        "00000000"};
            this.txtProcessValue.Location = new System.Drawing.Point(6, 18);
            this.txtProcessValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtProcessValue.MaxLength = 32767;
            this.txtProcessValue.MaxLimt = "";
            this.txtProcessValue.MinLimt = "";
            this.txtProcessValue.Multiline = false;
            this.txtProcessValue.Name = "txtProcessValue";
            this.txtProcessValue.ObjectNameDispVal = "";
            this.txtProcessValue.ObjectNameText = "ptrbStaticPressureValue";
            this.txtProcessValue.ObjectNameUnit = "ptrbStaticPressureValueUnit";
            this.txtProcessValue.PasswordChar = '\0';
            this.txtProcessValue.ReadOnly = false;
            this.txtProcessValue.RegisterStatusText = false;
            this.txtProcessValue.RegisterStatusUnit = false;
            this.txtProcessValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProcessValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtProcessValue.SetPrecision = 4;
            this.txtProcessValue.ShowIcon = true;
            this.txtProcessValue.Size = new System.Drawing.Size(327, 20);
            this.txtProcessValue.SuppressResize = true;
            this.txtProcessValue.TabIndex = 2;
            this.txtProcessValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcessValue.TextWidth = 100;
            this.txtProcessValue.ToolTipIcon = null;
            this.txtProcessValue.ToolTipText = "CAL_STATICPRSUR_PROC_TLP";
            this.txtProcessValue.UnitTextId = "";
            this.txtProcessValue.UseSystemPasswordChar = false;
            this.txtProcessValue.VisibleLabel = true;
            this.txtProcessValue.VisibleUnit = true;
            this.txtProcessValue.WidthLabel = 100;
            this.txtProcessValue.WidthUnit = 90;
            this.txtProcessValue.WordWrap = true;
            // 
            // StaticPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.grpBalancePoints);
            this.Controls.Add(this.grpMeasuredValue);
            this.Name = "StaticPressure";
            this.Size = new System.Drawing.Size(580, 118);
            this.grpBalancePoints.ResumeLayout(false);
            this.grpBalancePoints.PerformLayout();
            this.grpMeasuredValue.ResumeLayout(false);
            this.grpMeasuredValue.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    #endregion COMPONENT INITIALIZATION
    /// <summary>
    /// Must be set before SetAppletItemManagRef, because that method reads resources and the
    /// response code reader from it.
    /// </summary>
    internal IAlwaysView SetAlwaysView
    {
      set
      {
        objAlwaysView = value;

      }
    }
    /// <summary>
    /// Source name for this control's error dialogs and for the trace of the reset result.
    /// </summary>
    string strComponentName = "Calibration_StaticPressure";

    #region State Handling
    /// <summary>
    /// Adjust can be pressed only at a permitted user level.
    /// </summary>
    internal void UpdateGuiForUserLevel(bool Allowed)
    {
      btnAdjust.Enabled = Allowed;
    }
    /// <summary>
    /// IView.Destroy is the only caller shown here.
    /// </summary>
    internal void Cleanup()
    {
      try
      {
        // Repeated calls return here once cleanup has finished.
        if (blnDisposed == true)
          return;
        // The balance point is reset to 0 while the items are still registered. After Dispose it
        // can no longer be written.
        if (svItems != null)
        {
          PutValuesBack();
          // The view is unregistered through svItems before it is disposed and set to null, while
          // it still holds the manager reference.
          svItems.AppletItemManager.fncUnRegisterView(this);
          svItems.Dispose();
          svItems = null;
        }
        // Removes the culture handler added in SetAppletItemManagRef.
        objAlwaysView.Culture -= ApplyResources;
        objAlwaysView = null;
        //Disposing the View -- to set the flag
        blnDisposed = true;
      }
      catch (NullReferenceException ex)
      {
        // A null reference at any step is shown as an error dialog. blnDisposed then stays false,
        // so a later call runs the cleanup again.
        if (objDlg == null)
        {
          objDlg = Dlg.GetInstance;
        }
        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ex.Message + ex.StackTrace);
      }
    }
    #endregion State Handling

    #region IView Members
    ViewResult IView.Destroy()
    {
      // Reports OK even when Cleanup caught an error.
      Cleanup();
      return ViewResult.OK;
    }
    ViewResult IView.Hide()
    { 
      return ViewResult.OK;
    }
    /// <summary>
    /// Dispatches each device notification by item name first and then by item type. It returns
    /// Failed only when a null reference is caught.
    /// </summary>
    ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
    {
      DTGSVItem objItem;
      object vntCurrentValue;
      double dblValue;
      int intUnitPoint, intNewUnit;
      try
      {
        // Notifications with no state or an operating mode change do not carry a new value and are
        // ignored.
        if ((lStateInfo == (int)ApplState.SRT_None) || (lStateInfo == (int)ApplState.SRT_OPMODECHANGE))
          return ViewResult.OK;

        if (svItems == null)
          return ViewResult.OK;

        // A handle that does not belong to this view's items gives null and is ignored.
        objItem = svItems.GetItemByHandle(lAppletItemHandle);
        if (objItem == null)
          return ViewResult.OK;
        vntCurrentValue = svItems.GetItemCurrentValue(objItem);
        switch (objItem.ItemName)
        {
          case "ptrbStaticPressureValueUnit":
            // Convert the trim point from its own current unit to the new process value unit
            // before overwriting the trim point unit, so the balance point keeps the same
            // pressure. Swapping these steps would convert from the new unit to itself.
            dblValue = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbStaticPressureTrimPoint", false), objAlwaysView.CurrentFrameCulture);
            // All three values are parsed with the frame culture, which is also used to read the
            // new unit.
            intUnitPoint = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbStaticPressureTrimPointUnit", false), objAlwaysView.CurrentFrameCulture);
            intNewUnit = Convert.ToInt32(vntCurrentValue, objAlwaysView.CurrentFrameCulture);
            dblValue = Helper.ChangeUnitValueHart(dblValue, intUnitPoint, intNewUnit);
            svItems.PutItemValue("ptrbStaticPressureTrimPoint", dblValue);
            // The trim point unit is set after the converted value, so the value and the unit
            // match again.
            svItems.PutItemValue("ptrbStaticPressureTrimPointUnit", vntCurrentValue);       
            break;
          default:
            // Any other item is passed to its own sequence or record by type. Items not registered
            // there are dropped.
            switch (objItem.ItemType)
            {
              case DTGSVItemType.Sequence:
                // Sequence and record items are found by the item name, so a name registered in
                // neither manager drops the value.
                DTGSequence currentSequence = sequenceManager.GetSequenceByIdentifier(objItem.ItemName);
                if (currentSequence != null)
                {
                  currentSequence.RaiseEvent(objItem.ItemName, vntCurrentValue, lStateInfo, bShadowValue);
                }
                break;
              case DTGSVItemType.Record:
                DTGRecord tempRecord = recMgr.GetRecordByIdentifier(objItem.ItemName);
                if (tempRecord != null)
                {
                  tempRecord.RaiseEvent(objItem.ItemName, vntCurrentValue, lStateInfo, bShadowValue);
                }
                break;
              default:
                break;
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
        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ex.Message + ex.StackTrace);
        return ViewResult.Failed;
      }
    }
    ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
    {
      try
      {
        // Stays Failed, so any early return below reports failure.
        ViewResult Result = ViewResult.Failed;
        svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
        sequenceManager = new DTGSequenceManager(svItems);
        recMgr = new DTGRecordManager(svItems);
        // Set before registration so that the catch block and later handlers use the manager's
        // dialog.
        objDlg = svItems.Dialog;
        // If any registration fails, the method returns Failed and skips the rest of the setup.
        if (!svItems.RegisterFDTItems())
          return Result;
        if (svItems.Register(DataTypeId.Int, "ptrbStaticPressureTrimPointUnit", false, DTGSVItemType.DTGContentType_OBJECT) == null)
          return Result;
        if (svItems.Register(DataTypeId.Int, "ptrbStaticPressureValueUnit", false, DTGSVItemType.DTGContentType_OBJECT) == null)
          return Result;
        if (svItems.Register(DataTypeId.Float, "ptrbStaticPressureTrimPoint", false, DTGSVItemType.DTGContentType_OBJECT) == null)
          return Result;

        // Commits the balance point field once the trim point item has been registered.
        txtBalancePoint.CommitParameterChange();

        // From here on, UpdateDisplay runs on every culture change until Cleanup unhooks it.
        if (objAlwaysView != null)
          objAlwaysView.Culture += ApplyResources;

        // Record registration and its events come after the items, because the records are built
        // on svItems.
        objResCodeReader = objAlwaysView.ResCodeReader;
        this.RegisterRecords();
        this.RegisterRecordEvents();
        // Loads the captions once now, because no culture change may follow.
        UpdateDisplay();
        return ViewResult.OK;
      }
      catch (NullReferenceException ex)
      {
        if (objDlg == null)
        {
          objDlg = Dlg.GetInstance;
        }
        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, ex.Message + ex.StackTrace);
        return ViewResult.Failed;
      }
    }
    ViewResult IView.Show()
    {
      return ViewResult.OK;
    }
    #endregion
    #region User Methods

    int IContextHelp.ContextHelpID
    {
      get
      {
        return 0;
      }
    }
    /// <summary>
    /// Resets the balance point to 0. The return code is logged whatever it is.
    /// </summary>
    private void PutValuesBack()
    {
        // Also used by Cleanup, so closing the panel leaves the trim point at 0.
        GeneralCodes enReturn = svItems.PutItemValue("ptrbStaticPressureTrimPoint", 0.0);
        DebugTrace.LogError(strComponentName, enReturn.ToString());
    }
    void ApplyResources(object sender, CustomEventArgs e)
    {
      UpdateDisplay();
    }
    /// <summary>
    /// The balance point group uses the DTM_BalPoint key, not the key given in the designer.
    /// </summary>
    void UpdateDisplay()
    {

      grpMeasuredValue.Text = objAlwaysView.LoadResString("CAL_CUROUTPT_MESURD_VAL");
      grpBalancePoints.Text = objAlwaysView.LoadResString("DTM_BalPoint");
      btnAdjust.Text = objAlwaysView.LoadResString("CAL_CUROUTPT_BTNADJUST");
    }
    /// <summary>
    /// DTMHelper decides validity and the final state through ref parameters and returns any
    /// message text. The branches below only map that state to a record action.
    /// </summary>
    private void HandleResponseHART(DTGRecord currentRecord, RecordState state)
    {
      bool blnIsValid = false;
        // Defaults to success. If the helper leaves it unchanged, a valid response completes the
        // record.
        RecordState enBusyPost = RecordState.SuccfulCompleted;
        bool blnWarning = false;

        string strErrorMsg = DTMHelper.HandleResponseHART(currentRecord, state,
          ref blnIsValid, objResCodeReader,
          ref enBusyPost,ref blnWarning);

      // An invalid response is ignored, and the record receives no action.
      if (blnIsValid == false)
        return;

      // A warning with message text shows the text, resets the balance point to 0, aborts the
      // running write sequence and only then passes the warning state to the record.
      if ((!string.IsNullOrEmpty(strErrorMsg)) && (enBusyPost == RecordState.WarningCompleted))
      {
        objDlg.DTGMessageBox(strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, "DTM-500 HART 264", "", 0);
        svItems.PutItemValue("ptrbStaticPressureTrimPoint", 0.0);  
        // Refreshes the field from the item just reset, so the panel shows 0.
        txtBalancePoint.CommitParameterChange();
        // Aborts the sequence named by the last Adjust click.
        this.AbortSequenceForRecord();
        currentRecord.DoAction(enBusyPost);
        return;
      }

      // A warning without message text passes both checks below, and the record receives no
      // action.
      if (enBusyPost == RecordState.SuccfulCompleted)
      {
        currentRecord.DoAction(RecordState.SuccfulCompleted);
        return;
      }
      if (enBusyPost == RecordState.ErrorCompleted)
      {
        currentRecord.DoAction(RecordState.ErrorCompleted);
      }
    }
    private void AbortSequenceForRecord()
    {
      // The abort leads to the reset and unregister in objDownload_SequenceStateChanged only if
      // the sequence then reports AbortInProgress and later COMPLETE.
      DTGSequence AbortWriteSeqValueSeq = sequenceManager.GetSequenceByIdentifier(strCurrentSequence);
      AbortWriteSeqValueSeq.DOAction(Sequence.Abort);
    }
    private void RegisterRecords()
    {
      recMgr.RegisterRecord(RECORD_NAME_138);
    }
    private void RegisterRecordEvents()
    {
      // A null list is logged, and no handlers are attached.
      List<DTGRecord> listRecords = recMgr.FetchAllRegisteredRecords();
      if (listRecords == null)
      {
        DebugTrace.LogError("RecordManager", "No Record is Registered");
        return;
      }
      foreach (DTGRecord item in listRecords)
      {
        // All records share one handler. The sender identifies which record changed.
        item.RecordStateChanged += new EventHandler<RecordStateEventArgs>(record_RecordStateChanged);
      }
    }
    private void record_RecordStateChanged(object sender, RecordStateEventArgs e)
    {
      DTGRecord currentRecord = sender as DTGRecord;
      if (currentRecord == null)
      {
        return;
      }
      // Device responses are handled only while connected.
      if (objAlwaysView.IsConnected)
      {
        // The state is read from the record itself, not from the event arguments.
        this.HandleResponseHART(currentRecord, currentRecord.FetchRecordState());
      }
    }

    #endregion

    #region Button Click Events
    private void btnAdjust_Click(object sender, EventArgs e)
    {
      // Commits the typed balance point before the write sequence starts.
      txtBalancePoint.CommitParameterChange();
      // Stored so that warning handling can abort this same sequence.
      strCurrentSequence = "Write_Static_Pressure_Trimming";
      // The returned code is not checked here, because DownloadToDevice reports its own non-OK
      // codes.
      DownloadToDevice("Write_Static_Pressure_Trimming");
    }
    private GeneralCodes DownloadToDevice(string sequence)
    {
        GeneralCodes enReturn = GeneralCodes.Error;
      // An empty sequence name starts nothing and returns Error.
      if (!string.IsNullOrEmpty(sequence))
      {
        // Each call registers the sequence again and replaces seqDownload. A state handler is
        // attached to each instance returned.
        seqDownload = sequenceManager.RegisterSequence(sequence, 0);
        if (seqDownload == null)
        {
          return enReturn;
        }
        // Cleared before Force, so an abort left over from an earlier write cannot reset this one.
        blnWriteActive = false;
        seqDownload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objDownload_SequenceStateChanged);
        // Force returns OK, SequenceNotNeeded, SequenceRunning or another code, and each is
        // handled below.
        enReturn = seqDownload.Force();
        // Only OK means the sequence started. "No change" and "already running" are reported as
        // information, and all other codes as trace.
        if (enReturn != GeneralCodes.OK)
        {
          if (enReturn == GeneralCodes.SequenceNotNeeded)
          {
            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "There is no change in the values, Sequence is no needed!");
          }
          else if (enReturn == GeneralCodes.SequenceRunning)
          {
            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "Sequence is running in background, Please Wait!");
          }
          else
          {
            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.TRACE, "Error in Starting Sequence");
          }
        }
      }
      return enReturn;

    }

    /// <summary>
    /// Trace of the abort path: AbortInProgress is acknowledged and sets the flag. The later
    /// COMPLETE is not acknowledged, and it resets the trim point to 0, commits the field and
    /// unregisters the sequence. On the normal path, COMPLETE arrives with the flag false, so the
    /// handler does nothing.
    /// </summary>
    private void objDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
    {
      // An abort is acknowledged and remembered, so the Completed state that follows resets the
      // balance point and unregisters the sequence.
      if (e.SeqState == Sequence.AbortInProgress)
      {
        seqDownload.DOAction(Sequence.Acknowledge);
        blnWriteActive = true;
        return;
      }
      // Every state other than Completed is acknowledged.
      if (e.SeqState != Sequence.COMPLETE)
      {
        seqDownload.DOAction(Sequence.Acknowledge);
      }
      // Completion without an earlier abort keeps the balance point and leaves the sequence
      // registered.
      if ((e.SeqState == Sequence.COMPLETE) && (blnWriteActive))
      {
            svItems.PutItemValue("ptrbStaticPressureTrimPoint", 0.0);
            txtBalancePoint.CommitParameterChange();
        // Unregisters by the identifier of seqDownload, which is the sequence from the latest
        // Adjust click.
        sequenceManager.UnRegisterSequence(seqDownload.Identifier);
      }

    }
    /// <summary>
    /// The tooltip is loaded each time the pointer enters, so it follows the current culture.
    /// </summary>
    private void btnAdjust_MouseEnter(object sender, EventArgs e)
    {
      //Display tool tip
      string strData = "Save the reference value as new calibration";
      // The English text is used only when no resources are available.
      if (objAlwaysView != null)
      {
        strData = objAlwaysView.LoadResString("CAL_PRESUR_LWR_ADJUST_TLP");
      }
      // The sender is btnAdjust, the only control wired to this handler.
      toolTip1.SetToolTip((Control)sender, strData);
    }
    #endregion
  }
}
