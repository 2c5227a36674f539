/*
 * Turns the HART command 48 status record into twenty 0/1 diagnosis items and sets up the
 * sequences that read from and write to the device. CheckForResponse decodes one response byte
 * into private flags. CheckForAlarm then combines those flags with the status bytes to set the
 * Electronics, Sens_act, Op_Cond and Config items, which RegsiterSVDObjectsForDiagnosis registers
 * and GetOnlineDeviceStatus reads back. CreateComponents registers the sequences and attaches
 * their state handlers; most handlers use one pattern: START sets an active flag, COMPLETE adjusts
 * the sequence once, and other states call DOAction with FAILED. StartSequence and
 * HandleSimulation share seqSimDownload, registering it on demand and unregistering it once its
 * write completes.
 */
using System;
using DRAVEVIO.DTM500.Library;
using System.Diagnostics;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Resource5;
using DRAVEVIO.DTM500.Resource5.GUI;
using System.Xml.XPath;
using System.Runtime.ConstrainedExecution;
using System.Text;
using DRAVEVIO.DTM500.Resource5.DD;
using System.Runtime.InteropServices;

namespace HART264 
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable 
    { 
        /// <summary>
        /// Stores the upload mode and GUI value for the handlers, then reuses a sequence already
        /// registered under this identifier or registers a new one.
        /// </summary>
        void IAlwaysView.StartSequence(string sequnece, string upload, GUI value)  
        {  
            strUpload = upload;
            this.enmSimCalibNone = value;
            seqSimDownload = objSequenceManager.GetSequenceByIdentifier(sequnece);
            if (seqSimDownload == null)
            {
                seqSimDownload = objSequenceManager.RegisterSequence(sequnece);
            }
            // The comparison is exact and case-sensitive. "FROMFDT" only prepares the sequence;
            // any other value forces it at once.
            if (!upload.Equals("FROMFDT"))
            {
                GeneralCodes enmResult = seqSimDownload.Force();
                // The GeneralCodes result is written through LogError whatever its value.
                DebugTrace.LogError(COMPONENT_NAME, "In StartSequence: " + enmResult.ToString());
            }
        }

        #region CheckErrorMessages
        /// <summary>
        /// Method is responsible to check if the device is malfunctioned or not 
        /// By reading the electronics component bits,if any bits of electronics component
        /// Byte are set then device is said to be malfunctioned
        /// </summary>
        /// <param name="objValue">Response data from Record of Transmitter Status of HART command48</param>
        private void CheckForAlarm(object objValue)
        {

            //Checks for Valid Response
            if (!CheckForResponse(objSVItems.GetItemCurrentValue("&&Record_Response&&Read_ADDITIONAL_TRANSMITTER_STATUS_48")))
            {
                // An invalid response leaves all twenty items at their previous values.
                // CheckForResponse also refreshes the flags tested below, so it must run before
                // these bit tests.
                return;
            }

            // To make sure that Record of transmitter status of HART command 48 packet is returned (Checks for valid responses).
            // the array will have four values in the order device specific status byte, 
            // Extended device status bytes, device operating mode, configuration change counter.
            // Allocated four positions for the array for no reason, array can be of any size
            // since any size array can store two values that are returned.
            int[] ChangeData = new int[4];
            try
            {
                // objValue is cast to int[] and indexes 0 to 3 are read, so it must hold at least
                // four ints. Each of the twenty checks writes either 0 or 1, so an item set by an
                // earlier response is cleared once its condition no longer holds. Every
                // Electronics and Sens_act item also needs blnDevMalFunc.
                ChangeData = (int[])objValue;
                //Check electronic failure bit.
                if ((ChangeData[3] & 1) != 0 && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Electronics_1", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Electronics_1", 0);
                }
                //Check in the order to resolve ESSENTIAL on-board clock module backup voltage low ⏐
                //CLEANING of pressure lines REQUIRED.
                if (((ChangeData[0] & 2) != 0) && ((ChangeData[0] & 128) != 0) && blnDevMalFunc == true)
                {
                    // Bit 2 of ChangeData[0] is split by bit 128. With the malfunction flag set,
                    // 130 (128 + 2) gives Electronics_2 = 1 and Electronics_5 = 0, while 2 alone
                    // gives the reverse.
                    objSVItems.PutItemValue("Electronics_2", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Electronics_2", 0);
                }
                // Electronics_3 and Electronics_4 come from bits 8 and 4 of ChangeData[1].
                if (((ChangeData[1] & 8) != 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Electronics_3", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Electronics_3", 0);
                }
                if (((ChangeData[1] & 4) != 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Electronics_4", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Electronics_4", 0);
                }
                //Check in the order to resolve CLEANING of pressure lines REQUIRED ⏐ Critical situation.
                if (((ChangeData[0] & 2) != 0) && ((ChangeData[0] & 128) == 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Electronics_5", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Electronics_5", 0);
                }

                // Bit 1 is split by bit 128 in the same way. 129 gives Sens_act_1 = 1 and
                // Sens_act_5 = 0; 1 alone gives Sens_act_5 = 1.
                if (((ChangeData[0] & 1) != 0) && ((ChangeData[0] & 128) != 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Sens_act_1", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Sens_act_1", 0);
                }
                if ((ChangeData[0] & 64) != 0 && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Sens_act_2", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Sens_act_2", 0);
                }
                if (((ChangeData[0] & 32) != 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Sens_act_3", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Sens_act_3", 0);
                }
                // Either of the two lowest bits of ChangeData[1] sets Sens_act_4. For example, 2
                // or 3 both give 1.
                if ((((ChangeData[1] & 1) != 0) || ((ChangeData[1] & 2) != 0)) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Sens_act_4", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Sens_act_4", 0);
                }
                if (((ChangeData[0] & 1) != 0) && ((ChangeData[0] & 128) == 0) && blnDevMalFunc == true)
                {
                    objSVItems.PutItemValue("Sens_act_5", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Sens_act_5", 0);
                }

                //Check in the order to resolve For primary variables
                if (((ChangeData[1] & 64) != 0) && blnPrimValueOutOfLimit == true)
                {
                    // Op_Cond_1 and Op_Cond_2 need blnPrimValueOutOfLimit together with bit 64 or
                    // bit 32 of ChangeData[1].
                    objSVItems.PutItemValue("Op_Cond_1", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_1", 0);
                }
                if (((ChangeData[1] & 32) != 0) && blnPrimValueOutOfLimit == true)
                {
                    objSVItems.PutItemValue("Op_Cond_2", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_2", 0);
                }
                // Check in the order to resolve Analog output n saturated
                if (((ChangeData[2] & 64) != 0) && blnAanlgOpSat == true)
                {
                    // Bits 64 and 32 of ChangeData[2] set Op_Cond_4 and Op_Cond_5, and both depend
                    // on the same blnAanlgOpSat flag.
                    objSVItems.PutItemValue("Op_Cond_4", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_4", 0);
                }
                // Check in the order to resolve Analog output n fixed
                if (((ChangeData[2] & 32) != 0) && blnAanlgOpSat == true)
                {
                    objSVItems.PutItemValue("Op_Cond_5", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_5", 0);
                }

                //Check in the order to resolve For secondary variables         
                if (((ChangeData[0] & 16) != 0) && blnNonPrimValueOutOfLimit == true)
                {
                    objSVItems.PutItemValue("Op_Cond_7", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_7", 0);
                }
                // Op_Cond_6, Op_Cond_7 and Op_Cond_8 use bits 8, 16 and 4 of ChangeData[0], each
                // gated by blnNonPrimValueOutOfLimit.
                if (((ChangeData[0] & 4) != 0) && blnNonPrimValueOutOfLimit == true)
                {
                    objSVItems.PutItemValue("Op_Cond_8", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_8", 0);
                }
                // Op_Cond_3, Op_Cond_9 and Config_1 follow only their flags from CheckForResponse,
                // with no status bit. For example, Op_Cond_3 is 1 whenever the response flagged
                // the primary value out of limit.
                if (blnPrimValueOutOfLimit == true)
                {
                    objSVItems.PutItemValue("Op_Cond_3", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_3", 0);
                }
                if (((ChangeData[0] & 8) != 0) && blnNonPrimValueOutOfLimit == true)
                {
                    objSVItems.PutItemValue("Op_Cond_6", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_6", 0);
                }
                // Check in the order to resolve Cold start
                if (blnColdStart == true)
                {
                    objSVItems.PutItemValue("Op_Cond_9", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Op_Cond_9", 0);
                }

                // Check in the order to resolve Analog output n fixed
                if (blnAnlgOpCrntFixd == true)
                {
                    objSVItems.PutItemValue("Config_1", 1);
                }
                else
                {
                    objSVItems.PutItemValue("Config_1", 0);
                }
            }
            catch (NullReferenceException e)
            {
                // Only NullReferenceException is caught, and it is shown through the error dialog.
                // Items already written in this pass keep their new values.
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, e.Source + e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Returns false when the value is not an int array or has fewer than three elements.
        /// Otherwise it sets six flags from element 2 and returns true. Example: 161 (128 + 32 + 1)
        /// sets blnDevMalFunc, blnColdStart and blnPrimValueOutOfLimit, and clears the other three
        /// flags.
        /// </summary>
        private bool CheckForResponse(object objValue)
        {

            // To make sure that Record of transmitter status of HART command 48 packet is returned (Checks for valid responses).
            // the array will have fourth value which tell if response is successful or not
            int[] ChangeData = new int[1];
            try
            {
                // On this early false the six flags keep their values from the previous response.
                if (objValue is int[] == false)
                {
                    return false;
                }
                // Only element 2 is decoded; the one-slot array just holds it for the bit tests.
                ChangeData[0] = ((int[])objValue)[2];
                //Extended command fails
                if ((ChangeData[0] & 128) > 0)
                {
                    blnDevMalFunc = true;
                }
                else
                {
                    blnDevMalFunc = false;
                }

                // Check the PV out of limit
                if ((ChangeData[0] & 1) > 0)
                {
                    blnPrimValueOutOfLimit = true;
                }
                else
                {
                    blnPrimValueOutOfLimit = false;
                }

                // Check the AO saturated
                if ((ChangeData[0] & 4) > 0)
                {
                    blnAanlgOpSat = true;
                }
                else
                {
                    blnAanlgOpSat = false;
                }
                // Check the Non-Primary Variable Out of Limits
                if ((ChangeData[0] & 2) > 0)
                {
                    blnNonPrimValueOutOfLimit = true;
                }
                else
                {
                    blnNonPrimValueOutOfLimit = false;
                }

                // Check the Device Cold Start
                if ((ChangeData[0] & 32) > 0)
                {
                    blnColdStart = true;
                }
                else
                {
                    blnColdStart = false;
                }

                //Check the more Status Available. By setting the Analog Output Current Fixed bit in the Command 48 response
                // Maximum amount of Device variable status information has be provided by the Can be used to indicate the
                // device has more status information available
                if ((ChangeData[0] & 8) > 0)
                {
                    // Bit 8 sets blnAnlgOpCrntFixd, which CheckForAlarm copies into Config_1.
                    blnAnlgOpCrntFixd = true;
                }
                else
                {
                    blnAnlgOpCrntFixd = false;
                }
            }
            catch (IndexOutOfRangeException e)
            {
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, e.Message + e.StackTrace);
                // An index error leaves the flags as they were before this call and returns false,
                // so CheckForAlarm writes nothing.
                return false;
            }
            catch (ArrayTypeMismatchException e)
            {
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, e.Message + e.StackTrace);
                return false;
            }
            return true;
        }
        #endregion 

        #region Private Functions
        // To Register the SVDs for EventBased Communication.
        private void RegsiterSVDObjectsForDiagnosis()
        {
            // Fills 22 slots. Slot 0 is the "diagnosis" string item, slot 1 is the temporary
            // command 48 record that CheckForAlarm validates, and slots 2 to 21 are the Int items
            // that CheckForAlarm writes. A failed registration is only logged, with the same
            // message for each slot, and leaves that slot null.
            try
            {
                //load SV items for Engine application
                dtgSvItems = new DTGSVItem[22];
                // Only this item gets the extra arguments true, 0 and 5.
                dtgSvItems[0] = objSVItems.Register(DataTypeId.String, "diagnosis", true, 0, 5, DTGSVItemType.Standard);
                if (dtgSvItems[0] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                // Registered as Temporary, unlike the Standard status items that follow.
                dtgSvItems[1] = objSVItems.Register(DataTypeId.String, "&&Record_Response&&Read_ADDITIONAL_TRANSMITTER_STATUS_48", false, DTGSVItemType.Temporary);
                if (dtgSvItems[1] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[2] = objSVItems.Register(DataTypeId.Int, "Config_1", false, DTGSVItemType.Standard);
                if (dtgSvItems[2] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[3] = objSVItems.Register(DataTypeId.Int, "Electronics_1", false, DTGSVItemType.Standard);
                if (dtgSvItems[3] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[4] = objSVItems.Register(DataTypeId.Int, "Electronics_2", false, DTGSVItemType.Standard);
                if (dtgSvItems[4] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[5] = objSVItems.Register(DataTypeId.Int, "Electronics_3", false, DTGSVItemType.Standard);
                if (dtgSvItems[5] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[6] = objSVItems.Register(DataTypeId.Int, "Electronics_4", false, DTGSVItemType.Standard);
                if (dtgSvItems[6] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[7] = objSVItems.Register(DataTypeId.Int, "Electronics_5", false, DTGSVItemType.Standard);
                if (dtgSvItems[7] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[8] = objSVItems.Register(DataTypeId.Int, "Sens_act_1", false, DTGSVItemType.Standard);
                if (dtgSvItems[8] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[9] = objSVItems.Register(DataTypeId.Int, "Sens_act_2", false, DTGSVItemType.Standard);
                if (dtgSvItems[9] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[10] = objSVItems.Register(DataTypeId.Int, "Sens_act_3", false, DTGSVItemType.Standard);
                if (dtgSvItems[10] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[11] = objSVItems.Register(DataTypeId.Int, "Sens_act_4", false, DTGSVItemType.Standard);
                if (dtgSvItems[11] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[12] = objSVItems.Register(DataTypeId.Int, "Sens_act_5", false, DTGSVItemType.Standard);
                if (dtgSvItems[12] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[13] = objSVItems.Register(DataTypeId.Int, "Op_Cond_1", false, DTGSVItemType.Standard);
                if (dtgSvItems[13] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[14] = objSVItems.Register(DataTypeId.Int, "Op_Cond_2", false, DTGSVItemType.Standard);
                if (dtgSvItems[14] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[15] = objSVItems.Register(DataTypeId.Int, "Op_Cond_3", false, DTGSVItemType.Standard);
                if (dtgSvItems[15] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[16] = objSVItems.Register(DataTypeId.Int, "Op_Cond_4", false, DTGSVItemType.Standard);
                if (dtgSvItems[16] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[17] = objSVItems.Register(DataTypeId.Int, "Op_Cond_5", false, DTGSVItemType.Standard);
                if (dtgSvItems[17] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[18] = objSVItems.Register(DataTypeId.Int, "Op_Cond_6", false, DTGSVItemType.Standard);
                if (dtgSvItems[18] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[19] = objSVItems.Register(DataTypeId.Int, "Op_Cond_7", false, DTGSVItemType.Standard);
                if (dtgSvItems[19] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[20] = objSVItems.Register(DataTypeId.Int, "Op_Cond_8", false, DTGSVItemType.Standard);
                if (dtgSvItems[20] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
                dtgSvItems[21] = objSVItems.Register(DataTypeId.Int, "Op_Cond_9", false, DTGSVItemType.Standard);

                if (dtgSvItems[21] == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register diagnosis");
                }
            }
            catch (NullReferenceException e)
            {
                // A null reference here, for example with no item collection, stops registration
                // at that slot and is reported through the error dialog.
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Function to create components required by this engine library
        /// Components are 
        /// RecordMgr
        /// sequence for Easy setup download
        /// Main Download sequence to download to device
        /// Upload sequence to upload device data
        /// Create a sequence for mount active of set as zero.
        /// Create a sequence for Pressure Shift 
        /// Identification sequence (write identification data)
        /// </summary>
        void CreateComponents()
        {
            // RecordMgr is created and registered before any sequence. It receives the record
            // manager, the sequence manager, this view and the applet item manager.
            recordMgr = new RecordMgr(recMgr, objSequenceManager, this, objAppletItemManager);
            recordMgr.Register();

            // Sequences kept in fields get a state handler attached; those registered without
            // keeping the returned object get no handler here.
            seqMainDownload = objSequenceManager.RegisterSequence("DOWNLOAD");
            seqMainDownload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);

            seqEasySetupDownload = objSequenceManager.RegisterSequence("EasySetUp_Download");
            seqEasySetupDownload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqEasySetupDownload_SequenceStateChanged);

            objSequenceManager.RegisterSequence("EasySetUp_Download");
            objSequenceManager.RegisterSequence("EasySetUp_Download");

            objSequenceManager.RegisterSequence("PARAM_DOWNLOAD_SW2_GAUG_WR0");
            objSequenceManager.RegisterSequence("PARAM_DOWNLOAD_SW2_DIFF_WR0");
            objSequenceManager.RegisterSequence("PARAM_DOWNLOAD_SW2_GAUG_WR1");
            objSequenceManager.RegisterSequence("PARAM_DOWNLOAD_SW2_DIFF_WR1");
            objSequenceManager.RegisterSequence("UPLOAD");
            objSequenceManager.RegisterSequence("EasySetup_Upload");
            objSequenceManager.RegisterSequence("Identify_Upload");

            // Each parameter upload sequence has its own handler and its own pair of flags, so one
            // upload's state does not affect another's.
            seqParamGaugSW1 = objSequenceManager.RegisterSequence("PARAM_UPLOAD_GAUG_SW1");
            seqParamDiffSW1 = objSequenceManager.RegisterSequence("PARAM_UPLOAD_DIFF_SW1");
            seqParamDiffSW2 = objSequenceManager.RegisterSequence("PARAM_UPLOAD_DIFF_SW2");
            seqParamGaugOneSW2 = objSequenceManager.RegisterSequence("PARAM_UPLOAD_GAUG_ONE_SW2");

            seqParamGaugSW1.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParamGaugSW1_SequenceStateChanged);
            seqParamDiffSW1.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParamDiffSW1_SequenceStateChanged);
            seqParamDiffSW2.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParamDiffSW2_SequenceStateChanged);
            seqParamGaugOneSW2.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParamGaugOneSW2_SequenceStateChanged);

            objSequenceManager.RegisterSequence("UPLOAD_DIFF_SW2");
            objSequenceManager.RegisterSequence("UPLOAD_GAUG_ONE_SW2");
            objSequenceManager.RegisterSequence("UPLOAD_DIFF_SW1");

            // The zero-point write and the output-low write each report state changes to their own
            // handlers.
            seqEasyMount = objSequenceManager.RegisterSequence("Write_PV_ZERO_Value");
            seqEasyMount.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqEasyMount_SequenceStateChanged);

            seqPShift = objSequenceManager.RegisterSequence("Write_OP_PERC_LOW");
            seqPShift.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqPShift_SequenceStateChanged);

            seqNext1 = objSequenceManager.RegisterSequence("DOWNLOAD_FLOWMEAS");
            seqNext1.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqNextEasy1_SequenceStateChanged);

            seqNext2 = objSequenceManager.RegisterSequence("DOWNLOAD_MEAS2");
            seqNext2.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqNextEasy2_SequenceStateChanged);

            seqIdentify = objSequenceManager.RegisterSequence("Identify_Download");
            seqIdentify.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqIden_SequenceStateChanged);

            // When Read_PV_Bias_Reset completes, its handler starts Read_PV_Bias, so the two reads
            // run one after the other.
            seqParamRSTPV = objSequenceManager.RegisterSequence("Read_PV_Bias_Reset");
            seqParamRSTPV.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParamRSTPV_SequenceStateChanged);

            seqReadPV = objSequenceManager.RegisterSequence("Read_PV_Bias");
            seqReadPV.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqReadPV_SequenceStateChanged);

            // READ_PRIMARY_VALUE_RANGE follows the adjust-and-notify pattern in
            // seqGetRange_SequenceStateChanged.
            seqGetRange = objSequenceManager.RegisterSequence("READ_PRIMARY_VALUE_RANGE");
            seqGetRange.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqGetRange_SequenceStateChanged);
        }
        private void seqGetRange_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                // A COMPLETE is acted on only after this handler has seen START. A COMPLETE
                // without START, or one that arrives while Adjust runs, does nothing.
                if (e.SeqState == Sequence.START)
                {
                    blnseqGetRangeReadActive = true;
                }
                else if (e.SeqState == Sequence.COMPLETE && blnseqGetRangeReadActive == true && blnseqGetRangeAdjustReadActive == false)
                {
                    // The adjust flag is true for the duration of Adjust, so a COMPLETE raised
                    // again during that call skips this branch.
                    blnseqGetRangeAdjustReadActive = true;
                    seqGetRange.Adjust();
                    blnseqGetRangeAdjustReadActive = false;
                    blnseqGetRangeReadActive = false;
                    // After the adjustment the FDT item list is notified, and communication is
                    // switched off only if it is still marked active.
                    CallFDTItemListChanged();
                    if (blnCommActive == true)
                    {
                        SetCommunicationActive(false);
                    }
                }
                else if (e.SeqState != Sequence.COMPLETE && seqGetRange != null)
                {
                    // Any state other than START or COMPLETE calls DOAction with FAILED on the
                    // sequence.
                    seqGetRange.DOAction(Sequence.FAILED);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only traced. A state other than COMPLETE still gets
                // DOAction(FAILED), as on the normal path.
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqGetRange != null)
                {
                    seqGetRange.DOAction(Sequence.FAILED);
                }
            }
        }
        /// <summary>
        /// Method will problem Sending data to the Simulate variable to device
        /// </summary>
        /// <param name="SeqState">State to the sequence</param>
        private void HandleSimulation(Sequence SeqState)
        {
            // RUNNING marks a simulation write in progress. Only a COMPLETE after that unregisters
            // the sequence and reports it, so a COMPLETE without an earlier RUNNING does nothing.
            if (SeqState == Sequence.RUNNING)
            {
                seqSimDownload.DOAction(Sequence.FAILED);
                SimwriteActive = true;
            }
            else if (SeqState != Sequence.COMPLETE)
            {
                seqSimDownload.DOAction(Sequence.FAILED);
            }
            if (SeqState == Sequence.COMPLETE && SimwriteActive == true)
            {
                // Once this is unregistered, the next StartSequence with the same identifier finds
                // nothing and registers a fresh sequence. The identifier is still read from the
                // object held in seqSimDownload.
                objSequenceManager.UnRegisterSequence(seqSimDownload.Identifier);
                SimwriteActive = false;
                OnSeqComplete(seqSimDownload.Identifier);
            }
        }

        /// <summary>
        /// To remove the Hex bytes in array.
        /// </summary>
        /// <param name="strData"> original string</param>
        /// <returns>null or value without hex byte.</returns>
        private static string StripASCIIZeros(string strData)
        {
            // Drops every NUL character, then trims whitespace at both ends; null or empty input
            // returns string.Empty. Example: "AB\0\0 " becomes "AB " and then "AB".
            try
            {
                string strOriData = string.Empty;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(strOriData);
                if (!string.IsNullOrEmpty(strData))
                {
                    char[] charData = strData.ToCharArray();
                    // The bytes are used only to test each character for zero. ASCII encoding
                    // turns non-ASCII characters into '?', so only a NUL gives a zero byte.
                    byte[] byteData = System.Text.Encoding.ASCII.GetBytes(strData);
                    for (int index = 0; index < charData.Length; index++)
                    {
                        if (byteData[index] != 0)
                        {
                            sb.Append(charData[index]);
                        }
                    }
                    strOriData = sb.ToString();
                    // TrimStart and TrimEnd with a null argument trim white-space characters.
                    strOriData = strOriData.TrimStart(null).TrimEnd(null);
                }
                return strOriData;
            }
            catch (NullReferenceException ex)
            {
                // Both caught exceptions yield an empty string, the same result as empty input.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in StripZeros: " + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ex.StackTrace);
                return "";
            }
            catch (IndexOutOfRangeException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in StripZeros: " + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ex.StackTrace);
                return "";
            }
        }
        private void seqParamRSTPV_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                // START only records the flag and returns, so none of the checks below run for it.
                if (e.SeqState == Sequence.START)
                {
                    blnParamRSTPVUploadReadActive = true;
                    return;
                }
                else if (e.SeqState != Sequence.COMPLETE)
                {
                    seqParamRSTPV.DOAction(Sequence.FAILED);
                }
                // A COMPLETE after START adjusts this sequence once and then starts seqReadPV.
                // Unlike the upload handlers, it neither notifies the item list nor ends
                // communication here.
                if (e.SeqState == Sequence.COMPLETE && blnParamRSTPVUploadReadActive == true && blnParamRSTPVInReadActive == false)
                {
                    blnParamRSTPVInReadActive = true;
                    seqParamRSTPV.Adjust();
                    blnParamRSTPVInReadActive = false;
                    blnParamRSTPVUploadReadActive = false;
                    seqReadPV.Start();
                }
                else if (e.SeqState != Sequence.COMPLETE && seqParamRSTPV != null)
                {
                    seqParamRSTPV.DOAction(Sequence.FAILED);
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, an exception is traced, and a state other than
                // COMPLETE gets DOAction(FAILED).
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqParamRSTPV != null)
                {
                    seqParamRSTPV.DOAction(Sequence.FAILED);
                }
            }
        }
        private void seqIden_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                // RUNNING marks an identification write and clears blnSeqAborted.
                if (e.SeqState == Sequence.RUNNING)
                {
                    blnIdenWrite = true;
                    blnSeqAborted = false;
                    seqIdentify.DOAction(Sequence.FAILED);
                }
                if (e.SeqState != Sequence.COMPLETE)
                {
                    seqIdentify.DOAction(Sequence.FAILED);
                }
                else if (e.SeqState == Sequence.COMPLETE)
                {
                    // Only a COMPLETE that follows a RUNNING clears the mark and switches
                    // communication off when it is active; a COMPLETE on its own leaves
                    // communication as it is.
                    if (blnIdenWrite == true)
                    {
                        blnIdenWrite = false;
                        if (blnCommActive)
                        {
                            SetCommunicationActive(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqIdentify != null)
                {
                    seqIdentify.DOAction(Sequence.FAILED);
                }
            }
        }
        /// <summary>
        /// Same START/COMPLETE pattern as seqGetRange, for PARAM_UPLOAD_GAUG_SW1 with its own pair
        /// of flags. Completion adjusts, notifies the FDT item list and ends communication if it is
        /// active.
        /// </summary>
        private void seqParamGaugSW1_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                if (e.SeqState == Sequence.START)
                {
                    blnParamGaugSW1UploadReadActive = true;
                }
                else if (e.SeqState == Sequence.COMPLETE && blnParamGaugSW1UploadReadActive == true && blnParamGaugSW1UploadadjustInReadActive == false)
                {
                    // Guard flag around Adjust, so that a nested COMPLETE does not adjust a second
                    // time.
                    blnParamGaugSW1UploadadjustInReadActive = true;
                    seqParamGaugSW1.Adjust();
                    blnParamGaugSW1UploadadjustInReadActive = false;
                    blnParamGaugSW1UploadReadActive = false;
                    CallFDTItemListChanged();
                    if (blnCommActive == true)
                    {
                        SetCommunicationActive(false);
                    }
                }
                else if (e.SeqState != Sequence.COMPLETE && seqParamGaugSW1 != null)
                {
                    seqParamGaugSW1.DOAction(Sequence.FAILED);
                }
            }
            catch (Exception ex)
            {
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqParamGaugSW1 != null)
                {
                    seqParamGaugSW1.DOAction(Sequence.FAILED);
                }
            }
        }
        /// <summary>
        /// Same pattern for PARAM_UPLOAD_GAUG_ONE_SW2, with flags kept separate from the SW1
        /// upload.
        /// </summary>
        private void seqParamGaugOneSW2_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                if (e.SeqState == Sequence.START)
                {
                    blnParamGaugOneSW2UploadReadActive = true;
                }
                else if (e.SeqState == Sequence.COMPLETE && blnParamGaugOneSW2UploadReadActive == true && blnParamGaugOneSW2UploadadjustInReadActive == false)
                {
                    // Guard flag around Adjust for this sequence.
                    blnParamGaugOneSW2UploadadjustInReadActive = true;
                    seqParamGaugOneSW2.Adjust();
                    blnParamGaugOneSW2UploadadjustInReadActive = false;
                    blnParamGaugOneSW2UploadReadActive = false;
                    CallFDTItemListChanged();
                    if (blnCommActive == true)
                    {
                        SetCommunicationActive(false);
                    }
                }
                else if (e.SeqState != Sequence.COMPLETE && seqParamGaugOneSW2 != null)
                {
                    seqParamGaugOneSW2.DOAction(Sequence.FAILED);
                }
            }
            catch (Exception ex)
            {
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqParamGaugOneSW2 != null)
                {
                    seqParamGaugOneSW2.DOAction(Sequence.FAILED);
                }
            }
        }
        /// <summary>
        /// Same pattern for PARAM_UPLOAD_DIFF_SW2, with its own flags.
        /// </summary>
        private void seqParamDiffSW2_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                if (e.SeqState == Sequence.START)
                {
                    blnParamDiffSW2UploadReadActive = true;
                }
                else if (e.SeqState == Sequence.COMPLETE && blnParamDiffSW2UploadReadActive == true && blnParamDiffSW2UploadadjustInReadActive == false)
                {
                    // Guard flag around Adjust, as in the other upload handlers.
                    blnParamDiffSW2UploadadjustInReadActive = true;
                    seqParamDiffSW2.Adjust();
                    blnParamDiffSW2UploadadjustInReadActive = false;
                    blnParamDiffSW2UploadReadActive = false;
                    CallFDTItemListChanged();
                    if (blnCommActive == true)
                    {
                        SetCommunicationActive(false);
                    }
                }
                else if (e.SeqState != Sequence.COMPLETE && seqParamDiffSW2 != null)
                {
                    seqParamDiffSW2.DOAction(Sequence.FAILED);
                }
            }
            catch (Exception ex)
            {
                // The exception is traced, and a state other than COMPLETE still gets
                // DOAction(FAILED).
                DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                if (e.SeqState != Sequence.COMPLETE && seqParamDiffSW2 != null)
                {
                    seqParamDiffSW2.DOAction(Sequence.FAILED);
                }
            }
        }
        #endregion
    }
}
