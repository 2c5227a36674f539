/*
 * Answers the Start Always callbacks for single data access, dataset verification and online
 * device status, using the shared item collection objSVItems. FetchDatasetforSingleDataAccess
 * picks the item list type and a read-only flag from the access direction, then builds a fixed
 * 53-entry dataset through FetchDatasetforDiagnosisComparison. VerifyDataset range-checks seven
 * values and registers any missing item only for the length of its read. GetOnlineDeviceStatus
 * waits for the connection, then checks the twenty diagnosis items that CheckForAlarm maintains.
 * The three data methods return true when objSVItems is null, and a caught exception is logged and
 * gives false; Initialize only stores the FDT manager callback.
 */
using System;

using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// Implements the main view for the Start Always Resource.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IDTMStartAlwaysCallback members

        /// <summary>
        /// Fetch and Validate Dataset for Single Data Access Service.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            // Only NullReferenceException and OverflowException are caught here. Each is logged
            // with its stack trace and the method returns false; any other exception reaches the
            // caller.
            try
            {
                // With no item collection the method reports true and leaves Dataset as the caller
                // passed it, without allocating an array.
                if (objSVItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess");
                    return true;
                }
                // ReadOnly stays false for any access type that is neither an export nor an
                // import. In that case enumType keeps whatever value an earlier call left.
                bool ReadOnly = false;

                #region Assigning enum type

                // Export uses the local item list and passes ReadOnly = true to every fetch call
                // below. Import uses the online list and passes false.
                if (Type == SingleDataAccessType.DATA_EXPORT_DTM || Type == SingleDataAccessType.DATA_EXPORT_DEVICE)
                {
                    this.enumType = ItemListtype.Local;
                    ReadOnly = true;
                    
                }
                else if (Type == SingleDataAccessType.DATA_IMPORT_DTM || Type == SingleDataAccessType.DATA_IMPORT_DEVICE)
                {
                    this.enumType = ItemListtype.Online;
                    ReadOnly = false;
                    
                }

                #endregion
                
                #region Fetching Dataset
                
                // This equals the number of FetchDatasetforDiagnosisComparison calls below (10 +
                // 10 + 6 + 7 + 13 + 7 = 53), and the array is allocated at exactly that size.
                // Adding or removing a call means changing this constant with it.
                const int TOTAL_TAGS = 53;
                Dataset = new DatasetItem[TOTAL_TAGS];
                // intIndex, Dataset and datasetWrite are passed by reference to every call, so
                // each call sees the position and result that the previous calls left.
                // datasetWrite starts at true.
                Int32 intIndex = 0;
                bool datasetWrite = true;
                // Every call uses the same single-data-access group constant; only the data type
                // and the item name change, and these types (Date, Sextet, Ascii, Enum, Float)
                // must match the items they name.
                FetchDatasetforDiagnosisComparison(DataTypeId.Date, "pbDeviceInstalDate", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Sextet, "tag", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Sextet, "pbDescriptor", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Sextet, "pbDeviceMessage", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Ascii, "pbLongTag", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "LCDDisplayMode", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "LCDTransferFunction", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "LCDEngineeringUnit", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "LCDHighRange", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "LCDLowRange", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                // Damping, primary value unit and range, the four mA limit items, linearisation
                // type and low flow cut-off.
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbDamping", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "QvUnit", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "QvLowRange", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "QvHighRange", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "CSLL_mA", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "CSHL_mA", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "CFLL_mA", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "CFHL_mA", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbLinType", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbLowFlowCutOff", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                // The six single-polynomial coefficient items A0 to A5, all Float.
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A0_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A1_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A2_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A3_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A4_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A5_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                // LIMIT_DOUBLE_POLY, followed by the B0..B2 and C0..C2 coefficient items;
                // VerifyDataset separately holds LIMIT_DOUBLE_POLY to the range 0..1.
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "LIMIT_DOUBLE_POLY", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B0_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B1_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B2_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C0_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C1_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C2_CommValue", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                // Bias, the two scale ends that VerifyDataset checks against the sensor limits,
                // the PV unit, and the process connection, O-ring and drain/vent material items
                // for both pressure sides.
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "PV_BIAS_VALUE", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbScaleIn100", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbScaleIn0", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbPrimaryValueUnit", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ponzaProcessConnectionMtl", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionTypeLowPressure", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionMaterialLowPressure", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionORingMaterialLowPressure", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbDrainVentPlugMaterialLowPressure", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionType", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionMaterial", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbProcessConnectionORingMaterial", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbDrainVentPlugMaterial", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                // The last seven entries fill the array up to index 52 when each call adds one
                // entry.
                FetchDatasetforDiagnosisComparison(DataTypeId.Float, "MAX_WP_VALUE", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "MAX_WP_UNIT", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbSensorTemperatureValueUnit", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "ptrbStaticPressureValueUnit", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "pbLocalOpEna", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "OutputFaultType", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);
                FetchDatasetforDiagnosisComparison(DataTypeId.Enum, "SoftWriteProt", ref datasetWrite, ref Dataset, ref intIndex, ReadOnly, Constants.SVDGROUP_SINGLEDATAACCESS);

                #endregion

                // Returns datasetWrite as the fetch calls left it; this method never changes it
                // after setting it to true.
                return datasetWrite;

            }
            catch (NullReferenceException Ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            }
            catch (OverflowException Ex)
            {
                // Handled the same way as the null-reference case, so the caller cannot tell the
                // two failures apart from the return value.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// function to verify datasets of Start Always View 
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            // Checks seven values in a fixed order, with inclusive bounds, and returns false at
            // the first value out of range, so later values are not read once one fails.
            try
            {
                // A missing item collection counts as verified and returns true.
                if (objSVItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
                    return true;
                }
                bool blnEnableWrite = true;
                double dblValue;
	            // blnRegistered records whether this method registered the item itself. Only such
	            // temporary registrations are removed after the read; items registered elsewhere
	            // stay registered.
	            bool blnRegistered = false;
	            DTGSVItem objSVItem = objSVItems.GetItemByName("ptrbDamping");
	            if (objSVItem == null)
	            {
		            // An item not yet known is registered as Float with DTGSVItemType.Both for
		            // this read. If Register returns null, the check is skipped and counts as
		            // passed.
		            objSVItem = objSVItems.Register(DataTypeId.Float, "ptrbDamping", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbDamping"), objCurrentFrameCulture);
		            // Example: a damping of 40 sets the result to false, and the early return
		            // below skips the other six checks.
		            if (dblValue < 0d || dblValue > 32d)
			            blnEnableWrite = false;
		            // The unregister runs before the early return, so a failing value still leaves
		            // no temporary registration behind.
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("ptrbDamping"));		
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;

	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("ptrbLowFlowCutOff");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "ptrbLowFlowCutOff", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbLowFlowCutOff"), objCurrentFrameCulture);
		            // Only 10 to 20 passes. A cut-off of 5 or 25 fails, and so does a null value,
		            // which converts to 0.
		            if (dblValue < 10d || dblValue > 20d)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("ptrbLowFlowCutOff"));
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;

	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("LIMIT_DOUBLE_POLY");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "LIMIT_DOUBLE_POLY", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("LIMIT_DOUBLE_POLY"), objCurrentFrameCulture);
		            // LIMIT_DOUBLE_POLY must lie between 0 and 1 inclusive.
		            if (dblValue < 0d || dblValue > 1d)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("LIMIT_DOUBLE_POLY"));
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;
	            // the sensor limits in the PV unit of the range (NotifyChanged converts them from kPa)
	            double dblLowerSensorLimit = Convert.ToDouble(objSVItems.GetItemCurrentValue("&&CurrentLimitMin&&ptrbScaleIn0"), objCurrentFrameCulture);
	            // Both sensor limits are read once, before either scale end is checked, and the
	            // same pair bounds ptrbScaleIn100 and ptrbScaleIn0. These two items are read
	            // directly and not registered here.
	            double dblUpperSensorLimit = Convert.ToDouble(objSVItems.GetItemCurrentValue("&&CurrentLimitMax&&ptrbScaleIn0"), objCurrentFrameCulture);
	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("ptrbScaleIn100");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "ptrbScaleIn100", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbScaleIn100"), objCurrentFrameCulture);
		            // Example: with limits -100 and 100, an upper range value of 150 returns false
		            // here, and ptrbScaleIn0 is never read.
		            if (dblValue < dblLowerSensorLimit || dblValue > dblUpperSensorLimit)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("ptrbScaleIn100"));
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;

	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("ptrbScaleIn0");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "ptrbScaleIn0", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbScaleIn0"), objCurrentFrameCulture);
		            if (dblValue < dblLowerSensorLimit || dblValue > dblUpperSensorLimit)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("ptrbScaleIn0"));
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;

	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("OUTPUT_PERCENT");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "OUTPUT_PERCENT", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("OUTPUT_PERCENT"), objCurrentFrameCulture);
		            // The output percentage must be within 0 to 100.
		            if (dblValue < 0d || dblValue > 100d)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("OUTPUT_PERCENT"));
	            }

	            if (!(blnEnableWrite)) return blnEnableWrite;

	            blnRegistered = false;
	            objSVItem = objSVItems.GetItemByName("levelCurr");
	            if (objSVItem == null)
	            {
		            objSVItem = objSVItems.Register(DataTypeId.Float, "levelCurr", false, DTGSVItemType.Both);
		            blnRegistered = true;
	            }

	            if (objSVItem != null)
	            {
		            dblValue = Convert.ToDouble(objSVItems.GetItemCurrentValue("levelCurr"), objCurrentFrameCulture);
		            // The current must be between 3.5 and 22.5 inclusive; a null value converts to
		            // 0 and fails.
		            if (dblValue < 3.5d || dblValue > 22.5d)
			            blnEnableWrite = false;
		            if (blnRegistered)
			            objSVItems.UnRegister(objSVItems.GetItemByName("levelCurr"));
	            }
	            
                // Reached only when each of the seven checks passed or was skipped because
                // Register returned null.
                return blnEnableWrite;
            }
            catch (NullReferenceException Ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDataset :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            }
            catch (OverflowException Ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDataset :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            }
            catch (System.InvalidCastException Ex)
            {
                // This catch turns a failed value conversion into false as well; only this method
                // of the three catches InvalidCastException.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.VerifyDataset :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Function to get online device status for Device Info Display functionality
        /// </summary>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            // With no item collection the method returns true and sets neither Status nor
            // StatusInfo.
            if (objSVItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            // blnStatus starts true and is passed by reference to every CheckOnlineDeviceStatus
            // call. Status ends as Success only if the flag is still true after all twenty calls.
            bool blnStatus = true;
            try
            {
                // Twenty slots, one for each diagnosis item checked below; the connection-error
                // path fills only slot 0.
                StatusInfo = new StatusInformation[20];
                Int32 iIndex = 0;
                ConnectState eConnectState;
                //Hard code read value of Device Connection from the reference resource.
                eConnectState = (ConnectState)Convert.ToInt16(objSVItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);
                // One retry only: if the device is not connected, the calling thread blocks for 10
                // 000 ms and then reads the state again.
                if (eConnectState != ConnectState.Connected)
                {
                    System.Threading.Thread.Sleep(10000);
                }
                eConnectState = (ConnectState)Convert.ToInt16(objSVItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);
                // If the device is still not connected, slot 0 describes the connection error and
                // Status becomes Failure. The method still returns true because the call itself
                // completed.
                if (eConnectState != ConnectState.Connected)
                {
                    StatusInfo[iIndex].description = "Error in Establishing Connection";
                    StatusInfo[iIndex].name = "Connection";
                    StatusInfo[iIndex].index = iIndex;
                    Status = DeviceStatusFlag.Failure;
                    return true;
                }              
                // These are the same twenty names that RegsiterSVDObjectsForDiagnosis registers as
                // Int items and CheckForAlarm sets to 0 or 1. They are checked from Config_1 down
                // to Electronics_1, with iIndex shared by reference across the calls.
                CheckOnlineDeviceStatus("Config_1", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_9", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_8", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_7", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_6", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_5", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_4", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_3", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_2", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Op_Cond_1", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Sens_act_5", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Sens_act_4", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Sens_act_3", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Sens_act_2", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Sens_act_1", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Electronics_5", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Electronics_4", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Electronics_3", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Electronics_2", ref blnStatus, ref StatusInfo, ref iIndex);
                CheckOnlineDeviceStatus("Electronics_1", ref blnStatus, ref StatusInfo, ref iIndex);              
                if (blnStatus)
                {
                    Status = DeviceStatusFlag.Success;
                }
                else
                {
                    Status = DeviceStatusFlag.Failure;
                }
                // True means the query completed; the device outcome is in Status and StatusInfo.
                return true;
            }
            catch (NullReferenceException Ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                // False is returned only from these two catch blocks.
                return false;
            }
            catch (OverflowException Ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + Ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
                return false;
            } 
        }


        /// <summary>
        /// Stores the callback as given, null included, and returns true in every case.
        /// </summary>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            objFDTManagerCallback = fDTManagerCallback;
            return true;
        }

        #endregion
    }
}
