/*
 * Registers the device write records with the record manager and decides, on each record state
 * change, whether the record finishes, runs again or aborts. Register must run first, since
 * RegisterRecordEvents hooks the handler only onto records already registered. While the device is
 * connected, record_OnRecordStateChanged hands the record to HandleResponseHART. ResponseHART
 * turns the command number and HART status byte into a message and a next state.
 * HandleResponseHART may then show a dialog and, on abort, stop the running sequence through
 * AbortSequenceForRecord and start the upload sequence paired with the interrupted download.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;
using System.Windows.Forms;

namespace HART264
{
    public class RecordMgr
    {
        //Constants
        //
        const string RECORD_NAME_132 = "Write_CONTROL_MODES_132";
        const string RECORD_NAME_236 = "Write_MAX_WORKING_PRESS_236";
        const string RECORD_NAME_53 = "Write_TRANSMITTER_VARIABLE_UNITS_SENSOR_TEMP_53";
        const string RECORD_NAME_44 = "Write_PRIMARY_VARIABLES_UNITS_44";
        const string RECORD_NAME_35 = "Write_PRIMARY_VARIABLE_RANGE_VALUES_35";
        const string RECORD_NAME_47 = "Write_PRIMARY_VARIABLE_TRANSFER_FUNCTION_47";
        const string RECORD_NAME_242 = "Write_ptrbLowFlowCutOff_242";
        const string RECORD_NAME_226 = "Read_Write_Quaternary_Variable_Parameters_226";
        const string RECORD_NAME_34 = "Write_PRIMARY_VARIABLE_DAMPING_VALUE_34";
        const string RECORD_NAME_228 = "Write_LCD_Engineering_Parameters_228";
        const string RECORD_NAME_53_Stat = "Write_TRANSMITTER_VARIABLE_UNITS_STAT_PRESS_53";
        const string RECORD_NAME_129 = "Write_STATIC_DATA_MATERIALS_129";
        const string RECORD_NAME_225 = "WRITE_OUTPUT_FAULT_TYPE_225";
        const string RECORD_NAME_223 = "Write_STATIC_DATA_MATERIALS_LOW_PRESSURE_SIDE_223";
        const string RECORD_NAME_215 = "WRITE_OUTPUT_CURRENT_LIMITS_215";
        const string RECORD_NAME_18 = "Write_TAG_Descriptor_DATE_18";
        const string RECORD_NAME_240 = "Write_LONG_TAG_240";
        const string RECORD_NAME_17 = "Write_Message_17";
        /// <summary>
        /// Records 43, 238, 40 and 140 get an OK-only dialog in HandleResponseHART, and their
        /// failures abort the sequence only for codes 2 to 7.
        /// </summary>
        const string RECORD_NAME_43 = "Write_SET_PRIMARY_VARIABLE_ZERO_43";
        const string RECORD_NAME_238 = "Write_LOWRANGE_OUTPUT_238";
        const string RECORD_NAME_40 = "Write_040";
        const string RECORD_NAME_140 = "Read_RESET_PV_BIAS_VALUE_140";
        
        #region Variables
        /// <summary>
        /// Owner of the record objects; RegisterRecords, RegisterRecordEvents and UnRegister all
        /// act on it.
        /// </summary>
        private DTGRecordManager recMgr;
        /// <summary>
        /// Used to find sequences by name, both to abort the running one and to start the follow-up
        /// upload.
        /// </summary>
        private DTGSequenceManager sequenceManager;
        private IDlg objDlg;
        /// <summary>
        /// Supplies the connection state, the response code reader, the culture for logged numbers
        /// and the parameterize upload sequence name, and receives SeqAborted and
        /// CommunicationActive.
        /// </summary>
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;
        #endregion Variables

        #region Constructor
        public RecordMgr(DTGRecordManager recordManager, DTGSequenceManager sequenceManager, IAlwaysView objectAlwaysView, IAppletItemManager appletManager)
        {
            objDlg = Dlg.GetInstance;
            recMgr = recordManager;
            this.sequenceManager = sequenceManager;
            this.objAlwaysView = objectAlwaysView;
            this.objAppManager = appletManager;
            // Hands the applet item manager to the shared dialog instance as soon as this manager
            // is built.
            objDlg.AppletItemMngRef = objAppManager;
        }
        #endregion Constructor

        #region Register Records


        /// <summary>
        /// Registers all the records to the Record Manager.
        /// </summary>
        public void Register()
        {
            // Order matters: handlers are attached only to the records returned after
            // registration.
            RegisterRecords();
            RegisterRecordEvents();
        }

        /// <summary>
        /// This function registers the records to the Record Manager.
        /// </summary>
        private void RegisterRecords()
        {
            recMgr.RegisterRecord(RECORD_NAME_132);
            recMgr.RegisterRecord(RECORD_NAME_236);
            recMgr.RegisterRecord(RECORD_NAME_53);
            recMgr.RegisterRecord(RECORD_NAME_44);
            recMgr.RegisterRecord(RECORD_NAME_35);
            recMgr.RegisterRecord(RECORD_NAME_47);
            recMgr.RegisterRecord(RECORD_NAME_242);
            recMgr.RegisterRecord(RECORD_NAME_226);

            recMgr.RegisterRecord(RECORD_NAME_34);
            recMgr.RegisterRecord(RECORD_NAME_228);
            recMgr.RegisterRecord(RECORD_NAME_53_Stat);
            recMgr.RegisterRecord(RECORD_NAME_129);
            recMgr.RegisterRecord(RECORD_NAME_225);
            recMgr.RegisterRecord(RECORD_NAME_223);
            recMgr.RegisterRecord(RECORD_NAME_215);
            recMgr.RegisterRecord(RECORD_NAME_18);
            recMgr.RegisterRecord(RECORD_NAME_240);
            recMgr.RegisterRecord(RECORD_NAME_17);
            recMgr.RegisterRecord(RECORD_NAME_43);
            recMgr.RegisterRecord(RECORD_NAME_238);
            recMgr.RegisterRecord(RECORD_NAME_40);
            recMgr.RegisterRecord(RECORD_NAME_140);
        }

        /// <summary>
        /// This function registers the OnRecordStateChanged event with the records of Record Manager.
        /// </summary>
        private void RegisterRecordEvents()
        {
            //Fetch the records
            List<DTGRecord> records = recMgr.FetchAllRegisteredRecords();
            // With no list returned, no handler is attached, and this class does not answer record
            // state changes.
            if (null == records)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            //Register records with OnRecordStateChanged event
            foreach (DTGRecord record in records)
            {
                // Every registered record shares this one handler; the sender tells which record
                // changed.
                record.RecordStateChanged +=
                        new EventHandler<RecordStateEventArgs>(record_OnRecordStateChanged);

            }
        }

        /// <summary>
        /// OnRecordStateChanged event Handler. This event's handler deliberates the action to
        ///  be taken when it is been notified of an event.
        /// </summary>
        /// <param name="sender">Sender reference</param>
        /// <param name="e">RecordStateEventArgs</param>
        void record_OnRecordStateChanged(object sender, RecordStateEventArgs e)
        {
          DTGRecord currentRecord =  sender  as   DTGRecord;
          try
          {
              // Senders other than a DTGRecord are ignored.
              if (null == currentRecord)
              {
                  return;
              }

              //If device is connecetd, handle the response
              if (objAlwaysView.IsConnected)
              {
                  // The state is read from the record at event time and passed on, so ResponseHART
                  // works on the same value.
                  HandleResponseHART(currentRecord, currentRecord.FetchRecordState());
              }
              else
              {
                  // Without a device connection the response is not examined, and the record is
                  // simply marked processed.
                  currentRecord.DoAction(RecordState.RECORD_PROCESSED);
              }
          }
          catch (Exception ex)
          {
              DTGDebuggerHelper.GetInstance.DTGTraceMessage("Record Manager",Severity.Error,ex.Message);
              // Any exception while handling still ends with the record processed, rather than
              // leaving it in its current state.
              if(null!=currentRecord)
                  currentRecord.DoAction(RecordState.RECORD_PROCESSED);
          }      
        }
        #endregion Register Records


        #region Response Handling
        /// <summary>
        /// This function handles the response from the device and determines if a command sholud
        /// be reexecuted or sequence should be aborted.
        /// </summary>
        /// <param name="currentRecord">The Record on which the event has taken place via Command or User</param>
        /// <param name="state">state of the Record corresponding to the stage from where it is called.</param>
        private void HandleResponseHART(DTGRecord currentRecord, RecordState state)
        {
            // bCheck, rState, bWriteProtected and responseCode are all filled by ResponseHART
            // through ref.
            bool bCheck = false;
            RecordState rState = RecordState.RECORD_PROCESSED;
            bool bWriteProtected = false;
            bool isAbortIgnore = false;
            int responseCode = 0;
            string Msg = ResponseHART(currentRecord, state, ref bCheck, objAlwaysView.ResCodeReader, ref rState, ref bWriteProtected, ref responseCode);

            // bCheck is false when the record's state was neither processed with nor processed
            // without error; ResponseHART then read no response codes.
            if (!bCheck)
            {
                if (responseCode != 255)
                {
                    currentRecord.DoAction(RecordState.RECORD_PROCESSED);
                }
                else
                {
                    AbortSequenceForRecord();
                    currentRecord.DoAction(RecordState.RECORD_ABORT);
                    objAlwaysView.SeqAborted = true;
                }
            }
            else if (!string.IsNullOrEmpty(Msg) && RecordState.RECORD_ABORT == rState)
            {
                MessageBoxButtons buttons = MessageBoxButtons.AbortRetryIgnore;
                // These four records get only an OK button, so the user cannot retry or ignore
                // them.
                if (0 == string.Compare(currentRecord.Identifier, RECORD_NAME_43) || 0 == string.Compare(currentRecord.Identifier, RECORD_NAME_238) || 0 == string.Compare(currentRecord.Identifier, RECORD_NAME_40) || 0 == string.Compare(currentRecord.Identifier, RECORD_NAME_140))
                {
                    isAbortIgnore = true;
                    buttons = MessageBoxButtons.OK;
                }
                DialogResult Result = objDlg.DTGMessageBox(Msg, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, "DTM-500 HART 264", "", 0);

                if (Result == DialogResult.Abort || Result == DialogResult.OK)
                {
                    // && binds tighter than ||, so other records always abort the sequence. The
                    // four OK-only records abort it only when ResponseHART flagged codes 2 to 7
                    // through bWriteProtected. Example: record 43 answered with code 9 reaches
                    // here without aborting the sequence.
                    if (isAbortIgnore && bWriteProtected != false || !isAbortIgnore)
                    {
                        AbortSequenceForRecord();
                        currentRecord.DoAction(RecordState.RECORD_ABORT);
                        objAlwaysView.SeqAborted = true;
                    }
                    // rState is RECORD_ABORT in this branch, so the record ends in abort even when
                    // the sequence was left running.
                    currentRecord.DoAction(rState);
                    DTGSequence objSequenceCommon = null;
                    // Starts the upload paired with the running download: DOWNLOAD with UPLOAD,
                    // EasySetUp_Download with EasySetup_Upload, and Identify_Download with
                    // Identify_Upload. Any name containing PARAM_ starts the sequence named by
                    // ParameterizeUploadSequence.
                    if (Helper.CurrentSequenceName == "DOWNLOAD")
                    {
                        objSequenceCommon = sequenceManager.GetSequenceByIdentifier("UPLOAD");
                        objSequenceCommon.Start();
                    }
                    else if (Helper.CurrentSequenceName == "EasySetUp_Download")
                    {
                        objSequenceCommon = sequenceManager.GetSequenceByIdentifier("EasySetup_Upload");
                        objSequenceCommon.Start();
                    }
                    else if (Helper.CurrentSequenceName == "Identify_Download")
                    {
                        objSequenceCommon = sequenceManager.GetSequenceByIdentifier("Identify_Upload");
                        objSequenceCommon.Start();
                    }
                    else if (Helper.CurrentSequenceName.Contains("PARAM_"))
                    {
                        objSequenceCommon = sequenceManager.GetSequenceByIdentifier(objAlwaysView.ParameterizeUploadSequence);
                        objSequenceCommon.Start();
                    }
                }
                else if (Result == DialogResult.Ignore)
                {
                    // Ignore finishes the record as processed and leaves the sequence running.
                    currentRecord.DoAction(RecordState.RECORD_PROCESSED);
                }
                else if (Result == DialogResult.Retry)
                {
                    // Retry returns the record to RECORD_EXECUTE instead of finishing it.
                    currentRecord.DoAction(RecordState.RECORD_EXECUTE);
                }
            }
            else
            {
                // With no dialog, RECORD_EXECUTE is passed on and every other state ends as
                // processed, including an abort without a message such as code 1. Example: code 16
                // gives a message but RECORD_EXECUTE, so it lands here and is never shown.
                if (rState == RecordState.RECORD_PROCESSED)
                {
                    currentRecord.DoAction(RecordState.RECORD_PROCESSED);
                }
                else if (rState == RecordState.RECORD_EXECUTE)
                {
                    currentRecord.DoAction(RecordState.RECORD_EXECUTE);
                }
                else
                {
                    currentRecord.DoAction(RecordState.RECORD_PROCESSED);
                }
            }
       
        }
        /// <summary>
        /// This function decides the action to be taken according to the response received.
        /// </summary>
        /// <param name="currentRecord">The curerent Record</param>
        /// <param name="state">state of the Record corresponding to the stage from where it is called.</param>
        /// <param name="bCheck">Boolean flag to show whether response have to be handled</param>
        /// <param name="resCodeReader">Reader for the response code descriptions</param>
        /// <param name="rState">State the record should take next</param>
        /// <param name="bWriteProtect">Boolean flag set for write protect related responses</param>
        /// <param name="responseCode">Response code received from the device</param>
        /// <returns>Message to be shown to the user</returns>
        private string ResponseHART(DTGRecord currentRecord, RecordState state, ref bool bCheck, ResponseCodesReader resCodeReader, ref RecordState rState, ref bool bWriteProtect, ref int responseCode)
        {
            string StrMsg = string.Empty;
            // Defaults returned when the state is not a processed one: no message,
            // RECORD_PROCESSED and bCheck false.
            rState = RecordState.RECORD_PROCESSED;
            bCheck = false;

            if (state == RecordState.RECORD_PROCESSED_WITH_ERROR || state == RecordState.RECORD_PROCESSED_WITHOUT_ERROR)
            {
                bCheck = true;
                // Element 0 is the command number and element 1 the status byte; element 2 is only
                // looked at in the check below.
                int[] ResponseCodes = currentRecord.GetRecordResponseCode();
                int cmd = ResponseCodes[0];
                int commStatus = ResponseCodes[1];
                responseCode = commStatus;
                if (ResponseCodes[1] == 0 && ResponseCodes[2] == 0 || ResponseCodes[1] == 255)
                    rState = RecordState.RECORD_PROCESSED;

                // A status byte below 128 has bit 7 clear and holds a command response code. A
                // value of 128 or above marks a communication error, whose bits the else branch
                // decodes.
                if (commStatus < 128)
                {
                    switch (commStatus)
                    {
                        case 0: /*All good. return no message*/
                            rState = RecordState.RECORD_PROCESSED;
                            return string.Empty;
                        case 1: /*undefined*/
                            StrMsg =  string.Empty;
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 2: /*Invalid Selection*/
                        case 3: /*Transmitter Specific*/
                        case 4: /*Too Few bytes Recieved*/
                        case 5:/*Device-specific command Error*/
                        case 6:/*In write protect mode*/
                        case 7:/*Update Failed*/
                            // Only codes 2 to 7 set this flag, which HandleResponseHART uses to
                            // abort the sequence even for the OK-only records.
                            bWriteProtect = true;
                            // The description comes from ResponseCodesReader, which prefers a text
                            // for this command over the common one and falls back to its unknown
                            // text.
                            StrMsg = "Response code " + commStatus + "\nCommand:" + cmd +
                                "\nResponse:" + resCodeReader.GetDescription(cmd,commStatus);
                            DebugTrace.LogError("Record Manager", "Command:" + cmd.ToString(objAlwaysView.CurrentFrameCulture) + " Response code:" + commStatus.ToString(objAlwaysView.CurrentFrameCulture) + " Record:" + currentRecord.Identifier);
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 9:/*In multisesion0.0.3*/
                        case 10:/*Transmitter Specific*/
                        case 11:/*Access restricted*/
                        case 12:/*Device is busy*/
                        case 13:/*Command not feasible*/
                        case 14:/*Device is in Write Protect*/
                            StrMsg = "Response code " + commStatus + "\nCommand:" + cmd +
                                    "\nResponse:" + resCodeReader.GetDescription(cmd, commStatus);
                            DebugTrace.LogError("Record Manager", "Command:" + cmd.ToString(objAlwaysView.CurrentFrameCulture) + " Response code:" + commStatus.ToString(objAlwaysView.CurrentFrameCulture) + " Record:" + currentRecord.Identifier);
                            rState = RecordState.RECORD_ABORT;
                            break;
                        // Code 8 builds and logs a message but leaves the record processed, so
                        // HandleResponseHART shows no dialog for it.
                        case 8:
                            StrMsg = "Response code " + commStatus + "\nCommand:" + cmd
                                + "\nResponse:" + resCodeReader.GetDescription(cmd, commStatus);
                            DebugTrace.LogError("Record Manager", "Command:" + cmd.ToString(objAlwaysView.CurrentFrameCulture) + " Response code:" + commStatus.ToString(objAlwaysView.CurrentFrameCulture) + " Record:" + currentRecord.Identifier);
                            rState = RecordState.RECORD_PROCESSED;
                            break;
                        case 16:/*Sensor Type is not correct*/
                            StrMsg = "Response code " + commStatus + "\nCommand:" + cmd
                                + "\nResponse:" + resCodeReader.GetDescription(cmd, commStatus);
                            DebugTrace.LogError("Record Manager", "Command:" + cmd.ToString(objAlwaysView.CurrentFrameCulture) + " Response code:" + commStatus.ToString(objAlwaysView.CurrentFrameCulture) + " Record:" + currentRecord.Identifier);
                            // Code 16 sends the record back to execute, without a dialog.
                            rState = RecordState.RECORD_EXECUTE;
                            break;
                        // Codes 17, 32 and 64 produce no message: 17 and 64 finish the record,
                        // while 32 sends it back to execute.
                        case 17:/*STR_STATUS_READBACK_FAIL*/
                            StrMsg = string.Empty;
                            rState = RecordState.RECORD_PROCESSED;
                            break;
                        case 32:/*STR_STATUS_BACKUP_FAIL*/
                            StrMsg = string.Empty;
                            rState = RecordState.RECORD_EXECUTE;
                            break;
                        case 64:/*Set correct Value is not succefull*/
                            StrMsg = string.Empty;
                            rState = RecordState.RECORD_PROCESSED;
                            break;
                        // Any other code below 128, such as 15, is logged with its text and sends
                        // the record back to execute without a dialog.
                        default:
                            StrMsg = "Response code " + commStatus + "\nCommand:" + cmd
                                + "\nResponse:" + resCodeReader.GetDescription(cmd, commStatus);
                            DebugTrace.LogError("Record Manager", "Command:" + cmd.ToString(objAlwaysView.CurrentFrameCulture) + " Response code:" + commStatus.ToString(objAlwaysView.CurrentFrameCulture) + " Record:" + currentRecord.Identifier);
                            rState = RecordState.RECORD_EXECUTE;
                            break;

                    }
                }
                else
                {
                    // Every communication-error message starts with this prefix, and the switch
                    // appends the name of the error bit.
                    StrMsg = "Response code " + commStatus + "\nCommand:" + cmd + "\nCommunication Error, Response: ";
                    // Masking off bit 7 leaves the error bits. Example: status 136 gives 136 & 127
                    // = 8, a checksum error. Status 152 gives 24, two bits at once, which falls to
                    // the default and reads Several errors.
                    int check = commStatus & 127;
                    switch (check)
                    {
                        // Status 128 with no error bit set finishes the record as processed; its
                        // message is not shown because the state is not abort.
                        case 0:
                            StrMsg += "Error not identified";
                            rState = RecordState.RECORD_PROCESSED;
                            break;
                        case 1:
                            StrMsg += "Undefined ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 2:
                            StrMsg += "RX buffer overflow ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 4:
                            StrMsg += "Reserved ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 8:
                            StrMsg += "Checksum error ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 16:
                            StrMsg += "Framing error ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 32:
                            StrMsg += "Overrun error ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        case 64:
                            StrMsg += "Parity Error ";
                            rState = RecordState.RECORD_ABORT;
                            break;
                        default:
                            StrMsg += "Several errors ";
                            rState = RecordState.RECORD_ABORT;
                            break;

                    }
                }
            }
            return StrMsg;
        }

        /// <summary>
        /// Aborts the sequnece in case the record write fails.
        /// </summary>
        internal void AbortSequenceForRecord()
        {
            // The sequence is looked up by the name Helper holds at the time of the call; an empty
            // name or an unknown sequence skips the abort.
            string currSequenceName = Helper.CurrentSequenceName;

            if (!string.IsNullOrEmpty(currSequenceName))
            {
                DTGSequence objSequenceCommon = sequenceManager.GetSequenceByIdentifier(currSequenceName);
                if (null != objSequenceCommon)
                {
                    objSequenceCommon.DOAction(Sequence.Abort);
                }
            }
            // Communication is marked inactive whether or not a sequence was found and aborted.
            objAlwaysView.CommunicationActive(false);

        }
        #endregion Response Handling


        #region UnRegister

        public void UnRegister()
        {
            // Removes every record from the record manager, undoing RegisterRecords.
            recMgr.UnRegisterAllRecords();
        }
        #endregion
    }
}
