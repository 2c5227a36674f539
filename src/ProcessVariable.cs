/*
 * Runs the process-variable page of a HART device view. It registers applet items and write
 * records with the item manager given to SetAppletItemManagRef, shows range, unit, bias and
 * percent values through bound controls, and starts device sequences from its buttons.
 * NotifyChanged routes item changes: it mirrors the PV unit into the bias unit, recomputes control
 * enabling on connection changes, and forwards sequence and record items to their managers. Button
 * clicks set shared flags (intButton, the execute flags, blnSetRangeButton) and start a download,
 * whose state handler adjusts it, unregisters it and starts the follow-up reads those flags
 * select. HandleResponseHART and the SeqComplete/SeqAbort handlers can abort the current sequence
 * and write cached values back. SetAlwaysView must be set before SetAppletItemManagRef, and
 * Cleanup undoes the registration once.
 */
using System;
using System.ComponentModel;
using DRAVEVIO.DTM500.Library;
using System.Collections.Generic;
using DTGSVItemManager;

namespace HART264
{
    public sealed partial class ProcessVariable : System.Windows.Forms.UserControl, IView, DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Constants

        private const string MINLIMIT = "&&CurrentLimitMin&&";
        private const string MAXLIMIT = "&&CurrentLimitMax&&";



        #endregion

        #region Private fields

        /// <summary>
        /// Host view that supplies the culture, resource strings, connection state, the
        /// ResCodeReader and the SeqAbort/SeqComplete/Culture events; only the tooltip handlers,
        /// the Leave handlers and the Culture subscription test it for null before use.
        /// </summary>
        private IAlwaysView objAlwaysView;
        private DTGSVItems svItems;
        private bool blnDisposed;
        private IDlg objDlg;
        private DTGSequenceManager sequenceManager;
        private DTGSequence seqDownload;
        private DTGSequence seqUpload;
        private bool blnConnected;
        private DTGRecordManager recMgr;
        private ResponseCodesReader objResCodeReader;
        /// <summary>
        /// Which button started the current operation: 1 for bias Execute, 2 for percent Execute, 0
        /// for the set-range buttons. HandleResponseHART's abort path uses it to choose which
        /// cached value to write back and whether to re-read the range.
        /// </summary>
        private int intButton;
        private int intUserLevel;
        /// <summary>
        /// Bias entry cached after a completed bias download; written back to PV_BIAS_VALUE_TEMP
        /// when a record response aborts a bias sequence.
        /// </summary>
        private double dblTempValuePVBias;
        /// <summary>
        /// OUTPUT_PERCENT value cached after a completed percent download or Write_OP_PERC_LOW
        /// completion; SeqAbort and HandleResponseHART write it back to OUTPUT_PERCENT.
        /// </summary>
        private double dblTempValuePVPer;
        /// <summary>
        /// Set when the download sequence reports RUNNING; completion work in
        /// objDownload_SequenceStateChanged happens only while this is true.
        /// </summary>
        private bool blnWriteActive;
        /// <summary>
        /// True only while seqDownload.Adjust runs, so a COMPLETE notification raised during that
        /// call fails the check and does not repeat the completion work.
        /// </summary>
        private bool blnInWriteAdjustActive;
        /// <summary>
        /// Set by bias Execute and cleared by whichever completion handler consumes it by caching
        /// the bias value or starting Read_PV_Bias.
        /// </summary>
        private bool blnExecute_1Clicked;
        private bool blnExecute_2Clicked;
        /// <summary>
        /// Both Execute flags are set on click and cleared only in SeqAbort; while either is true,
        /// any aborted sequence makes SeqAbort rewrite OUTPUT_PERCENT.
        /// </summary>
        private bool blnExecute_1;
        private bool blnExecute_2;
        /// <summary>
        /// Set when the read sequence reports START; completion work in
        /// seqUpload_SequenceStateChanged needs it.
        /// </summary>
        private bool blnReadActive;
        /// <summary>
        /// True only while seqUpload.Adjust runs, guarding the read completion branch against
        /// re-entry in the same way blnInWriteAdjustActive guards the write branch.
        /// </summary>
        private bool blnadjustInReadActive;
        /// <summary>
        /// Set by the set-range buttons; a completed download then triggers
        /// READ_PRIMARY_VALUE_RANGE, unless a bias follow-up is pending, because that test comes
        /// first in an else-if.
        /// </summary>
        private bool blnSetRangeButton;
        /// <summary>
        /// Sequence name picked by the bias radio buttons; SetAppletItemManagRef sets the default
        /// to match radioSetPVBias, which the designer checks.
        /// </summary>
        private string strDownloadName;
        /// <summary>
        /// Name of the last sequence a button started; AbortSequenceForRecord looks it up to abort
        /// it.
        /// </summary>
        private string strCurrentSequence;
        /// <summary>
        /// dblSafeValue holds the percent value from before a Write_OP_PERC_LOW completion, and
        /// blnSeqOver records that this value is pending, so SeqAbort can roll back to it once.
        /// </summary>
        private double dblSafeValue;
        private bool blnSeqOver;
        private string strComponentName = "Parameterize_ProcessVariable";

        #endregion

        #region Constructors
        public ProcessVariable()
        {
            InitializeComponent();
            txtOutput_mA.OutputCurrent = true;

        }

        #endregion
        /// <summary>
        /// These four write records are registered in RegisterRecords, and their state changes are
        /// routed to HandleResponseHART.
        /// </summary>
        internal const string RECORD_NAME_239 = "Write_UPRANGE_OUTPUT_239";
        internal const string RECORD_NAME_37 = "Write_PRIMARY_VARIABLE_LOWER_RANGE_VALUE_37";
        internal const string RECORD_NAME_36 = "Write_PRIMARY_VARIABLE_UPPER_RANGE_VALUE_36";
        internal const string RECORD_NAME_141 = "Write_PV_BIAS_VALUE_141";
      

        #region internal Methods

        /// <summary>
        /// Allowed comes from NotifyChanged's user-level check. Execute buttons and radios need
        /// Allowed and a connection, while the set-range buttons need Allowed and the transfer
        /// radio, not a connection. Example: Allowed true, disconnected, transfer checked gives
        /// disabled radios and Execute buttons but enabled set-range buttons.
        /// </summary>
        internal void UpdateGuiForUserLevel(bool Allowed, int userLevel)
        {
            // Kept so a later Connect notification can recompute enabling for the same level.
            intUserLevel = userLevel;
            btnExecute_1.Enabled = (Allowed && blnConnected);
            btnExecute_2.Enabled = (Allowed && blnConnected);

            radioProcessPressureTransfer.Enabled = (Allowed && blnConnected);
            radioResetPVBias.Enabled = (Allowed && blnConnected);
            radioSetOutput_percent_High.Enabled = (Allowed && blnConnected);
            radioSetOutput_Percent_Low.Enabled = (Allowed && blnConnected);
            radioSetPVBias.Enabled = (Allowed && blnConnected);
            radioSetPVBiasZero.Enabled = (Allowed && blnConnected);
            radioValueInput.Enabled = (Allowed && blnConnected);
            btnSetLowerRangeValue.Enabled = (Allowed && radioProcessPressureTransfer.Checked);
            btnSetUpperRangeValue.Enabled = (Allowed && radioProcessPressureTransfer.Checked);
        }
        internal IAlwaysView SetAlwaysView
        {
            set
            {
                objAlwaysView = value;
            }
        }

        /// <summary>
        /// Starts from CHECKED and ORs in each control's state, so a changed flag from any of the
        /// three controls survives; the bias and percent fields are not part of this check.
        /// </summary>
        internal DataState GetModify()
        {
            DataState iRetVal = DataState.CHECKED;
            iRetVal |= txtLowerRangeValue.ControlDataChanged();
            iRetVal |= txtUpperRangeValue.ControlDataChanged();
            iRetVal |= cboUnit.ControlDataChanged();            
            return iRetVal;
        }
        /// <summary>
        /// Commits the unit before the two range values, then picks the download name.
        /// </summary>
        internal void DoCommit(ref String sDownLoad)
        {
            cboUnit.CommitParameterChange();
            txtLowerRangeValue.CommitParameterChange();
            txtUpperRangeValue.CommitParameterChange();
            // txtUpperRangeValue is disabled only by radioValueInput_CheckedChanged when the
            // transfer radio is checked, and the designer leaves ReadOnly false. In transfer mode,
            // any incoming name is replaced by PARAM_PROCVAR. Example: "X" becomes
            // "PARAM_PROCVAR"; in value-input mode "X" stays, and null or "" becomes
            // "Write_PV_Units".
            if (!txtLowerRangeValue.ReadOnly && !txtUpperRangeValue.Enabled)
            {
                sDownLoad = "PARAM_PROCVAR";
            }
            if (String.IsNullOrEmpty(sDownLoad))
            {
                sDownLoad = "Write_PV_Units";
            }
        }
        internal void Cleanup()
        {
            try
            {
                // A second call after a completed cleanup does nothing.
                if (blnDisposed)
                {
                    return;
                }
                if (svItems != null)
                {
                    // Zeroes the scratch items that the Execute paths write, then unregisters the
                    // view and disposes svItems.
                    svItems.PutItemValue("OUTPUT_PERCENT", 0.0);
                    svItems.PutItemValue("PV_BIAS_VALUE_TEMP", 0.0);
                    svItems.AppletItemManager.fncUnRegisterView(this);
                    svItems.Dispose();
                    svItems = null;
                }
                // If objAlwaysView is null here, the catch below logs the exception and
                // blnDisposed stays false; svItems is already null, so a later call only retries
                // these unsubscriptions.
                objAlwaysView.Culture -= ApplyResources;
                objAlwaysView.SeqAbort -= objAlwaysView_SeqAbort;
                objAlwaysView.SeqComplete -= objAlwaysView_SeqComplete;
                objAlwaysView = null;
                blnDisposed = true;

            }
            catch (System.NullReferenceException excepNull)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance; 
                }
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, excepNull.Message + excepNull.StackTrace);
            }
        }
        #endregion

        #region IView Members

        /// <summary>
        /// Cleanup handles its own NullReferenceException, so Destroy reports OK in either case.
        /// </summary>
        ViewResult IView.Destroy()
        {
            Cleanup();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {

            return ViewResult.OK;
        }
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // A zero state carries no change to act on.
                if (lStateInfo==0)
                {
                    return ViewResult.OK;
                }
                // Notifications carrying the NOTIFY_CLIENT_CALL bit are ignored, whatever other
                // bits are set.
                if ((lStateInfo & AppletItemState.NOTIFY_CLIENT_CALL) != 0)
                {
                    return ViewResult.OK;
                }

                // Before SetAppletItemManagRef or after Cleanup there are no items to resolve.
                if (svItems == null)
                {
                    return ViewResult.OK;
                }

                DTGSVItem svItem = svItems.GetItemByHandle(lAppletItemHandle);
                if (svItem == null)
                {
                    return ViewResult.OK;
                }

                object tempValue = svItems.GetItemCurrentValue(svItem);
                switch (svItem.ItemName)
                {
                    // Mirrors the PV unit into PV_BIAS_UNIT, which the bias and new-PV fields use
                    // as their unit.
                    case "ptrbPrimaryValueUnit":
                        svItems.PutItemValue("PV_BIAS_UNIT", tempValue);
                        break;
                    case "&&private&&Connect":
                        // The value is converted with the host's frame culture; the MAINTENANCE
                        // and SERVICE levels count as allowed, and every other level disables the
                        // controls.
                        blnConnected = Convert.ToBoolean(tempValue, objAlwaysView.CurrentFrameCulture);
                        if ((intUserLevel == APPLEVEL.MAINTENANCE) || (intUserLevel == APPLEVEL.SERVICE))
                        {
                            UpdateGuiForUserLevel(true, intUserLevel);
                        }
                        else
                        {
                            UpdateGuiForUserLevel(false, intUserLevel);
                        }
                        break;
                    default:
                        switch (svItem.ItemType)
                        {
                            // Sequence and record items are forwarded by name to the object
                            // registered under that name; a name with no registered object is
                            // dropped.
                            case DTGSVItemType.Sequence:
                                {
                                    DTGSequence seq = sequenceManager.GetSequenceByIdentifier(svItem.ItemName);
                                    if (seq != null)
                                    {
                                        seq.RaiseEvent(svItem.ItemName, tempValue, lStateInfo, bShadowValue);
                                    }
                                }
                                break;
                            case DTGSVItemType.Record:
                                {
                                    DTGRecord record = recMgr.GetRecordByIdentifier(svItem.ItemName);
                                    if (record != null)
                                    {
                                        record.RaiseEvent(svItem.ItemName, tempValue, lStateInfo, bShadowValue);
                                    }
                                }
                                break;
                        }
                        break;
                }
                return ViewResult.OK;
            }

            catch (System.NullReferenceException excepNull)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                // Only NullReferenceException is turned into a logged error and a Failed result
                // here.
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, excepNull.Message + excepNull.StackTrace);
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// The managers must exist before registration. A failure of the FDT items or either unit
        /// item is fatal, but a failure of the Connect item is only logged. SetAlwaysView must be
        /// called first, because later lines use objAlwaysView without a null check; a
        /// NullReferenceException there returns Failed.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                ViewResult funcVal = ViewResult.Failed;
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);
                recMgr = new DTGRecordManager(svItems);
                // Taken from svItems so the catch handlers can report through the same dialog
                // service.
                objDlg = svItems.Dialog;

                #region Register SVD items
                if (!svItems.RegisterFDTItems())
                {
                    return funcVal;
                }
                if (svItems.Register(DataTypeId.Int, "&&private&&Connect", false, DTGSVItemType.Input) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register private applet item connect");
                }
                // The state at registration; later changes arrive through NotifyChanged.
                blnConnected = objAlwaysView.IsConnected;

                if (svItems.Register(DataTypeId.Int, "ptrbPrimaryValueUnit", false, DTGSVItemType.Input) == null)
                {                   
                    return funcVal;
                }
                if (svItems.Register(DataTypeId.Int, "PV_BIAS_UNIT", false, DTGSVItemType.Input) == null)
                {                    
                    return funcVal;
                }
                if (objAlwaysView != null)
                {
                    objAlwaysView.Culture += ApplyResources;
                    
                }


                #region Register SVD objects

                // A failure here returns Failed after the Culture handler has already been
                // attached.
                if (!RegisterSVDObjects())
                {
                    return funcVal;
                }
                #endregion
#endregion


                #region Get Initial values of SVDObjects                
                // First localization pass; it needs objAlwaysView.
                UpdateDisplay();
                #endregion

                #region Culture Settings
                // HandleResponseHART passes this reader to DTMHelper to turn response codes into
                // messages.
                objResCodeReader = objAlwaysView.ResCodeReader;               

                #endregion
                // Records must be registered first, because RegisterRecordEvents only walks
                // records that are already registered.
                RegisterRecords();
                RegisterRecordEvents();

                objAlwaysView.SeqAbort += new EventHandler<CustomEventArgs>(objAlwaysView_SeqAbort);
                objAlwaysView.SeqComplete += new EventHandler<CustomEventArgs>(objAlwaysView_SeqComplete);

                SetControlWidth();                
                // Matches radioSetPVBias, which the designer checks by default.
                strDownloadName = "Write_PV_Bias_Value";   
                
                // The designer sets radioValueInput.Checked before attaching CheckedChanged, so
                // radioValueInput_CheckedChanged never ran for that state; the buttons are
                // disabled here instead.
                if (radioValueInput.Checked)
                {
                    btnSetLowerRangeValue.Enabled =false ;                    
                    btnSetUpperRangeValue.Enabled = false;
                }
                dblTempValuePVBias = 0.0;
                dblTempValuePVPer = 0.0;
                return (ViewResult.OK);
            }

            catch (System.NullReferenceException excepNull)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance; 
                }
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, excepNull.Message + excepNull.StackTrace);
                return ViewResult.Failed;
            }
        }

        void objAlwaysView_SeqComplete(object sender, CustomEventArgs e)
        {
            // Only Write_OP_PERC_LOW is handled here, because DownloadToDevice starts it through
            // objAlwaysView.StartSequence and it never reaches objDownload_SequenceStateChanged.
            // Example: cached 20, device now reports 35, so dblSafeValue becomes 20 and
            // dblTempValuePVPer becomes 35.
            if (string.Compare("Write_OP_PERC_LOW", e.Object) == 0)
            {
                dblSafeValue = dblTempValuePVPer;
                blnSeqOver = true;
                dblTempValuePVPer = Convert.ToDouble(svItems.GetItemCurrentValue("OUTPUT_PERCENT"), objAlwaysView.CurrentFrameCulture);
            }
        }        

        void objAlwaysView_SeqAbort(object sender, CustomEventArgs e)
        {
            // Runs for the low percent sequence by name, or for any aborted sequence while either
            // Execute flag is set.
            if (string.Compare("Write_OP_PERC_LOW", e.Object) == 0 || blnExecute_1 || blnExecute_2)
            {
                blnExecute_1 = false;
                blnExecute_2 = false;
                // Rolls back to the value from before the last low completion. Continuing the
                // example above, 35 becomes 20, and blnSeqOver is cleared so a second abort does
                // not roll back again.
                if (blnSeqOver)
                {
                    dblTempValuePVPer = dblSafeValue;
                    blnSeqOver = false;
                }
                // Writes the cached percent back even if no completion was seen, so the field
                // shows the last confirmed value.
                svItems.PutItemValue("OUTPUT_PERCENT", dblTempValuePVPer);
            }
        }
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion

        #region IContextHelp Members

        int IContextHelp.ContextHelpID
        {
            get {
                return 0;
            }
            
        }

        #endregion

        #region Private methods

       
        private void SetControlWidth()
        {
            // Replaces the designer's combo width of 136 once the view is attached.
            cboUnit.ComboWidth = 95;
        }
        /// <summary>
        /// An empty name returns Error. Any other result comes from Force. The two codes
        /// named in the messages below are reported as Information; every other failure is reported as a
        /// Warning.
        /// </summary>
        private GeneralCodes DownloadToDevice(string sequence)
        { 
               GeneralCodes operationResult = GeneralCodes.Error;
                if (!string.IsNullOrEmpty(sequence))
                {
                    // These two sequences are started by the host, with READ_PRIMARY_VALUE_RANGE
                    // passed along. OK is returned at once, and completion is reported through
                    // SeqComplete/SeqAbort rather than a local handler.
                    if (string.Compare(sequence, "Write_PV_ZERO_Value") == 0 || string.Compare(sequence, "Write_OP_PERC_LOW") == 0)
                    {
                        // Clearing the flag keeps a later registered download from running the
                        // percent Adjust branch for this click.
                        blnExecute_2Clicked = false;
                        objAlwaysView.StartSequence(sequence, "READ_PRIMARY_VALUE_RANGE", GUI.None);
                        return GeneralCodes.OK;
                    }

                    #region Download

                    // Each call registers a fresh sequence and stores it in seqDownload; the state
                    // handler works on that field.
                    seqDownload = sequenceManager.RegisterSequence(sequence, (short)(SequenceRegProps.SEQ_NO_ALL_EVENT));
                    if (seqDownload == null)
                    {
                        return operationResult;
                    }
                    // objDownload_SequenceStateChanged unregisters the sequence on completion, so
                    // the handler is attached once per registration.
                    seqDownload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objDownload_SequenceStateChanged);
                    operationResult = seqDownload.Force();

                    if (operationResult != GeneralCodes.OK)
                    {
                        if ((int)operationResult == -2142633982)
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "There is no change in the values, Sequence is no needed!");
                        }
                        else if ((int)operationResult == -2142633983)
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "Sequence is running in background, Please Wait!");
                        }
                        else
                        {
                            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Warning, "Error in Starting Sequence");
                        }
                    }
                #endregion
            }
            return operationResult;
        }

       
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            // Raised on the host's Culture event to reload all captions in the new language.
            UpdateDisplay();
        }       
     
        /// <summary>
        /// The designer leaves resource keys in these captions; this replaces them with loaded
        /// strings and does not touch the bound value controls.
        /// </summary>
        private void UpdateDisplay()
        {
            grpMeasuredValues.Text = objAlwaysView.LoadResString("PARAM_PV_MEASURD_VAL_GRP");
            grpScaling.Text = objAlwaysView.LoadResString("PARAM_PV_SCALING_GRP");
            grpPVBias.Text = objAlwaysView.LoadResString("PARAM_PV_PVBIAS_GRP");
            grpPercentReRanging.Text = objAlwaysView.LoadResString("PARAM_PV_PRCNT_RERNGNG_GRP");
            radioValueInput.Text = objAlwaysView.LoadResString("PARAM_PV_VALINPUT");
            radioProcessPressureTransfer.Text = objAlwaysView.LoadResString("PARAM_PV_PROC_PRESURTRNSFR");
            btnSetLowerRangeValue.Text = objAlwaysView.LoadResString("PARAM_PV_SET_LWR_RNG_VAL");
            btnSetUpperRangeValue.Text = objAlwaysView.LoadResString("PARAM_PV_SET_UPR_RNG_VAL");
            btnExecute_1.Text = objAlwaysView.LoadResString("PARAM_PV_EXECUTE");
            btnExecute_2.Text = objAlwaysView.LoadResString("PARAM_PV_EXECUTE");

            radioSetPVBias.Text = objAlwaysView.LoadResString("PARAM_PV_SET_PVBIAS");
            radioSetPVBiasZero.Text = objAlwaysView.LoadResString("PARAM_PV_SET_PVBIAS_ZERO");
            radioResetPVBias.Text = objAlwaysView.LoadResString("PARAM_PV_RESET_PVBIAS");
            radioSetOutput_Percent_Low.Text = objAlwaysView.LoadResString("PARAM_PV_SETOPPRCNT_LOW");
            radioSetOutput_percent_High.Text = objAlwaysView.LoadResString("PARAM_PV_SETOPPRCNT_HI");
        }

        private void HandleResponseHART(DTGRecord currentRecord, RecordState state)
        {
            bool blnRetry = false;
            RecordState retryState = RecordState.RecordStateCancel;
            bool blnAbortSeq = false;
            // The helper decides whether the record needs handling, the message code, the next
            // record state, and whether the whole sequence must be aborted.
            string strCode = DTMHelper.HandleResponseHART(currentRecord, state, ref blnRetry, objResCodeReader, ref retryState, ref blnAbortSeq);
           
            // Without a retry decision, the record is left as the helper left it.
            if (!blnRetry)
                return;

            // A dialog is shown only when there is a message and the helper asks for RECORD_ABORT.
            if (!String.IsNullOrEmpty(strCode) && retryState == RecordState.RECORD_ABORT)
            {
                System.Windows.Forms.DialogResult DR = objDlg.DTGMessageBox(strCode,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information,
                        System.Windows.Forms.MessageBoxDefaultButton.Button3,
                        0, "DTM-500 HART 264", "", 0
                        );  
                if ((DR == System.Windows.Forms.DialogResult.Abort) || (DR == System.Windows.Forms.DialogResult.OK))
                {
                    if (!blnAbortSeq)
                    {
                        currentRecord.DoAction(retryState);
                        return;
                    }
                    else
                    {
                        // Restores the field that the aborted operation changed: the bias scratch
                        // item for button 1, the percent item for button 2, and nothing for the
                        // set-range buttons (0).
                        if (intButton == 1)
                        {
                            svItems.PutItemValue("PV_BIAS_VALUE_TEMP", dblTempValuePVBias);
                        }
                        else if (intButton == 2)
                        {
                            svItems.PutItemValue("OUTPUT_PERCENT", dblTempValuePVPer);
                        }
                        // The sequence is aborted before the record action is applied; afterwards
                        // the range is re-read for every button except bias.
                        AbortSequenceForRecord();
                        currentRecord.DoAction(retryState);
                        if(intButton != 1)
                            UploadFromDevice("READ_PRIMARY_VALUE_RANGE", true);
                        return;
                   } 
                }
                else if (DR == System.Windows.Forms.DialogResult.Ignore)
                {
                    // Ignore cancels the record, and Retry retransmits it.
                    currentRecord.DoAction(RecordState.RecordStateCancel);
                    return;
                }
                else if (DR == System.Windows.Forms.DialogResult.Retry)
                {
                    currentRecord.DoAction(RecordState.RecordStateTransmit);
                    return;
                }
            }
            else
            {
                // Without a dialog, the helper's chosen state is applied directly; any other state
                // leaves the record untouched.
                if (retryState == RecordState.RecordStateCancel)
                {
                    currentRecord.DoAction(RecordState.RecordStateCancel);
                    return;
                }
                else if (retryState == RecordState.RecordStateTransmit)
                {
                    currentRecord.DoAction(RecordState.RecordStateTransmit);
                    return;
                }
            }
        }
        private void AbortSequenceForRecord()
        {
            // Looks up the last button's sequence; only sequences registered through
            // sequenceManager can be found this way.
            DTGSequence abortSeq = sequenceManager.GetSequenceByIdentifier(strCurrentSequence);
            abortSeq.DOAction(Sequence.Abort);           
        }

  

        private void RegisterRecords()
        {
            recMgr.RegisterRecord(RECORD_NAME_239);
            recMgr.RegisterRecord(RECORD_NAME_37);
            recMgr.RegisterRecord(RECORD_NAME_36);
            recMgr.RegisterRecord(RECORD_NAME_141);
           
        }
        private void RegisterRecordEvents()
        {
            // A null list is logged, and no record then reports to this view.
            List<DTGRecord> allRegRecords = recMgr.FetchAllRegisteredRecords();

            if (allRegRecords == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord record in allRegRecords)
            {
                record.RecordStateChanged += new EventHandler<RecordStateEventArgs>(record_RecordStateChanged);
            }

            
        }

        void record_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            DTGRecord record = sender as DTGRecord;
            if (record == null)
                return;

            // Record responses are handled only while the host reports a connection.
            if (objAlwaysView.IsConnected)
            {
                HandleResponseHART(record, record.FetchRecordState());
            }           
        }
        /// <summary>
        /// Registration stops at the first failure and returns false; items registered before it
        /// stay registered.
        /// </summary>
        private bool RegisterSVDObjects()
        {
            if (svItems.Register(DataTypeId.Float, "PV_BIAS_VALUE_TEMP", false, DTGSVItemType.Input) == null)
            {               
                return false;
            }
            if (svItems.Register(DataTypeId.Float, "PV_BIAS_VALUE", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            if (svItems.Register(DataTypeId.Int, "ptrbSensorLimitUnit", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            if (svItems.Register(DataTypeId.Int, "ptrbPrimaryValueUnit", false, DTGSVItemType.Input) == null)
            {
                return false;
            }           
            if (svItems.Register(DataTypeId.Float, "ptrbScaleIn0", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            if (svItems.Register(DataTypeId.Float, "ptrbScaleIn100", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            if (svItems.Register(DataTypeId.Float, "ptrbLowerSensorLimit", false, DTGSVItemType.Input) == null)
            {
                return false;
            }        
            if (svItems.Register(DataTypeId.Float, "ptrbUpperSensorLimit", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            if (svItems.Register(DataTypeId.Float, "OUTPUT_PERCENT", false, DTGSVItemType.Input) == null)
            {
                return false;
            }
            return true;
        }
    
        private void objDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // RUNNING marks the write active; every other state except COMPLETE, such as an error
            // state, asks seqDownload to retry.
            if (e.SeqState == Sequence.RUNNING) 
            {
                blnWriteActive = true;
            }
            else
            {
                if (e.SeqState != Sequence.COMPLETE)
                {
                    //  retrying
                    seqDownload.DOAction(Sequence.SEQUENCE_ACTION_RETRY);
                }
            }
            // Completion counts only after RUNNING was seen.
            if (e.SeqState == Sequence.COMPLETE && blnWriteActive)
            {
                if (!blnInWriteAdjustActive)
                {
                    // Reached by percent High, because the Low path goes through the host and
                    // clears this flag. Adjust runs under the re-entry guard, the new percent is
                    // cached, and the range is re-read.
                    if (blnExecute_2Clicked)
                    {
                        blnExecute_2Clicked = false;
                        blnInWriteAdjustActive = true;
                        seqDownload.Adjust();
                        blnInWriteAdjustActive = false;
                        dblTempValuePVPer = Convert.ToDouble(svItems.GetItemCurrentValue("OUTPUT_PERCENT"), objAlwaysView.CurrentFrameCulture);
                        UploadFromDevice("READ_PRIMARY_VALUE_RANGE", true);
                    }
                    // Unregistered before any follow-up read, which registers its own sequence.
                    sequenceManager.UnRegisterSequence(seqDownload.Identifier);
                    blnWriteActive = false;
                    // A bias download caches the new bias entry and starts Read_PV_Bias; only when
                    // no bias follow-up is pending does a set-range download re-read the range.
                    if (blnExecute_1Clicked) 
                    {
                        blnExecute_1Clicked = false;
                        dblTempValuePVBias = Convert.ToDouble(svItems.GetItemCurrentValue("PV_BIAS_VALUE_TEMP"), objAlwaysView.CurrentFrameCulture);
                        UploadFromDevice("Read_PV_Bias", false);
                    }
                    else if (blnSetRangeButton)
                    {
                        blnSetRangeButton = false;
                        UploadFromDevice("READ_PRIMARY_VALUE_RANGE", true);
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Shared by all three bias radios; it reads every radio instead of the sender, so the
        /// result depends only on which radio ends up checked.
        /// </summary>
        private void radioSetPVBias_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSetPVBias.Checked)
            {
                // The new-PV entry is shown only for the set-bias operation.
                txtNewPV.Visible = true;
                strDownloadName = "Write_PV_Bias_Value";
            }
            else
            {
                txtNewPV.Visible = false;
                if (radioResetPVBias.Checked)
                {
                    strDownloadName = "Read_PV_Bias_Reset";
                }
                else if (radioSetPVBiasZero.Checked)
                {
                    
                    strDownloadName = "Write_PV_ZERO_Value";
                }
            }
            
        }

        private void btnExecute_1_Click(object sender, EventArgs e)
        {
            intButton = 1;
            blnExecute_1Clicked = true;
            blnExecute_1 = true;
            if (radioSetPVBias.Checked)
            {
                txtNewPV.CommitParameterChange();
                // The committed entry is rounded before it is written as the bias value, for
                // example 1.23456 becomes 1.2346.
                double dblBiasValue = Convert.ToDouble(svItems.GetItemCurrentValue("PV_BIAS_VALUE_TEMP"), objAlwaysView.CurrentFrameCulture);
                svItems.PutItemValue("PV_BIAS_VALUE", Math.Round(dblBiasValue, 4));               
            }
            else
            {
                // The zero and reset operations clear the scratch bias item before committing the
                // field.
                svItems.PutItemValue("PV_BIAS_VALUE_TEMP", Math.Round(0.0, 4));
                txtNewPV.CommitParameterChange();
                if (radioResetPVBias.Checked)
                {
                    // Reset runs as a read sequence without a state handler, so
                    // blnExecute_1Clicked stays set until a later completion handler consumes it.
                    strCurrentSequence = strDownloadName;
                    UploadFromDevice(strDownloadName, false);
                    return;
                }
            }
            strCurrentSequence = strDownloadName;
            // Set bias uses a registered download; set zero goes through the host because of its
            // name.
            DownloadToDevice(strDownloadName);
            
        }
        private void UploadFromDevice(string sequence, bool bHandle)
        {
            // An empty name starts nothing.
            if (sequence.Length > 0)
            {
                seqUpload = sequenceManager.RegisterSequence(sequence, (short)(SequenceRegProps.SEQ_NO_ALL_EVENT));

                if (seqUpload == null)
                {
                    //Registering failed. Message has been delegated from RegisterSequenece
                    return;
                }
                // With bHandle false, this class gets no completion callback, so it neither
                // adjusts nor unregisters that read.
                if (bHandle)
                {
                    //Register for the SequenceStateChanged event of the registered seq
                   seqUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqUpload_SequenceStateChanged);
                }
                if (seqUpload.Start() != GeneralCodes.OK)
                {
                }
            }
        }
        /// <summary>
        /// The read is marked active on START, not RUNNING. Completion work runs only when that
        /// state was seen first.
        /// </summary>
        private void seqUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            if (e.SeqState == Sequence.START)              
            {
                blnReadActive = true;
            }

            if (e.SeqState == Sequence.COMPLETE && blnReadActive)
            {
                
                    if (!blnadjustInReadActive)
                    {
                        // Adjust runs under the read re-entry guard, and the sequence is
                        // unregistered before any further read is started.
                        blnadjustInReadActive = true;
                        seqUpload.Adjust();
                        blnadjustInReadActive = false;
                        sequenceManager.UnRegisterSequence(seqUpload.Identifier);
                        blnReadActive = false;
                        // A pending bias flag, such as one left by the reset path, is consumed
                        // here by starting Read_PV_Bias.
                        if (blnExecute_1Clicked)
                        {
                            
                            blnExecute_1Clicked = false;
                            UploadFromDevice("Read_PV_Bias", false);

                        }
                    }
            }
        }

        private void btnExecute_2_Click(object sender, EventArgs e)
        {
            intButton = 2;
            blnExecute_2 = true;
            blnExecute_2Clicked=true;
            // The desired percent is committed to OUTPUT_PERCENT before the sequence starts.
            txtDesiredValue.CommitParameterChange();
            if (radioSetOutput_percent_High.Checked)
            {
                 // High uses a registered download, whose completion runs Adjust and the range
                 // read; Low is started through the host.
                 strCurrentSequence = "Write_OP_PERC_HIGH";
                 DownloadToDevice("Write_OP_PERC_HIGH");
            }
            else 
            {
                 strCurrentSequence = "Write_OP_PERC_LOW";
                 DownloadToDevice("Write_OP_PERC_LOW");
            }
            
        }

        private void radioValueInput_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both scaling radios. Transfer mode enables the set buttons and locks
            // direct range entry, and value-input mode does the reverse. These values ignore user
            // level and connection until UpdateGuiForUserLevel runs again, and DoCommit reads the
            // disabled upper field to detect transfer mode.
            if (radioProcessPressureTransfer.Checked)
            {
                btnSetLowerRangeValue.Enabled = true;
                btnSetUpperRangeValue.Enabled = true;
                txtLowerRangeValue.Enabled = false;
                txtUpperRangeValue.Enabled = false;
            }
            else
            {
                btnSetLowerRangeValue.Enabled = false ;                
                btnSetUpperRangeValue.Enabled = false;
                txtLowerRangeValue.Enabled = true;
                txtUpperRangeValue.Enabled = true;
            }
           
        }

        private void btnSetLowerRangeValue_Click(object sender, EventArgs e)
        {
            // Button 0 means an abort restores no cached value but still re-reads the range;
            // blnSetRangeButton asks for the same read after a completed download.
            intButton = 0;
            blnSetRangeButton = true;

            strCurrentSequence = "SetPrimaryVariableLowerRange";
            DownloadToDevice("SetPrimaryVariableLowerRange");   
                 
           
        }

        private void btnSetUpperRangeValue_Click(object sender, EventArgs e)
        {
            intButton = 0;
            blnSetRangeButton = true;

            strCurrentSequence = "SetPrimaryVariableUpperRange";
            DownloadToDevice("SetPrimaryVariableUpperRange");
        }

        private void radioValueInput_MouseEnter(object sender, EventArgs e)
        {
                // Each tooltip handler shows an English fallback until a host view is attached,
                // and the host's resource string after that.
                string sRetVal = "Dry Ranging Enable";
                if (objAlwaysView != null)
                {
                    sRetVal = objAlwaysView.LoadResString("PARAM_PV_VALINPUT_TLP");
                }
                toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void radioProcessPressureTransfer_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Wet Ranging Enable";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_VALPROC_PRES_TLP");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);

        }

        private void btnSetLowerRangeValue_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Process transfer for LRV";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_PROC_TRAN_LRV");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);

        }

        private void btnSetUpperRangeValue_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Process transfer for URV";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_PROC_TRAN_URV");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);

        }

        private void radioSetPVBias_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Enable the New PV operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_ENBL_NEW_PV");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void radioSetPVBiasZero_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Enable the setting of the PV = 0.0 operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_ENBL_SETING_ZERO");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void radioResetPVBias_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Enable the Reset of the Bias = 0.0 operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_ENBL_RESETING_ZERO");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void btnExecute_1_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Execution of the above selected PV_Bias operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_EXEC_PV_OPRN");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void radioSetOutput_Percent_Low_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Enable percent re-ranging Low operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_SET_OPLOW");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void radioSetOutput_percent_High_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Enable percent re-ranging High operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_SET_OPHI");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
        }

        private void btnExecute_2_MouseEnter(object sender, EventArgs e)
        {
            string sRetVal = "Execution of the selected Percent Re-ranging operation";
            if (objAlwaysView != null)
            {
                sRetVal = objAlwaysView.LoadResString("PARAM_PV_EXEC_PRCNT_RE_RNZGNG");
            }
            toolTip1.SetToolTip((System.Windows.Forms.Control)sender, sRetVal);
 
        }

        private void txtLowerRangeValue_Leave(object sender, EventArgs e)
        {
        // Before registration there are no limits to check against.
        if (objAlwaysView == null || svItems == null)
                return;
        try
        {
            // The text is parsed with the host's frame culture, matching how the values are
            // displayed.
            double lrv = Convert.ToDouble(txtLowerRangeValue.Text, objAlwaysView.CurrentFrameCulture);

           double lsl = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbLowerSensorLimit"), objAlwaysView.CurrentFrameCulture);
           double usl = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbUpperSensorLimit"), objAlwaysView.CurrentFrameCulture);
            int sensorLimitUnit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbSensorLimitUnit"), objAlwaysView.CurrentFrameCulture);
            int unit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbPrimaryValueUnit"), objAlwaysView.CurrentFrameCulture);
            // The sensor limits are converted from their own unit into the PV unit, so all three
            // values are compared in one unit.
            lsl = Helper.ChangeUnitValueHart(lsl, sensorLimitUnit, unit);
            usl = Helper.ChangeUnitValueHart(usl, sensorLimitUnit, unit);

            // Rounding to four places matches the field precision, so an entry equal to a limit at
            // that precision is not clamped.
            lrv = Math.Round(lrv, 4);
            lsl = Math.Round(lsl, 4);
            usl = Math.Round(usl, 4);

            // Out-of-range entries are clamped by writing the nearer limit. Example: limits -100
            // and 100 with entry 150 write 100 to ptrbScaleIn0; an entry inside the limits writes
            // nothing here.
            if (lrv > usl)
            {
                svItems.PutItemValue("ptrbScaleIn0", usl);
            }
            else if (lrv < lsl)
            {
                svItems.PutItemValue("ptrbScaleIn0", lsl);
            }
            }
        catch (System.NullReferenceException excepNull)
        {
            DebugTrace.LogError(strComponentName, excepNull.Message + excepNull.StackTrace);
        }
        }

        private void txtUpperRangeValue_Leave(object sender, EventArgs e)
        {
            if (objAlwaysView == null || svItems == null)
                return;
            try
            {
                // Same steps as the lower handler, but the upper range item is clamped. Example:
                // limits 0 and 250 with entry -5 write 0 to ptrbScaleIn100.
                double urv = Convert.ToDouble(txtUpperRangeValue.Text, objAlwaysView.CurrentFrameCulture);

                double lsl = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbLowerSensorLimit"), objAlwaysView.CurrentFrameCulture);
                double usl = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbUpperSensorLimit"), objAlwaysView.CurrentFrameCulture);

                int sensorLimitUnit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbSensorLimitUnit"), objAlwaysView.CurrentFrameCulture);
                int unit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbPrimaryValueUnit"), objAlwaysView.CurrentFrameCulture);
                lsl = Helper.ChangeUnitValueHart(lsl, sensorLimitUnit, unit);
                usl = Helper.ChangeUnitValueHart(usl, sensorLimitUnit, unit);

                urv = Math.Round(urv, 4);
                lsl = Math.Round(lsl, 4);
                usl = Math.Round(usl, 4);

                if (urv > usl)
                {
                    svItems.PutItemValue("ptrbScaleIn100", usl);
                }
                else if (urv < lsl)
                {
                    svItems.PutItemValue("ptrbScaleIn100", lsl);
                }
            }
            catch (System.NullReferenceException excepNull)
            {
                DebugTrace.LogError(strComponentName, excepNull.Message + excepNull.StackTrace);
            }
        }
    }
}
