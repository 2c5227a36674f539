using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
		#region :: IView Interface Implementation

		/// <summary>
		/// Dispatches one changed item by name. Unknown handles are ignored with OK, and a
		/// NullReferenceException is logged and also answered with OK, so the frame never sees a
		/// failure from here except before setup.
		/// </summary>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{				
				// objSVItems is only created in SetAppletItemManagRef, so any notification that
				// arrives before it gets Failed.
				if (objSVItems == null)
				{
					return ViewResult.Failed;
				}

				DTGSVItem objSVItem = objSVItems.GetItemByHandle(lAppletItemHandle);
				if (objSVItem == null)
				{
					return ViewResult.OK;
				}

				object objValue = objSVItems.GetItemCurrentValue(objSVItem.ItemName);
				// This switch runs before the bit-16 check below, so tag, descriptor, connection
				// and SetLevelCurr changes are handled even when the item-list call is delayed.
				switch (objSVItem.ItemName)
				{
					case "&&Sequence_State&&SetLevelCurr":
                        // The state arrives as a number that may be a double; it is truncated to
                        // int before the cast to Sequence.
                        double dblSetLevelValue = Convert.ToDouble(objValue, objCurrentFrameCulture);
						HandleSimulation((Sequence)(int)dblSetLevelValue);
						break;
					case "&&private&&Connect":
						SetConnectionStateMenus();
						break;
                    case "tag":
                        // Skipped when bit 8 of lStateInfo is set, the same bit treated below as a
                        // database download. Tag and frame tag each copy into the other, and the
                        // third argument of the copy gives the direction.
                        if ((lStateInfo & 8) != 8)
                        {
                            // gets the applet handle of DTM tag
                            int intTagApplItemHandle = objSVItems.GetItemByName("tag").ItemHandle;

                            // gets the applet handle of frame tag
                            int intFrameTag = objSVItems.GetItemByName("&&private_PM&&TagName").ItemHandle;

                            // calls to funcionality to copy strings between DTM region and frame region
                            CopyStringsBetweenAppletItems(intTagApplItemHandle, intFrameTag, false, true);
                        }
                        break;

                    case "&&private_PM&&TagName":
                        if ((lStateInfo & 8) != 8)
                        {
                            // gets the applet handle of frame's tag
                            int intFrameTagApplItemHandle = objSVItems.GetItemByName("&&private_PM&&TagName").ItemHandle;

                            // gets the applet handle of DTM tag
                            int intTagApplItemHandle = objSVItems.GetItemByName("tag").ItemHandle;

                            // calls to funcionality to copy strings between DTM region and frame region
                            CopyStringsBetweenAppletItems(intFrameTagApplItemHandle, intTagApplItemHandle, true, true);
                        }
                        break;

                    // Unlike the other three cases, this copy runs whatever the bits of lStateInfo
                    // are.
                    case "pbDescriptor":
                        // gets the applet handle of DTM Descriptor
                        int intDescriptorApplItemHandle = objSVItems.GetItemByName("pbDescriptor").ItemHandle;

                        // gets the applet handle of frame's Descriptor
                        int intFrameDescriptorApplItemHandle = objSVItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle;

                        // calls to funcionality to copy strings between DTM region and frame region
                        CopyStringsBetweenAppletItems(intDescriptorApplItemHandle, intFrameDescriptorApplItemHandle, false, false);

                        break;

                    case "&&private_PM&&Descriptor":
                        if ((lStateInfo & 8) != 8)
                        {
                            // gets the applet hadle of frame's Descriptor
                            int intFrameDescriptorHandle = objSVItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle;

                            // gets the applet hadle of DTM Descriptor
                            int intDescriptorHandle = objSVItems.GetItemByName("pbDescriptor").ItemHandle;

                            CopyStringsBetweenAppletItems(intFrameDescriptorHandle, intDescriptorHandle, true, false);
                        }
                        break;
				}

				// Only items of the single-data-access group (36, the frame's item list) drive the
				// frame's item-list notification. With bit 16 set, the call is postponed through
				// blnFDTItemListCall.
				if (lUserlong == Constants.SVDGROUP_SINGLEDATAACCESS)
				{
					// if adjust is from downloading Databse
					if ((lStateInfo & 8) == 8)
					{
						return ViewResult.OK;
					}
					// item list is changed
					if ((lStateInfo & 16) <= 0)
					{
						if (objFDTManagerCallback != null)
						{
							// calls the frame API
							objFDTManagerCallback.OnItemListChanged(enumType);
						}
					}
					else
					{
						// ItemList change is delayed in case of controls
						blnFDTItemListCall = true;
					}


				}

				// The rest of the handling is skipped while bit 16 is set.
				if ((lStateInfo & 16) != 16)
				{
					switch (objSVItem.ItemName)
					{
						case "QvHighRange":
							objSVItems.PutItemValue("QvHighRangeTrend", objValue);
							break;

						case "QvLowRange":
							objSVItems.PutItemValue("QvLowRangeTrend", objValue);
							break;

						case "ptrbScaleIn0":
							objSVItems.PutItemValue("ptrbScaleIn0Trend", objValue);
							break;

						case "ptrbScaleIn100":
							objSVItems.PutItemValue("ptrbScaleIn100Trend", objValue);
							break;

						case "MAX_WP_VALUE":
							objSVItems.PutItemValue("MAX_WP_VALUE_TREND", objValue);
							break;

						case "&&private_Fdt&&Locked":
							bool blnLocked = Convert.ToBoolean(objValue, objCurrentFrameCulture);
							// The skin event j fires only when the lock state actually flips: 1
							// for locked, 0 for unlocked.
							if (blnFDTLock != blnLocked)
							{
								blnFDTLock = blnLocked;
								if (blnFDTLock == true)
								{
									// this will call a method in parameter view which will turn the screen skin as Grey
									if (FDTLockStatus != null)
									{
										FDTLockStatus(this, new CustomEventArgs(1));
									}
								}
								else
								{
									// Event for unlocking the skin
									if (FDTLockStatus != null)
									{
										FDTLockStatus(this, new CustomEventArgs(0));
									}
								}
							}
							break;

					case "_finalAssyNumberHART":

							objSVItems.PutItemValue("_finalAssyNumberHARTTemp", objValue);
							break;

						case "ptrbSensorTemperatureValueUnit":
							int intNewTempUnit = Convert.ToInt32(objValue, objCurrentFrameCulture);
							// With the default unit nothing is converted. For any other unit, the
							// stored min and max are converted from TEMPDEFAULTVALUE to the new
							// unit.
							if (intNewTempUnit == TEMPDEFAULTVALUE)
							{
								break;
							}
							double dblLowVal = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbSensorTemperatureValue.min", false), objCurrentFrameCulture);
							dblLowVal = Helper.ChangeUnitValueHart(dblLowVal, TEMPDEFAULTVALUE, intNewTempUnit);
							objSVItems.PutItemValue("ptrbSensorTemperatureValue.min", dblLowVal);
							double dblHighVal = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbSensorTemperatureValue.max", false), objCurrentFrameCulture);
							dblHighVal = Helper.ChangeUnitValueHart(dblHighVal, TEMPDEFAULTVALUE, intNewTempUnit);
							objSVItems.PutItemValue("ptrbSensorTemperatureValue.max", dblHighVal);
							break;

						// for adjusting the user level
						case "&&private&&UserLevel":
                            intUserValue = Convert.ToInt32(objValue, objCurrentFrameCulture);
							OnUserLevelChanged(intUserValue);
							break;

                        case "diagnosis":
                            CheckForAlarm(objValue);
                            break;
						// value is change for Software Revision
						case "pbSoftwareRevisionHART":
							int intOldSwRev = intSwRev;
							intSwRev = Convert.ToInt16(objValue, objCurrentFrameCulture);
							// Menus are rebuilt only when the revision differs from the cached
							// one. The cached intSwRev also chooses the second upload sequence.
							if (intSwRev == intOldSwRev)
							{
								break;
							}
							OnSoftwareVersionChanged(intSwRev);
							break;

						// value is change for module type
						case "ptrbModulType":
							intModuleType = Convert.ToInt16(objValue, objCurrentFrameCulture);

							// update all the other menu when type is change
							if (!GetModuleType())
							{
								break;
							}
							// when module type is change 
							// update the trend filter 
							UpdateTrendFilter();
							OnModuleInfoChanged(intModuleType);
							break;

						case "ptrbPrimaryValueUnit":
							// Only cached here. The sensor-limit cases read intNewUnit later, so a
							// limit that arrives before the unit is converted with the previous
							// unit.
							intNewUnit = Convert.ToInt16(objValue, objCurrentFrameCulture);
							break;
						case "ptrbUpperSensorLimit":
							// Limits are converted only when lStateInfo is non-zero.
							if (lStateInfo == 0)
							{
								break;
							}
							// Converted from unit code 12 into intNewUnit and rounded to 4
							// decimals, so 1.234567 is stored as 1.2346. The same limit goes to
							// both ScaleIn0 and ScaleIn100.
							double dblLimitMax = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbUpperSensorLimit"), objCurrentFrameCulture);
							dblLimitMax = Helper.ChangeUnitValueHart(dblLimitMax, (int)PtrbUnit.Kilopascal, intNewUnit);
							GeneralCodes enumMax = objSVItems.PutItemValue("&&CurrentLimitMax&&ptrbScaleIn0", Math.Round(dblLimitMax, 4));
							GeneralCodes enumMax100 = objSVItems.PutItemValue("&&CurrentLimitMax&&ptrbScaleIn100", Math.Round(dblLimitMax, 4));
							if (enumMax != GeneralCodes.OK || enumMax100 != GeneralCodes.OK)
							{
								objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, LoadResString("Not able to set the Max limit !"));
							}
							break;

						case "ptrbLowerSensorLimit":
							if (lStateInfo == 0)
							{
								break;
							}
							double dblLimitMin = Convert.ToDouble(objSVItems.GetItemCurrentValue("ptrbLowerSensorLimit"), objCurrentFrameCulture);
							dblLimitMin = Helper.ChangeUnitValueHart(dblLimitMin, (int)PtrbUnit.Kilopascal, intNewUnit);
							GeneralCodes enuMin = objSVItems.PutItemValue("&&CurrentLimitMin&&ptrbScaleIn0", Math.Round(dblLimitMin, 4));
							GeneralCodes enuMin100 = objSVItems.PutItemValue("&&CurrentLimitMin&&ptrbScaleIn100", Math.Round(dblLimitMin, 4));
							if (enuMin != GeneralCodes.OK || enuMin100 != GeneralCodes.OK)
							{
								objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, LoadResString("Not able to convert"));
							}
							break;

						// when upload sequence is done, adjust upload difference switch
						case "&&Sequence_State&&UPLOAD":
							double dblState = Convert.ToDouble(objValue, objCurrentFrameCulture);
							// State 0x40 marks that the upload has read. The later return to 0
							// triggers Adjust once. blnUploadAdjust stays set during Adjust, so a
							// nested notification with state 0 raised from inside it does not
							// adjust again.
							if ((int)dblState == (int)Sequence.RUNNING)
							{
								blnRead = true;

								// Communication active start animation
								SetCommunicationActive(true);
							}
							else if (((int)dblState == (int)Sequence.COMPLETE) && (blnRead == true && blnUploadAdjust == false))
							{
								blnUploadAdjust = true;
								GeneralCodes enmResult = objSequenceManager.GetSequenceByIdentifier("UPLOAD").Adjust();
								blnUploadAdjust = false;
								blnRead = false;
								// if adjust is not success
								if (enmResult != GeneralCodes.OK)
								{
									DebugTrace.LogError(COMPONENT_NAME, "Failed to do Upload Adjust");
									break;
								}
                                // if adjust starts sucessfully
                                DebugTrace.LogError(COMPONENT_NAME, "Adjust Started Successfully");

								// An empty name means no second sequence. Communication is
								// switched off here. Otherwise it stays on until the second
								// sequence's own state returns to 0.
								string strSecondUploadSeq = GetModuleTypeForUpload();
								if (string.IsNullOrEmpty(strSecondUploadSeq))
								{
									if (blnCommActive == true)
									{
										SetCommunicationActive(false);
									}
									return ViewResult.OK;
								}
								// The name is kept in a field because the second sequence's state
								// notifications need it to adjust and unregister it.
								strSecondReadSequence = strSecondUploadSeq;
								DTGSequence objSeq = null;
								// Registered on demand only if it does not exist. It is
								// unregistered again once its adjust has run, in the case below.
								objSeq = objSequenceManager.GetSequenceByIdentifier(strSecondReadSequence);
								if (objSeq == null)
								{
									objSeq = objSequenceManager.RegisterSequence(strSecondReadSequence, (short)0);
								}
								enmResult = objSeq.Start();

								if (enmResult != GeneralCodes.OK)
								{
									if (blnCommActive == true)
									{
										SetCommunicationActive(false);
									}
								}
							}
							break;

						// when adjust is done adjust USER Level annd Dirty Flag
						case "&&Sequence_State&&UPLOAD_DIFF_SW1":
						case "&&Sequence_State&&UPLOAD_DIFF_SW2":
						case "&&Sequence_State&&UPLOAD_GAUG_ONE_SW2":
							double dblDoneState = Convert.ToDouble(objValue, objCurrentFrameCulture);

							if ((int)dblDoneState == (int)Sequence.RUNNING)
							{
								blnReadForSecond = true;
							}
							else if (((int)dblDoneState == (int)Sequence.COMPLETE) && (blnReadForSecond == true && blnSecUploadAdjust == false))
							{
								// Same read-then-adjust guard as UPLOAD. Unregistering and the
								// item-list call happen whether or not Adjust succeeded.
								blnSecUploadAdjust = true;
								GeneralCodes enmResult = objSequenceManager.GetSequenceByIdentifier(strSecondReadSequence).Adjust();
								blnSecUploadAdjust = false;
								blnReadForSecond = false;
								objSequenceManager.UnRegisterSequence(strSecondReadSequence);
								CallFDTItemListChanged();
								// if adjust is not succes
								if (enmResult != GeneralCodes.OK)
								{
									DebugTrace.LogError(COMPONENT_NAME, "Failed to do Upload Adjust");
								}
                                else
                                {
								    DebugTrace.LogError(COMPONENT_NAME, "Adjust Started Successfully");
                                }
								SetCommunicationActive(false);
								Helper.CurrentSequenceName = string.Empty;
							}
							break;
						case "&&private&&CountryCode":
                            int intNewCountryCode = Convert.ToInt32(objValue, objCurrentFrameCulture);
							// Nothing happens unless the code changes. The resource server culture
							// and objCurrentFrameCulture are set before the event and
							// SetMenusNames, so captions and later value conversions use the new
							// language.
							if (intCountrycode == intNewCountryCode)
							{
								break;
							}
							intCountrycode = intNewCountryCode;
							objResourceServer.SetCulture(intCountrycode);
							objCurrentFrameCulture = new CultureInfo(intCountrycode);
							if (Culture != null)
							{
								this.Culture(this, new CustomEventArgs(intCountrycode));
							}
							SetMenusNames();
							break;
						// when easy setup upload sequence is done, adjust upload difference switch
						case "&&Sequence_State&&EasySetUp_Upload":
							double dblEasySetupState = Convert.ToDouble(objValue, objCurrentFrameCulture);
							// Same read-then-adjust pattern as UPLOAD, keyed on the
							// "EasySetup_Upload" identifier. It reports the result through the
							// dialog instead of the trace.
							if ((int)dblEasySetupState == (int)Sequence.RUNNING)
							{
								blnEasySetupRead = true;
							}
							else if (((int)dblEasySetupState == (int)Sequence.COMPLETE) && (blnEasySetupRead == true && blnEasySetupAdjust == false))
							{
								blnEasySetupAdjust = true;
								GeneralCodes enmResult = objSequenceManager.GetSequenceByIdentifier("EasySetup_Upload").Adjust();
								blnEasySetupAdjust = false;
								blnEasySetupRead = false;
								CallFDTItemListChanged();
								if (enmResult != GeneralCodes.OK)
								{
									objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, "Failed to do EASYSETUP_UPLOAD Adjust");
								}
								else
								{
									objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Information, "Adjust Started Successfully");
								}
								if (blnCommActive == true)
								{
									SetCommunicationActive(false);
								}
								Helper.CurrentSequenceName = string.Empty;
							}
							break;

						// device type changed, rebuild the manufacturer device id
						case "_mfrDeviceTypeHART":
							intDevTypeHart = Convert.ToInt32(objValue, objCurrentFrameCulture);
							// Each part is formatted as lowercase hex padded to at least two
							// digits. For example, intHARTId 5 and intDevTypeHart 171 give
							// "0x05ab". The other part keeps its last cached value, initially
							// whatever the field holds.
							string strMfrDevId = "0x" + string.Format(objCurrentFrameCulture, "{0:x2}", intHARTId) + string.Format(objCurrentFrameCulture, "{0:x2}", intDevTypeHart);
							objSVItems.PutItemValue("mfrDevID", strMfrDevId);
							break;

						// manufacturer id changed, rebuild the manufacturer device id
						case "_mfrIdHART":
							intHARTId = Convert.ToInt32(objValue, objCurrentFrameCulture);
							strMfrDevId = "0x" + string.Format(objCurrentFrameCulture, "{0:x2}", intHARTId) + string.Format(objCurrentFrameCulture, "{0:x2}", intDevTypeHart);
							objSVItems.PutItemValue("mfrDevID", strMfrDevId);
							break;

						default:
							// Items with no case above are forwarded by their registered type.
							// Missing sequences or records are ignored.
							switch (objSVItem.ItemType)
							{
								case DTGSVItemType.ApplItem:

									objSVItem.RaiseEvent(objValue, lStateInfo, bShadowValue);
									break;

								case DTGSVItemType.Sequence:

									DTGSequence objSequence;
									// Get the Sequence using the SVDId
									objSequence = objSequenceManager.GetSequenceByIdentifier(objSVItem.ItemName);

									// If there is no Sequence or the Sequence is not Registered, move to the next item. 
									// this should be system failure, so we ignore this exception
									if (objSequence == null)
									{
										break;
									}
									// The current sequence name is set before the event is raised
									// so handlers can read it.
									Helper.CurrentSequenceName = objSequence.Identifier;
									objSequence.RaiseEvent(objSVItem.ItemName, objValue, lStateInfo, bShadowValue);

									break;

								case DTGSVItemType.Record:
									DTGRecord objRecord;

									// Get the Record using the SVDId
									objRecord = recMgr.GetRecordByIdentifier(objSVItem.ItemName);

									// If there is no record or the record is not Registered, execute Break to ignore
									if (objRecord != null)
									{
										objRecord.RaiseEvent(objSVItem.ItemName, objValue, lStateInfo, bShadowValue);
									}
									break;
							}
							break;
					}
				}               
			}
			catch (NullReferenceException Ex)
			{
				DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IView.NotifyChanged :" + Ex.Message);
				DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
				return ViewResult.OK;
			}
			return ViewResult.OK;
		}


        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
			try
			{
				// A new instance of SVItems
				objAppletItemManager = clsAppletItemManager;
				// Everything below depends on objSVItems, so it must be created first.
				objSVItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
				intViewHdl = lViewHandle;

				if (objSVItems == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, LoadResString("Failed to retrieve any items using DTGSVItems "));
					return ViewResult.Failed;
				}
				// A new instance of SVItems
				objSVItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

				// A new instance of Menu Manager
				objMenuManager = new DTGMenuManager(objSVItems);
				recMgr = new DTGRecordManager(objSVItems);

				objSequenceManager = new DTGSequenceManager(objSVItems);
				// intitalise the response codes reader for the Current language
				string strHelpfilePath = objDlg.GetInstallationRoot + objSVItems.FetchHelpFileName();
				
				// Needs objSVItems for the help file name, so it cannot move above the managers.
				objResCodeReader = new ResponseCodesReader(strHelpfilePath);

                // Registration failures below are only logged, and setup continues.
                RegisterMenus();

				// Registering FDT_LOCK
				if (objSVItems.Register(DataTypeId.BOOLEAN, "&&private_Fdt&&Locked", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register FDT_LOCK");
				}

				//_finalAssyNumberHARTTemp
				if (objSVItems.Register(DataTypeId.UNSIGNED16, "_finalAssyNumberHARTTemp", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Final assembly number Temp");
				}

                // _finalAssyNumberHART
				if (objSVItems.Register(DataTypeId.UNSIGNED16, "_finalAssyNumberHART", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Final assembly number ");
				}

				// &&private_PM&&TagName
                if (objSVItems.Register(DataTypeId.VisibleString32, "&&private_PM&&TagName", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Tag name for Frame");
				}

				// tag
                if (objSVItems.Register(DataTypeId.VisibleString8, "tag", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Tag name for DTM");
				}
                
                // &&private_PM&&Descriptor
                if (objSVItems.Register(DataTypeId.VisibleString32, "&&private_PM&&Descriptor", false, DTGSVItemType.ApplItem) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register pbDescriptor name for Frame");
                }

                // pbDescriptor
                if (objSVItems.Register(DataTypeId.VisibleString8, "pbDescriptor", false, DTGSVItemType.ApplItem) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register pbDescriptor name for DTM");
                }
                
                // &&Sequence_State&&UPLOAD 
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&UPLOAD", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Upload Sequence State");
				}

                // &&Sequence_State&&UPLOAD_DIFF_SW1 applet item
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&UPLOAD_DIFF_SW1", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register UPLOAD_DIFF_SW1 Sequence State");
				}

                // &&Sequence_State&&UPLOAD_DIFF_SW2 applet item
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&UPLOAD_DIFF_SW2", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register UPLOAD_DIFF_SW2 Sequence State");
				}

                // &&Sequence_State&&UPLOAD_GAUG_ONE_SW2 applet item
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&UPLOAD_GAUG_ONE_SW2", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register UPLOAD_GAUG_ONE_SW2 Sequence State");
				}

				// &&Sequence_State&&SetLevelCurr
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&SetLevelCurr", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Sequence_State&&SetLevelCurr");
				}

				// &&Sequence_State&&EasySetUp_Upload
                if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&Sequence_State&&EasySetUp_Upload", false, DTGSVItemType.Sequence) == null)
				{
					objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Error, "Failed to Register EasySetup Upload Sequence State");
				}

				// &&private&&UserLevel
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&private&&UserLevel", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register MeasuringTask");
				}

				// &&private&&Connect
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&private&&Connect", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item connect");
				}
                // Runs after the Connect item is registered.
                SetConnectState();

				// &&private&&CountryCode
				if (objSVItems.Register(DataTypeId.UNSIGNED8, "&&private&&CountryCode", false, DTGSVItemType.ApplItem) == null)
				{
					DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item country code");
				}
				
				// SetMenusNames runs last because it reads menus through objMenuManager and
				// RegisterMenus.
				RegisterSVDObjects();
				RegsiterSVDObjectsForDiagnosis();
				CreateComponents();
				SetMenusNames();
				return ViewResult.OK;
			}
			catch (NullReferenceException Ex)
			{
				// write error to log
				DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IView.SetAppletItemManagRef :" + Ex.Message);
				DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + Ex.StackTrace);
				return ViewResult.Failed;
			}
		}
		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}
		#endregion
		/// <summary>
		/// fetches the module type from the device.
		/// </summary>
		/// <returns>true, type is change else false</returns>
		private bool GetModuleType()
		{
			// Only module types 42 and 60 give type 1. The result is stored in the field intType,
			// which UpdateTrendFilter reads.
			int intOldType = intType;
			// calc the type based on the module type
			if ((intModuleType == 42) || (intModuleType == 60))
			{
				intType = 1;
			}
			else
			{
				intType = 0;
			}
			// if module type is not change
			// return false so frame will no be update
			if (intOldType == intType)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// update the module type for upload sequence
		/// </summary>
		/// <returns>return the upload sequence name</returns>
		private string GetModuleTypeForUpload()
		{
			// This local intType hides the field. Its type-1 list is wider than GetModuleType's:
			// 43, 61 and 62 also count here.
			int intType = 0;
			// calc the type based on the module type
			if ((intModuleType == 42) || (intModuleType == 43) ||
				(intModuleType == 60) || (intModuleType == 61) ||
				(intModuleType == 62))
			{
				intType = 1;
			}
			else
			{
				intType = 0;
			}

			// Example: module 43 with revision 1 gives "UPLOAD_DIFF_SW1". Module 10 with revision
			// 3 gives "UPLOAD_GAUG_ONE_SW2". Type 0 below revision 2 runs only the plain UPLOAD.
			if ((intType == 0) && (intSwRev < 2))
			{
				// use default UPLOAD state
				return string.Empty;
			}
			else if ((intType == 1) && (intSwRev < 2))
			{
				// use UPLOAD_DIFF_SW1
				return "UPLOAD_DIFF_SW1";
			}
			else if ((intType == 0) && (intSwRev >= 2))
			{
				// use UPLOAD_GAUG_ONE_SW2
				return "UPLOAD_GAUG_ONE_SW2";
			}
			else if ((intType == 1) && (intSwRev >= 2))
			{
				// use UPLOAD_DIFF_SW2
				return "UPLOAD_DIFF_SW2";
			}
			return string.Empty;
		}

		/// <summary>
		/// sets menus name to SVD
		/// </summary>
		private void SetMenusNames()
		{
			// Gets the Parameterise menu
            DTGMenu objParameterizeMenu = objMenuManager.GetMenu("Parameterize");
			Constants.MENU_PARAM_SVD = LoadResString(objParameterizeMenu.Caption);

			// Gets the Diagonosis menu
            DTGMenu objDiagnosisMenu = objMenuManager.GetMenu("Diagnosis");
			Constants.MENU_DIAGNOSIS_SVD = LoadResString(objDiagnosisMenu.Caption);
			
			// Gets the Simulation menu
            DTGMenu objSimulationMenu = objMenuManager.GetMenu("Simulation");
			Constants.MENU_SIMULATION_SVD = LoadResString(objSimulationMenu.Caption);
			
			// Gets the Operate menu
            DTGMenu objOperateMenu = objMenuManager.GetMenu("Operate");
			Constants.MENU_OPERATE_SVD = LoadResString(objOperateMenu.Caption);
			
			// gets the caliberation menu
            DTGMenu objCalibrationMenu = objMenuManager.GetMenu("Calibration");
			Constants.MENU_CALIBR_SVD = LoadResString(objCalibrationMenu.Caption);
			
			// gets the Extras menu
            DTGMenu objExtrasMenu = objMenuManager.GetMenu("Resets");
			Constants.MENU_EXTRAS_SVD = LoadResString(objExtrasMenu.Caption);
		}

		/// <summary>
		/// update the trend filter, used to display 
		/// type specific trend filter values
		/// </summary>
		private void UpdateTrendFilter()
		{
			try
			{
				if (objSVItems == null)
				{
					return;
				}
				string strTrendFilter = string.Empty;
				// depending on the module type
				// update the TREND_FILTER
				if (intType == 1)
				{
					// Type 1 adds filter entry 3. Type 0 lists the same entries without it.
					strTrendFilter = "1;2;3;4;5";
				}
				// else update the TREND_FILTER
				else
				{
					strTrendFilter = "1;2;4;5";
				}
				objSVItems.PutItemValue("TREND_FILTER", strTrendFilter);
			}
			catch (NullReferenceException Ex)
			{
				DebugTrace.LogError(COMPONENT_NAME, "Exception in UpdateTrendFilter");
				DebugTrace.LogError(COMPONENT_NAME, Ex.Message + "\n" + Ex.StackTrace);
			}
		}
		
		private void SetCommunicationActive(bool isActive)
		{
			// The flag is updated even when objSVItems is null. The callers in NotifyChanged test
			// it to decide whether to switch communication off.
			blnCommActive = isActive;
            if (objSVItems != null)
            {
                objSVItems.PutItemValue("&&private&&CommunicationActive", isActive);
            }
		}
	}
}
