/*
 * Implements, for the view class, the device connection check, resource lookups, the dataset check
 * run for single data access, event raising and disposal. The connection check reads the connect
 * menu state from objSVItems and tests its IsActive bit from MenuStatusMasks. The dataset check
 * walks the incoming items, sends each recognised parameter name to SingleDataAccessCheckValidity
 * with a running failure count, replaces the caller's status array, and stores in enumType whether
 * a project list or an item list is affected. CallFDTItemListChanged later passes that stored
 * enumType to the manager callback. Dispose releases objSVItems, unregisters from the item manager
 * and callback, and clears references, guarded by blnIsDisposed so its cleanup runs once.
 */
namespace HART264
{
    using DRAVEVIO.DTM500.Library;
    using System;
    using System.Resources;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This class provides events and methods to support device specific commands execution.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IAlwaysView Interface

        /// <summary>
        /// Reports true only when objSVItems exists and the connect menu state has the IsActive bit
        /// set; a missing item source, a cleared bit or an InvalidCastException from the conversion
        /// all give false.
        /// </summary>
        bool IAlwaysView.IsCommunicationSet()
        {
            // The state value is converted with objCurrentFrameCulture, so a string value is
            // parsed with that culture's number format. The mask test then truncates it to int:
            // 3.0 becomes 3, and 3 & 2 = 2 means active, while 1 & 2 = 0 means inactive.
            try
            {
                // Without the item source there is no menu state to read, so the check falls
                // through to false instead of throwing.
                if (objSVItems != null)
                {
                    // get the communication status.
                    double dblMenuStatus = Convert.ToDouble(objSVItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentFrameCulture);

                    // if menu status is active 
                    if (((int)dblMenuStatus & (int)MenuStatusMasks.IsActive) != 0)
                    {
                        // comm established , so return true
                        return true;
                    }

                    // comm not established so return false
                    return false;
                }

                // Reached only when objSVItems is null.
                return false;
            }

            catch (InvalidCastException castEx)
            {
                // Only InvalidCastException is caught here; it is logged with its message and
                // stack trace and treated as not connected.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IAlwaysView.IsCommunicationSet :" + castEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + castEx.StackTrace);

                // error occured so return false;
                return false;
            }
        }

        /// <summary>
        /// Load a resource icon specified by ID from the DTM resource files.
        /// </summary>
        /// <param name="resourceId">The ID (= name) of an icon.</param>
        /// <returns>The requested icon.</returns>
        object IAlwaysView.LoadResIcon(string resourceId)
        {
            // Use of LoadResIcon function..
            return LoadResIcon(resourceId);
        }

        /// <summary>
        /// Load a resource image specified by ID from the DTM resource files.
        /// </summary>
        /// <param name="resourceId">The ID (= name) of an image.</param>
        /// <returns>The requested image.</returns>
        object IAlwaysView.LoadResImage(string resourceId)
        {
            // Use of LoadResImage function..
            return LoadResImage(resourceId);
        }

        /// <summary>
        /// Load a resource text specified by ID from the DTM resource files.
        /// </summary>
        /// <param name="resourceName">The ID (= name) of a text.</param>
        /// <returns>The requested text.</returns>
        string IAlwaysView.LoadResString(string resourceName)
        {
            // Use of LoadResString function..
            return LoadResString(resourceName);
        }

        /// <summary>
        /// Gets device's country code.
        /// </summary>
        int IAlwaysView.GetCountryCode
        {
            // Returns the stored intCountrycode field as is; nothing is looked up or converted on
            // read.
            get { return intCountrycode; }
        }

        #endregion

        #region IResource Interface

        /// <summary>
        /// Gets a resource icon specified by ID.
        /// </summary>
        /// <param name="ResourceId">The ID (= name) of an icon.</param>
        /// <returns>The requested icon.</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // LoadResIcon returns object, so the explicit cast to Icon throws InvalidCastException
            // if the resource is of another type; a null result passes through the cast as null.
            return (Icon)LoadResIcon(ResourceId);
        }

        /// <summary>
        /// Gets a resource image specified by ID.
        /// </summary>
        /// <param name="ResourceId">The ID (= name) of an image.</param>
        /// <returns>The requested image.</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Image is the base class of Bitmap and Metafile, so either kind of resource satisfies
            // this cast; anything else throws InvalidCastException.
            return (Image)LoadResImage(ResourceId);
        }

        /// <summary>
        /// Gets a resource text specified by ID.
        /// </summary>
        /// <param name="ResourceId">The ID (= name) of a text.</param>
        /// <returns>The requested text.</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // No cast is needed because LoadResString already returns a string.
            return LoadResString(ResourceId);
        }

        /// <summary>
        /// Not required for this view.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            // The assigned value is discarded; like the empty IResource methods below, this member
            // has no effect, and NextClickedinEasySetup hands its ref arguments back exactly as
            // the caller passed them.
            set
            {
            }
        }

        /// <summary>
        /// Not required for this view.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        /// <summary>
        /// Not required for this view.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// Not required for this view.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// Not required for this view.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion

        #region IDTMStartAlwaysCallback INTERFACE

        /// <summary>
        /// Checks whether the single data accessed parameters are valid.
        /// <paramref name="Dataset">The dataset that needs to be checked</paramref>
        /// <paramref name="StatusInfo">The status information</paramref>
        /// <paramref name="Type">The type of single data access based on that item List or  Project list will be updated.</paramref>
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            // With no item source the check is skipped and true is returned; on this path
            // StatusInfo keeps the caller's array and enumType is not updated, so a later
            // CallFDTItemListChanged uses whatever list type was stored before.
            if (objSVItems == null)
            {
                //Currently DTGSVItems is not created 
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");

                //nothing to check --> return true
                return true;
            }

            // Starts true and only ever moves to false, so the method reports true exactly when no
            // recognised item failed its check.
            bool retValue;

            // A NullReferenceException, OverflowException or InvalidCastException thrown inside,
            // for example from a null Dataset reaching the foreach, ends the check with false
            // after logging; by then StatusInfo may already have been replaced with the new array.
            try
            {
                //set The retValue to true at the start of Validating ,this will set to false if any of invalid is found
                retValue = true;

                //A dataset index value
                int intIndex = 0;

                //Reset size -applicable to all dtm
                StatusInfo = new StatusInformation[53];

                //start cross checking dataset parameters
                foreach (DatasetItem objDatasetItem in Dataset)
                {
                    // StatusInfo was replaced with a new 53-element array before the loop, so
                    // entries from the caller's array are not kept. Only parameter names listed as
                    // cases are checked; any other name falls out of the switch untouched, neither
                    // failing the result nor moving intIndex. A name that appears twice in Dataset
                    // is checked twice.
                    switch (objDatasetItem.Parameter)
                    {
                        //***************************************************************************
                        #region Config_0 View Items

                        //Invalid Item Entered:kdtxb010
                        case Constants.SVD_TAG:
                            {
                                // Each case calls SingleDataAccessCheckValidity with the parameter
                                // name, the running intIndex and the status array by reference, so
                                // the helper can fill or even replace the array that the caller
                                // gets back.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                // Items that pass leave both retValue and intIndex unchanged; only
                                // a failure reaches this block.
                                if (Isvalid == false)
                                {
                                    // ANDing with false always yields false, so this amounts to
                                    // setting retValue to false; once false it stays false for the
                                    // rest of the loop, and later valid items cannot restore it.
                                    retValue = retValue & Isvalid;
                                    // intIndex counts failures so far: with three items where the
                                    // first and third fail, the calls receive 0, 1 and 1, and
                                    // intIndex ends at 2. Each failing item is thus handed the
                                    // number of earlier failures as its index.
                                    intIndex = intIndex + 1;
                                }
                            }
                            // C# forbids falling through into the next non-empty case, so every
                            // case ends with break and repeats the same call-and-count block.
                            break;
                        //Invalid Item Entered:ktaf065
                        case Constants.SVD_PBDESCRIPTOR:
                            {
                                // SVD_PBDESCRIPTOR, like SVD_TAG, must be a compile-time constant
                                // string to serve as a case label; two labels with the same value
                                // would not compile, so a new case must use a name not already
                                // listed here.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            // Only SVD_TAG and SVD_PBDESCRIPTOR in this region use Constants
                            // labels; the #region markers group the cases for reading and have no
                            // effect on matching.
                            break;						

                        #endregion

                        //***************************************************************************
                        #region Config_1 View

                        case "pbDeviceInstalDate":
                            {
                                // String case labels are compared exactly and case-sensitively, so
                                // a dataset item spelled with different casing matches no case and
                                // is not checked.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //pbDeviceInstalDate = Installation Date
                        //pbDescriptor = Transmitter Descriptor
                        //pbDeviceMessage = Transmitter Message

                        //Invalid Item Entered:kchf022
                        case "pbDeviceMessage":
                            {
                                // pbDeviceMessage is a separate case from SVD_PBDESCRIPTOR; a
                                // failure in one does not trigger a check of the other.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:kdtxb010
                        case "pbLongTag":
                            {
                                // pbLongTag and SVD_TAG are checked independently; nothing here
                                // compares one value with the other.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl005
                        case "LCDTransferFunction":
                            {
                                // The LCD items below each get their own validity call; their
                                // order in Dataset, not the order of these cases, decides which
                                // intIndex each failure receives.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:ktbl006
                        case "LCDDisplayMode":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:ktbl00
                        case "LCDEngineeringUnit":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:kaaf002
                        case "LCDHighRange":
                            {
                                // LCDHighRange and LCDLowRange are validated one at a time; this
                                // method does not compare the high value with the low one, so no
                                // ordering between them is enforced here.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:kaaf001
                        case "LCDLowRange":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:kbtb009
                        case "ptrbDamping":
                            {
                                // ptrbDamping is handled exactly like the display items around it.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:kaae004
                        case "QvUnit":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:kaae007
                        case "QvLowRange":
                            {
                                // QvLowRange and QvHighRange, like the LCD ranges, are passed to
                                // the helper separately with no comparison between them in this
                                // method.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:kaaf003
                        case "QvHighRange":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl015
                        case "CSLL_mA":
                            {
                                // CSLL_mA, CSHL_mA, CFLL_mA and CFHL_mA share the same handling; a
                                // failure in any one of them alone makes the whole check return
                                // false.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl015
                        case "CSHL_mA":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl015
                        case "CFLL_mA":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl015
                        case "CFHL_mA":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:ktbl016
                        case "ptrbLinType":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                        //Invalid Item Entered:ktbl016
                        case "ptrbLowFlowCutOff":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // The six SING_POLCOEFF entries A0 to A5 each make one helper call; if all
                        // six are in Dataset and all fail, they take six consecutive index values
                        // and raise intIndex by six.
                        case "SING_POLCOEFF_A0_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "SING_POLCOEFF_A1_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "SING_POLCOEFF_A2_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "SING_POLCOEFF_A3_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "SING_POLCOEFF_A4_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "SING_POLCOEFF_A5_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // LIMIT_DOUBLE_POLY is handled exactly like the coefficient entries around
                        // it, with no special treatment in this switch.
                        case "LIMIT_DOUBLE_POLY":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;
                       
                        // DOUBLE_POLCOEFF B0 to B2 and C0 to C2 follow; as with the single set,
                        // each name is its own case, and a name absent from Dataset is simply not
                        // checked.
                        case "DOUBLE_POLCOEFF_B0_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "DOUBLE_POLCOEFF_B1_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "DOUBLE_POLCOEFF_B2_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "DOUBLE_POLCOEFF_C0_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "DOUBLE_POLCOEFF_C1_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "DOUBLE_POLCOEFF_C2_CommValue":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // Only objDatasetItem.Parameter is passed on; no other field of the
                        // dataset item is read anywhere in this loop.
                        case "PV_BIAS_VALUE":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //Invalid Item Entered:kaaf005
                        case "ptrbScaleIn100":
                            {
                                // ptrbScaleIn100 and ptrbScaleIn0 are checked on their own, with
                                // no comparison of one scale end against the other in this method.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbScaleIn0":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // A unit item that fails makes the whole result false just as a numeric
                        // item does; the switch draws no distinction between kinds of parameter.
                        case "ptrbPrimaryValueUnit":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // The process connection items for the main side and the LowPressure side
                        // are distinct strings, each with its own case, so matching one never
                        // triggers the check for the other.
                        case "ponzaProcessConnectionMtl":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionTypeLowPressure":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionMaterialLowPressure":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionORingMaterialLowPressure":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbDrainVentPlugMaterialLowPressure":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionType":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionMaterial":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbProcessConnectionORingMaterial":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbDrainVentPlugMaterial":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // MAX_WP_VALUE and MAX_WP_UNIT are validated separately, so a failing
                        // value and a failing unit count as two failures and advance intIndex by
                        // two.
                        case "MAX_WP_VALUE":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "MAX_WP_UNIT":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //ptrbSensorTemperatureValueUnit = Sensor Temperature 
                        //ptrbStaticPressureValueUnit = Static Pressure
                        case "ptrbSensorTemperatureValueUnit":
                            {
                                // The temperature and static pressure unit items are checked by
                                // name alone, like every other case.
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        case "ptrbStaticPressureValueUnit":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        //pbLocalOpEna = Local Operator Panel
                        //SoftWriteProt = Write Protection

                        case "pbLocalOpEna":
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        // SVD_SOFTWRITEPROT is a named constant while its neighbour pbLocalOpEna
                        // is a literal; both kinds of label behave the same in the switch.
                        case Constants.SVD_SOFTWRITEPROT:
                            {
                                bool Isvalid = SingleDataAccessCheckValidity(objDatasetItem.Parameter, intIndex, ref StatusInfo);

                                if (Isvalid == false)
                                {
                                    retValue = retValue & Isvalid;
                                    intIndex = intIndex + 1;
                                }
                            }
                            break;

                        #endregion
                        //***************************************************************************
                    }
                }

                //check the type of single data access
                if ((Type == SingleDataAccessType.OnConnectionProject) || (Type == SingleDataAccessType.OnDisconnectionProject))
                {
                    //project list type
                    enumType = ItemListtype.ProjectitemListType;
                }
                else if ((Type == SingleDataAccessType.OnConnectionItem) || (Type == SingleDataAccessType.OnDisconnectionItem))
                {
                    //oterwise item list type
                    enumType = ItemListtype.ItemlistType;
                }

                // The list type was set just above: OnConnectionProject or OnDisconnectionProject
                // give ProjectitemListType, OnConnectionItem or OnDisconnectionItem give
                // ItemlistType, and any other value leaves enumType as it was. The list type is
                // stored whether retValue is true or false.
                return retValue;
            }

            catch (NullReferenceException nullEx)
            {
                // The exception is logged with its stack trace and reported as a failed check;
                // because it skips the list-type step, enumType keeps its earlier value on this
                // path.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess :" + nullEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + nullEx.StackTrace);

                return false;
            }
            catch (OverflowException overFlowEx)
            {
                // OverflowException gets the same handling: message and trace are logged and false
                // is returned.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess :" + overFlowEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + overFlowEx.StackTrace);

                return false;
            }
            catch (InvalidCastException castEx)
            {
                // InvalidCastException is handled the same way; exception types other than these
                // three are not caught here and reach the caller.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess :" + castEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + castEx.StackTrace);

                return false;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// This routine helps the FDT_Manager raise ItemListChanged events at the proper calling sequence.
        /// </summary>
        public void CallFDTItemListChanged()
        {
            // The manager is notified only when a callback is registered and blnFDTItemListCall is
            // true, and it receives the current enumType set by the dataset check. Clearing the
            // flag after the call means a second call raises nothing until the flag becomes true
            // again.
            if (objFDTManagerCallback != null && blnFDTItemListCall)
            {
                // raise ItemList changed event on TopLevel Manager
                objFDTManagerCallback.OnItemListChanged(enumType);
                // reset flag value
                blnFDTItemListCall = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Helper function that throws the UserLevelChanged event.
        /// </summary>
        /// <param name="userLevel">New User Level.</param>
        private void OnUserLevelChanged(int userLevel)
        {
            // The delegate is copied to a local before the null test so that a subscriber removing
            // itself between the test and the call cannot leave a null delegate to invoke.
            EventHandler<CustomEventArgs> handler = UserLevelUpdate;
            if (handler != null)
            {
                // Subscribers run synchronously on the calling thread before this method returns.
                handler(this, new CustomEventArgs(userLevel));
            }
        }
      
        /// <summary>
        /// Helper function that throws the SeqAborted event.
        /// </summary>
        /// <param name="seqName">Aborted sequence name.</param>
        private void OnSeqAborted(string seqName)
        {
            // Fix for TR10167607.
            if ((intDevinCal > 1 && enmSimCalibNone == GUI.Calibration) || (intDevinSim > 1 && enmSimCalibNone == GUI.Simulation))
            {
                // The warning needs both this test and the outer one: the outer test pairs
                // intDevinCal above 1 with enmSimCalibNone equal to GUI.Calibration, or
                // intDevinSim above 1 with GUI.Simulation. Here the current sequence must be
                // SEQ_LEVELCURR and the SVD_DGN_CONFIG_1 value must not be 0. For example,
                // intDevinCal of 2 with Calibration passes the outer test, but nothing is shown if
                // the value reads 0. The (double) cast unboxes, so the stored value must be a
                // boxed double.
                if (Helper.CurrentSequenceName.Equals(Constants.SEQ_LEVELCURR) && ((double)objSVItems.GetItemCurrentValue(Constants.SVD_DGN_CONFIG_1, false) != 0))
                {
                    // The warning is issued before the SeqAbort event below is raised.
                    objDlg.DTGMessageBox(LoadResString("DTM_SIMCAL_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, default(MessageBoxOptions), "DTM-500 264HART", "", Convert.ToInt64(0));                    
                }
            }
           
            // Raised on every abort, whether or not the warning appeared; the args carry the
            // sequence name and the text form of enmSimCalibNone.
            EventHandler<CustomEventArgs> handler = SeqAbort;
            if (handler != null)
            {
                handler(this, new CustomEventArgs(seqName, enmSimCalibNone.ToString()));
            }
        }

        /// <summary>
        /// Helper function that throws the SeqComplete event.
        /// </summary>
        /// <param name="seqName">SeqName Complete.</param>
        private void OnSeqComplete(string seqName)
        {
            // Same local-copy pattern as OnUserLevelChanged; here the args carry only the sequence
            // name.
            EventHandler<CustomEventArgs> handler = SeqComplete;
            if (handler != null)
            {
                handler(this, new CustomEventArgs(seqName));
            }
        }

        /// <summary>
        /// Helper function that throws the SoftwareVersionChanged event.
        /// </summary>
        /// <param name="softVersion">New Software Version.</param>
        private void OnSoftwareVersionChanged(int softVersion)
        {
            // The new software version travels as an int inside CustomEventArgs.
            EventHandler<CustomEventArgs> handler = SoftVersion;
            if (handler != null)
            {
                handler(this, new CustomEventArgs(softVersion));
            }
        }

        /// <summary>
        /// Helper function that throws the ModuleInfo Changed event.
        /// </summary>
        /// <param name="moduleInfo">New Module Info.</param>
        private void OnModuleInfoChanged(int moduleInfo)
        {
            // Module info is passed in the same way as an int.
            EventHandler<CustomEventArgs> handler = ModuleInfo;
            if (handler != null)
            {
                handler(this, new CustomEventArgs(moduleInfo));
            }
        }
       

        // The bit masks for connect menu status
        internal enum MenuStatusMasks
        {
            /// <summary>
            /// The masks are distinct bits (1, 2, 4), so one state value can hold several flags; 6
            /// means IsActive and IsChecked are set but IsVisible is not.
            /// </summary>
            IsVisible = 1,
            /// <summary>
            /// IsActive is the mask that IsCommunicationSet tests.
            /// </summary>
            IsActive = 2,
            IsChecked = 4,
        }

        #region IDisposable Support

        /// <summary>
        /// Dispose routine that releases and sets object members to Nothing in order to release resources accordingly.
        /// </summary>
        /// <param name="disposing">Dispose or not, that is the question.</param>
        private void Dispose(bool disposing)
        {
            // blnIsDisposed makes the cleanup run once: the first call sets it after the release
            // steps, and any later call skips them.
            if (!blnIsDisposed)
            {
                // References are released only when disposing is true, which public Dispose
                // passes.
                if (disposing)
                {
                    // release the dtgItems
                    if (this.objSVItems != null)
                        this.objSVItems.Dispose();

                    // Unregistering must come before the reference is cleared; after the null
                    // assignment the manager could no longer be reached to remove this view.
                    if (objAppletItemManager != null)
                        // Unregister From a view notification.
                        objAppletItemManager.fncUnRegisterView(this);

                    // and clear the refernece
                    this.objAppletItemManager = null;


                    // The callback is told to drop its reference to this view before this view
                    // drops its own reference to the callback.
                    if (objFDTManagerCallback != null)
                        objFDTManagerCallback.ReleaseStartAlwaysViewRef();

                    // and clear the reference
                    this.objFDTManagerCallback = null;

                    // and clear the reference
                    this.recMgr = null;

                    // release the objResourceServer
                    this.objResourceServer = null;

                    // release the objMenuManager
                    this.objMenuManager = null;

                    // and clear the reference
                    this.objSequenceManager = null;
                    // objDlg is cleaned up last, after the other references are cleared, and
                    // unlike them it is not set to null.
                    objDlg.CleanUp();
                }
            }
            // Set outside the if, so it also becomes true when disposing is false.
            this.blnIsDisposed = true;
        }

        /// <summary>
        /// Dispose and nulls AlwaysView COM objects.
        /// </summary>
        public void Dispose()
        {
            // Runs the full release with disposing true.
            Dispose(true);
            // Tells the runtime not to finalize this object, since its resources were already
            // released here.
            GC.SuppressFinalize(this);
        }

        #endregion        

        #endregion
   }
}
