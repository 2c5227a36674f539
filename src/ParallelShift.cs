namespace HART264
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	using Microsoft.Win32;
	using System.Drawing;

	using DRAVEVIO.DTM500.Library;
	using Jigfdt.Fdt100;

	/// <summary>
	/// Summary description for ParallelShift.
	/// </summary>
	public sealed class ParallelShift : System.Windows.Forms.UserControl, IResource, IView, IDtmActiveXControl, IContextHelp
	{
		// <summary>
		// Variable that will hold all parameters  
		// </summary>
		private DTGSVItems svItems;

		// <summary>
		// Reference to the FDT Manager Callback Reference held 
		// </summary>
		private IFDTManagerCallback objFDTManagerRef;

		// <summary>
		// Reference to the Always View
		// </summary>
		private IAlwaysView objAlwaysView;

		// <summary>
		// Reference to the Message Broker
		// </summary>
		private IDlg objDlg;

		// <summary>
		// Save the invoke id passed at init
		// </summary>
		private string strInvokeID;

		// <summary>
		// Flag for checking if cleanup has been completed
		// </summary>
		private bool blnDisposed;

		// <summary>
		// This is used to store the sequence manager
		// </summary>
		private DTGSequenceManager sequenceManager;

		// <summary>
		// This is used to store the download sequence
		// </summary>
		private DTGSequence seqDownload;

		// <summary>
		// Reference to the Dlghelp object.
		// </summary>
		private IDlgHelp objHelp;

		// <summary>
		// Bool variable to maintain the state whether the control is launched from easy setup window
		// </summary>
		private bool blnIsLaunchedfromEasySetup;

		// <summary>
		// IView Interface Reference
		// </summary>
		private IView objIView;

		/// <summary>
		/// Reference to the Applet Item Manager
		/// </summary>
		private IAppletItemManager objAppManager;

		// Additional declarations
		private string strConnectState = string.Empty;
		private string separator = string.Empty;
		private string parallelShift = string.Empty;

		// <summary>
		// Required designer variable.
		// </summary>
		private System.ComponentModel.IContainer components;
		private DTGCtrlItemHandler dtgCtrlItemHandler1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel7;
		private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLblCmbUnit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Panel panel2;
		private DRAVEVIO.DTM500.Library.DTGLabel lblWindowName;
		private System.Windows.Forms.Panel panel5;
		private DRAVEVIO.DTM500.Library.DTGLabel lblMatchingOutput;
		private System.Windows.Forms.GroupBox grpParallelShift;
		private DTGLabelTextUnit txtShiftProcessTo;
		private System.Windows.Forms.Button btnExecute;
		private DTGLabelTextUnit txtProcessValue;
		private System.Windows.Forms.ToolTip toolTip1;
		private string strComponentName = "Easy Setup - ParallelShift";
        
		public ParallelShift()
		{
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These widths are set after InitializeComponent and replace the designer sizes of 377
			// and 317, so both rows come out 335 wide.
			this.txtProcessValue.Width = 335;
			this.txtShiftProcessTo.Width = 335;

			// Instantiating Help object.
			this.objHelp = new DlgHelp();
			this.HelpRequested += new HelpEventHandler(this.onHelpRequested);

		}

		// <summary>
		// This method is called when the DTM is registered.
		// This method performs the necessary registry settings to let this ActiveX DTM behave as a FDT2.0 DTM.
		// </summary>
		// <param name="type">Contains the type of the object.</param>
		// <Returns>void</Returns>
		[ComRegisterFunction()]
		[ComVisible(false)]
		static void RegisterFunction(Type type)
		{
			// Only SecurityException is caught. Keys written before a failure stay in the
			// registry.
			try 
			{
				// open the CLSID for our class
				RegistryKey clsidKey = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
				// add a control sub key
				clsidKey.CreateSubKey("Control");
				// add a key to say we are an ActiveX control
				clsidKey.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
				// add a misc status value - this tells the ActiveX control container that the control wants to be resized
				clsidKey.CreateSubKey("MiscStatus").SetValue("", "131457");
				// set the TypeLib value
				clsidKey.CreateSubKey("TypeLib").SetValue("", System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
				// and the version for our control
				System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
				Version v = type.Assembly.GetName().Version;
				clsidKey.CreateSubKey("Version").SetValue("", v.Major.ToString(culture) + "." + v.Minor.ToString(culture));
				clsidKey.Close();
			}
			catch(System.Security.SecurityException) 
			{
				// no rights to create/open the key
			}
		}
     
		// <summary>
		// This method unregisters runtime References to the Pro_DV DTM
		// </summary>
		// <param name='type'>Type of the class</param>
		// <Returns>void</Returns>
		[ComUnregisterFunction()]
		[ComVisible(false)]
		static void Unregisterfunction(Type type)
		{
			try 
			{
				// delete the CLSID key
				Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
			}
			catch(System.Security.SecurityException) 
			{
				// no rights to delete the key
			}
				// Catch any exceptions which might be thrown because, a.) the component that we are trying to register is not found and/or does not 
				// have a valid registry entry to unister. b.) component name has not been set correctly. c.) some other exception in COM/CLR.  
			catch (ArgumentException) 
			{
			}
		}

		// <summary>
		// This gets an Icon from the Resource
		// </summary>
		// <param name="ResourceId">Resource Identifier</param>
		// <Returns>Icon</Returns>
		Icon IResource.GetIconFromResource(string ResourceId)
		{
			// The resource getters return null until Init has set objAlwaysView, and again after
			// Cleanup has cleared it.
			if (this.objAlwaysView == null)
			{
				return null;
			}
           
			return (Icon)this.objAlwaysView.LoadResIcon(ResourceId);
		}

		// <summary>
		// This gets an Image from the Resource
		// </summary>
		// <param name="ResourceId">Resource Identifier</param>
		// <Returns>Image</Returns>
		Image IResource.GetImageFromResource(string ResourceId)
		{
			if (this.objAlwaysView == null)
			{
				return null;
			}
            
			return (Image)this.objAlwaysView.LoadResImage(ResourceId);
		}

		// <summary>
		// Get the Text for any resource item
		// </summary>
		// <param name="ResourceId">Resource Identifier of the String</param>
		// <Returns>string</Returns>
		string IResource.GetTextFromResource(string ResourceId)
		{
			if (this.objAlwaysView == null)
			{
				return null;
			}

			return this.objAlwaysView.LoadResString(ResourceId);
		}

		// <summary>
		// To let know the View that it is launched from easy setup window
		// </summary>
		// <Returns>void</Returns>
		void IResource.IsLaunchedFromEasySetUp()
		{
			this.blnIsLaunchedfromEasySetup = true;
		}

		// <summary>
		// Notification of launch type.
		// </summary>
		// <paramref name="IsLaunchedfromMDI">Treu if launched from MDI</paramref>
		// <Returns>void</Returns>
		bool IResource.IsLaunchedfromMDI
		{
			set
			{
				// do nothing
			}
		}
	
		// <summary>
		// To retrieve the control index and isLastControl status, when the control is launched from the Easy Setup window
		// </summary>
		// <paramref name="NextControlIndex">Control index of the next control in list.</paramref>
		// <paramref name="IsLastControl">True, if the next is last control</paramref>
		// <paramref name="IsError">True, if there is any error.</paramref>
		// <Returns>void</Returns>
		void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
		{
			// This view always reports itself as the last control. NextControlIndex and IsError
			// are left as the caller passed them.
			IsLastControl = true;
		}

		// <summary>
		// To Perform Audit Trail Variable Event
		// </summary>
		// <paramref name="ParameterName">Parameter/Description/Method Name</paramref>
		// <paramref name="ChangedFrom">Changed From Value</paramref>
		// <paramref name="ChangedTo">Changed To Value</paramref>
		// <Returns>void</Returns>
		void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
		{
			this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
		}

		// <summary>
		// Update the Parameter's State in Housing.
		// This is used in Enhancement of Easy Setup FDT1.2 to update reboot dependent parameter state.
		// </summary>
		// <paramref name="ObjectName">Object Name</paramref>
		// <paramref name="ParameterState">Parameter State</paramref>
		// <Returns>void</Returns>
		void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
		{
			// do nothing
		}

		// <summary>
		// To Initilize and to pass the required parameters to the dtm control.
		// </summary>
		// <paramref name="invokeId">invoke id string passed for the div</paramref>
		// <paramref name="functionCall">To Invoke the corresponding code in DTM</paramref>
		// <paramref name="dtm">To obtain the reference to the FDT Manager</paramref>
		//Returns>Returns true if success else fails</Returns>
		bool IDtmActiveXControl.Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
		{
			try
			{
				// If dtm does not implement IFDTManagerCallback, this gives null, and the next
				// call throws into the catch block below.
				this.objFDTManagerRef = dtm as IFDTManagerCallback;
				bool blnReturnValue = false;

				IDTMStartAlwaysCallback objStartAlwaysView = this.objFDTManagerRef.FetchStartAlwaysView();
				this.objAlwaysView = (IAlwaysView) objStartAlwaysView;

				this.objIView = this;
				// objIView is passed by ref, so the manager may replace the field's reference.
				blnReturnValue = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref this.objIView, invokeId, functionCall);

				if (blnReturnValue == false)
				{
					DebugTrace.LogError(this.strComponentName, "Returning since not registered.");
					return false;
				}
                
				this.objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();

				this.dtgCtrlItemHandler1.Register(this.objAppManager, this);

				// The captions are loaded even when the form fails to start. nReturn is checked
				// only afterwards.
				GeneralCodes nReturn = this.objAppManager.fncStartFormbyRef(ref this.objIView, "HART264.ParallelShift");

				// Init may arrive off the UI thread, and UpdateDisplay sets the captions while
				// CultureSet subscribes to events and changes btnExecute, so the work is posted to
				// the UI thread. BeginInvoke does not wait, so both may run after Init has returned.
				if(this.InvokeRequired)
				{
					this.BeginInvoke(new MethodInvoker(this.UpdateDisplay));
					this.BeginInvoke(new MethodInvoker(this.CultureSet));
				}
				else
				{
					this.UpdateDisplay();
					this.CultureSet();
				}

				if (nReturn != GeneralCodes.OK)
				{
					return false;
				}

				// The invoke id and the size are stored only after the form started with
				// OK. Every earlier return leaves them unset.
				this.strInvokeID = invokeId;
				this.Size = new System.Drawing.Size(758, 644);

				// Returns true if success
				return true;
			}
			catch (Exception E)
			{
				this.CloseOnError(E);
				if (E.InnerException != null)
				{
					throw E.InnerException;
				}
				throw;
			}
		}
		
		// <summary>
		// This method does the cleanup operation for the parameters allocated
		// ie. when DTM is killed.
		// </summary>
		// <Returns>Returns true if success</Returns>
		bool IDtmActiveXControl.PrepareToRelease()
		{
			// CloseActivex goes through svItems, so it has to run before Cleanup disposes svItems
			// and sets it to null.
			if(this.blnIsLaunchedfromEasySetup)
			{
				this.svItems.CloseActivex(this.strInvokeID);
			}

			this.Cleanup();
			return true;
		}

		// <summary>
		// IView Destroy method implementation.
		// </summary>
		// <Returns>void</Returns>
		ViewResult IView.Destroy()
		{
			this.Cleanup();
			return ViewResult.OK;
		}

		// <summary>
		// IView Hide Method Implementation.
		// </summary>
		// <Returns>void</Returns>
		ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}

		// <summary>
		// This method is used to notify the change of a variable.
		// </summary>
		// <paramref name='lAppletItemHandle'>Variable identifier.</paramref>
		// <paramref name='bShadowValue'>Determines the value is to be taken from shadow or persistent DD.</paramref>
		// <Returns>Execution status.</Returns>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			try
			{
				// A notification is acknowledged without action when its state info is zero, when
				// it arrives before SetAppletItemManagRef has built svItems, or when its handle is
				// not registered with this view.
				if (lStateInfo == 0)
				{
					return ViewResult.OK;
				}

				if (this.svItems == null)
				{
					return ViewResult.OK;
				}

				DTGSVItem objConcernedSVItem = this.svItems.GetItemByHandle(lAppletItemHandle);

				if (objConcernedSVItem == null)
				{
					return ViewResult.OK;
				}

				object objValue = this.svItems.GetItemCurrentValue(objConcernedSVItem);
	
				switch (objConcernedSVItem.ItemName)
				{
					case "&&private&&PreparetoRelease":
					case "&&private&&PreparetoReleaseComm":
						// The release item is registered as an integer, so any nonzero value reads
						// as true: 1 closes the ActiveX, and 0 leaves the view open.
						bool blnPrepareToRelease = Convert.ToBoolean(objValue, this.objAlwaysView.CurrentFrameCulture);
						if (blnPrepareToRelease)
						{
							this.svItems.CloseActivex(this.strInvokeID);
						}
						break;
				}
				return ViewResult.OK;
			}
            
			catch (System.NullReferenceException objNullRefExp)
			{
				if (this.objDlg == null)
				{
					this.objDlg = Dlg.GetInstance;
				}

				this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Information, objNullRefExp.Message + objNullRefExp.StackTrace);
				return ViewResult.Failed;
			}
		}

		// <summary>
		// To Set the AppletItemManager Reference to the Control
		// </summary>
		// <paramref name="lViewHandle">View Handle</paramref>
		// <paramref name="clsAppletItemManager">AppletItemManager Interface Handle</paramref>
		// <Returns>Returns the status</Returns>
		ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
			try
			{
				ViewResult eRetVal = ViewResult.Failed;
				// The order matters: the sequence manager and the dialog both come from this
				// svItems instance. btnExecute_Click uses the sequence manager built here.
				this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
				this.sequenceManager = new DTGSequenceManager(this.svItems);
				this.objDlg = this.svItems.Dialog;

				if (!this.svItems.RegisterFDTItems())
				{
					return eRetVal;
				}

				// This registers the release item that NotifyChanged watches. If registration
				// fails, the result is VIEWFAIL, but svItems and sequenceManager stay assigned.
				if (this.svItems.Register(DataTypeId.Int, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.SPECIFIC_VARIABLE) == null)
				{
					return eRetVal;
				}
           
				return ViewResult.OK;
			}
			catch (NullReferenceException objNullRefExp)
			{
				if (this.objDlg == null)
				{
					this.objDlg = Dlg.GetInstance;
				}

				this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Information, objNullRefExp.Message + objNullRefExp.StackTrace);
				return ViewResult.Failed;
			}
		}

		// <summary>
		// To Show the Control.
		// </summary>
		// Returns>Returns the execution status</Returns>
		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}

		//This property returns the context help id corresponding to the particular View File.
		int IContextHelp.ContextHelpID
		{
			get
			{
				return 1089;
			}
		}

		// <summary>
		// Show messagebox to the user for any exceptions
		// </summary>
		// <paramref name="ex">Exception</paramref>
		// <Returns>void</Returns>
		private void CloseOnError(System.Exception ex)
		{
			// A localized critical message is shown first, then the message and stack trace are
			// logged. Init may fail before SetAppletItemManagRef set objDlg, so the shared dialog
			// is fetched then; before objAlwaysView is set only the log is written.
			if (this.objDlg == null)
			{
				this.objDlg = Dlg.GetInstance;
			}

			if (this.objAlwaysView != null)
			{
				this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Critical, this.objAlwaysView.LoadResString("DTM_FATAL_ERROR"));			
			}

			DebugTrace.LogError(this.strComponentName, "Exception:" + ex.Message);
			DebugTrace.LogError(this.strComponentName, "Stack Trace :" + ex.StackTrace);
		}
		
		// <summary>
		// To Set the Culture Info
		// </summary>
		private void CultureSet()
		{
			this.objAlwaysView.Culture += new System.EventHandler<CustomEventArgs>(this.ApplyResources);
			this.objAlwaysView.FDTLockStatus += new System.EventHandler<CustomEventArgs>(this.objAlwaysView_UserLevelUpdate);
			UpdateGUI();
		}
		/// <summary>
		/// To Update the GUI with the User Level 
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">CustomEventArgs</param>
		private void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e)
		{
			UpdateGUI();
		}

		/// <summary>
		/// To Update the GUI with the User Level 
		/// </summary>
		private void UpdateGUI()
		{
			// Execute is disabled while the FDT lock status is set. It is checked again on every
			// FDTLockStatus event.
			if(this.objAlwaysView.GetFDTLockStatus)
				this.btnExecute.Enabled = false;
			else
				this.btnExecute.Enabled = true;
		}

		/// <summary>
		/// UpdateDisplay method
		/// </summary>
		private void UpdateDisplay()
		{
			if(this.objAlwaysView != null)
			{
				lblMatchingOutput.Text = objAlwaysView.LoadResString("EASYSETUP_PARALLELSHIFT_MATCHINGOUTPUT");
				btnExecute.Text = objAlwaysView.LoadResString("DTM_EXECUTE");
				strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
				parallelShift = objAlwaysView.LoadResString("EASYSETUP_PARALLELSHIFT");
				separator = objAlwaysView.LoadResString("DTM_SEPERATOR");
				// The title joins the pieces in this order. For example, resources "A", "/", "B"
				// and "Online" give "A/B - Online".
				lblWindowName.Text = objAlwaysView.LoadResString("DTM_EASYSETUP_MENU") + separator + parallelShift + strConnectState;
				grpParallelShift.Text = parallelShift;

				// The localized name replaces the default from here on, so later messages and log
				// entries use it.
				strComponentName = objAlwaysView.LoadResString("DTM_EASYSETUP") + " - " + parallelShift;
			}
		}

		// <summary>
		// Culture Changed / Initilize it
		// </summary>
		// <paramref name="sender">object sender</paramref>
		// <paramref name="e">Custom EventArgs e</paramref>
		private void ApplyResources(object sender, CustomEventArgs e)
		{
			this.UpdateDisplay();
		}
        
		// <summary>
		// Cleanup all the resource used
		// </summary>
		private void Cleanup()
		{
			try
			{
				// Both PrepareToRelease and IView.Destroy call Cleanup, and the host may call
				// both, so the flag makes the teardown run once.
				if (this.blnDisposed)
				{
					return;
				}

				if (this.dtgCtrlItemHandler1 != null)
				{
					this.dtgCtrlItemHandler1.UnRegister();
				}

				// The view is unregistered through svItems.AppletItemManager, so this has to
				// happen before svItems is disposed.
				if (this.svItems != null)
				{
					this.svItems.AppletItemManager.fncUnRegisterView(this);
					this.svItems.Dispose();
					this.svItems = null;
				}

				this.objFDTManagerRef = null;
				// The handlers are removed before objAlwaysView is cleared, because removing them
				// needs the reference.
				this.objAlwaysView.Culture -= new System.EventHandler<CustomEventArgs>(this.ApplyResources);
				this.objAlwaysView.FDTLockStatus -= new System.EventHandler<CustomEventArgs>(this.objAlwaysView_UserLevelUpdate);
				this.objAlwaysView = null;
				this.dtgCtrlItemHandler1 = null;

				// blnDisposed is set only after every step has run. A NullReferenceException
				// partway through leaves it false, so a later call to Cleanup starts again from
				// the top.
				this.blnDisposed = true;
			}
			catch (NullReferenceException objNullRefExp)
			{
				if (this.objDlg == null)
				{
					this.objDlg = Dlg.GetInstance;
				}

				this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Information, objNullRefExp.Message + objNullRefExp.StackTrace);
			}
		}

		/// <summary>
		/// Help event handler.
		/// </summary>
		/// <paramref name="sender"></paramref>
		/// <paramref name="hlpevent">Contains the help id.</paramref>
		/// <returns>void</returns>
		private void onHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// svItems and objAlwaysView exist only between Init and Cleanup.
			if (this.svItems == null || this.objAlwaysView == null)
			{
				return;
			}

			string strCategory = svItems.FetchHelpFileName();
			objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, strCategory);
						
		}
		private void btnExecute_MouseHover(object sender, System.EventArgs e)
		{
			// This English text is used when no resource view is available yet.
			string msg = "Matching a level reverence";
			if (objAlwaysView != null)
			{				
				msg = this.objAlwaysView.LoadResString("EASYSETUP_MOUNT_REFERENCE");
			}
			
			toolTip1.SetToolTip((Control)sender, msg);
		}

		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			GeneralCodes nResult = GeneralCodes.Error;

			// The sequence is registered again on every click, and the result replaces
			// seqDownload. If registration returns null, the click does nothing.
			this.seqDownload = this.sequenceManager.RegisterSequence("Write_OP_PERC_LOW", 0);
			if (this.seqDownload == null)
			{
				return;
			}
			// Force starts the device write. OK shows nothing here. SequenceNotNeeded and
			// SequenceRunning show warnings, and any other code shows a critical error.
			nResult = this.seqDownload.Force();
			if (nResult != GeneralCodes.OK)
			{
				if (nResult == GeneralCodes.SequenceNotNeeded)
				{
					this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Warning, "There is no change in the values, Sequence is no needed!");
				}
				else if (nResult == GeneralCodes.SequenceRunning)
				{
					this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Warning, "Sequence is running in background, Please Wait!");
				}
				else
				{
					this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Critical, "Error in Starting Sequence");
				}
				return;
			}
		}

		// <summary>
		// Clean up any resources being used.
		// </summary>
		protected override void Dispose(bool disposing)
		{
			// Dispose does not call Cleanup. The host's teardown goes through PrepareToRelease or
			// IView.Destroy.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		// <summary>
		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.dtgLblCmbUnit1 = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
			this.label2 = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblMatchingOutput = new DRAVEVIO.DTM500.Library.DTGLabel();
			this.grpParallelShift = new System.Windows.Forms.GroupBox();
			this.txtShiftProcessTo = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.btnExecute = new System.Windows.Forms.Button();
			this.txtProcessValue = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.grpParallelShift.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtgCtrlItemHandler1
			// 
			this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(399, 55);
			this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
			this.dtgCtrlItemHandler1.RegisterStatus = false;
			this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(22, 13);
			this.dtgCtrlItemHandler1.TabIndex = 5;
			this.dtgCtrlItemHandler1.Visible = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(200, 16);
			this.panel4.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 0;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.dtgLblCmbUnit1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 29);
			this.panel7.Margin = new System.Windows.Forms.Padding(0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(589, 442);
			this.panel7.TabIndex = 7;
			// 
			// dtgLblCmbUnit1
			// 
			this.dtgLblCmbUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.dtgLblCmbUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.dtgLblCmbUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.dtgLblCmbUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.dtgLblCmbUnit1.BackColorControl = System.Drawing.SystemColors.Window;
			this.dtgLblCmbUnit1.CaptionLabel = "Language";
			this.dtgLblCmbUnit1.CaptionUnit = null;
			this.dtgLblCmbUnit1.ComboWidth = 206;
			this.dtgLblCmbUnit1.CycleTimeCombo = 0;
			this.dtgLblCmbUnit1.DataSource = null;
			this.dtgLblCmbUnit1.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.dtgLblCmbUnit1.DropDownHeight = 106;
			this.dtgLblCmbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dtgLblCmbUnit1.DropDownWidth = 206;
			this.dtgLblCmbUnit1.Editable = true;
			this.dtgLblCmbUnit1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.dtgLblCmbUnit1.FormatInfo = null;
			this.dtgLblCmbUnit1.FormattingEnabled = true;
			this.dtgLblCmbUnit1.IntegralHeight = true;
			this.dtgLblCmbUnit1.ItemHeight = 13;
			this.dtgLblCmbUnit1.LabelTextId = "FEX_Lang";
			this.dtgLblCmbUnit1.LeftCombo = 133;
			this.dtgLblCmbUnit1.LeftLabel = 0;
			this.dtgLblCmbUnit1.LeftUnit = 345;
			this.dtgLblCmbUnit1.Location = new System.Drawing.Point(10, 32);
			this.dtgLblCmbUnit1.MaxDropDownItems = 8;
			this.dtgLblCmbUnit1.MaxLength = 0;
			this.dtgLblCmbUnit1.Name = "dtgLblCmbUnit1";
			this.dtgLblCmbUnit1.ObjectNameCombo = "language";
			this.dtgLblCmbUnit1.ObjectNameUnit = "";
			this.dtgLblCmbUnit1.RegisterStatusCombo = false;
			this.dtgLblCmbUnit1.RegisterStatusUnit = false;
			this.dtgLblCmbUnit1.SelectedIndex = -1;
			this.dtgLblCmbUnit1.SelectedItem = null;
			this.dtgLblCmbUnit1.SelectedValue = null;
			this.dtgLblCmbUnit1.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Default;
			this.dtgLblCmbUnit1.ShowIcon = true;
			this.dtgLblCmbUnit1.Size = new System.Drawing.Size(340, 21);
			this.dtgLblCmbUnit1.Sorted = false;
			this.dtgLblCmbUnit1.SuppressResize = true;
			this.dtgLblCmbUnit1.TabIndex = 2;
			this.dtgLblCmbUnit1.ToolTipIcon = null;
			this.dtgLblCmbUnit1.ToolTipText = "";
			this.dtgLblCmbUnit1.UnitTextId = "";
			this.dtgLblCmbUnit1.VisibleLabel = true;
			this.dtgLblCmbUnit1.VisibleUnit = false;
			this.dtgLblCmbUnit1.WidthLabel = 103;
			this.dtgLblCmbUnit1.WidthUnit = 30;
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
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(486, 157);
			this.tableLayoutPanel3.TabIndex = 13;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.lblWindowName);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(486, 25);
			this.panel2.TabIndex = 1;
			// 
			// lblWindowName
			// 
			this.lblWindowName.AutoSize = true;
			this.lblWindowName.Caption = "Easy Setup - Parallel Shift";
			this.lblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWindowName.LabelTextID = "";
			this.lblWindowName.Location = new System.Drawing.Point(4, 4);
			this.lblWindowName.Name = "lblWindowName";
			this.lblWindowName.ObjectNameLabel = "";
			this.lblWindowName.SetPrecision = 0;
			this.lblWindowName.Size = new System.Drawing.Size(155, 13);
			this.lblWindowName.TabIndex = 1;
			this.lblWindowName.Text = "Easy Setup - Parallel Shift";
			this.lblWindowName.ToolTipTextID = "";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.lblMatchingOutput);
			this.panel5.Controls.Add(this.grpParallelShift);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 29);
			this.panel5.Margin = new System.Windows.Forms.Padding(0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(486, 128);
			this.panel5.TabIndex = 7;
			// 
			// lblMatchingOutput
			// 
			this.lblMatchingOutput.AutoSize = true;
			this.lblMatchingOutput.BackColor = System.Drawing.Color.Transparent;
			this.lblMatchingOutput.Caption = "Matching the output to a reference like gauge-glass";
			this.lblMatchingOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMatchingOutput.LabelTextID = "";
			this.lblMatchingOutput.Location = new System.Drawing.Point(18, 18);
			this.lblMatchingOutput.Margin = new System.Windows.Forms.Padding(0);
			this.lblMatchingOutput.Name = "lblMatchingOutput";
			this.lblMatchingOutput.ObjectNameLabel = "";
			this.lblMatchingOutput.SetPrecision = 0;
			this.lblMatchingOutput.Size = new System.Drawing.Size(301, 13);
			this.lblMatchingOutput.TabIndex = 8;
			this.lblMatchingOutput.Text = "Matching the output to a reference like gauge-glass";
			this.lblMatchingOutput.ToolTipTextID = "";
			// 
			// grpParallelShift
			// 
			this.grpParallelShift.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.grpParallelShift.Controls.Add(this.txtShiftProcessTo);
			this.grpParallelShift.Controls.Add(this.btnExecute);
			this.grpParallelShift.Controls.Add(this.txtProcessValue);
			this.grpParallelShift.Location = new System.Drawing.Point(18, 38);
			this.grpParallelShift.Margin = new System.Windows.Forms.Padding(0);
			this.grpParallelShift.Name = "grpParallelShift";
			this.grpParallelShift.Size = new System.Drawing.Size(453, 75);
			this.grpParallelShift.TabIndex = 7;
			this.grpParallelShift.TabStop = false;
			this.grpParallelShift.Text = "EASYSETUP_PARALLELSHIFT";
			// 
			// txtShiftProcessTo
			// 
			this.txtShiftProcessTo.AcceptsReturn = false;
			this.txtShiftProcessTo.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtShiftProcessTo.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtShiftProcessTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtShiftProcessTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtShiftProcessTo.AutoSize = true;
			this.txtShiftProcessTo.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtShiftProcessTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtShiftProcessTo.CaptionLabel = "EASYSETUP_PARALLELSHIFT_SHIFTPROCESSVALUE";
			this.txtShiftProcessTo.CaptionUnit = "%";
			this.txtShiftProcessTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtShiftProcessTo.CycleTimeText = ((short)(0));
			this.txtShiftProcessTo.CycleTimeUnit = ((short)(0));
			this.txtShiftProcessTo.HideSelection = true;
			this.txtShiftProcessTo.LabelTextId = "EASYSETUP_PARALLELSHIFT_SHIFTPROCESSVALUE";
			this.txtShiftProcessTo.LeftLabel = 0;
			this.txtShiftProcessTo.LeftText = 150;
			this.txtShiftProcessTo.LeftUnit = 286;
			this.txtShiftProcessTo.Lines = new string[0];
			this.txtShiftProcessTo.Location = new System.Drawing.Point(6, 45);
			this.txtShiftProcessTo.Margin = new System.Windows.Forms.Padding(0);
			this.txtShiftProcessTo.MaxLength = 32767;
			this.txtShiftProcessTo.MaxLimt = "";
			this.txtShiftProcessTo.MinLimt = "";
			this.txtShiftProcessTo.Multiline = false;
			this.txtShiftProcessTo.Name = "txtShiftProcessTo";
			this.txtShiftProcessTo.ObjectNameDispVal = "";
			this.txtShiftProcessTo.ObjectNameText = "OUTPUT_PERCENT";
			this.txtShiftProcessTo.ObjectNameUnit = "%";
			this.txtShiftProcessTo.PasswordChar = '\0';
			this.txtShiftProcessTo.ReadOnly = false;
			this.txtShiftProcessTo.RegisterStatusText = false;
			this.txtShiftProcessTo.RegisterStatusUnit = false;
			this.txtShiftProcessTo.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtShiftProcessTo.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Default;
			this.txtShiftProcessTo.SetPrecision = 4;
			this.txtShiftProcessTo.ShowIcon = true;
			this.txtShiftProcessTo.Size = new System.Drawing.Size(317, 20);
			this.txtShiftProcessTo.SuppressResize = true;
			this.txtShiftProcessTo.TabIndex = 2;
			this.txtShiftProcessTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtShiftProcessTo.TextWidth = 130;
			this.txtShiftProcessTo.ToolTipIcon = null;
			this.txtShiftProcessTo.ToolTipText = "EASYSETUP_PARALLELSHIFT_SHIFTPROCESSVALUE";
			this.txtShiftProcessTo.UnitTextId = "";
			this.txtShiftProcessTo.UseSystemPasswordChar = false;
			this.txtShiftProcessTo.VisibleLabel = true;
			this.txtShiftProcessTo.VisibleUnit = true;
			this.txtShiftProcessTo.WidthLabel = 120;
			this.txtShiftProcessTo.WidthUnit = 30;
			this.txtShiftProcessTo.WordWrap = false;
			// 
			// btnExecute
			// 
			this.btnExecute.Location = new System.Drawing.Point(372, 42);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(75, 23);
			this.btnExecute.TabIndex = 1;
			this.btnExecute.Text = "DTM_EXECUTE";
			this.btnExecute.UseVisualStyleBackColor = true;
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			this.btnExecute.MouseHover += new System.EventHandler(this.btnExecute_MouseHover);
			// 
			// txtProcessValue
			// 
			this.txtProcessValue.AcceptsReturn = false;
			this.txtProcessValue.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtProcessValue.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtProcessValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtProcessValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.txtProcessValue.AutoSize = true;
			this.txtProcessValue.BackColorControl = System.Drawing.SystemColors.Window;
			this.txtProcessValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtProcessValue.CaptionLabel = "EASYSETUP_PARALLELSHIFT_PROCESSVALUE";
			this.txtProcessValue.CaptionUnit = "%";
			this.txtProcessValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtProcessValue.CycleTimeText = ((short)(10));
			this.txtProcessValue.CycleTimeUnit = ((short)(0));
			this.txtProcessValue.HideSelection = true;
			this.txtProcessValue.LabelTextId = "EASYSETUP_PARALLELSHIFT_PROCESSVALUE";
			this.txtProcessValue.LeftLabel = 0;
			this.txtProcessValue.LeftText = 150;
			this.txtProcessValue.LeftUnit = 286;
			this.txtProcessValue.Lines = new string[0];
			this.txtProcessValue.Location = new System.Drawing.Point(6, 18);
			this.txtProcessValue.Margin = new System.Windows.Forms.Padding(0);
			this.txtProcessValue.MaxLength = 32767;
			this.txtProcessValue.MaxLimt = "";
			this.txtProcessValue.MinLimt = "";
			this.txtProcessValue.Multiline = false;
			this.txtProcessValue.Name = "txtProcessValue";
			this.txtProcessValue.ObjectNameDispVal = "";
			this.txtProcessValue.ObjectNameText = "percentrange";
			this.txtProcessValue.ObjectNameUnit = "%";
			this.txtProcessValue.PasswordChar = '\0';
			this.txtProcessValue.ReadOnly = false;
			this.txtProcessValue.RegisterStatusText = false;
			this.txtProcessValue.RegisterStatusUnit = false;
			this.txtProcessValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtProcessValue.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Default;
			this.txtProcessValue.SetPrecision = 4;
			this.txtProcessValue.ShowIcon = true;
			this.txtProcessValue.Size = new System.Drawing.Size(377, 20);
			this.txtProcessValue.SuppressResize = true;
			this.txtProcessValue.TabIndex = 2;
			this.txtProcessValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProcessValue.TextWidth = 130;
			this.txtProcessValue.ToolTipIcon = null;
			this.txtProcessValue.ToolTipText = "PARAM_PV_OUTPTMA_TLP";
			this.txtProcessValue.UnitTextId = "";
			this.txtProcessValue.UseSystemPasswordChar = false;
			this.txtProcessValue.VisibleLabel = true;
			this.txtProcessValue.VisibleUnit = true;
			this.txtProcessValue.WidthLabel = 120;
			this.txtProcessValue.WidthUnit = 90;
			this.txtProcessValue.WordWrap = false;
			// 
			// ParallelShift
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.tableLayoutPanel3);
			this.Controls.Add(this.dtgCtrlItemHandler1);
			this.Name = "ParallelShift";
			this.Size = new System.Drawing.Size(486, 157);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.grpParallelShift.ResumeLayout(false);
			this.grpParallelShift.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
