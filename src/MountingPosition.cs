using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;


namespace HART264
{
    public sealed class MountingPosition : UserControl, IResource, IView, IDtmActiveXControl, IContextHelp
    {
        #region Private Members

        private string strConnectState = string.Empty;
        private string separator = string.Empty;
        private string mountingPostion = string.Empty;

        /// <summary>
        /// Delcaring the member variables of DTGSVItems.
        /// </summary>
        private DTGSVItems svItems = null;

        /// <summary>
        /// Delcaring the member variables of IFDTManagerCallback.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef = null;

        /// <summary>
        /// Delcaring variable to StartAlways Interface to the DTM.
        /// </summary>
        private IAlwaysView objAlwaysView = null;

        /// <summary>
        /// Delcaring IDlg object to handle the Error Messages.
        /// </summary>
        private IDlg objDlg = null;

        /// <summary>
        /// Variable for Invoke ID.
        /// </summary>
        private string strInvokeID;

        /// <summary>
        /// Variable for Dispose Flag
        /// </summary>
        private bool blnDisposed = false;

        /// <summary>
        /// Variable for Sequence Manager
        /// </summary>
        private DTGSequenceManager sequenceManager = null;

        /// <summary>
        /// Variable for the download sequence
        /// </summary>
        private DTGSequence seqDownload = null;

        private IDlgHelp objHelp = null;

        string strComponentName = "Easy Setup - MountingPosition";

        /// <summary>
        /// Interface variable.
        /// </summary>
        private IView objIView = null;

        /// <summary>
        /// Applet Item Manager declaration.
        /// </summary>
        private IAppletItemManager objAppManager = null;

        /// <summary>
        /// Variable for launch from easy setup.
        /// </summary>
        private bool blnIsLaunchedfromEasySetup = false;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel4;
        private DTGLabel lblWindowName;
        private Label label2;
        private Panel panel5;
        private GroupBox grpProcessVariable;
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private Button btnAdjust;
        private DTGLabelTextUnit txtPressure;
        private DTGLabel lblOpenProcessConn;
        private ToolTip toolTip1;

        #endregion
        
        #region Constructors/Destructors

        /// <summary>
        /// This is the main constructor for MountingPosition.
        /// The assembly's responsibility is instantiating the object 
        /// and calling init.
        /// </summary>
        public MountingPosition()
        {
            InitializeComponent();
            objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler(onHelpRequested);
        }

        /// <summary>
        /// This function is called by Regasm utility to create the 
        /// technology specific required entries in the registry for the ActiveX control.
        /// System.Runtime.InteropServices.ComRegisterFunctionAttribute
        /// </summary>
        /// <param name="type">Type is passed by the utility.</param>
        [ComRegisterFunction]
        [ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            try
            {
                // Open the CLSID key of the component for read and write access.
                Microsoft.Win32.RegistryKey key = 
                    Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + 
					type.GUID.ToString("B"), true);

                // Create the Control SubKey.
                key.CreateSubKey("Control");

                // Create the sub key required for the ActiveX control.
                key.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");

                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                key.CreateSubKey("TypeLib").
                    SetValue("",Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                System.Globalization.CultureInfo invariantculture = 
                    System.Globalization.CultureInfo.InvariantCulture;
                Version libraryVersion = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").
                    SetValue("",libraryVersion.Major.ToString(invariantculture) + "." 
                    + libraryVersion.Minor.ToString(invariantculture));
                key.Close();
            }
            catch(System.Security.SecurityException)
            {
            }
        }

        /// <summary>
        /// This function is called by RegAsm utility to remove the 
        /// technology specific entries from the registry for the ActiveX control.
        /// System.Runtime.InteropServices.ComUnregisterFunctionAttribute
        /// </summary>
        /// <param name="type">Type is passed by the utility</param>
        [ComVisible(false)]
        [ComUnregisterFunction]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                // Delete the cls id of the Activex control.
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree
					( "CLSID\\" + type.GUID.ToString("B"));
            }
            catch(System.Security.SecurityException)
            {
            }
            catch(System.ArgumentException)
            {
            }
        }

        /// <summary>
        /// Releases the components of the control.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// This function contains the event handlers to help in retrieving the resources.
        /// And this function is called in the implementaion of #Jigfdt.Fdt100.IDtmActiveXControl.Init.
        /// </summary>
        private void CultureSet()
        {
            objAlwaysView.Culture += new EventHandler<CustomEventArgs>(ApplyResources);
            objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
            UpdateGUI();
        }

        /// <summary>
        /// This function is used to apply the resources to support 
        /// the multilingual properties for the string.
        /// </summary>
        /// <param name="sender">Sender as object.</param>
        /// <param name="e">#CustomEventArgs as object.</param>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            UpdateDisplay();
        }

        void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e)
        {

             UpdateGUI();

        }

        /// <summary>
        /// The adjust button is enabled only while the frame is unlocked. This runs once from
        /// CultureSet and again on every FDTLockStatus event.
        /// </summary>
        void UpdateGUI()
        {
            if (objAlwaysView.GetFDTLockStatus)
            {
                btnAdjust.Enabled = false;
            }
            else
            {
                btnAdjust.Enabled = true;
            }
        }

        /// <summary>
        /// This function is used to update the label display.
        /// </summary>
        private void UpdateDisplay()
        {
            // Does nothing before Init or after Cleanup. Otherwise the title is built from the
            // menu text, separator, page name and strConnectState.
            if (objAlwaysView != null)
            {
                // Field Label localization
                mountingPostion = objAlwaysView.LoadResString("EASYSETUP_MOUNTINGPOSITION");
                separator = objAlwaysView.LoadResString("DTM_SEPERATOR");
                lblWindowName.Text = objAlwaysView.LoadResString("DTM_EASYSETUP_MENU") +
                    separator + mountingPostion + strConnectState;
                btnAdjust.Text = objAlwaysView.LoadResString("EASYSETUP_MOUNTINGPOSITION_BTN");
                lblOpenProcessConn.Text = objAlwaysView.LoadResString("EASYSETUP_MOUNTINGPOSITION_OPENBYPASS");
                grpProcessVariable.Text = objAlwaysView.LoadResString("EASYSETUP_MOUNTINGPOSITION_PROCESSVARIABLE");
                // Later dialog and trace messages use this localised name in place of the initial
                // English one.
                strComponentName = objAlwaysView.LoadResString("DTM_EASYSETUP") + " - " + mountingPostion;
            }
        }

        /// <summary>
        /// This function is used to Release the objects assigned
        /// for the ActiveX control.
        /// </summary>
        private void Cleanup()
        {
            // Called from both PrepareToRelease and IView.Destroy; blnDisposed makes every call
            // after the first do nothing.
            try
            {
                if (blnDisposed == false)
                {
                    if (dtgCtrlItemHandler1 != null)
                    {
                        // The item handler is unregistered before the view leaves the applet item
                        // manager.
                        dtgCtrlItemHandler1.UnRegister();
                    }

                    // Release the DTM Resources.
                    if (svItems != null)
                    {
                        svItems.AppletItemManager.fncUnRegisterView(this);
                        svItems.Dispose();  // Dispose the subscribed items.
                        svItems = null;
                    }
                    objFDTManagerRef = null; // Release the FDT Manager.
                    // Unsubscribing with new delegate instances still works, because delegates
                    // compare equal when target and method match.
                    objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(ApplyResources);
                    objAlwaysView.FDTLockStatus -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                    objAlwaysView = null;      // Release the DTM Always View.
                    dtgCtrlItemHandler1 = null;
                    blnDisposed = true;
                }
            }
            catch (NullReferenceException nr)
            {
                // objDlg is set only in SetAppletItemManagRef, so the shared dialog instance is
                // fetched here when that never ran.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(strComponentName,
                    SeverityLevel.Critical, nr.Message + nr.StackTrace);
            }
        }

        #endregion

        #region Form EventHandlers

        /// <summary>
        /// Registers the "Write_PV_ZERO_Value" sequence again on each click and forces it to run. A
        /// null sequence ends the click without any message.
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            // To Download the values configured in the download edit boxes.
            GeneralCodes objRetStatus = GeneralCodes.Error;
            seqDownload = sequenceManager.RegisterSequence("Write_PV_ZERO_Value", 0);

            if (seqDownload == null)
            {
                return;
            }

            objRetStatus = seqDownload.Force();
            if (objRetStatus != GeneralCodes.OK)
            {
                // "Not needed" and "already running" are reported as information. Every other
                // failing code is reported as an error.
                if (objRetStatus == GeneralCodes.SequenceNotNeeded)
                {
                    objDlg.DTGErrorMsg(strComponentName,
                        SeverityLevel.Information,
                        "There is no change in the values, Sequence is no needed!");
                }
                else if (objRetStatus == GeneralCodes.SequenceRunning)
                {
                    objDlg.DTGErrorMsg(strComponentName,
                        SeverityLevel.Information,
                        "Sequence is running in background, Please Wait!");
                }
                else
                {
                    objDlg.DTGErrorMsg(strComponentName,
                        SeverityLevel.Error,
                        "Error in Starting Sequence");
                }
            }
            
        }

        /// <summary>
        /// Hooked in the constructor, but it needs svItems and objAlwaysView, which exist only
        /// after SetAppletItemManagRef and Init and until Cleanup; outside that no help is shown.
        /// </summary>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (svItems == null || objAlwaysView == null)
            {
                return;
            }
            string helpFileName = svItems.FetchHelpFileName();
            // The country code string is converted with the frame culture.
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode, objAlwaysView.CurrentFrameCulture), helpFileName);                               
        }


        private void btnAdjust_MouseEnter(object sender, EventArgs e)
        {
            // This English text is used when objAlwaysView is null, before Init or after Cleanup.
            string msgStr = "Correction of the mounting position to zero";
            // Local variable for setting the text  
            if (objAlwaysView != null)
            {
                msgStr = objAlwaysView.LoadResString("EASYSETUP_MOUNT_ZERO_ADJ");
            }

            toolTip1.SetToolTip((Control)(sender), msgStr);
        }

        /// <summary>
        /// This function opens the Error dialog to display error messages. Also
        /// logs message to the DebugTrace.
        /// </summary>
        /// <param name="ex">Exception.</param>
        private void CloseOnError(Exception ex)
        {
            // Init may fail before SetAppletItemManagRef set objDlg, so the shared dialog is
            // fetched then; before objAlwaysView is set only the log is written.
            if (objDlg == null)
            {
                objDlg = Dlg.GetInstance;
            }
            if (objAlwaysView != null)
            {
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            }

            DebugTrace.LogError(strComponentName,"Exception:"+ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
        }
        #endregion
        #region IResource Methods

        /// <summary>
        /// Returns null before Init and after Cleanup, because the resource lookup goes through
        /// objAlwaysView.
        /// </summary>
        string IResource.GetTextFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            else
            {
                return objAlwaysView.LoadResString(ResourceId);
            }
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            else
            {
                return (Icon)objAlwaysView.LoadResIcon(ResourceId);
            }
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            else
            {
                return (Image)objAlwaysView.LoadResImage(ResourceId);
            }
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
            this.blnIsLaunchedfromEasySetup = true;
        }

        /// <summary>
        /// This page is always the last one in the easy setup flow. The index and error flag are
        /// left as the caller passed them.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            IsLastControl = true;            
        }

        #endregion

        #region IDtmActiveXControl Methods

        /// <summary>
        /// Wires this page into the frame. Order matters: the view must be registered before the
        /// applet item manager is fetched, and strInvokeID is stored only on success because
        /// CloseActivex later needs it.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                // Start of DTGSVItems initialisations.
                // Get the IFDTManagerCallBack Interface
                this.objFDTManagerRef = dtm as IFDTManagerCallback;

                bool blnRetVal = false;
                // Fetch the Always View Interface variable 
                IDTMStartAlwaysCallback objStartAlwaysView = objFDTManagerRef.FetchStartAlwaysView();
                this.objAlwaysView = (IAlwaysView)objStartAlwaysView;

                // Register this view with the AppletItemManager
                this.objIView = this;
                // On a false return the control gives up before the item handler or form are
                // registered, so Cleanup later finds nothing of theirs to release.
                blnRetVal = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView,invokeId, functionCall);

                // Retrun value based upon the success of the registration.
                if (blnRetVal == false)
                {
                    DebugTrace.LogError(strComponentName, "Returning since not registered.");
                    return false;
                }

                // Get the Applet Item Manager handle from the FDT manager.
                objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();
                dtgCtrlItemHandler1.Register(objAppManager, this);

                // Register the Mounting Position Form
                GeneralCodes retValue = objAppManager.fncStartFormbyRef(ref objIView, "HART264.MountingPosition");

                // UpdateDisplay sets the captions, and CultureSet subscribes to frame events and
                // touches btnAdjust, so both must run on the UI thread. Through BeginInvoke they
                // run once the message loop gets to them, after Init has returned.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate { UpdateDisplay(); CultureSet(); }); //call your method in UI thread
                }
                else
                {
                    // Update the display.
                    UpdateDisplay();
                    CultureSet();
                }

                // Checked only after the culture and lock events are hooked, so those
                // subscriptions exist even when the form failed to start.
                if (retValue != GeneralCodes.OK)
                {
                    return false;
                }
                strInvokeID = invokeId;
                
                // The control is resized to 758 by 644 only after a successful start.
                this.Size = new Size(758, 644);
                return true;
            }
            catch (Exception exp)
            {
                // The error is shown and logged before anything leaves Init.
                CloseOnError(exp);
                if (exp.InnerException != null)
                {
                    throw exp.InnerException;
                }
                throw;
            }
        }

        /// <summary>
        /// CloseActivex is called only when the page was started from easy setup. Cleanup then
        /// runs, and the method always reports true.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Close the Activex.
            if (blnIsLaunchedfromEasySetup == true)
            {
                svItems.CloseActivex(strInvokeID);
            }
            Cleanup();
            return true;
        }

        #endregion

        int IContextHelp.ContextHelpID
        {
            get { return 1060; }
        }

        #region IView Methods

        /// <summary>
        /// This function is called by the FDT frame application to destroy the active X control 
		/// from the memory.
        /// </summary>
        /// <returns>Returns the status of the Active control destroyed.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        ViewResult IView.Destroy()
        {
            /*Remove the links from the RM table.*/
            Cleanup();

            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// This function is called by the Applet Item Manager, when a change in the value
        /// of the subscribed data.
        /// </summary>
        /// <param name="lAppletItemHandle">
        ///		This is the Handle of the Applet item.
        /// </param>
        /// <param name="bShadowValue">
        ///		A Shadow value.
        /// </param>
        /// <param name="lStateInfo">
        ///		Current state information.
        /// </param>
        /// <param name="lUserlong">
        ///		Notification ID
        /// </param>
        /// <returns>This returns the status of the item value changed.</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, 
            int lStateInfo, int lUserlong)
        {
            try
            {
                // A state of 0 is ignored. Notifications that arrive before SetAppletItemManagRef,
                // or for handles svItems does not know, are also answered with success.
                if (lStateInfo == 0)
                {
                    return ViewResult.OK;
                }

                if (svItems == null)
                {
                    return ViewResult.OK;
                }

                // variable declaration.
                DTGSVItem svItem = null;
                object objValue = null;

                // Get the item from the handle.
                svItem = svItems.GetItemByHandle(lAppletItemHandle);

                if (svItem == null)
                {
                    return ViewResult.OK;
                }

                // Get the current value of the item.
                objValue = svItems.GetItemCurrentValue(svItem);

                switch (svItem.ItemName)
                {
                    #region DTM_PREPARETORELEASE_SUBSCRIPTION
                    // Either release item closes the control, but only when its value converts to
                    // true under the frame culture.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        // Read the returned value.
                        bool blnValue = Convert.ToBoolean(objValue, objAlwaysView.CurrentFrameCulture);

                        // Close the Active x control if the dtm is released.
                        if (blnValue == true)
                        {
                            svItems.CloseActivex(strInvokeID);
                        }
                        break;
                    #endregion
                }
                return ViewResult.OK;
            }
            catch (NullReferenceException nr)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(strComponentName,
                    SeverityLevel.Critical, nr.Message + nr.StackTrace);
                return ViewResult.Failed;
            }
        }
        /// <summary>
        /// This function sets the FDT Applet Item Manager reference.
        /// </summary>
        /// <param name="lViewHandle">The view handle.</param>
        /// <param name="clsAppletItemManager">Applet Item Manager reference.</param>
        /// <returns>Return value indicating if the method was success.</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Called by the applet item manager. svItems, sequenceManager and objDlg are created
            // only here, and btnAdjust_Click, onHelpRequested and NotifyChanged all depend on
            // them.
            try
            {
                bool blnRetValue = false;
                ViewResult retStatus = ViewResult.Failed;
                this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                sequenceManager = new DTGSequenceManager(svItems);

                objDlg = svItems.Dialog;

                blnRetValue = svItems.RegisterFDTItems();
                if (blnRetValue == false)
                {
                    return retStatus;
                }
                // This subscription makes the frame call NotifyChanged when the DTM is being
                // released, so the page can close itself.
                if (svItems.Register(DataTypeId.BOOLEAN,
                    "&&private&&PreparetoReleaseComm", false, DTGSVItemType.NotNeeded) == null)
                {
                    return retStatus;
                }
                return ViewResult.OK;
            }
            catch (NullReferenceException nr)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(strComponentName,
                    SeverityLevel.Critical, nr.Message + nr.StackTrace);
                return ViewResult.Failed;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.grpProcessVariable = new System.Windows.Forms.GroupBox();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.txtPressure = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.lblOpenProcessConn = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpProcessVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(534, 148);
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblWindowName);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(534, 25);
            this.panel4.TabIndex = 1;
            // 
            // lblWindowName
            // 
            this.lblWindowName.AutoSize = true;
            this.lblWindowName.Caption = "Easy Setup - Correction of the Mounting position with pressure zero";
            this.lblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowName.LabelTextID = "";
            this.lblWindowName.Location = new System.Drawing.Point(4, 4);
            this.lblWindowName.Name = "lblWindowName";
            this.lblWindowName.ObjectNameLabel = "";
            this.lblWindowName.SetPrecision = 0;
            this.lblWindowName.Size = new System.Drawing.Size(389, 13);
            this.lblWindowName.TabIndex = 1;
            this.lblWindowName.Text = "Easy Setup - Correction of the Mounting position with pressure zero";
            this.lblWindowName.ToolTipTextID = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.dtgCtrlItemHandler1);
            this.panel5.Controls.Add(this.grpProcessVariable);
            this.panel5.Controls.Add(this.lblOpenProcessConn);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 29);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(534, 119);
            this.panel5.TabIndex = 7;
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(292, 38);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(47, 10);
            this.dtgCtrlItemHandler1.TabIndex = 3;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // grpProcessVariable
            // 
            this.grpProcessVariable.BackColor = System.Drawing.Color.Transparent;
            this.grpProcessVariable.Controls.Add(this.btnAdjust);
            this.grpProcessVariable.Controls.Add(this.txtPressure);
            this.grpProcessVariable.Location = new System.Drawing.Point(18, 38);
            this.grpProcessVariable.Margin = new System.Windows.Forms.Padding(0);
            this.grpProcessVariable.Name = "grpProcessVariable";
            this.grpProcessVariable.Size = new System.Drawing.Size(501, 62);
            this.grpProcessVariable.TabIndex = 5;
            this.grpProcessVariable.TabStop = false;
            this.grpProcessVariable.Text = "EASYSETUP_MOUNTINGPOSITION_PROCESSVARIABLE";
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(371, 15);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(117, 23);
            this.btnAdjust.TabIndex = 1;
            this.btnAdjust.Text = "DTM_ADJUST";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            this.btnAdjust.MouseEnter += new System.EventHandler(this.btnAdjust_MouseEnter);
            // 
            // txtPressure
            // 
            this.txtPressure.AcceptsReturn = false;
            this.txtPressure.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPressure.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPressure.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtPressure.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtPressure.AutoSize = true;
            this.txtPressure.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtPressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPressure.CaptionLabel = "EASYSETUP_MOUNTINGPOSITION_PRESSURE";
            this.txtPressure.CaptionUnit = "";
            this.txtPressure.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPressure.CycleTimeText = ((short)(10));
            this.txtPressure.CycleTimeUnit = ((short)(0));
            this.txtPressure.HideSelection = true;
            this.txtPressure.LabelTextId = "EASYSETUP_MOUNTINGPOSITION_PRESSURE";
            this.txtPressure.LeftLabel = 0;
            this.txtPressure.LeftText = 130;
            this.txtPressure.LeftUnit = 236;
            this.txtPressure.Lines = new string[0];
            this.txtPressure.Location = new System.Drawing.Point(6, 18);
            this.txtPressure.MaxLength = 32767;
            this.txtPressure.MaxLimt = "";
            this.txtPressure.MinLimt = "";
            this.txtPressure.Multiline = false;
            this.txtPressure.Name = "txtPressure";
            this.txtPressure.ObjectNameDispVal = "";
            this.txtPressure.ObjectNameText = "ptrbPrimaryValue";
            this.txtPressure.ObjectNameUnit = "ptrbPrimaryValueUnit";
            this.txtPressure.PasswordChar = '\0';
            this.txtPressure.ReadOnly = false;
            this.txtPressure.RegisterStatusText = false;
            this.txtPressure.RegisterStatusUnit = false;
            this.txtPressure.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPressure.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Dynamic;
            this.txtPressure.SetPrecision = 4;
            this.txtPressure.ShowIcon = true;
            this.txtPressure.Size = new System.Drawing.Size(348, 20);
            this.txtPressure.SuppressResize = true;
            this.txtPressure.TabIndex = 2;
            this.txtPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPressure.TextWidth = 100;
            this.txtPressure.ToolTipIcon = null;
            this.txtPressure.ToolTipText = "EASYSETUP_MOUNTINGPOSITION_PRESSURE";
            this.txtPressure.UnitTextId = "";
            this.txtPressure.UseSystemPasswordChar = false;
            this.txtPressure.VisibleLabel = true;
            this.txtPressure.VisibleUnit = true;
            this.txtPressure.WidthLabel = 100;
            this.txtPressure.WidthUnit = 110;
            this.txtPressure.WordWrap = false;
            // 
            // lblOpenProcessConn
            // 
            this.lblOpenProcessConn.AutoSize = true;
            this.lblOpenProcessConn.Caption = "EASYSETUP_MOUNTINGPOSITION_OPENBYPASS";
            this.lblOpenProcessConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenProcessConn.LabelTextID = "";
            this.lblOpenProcessConn.Location = new System.Drawing.Point(18, 18);
            this.lblOpenProcessConn.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpenProcessConn.Name = "lblOpenProcessConn";
            this.lblOpenProcessConn.ObjectNameLabel = "";
            this.lblOpenProcessConn.SetPrecision = 0;
            this.lblOpenProcessConn.Size = new System.Drawing.Size(302, 13);
            this.lblOpenProcessConn.TabIndex = 4;
            this.lblOpenProcessConn.Text = "EASYSETUP_MOUNTINGPOSITION_OPENBYPASS";
            this.lblOpenProcessConn.ToolTipTextID = "";
            // 
            // MountingPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "MountingPosition";
            this.Size = new System.Drawing.Size(534, 148);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grpProcessVariable.ResumeLayout(false);
            this.grpProcessVariable.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
