/*
 * Helper members of the device view: menu setup and connection-state handling, unit conversion of
 * density values, comparisons used by online diagnosis, and resource lookup. Device parameters are
 * read and written by name through objSVItems, and objAppletItemManager works on numeric item
 * handles. The diagnosis helpers share a caller-owned StatusInformation or DatasetItem array and a
 * ref counter. Each helper writes at index intCount and then advances the counter, except
 * SingleDataAccessCheckValidity, which leaves it unchanged. The caller must size the array for
 * every entry that could be added.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        /// <summary>
        /// Menu-state item names registered for this view in RegisterMenus. Each one that registers
        /// with OK is set to 2.
        /// </summary>
        private static readonly string[] EasySetUpMenuStateItems = new string[]
        {
            "&&Menu_State&&EasySetUpBasicData",
            "&&Menu_State&&EasySetUpDiffPressureMeasurement",
            "&&Menu_State&&EasySetUpFlowMeasurement",
            "&&Menu_State&&EasySetUpMeasuringTask",
            "&&Menu_State&&EasySetUpMeasuringTask_Step2",
            "&&Menu_State&&EasySetUpMeasuringTask_Step3",
            "&&Menu_State&&EasySetUpMeasuringTask_Step4",
            "&&Menu_State&&EasySetUpMeasuringTask_Step5",
            "&&Menu_State&&EasySetUpMeasuringTask_Step6",
            "&&Menu_State&&EasySetUpMountingPosition",
            "&&Menu_State&&EasySetUpParallelShift"
        };

        /// <summary>
        /// Rescales the four density parameters from the previous unit (oldDensityUnit) to the
        /// newly selected one and writes them back. For example, with oldDensityUnit 1 and newUnit
        /// 2, each value passes through Helper.ChangeUnitValueHart(value, 1, 2).
        /// </summary>
        private void densityUnitItem_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            try
            {
                // If any of the five items is missing, nothing is converted and oldDensityUnit is
                // left unchanged. A later change then converts from that older unit.
                if (densityUnitItem != null && densityItem != null && steamDensity != null && condensateDensity != null && GasDensityItem != null)
                {
                    int newUnit = Convert.ToInt32(objSVItems.GetItemCurrentValue(densityUnitItem.ItemName), objCurrentFrameCulture);
                    double density = Convert.ToDouble(objSVItems.GetItemCurrentValue(densityItem.ItemName), objCurrentFrameCulture);
                    double gasDensity = Convert.ToDouble(objSVItems.GetItemCurrentValue(GasDensityItem.ItemName), objCurrentFrameCulture);
                    double steam = Convert.ToDouble(objSVItems.GetItemCurrentValue(steamDensity.ItemName), objCurrentFrameCulture);
                    double condensate = Convert.ToDouble(objSVItems.GetItemCurrentValue(condensateDensity.ItemName), objCurrentFrameCulture);

                    // All four values are converted from the same oldDensityUnit, so every
                    // conversion must run before that field is updated below.
                    double newDensity = Helper.ChangeUnitValueHart(density, oldDensityUnit, newUnit);
                    double newGasDensity = Helper.ChangeUnitValueHart(gasDensity, oldDensityUnit, newUnit);
                    double newSteam = Helper.ChangeUnitValueHart(steam, oldDensityUnit, newUnit);
                    double newCondensate = Helper.ChangeUnitValueHart(condensate, oldDensityUnit, newUnit);

                    objSVItems.PutItemValue(densityItem.ItemName, newDensity);
                    objSVItems.PutItemValue(GasDensityItem.ItemName, newGasDensity);
                    objSVItems.PutItemValue(steamDensity.ItemName, newSteam);
                    objSVItems.PutItemValue(condensateDensity.ItemName, newCondensate);

                    // Stored only after the writes, so the next unit change converts from the unit
                    // the values now hold.
                    oldDensityUnit = newUnit;
                }
            }
            catch (FormatException ex)
            {
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Registers every menu with its visibility class (Offline, Online or Always), then binds
        /// this view to each EasySetUp menu-state item.
        /// </summary>
        private void RegisterMenus()
        {
            try
            {
                objMenuManager.AddMenu("Connect", MenuType.Offline);
                objMenuManager.AddMenu("Disconnect", MenuType.Online);
                objMenuManager.AddMenu("Identification", MenuType.Always);
                objMenuManager.AddMenu("MainOperation", MenuType.Always);
                objMenuManager.AddMenu("About", MenuType.Always);
                objMenuManager.AddMenu("LoadFromDataBase", MenuType.Always);
                objMenuManager.AddMenu("SaveToDataBase", MenuType.Always);
                objMenuManager.AddMenu("Print", MenuType.Always);
                objMenuManager.AddMenu("Parameterize", MenuType.Always);
                objMenuManager.AddMenu("MenuSetSlaveAddr", MenuType.Online);
                objMenuManager.AddMenu("LoadFromDevice", MenuType.Online);
                objMenuManager.AddMenu("SaveToDevice", MenuType.Online);
                objMenuManager.AddMenu("Diagnosis", MenuType.Online);
                objMenuManager.AddMenu("Simulation", MenuType.Online);
                objMenuManager.AddMenu("Operate", MenuType.Online);
                objMenuManager.AddMenu("Resets", MenuType.Online);
                objMenuManager.AddMenu("Calibration", MenuType.Online);
                objMenuManager.AddMenu("EasySetUp", MenuType.Online);

                // Reused for every item. The ref argument receives the handle of the item just
                // registered.
                int itemHandle = 0;
                foreach (string menuStateItem in EasySetUpMenuStateItems)
                {
                    GeneralCodes result = objAppletItemManager.fncRegisterViewAtAppletItem(menuStateItem, false, intViewHdl, ref itemHandle, 0, 0);
                    // Items that fail to register are skipped silently, and the loop goes on to
                    // the next name.
                    if (result == GeneralCodes.OK)
                    {
                        objAppletItemManager.fncPutUIntValue(itemHandle, 2d);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads the current connection state and lets the menu manager enable or disable its menus
        /// for that state.
        /// </summary>
        private void SetConnectionStateMenus()
        {
            try
            {
                ConnectState state = SetConnectState();
                objMenuManager.EnableDisableMenus(state);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns Disconnected when no parameter store exists. Otherwise it reads the private
        /// Connect parameter and casts it to ConnectState, and it also sets blnIsConnected as a
        /// side effect.
        /// </summary>
        private ConnectState SetConnectState()
        {
            if (objSVItems == null)
            {
                return ConnectState.Disconnected;
            }

            ConnectState state = (ConnectState)Convert.ToInt16(objSVItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);
            blnIsConnected = state == ConnectState.Connected;
            return state;
        }

        /// <summary>
        /// Any nonzero value in the named status parameter clears bStatus and appends one alarm
        /// entry. A zero value leaves every ref argument untouched.
        /// </summary>
        private void CheckOnlineDeviceStatus(string svdObject, ref bool bStatus, ref StatusInformation[] StatusInfo, ref int intCount)
        {
            short status = Convert.ToInt16(objSVItems.GetItemCurrentValue(svdObject), objCurrentFrameCulture);
            if (status != 0)
            {
                bStatus = false;
                StatusInfo[intCount].description = "Alarm detetced in '" + svdObject + "'";
                StatusInfo[intCount].name = svdObject;
                StatusInfo[intCount].index = intCount;
                intCount = intCount + 1;
            }
        }

        /// <summary>
        /// Compares an item's current value with its shadow value and appends a mismatch entry when
        /// they differ. When bRegistered is false, the item is registered only for this check and
        /// unregistered at the end. If that registration returns null, the method returns without
        /// touching bStatus.
        /// </summary>
        private void GetOnlineDiagnosis(DataTypeId enmDataTypeId, string svdObject, ref bool bStatus, ref StatusInformation[] StatusInfo, ref int intCount, bool bIdentify, bool bRegistered)
        {
            if (!bRegistered && objSVItems.Register(enmDataTypeId, svdObject, false, DTGSVItemType.Parameter) == null)
            {
                return;
            }

            // Data types not handled by the branches below keep this false, so they never report a
            // mismatch.
            bool mismatch = false;

            if (enmDataTypeId == DataTypeId.UInt || enmDataTypeId == DataTypeId.Int || enmDataTypeId == DataTypeId.Float || enmDataTypeId == DataTypeId.Double)
            {
                double currentValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(svdObject), objCurrentFrameCulture);
                double shadowValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(svdObject, true), objCurrentFrameCulture);
                mismatch = shadowValue != currentValue;
            }
            else if (enmDataTypeId == DataTypeId.Enum)
            {
                string currentValue = Convert.ToString(objSVItems.GetItemCurrentValue(svdObject), objCurrentFrameCulture);
                string shadowValue = Convert.ToString(objSVItems.GetItemCurrentValue(svdObject, true), objCurrentFrameCulture);
                // Enum values are compared as trimmed strings, so differences only in padding are
                // not counted.
                mismatch = string.Compare(currentValue.Trim(), shadowValue.Trim()) != 0;
            }
            else if (enmDataTypeId == DataTypeId.PackedAscii || enmDataTypeId == DataTypeId.Ascii)
            {
                string currentValue = string.Empty;
                string shadowValue = string.Empty;
                objAppletItemManager.fncGetAsString(objSVItems.GetItemByName(svdObject).ItemHandle, ref currentValue, false);
                objAppletItemManager.fncGetAsString(objSVItems.GetItemByName(svdObject).ItemHandle, ref shadowValue, true);
                mismatch = string.Compare(currentValue.Trim(), shadowValue.Trim()) != 0;
            }
            else if (enmDataTypeId == DataTypeId.Date)
            {
                int[] currentValue = null;
                int[] shadowValue = null;
                objAppletItemManager.fncGetHartDate(objSVItems.GetItemByName(svdObject).ItemHandle, ref currentValue, false);
                objAppletItemManager.fncGetHartDate(objSVItems.GetItemByName(svdObject).ItemHandle, ref shadowValue, true);
                // CompareArrayData returns false when either date array is null, so a missing date
                // on either side counts as a mismatch.
                mismatch = !CompareArrayData(currentValue, shadowValue);
            }

            if (mismatch)
            {
                bStatus = false;
                // bIdentify selects only which context name appears in the description text.
                if (bIdentify)
                {
                    StatusInfo[intCount].description = "values mismatch for '" + svdObject + "' in 'Identify'";
                }
                else
                {
                    StatusInfo[intCount].description = "values mismatch for '" + svdObject + "' in 'Parameterize'";
                }
                StatusInfo[intCount].name = svdObject;
                StatusInfo[intCount].index = intCount;
                intCount = intCount + 1;
            }

            if (!bRegistered)
            {
                objSVItems.UnRegister(objSVItems.GetItemByName(svdObject));
            }
        }

        /// <summary>
        /// Element-wise equality of two int arrays. Null on either side, or different lengths,
        /// gives false, so two null arrays are also unequal.
        /// </summary>
        private static bool CompareArrayData(int[] arrBase, int[] arrCmp)
        {
            if (arrBase == null || arrCmp == null)
            {
                return false;
            }
            if (arrCmp.Length != arrBase.Length)
            {
                return false;
            }
            for (int i = 0; i < arrCmp.Length; i++)
            {
                if (arrCmp[i] != arrBase[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the string value of one applet item into another when their trimmed texts differ.
        /// ASCII zeros are stripped from both values before the comparison.
        /// </summary>
        private void CopyStringsBetweenAppletItems(int iSource, int iTarget, bool bSync, bool bTag)
        {
            try
            {
                string value = string.Empty;
                string sourceValue = string.Empty;
                string targetValue = string.Empty;

                // The target is read first, and the same buffer is then reused for the source.
                // targetValue and sourceValue start empty, so an empty read compares as an empty
                // string.
                objAppletItemManager.fncGetAsString(iTarget, ref value, false);
                if (!string.IsNullOrEmpty(value))
                {
                    targetValue = StripASCIIZeros(value);
                }

                objAppletItemManager.fncGetAsString(iSource, ref value, false);
                if (!string.IsNullOrEmpty(value))
                {
                    sourceValue = StripASCIIZeros(value);
                }

                if (sourceValue.Trim() != targetValue.Trim())
                {
                    // With bSync set, the copied text is shortened and upper-cased by ChopString
                    // before it is written.
                    if (bSync)
                    {
                        sourceValue = ChopString(sourceValue, bTag);
                    }
                    GeneralCodes result = objAppletItemManager.fncPutValueAsString(iTarget, sourceValue);
                    // The write result is logged whatever its code, including OK.
                    DebugTrace.LogError(COMPONENT_NAME, "In CopyStringsBetweenAppletItems: " + result.ToString());
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in CopyStringsBetweenAppletItems: " + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in CopyStringsBetweenAppletItems: " + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Truncates to 8 characters for a tag and 16 otherwise, then upper-cases using the frame
        /// culture. For example, "flowmeter01" with bTag true becomes "FLOWMETE".
        /// </summary>
        private string ChopString(string strBase, bool bTag)
        {
            int maxLength = bTag ? 8 : 16;
            try
            {
                strBase = strBase.Substring(0, maxLength).ToUpper(objCurrentFrameCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                strBase = strBase.ToUpper(objCurrentFrameCulture);
            }
            return strBase;
        }

        /// <summary>
        /// Turns an array of character codes into text, one char per element. Convert.ToChar throws
        /// for codes outside the char range, and a null array throws in the foreach.
        /// </summary>
        private static string ConvertToString(int[] value)
        {
            StringBuilder builder = new StringBuilder();
            foreach (int character in value)
            {
                builder.Append(Convert.ToChar(character).ToString());
            }
            return builder.ToString();
        }

        /// <summary>
        /// Adds one parameter/value pair, read from either the current or the shadow copy, to the
        /// dataset. The item is registered again under groupName when it is absent or registered
        /// with the other shadow setting. It is not unregistered afterwards.
        /// </summary>
        private void FetchDatasetforDiagnosisComparison(DataTypeId enmDataTypeId, string svdObject, ref bool bStatus, ref DatasetItem[] Dataset, ref int intCount, bool shadow, int groupName)
        {
            DTGSVItem item = objSVItems.GetItemByName(svdObject);
            if (item == null || item.Shadow != shadow)
            {
                item = objSVItems.Register(enmDataTypeId, svdObject, shadow, groupName, DTGSVItemType.Parameter);
            }

            // A failed registration clears bStatus and adds no entry, so intCount is unchanged.
            if (item == null)
            {
                bStatus = false;
                return;
            }

            string value = string.Empty;
            // PackedAscii is read as a string through the item handle, and Ascii arrives as an int
            // array of character codes. Every other type is formatted with the frame culture.
            if (enmDataTypeId == DataTypeId.PackedAscii)
            {
                objAppletItemManager.fncGetAsString(objSVItems.GetItemByName(svdObject).ItemHandle, ref value, shadow);
            }
            else if (enmDataTypeId == DataTypeId.Ascii)
            {
                int[] characters = (int[])objSVItems.GetItemCurrentValue(svdObject, shadow);
                value = ConvertToString(characters);
            }
            else
            {
                value = Convert.ToString(objSVItems.GetItemCurrentValue(svdObject, shadow), objCurrentFrameCulture);
            }

            Dataset[intCount].Parameter = svdObject;
            Dataset[intCount].Value = value;
            intCount = intCount + 1;
        }

        /// <summary>
        /// Non-shadow form of FetchDatasetforDiagnosisComparison. An item that is not yet
        /// registered is registered only for this read.
        /// </summary>
        private void GetDatasetforDiagnosisComparison(DataTypeId enmDataTypeId, string svdObject, ref bool bStatus, ref DatasetItem[] Dataset, ref int intCount, bool bRegistered)
        {
            DebugTrace.LogError(COMPONENT_NAME, " svdObject + +++++  bStatus" + svdObject + "   " + bStatus.ToString());

            string value = string.Empty;
            DTGSVItem item = objSVItems.GetItemByName(svdObject);
            if (item == null)
            {
                item = objSVItems.Register(enmDataTypeId, svdObject, false, DTGSVItemType.Parameter);
                // Marks the item for unregistration below. When the caller already passes true, an
                // item found registered is unregistered as well.
                bRegistered = true;
            }

            // Registration failed: bStatus is cleared and no entry is added.
            if (item == null)
            {
                bStatus = false;
                return;
            }

            if (enmDataTypeId == DataTypeId.PackedAscii)
            {
                objAppletItemManager.fncGetAsString(objSVItems.GetItemByName(svdObject).ItemHandle, ref value, false);
            }
            else if (enmDataTypeId == DataTypeId.Ascii)
            {
                int[] characters = (int[])objSVItems.GetItemCurrentValue(svdObject, false);
                value = ConvertToString(characters);
            }
            else
            {
                value = Convert.ToString(objSVItems.GetItemCurrentValue(svdObject), objCurrentFrameCulture);
            }

            Dataset[intCount].Parameter = svdObject;
            Dataset[intCount].Value = value;

            if (bRegistered)
            {
                objSVItems.UnRegister(objSVItems.GetItemByName(svdObject));
            }
            // The counter advances only after the entry is filled and any temporary registration
            // is released.
            intCount = intCount + 1;

            DebugTrace.LogError(COMPONENT_NAME, " svdObject + +++++  bStatus" + svdObject + "   " + bStatus.ToString());
        }

        /// <summary>
        /// Tests a parameter by writing its own current value back and treating any result other
        /// than OK as invalid. When the item is not found, it counts as valid. On failure an entry
        /// is filled at intCount, but the counter is not advanced here.
        /// </summary>
        private bool SingleDataAccessCheckValidity(string strSVDObjectName, int intCount, ref StatusInformation[] StatusInfo)
        {
            bool isValid = true;
            DTGSVItem item = objSVItems.GetItemByName(strSVDObjectName);
            if (item != null)
            {
                object value = objSVItems.GetItemCurrentValue(item);
                GeneralCodes result = objSVItems.PutItemValue(strSVDObjectName, value);
                if (result != GeneralCodes.OK)
                {
                    isValid = false;
                    StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
                    StatusInfo[intCount].name = strSVDObjectName;
                    StatusInfo[intCount].index = intCount;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Returns null when no resource server is available. Otherwise the icon is loaded from the
        /// named resource file.
        /// </summary>
        private object LoadResIcon(string resourceId)
        {
            if (objResourceServer == null)
            {
                return null;
            }
            return objResourceServer.GetIconFromFile(resourceId, "DRAVEVIO DTM 264-HART Resources");
        }

        /// <summary>
        /// Same lookup as LoadResIcon, but for an image.
        /// </summary>
        private object LoadResImage(string resourceId)
        {
            if (objResourceServer == null)
            {
                return null;
            }
            return objResourceServer.GetImageFromFile(resourceId, "DRAVEVIO DTM 264-HART Resources");
        }

        /// <summary>
        /// Returns an empty string when no resource server is available.
        /// </summary>
        private string LoadResString(string resourceName)
        {
            string text = string.Empty;
            if (objResourceServer == null)
            {
                return text;
            }
            text = objResourceServer.GetString(resourceName);
            // When the lookup returns the name itself, the text is looked up again in the named
            // resource file.
            if (text == resourceName)
            {
                text = objResourceServer.GetStringFromFile(resourceName, "DRAVEVIO DTM 264-HART Resources");
            }
            return text;
        }
    }
}
