/*
 * A calibration window that shows either the current-output page or the static-pressure page in
 * one scrolling panel, chosen by clicking leaf nodes in a tree. The frame calls Init, which
 * registers the view, creates and registers the pages, builds the tree and subscribes to culture,
 * user-level and lock events. svItems and objDlg exist only once SetAppletItemManagRef has run,
 * and help, Close and the page release in Cleanup are skipped until then. PrepareToRelease and
 * Destroy both end in Cleanup, which blnDisposed limits to one run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;

namespace HART264
{
    /// <summary>
    /// The view the frame opens for the Calibration menu: it hosts the current-output and the
    /// static-pressure pages, one at a time, chosen in the navigation tree. Closing it brings the
    /// loop current back to normal.
    /// </summary>
    public sealed class Calibration : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        private DTGHeaderBar dtgHeaderBar1;
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private SplitContainer splitContainer1;
        private RadTreeView radTreeView1;
        private Label lblWindowName;
        private Panel pnlMain;
        private DTGButtonControl dtgButtonControl1;
        /// <summary>
        /// Created in GetAlltheScreens during Init; the members that use the pages assume Init got
        /// that far.
        /// </summary>
        private CurrentOutput currentOutput;
        private StaticPressure staticPressure;

        private IFDTManagerCallback objFDTManagerRef;
        private IAppletItemManager objAppManager;
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Created in SetAppletItemManagRef; Cleanup disposes it and sets it back to null.
        /// </summary>
        private DTGSVItems svItems;
        private IDlg objDlg;
        /// <summary>
        /// Holds this view so it can be passed by ref to the registration and start calls.
        /// </summary>
        private IView objIView;
        private readonly IDlgHelp objHelp = new DlgHelp();
        private string strInvokeID;
        /// <summary>
        /// The page currently shown; ApplyResources shows it again after a culture change, so a
        /// language switch keeps the same page.
        /// </summary>
        private string strScreenName = DTMConstants.CAL_CUROUT_SCRNAME;
        /// <summary>
        /// Set at the end of Cleanup; later Cleanup calls return at once, and PrepareToRelease no
        /// longer touches the device.
        /// </summary>
        private bool blnDisposed;

        public Calibration()
        {
            InitializeComponent();
            // F1 help takes the same path as the header bar's help button and menu item.
            HelpRequested += delegate { ShowHelp(); };
        }

        /// <summary>
        /// Lays out the header bar, the hidden item handler and the split view; both the Close menu
        /// item and the Close button go to Close_Click, and both navigation toggles collapse or
        /// show the tree panel.
        /// </summary>
        private void InitializeComponent()
        {
            dtgHeaderBar1 = new DTGHeaderBar();
            dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            splitContainer1 = new SplitContainer();
            radTreeView1 = new RadTreeView();
            lblWindowName = new Label();
            pnlMain = new Panel();
            dtgButtonControl1 = new DTGButtonControl();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // dtgHeaderBar1: only Close, navigation and help are offered
            // 
            dtgHeaderBar1.Dock = DockStyle.Top;
            dtgHeaderBar1.ShowMenuAndIdent = false;
            dtgHeaderBar1.CheckNavigationButton = true;
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            dtgHeaderBar1.VisibleButtonFromDevice = false;
            dtgHeaderBar1.VisibleButtonToDevice = false;
            dtgHeaderBar1.VisibleButtonNew = false;
            dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            dtgHeaderBar1.VisibleButtonDataBase = false;
            dtgHeaderBar1.VisibleButtonDevice = false;
            dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            dtgHeaderBar1.VisibleButtonCalibration = false;
            dtgHeaderBar1.VisibleButtonDevReset = false;
            dtgHeaderBar1.VisibleButtonDiagnosis = false;
            dtgHeaderBar1.VisibleButtonObserve = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.VisibleButtonSimulation = false;
            dtgHeaderBar1.VisibleButtonTrend = false;
            dtgHeaderBar1.VisibleSepratorFirst = false;
            dtgHeaderBar1.VisibleSepratorSecond = false;
            dtgHeaderBar1.EnableIdentificationButton = false;
            dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
            foreach (ToolStripMenuItem item in new[] { dtgHeaderBar1.NewToolStripMenuItem, dtgHeaderBar1.ImpFileToolStripMenuItem, dtgHeaderBar1.ExpFileToolStripMenuItem, dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem, dtgHeaderBar1.SaveToDatabaseToolStripMenuItem, dtgHeaderBar1.PrintToolStripMenuItem, dtgHeaderBar1.IdentficationToolStripMenuItem, dtgHeaderBar1.ToolBarToolStripMenuItem, dtgHeaderBar1.ViewSettingToolStripMenuItem, dtgHeaderBar1.UsToolStripMenuItem, dtgHeaderBar1.UsDftStngToolStripMenuItem, dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem, dtgHeaderBar1.AboutToolStripMenuItem })
            {
                item.Visible = false;
            }
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(Close_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += delegate { ShowHelp(); };
            dtgHeaderBar1.HelpButtonClick += delegate { ShowHelp(); };
            dtgHeaderBar1.HideNavClick += delegate { ShowNavigation(dtgHeaderBar1.CheckNavigationButton); };
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += delegate { ShowNavigation(dtgHeaderBar1.NavigationToolStripMenuItem.Checked); };
            // 
            // dtgCtrlItemHandler1
            // 
            dtgCtrlItemHandler1.Visible = false;
            // 
            // splitContainer1: the tree on the left; the page title, the pages and Close on the right
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(radTreeView1);
            splitContainer1.Panel2.Controls.Add(pnlMain);
            splitContainer1.Panel2.Controls.Add(lblWindowName);
            splitContainer1.Panel2.Controls.Add(dtgButtonControl1);
            splitContainer1.Size = new Size(720, 310);
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.SplitterDistance = 159;
            radTreeView1.Dock = DockStyle.Fill;
            radTreeView1.Name = "radTreeView1";
            radTreeView1.NodeMouseUp += new RadTreeView.TreeViewMouseEventHandler(radTreeView1_NodeMouseUp);
            lblWindowName.Dock = DockStyle.Top;
            lblWindowName.Height = 29;
            lblWindowName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            lblWindowName.TextAlign = ContentAlignment.MiddleLeft;
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.AutoScroll = true;
            pnlMain.BackColor = Color.FromArgb(240, 240, 240);
            dtgButtonControl1.Dock = DockStyle.Bottom;
            dtgButtonControl1.Height = 33;
            dtgButtonControl1.Button1Text = "Close";
            dtgButtonControl1.ShowButton2 = false;
            dtgButtonControl1.ShowButton3 = false;
            dtgButtonControl1.ShowButton4 = false;
            dtgButtonControl1.Button1Click += new EventHandler(Close_Click);
            // 
            // Calibration
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(250, 250, 250);
            Controls.Add(splitContainer1);
            Controls.Add(dtgHeaderBar1);
            Controls.Add(dtgCtrlItemHandler1);
            Name = "Calibration";
            Size = new Size(720, 450);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Creates the pages; both sit at the same place and only one is visible.</summary>
        private void GetAlltheScreens()
        {
            currentOutput = new CurrentOutput();
            staticPressure = new StaticPressure();
            // The chained assignment puts both pages at (18, 11), so ShowScreen's visibility
            // switch decides which one is seen.
            currentOutput.Location = staticPressure.Location = new Point(18, 11);
            currentOutput.Name = "calibration_CurrentOutput1";
            staticPressure.Name = "calibration_StaticPressure1";
            pnlMain.Controls.Add(currentOutput);
            pnlMain.Controls.Add(staticPressure);
        }

        /// <summary>Each page gets the always view before it is registered with the applet item manager.</summary>
        private void RegisterAllChildGUIs()
        {
            currentOutput.SetAlwaysView = objAlwaysView;
            staticPressure.SetAlwaysView = objAlwaysView;
            // Uses the manager that Init fetched just before it calls this method.
            objAppManager.fncRegisterView(currentOutput);
            objAppManager.fncRegisterView(staticPressure);
        }

        /// <summary>The pages accept input only above user level 1 and without the frame's lock.</summary>
        private void ApplyUserLevel()
        {
            // For example, level 1 gives false, level 2 with the frame lock gives false, and level
            // 2 without the lock gives true.
            bool allowed = objAlwaysView.UserLevel > 1 && !objAlwaysView.GetFDTLockStatus;
            currentOutput.UpdateGuiForUserLevel(allowed);
            staticPressure.UpdateGuiForUserLevel(allowed);
        }

        /// <summary>Shows the page of the screen name (DTM_CurrentOutput or DTM_StaticPressure) and its title.</summary>
        private void ShowScreen(string screenName)
        {
            strScreenName = screenName;
            // Any name other than the static-pressure one shows current output, so exactly one
            // page is visible.
            staticPressure.Visible = screenName == DTMConstants.CAL_STPRES_SCRNAME;
            currentOutput.Visible = !staticPressure.Visible;
            // Resets the shared scroll offset, so the newly shown page starts at its top-left
            // corner.
            pnlMain.AutoScrollPosition = new Point(0, 0);
            // The title is the calibration menu text, " / ", then the page name loaded in the
            // current culture.
            lblWindowName.Text = Constants.MENU_CALIBR_SVD + " / " + objAlwaysView.LoadResString(strScreenName);
        }

        private void MakeTree()
        {
            DTMHelper.MakeTree(ref radTreeView1, "Calibration", Constants.MENU_CALIBR_SVD);
            // Both counts are checked so that Nodes[0] is never read on an empty tree; navigation
            // is enabled and shown only if the root has children.
            bool hasPages = radTreeView1.Nodes.Count > 0 && radTreeView1.Nodes[0].Nodes.Count > 0;
            dtgHeaderBar1.EnableNavigationButton = hasPages;
            ShowNavigation(hasPages);
            if (hasPages)
            {
                radTreeView1.Nodes[0].Font = new Font(Font, FontStyle.Bold);
                radTreeView1.ExpandAll();
            }
        }

        private void ShowNavigation(bool show)
        {
            // The tree panel is fixed, so it keeps its 159-pixel width when it is shown again.
            splitContainer1.Panel1Collapsed = !show;
        }

        private void ShowHelp()
        {
            // The help file name comes from svItems, so help does nothing before
            // SetAppletItemManagRef.
            if (svItems != null)
            {
                objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, svItems.FetchHelpFileName());
            }
        }

        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            foreach (string screenName in new[] { DTMConstants.CAL_CUROUT_SCRNAME, DTMConstants.CAL_STPRES_SCRNAME })
            {
                // A node matches when it is a leaf and its text equals the page's resource string
                // in the current culture, so matching follows the displayed language.
                if (e.Node.Nodes.Count == 0 && e.Node.Text == objAlwaysView.LoadResString(screenName))
                {
                    ShowScreen(screenName);
                    RadTreeNode root = radTreeView1.Nodes[0];
                    // Unbolds the whole tree, then bolds only the root and the clicked node.
                    DTMHelper.UnboldTreeNode(ref root, Font);
                    root.Font = e.Node.Font = new Font(Font, FontStyle.Bold);
                    radTreeView1.InvalidateLayout();
                }
            }
        }

        /// <summary>Close asks the frame to close the window; the frame then calls PrepareToRelease.</summary>
        private void Close_Click(object sender, EventArgs e)
        {
            if (svItems != null)
            {
                // Uses the invoke id that Init stored after a successful start.
                svItems.CloseActivex(strInvokeID);
            }
        }

        private void ApplyResources(object sender, CustomEventArgs e)
        {
            // Rebuilds the tree in the new language and shows the same page again, which reloads
            // its title.
            MakeTree();
            ShowScreen(strScreenName);
        }

        private void UserLevelChanged(object sender, CustomEventArgs e)
        {
            // Serves both user-level and lock changes, since ApplyUserLevel reads both.
            ApplyUserLevel();
        }

        /// <summary>Releases the pages, this view's items and its event subscriptions; later calls do nothing.</summary>
        private void Cleanup()
        {
            if (blnDisposed)
            {
                return;
            }
            dtgCtrlItemHandler1.UnRegister();
            if (svItems != null)
            {
                // The pages and this view's registration are released only when svItems exists.
                currentOutput.Cleanup();
                staticPressure.Cleanup();
                svItems.AppletItemManager.fncUnRegisterView(this);
                svItems.Dispose();
                svItems = null;
            }
            if (objAlwaysView != null)
            {
                // Removes exactly the three handlers that Init added.
                objAlwaysView.Culture -= ApplyResources;
                objAlwaysView.UserLevelUpdate -= UserLevelChanged;
                objAlwaysView.FDTLockStatus -= UserLevelChanged;
            }
            objFDTManagerRef = null;
            blnDisposed = true;
        }

        #region IDtmActiveXControl

        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // Stays hidden until setup is complete; it also stays hidden if Init returns false.
            Visible = false;
            objFDTManagerRef = dtm as IFDTManagerCallback;
            objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            objIView = this;
            // If registration fails, false is returned before the pages are created, so they stay
            // null.
            if (!objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall))
            {
                DebugTrace.LogError("Calibration", "Returning since not registered");
                return false;
            }
            GetAlltheScreens();
            objAppManager = objFDTManagerRef.FetchAppletItemmanager();
            dtgCtrlItemHandler1.Register(objAppManager, this);
            // Starting the form must return GeneralCodes.OK; otherwise Init returns false after
            // the pages already exist.
            if (objAppManager.fncStartFormbyRef(ref objIView, "HART264.Calibration") != GeneralCodes.OK)
            {
                return false;
            }
            strInvokeID = invokeId;
            // The first view started keeps these for the others (MakeTree reads them).
            if (DTMHelper.ObjectAlwaysView == null)
            {
                DTMHelper.ObjectAlwaysView = objAlwaysView;
            }
            if (DTMHelper.SvItem == null)
            {
                DTMHelper.SvItem = svItems;
            }
            if (DTMHelper.ObjectDlg == null)
            {
                DTMHelper.ObjectDlg = objDlg;
            }
            Text = Constants.MENU_CALIBR_SVD;
            // Builds the tree, registers the pages, applies the user level and opens current
            // output, then subscribes to the events.
            MakeTree();
            RegisterAllChildGUIs();
            ApplyUserLevel();
            // Always opens on current output, whatever strScreenName holds.
            ShowScreen(DTMConstants.CAL_CUROUT_SCRNAME);
            objAlwaysView.Culture += ApplyResources;
            objAlwaysView.UserLevelUpdate += UserLevelChanged;
            objAlwaysView.FDTLockStatus += UserLevelChanged;
            // 1 while this view is open, 2 once the frame closes it (an aborted SetLevelCurr then warns).
            objAlwaysView.DevInCalib = 1;
            Visible = true;
            return true;
        }

        /// <summary>The frame closes the view: the loop current goes back to normal through the frame, then the pages are cleaned up.</summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // The loop current is restored only on the first release; once Cleanup has run,
            // blnDisposed skips this block.
            if (!blnDisposed)
            {
                // Set to 2 before BringDeviceInNormal, so the restore runs with the closing state
                // already in place.
                objAlwaysView.DevInCalib = 2;
                currentOutput.BringDeviceInNormal(true, objFDTManagerRef);
            }
            Cleanup();
            return true;
        }

        #endregion

        #region IView

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            objAppManager = clsAppletItemManager;
            // The view handle and manager given here create svItems and its dialog; the result
            // follows RegisterFDTItems.
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            objDlg = svItems.Dialog;
            return svItems.RegisterFDTItems() ? ViewResult.OK : ViewResult.Failed;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Item changes are not handled by this view; every notification returns OK.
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
            // Shares Cleanup with PrepareToRelease; if Destroy comes first, a later
            // PrepareToRelease skips the device restore.
            Cleanup();
            return ViewResult.OK;
        }

        #endregion

        #region IResource

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Returns null before Init has set the always view; the icon and image lookups below
            // do the same.
            return objAlwaysView == null ? null : objAlwaysView.LoadResString(ResourceId);
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return objAlwaysView == null ? null : (Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return objAlwaysView == null ? null : (Image)objAlwaysView.LoadResImage(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Passes audit-trail changes straight on to the frame callback.
            objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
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

        #endregion

        int IContextHelp.ContextHelpID
        {
            // This view supplies no context help ID of its own.
            get { return 0; }
        }
    }
}
