/*
 * Hosts three parameter pages in one panel and switches between them from a navigation tree. Init
 * takes the always view from the DTM and registers this view. It hands the always view to each
 * page before registering that page, binds the controls, and hooks the user-level and culture
 * events. Apply queues the sequence names of modified pages, and DownloadNext runs those sequences
 * one at a time, moving on when each one's state changes to an end state. Cleanup, reached from
 * Destroy or PrepareToRelease, undoes the registrations only once.
 */
namespace HART264
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DRAVEVIO.DTM500.Library;
    using Jigfdt.Fdt100;
    using Telerik.WinControls.UI;

    /// <summary>
    /// The view of the Parameterize menu: a navigation tree of the menu's pages beside the page
    /// shown (process variable, display, sensor setup), a header bar, Close and Apply. Apply
    /// commits each modified page and downloads the sequence that the page names through the DTM.
    /// </summary>
    public sealed class Parameterize : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        private readonly DTGCtrlItemHandler dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
        private readonly DTGHeaderBar dtgHeaderBar1 = new DTGHeaderBar();
        private readonly SplitContainer splitContainer1 = new SplitContainer();
        private RadTreeView radTreeView1 = new RadTreeView();
        private readonly Label lblWindowName = new Label();
        private readonly Panel panel3 = new Panel();
        private readonly DTGButtonControl dtgButtonControl1 = new DTGButtonControl();
        private readonly ProcessVariable processVariable = new ProcessVariable();
        private readonly Display display = new Display();
        private readonly SensorSetup sensorSetup = new SensorSetup();
        private readonly IDlgHelp objHelp = new DlgHelp();
        /// <summary>
        /// Sequence names waiting to download. Apply fills the queue, and DownloadNext takes one
        /// name each time the sequence before it ends.
        /// </summary>
        private readonly Queue<string> queDownloads = new Queue<string>();

        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private DTGSVItems svItems;
        /// <summary>
        /// Created together with svItems when the manager arrives; DownloadNext finds sequences in
        /// it by name.
        /// </summary>
        private DTGSequenceManager sequenceManager;
        /// <summary>
        /// Kept from Init so CloseView can name this view to the frame.
        /// </summary>
        private string strInvokeID;

        /// <summary>Page key (menu entry name) of the page shown.</summary>
        private string strScreen = DTMConstants.PARA_PROCVAR;

        public Parameterize()
        {
            this.lblWindowName.Dock = DockStyle.Top;
            this.lblWindowName.Height = 29;
            this.lblWindowName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblWindowName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            // The pages lie at the same spot; only the one shown is visible.
            foreach (Control page in new Control[] { this.processVariable, this.display, this.sensorSetup })
            {
                page.Location = new Point(18, 11);
                this.panel3.Controls.Add(page);
            }
            this.dtgButtonControl1.Dock = DockStyle.Bottom;
            this.dtgButtonControl1.Height = 39;
            this.dtgButtonControl1.Button1Text = "Close";
            this.dtgButtonControl1.Button2Text = "Apply";
            this.dtgButtonControl1.ShowButton3 = false;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Button1Click += new EventHandler(this.CloseView);
            this.dtgButtonControl1.Button2Click += new EventHandler(this.Apply);
            this.radTreeView1.Dock = DockStyle.Fill;
            this.radTreeView1.NodeMouseUp += new RadTreeView.TreeViewMouseEventHandler(this.radTreeView1_NodeMouseUp);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.radTreeView1);
            // The Fill panel is added first and so is docked last. It takes whatever space the Top
            // caption and the Bottom buttons leave.
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.lblWindowName);
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.dtgHeaderBar1.Dock = DockStyle.Top;
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            // Of the tool strip only Help is offered.
            foreach (ToolStripItem item in this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Owner.Items)
            {
                item.Visible = item == this.dtgHeaderBar1.HeaderBarToolStripHelpButton;
            }
            this.dtgHeaderBar1.EnableEditMenus = false;
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            // The tree pane follows the Navigation item's check state as read after the click.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += delegate { this.splitContainer1.Panel1Collapsed = !this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked; };
            this.dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(this.CloseView);
            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += delegate { this.ShowHelp(); };
            this.dtgHeaderBar1.HelpButtonClick += delegate { this.ShowHelp(); };
            // F1 on the view leads to the same help as the header bar.
            this.HelpRequested += delegate { this.ShowHelp(); };
            // The handler is never shown; it only binds the page controls to items.
            this.dtgCtrlItemHandler1.Visible = false;
            this.Controls.Add(this.splitContainer1);
            // The header bar is added after the split container, so it docks to the top first and
            // the split container fills the space below it.
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Size = new Size(960, 760);
            this.splitContainer1.SplitterDistance = 159;
        }

        /// <summary>Registers this view and its pages, binds the pages' controls and shows the process-variable page.</summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // Init relies on the DTM implementing IFDTManagerCallback, and on the returned start
            // view being an IAlwaysView.
            this.objFDTManagerRef = dtm as IFDTManagerCallback;
            this.objAlwaysView = (IAlwaysView)this.objFDTManagerRef.FetchStartAlwaysView();
            IView view = this;
            // When registration fails, Init returns false before any shared reference, page or
            // event has been touched.
            if (!this.objFDTManagerRef.InvokeSVAppletRegisterView(ref view, invokeId, functionCall))
            {
                return false;
            }
            // Stored only after a successful registration; CloseView needs it later.
            this.strInvokeID = invokeId;
            // As Diagnosis does: the first opened view leaves its references for the others.
            if (DTMHelper.ObjectAlwaysView == null)
            {
                DTMHelper.ObjectAlwaysView = this.objAlwaysView;
            }
            if (DTMHelper.SvItem == null)
            {
                DTMHelper.SvItem = this.svItems;
            }
            if (DTMHelper.ObjectDlg == null)
            {
                DTMHelper.ObjectDlg = this.svItems.Dialog;
            }

            // Each page gets the always view before it is registered.
            IAppletItemManager appletItemManager = this.objFDTManagerRef.FetchAppletItemmanager();
            // Each page needs the always view for its texts and culture before its own items are
            // registered.
            this.processVariable.SetAlwaysView = this.objAlwaysView;
            this.display.SetAlwaysView = this.objAlwaysView;
            this.sensorSetup.SetAlwaysView = this.objAlwaysView;
            appletItemManager.fncRegisterView(this.processVariable);
            appletItemManager.fncRegisterView(this.display);
            appletItemManager.fncRegisterView(this.sensorSetup);
            this.dtgCtrlItemHandler1.Register(appletItemManager, this);

            // Called once directly so the process-variable page starts with the current user level
            // before any UserLevelUpdate arrives.
            this.UpdateUserLevel(this, null);
            this.objAlwaysView.UserLevelUpdate += new EventHandler<CustomEventArgs>(this.UpdateUserLevel);
            this.objAlwaysView.Culture += new EventHandler<CustomEventArgs>(this.RefreshStrings);
            // Builds the tree and shows strScreen, which is the process-variable page at first.
            this.RefreshStrings(this, null);
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            this.Cleanup();
            return true;
        }

        /// <summary>Commits each modified page and downloads, one after the other, the sequences their DoCommit names.</summary>
        private void Apply(object sender, EventArgs e)
        {
            // DoCommit fills name for each page, and name is reset before each page so no page
            // inherits the one before.
            string name = string.Empty;
            if (this.processVariable.GetModify() == DataState.MODIFIED)
            {
                // A page that is not MODIFIED is neither committed nor queued; if no page is
                // modified, nothing downloads.
                this.processVariable.DoCommit(ref name);
                this.queDownloads.Enqueue(name);
            }
            name = string.Empty;
            if (this.display.GetModify() == DataState.MODIFIED)
            {
                this.display.DoCommit(ref name);
                this.queDownloads.Enqueue(name);
            }
            name = string.Empty;
            if (this.sensorSetup.GetModify() == DataState.MODIFIED)
            {
                this.sensorSetup.DoCommit(ref name);
                this.queDownloads.Enqueue(name);
            }
            // Null arguments start the chain directly, without a sequence to detach from.
            this.DownloadNext(null, null);
        }

        /// <summary>
        /// Downloads the next committed page through the DTM once the one before has ended: CallFromParam
        /// lets the DTM compare device and instance data after the download and let the sequence go.
        /// </summary>
        private void DownloadNext(object sender, SequenceStateEventArgs e)
        {
            if (e != null)
            {
                // START and RUNNING are intermediate states. Any other state ends the sequence, so
                // the handler detaches from it and moves on to the next name.
                if (e.SeqState == Sequence.START || e.SeqState == Sequence.RUNNING)
                {
                    return;
                }
                ((DTGSequence)sender).SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(this.DownloadNext);
            }
            // An empty queue ends the chain.
            if (this.queDownloads.Count == 0)
            {
                return;
            }
            string name = this.queDownloads.Dequeue();
            // RecordMgr aborts Helper.CurrentSequenceName when the device refuses a write and, for a
            // PARAM_ sequence, then reads the device again with the parameterize upload.
            Helper.CurrentSequenceName = name;
            // A revision below 2 selects the SW1 upload sequences: revision 1 on a gauge module
            // gives SEQ_PARAM_UPLOAD_GAUG_SW1, and revision 2 on a differential module gives
            // SEQ_PARAM_UPLOAD_DIFF_SW2.
            bool sw1 = this.objAlwaysView.GetSWRev < 2;
            if (this.objAlwaysView.GetModuleType == ModuleType.MODULE)
            {
                // Set before CallFromParam, so any re-read after this download uses the upload for
                // this module and revision.
                this.objAlwaysView.ParameterizeUploadSequence = sw1 ? Constants.SEQ_PARAM_UPLOAD_GAUG_SW1 : Constants.SEQ_PARAM_UPLOAD_GAUG_ONE_SW2;
            }
            else
            {
                this.objAlwaysView.ParameterizeUploadSequence = sw1 ? Constants.SEQ_PARAM_UPLOAD_DIFF_SW1 : Constants.SEQ_PARAM_UPLOAD_DIFF_SW2;
            }
            this.objAlwaysView.CallFromParam(true, true, name);
            DTGSequence sequence = this.sequenceManager.GetSequenceByIdentifier(name);
            // The handler is attached before Force, so every state change of this run reaches
            // DownloadNext.
            sequence.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(this.DownloadNext);
            sequence.Force();
        }

        /// <summary>Only maintenance and service users may change the process variable.</summary>
        private void UpdateUserLevel(object sender, CustomEventArgs e)
        {
            int level = this.objAlwaysView.UserLevel;
            // The first argument is true only for MAINTENANCE or SERVICE; the raw level is passed
            // as well.
            this.processVariable.UpdateGuiForUserLevel(level == APPLEVEL.MAINTENANCE || level == APPLEVEL.SERVICE, level);
        }

        private void RefreshStrings(object sender, CustomEventArgs e)
        {
            // On each culture change the tree is rebuilt from the menu entries and expanded. The
            // current page is then shown again, which reloads the caption.
            DTMHelper.MakeTree(ref this.radTreeView1, Constants.MENU_PARAMETERIZE, Constants.MENU_PARAM_SVD);
            this.radTreeView1.ExpandAll();
            this.ShowScreen(this.strScreen);
        }

        /// <summary>Shows the page of this key; the caption reads "menu / page".</summary>
        private void ShowScreen(string screen)
        {
            this.strScreen = screen;
            // For a known key exactly one page is visible; a key that matches none hides all
            // three.
            this.processVariable.Visible = screen == DTMConstants.PARA_PROCVAR;
            this.display.Visible = screen == DTMConstants.PARA_DISPLAY;
            this.sensorSetup.Visible = screen == DTMConstants.PARA_SENSSETUP;
            // The page name comes from the resource id "DTM_" followed by the page key.
            this.lblWindowName.Text = Constants.MENU_PARAM_SVD + " / " + this.objAlwaysView.LoadResString("DTM_" + screen);
        }

        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            // Level 0 is the menu root; only child nodes are pages, and a child's Name is its page
            // key.
            if (e.Node.Level > 0)
            {
                this.ShowScreen(e.Node.Name);
            }
        }

        /// <summary>Opens the help; its topic is the ContextHelpID of the page shown.</summary>
        private void ShowHelp()
        {
            // Without svItems, before registration or after Cleanup, help is not opened.
            if (this.svItems != null)
            {
                this.objHelp.ShowHelp(this, this.objAlwaysView.GetCountryCode, this.svItems.FetchHelpFileName());
            }
        }

        /// <summary>Asks the frame to close this view; the frame then calls PrepareToRelease.</summary>
        private void CloseView(object sender, EventArgs e)
        {
            this.svItems.CloseActivex(this.strInvokeID);
        }

        /// <summary>Unbinds the controls, cleans up the pages and leaves the applet item manager; later calls do nothing.</summary>
        private void Cleanup()
        {
            // Guards against a second run: svItems is null both before registration and after the
            // first Cleanup.
            if (this.svItems == null)
            {
                return;
            }
            // The controls are unbound and the pages cleaned up while the manager is still held.
            // The events are then unhooked before this view leaves the manager.
            this.dtgCtrlItemHandler1.UnRegister();
            this.processVariable.Cleanup();
            this.display.Cleanup();
            this.sensorSetup.Cleanup();
            this.objAlwaysView.UserLevelUpdate -= new EventHandler<CustomEventArgs>(this.UpdateUserLevel);
            this.objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(this.RefreshStrings);
            this.svItems.AppletItemManager.fncUnRegisterView(this);
            this.svItems.Dispose();
            this.svItems = null;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            this.sequenceManager = new DTGSequenceManager(this.svItems);
            // The view is usable only if the FDT items register; otherwise the frame gets Failed.
            return this.svItems.RegisterFDTItems() ? ViewResult.OK : ViewResult.Failed;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            this.Cleanup();
            return ViewResult.OK;
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            // The resource calls return null until Init has set the always view.
            return this.objAlwaysView == null ? null : this.objAlwaysView.LoadResString(ResourceId);
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return this.objAlwaysView == null ? null : (Icon)this.objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return this.objAlwaysView == null ? null : (Image)this.objAlwaysView.LoadResImage(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Audit-trail changes go straight to the DTM.
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        int IContextHelp.ContextHelpID
        {
            get
            {
                // The help topic follows strScreen; any key other than display or sensor setup
                // falls back to the process-variable page.
                IContextHelp page = this.strScreen == DTMConstants.PARA_DISPLAY ? this.display : this.strScreen == DTMConstants.PARA_SENSSETUP ? (IContextHelp)this.sensorSetup : this.processVariable;
                return page.ContextHelpID;
            }
        }
    }
}
