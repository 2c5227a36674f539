/*
 * Reacts to state changes of the device sequences that the view starts, and registers the SV items
 * the view works with. The upload handlers use a pair of flags per sequence. RUNNING arms a flag,
 * and COMPLETE then runs the sequence's Adjust once and tells the frame that items changed. The
 * write and download handlers treat ALWAYS as the start of a write and push FAILED for every state
 * except COMPLETE. On completion they clear their flag, and some of them start an upload, report
 * completion or unregister the sequence. Most handlers share blnCommActive and
 * SetCommunicationActive to end the communication-active state when their work finishes.
 * RegisterSVDObjects fills the item fields and baseline units that the unit-change handlers depend
 * on, so it must run before those handlers can do anything.
 */
using System;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
            #region Methods
            /// <summary>
            /// When PARAM_UPLOAD_DIFF_SW1 Upload (Start Always) is completed
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqParamDiffSW1_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                    // Any exception inside this block is traced in the catch, and the sequence is
                    // pushed to FAILED unless the reported state is COMPLETE. An error thrown
                    // while handling a state change therefore does not escape this handler, unless
                    // the catch itself throws.
                    try
                    {
                        // During startup of the DTM, When the Sequence status changes to Running state then only we have to enable the committ flag.
                        if (e.SeqState == Sequence.RUNNING)
                        {
                            // Arms the completion branch. A COMPLETE notification is acted on only
                            // after a RUNNING notification has been seen for this sequence.
                            blnParamDiffSW1UploadReadActive = true;
                        }
                        // During startup of the DTM, When the Sequence status changes to Completed state then only we need to call the adjust function.
                        else if ((e.SeqState == Sequence.COMPLETE) && (blnParamDiffSW1UploadReadActive == true)
                                && (blnParamDiffSW1UploadadjustInReadActive == false))
                        {
                            // Set before Adjust runs. Any COMPLETE notification that arrives while
                            // Adjust is still running finds this flag set and skips the branch, so
                            // Adjust is not entered twice for one completion.
                            blnParamDiffSW1UploadadjustInReadActive = true;
                            #region Adjust Function
                            // Mainly Sequence status will be Updated Here
                            seqParamDiffSW1.Adjust();
                            // Both flags are cleared only after Adjust returns. The next run must
                            // report RUNNING again before another COMPLETE is handled.
                            blnParamDiffSW1UploadadjustInReadActive = false;
                            blnParamDiffSW1UploadReadActive = false;
                            #endregion

                            // Called after Adjust has returned, so the item-list change is raised
                            // once the adjusted state is in place.
                            CallFDTItemListChanged();
                            // The communication-active state is switched off only when it is
                            // currently on.
                            if (blnCommActive == true)
                            {
                                SetCommunicationActive(false);
                            }
                        }
                        else if (e.SeqState != Sequence.COMPLETE && seqParamDiffSW1 != null)
                        {
                            // Reached for any state other than RUNNING and COMPLETE. A COMPLETE
                            // that arrives without a prior RUNNING, or while Adjust is active,
                            // matches no branch and is ignored.
                            seqParamDiffSW1.DOAction(Sequence.FAILED);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is traced, not the stack. FAILED is skipped
                        // for COMPLETE, so an error raised while processing a finished run does
                        // not turn it into a failure.
                        DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                        if (e.SeqState != Sequence.COMPLETE && seqParamDiffSW1 != null)
                        {
                            seqParamDiffSW1.DOAction(Sequence.FAILED);
                        }
                    }
            }

            /// <summary>
            /// When readPV Upload (Start Always) is completed
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqReadPV_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Follows the same RUNNING/COMPLETE flag protocol as the PARAM_UPLOAD_DIFF_SW1
                // handler above, but with its own pair of flags. The two uploads can therefore be
                // in progress at the same time without one resetting the other.
                try
                {
                    // During startup of the DTM, When the Sequence status changes to Running state then only we have to enable the committ flag.
                    if (e.SeqState == Sequence.RUNNING)
                    {
                        // Records that this read has started. Without this, the COMPLETE branch
                        // below would never run.
                        blnseqReadPVUploadReadActive = true;
                    }
                    // During startup of the DTM, When the Sequence status changes to Completed state then only we need to call the adjust function.
                    else if ((e.SeqState == Sequence.COMPLETE) && (blnseqReadPVUploadReadActive == true)
                            && (blnseqReadPVUploadadjustInReadActive == false))
                    {
                        // Guards the Adjust call against a second COMPLETE notification delivered
                        // while Adjust is still executing.
                        blnseqReadPVUploadadjustInReadActive = true;
                        #region Adjust Function
                        // Mainly Sequence status will be Updated Here
                        seqReadPV.Adjust();
                        // Resets the protocol so the next read cycle starts again from RUNNING.
                        blnseqReadPVUploadadjustInReadActive = false;
                        blnseqReadPVUploadReadActive = false;
                        #endregion

                        // Tells the frame that the item list changed, now that seqReadPV has been
                        // adjusted.
                        CallFDTItemListChanged();
                        if (blnCommActive == true)
                        {
                            // Ends the communication-active state only if the view currently has
                            // it on.
                            SetCommunicationActive(false);
                        }
                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqReadPV != null)
                    {
                        // Any state other than RUNNING or COMPLETE drives the read sequence to
                        // FAILED.
                        seqReadPV.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Traces the message under COMPONENT_NAME. A sequence that has already
                    // reported COMPLETE is left as it is.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqReadPV != null)
                    {
                        seqReadPV.DOAction(Sequence.FAILED);
                    }
                }
            }

            /// <summary>
            /// Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqParamDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // The whole body sits in a try, so an exception from the dataset comparison, the
                // unsubscription or the unregistration is traced instead of propagating.
                try
                {
                    // When blnHandleParamDownload is false, every notification is dropped,
                    // COMPLETE included. In that case the flag cleanup and the unregistration
                    // below do not happen through this handler.
                    if (!blnHandleParamDownload)
                    {
                        return;
                    }

                    // ALWAYS marks the start of a parameter download. It sets the pending-write
                    // flag that the COMPLETE branch checks, and it resets the shared abort flag.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnWriteParamDownload = true;
                        blnSeqAborted = false;
                        seqParamDownload.DOAction(Sequence.FAILED);
                    }

                    // ALWAYS also passes this test, so for that state DOAction(FAILED) is issued
                    // here as well as in the block above. Every state except COMPLETE ends in this
                    // branch.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqParamDownload.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // A COMPLETE with no ALWAYS before it leaves this flag false, so nothing
                        // is compared, unsubscribed or unregistered.
                        if (blnWriteParamDownload == true)
                        {
                            blnWriteParamDownload = false;
                            // The device and instance datasets are compared only when
                            // blnCallFromParam is set.
                            if (blnCallFromParam == true)
                            {
                                objSVItems.CompareDeviceAndInstanceDataset();
                            }
                            // Detaches this handler before the sequence is unregistered, so this
                            // sequence object sends nothing further here. Another download has to
                            // subscribe again to be tracked.
                            seqParamDownload.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(seqParamDownload_SequenceStateChanged);

                            // Removes the sequence from objSequenceManager using its Identifier.
                            // This happens only after a completed write.
                            objSequenceManager.UnRegisterSequence(seqParamDownload.Identifier);

                            // The communication-active state is cleared only if it is still set.
                            if (blnCommActive == true)
                            {
                                SetCommunicationActive(false);
                            }
                        }
                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqParamDownload != null)
                    {
                        seqParamDownload.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are traced, and the download is failed only when it had not
                    // reached COMPLETE.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqParamDownload != null)
                    {
                        seqParamDownload.DOAction(Sequence.FAILED);
                    }
                }
            }

            /// <summary>
            /// Write Pressure Shift Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqPShift_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Uses the same ALWAYS/COMPLETE scheme as the parameter download. In addition, a
                // completed pressure-shift write is adjusted and followed by an upload.
                try
                {
                    // ALWAYS starts a pressure-shift write. blnPShift is what lets the COMPLETE
                    // branch run later.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnPShift = true;
                        blnSeqAborted = false;
                        seqPShift.DOAction(Sequence.FAILED);
                    }

                    // ALWAYS also reaches this test. Every state that is not COMPLETE ends with
                    // DOAction(FAILED) on seqPShift.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqPShift.DOAction(Sequence.FAILED);
                    }
                    else if ((e.SeqState == Sequence.COMPLETE) && (blnPShift == true)
                        && (blnPShiftAdjust == false))
                    {
                        // Set around Adjust so that a COMPLETE notification raised during Adjust
                        // finds it true and is skipped.
                        blnPShiftAdjust = true;
                        seqPShift.Adjust();
                        blnPShiftAdjust = false;
                        // Both flags are cleared after Adjust. Another ALWAYS is needed before a
                        // later COMPLETE is acted on.
                        blnPShift = false;

                        // After the adjusted write, an upload is started through objSVItems with
                        // strUpload. OnSeqComplete then receives the pressure-shift sequence's
                        // identifier.
                        objSVItems.StartSequence(strUpload);
                        OnSeqComplete(seqPShift.Identifier);

                        // The communication-active state is cleared only when it is currently on.
                        if (blnCommActive == true)
                        {
                            SetCommunicationActive(false);
                        }
                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqPShift != null)
                    {
                        seqPShift.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is traced. The sequence is failed unless it already
                    // reported COMPLETE.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqPShift != null)
                    {
                        seqPShift.DOAction(Sequence.FAILED);
                    }
                }
            }

            /// <summary>
            /// Write Easy Mount Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqEasyMount_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Uses the same ALWAYS/COMPLETE scheme as the other write handlers, with
                // blnEasyMount as the pending flag.
                try
                {
                    // ALWAYS starts an easy-mount write and clears blnSeqAborted.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnEasyMount = true;
                        blnSeqAborted = false;
                        seqEasyMount.DOAction(Sequence.FAILED);
                    }

                    // Every state other than COMPLETE, ALWAYS included, sends FAILED to
                    // seqEasyMount.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqEasyMount.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // Acts only if an ALWAYS was seen first. A COMPLETE on its own does
                        // nothing.
                        if (blnEasyMount == true)
                        {
                            blnEasyMount = false;
                            // Unlike the pressure-shift handler, no Adjust runs here and the
                            // communication-active state is left unchanged. Only the follow-up
                            // upload is started and completion is reported.
                            objSVItems.StartSequence(strUpload);
                            OnSeqComplete(seqEasyMount.Identifier);


                        }

                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqEasyMount != null)
                    {
                        seqEasyMount.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Traces the error. seqEasyMount is failed only if it had not completed.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqEasyMount != null)
                    {
                        seqEasyMount.DOAction(Sequence.FAILED);
                    }
                }
            }


            /// <summary>
            /// Easy Setup Next2 Button Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqNextEasy2_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Handles the sequence behind the second easy-setup step, using blnNextEasySetup2
                // as its pending flag and seqNext2 as the sequence it fails.
                try
                {
                    // ALWAYS marks the step's write as started and resets the shared abort flag.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnNextEasySetup2 = true;
                        blnSeqAborted = false;
                        seqNext2.DOAction(Sequence.FAILED);
                    }

                    // Every state other than COMPLETE sends FAILED to seqNext2, including the
                    // ALWAYS handled just above.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqNext2.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // On completion the only work is clearing the flag and the
                        // communication-active state. No upload or Adjust follows.
                        if (blnNextEasySetup2 == true)
                        {
                            blnNextEasySetup2 = false;
                            if (blnCommActive == true)
                            {
                                SetCommunicationActive(false);
                            }
                        }

                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqNext2 != null)
                    {
                        seqNext2.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // The error is traced, and FAILED is sent unless the state was COMPLETE.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqNext2 != null)
                    {
                        seqNext2.DOAction(Sequence.FAILED);
                    }
                }
            }

            /// <summary>
            /// Easy Setup Next1 Button Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqNextEasy1_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Same flow as the second easy-setup step, but bound to seqNext1 and
                // blnNextEasySetup1.
                try
                {
                    // ALWAYS records that the first step's write has begun.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnNextEasySetup1 = true;
                        blnSeqAborted = false;
                        seqNext1.DOAction(Sequence.FAILED);
                    }

                    // Any non-COMPLETE state, ALWAYS included, drives seqNext1 to FAILED.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqNext1.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // A COMPLETE counts only after ALWAYS set the flag. The
                        // communication-active state is then turned off if it is on.
                        if (blnNextEasySetup1 == true)
                        {
                            blnNextEasySetup1 = false;
                            if (blnCommActive == true)
                            {
                                SetCommunicationActive(false);
                            }
                        }

                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqNext1 != null)
                    {
                        seqNext1.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Traced, with FAILED sent only for states other than COMPLETE.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqNext1 != null)
                    {
                        seqNext1.DOAction(Sequence.FAILED);
                    }
                }
            }


            /// <summary>
            /// Easy Setup Download Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seqEasySetupDownload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // This is the only handler in this code that turns the communication-active state
                // on itself, at the ALWAYS notification. It turns it off again on COMPLETE.
                try
                {
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnWriteEasySetup = true;
                        // Communication is marked active as soon as the easy-setup write starts.
                        SetCommunicationActive(true);
                        blnSeqAborted = false;
                        seqEasySetupDownload.DOAction(Sequence.FAILED);
                    }

                    // Every state except COMPLETE, including the ALWAYS just handled, sends FAILED
                    // to seqEasySetupDownload.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqEasySetupDownload.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // Only a COMPLETE that follows ALWAYS ends the write.
                        if (blnWriteEasySetup == true)
                        {
                            blnWriteEasySetup = false;
                            // Cleared without checking blnCommActive, which pairs it with the
                            // unconditional call made at ALWAYS.
                            SetCommunicationActive(false);
                        }
                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqEasySetupDownload != null)
                    {
                        seqEasySetupDownload.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Traces the message and fails the easy-setup download unless it had
                    // completed.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqEasySetupDownload != null)
                    {
                        seqEasySetupDownload.DOAction(Sequence.FAILED);
                    }
                }
            }


            /// <summary>
            /// Write Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void seq_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
                // Handles the main download. It acts on seqMainDownload directly rather than on
                // the sender argument.
                try
                {
                    // ALWAYS starts the main write. blnWrite enables the COMPLETE branch, and
                    // blnSeqAborted is reset.
                    if (e.SeqState == Sequence.ALWAYS)
                    {
                        blnWrite = true;
                        blnSeqAborted = false;
                        seqMainDownload.DOAction(Sequence.FAILED);
                    }

                    // Every state that is not COMPLETE, ALWAYS included, sends FAILED to
                    // seqMainDownload.
                    if (e.SeqState != Sequence.COMPLETE)
                    {
                        seqMainDownload.DOAction(Sequence.FAILED);
                    }
                    else if (e.SeqState == Sequence.COMPLETE)
                    {
                        // A COMPLETE without a prior ALWAYS is ignored.
                        if (blnWrite == true)
                        {
                            blnWrite = false;
                            // Ends the communication-active state unconditionally once the main
                            // write completes.
                            SetCommunicationActive(false);
                            if (blnSeqAborted)
                            {
                                return;
                            }
                        }
                    }
                    else if (e.SeqState != Sequence.COMPLETE && seqMainDownload != null)
                    {
                        seqMainDownload.DOAction(Sequence.FAILED);
                    }
                }
                catch (Exception ex)
                {
                    // Traces the error and fails the main download only if it had not reached
                    // COMPLETE.
                    DTGDebuggerHelper.GetInstance.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message);
                    if (e.SeqState != Sequence.COMPLETE && seqMainDownload != null)
                    {
                        seqMainDownload.DOAction(Sequence.FAILED);
                    }
                }
            }
            #endregion

            /// <summary>
            /// Defines SVItems That are to be used by the View
            /// </summary>
            private void RegisterSVDObjects()
            {
                // Registrations run in order. Only NullReferenceException and FormatException are
                // caught, and either one skips every registration after the point of failure. A
                // null from Register for DensityUnit, HightUnit or TempUnit throws on the ItemName
                // access that follows it.
                try
                {

                    // Items in this first group are not stored in fields. A null from Register is
                    // only logged, and registration continues with the next item.
                    if (objSVItems.Register(DataTypeId.Float, "ptrbSensorTemperatureValue.max", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbSensorTemperatureValueUnitMax");
                    }
                    if (objSVItems.Register(DataTypeId.Float, "ptrbSensorTemperatureValue.min", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbSensorTemperatureValueUnitMin");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED16, "ptrbSensorTemperatureValueUnit", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbSensorTemperatureValueUnit");
                    }

                    if (objSVItems.Register(DataTypeId.Int, "TREND_FILTER", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register TREND_FILTER");
                    }

                    if (objSVItems.Register(DataTypeId.Int, "mfrDevID", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register mfrDevID");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED16, "_mfrIdHART", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register _mfrIdHART");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED16, "_mfrDeviceTypeHART", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register _mfrDeviceTypeHART");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED8, "pbSoftwareRevisionHART", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register pbSoftwareRevisionHART");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED16, "ptrbModulType", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbModulType");
                    }

                    if (objSVItems.Register(DataTypeId.UNSIGNED16, "ptrbPrimaryValueUnit", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbPrimaryValueUnit");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbScaleIn0", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn0");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbScaleIn100", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn100");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbScaleIn0Trend", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn0Trend");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbScaleIn100Trend", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn100Trend");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "QvLowRange", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register QVLOWRANGE");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "QvHighRange", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register QVHIGHRANGE");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "QvLowRangeTrend", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register QvLowRangeTrend");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "QvHighRangeTrend", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register QvHighRangeTrend");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "MAX_WP_VALUE", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_MAX_WP_VALUE");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "MAX_WP_VALUE_TREND", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_MAX_WP_VALUE_TREND");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbUpperSensorLimit", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbUpperSensorLimit");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "ptrbLowerSensorLimit", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbLowerSensorLimit");
                    }

                    // These composite names are passed to Register exactly as written, with their
                    // && parts.
                    if (objSVItems.Register(DataTypeId.Float, "&&CurrentLimitMin&&ptrbScaleIn0", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn0 + Min Limit");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "&&CurrentLimitMin&&ptrbScaleIn100", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_ptrbScaleIn100 + Min Limit");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "&&CurrentLimitMax&&ptrbScaleIn0", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_ptrbScaleIn0 + Max Limit");
                    }

                    if (objSVItems.Register(DataTypeId.Float, "&&CurrentLimitMax&&ptrbScaleIn100", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register ptrbScaleIn100 + MaxLimit");
                    }

                    // Registered as a BOOLEAN item like the others in this group. A failure is
                    // logged under a different label than the registered name.
                    if (objSVItems.Register(DataTypeId.BOOLEAN, "&&private&&CommunicationActive", false, DTGSVItemType.SVDONLY) == null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_COMMUNICATION_ACTIVE");
                    }

                    // Register InstanceData Items here
                    LowerLevelItem = objSVItems.Register(DataTypeId.Float, "LowerLevel", false, DTGSVItemType.SVDONLY);
                    // Written by the height-unit handler together with LowerLevelItem and
                    // HeightItem.
                    UpperLevelItem = objSVItems.Register(DataTypeId.Float, "UpperLevel", false, DTGSVItemType.SVDONLY);

                    // Registered as UNSIGNED16, and the item is kept in a field so its
                    // ValueChanged event can be subscribed.
                    densityUnitItem = objSVItems.Register(DataTypeId.UNSIGNED16, "DensityUnit", false, DTGSVItemType.SVDONLY);
                    // The baseline unit is read before subscribing, so the first ValueChanged
                    // converts from the unit present at registration. A non-numeric value throws
                    // FormatException here, which skips everything after it.
                    oldDensityUnit = Convert.ToInt32(objSVItems.GetItemCurrentValue(densityUnitItem.ItemName), objCurrentFrameCulture);
                    densityUnitItem.ValueChanged += new EventHandler<ValueChangedEventArgs>(densityUnitItem_ValueChanged);
                    // Only stored here. No unit conversion in this code touches it.
                    densityItem = objSVItems.Register(DataTypeId.Float, "Density", false, DTGSVItemType.SVDONLY);

                    // The gas density item is registered as a Float and kept in a field.
                    GasDensityItem = objSVItems.Register(DataTypeId.Float, "GasDensity", false, DTGSVItemType.SVDONLY);

                    // Steam and condensate densities are registered as Float items and kept in
                    // fields.
                    steamDensity = objSVItems.Register(DataTypeId.Float, "SteamDensity", false, DTGSVItemType.SVDONLY);
                    condensateDensity = objSVItems.Register(DataTypeId.Float, "CondensateDensity", false, DTGSVItemType.SVDONLY);

                    // The item name is spelled HightUnit, and it must be used exactly as written.
                    HeightUnitItem = objSVItems.Register(DataTypeId.UNSIGNED16, "HightUnit", false, DTGSVItemType.SVDONLY);
                    // Stores the height unit in force at registration, which the height handler
                    // uses as the source unit for its first conversion.
                    oldHeightUnit = Convert.ToInt32(objSVItems.GetItemCurrentValue(HeightUnitItem.ItemName), objCurrentFrameCulture);
                    // Subscribed after the baseline read, so a change can only be handled once
                    // oldHeightUnit holds a value.
                    HeightUnitItem.ValueChanged += new EventHandler<ValueChangedEventArgs>(HeightUnitItem_ValueChanged);
                    // Height is one of the three values rescaled together when the height unit
                    // changes.
                    HeightItem = objSVItems.Register(DataTypeId.Float, "Height", false, DTGSVItemType.SVDONLY);

                    // TempUnit is registered as UNSIGNED16, like the other unit items.
                    TempUnitItem = objSVItems.Register(DataTypeId.UNSIGNED16, "TempUnit", false, DTGSVItemType.SVDONLY);
                    // The starting temperature unit, used as the source unit for the first
                    // conversion in TempUnitItem_ValueChanged.
                    oldTempUnit = Convert.ToInt32(objSVItems.GetItemCurrentValue(TempUnitItem.ItemName), objCurrentFrameCulture);
                    // Subscribed only after oldTempUnit has been read.
                    TempUnitItem.ValueChanged += new EventHandler<ValueChangedEventArgs>(TempUnitItem_ValueChanged);
                    // The ambient, minimum and maximum temperatures are the three values the
                    // temperature-unit handler converts.
                    AmbientTempItem = objSVItems.Register(DataTypeId.Float, "AmbientTemperature", false, DTGSVItemType.SVDONLY);
                    MinAmbientTempItem = objSVItems.Register(DataTypeId.Float, "MinAmbientTemperature", false, DTGSVItemType.SVDONLY);

                    // This is the last registration. The temperature handler does nothing unless
                    // this field and the three before it are non-null.
                    MaxAmbientTempItem = objSVItems.Register(DataTypeId.Float, "MaxAmbientTemperature", false, DTGSVItemType.SVDONLY);
                }
                catch (NullReferenceException ne)
                {
                    // Reports the message and stack trace through objDlg at STACKTRACE level.
                    // Registration is not retried afterwards.
                    objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.STACKTRACE, ne.Message+ne.StackTrace);

                }
                catch (FormatException fe)
                {
                    // A FormatException from a baseline unit conversion ends up here, after the
                    // items registered before it have already been kept.
                    objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.STACKTRACE, fe.Message + fe.StackTrace);
                }
            }

            /// <summary>
            /// Temperature Unit Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void TempUnitItem_ValueChanged(object sender, ValueChangedEventArgs e)
            {
                // Only FormatException is caught here. Any other exception raised while reading or
                // writing the items leaves the handler.
                try
                {
                    // Does nothing until RegisterSVDObjects has filled all four fields. A change
                    // that arrives earlier is not converted later either.
                    if (TempUnitItem != null && AmbientTempItem != null && MinAmbientTempItem != null && MaxAmbientTempItem != null)
                    {
                        // The new unit is read from the item's current value, not from the event
                        // arguments.
                        int currentTempUnitValue = Convert.ToInt32(objSVItems.GetItemCurrentValue(TempUnitItem.ItemName), objCurrentFrameCulture);

                        double minChangedValue;
                        // Each value is read in the old unit, converted by
                        // Helper.ChangeUnitValueHart from oldTempUnit to the new unit, and written
                        // back right away.
                        minChangedValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(MinAmbientTempItem.ItemName), objCurrentFrameCulture);
                        // The source unit is oldTempUnit, so a change from unit A to unit B
                        // rescales this value once, from A to B.
                        objSVItems.PutItemValue(MinAmbientTempItem.ItemName, Helper.ChangeUnitValueHart(minChangedValue, oldTempUnit, currentTempUnitValue));

                        double maxChangedValue;
                        maxChangedValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(MaxAmbientTempItem.ItemName), objCurrentFrameCulture);
                        // Converted with the same pair of units as the minimum.
                        objSVItems.PutItemValue(MaxAmbientTempItem.ItemName, Helper.ChangeUnitValueHart(maxChangedValue, oldTempUnit, currentTempUnitValue));

                        double currentChangedValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(AmbientTempItem.ItemName), objCurrentFrameCulture);
                        // The current ambient temperature is converted last, still against the
                        // previous unit.
                        objSVItems.PutItemValue(AmbientTempItem.ItemName, Helper.ChangeUnitValueHart(currentChangedValue, oldTempUnit, currentTempUnitValue));

                        // Updated only after all three writes, so every conversion uses the same
                        // source unit. If a FormatException stops the work earlier, oldTempUnit
                        // keeps the previous unit even though values written before the failure
                        // are already converted.
                        oldTempUnit = Convert.ToInt32(currentTempUnitValue, objCurrentFrameCulture);
                    }
                }
                catch (FormatException fe)
                {
                    // Reports message and stack through objDlg. The unit baseline is left as it
                    // was at the point of failure.
                    objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.STACKTRACE, fe.Message + fe.StackTrace);
                }
            }

            /// <summary>
            /// Hight Unit Event handler to [this state determines when the Sequence State is changed] DTM Status
            /// </summary>
            /// <param name="sender">object</param>
            /// <param name="e">Event handler</param>
            private void HeightUnitItem_ValueChanged(object sender, ValueChangedEventArgs e)
            {
                // Only FormatException is caught. Other exceptions propagate to whatever raised
                // ValueChanged.
                try
                {
                    // Requires the unit item and all three length items to be registered before
                    // any conversion happens.
                    if (HeightUnitItem != null && HeightItem != null && LowerLevelItem != null && UpperLevelItem != null)
                    {
                        // The new unit code is taken from the item's current value.
                        int currentHeightUnitValue = Convert.ToInt32(objSVItems.GetItemCurrentValue(HeightUnitItem.ItemName), objCurrentFrameCulture);

                        double changedHeightValue;
                        // All three values are read before any of them is written, so each read
                        // sees its value in the previous unit.
                        changedHeightValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(HeightItem.ItemName), objCurrentFrameCulture);
                        double changedLLevelValue;
                        changedLLevelValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(LowerLevelItem.ItemName), objCurrentFrameCulture);
                        double changedULevelValue;
                        changedULevelValue = Convert.ToDouble(objSVItems.GetItemCurrentValue(UpperLevelItem.ItemName), objCurrentFrameCulture);

                        // Both unit codes are cast to PtrbHeightUnit, and
                        // Helper.ChangeHeightUnitValue converts each value from the old unit to
                        // the new one.
                        double currentChangedHeightValue = Helper.ChangeHeightUnitValue(changedHeightValue, (PtrbHeightUnit)oldHeightUnit, (PtrbHeightUnit)currentHeightUnitValue);
                        double currentChangedLLevelValue = Helper.ChangeHeightUnitValue(changedLLevelValue, (PtrbHeightUnit)oldHeightUnit, (PtrbHeightUnit)currentHeightUnitValue);
                        double currentChangedULevelValue = Helper.ChangeHeightUnitValue(changedULevelValue, (PtrbHeightUnit)oldHeightUnit, (PtrbHeightUnit)currentHeightUnitValue);
                        // The writes happen only after every conversion has succeeded, so a
                        // FormatException during the reads leaves all three items untouched.
                        objSVItems.PutItemValue(HeightItem.ItemName, currentChangedHeightValue);
                        objSVItems.PutItemValue(LowerLevelItem.ItemName, currentChangedLLevelValue);
                        objSVItems.PutItemValue(UpperLevelItem.ItemName, currentChangedULevelValue);

                        // The new unit becomes the baseline for the next change, so a later change
                        // from B to C converts from B.
                        oldHeightUnit = Convert.ToInt32(currentHeightUnitValue, objCurrentFrameCulture);
                    }
                }
                catch (FormatException fe)
                {
                    // Reports the message and stack through objDlg. oldHeightUnit keeps its
                    // previous value because the failure happened before it was updated.
                    objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.STACKTRACE, fe.Message + fe.StackTrace);
                }
            }
        }
    }
