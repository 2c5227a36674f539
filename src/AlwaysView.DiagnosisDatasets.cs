/*
 * Answers two start-up callbacks of the view by walking one fixed list of 53 named device items,
 * each paired with a data type id. CompareOnlineDiagnosisDataset hands each item to
 * GetOnlineDiagnosis, which fills a 53-slot StatusInformation array and can change a shared pass
 * flag. That flag is then turned into a Mismatch or NoMismatch status.
 * FetchDatasetforDiagnosisComparison hands the same items, in the same order, to
 * GetDatasetforDiagnosisComparison to fill a 53-slot DatasetItem array, and returns the flag
 * itself. Within these methods objSVItems is only checked for null before any fetch, and both
 * methods turn null-reference and overflow exceptions into a logged false.
 */
#region Namespace declaration
using System;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using DRAVEVIO.DTM500.Library;
using DTGMenuState;
using DTGDialog;
#endregion
namespace HART264
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IDTMStartAlwaysCallback Members ...
        /// <summary>
        /// Performs FETCH and COMPARE operation for all online and diagnosis items.
        /// Updates convent manager's datasets with online and diagnosis items.
        /// Retrieve datasets and datatype id from convent manager.
        /// Update comparison status for all live(online)and diagnosis(simulation) items.
        /// </summary>
        /// <param name="Status">Indicates if there is any mismatch between the comparison query and the
        /// target value.</param>
        /// <param name="StatusInfo">Server information of all online and diagnosis items.</param>
        /// <returns>True for a successfull operation else false</returns>
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status,
                                                    ref StatusInformation[] StatusInfo)
        {
            // flags that is to be updated depending on the comparison status of each and every member in the
            // online diagnosis dataset
            bool comparisonStatus = true;

            // Only NullReferenceException and OverflowException are caught below; any other
            // exception thrown by the fetch calls, such as an index error, leaves this method and
            // reaches the caller.
            try
            {
                #region Defining the size of StatusInfo array  ...
                /* here 53 indicated the total no of items to be retrieved from Online and Diagnosis used in public
                * domain.... Thus the StatusInfo array will have these many no of items ... */
                StatusInfo = new StatusInformation[53];
                // Running count passed by reference to every GetOnlineDiagnosis call, so each call
                // sees the value left by the one before it; it restarts at zero with a fresh array
                // on each invocation of the callback.
                int sizeSI = 0;
                #endregion Defining the size of StatusInfo array  ...

                // checking if the DtgSVItems object is valid  ...
                if (objSVItems == null)
                {
                    // Without the items object nothing is fetched and the dataset is reported as
                    // matching. StatusInfo has already been replaced with the new 53-slot array by
                    // this point, so the caller gets it back with no entry written by this method.
                    Status = DatasetComparisonStatusFlag.NoMismatch;
                    DebugTrace.LogError(COMPONENT_NAME, "objSVItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
                    // A missing objSVItems still counts as a successful call; the caller can only
                    // tell this case apart from a real all-match result through the logged error.
                    return true;
                }

                #region Fetching all online and diagnosis items  ...
                // The first five items (installation date, tag, descriptor, message and long tag)
                // pass true as the first flag, and every later item passes false. Each call
                // supplies only a data type id and an item name; GetOnlineDiagnosis decides how
                // the item affects comparisonStatus and what it writes into StatusInfo.
                this.GetOnlineDiagnosis(DataTypeId.Date, "pbDeviceInstalDate", ref comparisonStatus, ref StatusInfo, ref sizeSI, true, false);
                this.GetOnlineDiagnosis(DataTypeId.EnumStringVariableType, "tag", ref comparisonStatus, ref StatusInfo, ref sizeSI, true, false);
                this.GetOnlineDiagnosis(DataTypeId.EnumStringVariableType, "pbDescriptor", ref comparisonStatus, ref StatusInfo, ref sizeSI, true, false);
                this.GetOnlineDiagnosis(DataTypeId.EnumStringVariableType, "pbDeviceMessage", ref comparisonStatus, ref StatusInfo, ref sizeSI, true, false);
                this.GetOnlineDiagnosis(DataTypeId.Ascii, "pbLongTag", ref comparisonStatus, ref StatusInfo, ref sizeSI, true, false);
                // From here on the items are device settings read as bit enums or floats. The data
                // type id given with each name is the only type information the helper receives
                // for that item.
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "LCDDisplayMode", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "LCDTransferFunction", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "LCDEngineeringUnit", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                // LCDHighRange is fetched before LCDLowRange, while the Qv range below fetches low
                // before high; entries follow list position, not any pairing of related values.
                this.GetOnlineDiagnosis(DataTypeId.Float, "LCDHighRange", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "LCDLowRange", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "ptrbDamping", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "QvUnit", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "QvLowRange", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "QvHighRange", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "CSLL_mA", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "CSHL_mA", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "CFLL_mA", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "CFHL_mA", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbLinType", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "ptrbLowFlowCutOff", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A0_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A1_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A2_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A3_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A4_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "SING_POLCOEFF_A5_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "LIMIT_DOUBLE_POLY", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_B0_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_B1_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_B2_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_C0_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_C1_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "DOUBLE_POLCOEFF_C2_CommValue", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "PV_BIAS_VALUE", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                // These three scale and primary-unit items are the only ones that pass true as the
                // last flag. Keep that flag when moving or copying these lines, because it is the
                // only thing that sets them apart from their neighbours in this list.
                this.GetOnlineDiagnosis(DataTypeId.Float, "ptrbScaleIn100", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, true);
                this.GetOnlineDiagnosis(DataTypeId.Float, "ptrbScaleIn0", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, true);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbPrimaryValueUnit", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, true);
                // The process-connection block fetches the low-pressure-side items before the
                // matching items without that suffix, and the same order is repeated in the fetch
                // callback below.
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ponzaProcessConnectionMtl", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionTypeLowPressure", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionMaterialLowPressure", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionORingMaterialLowPressure", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbDrainVentPlugMaterialLowPressure", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionType", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionMaterial", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbProcessConnectionORingMaterial", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbDrainVentPlugMaterial", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.Float, "MAX_WP_VALUE", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "MAX_WP_UNIT", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbSensorTemperatureValueUnit", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "ptrbStaticPressureValueUnit", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "pbLocalOpEna", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "OutputFaultType", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                // The list ends with its 53rd call, matching the array size set above. Add or
                // remove an item only together with that size and with the matching call in
                // FetchDatasetforDiagnosisComparison, whose list names the same items in the same
                // order.
                this.GetOnlineDiagnosis(DataTypeId.BitEnumType, "SoftWriteProt", ref comparisonStatus, ref StatusInfo, ref sizeSI, false, false);
                #endregion Fetching all online and diagnosis items  ...

                // Updationg the comparison status flag depending on the "comparisonStatus" value
                if (comparisonStatus == true)
                {
                    // comparisonStatus is still true only if no GetOnlineDiagnosis call set it to
                    // false during the pass.
                    Status = DatasetComparisonStatusFlag.NoMismatch;
                }
                else
                {
                    // One item clearing the flag is enough to mark the whole dataset as
                    // mismatched; the status value itself does not say which item caused it.
                    Status = DatasetComparisonStatusFlag.Mismatch;
                }
                // The return value reports only that the pass ran without a caught exception; the
                // comparison result is delivered through Status. A mismatch therefore still
                // returns true.
                return true;
            }
            catch (System.NullReferenceException obNullRef)
            {
                // Status is not assigned on this path, so the caller keeps whatever value it
                // passed in. StatusInfo has already been replaced and may hold only the entries
                // written before the exception.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + obNullRef.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + obNullRef.StackTrace);
                // Returning false here marks a failed operation, which is different from a
                // mismatch.
                return false;
            }
            catch (System.OverflowException obOverFlow)
            {
                // Handled the same way as the null-reference case: the message and stack trace are
                // logged, Status is left untouched and false is returned.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + obOverFlow.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + obOverFlow.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Performs FETCH operation for all online and diagnosis items. 
        /// Updates convent manager's datasets with online and diagnosis items.
        /// Retrieve datasets and datatype id from convent manager.
        /// Update Dataset for comparison for all live(online) and diagnosis(simulation) items.
        /// </summary>
        /// <param name="Dataset">Dataset of all Live(online) and Diagnosis(simulation) items.</param>
        /// <returns>True for a successfull operation else false.</returns>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
            #region Local variables Declaration ...
            // Starts true and is passed by reference to every fetch call. Unlike in the compare
            // method, its final value becomes this method's return value.
            bool comparisonStatus = true;
            #endregion Local variables Declaration ...

            // As in the compare method, only null-reference and overflow exceptions are turned
            // into a false result; any other exception propagates to the caller.
            try
            {
                // checking if the DtgSVItems object is valid  ...
                if (objSVItems == null)
                {
                    // Unlike in the compare method, this check comes before Dataset is allocated,
                    // so on this path the caller's array is left exactly as it was passed in.
                    DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                    // A null items object still counts as success, and the caller receives no
                    // fetched dataset.
                    return true;
                }
                #region Defining the size of StatusInfo array  ...
                /* here 53 indicated the total no of items to be retrieved from Online and Diagnosis used in public
                    * domain.... Thus the StatusInfo array will have these many no of items ... */
                Dataset = new DatasetItem[53];
                // Running count passed by reference to every GetDatasetforDiagnosisComparison
                // call; it is reset to zero each time the callback runs.
                int sizeSI = 0;
                #endregion Defining the size of StatusInfo array  ...
                #region Fetching all online and diagnosis items  ...

                // Same 53 names and data type ids, in the same order, as the compare method's
                // list, so the two arrays line up slot for slot if the helpers fill them in call
                // order. Here the final flag is false for every item, including the five leading
                // items that pass true as the first flag to GetOnlineDiagnosis.
                GetDatasetforDiagnosisComparison(DataTypeId.Date, "pbDeviceInstalDate", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.EnumStringVariableType, "tag", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.EnumStringVariableType, "pbDescriptor", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.EnumStringVariableType, "pbDeviceMessage", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Ascii, "pbLongTag", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "LCDDisplayMode", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "LCDTransferFunction", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "LCDEngineeringUnit", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "LCDHighRange", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "LCDLowRange", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbDamping", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "QvUnit", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "QvLowRange", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "QvHighRange", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "CSLL_mA", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "CSHL_mA", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "CFLL_mA", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "CFHL_mA", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbLinType", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbLowFlowCutOff", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A0_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A1_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A2_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A3_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A4_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "SING_POLCOEFF_A5_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "LIMIT_DOUBLE_POLY", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B0_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B1_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_B2_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C0_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C1_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "DOUBLE_POLCOEFF_C2_CommValue", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "PV_BIAS_VALUE", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                // ptrbScaleIn100 comes before ptrbScaleIn0 here, just as in the compare list; keep
                // the order identical in both lists when editing either one.
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbScaleIn100", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "ptrbScaleIn0", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbPrimaryValueUnit", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ponzaProcessConnectionMtl", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionTypeLowPressure", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionMaterialLowPressure", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionORingMaterialLowPressure", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbDrainVentPlugMaterialLowPressure", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionType", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionMaterial", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbProcessConnectionORingMaterial", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbDrainVentPlugMaterial", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.Float, "MAX_WP_VALUE", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "MAX_WP_UNIT", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbSensorTemperatureValueUnit", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "ptrbStaticPressureValueUnit", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "pbLocalOpEna", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "OutputFaultType", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                // Last of the 53 calls; the number of calls must stay equal to the array size
                // allocated above.
                GetDatasetforDiagnosisComparison(DataTypeId.BitEnumType, "SoftWriteProt", ref comparisonStatus, ref Dataset, ref sizeSI, false);
                #endregion Fetching all online and diagnosis items  ...
                // Returns the comparison flag itself, so false can mean either that a helper
                // cleared it or, from the catch blocks, that an exception occurred. The return
                // value alone does not let the caller tell these cases apart.
                return comparisonStatus;
            }
            catch (System.NullReferenceException obNullRef)
            {
                // Dataset has already been replaced with the new array, so the caller gets it back
                // holding only the slots filled before the exception.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison :" + obNullRef.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + obNullRef.StackTrace);
                // Same false result as a cleared comparison flag, which only the logged error
                // distinguishes.
                return false;
            }
            catch (System.OverflowException obOverFlow)
            {
                // Overflow is handled like a null reference: message and stack trace are logged
                // and false is returned, with Dataset holding only the slots filled before the
                // failure.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison :" + obOverFlow.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + obOverFlow.StackTrace);
                return false;
            }
        }
        #endregion IDTMStartAlwaysCallback Members ...
    }
}
