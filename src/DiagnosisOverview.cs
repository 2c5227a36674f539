/*
 * Records diagnosis alarms from a diagnosis tree in a six-column list view and lets the user sort,
 * print, export as CSV or clear that record. The host first passes the always-view, which supplies
 * localized strings and the culture, and then the applet item manager; that second call registers
 * the tree, wires its events and localizes the columns. While the recording check box is on, each
 * alarm the tree reports adds one row, and each later reappearance after a removal raises that
 * row's count and moves it to the top. Two name lists and each row's boolean Tag hold the state
 * shared by the add, remove and clear paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using DRAVEVIO.DTM500.Library;
using System.Collections;
using System.Diagnostics;

namespace HART264
{
    /// <summary>
    /// SetStartAlwView must run before IView.SetAppletItemManagRef, because initialization, the
    /// culture subscription and every resource lookup go through objAlwaysView.
    /// </summary>
    public sealed class DiagnosisOverview : UserControl, IView, IResource
    {
        /// <summary>
        /// Passed as the source name with every critical error this control reports through the
        /// dialog service.
        /// </summary>
        private const string COMPONENT_NAME = "HART264->Diagnosis->Overview";
        private const short DIAG_UPDATEINTERVAL = 2;

        private const int OK = 0;
        private const int OFFSPEC = 1;
        private const int MAINT = 2;
        private const int FUNCCHECK = 3;
        private const int FAIL = 4;

        #region Member Variables

        private DTGSVItems dtgItems;
        private ListViewColumnSorter lstviewsorter;

        /// <summary>
        /// Set only by SetStartAlwView; it supplies resource strings, icons and images, the current
        /// frame culture and the culture-change event.
        /// </summary>
        internal IAlwaysView objAlwaysView;
        private IDlg objDlg;
        private IAppletItemManager objAppletItemManager;
        /// <summary>
        /// Names of alarms that already have a row, so a repeated report of the same alarm never
        /// adds a second row.
        /// </summary>
        private List<String> lstAlarms;
        /// <summary>
        /// Display texts of alarms the tree has reported as removed at least once; membership moves
        /// the update handler from adding a row to counting a reappearance.
        /// </summary>
        List<String> lstExAlarms;
        #endregion

        #region Constructor & Destructor

        public DiagnosisOverview()
        {
            InitializeComponent();

            lstAlarms = new List<string>();
            lstExAlarms = new List<string>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Localizes the columns, attaches the column sorter and the tree's update and removal
        /// events, then initializes the tree from the supplied items.
        /// </summary>
        private void InitializeOverview(DTGSVItems svItems)
        {
            UpdateDisplay();

            lstviewsorter = new ListViewColumnSorter(objAlwaysView);
            this.prntlstviewDiagnosisRec.ListViewItemSorter = lstviewsorter;

            // Both handlers return at once while the recording check box is unchecked, so events
            // still arrive but change nothing.
            diagOverviewTree.UpdateDiagRecordingHandler += new EventHandler<CustomDiagnosisInfo>(diagOverviewTree_UpdateDiagRecordingHandler);
            diagOverviewTree.AlarmRemovedHandler += new EventHandler<CustomDiagnosisInfo>(RemoveAlarmFromRecording);
            diagOverviewTree.ConfigFileName = "DRAVEVIO 264-HART DiagnosisConfig.xml";
            ShowOverview();
            diagOverviewTree.Initialize(objAlwaysView, DiagnosisControlType.Overview, svItems);
        }

        /// <summary>
        /// Raised on a culture change so the check box and column captions switch to the new
        /// language.
        /// </summary>
        private void ApplyResources(object sender, CustomEventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Enables the recording group only while recording is checked, the same rule that
        /// chkStartProtolRec_CheckedChanged applies.
        /// </summary>
        private void ShowOverview()
        {
            diagOverviewTree.Visible = true;
            if (this.chkStartProtolRec.Checked == true)
            {
                this.gbxDiagnosisRecording.Enabled = true;
            }
            else
            {
                this.gbxDiagnosisRecording.Enabled = false;
            }
        }

        /// <summary>
        /// Column order is fixed: severity, condition, cause, action, count, timestamp;
        /// FindListViewItem reads index 1, and the update handler reads and writes indexes 4 and 5.
        /// </summary>
        internal void UpdateDisplay()
        {
            this.chkStartProtolRec.Text = objAlwaysView.LoadResString("DTM_DIAGNOSISRECORDING");
            this.prntlstviewDiagnosisRec.Columns[0].Text = objAlwaysView.LoadResString("DTM_SEVERITY");
            this.prntlstviewDiagnosisRec.Columns[1].Text = objAlwaysView.LoadResString("DTM_CONDITION");
            this.prntlstviewDiagnosisRec.Columns[2].Text = objAlwaysView.LoadResString("DTM_POSSIBLECAUSE");
            this.prntlstviewDiagnosisRec.Columns[3].Text = objAlwaysView.LoadResString("DTM_SUGGESTEDACTION");
            this.prntlstviewDiagnosisRec.Columns[4].Text = objAlwaysView.LoadResString("Alarm Count");
            this.prntlstviewDiagnosisRec.Columns[5].Text = objAlwaysView.LoadResString("DTM_TIMESTAMP");
        }

        /// <summary>
        /// Unregisters the tree from objAppletItemManager, so it relies on SetAppletItemManagRef
        /// having stored that manager.
        /// </summary>
        internal void CleanUp()
        {
            diagOverviewTree.ClearNodes();
            diagOverviewTree.CleanUp();
            objAppletItemManager.fncUnRegisterView(diagOverviewTree);
        }

        /// <summary>
        /// Handles an alarm leaving the tree and arms its row so that the next reappearance is
        /// counted by the update handler.
        /// </summary>
        private void RemoveAlarmFromRecording(object sender, CustomDiagnosisInfo e)
        {
            if (chkStartProtolRec.CheckState == CheckState.Unchecked) { return; }
            DiagNodeProperties diagNode = (DiagNodeProperties)e.RadTreeNodeInfo.Tag;
            // On the first removal only the display text is remembered and the row is left as it
            // is; later removals go through the Tag check below.
            if (!lstExAlarms.Contains(diagNode.DisplayText))
            {
                lstExAlarms.Add(diagNode.DisplayText);
            }
            else
            {
                ListViewItem li = FindListViewItem(diagNode.DisplayText);
                if (li == null) return;

                // A true Tag means the row's last reappearance was counted; setting it to false
                // lets the next reappearance be counted again, and a row that is already false is
                // left where it is.
                if (li.Tag != null && Convert.ToBoolean(li.Tag, this.objAlwaysView.CurrentFrameCulture))
                {
                    li.Tag = false;
                }
                else
                {
                    return;
                }

                // Removing and inserting at index 0 moves the row to the top of the list.
                this.prntlstviewDiagnosisRec.Items.Remove(li);
                this.prntlstviewDiagnosisRec.Items.Insert(0, li);
            }
        }

        /// <summary>
        /// Adds a row for an alarm seen for the first time, or counts a reappearance of one that
        /// was removed before. Example: an alarm first appears with count 1 and Tag false; its
        /// first removal only adds it to lstExAlarms; its next appearance finds Tag false and sets
        /// count 2 and Tag true; the next removal resets Tag to false; the appearance after that
        /// sets count 3.
        /// </summary>
        private void diagOverviewTree_UpdateDiagRecordingHandler(object sender, CustomDiagnosisInfo e)
        {
            if (chkStartProtolRec.CheckState == CheckState.Unchecked) { return; }

            try
            {
                // A zero value adds nothing and changes no count.
                if (e.Value == 0) return;

                DiagNodeProperties diagNode = (DiagNodeProperties)e.RadTreeNodeInfo.Tag;

                string[] vArr = new string[6];

                if (lstExAlarms.Contains(diagNode.DisplayText))
                {
                    ListViewItem li = FindListViewItem(diagNode.DisplayText);

                    if (li == null) return;

                    int intAlarmCount = 0;
                    if (li.Tag != null)
                    {
                        if (!Convert.ToBoolean(li.Tag, this.objAlwaysView.CurrentFrameCulture))
                        {
                            intAlarmCount++;
                            // The count is read back from the row's text, so a row showing "2"
                            // whose Tag is false becomes 2 + 1 = 3.
                            intAlarmCount = int.Parse(li.SubItems[4].Text, this.objAlwaysView.CurrentFrameCulture) + intAlarmCount;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }

                    this.prntlstviewDiagnosisRec.Items.Remove(li);
                    li.SubItems[4].Text = intAlarmCount.ToString(this.objAlwaysView.CurrentFrameCulture);
                    // Slashes in the culture-formatted time become dots, the same form used for
                    // new rows.
                    li.SubItems[5].Text = DateTime.Now.ToString(this.objAlwaysView.CurrentFrameCulture).Replace('/', '.');
                    li.Tag = true;

                    this.prntlstviewDiagnosisRec.Items.Insert(0, li);

                    return;
                }
                else
                {
                    // First appearances are keyed by the node Name, while the removal and
                    // reappearance paths use DisplayText.
                    if (lstAlarms.Contains(diagNode.Name)) return;

                    lstAlarms.Add(diagNode.Name);

                    // Fills the six columns from the message condition whose value string equals
                    // the reported value; if several match, the last one wins.
                    foreach (MessageConditionStruct node in diagNode.MessageCondition)
                    {
                        if (node.value == e.Value.ToString(this.objAlwaysView.CurrentFrameCulture))
                        {
                            // Commas become semicolons so that each field stays a single field in
                            // the CSV export, which joins columns with commas.
                            vArr[0] = node.severity.Replace(',', ';');
                            vArr[1] = diagNode.DisplayText.Replace(',', ';');
                            vArr[2] = node.diagCause.Replace(',', ';');
                            vArr[3] = node.diagAction.Replace(',', ';');
                            vArr[4] = "1";
                            vArr[5] = DateTime.Now.ToString(this.objAlwaysView.CurrentFrameCulture).Replace('/', '.');
                        }
                    }

                    ListViewItem listViewItem = new ListViewItem(vArr);
                    // A new row starts with Tag false, so its first reappearance after a removal
                    // is counted.
                    listViewItem.Tag = false;

                    // Example: at 100 rows the list is first sorted by the count column, then rows
                    // 99 down to 49 (51 rows) are removed, leaving 49; the new row makes 50.
                    if (this.prntlstviewDiagnosisRec.Items.Count >= 100)
                    {
                        // This goes through the header-click handler, so if count is already the
                        // sort column, the sort direction is reversed rather than set to
                        // ascending.
                        prntlstviewDiagnosisRec_ColumnClick(new object(), new ColumnClickEventArgs(4));
                        for (int i = 99; i >= 49; i--)
                        {
                            this.prntlstviewDiagnosisRec.Items.RemoveAt(i);
                        }
                    }
                    this.prntlstviewDiagnosisRec.Items.Insert(0, listViewItem);

                    // Enables the print, save and delete buttons now that the list has at least
                    // one row.
                    ListViewupdated();
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                // The dialog service is fetched on first use and reused by every later error
                // report.
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, ex.Message + ex.StackTrace);
                return;
            }
            catch (InvalidCastException e1)
            {
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, e1.Message + e1.StackTrace);
                return;
            }
            catch (NullReferenceException e2)
            {
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, e2.Message + e2.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Returns the first row whose condition column equals the given text exactly, or null if
        /// no row matches.
        /// </summary>
        private ListViewItem FindListViewItem(string sName)
        {
            IEnumerator objItemEnumerator = this.prntlstviewDiagnosisRec.Items.GetEnumerator();
            while (objItemEnumerator.MoveNext())
            {
                ListViewItem tmpListViewItem = (ListViewItem)objItemEnumerator.Current;
                if (tmpListViewItem.SubItems[1].Text.Equals(sName))
                {
                    return tmpListViewItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Sorts by the clicked column; a click on the current sort column flips between ascending
        /// and descending, and a click on another column sorts it ascending.
        /// </summary>
        private void prntlstviewDiagnosisRec_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (e.Column == lstviewsorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (lstviewsorter.Order == SortOrder.Ascending)
                    {
                        lstviewsorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lstviewsorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    lstviewsorter.SortColumn = e.Column;
                    lstviewsorter.Order = SortOrder.Ascending;
                }

                // Perform the sort with these new sort options.
                this.prntlstviewDiagnosisRec.Sort();
            }
            catch (NullReferenceException ex)
            {
                // This is reached when a header is clicked before InitializeOverview has created
                // the sorter.
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, ex.Message + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Exports the recording as CSV to a file chosen in the save dialog: a localized header
        /// line first, then one line per row.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            try
            {
                ICComDlg objICDlg = dtgItems.Dialog.ComDlg;
                objICDlg.AddExtension = true;
                objICDlg.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                objICDlg.DefaultExt = ".csv";

                objICDlg.Title = objAlwaysView.LoadResString("DTM_SAVE_AS");
                DialogResult CommandClicked = objICDlg.ShowSaveFileDialog();

                // Cancelling returns before any file is opened.
                if (CommandClicked == DialogResult.Cancel)
                {
                    return;
                }

                string fileName = objICDlg.FileName;

                // Opens the chosen file for writing and replaces any existing file with that name.
                StreamWriter objStreamW = new StreamWriter(fileName);
                string strLineValue;
                // The header uses the same resource keys as the list columns, so it matches their
                // order.
                strLineValue =  objAlwaysView.LoadResString("DTM_SEVERITY")      + "," +
                                objAlwaysView.LoadResString("DTM_CONDITION")     + "," + 
                                objAlwaysView.LoadResString("DTM_POSSIBLECAUSE") + "," +
                                objAlwaysView.LoadResString("DTM_SUGGESTEDACTION")+ "," + 
                                objAlwaysView.LoadResString("Alarm Count") + "," +
                                objAlwaysView.LoadResString("DTM_TIMESTAMP");
                objStreamW.WriteLine(strLineValue);

                for (int i = 0; i < this.prntlstviewDiagnosisRec.Items.Count; i++)
                {
                    strLineValue = string.Empty;
                    ListViewItem li = this.prntlstviewDiagnosisRec.Items[i];
                    // Writes the six columns of each row (the count before the timestamp, as in
                    // the header), in the list's current sort order.
                    for (int j = 0; j < 6; j++)
                    {
                        if (string.IsNullOrEmpty(strLineValue))
                        {
                            strLineValue = li.SubItems[j].Text;
                        }
                        else
                        {
                            strLineValue = strLineValue + "," + li.SubItems[j].Text;
                        }
                    }
                    objStreamW.WriteLine(strLineValue);
                }
                objStreamW.Close();
            }
            catch (IndexOutOfRangeException ex)
            {
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, ex.Message + ex.StackTrace);
                return;
            }
            catch (InvalidCastException e1)
            {
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, e1.Message + e1.StackTrace);
                return;
            }
            catch (NullReferenceException e2)
            {
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, e2.Message + e2.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Printing is done by the printable list view itself.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.prntlstviewDiagnosisRec.Print();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CleanDataGrid();
        }

        /// <summary>
        /// Clears the recording only after the user confirms, then updates the button states.
        /// </summary>
        private void CleanDataGrid()
        {
            DialogResult CommandClicked;

            // The second button, No, is the default, so pressing Enter keeps the data.
            CommandClicked = dtgItems.Dialog.DTGMessageBox(objAlwaysView.LoadResString("DTM_CONFIRM_DIAG_DELETE"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2, (MessageBoxOptions)0,
                                        objAlwaysView.LoadResString("DTM_CONFIRMATION"), "", 0L);
            if (CommandClicked == DialogResult.No)
            {
                return;
            }
            this.prntlstviewDiagnosisRec.Items.Clear();
            // Clearing both name lists as well means every alarm is treated as new again and can
            // get a fresh row with count 1.
            lstAlarms.Clear();
            lstExAlarms.Clear();

            ListViewupdated();
        }

        /// <summary>
        /// The tooltip text is loaded on each hover, so it follows the current culture.
        /// </summary>
        private void btnPrint_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Button)sender,objAlwaysView.LoadResString("DTM_PRINT"));
        }
        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Button)sender, objAlwaysView.LoadResString("DTM_SAVE"));
        }
        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Button)sender, objAlwaysView.LoadResString("DTM_DELETE"));
        }
        #endregion

        #region DRAVEVIO.DTM500.Library.IView Members

        /// <summary>
        /// The host's destroy call releases the tree and unregisters it from the applet item
        /// manager.
        /// </summary>
        ViewResult IView.Destroy()
        {
            CleanUp();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// The main initialization entry point: it builds the item wrapper, registers the tree for
        /// item notifications, initializes the overview and subscribes to culture changes.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            ViewResult functionReturnValue = ViewResult.Failed;
            bool bOk = true;
            // Stored before the try block so that CleanUp can unregister the tree even if
            // initialization later fails.
            objAppletItemManager = clsAppletItemManager;

            try
            {
                dtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

                if (dtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    return ViewResult.Failed;
                }
                clsAppletItemManager.fncRegisterView(diagOverviewTree);

                ShowOverview();

                InitializeOverview(dtgItems);

                // Subscribed once per call, so calling this method a second time would attach
                // ApplyResources twice.
                objAlwaysView.Culture += new EventHandler<CustomEventArgs>(ApplyResources);
                if (bOk)
                {
                    functionReturnValue = ViewResult.OK;
                }
                else
                {
                    functionReturnValue = ViewResult.Failed;
                }
                return functionReturnValue;
            }
            catch (NullReferenceException e)
            {
                // A null reference during initialization is reported, and the method returns
                // Failed.
                if (objDlg == null) objDlg = Dlg.GetInstance;
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Critical, e.Message + e.StackTrace);
                return functionReturnValue;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion

        #region Startup code

        /// <summary>
        /// Must be called before SetAppletItemManagRef, since almost every method reads
        /// objAlwaysView.
        /// </summary>
        public void SetStartAlwView(IAlwaysView alwaysView)
        {
            objAlwaysView = alwaysView;
        }

        #endregion

        /// <summary>
        /// Enables print, save and delete only while the list has rows; this keeps the buttons
        /// disabled when there is nothing to act on.
        /// </summary>
        private void ListViewupdated()
        {
            if (this.prntlstviewDiagnosisRec.Items.Count > 0)
            {
                this.btnDelete.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnDelete.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnSave.Enabled = false;
            }
        }

        #region Properties
        /// <summary>
        /// Exposes the item wrapper that SetAppletItemManagRef creates; the save and clear paths
        /// use its Dialog.
        /// </summary>
        internal DTGSVItems DTGItems
        {
            get
            {
                return dtgItems;
            }
            set
            {
                dtgItems = value;
            }
        }
        #endregion

        #region IResource Members

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return (Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return (Image)objAlwaysView.LoadResImage(ResourceId);
        }

        /// <summary>
        /// Returns null instead of failing when no always-view has been set yet.
        /// </summary>
        string IResource.GetTextFromResource(string ResourceId)
        {
            if ((objAlwaysView == null))
                return null;
            else
                return objAlwaysView.LoadResString(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp ()
        { }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // nothing   
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // nothing   
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            // nothing
        }
        #endregion

        /// <summary>
        /// The "Clear" button does the same confirmed clear as the delete button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CleanDataGrid();
        }

        /// <summary>
        /// Unchecking only stops recording and disables the group; the rows and the tracking lists
        /// stay as they are.
        /// </summary>
        private void chkStartProtolRec_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkStartProtolRec.Checked == true)
            {
                this.gbxDiagnosisRecording.Enabled = true;
            }
            else
            {
                this.gbxDiagnosisRecording.Enabled = false;
            }
        }
        #region DesignerCode

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imglstIcons;
        private System.Windows.Forms.GroupBox gbxDiagnosisRecording;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private DiagnosisTree diagOverviewTree;
        /// <summary>
        /// The recording list; its six columns and their order are fixed in InitializeComponent.
        /// </summary>
        private PrintableListView prntlstviewDiagnosisRec;
        private System.Windows.Forms.ColumnHeader clmSeverity;
        private System.Windows.Forms.ColumnHeader clmCondition;
        private System.Windows.Forms.ColumnHeader clmPosCause;
        private System.Windows.Forms.ColumnHeader clmSugAction;
        private System.Windows.Forms.ColumnHeader clmCount;
        private System.Windows.Forms.CheckBox chkStartProtolRec;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblClrDgnHistory;
        private System.Windows.Forms.ColumnHeader clmTimeStamp;

        /// <summary>
        /// Builds the layout; the print, save and delete buttons start disabled and are enabled
        /// only by ListViewupdated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisOverview));
            this.imglstIcons = new System.Windows.Forms.ImageList(this.components);
            this.gbxDiagnosisRecording = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblClrDgnHistory = new System.Windows.Forms.Label();
            this.prntlstviewDiagnosisRec = new PrintableListView();
            this.clmSeverity = new System.Windows.Forms.ColumnHeader();
            this.clmCondition = new System.Windows.Forms.ColumnHeader();
            this.clmPosCause = new System.Windows.Forms.ColumnHeader();
            this.clmSugAction = new System.Windows.Forms.ColumnHeader();
            this.clmCount = new System.Windows.Forms.ColumnHeader();
            this.clmTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkStartProtolRec = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.diagOverviewTree = new DiagnosisTree();
            this.gbxDiagnosisRecording.SuspendLayout();
            this.SuspendLayout();
            // 
            // imglstIcons
            // 
            this.imglstIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstIcons.ImageStream")));
            this.imglstIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstIcons.Images.SetKeyName(0, "");
            this.imglstIcons.Images.SetKeyName(1, "");
            this.imglstIcons.Images.SetKeyName(2, "");
            this.imglstIcons.Images.SetKeyName(3, "");
            this.imglstIcons.Images.SetKeyName(4, "");
            this.imglstIcons.Images.SetKeyName(5, "Blank.ico");
            // 
            // gbxDiagnosisRecording
            // 
            this.gbxDiagnosisRecording.Controls.Add(this.button1);
            this.gbxDiagnosisRecording.Controls.Add(this.lblClrDgnHistory);
            this.gbxDiagnosisRecording.Controls.Add(this.prntlstviewDiagnosisRec);
            this.gbxDiagnosisRecording.Controls.Add(this.btnPrint);
            this.gbxDiagnosisRecording.Controls.Add(this.btnSave);
            this.gbxDiagnosisRecording.Controls.Add(this.btnDelete);
            this.gbxDiagnosisRecording.Location = new System.Drawing.Point(18, 302);
            this.gbxDiagnosisRecording.Margin = new System.Windows.Forms.Padding(0);
            this.gbxDiagnosisRecording.Name = "gbxDiagnosisRecording";
            this.gbxDiagnosisRecording.Size = new System.Drawing.Size(725, 187);
            this.gbxDiagnosisRecording.TabIndex = 1;
            this.gbxDiagnosisRecording.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(149, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblClrDgnHistory
            // 
            this.lblClrDgnHistory.AutoSize = true;
            this.lblClrDgnHistory.Location = new System.Drawing.Point(28, 21);
            this.lblClrDgnHistory.Name = "lblClrDgnHistory";
            this.lblClrDgnHistory.Size = new System.Drawing.Size(115, 13);
            this.lblClrDgnHistory.TabIndex = 12;
            this.lblClrDgnHistory.Text = "Clear Diagnosis History";
            // 
            // prntlstviewDiagnosisRec
            // 
            this.prntlstviewDiagnosisRec.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSeverity,
            this.clmCondition,
            this.clmPosCause,
            this.clmSugAction,
            this.clmCount,
            this.clmTimeStamp});
            this.prntlstviewDiagnosisRec.FitToPage = true;
            this.prntlstviewDiagnosisRec.GridLines = true;
            this.prntlstviewDiagnosisRec.Location = new System.Drawing.Point(8, 43);
            this.prntlstviewDiagnosisRec.Name = "prntlstviewDiagnosisRec";
            this.prntlstviewDiagnosisRec.Size = new System.Drawing.Size(711, 139);
            this.prntlstviewDiagnosisRec.TabIndex = 5;
            this.prntlstviewDiagnosisRec.Title = "";
            this.prntlstviewDiagnosisRec.UseCompatibleStateImageBehavior = false;
            this.prntlstviewDiagnosisRec.View = System.Windows.Forms.View.Details;
            this.prntlstviewDiagnosisRec.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.prntlstviewDiagnosisRec_ColumnClick);
            // 
            // clmSeverity
            // 
            this.clmSeverity.Width = 66;
            // 
            // clmCondition
            // 
            this.clmCondition.Width = 111;
            // 
            // clmPosCause
            // 
            this.clmPosCause.Width = 112;
            // 
            // clmSugAction
            // 
            this.clmSugAction.Width = 162;
            // 
            // clmCount
            // 
            this.clmCount.Width = 97;
            // 
            // clmTimeStamp
            // 
            this.clmTimeStamp.Width = 158;
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrint.Enabled = false;
            this.btnPrint.ImageKey = "(none)";
            this.btnPrint.Location = new System.Drawing.Point(659, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(19, 19);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseHover += new System.EventHandler(this.btnPrint_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(680, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(19, 19);
            this.btnSave.TabIndex = 3;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(700, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(19, 19);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            // 
            // chkStartProtolRec
            // 
            this.chkStartProtolRec.AutoSize = true;
            this.chkStartProtolRec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkStartProtolRec.Location = new System.Drawing.Point(18, 283);
            this.chkStartProtolRec.Margin = new System.Windows.Forms.Padding(0);
            this.chkStartProtolRec.Name = "chkStartProtolRec";
            this.chkStartProtolRec.Size = new System.Drawing.Size(180, 17);
            this.chkStartProtolRec.TabIndex = 11;
            this.chkStartProtolRec.Text = "DTM_DIAGNOSISRECORDING";
            this.chkStartProtolRec.UseVisualStyleBackColor = true;
            this.chkStartProtolRec.CheckedChanged += new System.EventHandler(this.chkStartProtolRec_CheckedChanged);
            // 
            // diagOverviewTree
            // 
            this.diagOverviewTree.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.diagOverviewTree.ConfigFileName = null;
            this.diagOverviewTree.Location = new System.Drawing.Point(18, 0);
            this.diagOverviewTree.Margin = new System.Windows.Forms.Padding(0);
            this.diagOverviewTree.Name = "diagOverviewTree";
            this.diagOverviewTree.Size = new System.Drawing.Size(725, 277);
            this.diagOverviewTree.TabIndex = 6;
            // 
            // DiagnosisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.diagOverviewTree);
            this.Controls.Add(this.gbxDiagnosisRecording);
            this.Controls.Add(this.chkStartProtolRec);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DiagnosisOverview";
            this.Size = new System.Drawing.Size(758, 492);
            this.gbxDiagnosisRecording.ResumeLayout(false);
            this.gbxDiagnosisRecording.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
