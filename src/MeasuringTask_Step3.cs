/*
 * Computes a differential pressure transmitter's lower and upper range values from tank levels,
 * mounting height and liquid and gas densities, and writes them to the device on confirmation.
 * Init registers the view with the FDT manager, attaches the control handler and does a first
 * calculation. SetAppletItemManagRef builds svItems and registers the named items whose
 * ValueChanged events drive the recalculation. All recalculation runs only while
 * Helper.EasySetupCurrentLevelGui is Measuring_OnlyLevel, and it reads and writes values through
 * svItems in objAlwaysView's frame culture. On Next the values are checked, committed to
 * ptrbScaleIn0/100 and the Qv items, and a download sequence is started. Destroy and
 * PrepareToRelease both end in Cleanup.
 */
using System;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HART264
{
    public sealed partial class MeasuringTask_Step3 : UserControl, IResource, IView, IDtmActiveXControl, IContextHelp
    {
        #region Members

        /// <summary>
        /// Wrapper over the applet item manager, created in SetAppletItemManagRef; every item read
        /// and write goes through it by name or handle. Cleanup sets it to null, after which
        /// NotifyChanged and help requests return without doing anything.
        /// </summary>
        private DTGSVItems svItems;
        /// <summary>
        /// Taken from the dtm passed to Init; used for view registration, for fetching the applet
        /// item manager and for forwarding audit trail events.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;
        /// <summary>
        /// Supplies resource strings, the frame culture used in every number conversion, and the
        /// FDT lock status; null before Init and after Cleanup, so the IResource getters check it.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Dialog service, normally from svItems.Dialog; error paths fall back to the shared Dlg
        /// instance when it is still null.
        /// </summary>
        private IDlg objDlg;
        /// <summary>
        /// Set by Init only after it succeeds, and passed to CloseActivex when the host asks this
        /// control to release.
        /// </summary>
        private string strInvokeID;
        /// <summary>
        /// Lets Cleanup do its work once, because both IView.Destroy and PrepareToRelease call it.
        /// </summary>
        private bool blnDisposed;

        //Level Use case
        private DTGSVItem DensityItem;
        /// <summary>
        /// Level items are stored in the height unit held by HeightUnitItem; UpdateValues converts
        /// them to meters before computing.
        /// </summary>
        private DTGSVItem LowerLevelItem;
        private DTGSVItem UpperLevelItem;
        private DTGSVItem HeightItem;
        private DTGSVItem GasDensityItem;
        /// <summary>
        /// Bound to "UpperRangeTemp", the computed value at 100 %; it is copied to ptrbScaleIn100
        /// only when Next passes validation. LowerRangeItem does the same for 0 % and ptrbScaleIn0.
        /// </summary>
        private DTGSVItem UpperRangeItem;
        private DTGSVItem LowerRangeItem;
        /// <summary>
        /// Minimum span in the sensor limit unit; ValidateValues converts it to the primary value
        /// unit before comparing.
        /// </summary>
        private DTGSVItem ptrbMinSpanItem;
        private DTGSVItem DensityUnitItem;
        private DTGSVItem HeightUnitItem;
        /// <summary>
        /// Boolean request flag: when it turns true this page recomputes and then resets it to
        /// false.
        /// </summary>
        private DTGSVItem EasySetupCalculationUpdate;

        /// <summary>
        /// Created in SetAppletItemManagRef over svItems; registers the download sequence and
        /// resolves sequence items in NotifyChanged.
        /// </summary>
        private DTGSequenceManager sequenceManager;
        /// <summary>
        /// The download sequence last registered; the state handler unregisters it once it has run
        /// and gone idle.
        /// </summary>
        private DTGSequence seqDownload;

        private IDlgHelp objHelp;

        /// <summary>
        /// Re-entry latch for NextClickedinEasySetup: set after a successful commit, so the next
        /// call only clears it and returns.
        /// </summary>
        private bool blnInNext;
        /// <summary>
        /// True from the download sequence's RUNNING report until its SEQ_IDLE report; an idle
        /// report with no run before it is ignored.
        /// </summary>
        private bool blnWriteActive;
        /// <summary>
        /// Title pieces loaded by UpdateDisplay from resources.
        /// </summary>
        private string strConnectState = string.Empty;
        private string separator = string.Empty;
        private string diffPressureTransmitter = string.Empty;

        /// <summary>
        /// Holds this control as IView because the registration calls take the view by ref.
        /// </summary>
        private IView objIView;
        private IAppletItemManager objAppManager;

        /// <summary>
        /// Set through IResource.IsLaunchedFromEasySetUp; decides whether PrepareToRelease closes
        /// the ActiveX through svItems.
        /// </summary>
        private bool blnIsLaunchedfromEasySetup = false;
        /// <summary>
        /// Caption for error dialogs and log entries; this default holds until UpdateDisplay
        /// replaces it with localized text.
        /// </summary>
        private string strComponentName = "Easy Setup - Level With Differential Pressure Transmitter";
        #endregion


        #region Contructor
        /// <summary>
        /// The help handler is attached before Init runs, so onHelpRequested has to guard against
        /// presses that arrive before svItems and objAlwaysView exist.
        /// </summary>
        public MeasuringTask_Step3()
        {
            InitializeComponent();
            objHelp = new DlgHelp();
            this.HelpRequested += onHelpRequested;
        }

        #endregion

        #region COMDllRegisterFunction
        [ComVisible(false), ComRegisterFunction]
        static void RegisterFunction(Type type)
        {

            try
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                key.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                key.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("", ver.Major.ToString(cul) + "." + ver.Minor.ToString(cul));
                key.Close();
            }
            catch (System.Security.SecurityException)
            {
            }

        }
        #endregion

        #region COMDllUnRegisterfunction
        /// <summary>
        /// Deletes the whole CLSID subtree. A SecurityException, or the ArgumentException that
        /// DeleteSubKeyTree raises when the key does not exist, is ignored.
        /// </summary>
        [ComVisible(false), ComUnregisterFunction]
        static void Unregisterfunction(Type type)
        {
            try
            {
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            { }
            catch (System.ArgumentException)
            { }
        }
        #endregion

        #region UpdateValuesForLevel
        /// <summary>
        /// Handler for UpperLevel and LowerLevel changes; it shows the level difference and then
        /// runs the full recalculation.
        /// </summary>
        private void UpdateValuesForLevel(object sender, ValueChangedEventArgs e)
        {
            if (Helper.EasySetupCurrentLevelGui != (short)EasySetupCurrentLevelGui.Measuring_OnlyLevel)
                return;
            // The items are null until RegisterSVDObjects has reached them, and a change event can
            // arrive before that.
            if (UpperLevelItem == null || LowerLevelItem == null || HeightUnitItem == null)
                return;
            // Both levels are read in the same stored unit, so their difference is already in the
            // user's height unit and needs no conversion here.
            double lowerLevel = Convert.ToDouble(svItems.GetItemCurrentValue(LowerLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double upperLevel = Convert.ToDouble(svItems.GetItemCurrentValue(UpperLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);
            txt26MeasHeight.Text = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", upperLevel - lowerLevel);
            // UpdateValues rewrites txt26MeasHeight after converting to meters and back, so this
            // first value stands only when UpdateValues returns early, for example while
            // GasDensityItem is still unregistered.
            UpdateValues(this, new ValueChangedEventArgs(0, 0, false));
        }
        #endregion

        #region EasySetupCalculationUpdate_ValueChanged
        /// <summary>
        /// Handles an outside request to recompute that is signalled through the
        /// EasySetupCalculationUpdate flag.
        /// </summary>
        private void EasySetupCalculationUpdate_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (Helper.EasySetupCurrentLevelGui != (short)EasySetupCurrentLevelGui.Measuring_OnlyLevel)
                return;

            if (Convert.ToBoolean(svItems.GetItemCurrentValue(EasySetupCalculationUpdate.ItemName), objAlwaysView.CurrentFrameCulture))
            {
                UpdateValues(this, new ValueChangedEventArgs(0, 0, false));
                // Reset after recalculating so that the next true value is seen as a new request;
                // a false value leaves the handler doing nothing.
                svItems.PutItemValue(EasySetupCalculationUpdate.ItemName, false);
            }
        }
        #endregion

        #region CommitValueInScaling
        /// <summary>
        /// Copies the LCD range values and the LCD engineering unit to the Qv items.
        /// </summary>
        private void CommitValueInScaling()
        {
            // Copies the LCD low range, high range and engineering unit into the Qv items.
            // NextClickedinEasySetup calls this after CommitDataChanges.
            svItems.PutItemValue("QvLowRange", svItems.GetItemCurrentValue("LCDLowRange"));
            svItems.PutItemValue("QvHighRange", svItems.GetItemCurrentValue("LCDHighRange"));
            svItems.PutItemValue("QvUnit", svItems.GetItemCurrentValue("LCDEngineeringUnit"));
        }
        #endregion

        #region ApplyResources
        /// <summary>
        /// To apply resources
        /// </summary>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            // Attached to objAlwaysView.Culture, so a culture change reloads every localized text
            // on the page.
            UpdateDisplay();
        }
        #endregion

        #region UpdateDisplay
        /// <summary>
        /// To Update the Display text of the view
        /// </summary>
        private void UpdateDisplay()
        {
            // Reached before Init, or after Cleanup, through the queued BeginInvoke path; with no
            // resource source there is nothing to load.
            if (objAlwaysView == null)
                return;

            strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
            diffPressureTransmitter = objAlwaysView.LoadResString("EASYSETUP_DIFFPRESSURETRANSMITTER");
            separator = objAlwaysView.LoadResString("DTM_SEPERATOR");

            // Title format is menu text + separator + transmitter text + " - " + online text.
            lblWindowName.Text = objAlwaysView.LoadResString("DTM_EASYSETUP_MENU") + separator + diffPressureTransmitter + strConnectState;

            grpUnits.Text = objAlwaysView.LoadResString("EASYSETUP_UNITS");
            grpProcess.Text = objAlwaysView.LoadResString("EASYSETUP_PROCESS");
            grpTransmitterValues.Text = objAlwaysView.LoadResString("EASYSETUP_TRANSMITTERVALUES");
            grpOutputIndicator.Text = objAlwaysView.LoadResString("EASYSETUP_OUTPUTINDICATOR");

            // Replaces the default caption, so messages raised after this point use the localized
            // name.
            strComponentName = objAlwaysView.LoadResString("DTM_EASYSETUP") + " - " + diffPressureTransmitter;
        }
        #endregion

        #region ValidateValues
        /// <summary>
        /// To validate the all input values
        /// </summary>
        private bool ValidateValues()
        {
            // Level values stay in the stored height unit and range values stay as stored; only
            // the sensor limits and minimum span are converted below.
            double lowerLevel = Convert.ToDouble(svItems.GetItemCurrentValue(LowerLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double upperLevel = Convert.ToDouble(svItems.GetItemCurrentValue(UpperLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);

            double lowerRange = Convert.ToDouble(svItems.GetItemCurrentValue(LowerRangeItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double upperRange = Convert.ToDouble(svItems.GetItemCurrentValue(UpperRangeItem.ItemName), objAlwaysView.CurrentFrameCulture);

            // Sensor limits are held in ptrbSensorLimitUnit and converted to ptrbPrimaryValueUnit
            // so they can be compared with the range values.
            double lowerSensorRange = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbLowerSensorLimit"), objAlwaysView.CurrentFrameCulture);
            double upperSensorRange = Convert.ToDouble(svItems.GetItemCurrentValue("ptrbUpperSensorLimit"), objAlwaysView.CurrentFrameCulture);
            int currentUnitSensorRange = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbSensorLimitUnit"), objAlwaysView.CurrentFrameCulture);
            int primaryUnit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbPrimaryValueUnit"), objAlwaysView.CurrentFrameCulture);
            lowerSensorRange = Helper.ChangeUnitValueHart(lowerSensorRange, currentUnitSensorRange, primaryUnit);
            upperSensorRange = Helper.ChangeUnitValueHart(upperSensorRange, currentUnitSensorRange, primaryUnit);

            // Converted with the same unit pair as the sensor limits, because ptrbMinSpan uses the
            // sensor limit unit.
            double minSpan = Convert.ToDouble(svItems.GetItemCurrentValue(ptrbMinSpanItem.ItemName), objAlwaysView.CurrentFrameCulture);
            minSpan = Helper.ChangeUnitValueHart(minSpan, currentUnitSensorRange, primaryUnit);

            bool blnInValid = false;

            #region Validate for Range Value w.r.t Sensor Range
            // For a normal range (lower < upper), each end is checked against the sensor limit on
            // its own side. Equal values fall to the else branch.
            if (lowerRange < upperRange)
            {
                if (lowerRange < lowerSensorRange)
                {
                    objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_LOWERRANGE_OUTSIDE_SENSORRANGE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                    return false;
                }

                if (upperRange > upperSensorRange)
                {
                    objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_UPPERRANGE_OUTSIDE_SENSORRANGE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                    return false;
                }
            }
            else
            {
                // For a reversed range the ends swap roles: the upper value must not fall below
                // the lower sensor limit, and the lower value must not exceed the upper sensor
                // limit.
                if (upperRange < lowerSensorRange)
                {
                    objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_UPPERRANGE_OUTSIDE_SENSORRANGE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                    return false;
                }

                if (lowerRange > upperSensorRange)
                {
                    objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_LOWERRANGE_OUTSIDE_SENSORRANGE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                    return false;
                }
            }
            #endregion

            #region Measuring Span should be > 0
            // Equal levels pass this check, because only a negative measuring span is rejected.
            if (upperLevel < lowerLevel)
            {
                objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_UPPERLEVEL_LOW"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                return false;
            }
            #endregion

            #region Validate for Range
            // The span times 5 must reach the larger magnitude of the two ends. For example, 0 to
            // 100 passes (500 ≥ 100), but 90 to 100 fails (50 < 100) and -100 to -90 fails the
            // same way on |lower|.
            if (Math.Abs(lowerRange) > Math.Abs(upperRange))
            {
                if ((Math.Abs(upperRange - lowerRange) * 5) < Math.Abs(lowerRange))
                {
                    blnInValid = true;
                }
            }
            else
            {
                if ((Math.Abs(upperRange - lowerRange) * 5) < Math.Abs(upperRange))
                { 
                    blnInValid = true;
                }
            }
            #endregion

            #region Validate Range w.r.t minspan
            // The span must also be at least the converted minimum span; with minSpan 20, a range
            // of 0 to 15 fails.
            if (Math.Abs(upperRange - lowerRange) < minSpan)
            {               
                blnInValid = true;
            }
            #endregion

            // Both span checks set one flag and show the same message, so the user cannot tell
            // which of the two limits was missed.
            if (blnInValid)
            {
                objDlg.DTGMessageBox(objAlwaysView.LoadResString("EASYSETUP_MSG_SPAN_LOW"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, (System.Windows.Forms.MessageBoxOptions)0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                return false;
            }
            return true;
        }
        #endregion

        #region InitilizeControls
        /// <summary>
        /// To Initilize the controls on view
        /// </summary>
        private void InitilizeControls()
        {
            // Overrides the designer width of 234 for the output indicator unit combo; Init runs
            // it on the UI thread.
            cboUnit.ComboWidth = 135;
        }
        #endregion

        #region RegisterSVDObjects
        /// <summary>
        /// Registers every item this page reads or writes by name, and stores in fields the ones it
        /// needs as objects. It returns false at the first item that cannot be registered and does
        /// not register the items after it.
        /// </summary>
        private bool RegisterSVDObjects()
        {
            DTGSVItem clsSV = null;

            //PVLinType 
            clsSV = svItems.Register(DataTypeId.Int, "ptrbLinType", false, DTGSVItemType.ApplItem);
            // ptrbLinType, LCDDisplayMode and LCDTransferFunction are given fixed defaults as soon
            // as they are registered; the enum values are written as doubles.
            if (clsSV == null)
                return false;
            else
                svItems.PutItemValue("ptrbLinType", (double)LinType.Unknown);

            // The range items are registered before the level and density items, because
            // UpdateValues writes to them once the change handlers are attached.
            LowerRangeItem = svItems.Register(DataTypeId.DataTypeFloat64, "LowerRangeTemp", false, DTGSVItemType.ApplItem);
            if (LowerRangeItem == null)
                return false;

            UpperRangeItem = svItems.Register(DataTypeId.DataTypeFloat64, "UpperRangeTemp", false, DTGSVItemType.ApplItem);
            if (UpperRangeItem == null)
                return false;

            // ptrbScaleInUnit is the pressure unit that UpdateValues converts its millibar results
            // into.
            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.Int, "ptrbScaleInUnit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.Int, "ptrbPrimaryValueUnit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DataTypeFloat64, "ptrbScaleIn0", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            //ptrbScaleIn100
            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DataTypeFloat64, "ptrbScaleIn100", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DataTypeFloat64, "ptrbLowerSensorLimit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DataTypeFloat64, "ptrbUpperSensorLimit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.Int, "ptrbSensorLimitUnit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            ptrbMinSpanItem = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.DataTypeFloat64, "ptrbMinSpan", false, DTGSVItemType.ApplItem);
            if (ptrbMinSpanItem == null)
                return false;


            clsSV = svItems.Register(DataTypeId.Int, "LCDDisplayMode", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;
            else
                svItems.PutItemValue("LCDDisplayMode", (double)LCDDisplayMode.CurrentAndPercentageYes);

            clsSV = svItems.Register(DataTypeId.Int, "LCDTransferFunction", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;
            else
                svItems.PutItemValue("LCDTransferFunction", (double)LCDTransferFunction.Linear);

            // The Qv and LCD items are registered only so that CommitValueInScaling and the output
            // indicator controls can reach them by name.
            clsSV = svItems.Register(DataTypeId.Int, "QvUnit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DataTypeId.DataTypeFloat64, "QvHighRange", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DataTypeId.DataTypeFloat64, "QvLowRange", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DataTypeId.Int, "LCDEngineeringUnit", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DataTypeId.DataTypeFloat64, "LCDHighRange", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            clsSV = svItems.Register(DataTypeId.DataTypeFloat64, "LCDLowRange", false, DTGSVItemType.ApplItem);
            if (clsSV == null)
                return false;

            DensityItem = svItems.Register(DataTypeId.DataTypeFloat64, "Density", false, DTGSVItemType.ApplItem);
            if (DensityItem == null)
                return false;
            // Changes to density, height and gas density go straight to the full recalculation.
            DensityItem.ValueChanged += UpdateValues;

            LowerLevelItem = svItems.Register(DataTypeId.DataTypeFloat64, "LowerLevel", false, DTGSVItemType.ApplItem);
            if (LowerLevelItem == null)
                return false;
            // Level changes go through UpdateValuesForLevel, which updates the measuring span
            // before recalculating.
            LowerLevelItem.ValueChanged += UpdateValuesForLevel;

            UpperLevelItem = svItems.Register(DataTypeId.DataTypeFloat64, "UpperLevel", false, DTGSVItemType.ApplItem);
            if (UpperLevelItem == null)
                return false;
            UpperLevelItem.ValueChanged += UpdateValuesForLevel;

            HeightItem = svItems.Register(DataTypeId.DataTypeFloat64, "Height", false, DTGSVItemType.ApplItem);
            if (HeightItem == null)
                return false;
            HeightItem.ValueChanged += UpdateValues;

            GasDensityItem = svItems.Register(DataTypeId.DataTypeFloat64, "GasDensity", false, DTGSVItemType.ApplItem);
            if (GasDensityItem == null)
                return false;
            GasDensityItem.ValueChanged += UpdateValues;

            // The unit items have no change handler, so changing a unit alone does not recompute
            // the values on this page.
            DensityUnitItem = svItems.Register(DataTypeId.Int, "DensityUnit", false, DTGSVItemType.ApplItem);
            if (DensityUnitItem == null)
                return false;

            HeightUnitItem = svItems.Register(DataTypeId.Int, "HightUnit", false, DTGSVItemType.ApplItem);
            if (HeightUnitItem == null)
                return false;

            // Registered last; its handler recomputes whenever another part of the program sets it
            // true.
            EasySetupCalculationUpdate = svItems.Register(DataTypeId.BOOLEAN, "EasySetupCalculationUpdate", false, DTGSVItemType.ApplItem);
            if (EasySetupCalculationUpdate == null)
                return false;
            EasySetupCalculationUpdate.ValueChanged += EasySetupCalculationUpdate_ValueChanged;

            return true;

        }
        #endregion

        #region DownloadToDevice
        /// <summary>
        /// To Download the Data to device as per the sequence
        /// </summary>
        private void DownloadToDevice(string sequence)
        {
            // Does nothing for a null or empty sequence name, or when the sequence manager cannot
            // register it.
            GeneralCodes ErrCode;

            if (!string.IsNullOrEmpty(sequence))
            {
                seqDownload = sequenceManager.RegisterSequence(sequence, 0);

                if (seqDownload == null)
                    return;

                // The state handler is attached before Force, so it sees every state change after
                // the start, including the idle state in which it unregisters the sequence.
                seqDownload.SequenceStateChanged += objDownload_SequenceStateChanged;
                ErrCode = seqDownload.Force();

                if (ErrCode != GeneralCodes.OK)
                {
                    // SequenceNotNeeded and SequenceRunning are shown as information; any other
                    // non-OK code is reported as critical. No code is sent back to the caller.
                    if (ErrCode == GeneralCodes.SequenceNotNeeded)
                    {
                        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "There is no change in the values, Sequence is no needed!");
                        return;
                    }
                    else if (ErrCode == GeneralCodes.SequenceRunning)
                    {
                        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Information, "Sequence is running in background, Please Wait!");
                        return;
                    }
                    else
                    {
                        objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, "Error in Starting Sequence");
                        return;
                    }
                }
            }
        }
        #endregion

        #region objDownload_SequenceStateChanged
        /// <summary>
        /// Tracks one download: RUNNING arms the flag, and the next SEQ_IDLE unregisters the
        /// sequence.
        /// </summary>
        private void objDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            if (e.SeqState == Sequence.RUNNING)
                blnWriteActive = true;
            else if (e.SeqState == Sequence.SEQ_IDLE)
            {
                if (blnWriteActive == true)
                {
                    // Cleared for the next download, whose own BUSY has to be seen again.
                    blnWriteActive = false;
                    // Unregistering by Identifier frees the name, so a later Next can register
                    // "DOWNLOAD_MEAS2" again.
                    sequenceManager.UnRegisterSequence(seqDownload.Identifier);
                }
            }
        }
        #endregion

        #region Dispose method
        /// <summary>
        /// To Cleanup/Dispose all variables
        /// </summary>
        private void Cleanup()
        {
            // Releases the view, in this order: control handler, view registration with the applet
            // manager, svItems, and then the culture subscription.
            try
            {
                if (blnDisposed)
                    return;
                if (dtgCtrlItemHandler1 != null)
                    dtgCtrlItemHandler1.UnRegister();

                if (svItems != null)
                {
                    // The view is unregistered before svItems is disposed, because the applet
                    // manager is reached through svItems.
                    svItems.AppletItemManager.fncUnRegisterView(this);
                    svItems.Dispose();
                    svItems = null;
                }
                objFDTManagerRef = null;
                // If objAlwaysView is already null this throws; the catch reports it and
                // blnDisposed stays false, so a later call tries again with svItems already
                // cleared.
                objAlwaysView.Culture -= ApplyResources;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
            }
            catch (NullReferenceException Exe)
            {
                // Cleanup can run after a failed Init in which objDlg was never set, so the shared
                // dialog is fetched here.
                if (objDlg == null)
                    objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(strComponentName, DRAVEVIO.DTM500.Library.SeverityLevel.Error, Exe.Message + Exe.StackTrace);
            }
        }
        #endregion

        #region onHelpRequested
        /// <summary>
        /// To Implement help
        /// </summary>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // svItems and objAlwaysView exist only between Init and Cleanup.
            if (svItems == null || objAlwaysView == null)
                return;
            // The help file name comes from the item layer and the language from the frame's
            // country code.
            string strFile = svItems.FetchHelpFileName();
            objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, strFile);
        }
        #endregion

        #region UpdateValues
        /// <summary>
        /// To update the values
        /// </summary>
        private void UpdateValues(object sender, ValueChangedEventArgs e)
        {
            // Runs only while the current level page is Measuring_OnlyLevel, so events from shared
            // items do nothing when this page is not the active one.
            if (Helper.EasySetupCurrentLevelGui != (short)EasySetupCurrentLevelGui.Measuring_OnlyLevel)
                return;

            // Every input item must be registered; until RegisterSVDObjects completes, the call is
            // a no-op.
            if (GasDensityItem == null || UpperLevelItem == null || LowerLevelItem == null || DensityItem == null || HeightItem == null || DensityUnitItem == null || HeightUnitItem == null)
                return;

            #region Variables
            double lowerLevel = Convert.ToDouble(svItems.GetItemCurrentValue(LowerLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double upperLevel = Convert.ToDouble(svItems.GetItemCurrentValue(UpperLevelItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double height = Convert.ToDouble(svItems.GetItemCurrentValue(HeightItem.ItemName), objAlwaysView.CurrentFrameCulture);//Height
            double density = Convert.ToDouble(svItems.GetItemCurrentValue(DensityItem.ItemName), objAlwaysView.CurrentFrameCulture);
            double gasDensity = Convert.ToDouble(svItems.GetItemCurrentValue(GasDensityItem.ItemName), objAlwaysView.CurrentFrameCulture);
            int densityUnit = Convert.ToInt32(svItems.GetItemCurrentValue(DensityUnitItem.ItemName), objAlwaysView.CurrentFrameCulture);
            int heightUnit = Convert.ToInt32(svItems.GetItemCurrentValue(HeightUnitItem.ItemName), objAlwaysView.CurrentFrameCulture);

            // Both densities are stored in the DensityUnit item's unit and are brought to kg/m³
            // for the formula.
            density = Helper.ChangeUnitValueHart(density, densityUnit, (int)PtrbDensityUnit.KilogramPerCubicMeter);
            gasDensity = Helper.ChangeUnitValueHart(gasDensity, densityUnit, (int)PtrbDensityUnit.KilogramPerCubicMeter);

            // Levels and height go to meters, so that density × height × gravity gives pascals,
            // and the division by 100 below gives millibar.
            lowerLevel = Helper.ChangeHeightUnitValue(lowerLevel, (PtrbHeightUnit)heightUnit, PtrbHeightUnit.Meter);
            upperLevel = Helper.ChangeHeightUnitValue(upperLevel, (PtrbHeightUnit)heightUnit, PtrbHeightUnit.Meter);
            height = Helper.ChangeHeightUnitValue(height, (PtrbHeightUnit)heightUnit, PtrbHeightUnit.Meter);

            int scaleInUnit = Convert.ToInt32(svItems.GetItemCurrentValue("ptrbScaleInUnit"), objAlwaysView.CurrentFrameCulture);

            #endregion

            #region Txt26LowerValue

            //Transmitter value at 0% 
            double lowerRangeValue = ((height + lowerLevel) * density - (height + lowerLevel) * gasDensity) * DTMConstants.ACCELERELATION_OF_GRAVITY / 100.0;

            // lower = (height + lowerLevel) × (density − gasDensity) × g / 100 in mbar, converted
            // to ptrbScaleInUnit. For height 0.5 m, lower level 1 m, 1000 and 1 kg/m³, this is 1.5
            // × 999 × g / 100 = 14.985 × g mbar.
            lowerRangeValue = Helper.ChangeUnitValueHart(lowerRangeValue, (int)PtrbPressureUnit.Millibar, scaleInUnit);
            string txt26LowerString = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", lowerRangeValue);
            // The icon marks whether the formatted result differs from what the box showed, so the
            // user can see which range end this recalculation changed.
            if (txt26LowerValue.CheckForModification(txt26LowerString))
                txt26LowerValue.SetIcon = ParameterIcon.Valid;
            else
                txt26LowerValue.SetIcon = ParameterIcon.Invalid;
            // Only the temporary item is written here; the device-side ptrbScaleIn0 is written
            // only when Next passes validation.
            svItems.PutItemValue("LowerRangeTemp", lowerRangeValue);
            #endregion

            #region txt26UpperValue

            //Transmitter at 100 %
            double upperRangeValue = ((height + upperLevel) * density - (height + upperLevel) * gasDensity) * DTMConstants.ACCELERELATION_OF_GRAVITY / 100.0;
            // Same formula with the upper level: with upper level 3 m in the example, (3.5 × 999 ×
            // g / 100) = 34.965 × g mbar, so the span shown below is 19.98 × g mbar.
            upperRangeValue = Helper.ChangeUnitValueHart(upperRangeValue, (int)PtrbPressureUnit.Millibar, scaleInUnit);
            string txt26UpperString = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", upperRangeValue);
            if (txt26UpperValue.CheckForModification(txt26UpperString))
                txt26UpperValue.SetIcon = ParameterIcon.Valid;
            else
                txt26UpperValue.SetIcon = ParameterIcon.Invalid;
            // The span is shown in the same pressure unit, taken from the two unrounded results.
            svItems.PutItemValue("UpperRangeTemp", upperRangeValue);
            #endregion
            //Span for transmitter
            txt26Span.Text = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", upperRangeValue - lowerRangeValue);

            //Measuring span
            double measuringSpan = upperLevel - lowerLevel;
            // The measuring span is converted back to the user's height unit: levels of 1 m and 3
            // m give 2.0000, or 200.0000 if that unit is centimeters.
            measuringSpan = Helper.ChangeHeightUnitValue(measuringSpan, PtrbHeightUnit.Meter, (PtrbHeightUnit)heightUnit);
            txt26MeasHeight.Text = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", measuringSpan);

        }
        #endregion

        #region CloseOnError
        private void CloseOnError(System.Exception ex)
        {
            // Init may fail before SetAppletItemManagRef set objDlg, so the shared dialog is
            // fetched then; before objAlwaysView is set only the log is written.
            if (objDlg == null)
                objDlg = Dlg.GetInstance;
            if (objAlwaysView != null)
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Critical, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            // The log is written even when no dialog could be shown.
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
        }
        #endregion

        #region CultureSet
        /// <summary>
        /// Queued by Init when it runs off the UI thread; it does the same subscription and control
        /// setup as Init's direct branch.
        /// </summary>
        private void CultureSet()
        {
            objAlwaysView.Culture += ApplyResources;
            InitilizeControls();
        }
        #endregion
        
        #region Implementation of IResource
        /// <summary>
        /// Returns null until Init has set objAlwaysView, and again after Cleanup; the same holds
        /// for the two getters below.
        /// </summary>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return null;

            return (System.Drawing.Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return null;

            return (System.Drawing.Image)objAlwaysView.LoadResImage(ResourceId);
        }
        string IResource.GetTextFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return null;

            return objAlwaysView.LoadResString(ResourceId);
        }
        /// <summary>
        /// Marks the page as hosted by the step flow, so PrepareToRelease will also close the
        /// ActiveX.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
            blnIsLaunchedfromEasySetup = true;
        }


        /// <summary>
        /// Setter is accepted and ignored.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }

        /// <summary>
        /// Alternates: a call that commits sets blnInNext, and the next call only clears it and
        /// returns without touching the ref parameters.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            if (blnInNext)
            {
                blnInNext = false;
                return;
            }
            // On a failed check the page names Measuring_LCDData_Step4 as the next control and
            // keeps the flow open; the latch stays clear, so the next call validates again.
            if (!ValidateValues())
            {
                NextControlIndex = (int)EasySetupControls.Measuring_LCDData_Step4;
                IsLastControl = false;
                return;
            }

            blnInNext = true;
            GeneralCodes ErrCode;

            //Send txt26Lower value as LowerRangeTemp to LowerRange
            ErrCode = svItems.PutItemValue("ptrbScaleIn0", svItems.GetItemCurrentValue(LowerRangeItem));
            //Send txt26Upper value as UpperRangeTemp to UpperRange
            ErrCode |= svItems.PutItemValue("ptrbScaleIn100", svItems.GetItemCurrentValue(UpperRangeItem));

            // Control edits are committed after the range values are written and before the LCD
            // values are copied into the Qv items.
            dtgCtrlItemHandler1.CommitDataChanges();

            CommitValueInScaling();

            // When the FDT lock status is set, the values are committed to the items but no
            // download is started.
            if (!objAlwaysView.GetFDTLockStatus)
            {
                DownloadToDevice("DOWNLOAD_MEAS2");
            }
            // Reports this page as the last one, whether or not a download was started or
            // succeeded.
            NextControlIndex = (int)EasySetupControls.Last;
            IsLastControl = true;
        }
        /// <summary>
        /// Throws if Init has not set objFDTManagerRef.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        
        }
        #endregion

        #region Implementation of IView
        /// <summary>
        /// Same release as PrepareToRelease, except the ActiveX is not closed.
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

        /// <summary>
        /// Entry point for item changes from the applet manager. State 0 and unknown handles are
        /// ignored, and a few names are handled directly before the rest are routed by item type.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (lStateInfo == 0)
                return ViewResult.OK;
            // After Cleanup, svItems is null and notifications are ignored.
            if (svItems == null)
                return ViewResult.OK;

            DTGSVItem Item;
            Item = svItems.GetItemByHandle(lAppletItemHandle);
            if (Item == null)
                return ViewResult.OK;

            object objValue = svItems.GetItemCurrentValue(Item);
            bool blnPrepareToRelease;

            try
            {
                switch (Item.ItemName)
                {
                    // Either release item closes the ActiveX when its value is true; a false value
                    // is ignored.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        blnPrepareToRelease = Convert.ToBoolean(objValue, objAlwaysView.CurrentFrameCulture);
                        if (blnPrepareToRelease)
                            svItems.CloseActivex(strInvokeID);
                        break;

                    // Changes to the device range values overwrite the temporary item first; the
                    // span shown is then recomputed from both temporary items.
                    case "ptrbScaleIn0":
                        svItems.PutItemValue("LowerRangeTemp", objValue);
                        txt26Span.Text = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", Convert.ToDouble(svItems.GetItemCurrentValue(UpperRangeItem), objAlwaysView.CurrentFrameCulture) - Convert.ToDouble(svItems.GetItemCurrentValue(LowerRangeItem), objAlwaysView.CurrentFrameCulture));
                        break;

                    case "ptrbScaleIn100":
                        svItems.PutItemValue("UpperRangeTemp", objValue);
                        txt26Span.Text = string.Format(objAlwaysView.CurrentFrameCulture, "{0:F4}", Convert.ToDouble(svItems.GetItemCurrentValue(UpperRangeItem), objAlwaysView.CurrentFrameCulture) - Convert.ToDouble(svItems.GetItemCurrentValue(LowerRangeItem), objAlwaysView.CurrentFrameCulture));
                        break;
                        
                    // Sequence items are passed on to their registered sequence, if there is one;
                    // application items raise their own event with the notified value and state.
                    default:
                        {
                            switch (Item.ItemType)
                            {
                                case DTGSVItemType.Sequence:
                                    DTGSequence Sequnence = sequenceManager.GetSequenceByIdentifier(Item.ItemName);
                                    if (Sequnence != null)
                                        Sequnence.RaiseEvent(Item.ItemName, objValue, lStateInfo, bShadowValue);
                                    break;

                                case DTGSVItemType.ApplItem:
                                    if (Item != null)
                                        Item.RaiseEvent(objValue, lStateInfo, bShadowValue);
                                    break;
                            }
                        }
                        break;
                }
                return ViewResult.OK;
            }
            catch (NullReferenceException nulle)
            {
                // The reporting path here does not depend on objAlwaysView, so it still works when
                // a notification arrives after Cleanup.
                if (objDlg == null)
                    objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, nulle.Message + nulle.StackTrace);
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// Builds the per-view state in this order: svItems, the sequence manager over it, the
        /// dialog, the FDT status items, the release item, and then this page's items.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                ViewResult vResult = ViewResult.Failed;
                // Each call replaces svItems and the sequence manager without disposing the
                // previous ones.
                svItems = new DTGSVItems((clsAppletItemManager), lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);
                objDlg = svItems.Dialog;

                //Activates events for Status and DDS Reset DDS Reset
                if (!svItems.RegisterFDTItems())
                    return vResult;

                //To Register PrepareToRelease item for held notification
                DTGSVItem Item = svItems.Register(DRAVEVIO.DTM500.Library.DataTypeId.BOOLEAN, "&&private&&PreparetoReleaseComm", false,  DTGSVItemType.ApplItem);
                if (Item == null)
                    return vResult;

                // Registration stops at the first item that fails, and the view reports Failed.
                // Items registered before that point stay registered.
                if (!RegisterSVDObjects())
                    return vResult;

                return ViewResult.OK;
            }
            catch (NullReferenceException nulle)
            {
                if (objDlg == null)
                    objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, nulle.Message + nulle.StackTrace);
                return ViewResult.Failed;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion

        #region Implementation of IDtmActiveXControl
        /// <summary>
        /// Connects to the host: gets the callbacks, registers this view, attaches the control
        /// handler, starts the form, sets up display texts and does the first calculation.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                // A dtm that does not implement IFDTManagerCallback leaves this null, and the next
                // line throws into the catch below.
                objFDTManagerRef = dtm as IFDTManagerCallback;
                
                bool blnRegister = false;

                IDTMStartAlwaysCallback objStartAlwaysView = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objStartAlwaysView;

                //Register and Start the provided view's function with this activeX control
                objIView = this;
                // A refused registration returns false before any controls or subscriptions are
                // set up.
                blnRegister = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (! blnRegister)
                {
                    DebugTrace.LogError(strComponentName, "Returning since not registered.");
                    return false;
                }

                objAppManager = objFDTManagerRef.FetchAppletItemmanager();
                // The control handler is registered before the form is started, so it already
                // holds the applet manager when values arrive.
                dtgCtrlItemHandler1.Register(objAppManager, this);

                 GeneralCodes ErrCodeApplet = GeneralCodes.OK;
                 ErrCodeApplet = objAppManager.fncStartFormbyRef(ref objIView, "HART264.MeasuringTask_Step3");
                
                // The display texts, the culture subscription and control setup run on the UI
                // thread. When called from another thread they are queued rather than run inline.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(UpdateDisplay));
                    BeginInvoke(new MethodInvoker(CultureSet));
                }
                else
                {
                    UpdateDisplay();
                    objAlwaysView.Culture += ApplyResources;
                    InitilizeControls();
                }

                // The display is set up before the start result is checked, so even a failed start
                // leaves the culture subscription in place.
                if (ErrCodeApplet != GeneralCodes.OK)
                    return false;

                // With the items registered this computes the initial range and span; otherwise
                // the null guards make it a no-op.
                UpdateValues(this, new ValueChangedEventArgs(0, 0, false));
                strInvokeID = invokeId;
                
                // Enlarges the control beyond the designer size of 746 × 444.
                this.Size = new System.Drawing.Size(758, 644);
                // Mono's font autoscaling grows the groups past that size; the page's panel scrolls to them.
                this.panel5.AutoScroll = true;

                return true;
            }
            catch (Exception e)
            {
                // After reporting, the inner exception is rethrown when there is one, so the host
                // sees the underlying cause; otherwise the original exception is rethrown.
                CloseOnError(e);
                if (e.InnerException != null)
                {
                    throw e.InnerException;
                }
                throw;
            }
        }

        /// <summary>
        /// Always returns true; the ActiveX is closed first only when the page was marked as
        /// launched from the step flow.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (blnIsLaunchedfromEasySetup)
            {
            svItems.CloseActivex(strInvokeID);
            }

            Cleanup();
            return true;
        }
        #endregion

        #region Implementation of IContextHelp
        /// <summary>
        /// Fixed context help ID, returned whatever the state of the view.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get { return 1069; }
        }
        #endregion
    }
}
