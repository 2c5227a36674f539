#region Using Directives

using System;
using DRAVEVIO.DTM500.Library;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;

#endregion /*using*/

namespace HART264
{
    /// <summary>
    ///     This class is the main entry point for the DTM.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {


        #region PrivateFields

        #region Private Constants

        ///<summary>
        ///Constants used for low flow cutoff validation   
        ///</summary>
        private const string MINLIMIT = "&&CurrentLimitMin&&";
        /// <summary>
        /// These are literal tokens, including the &amp;&amp; delimiters. Any text they are matched
        /// against must contain them character for character.
        /// </summary>
        private const string MAXLIMIT = "&&CurrentLimitMax&&";

        /// <summary>
        /// The component name for the DTM.
        /// </summary>
        private const string COMPONENT_NAME = "HART264 StartAlways View";

        /// <summary>
        /// The temp default value.
        /// </summary>
        private const int TEMPDEFAULTVALUE = 32;

        #endregion /*Constants*/

        #region Global variables

        /// <summary>
        ///     The DTMResourceServer object.
        /// </summary>
        private IResourceServer objResourceServer;

        /// <summary>
        ///     The DTM Menu Manager object for reading menu items.
        /// </summary>
        private DTGMenuManager objMenuManager;

        /// <summary>
        ///     The DTGSVItems kollection object.
        /// </summary>
        private DTGSVItems objSVItems;

        /// <summary>
        ///     The type of menu that the Menu manager should use.
        /// </summary>
        private ItemListtype enumType;

        /// <summary>
        ///     The DTM Callback interface object.
        /// </summary>
        private IFDTManagerCallback objFDTManagerCallback;

        /// <summary>
        ///     The DTM View interface object.
        /// </summary>
        private IAppletItemManager objAppletItemManager;

        /// <summary>
        ///     The Sequence Manager object.
        /// </summary>
        private DTGSequenceManager objSequenceManager;

        #region Always View Dlg Object Variables

        /// <summary>
        ///     easy setup read success flag
        /// </summary>
        private static bool blnEasySetupRead;

        /// <summary>
        ///     read success flag
        /// </summary>
        private static bool blnRead;

        /// <summary>
        ///     second read success flag
        /// </summary>
        private static bool blnReadForSecond;

        /// <summary>
        ///     write success flag
        /// </summary>
        private static bool blnWrite;

        /// <summary>
        ///     will hold the country code
        /// </summary>
        private int intCountrycode;

        /// <summary>
        ///     will Hold HART ID
        /// </summary>
        private int intHARTId;

        /// <summary>
        ///     will hold the default HART device type
        /// </summary>
        private int intDevTypeHart;

        /// <summary>
        ///     sequence to do the second time upload
        /// </summary>
        private string strSecondReadSequence;

        /// <summary>
        ///     type of the module connected
        /// </summary>
        private int intType;

        /// <summary>
        ///     new unit to be updated
        /// </summary>
        private int intNewUnit;

        /// <summary>
        ///     module type
        /// </summary>
        private int intModuleType;

        /// <summary>
        ///     software revision
        /// </summary>
        private int intSwRev;

        /// <summary>
        ///     Always View DTM user control
        /// </summary>
        private IDlg objDlg;

        /// <summary>
        ///     Indicates if the connection flag is true or false.
        /// </summary>
        private bool blnIsConnected;

        /// <summary>
        /// The constructor does not set this field, so IAlwaysView.ResCodeReader returns null until
        /// something assigns it.
        /// </summary>
        private ResponseCodesReader objResCodeReader;


        /// <summary>
        ///     DTG Sv Item for the Density Unit.
        /// </summary>
        private DTGSVItem densityUnitItem;

        /// <summary>
        ///     DTG Sv Item for the Density.
        /// </summary>
        private DTGSVItem densityItem;

        /// <summary>
        ///     unit before changing density value
        /// </summary>
        private int oldDensityUnit;

        /// <summary>
        ///     This DTGSVItem object will hold the height unit
        /// </summary>
        private DTGSVItem HeightUnitItem;

        /// <summary>
        ///     This DTGSVItem object will hold HeightItem
        /// </summary>
        private DTGSVItem HeightItem;

        /// <summary>
        ///     backup old height unit, when the unit is changed
        ///     and the user cancels the change, revert the unit value
        /// </summary>
        private int oldHeightUnit;

        /// <summary>
        ///     This DTGSVItem object will hold unit for Temp Unit
        /// </summary>
        private DTGSVItem TempUnitItem;

        /// <summary>
        ///     This DTGSVItem object will hold the value of Ambient Temp
        /// </summary>
        private DTGSVItem AmbientTempItem;

        /// <summary>
        ///     This DTGSVItem object will hold the value of Minimum Ambient Temp
        /// </summary>
        private DTGSVItem MinAmbientTempItem;

        /// <summary>
        ///     This DTGSVItem object will hold the value of Maximun Ambient Temp
        /// </summary>
        private DTGSVItem MaxAmbientTempItem;

        /// <summary>
        ///     backup old tempunit, if user cancels
        ///     the change of tempunit back it up
        /// </summary>
        private int oldTempUnit;

        /// <summary>
        ///     This DTGSVItem object have the value of GasDensity
        /// </summary>
        private DTGSVItem GasDensityItem;

        /// <summary>
        ///     This DTGSVItem object have the value of SteamDensity
        /// </summary>
        private DTGSVItem steamDensity;

        /// <summary>
        ///     This DTGSVItem object have the value of CondensateDensity
        /// </summary>
        private DTGSVItem condensateDensity;

        /// <summary>
        ///     will hold the timeout response
        /// </summary>
        private bool blnSeqAborted;


        /// <summary>
        ///     Sequence to be executed in Read
        /// </summary>
        private DTGSequence seqMainDownload;

        /// <summary>
        ///     Sequence to be executed for easy setup write
        /// </summary>
        private DTGSequence seqEasySetupDownload;

        /// <summary>
        ///     will hold if this is a easy setup write
        /// </summary>
        private bool blnWriteEasySetup;

        /// <summary>
        ///     DTG Sv Item for the Lower Level .
        /// </summary>
        private DTGSVItem LowerLevelItem;

        /// <summary>
        ///     DTG Sv Item for the Upper Level .
        /// </summary>
        private DTGSVItem UpperLevelItem;

        /// <summary>
        ///     will hold the device malfunction status
        /// </summary>
        private bool blnDevMalFunc;

        /// <summary>
        ///     will hold the periodic response
        /// </summary>
        private bool blnPrimValueOutOfLimit;

        /// <summary>
        ///     will hold the periodic analog saturation response
        /// </summary>
        private bool blnAanlgOpSat;

        /// <summary>
        ///     will hold the primary variable out of limit.
        /// </summary>
        private bool blnNonPrimValueOutOfLimit;

        /// <summary>
        ///     will hold the cold start status
        /// </summary>
        private bool blnColdStart;

        /// <summary>
        ///     will hold the analog output current fixed
        /// </summary>
        private bool blnAnlgOpCrntFixd;

        /// <summary>
        ///     record management object
        /// </summary>
        private DTGRecordManager recMgr;

        /// <summary>
        ///     array of DTGSVItems
        /// </summary>
        private DTGSVItem[] dtgSvItems;

        /// <summary>
        ///     Gets the handle for the View.
        /// </summary>
        private int intViewHdl;

        /// <summary>
        ///     The is disposed flag indicating if the object has been
        ///     garbage collected.
        /// </summary>
        private bool blnIsDisposed;

        /// <summary>
        ///     The frame culture object.
        ///     Wil hold the related CultureInfo object for the culture
        ///     set by the Frame Application.
        ///     internal: to access in other classes in the id
        /// </summary>
        internal System.Globalization.CultureInfo objCurrentFrameCulture;

        /// <summary>
        ///     This variable will hold a boolean value,
        ///     to disable the simulation/calibration view
        ///     for a particular DD
        /// </summary>
        private bool blnSimNotAllowed;

        /// <summary>
        ///     This boolean will tells whether the DTM is called
        ///     from the parameterize DTM or not.
        /// </summary>
        private bool blnCallFromParam;

        /// <summary>
        ///     will hold the user level
        /// </summary>
        private int intUserValue;

        /// <summary>
        /// The write download flag.
        /// </summary>
        private bool blnWriteParamDownload;

        /// <summary>
        ///     The fdt lock flag.
        /// </summary>
        private bool blnFDTLock;

        /// <summary>
        ///     The PARAM_UPLOAD_GAUG_SW1 sequence
        /// </summary>
        private DTGSequence seqParamGaugSW1;

        /// <summary>
        ///     The PARAM_UPLOAD_DIFF_SW1 sequence
        /// </summary>
        private DTGSequence seqParamDiffSW1;

        /// <summary>
        ///     The PARAM_UPLOAD_DIFF_SW2 sequence
        /// </summary>
        private DTGSequence seqParamDiffSW2;

        /// <summary>
        ///     The PARAM_UPLOAD_GAUG_ONE_SW2 sequence
        /// </summary>
        private DTGSequence seqParamGaugOneSW2;

        /// <summary>
        ///     The Param Sequence Next Sequence1
        /// </summary>
        private DTGSequence seqNext1;

        /// <summary>
        ///     The Param Sequence Next Sequence2
        /// </summary>
        private DTGSequence seqNext2;

        /// <summary>
        ///     The Param Sequence easy mount
        /// </summary>
        private DTGSequence seqEasyMount;

        /// <summary>
        ///     The Param Sequence primary shift
        /// </summary>
        private DTGSequence seqPShift;

        /// <summary>
        ///     The Param Sequence Identify
        /// </summary>
        private DTGSequence seqIdentify;

        /// <summary>
        ///     The Param Sequence ParamRSTPV
        /// </summary>
        private DTGSequence seqParamRSTPV;

        /// <summary>
        ///     The ReadPV Sequence.
        /// </summary>
        private DTGSequence seqReadPV;

        /// <summary>
        ///     The Param Sequence of GetRange.
        /// </summary>
        private DTGSequence seqParamDownload;

        /// <summary>
        ///     The seqGetRange Seq.
        /// </summary>
        private DTGSequence seqGetRange;

        /// <summary>
        ///     Is the identify from the DD valid.
        /// </summary>
        private bool blnIdenWrite;

        /// <summary>
        ///     Was the upload from the DD valid.
        /// </summary>
        private bool blnUploadAdjust;

        /// <summary>
        ///     Was the secondary upload from the DD valid.
        /// </summary>
        private bool blnSecUploadAdjust;

        /// <summary>
        ///     Was the easy setup from the DD valid.
        /// </summary>
        private bool blnEasySetupAdjust;

        /// <summary>
        ///     Was the second Easy setup remotly controled variable being uploaded.
        /// </summary>
        private bool blnNextEasySetup2;

        /// <summary>
        ///     Was the second Easy setup locally controled variable being uploaded.
        /// </summary>
        private bool blnNextEasySetup1;

        /// <summary>
        ///     Was the primary shift upload valid.
        /// </summary>
        private bool blnPShift;

        /// <summary>
        ///     Was the easy mount upload valid.
        /// </summary>
        private bool blnEasyMount;

        /// <summary>
        ///     Was the primary shift valid.
        /// </summary>
        private bool blnPShiftAdjust;

        /// <summary>
        ///     Indicates if communication is active.
        /// </summary>
        private bool blnCommActive;


        /// <summary>
        ///     Are only the parameterize variables being written.
        /// </summary>
        private bool blnHandleParamDownload;

        /// <summary>
        ///     Is PARAM_UPLOAD_GAUG_SW1 being read.
        /// </summary>
        private bool blnParamGaugSW1UploadReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_DIFF_SW1 being read.
        /// </summary>
        private bool blnParamDiffSW1UploadReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_DIFF_SW2 being read.
        /// </summary>
        private bool blnParamDiffSW2UploadReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_GAUG_ONE_SW2 being read.
        /// </summary>
        private bool blnParamGaugOneSW2UploadReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_GAUG_SW1 upload being read valid.
        /// </summary>
        private bool blnParamGaugSW1UploadadjustInReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_DIFF_SW1 upload being read valid.
        /// </summary>
        private bool blnParamDiffSW1UploadadjustInReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_DIFF_SW2 upload being read valid.
        /// </summary>
        private bool blnParamDiffSW2UploadadjustInReadActive;

        /// <summary>
        ///     Is PARAM_UPLOAD_GAUG_ONE_SW2 upload being read valid.
        /// </summary>
        private bool blnParamGaugOneSW2UploadadjustInReadActive;

        /// <summary>
        ///     Was the readpv upload valid.
        /// </summary>
        private bool blnseqReadPVUploadadjustInReadActive;

        /// <summary>
        ///     Is read of seqReadPV active.
        /// </summary>
        private bool blnseqReadPVUploadReadActive;

        /// <summary>
        ///     Is read of seqGetRange active.
        /// </summary>
        private bool blnseqGetRangeReadActive;

        /// <summary>
        ///     Was the getrange upload valid.
        /// </summary>
        private bool blnseqGetRangeAdjustReadActive;

        /// <summary>
        ///     Is the param RSTPV data being uploaded.
        /// </summary>
        private bool blnParamRSTPVUploadReadActive;

        /// <summary>
        ///     Was the parameter RSTPV data valid.
        /// </summary>
        private bool blnParamRSTPVInReadActive;

        /// <summary>
        ///     Sets the simulation or calibration view to open.
        ///     sim, cal or neither.
        /// </summary>
        private GUI enmSimCalibNone;

        /// <summary>
        ///     Sequence to be executed for simulation write.
        /// </summary>
        private DTGSequence seqSimDownload;

        /// <summary>
        ///     Indicates if the sim write is active.
        /// </summary>
        private bool SimwriteActive;

        /// <summary>
        ///     Variable to hold a value indicating if device is in simulation mode or not.
        /// </summary>
        private int intDevinSim;

        /// <summary>
        ///    Variable to hold a value indicaatng if device is in Calibration Mode or not
        /// </summary>
        private int intDevinCal;

        /// <summary>
        ///     Indicates if the Item List udating is from FDT or not.
        /// </summary>
        private bool blnFDTItemListCall;

        /// <summary>
        /// The record manager.
        /// </summary>
        private RecordMgr recordMgr;

        #endregion /*Global variables*/

        #region Events

        /// <summary>
        ///     The event handler for the Event that will update the Culture.
        ///     Used when the user selects a new application culture.
        /// </summary>
        public event EventHandler<CustomEventArgs> Culture;

        /// <summary>
        ///     The event handler for the Event that will update the software version.
        ///     This is used in the Always View User Control.
        /// </summary>
        public event EventHandler<CustomEventArgs> SoftVersion;

        /// <summary>
        ///     The event handler for the Event that will update the Module information.
        ///     Used in handling the Module type.
        /// </summary>
        public event EventHandler<CustomEventArgs> ModuleInfo;

        /// <summary>
        ///     The event handler for the Event that will update the View with the Always
        ///     Variable value and current status.
        ///     Used to modify the state of the Always View user control.
        /// </summary>
        public event EventHandler<CustomEventArgs> SimModOff;

        /// <summary>
        ///     The event handler for the Event that will update the User Level.
        ///     Used to update the user level status in the Always View.
        /// </summary>
        public event EventHandler<CustomEventArgs> UserLevelUpdate;

        ///<summary>
        ///	The event handler for the Event that will abort sequence if Timeout,CommErr,
        ///	AcqErr,InitErr,IdenErr,ErrRxn,RespCodeErr occurs
        /// </summary>
        public event EventHandler<CustomEventArgs> SeqAbort;

        /// <summary>
        ///     The event handler for the Event that will set the flag Sequence Completed.
        /// </summary>
        public event EventHandler<CustomEventArgs> SeqComplete;

        /// <summary>
        /// The event handler for the locking the application from the FDT container.
        /// </summary>
        public event EventHandler<CustomEventArgs> FDTLockStatus;
        #endregion /*Events*/

        #endregion /*Private Fields*/

        #endregion /*Private Fields*/

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the AlwaysView class
        ///     with the default culture and user level.
        /// </summary>
        public AlwaysView()
        {
            // The constructor fixes the item list type to Online.
            enumType = ItemListtype.Online;
            // Level 3 is what IAlwaysView.UserLevel reports until intUserValue is changed.
            intUserValue = 3;
            // The view keeps the instance returned by Dlg.GetInstance rather than creating its
            // own.
            objDlg = Dlg.GetInstance;
            objResourceServer = new ResourceServer();
            // The CultureInfo object and the resource server both start at en-US. Change them
            // together so that resource lookups and culture-dependent formatting stay in step.
            objCurrentFrameCulture = new System.Globalization.CultureInfo("en-US");
            objResourceServer.SetCulture("en-US");
        }

        #endregion /*Constructor*/

        #region IDTMStartAlwaysView Members
        /// <summary>
        ///     This method is used to setup the parameterize sequences to be 
        ///     called with the start always downloads. This method is called 
        ///     from parametrize App
        /// </summary>
        /// <param name="value">
        ///     To indicate whether this method is called from parame    
        /// </param>
        /// <param name="compare">
        ///     The compare.
        /// </param>
        /// <param name="seq">
        /// The seq.
        /// </param>
        void IAlwaysView.CallFromParam(bool value, bool compare, string seq)
        {
            // value goes into blnHandleParamDownload and compare goes into blnCallFromParam. The
            // two flags are set before the sequence lookup, so they already hold the new values if
            // the lookup throws.
            blnHandleParamDownload = value;
            blnCallFromParam = compare;
            // Requires objSequenceManager to be set before this call. A sequence already
            // registered under this identifier is reused, so repeated calls with the same name
            // share one DTGSequence object.
            seqParamDownload = objSequenceManager.GetSequenceByIdentifier(seq);
            if (seqParamDownload == null)
            {
                // Registers the sequence only when the lookup found nothing, so the identifier is
                // never registered twice from here.
                seqParamDownload = objSequenceManager.RegisterSequence(seq, 0);
            }

            // The state-change handler is attached only when value is true. Each such call adds
            // another subscription to the same event, so the handler then runs once per call made
            // with true.
            if (value)
            {
                seqParamDownload.SequenceStateChanged += seqParamDownload_SequenceStateChanged;
            }
        }


        /// <summary>
        /// The communication active.
        /// </summary>
        /// <param name="isActive">
        /// The is active.
        /// </param>
        void IAlwaysView.CommunicationActive(bool isActive)
        {
            SetCommunicationActive(isActive);
        }

        /// <summary>
        /// The interface method which returns if device is in calib mode.
        /// </summary>
        /// <value>
        /// The dev in calib.
        /// </value>
        int IAlwaysView.DevInCalib
        {
            get
            {
                return intDevinCal;
            }

            // The value is stored as given, with no range check and no event raised. It reads 0
            // until it is first set.
            set
            {
                intDevinCal = value;
            }
        }

        /// <summary>
        /// The dev in sim.
        /// </summary>
        /// <value>
        /// The dev in sim.
        /// </value>
        int IAlwaysView.DevInSim
        {
            get
            {
                return intDevinSim;
            }

            // The value is stored as given, with no range check and no event raised. It reads 0
            // until it is first set.
            set
            {
                intDevinSim = value;
            }
        }

        /// <summary>
        ///     Gets the FDT Lock Status.
        /// </summary>
        /// <value>
        ///     The get fdt lock status.
        /// </value>
        /// <summary>
        /// The get fdt lock status.
        /// </summary>
        /// <value>
        /// The get fdt lock status.
        /// </value>
        bool IAlwaysView.GetFDTLockStatus
        {
            // This property is read-only through the interface and reports false until blnFDTLock
            // is set.
            get
            {
                return blnFDTLock;
            }
        }

        /// <summary>
        ///     Gets the User Level for the View.
        ///     Each User will have User Level assigned based
        ///     on this User Level some of the actions will be
        ///     allowed to Perform
        /// </summary>
        /// <value>
        ///     The user level.
        /// </value>
        /// <summary>
        /// The user level.
        /// </summary>
        /// <value>
        /// The user level.
        /// </value>
        int IAlwaysView.UserLevel
        {
            // This property is read-only through the interface, so callers can see the level but
            // cannot change it here.
            get
            {
                return intUserValue;
            }
        }

        /// <summary>
        ///     gets/sets blnNoDD, if this boolean is true
        ///     Simulation/Calibration view will be disableed unless
        ///     user clicks on Update Sim View
        /// </summary>
        /// <value>
        ///     The m_blnSimNotAllowed.
        /// </value>
        /// <summary>
        /// The interface method to for the flag to disable the view if it is under calibration.
        /// </summary>
        /// <value>
        /// The sim not allowed.
        /// </value>
        bool IAlwaysView.SimNotAllowed
        {
            get
            {
                return blnSimNotAllowed;
            }

            // The value is stored without raising SimModOff or any other event, so the panel is
            // not told about the change.
            set
            {
                blnSimNotAllowed = value;
            }
        }

        /// <summary>
        ///     The m_strParamUploadSequence.
        /// </summary>
        /// <value>
        ///     The parameterize upload sequence.
        /// </value>
        /// <summary>
        /// The strParamUploadSequence.
        /// </summary>
        /// <value>
        /// The parameterize upload sequence.
        /// </value>
        string IAlwaysView.ParameterizeUploadSequence
        {
            get
            {
                // This returns string.Empty rather than null until the setter is used, because the
                // backing field starts empty.
                return strParamUploadSequence;
            }

            set
            {
                // The value is stored exactly as given, so null is accepted and then returned by
                // the getter.
                strParamUploadSequence = value;
            }
        }

        /// <summary>
        ///     Sets the simulation mode.
        /// </summary>
        /// <value>
        ///     The m_blnSimMode.
        /// </value>
        /// <summary>
        /// The interface method  to get or set the simulation mode
        /// </summary>
        /// <value>
        /// The sim mode.
        /// </value>
        bool IAlwaysView.SimMode
        {
            set
            {
                // With no subscribers, setting SimMode has no effect at all. The value is not
                // stored anywhere and there is no getter to read it back.
                if (SimModOff != null)
                {
                    // The bool reaches subscribers as an int: true becomes 1 and false becomes 0.
                    SimModOff(this, new CustomEventArgs(Convert.ToInt32(value)));
                }
            }
        }

        /// <summary>
        ///     Gets the object of the CultureInfo class
        /// </summary>
        /// <value>
        ///     The m_objCurrentFrameCulture.
        /// </value>
        /// <summary>
        /// The culture info.
        /// </summary>
        /// <value>
        /// The current frame culture.
        /// </value>
        System.Globalization.CultureInfo IAlwaysView.CurrentFrameCulture
        {
            get
            {
                // This returns the field itself. The field is internal, so a replacement made
                // elsewhere in the assembly shows up here. It is en-US until changed.
                return objCurrentFrameCulture;
            }
        }

        /// <summary>
        ///     Gets the ModuleType
        /// </summary>
        /// <value>
        ///     The get module type.
        /// </value>
        /// <summary>
        /// The get module type.
        /// </summary>
        /// <value>
        /// The get module type.
        /// </value>
        int IAlwaysView.GetModuleType
        {
            get
            {
                // This reports intType, the type of the connected module, and not the separate
                // intModuleType field. It reads 0 until it is set.
                return intType;
            }
        }

        /// <summary>
        ///     Indicates if the sequence was aborted or not.
        /// </summary>
        /// <value>
        ///     The m_blnSeqAborted.
        /// </value>
        /// <summary>
        /// The interface method for aborting sequence
        /// </summary>
        /// <value>
        /// The seq aborted.
        /// </value>
        bool IAlwaysView.SeqAborted
        {
            set
            {
                blnSeqAborted = value;
                // Only true triggers OnSeqAborted. Setting false clears the flag without raising
                // anything.
                if (blnSeqAborted)
                {
                    // The name passed is whatever Helper.CurrentSequenceName holds at the moment
                    // the flag is set, not the sequence that was current when the abort happened.
                    OnSeqAborted(Helper.CurrentSequenceName);
                }
            }
        }

        /// <summary>
        ///     Gets the SW Rev Code.
        /// </summary>
        /// <value>
        ///     The get sw rev.
        /// </value>
        /// <summary>
        /// The get sw rev code.
        /// </summary>
        /// <value>
        /// The get sw rev.
        /// </value>
        int IAlwaysView.GetSWRev
        {
            get
            {
                // This reads 0 until intSwRev is assigned.
                return intSwRev;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the DTG S v items.
        /// </summary>
        /// <value>The DTG S v items.</value>
        public DTGSVItems DTGItems
        {
            get
            {
                return objSVItems;
            }

            set
            {
                // The reference is replaced with no null check, so a null set here is returned by
                // the getter.
                objSVItems = value;
            }
        }

        /// <summary>
        ///     Gets the Connection status for the Always DTM.
        ///     When the FDT connects to the DTM the IsConnect flag
        ///     will be set.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // There is no setter. The flag is false from construction until blnIsConnected is
                // assigned.
                return blnIsConnected;
            }
        }

        /// <summary>
        /// Gets the ResponseCodeReader.
        /// </summary>
        /// <value>
        /// The res code reader.
        /// </value>
        ResponseCodesReader IAlwaysView.ResCodeReader
        {
            get
            {
                // This may return null; see the field declaration.
                return objResCodeReader;
            }
        }

        #endregion /*Properties*/

        #region Public Members
       
        /// <summary>
        ///     Destroys a view instance. Destroys the Always View
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Destroy()
        {
            // Destroy goes through Dispose(true), so any cleanup belongs in that method rather
            // than here.
            Dispose(true);
            // OK is returned whenever Dispose returns, whatever the disposal did.
            return ViewResult.OK;
        }

        /// <summary>
        ///     Hide the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Hide()
        {
            // Hide changes no state and raises no event. It only reports OK.
            return ViewResult.OK;
        }


        /// <summary>
        /// Starting as string.Empty keeps ParameterizeUploadSequence non-null until a caller sets
        /// it.
        /// </summary>
        private string strParamUploadSequence = string.Empty;
        private string strUpload = string.Empty;

        #endregion

    }
}
