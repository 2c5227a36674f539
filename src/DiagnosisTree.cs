using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace HART264
{
    /// <summary>
    /// Status tree of the diagnosis overview, built from the diagnosis configuration file: the root
    /// "nodeHealth" with the NAMUR state, the categories below it and below those one message node
    /// per alarm item, shown while its alarm is set. The alarm items only note their changes; a
    /// timer applies them to the tree on the UI thread.
    /// </summary>
    internal class DiagnosisTree : UserControl, IView
    {
        /// <summary>How often the changed alarms are applied to the tree, in milliseconds.</summary>
        private const int UPDATE_INTERVAL = 1000;

        private readonly RadTreeView objTreeView = new RadTreeView();
        private readonly ImageList objIcons = new ImageList();
        private readonly System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer();
        private readonly List<DiagNodeProperties> lstMessageNodes = new List<DiagNodeProperties>();

        /// <summary>Raised when an alarm is shown or changes value.</summary>
        internal event EventHandler<CustomDiagnosisInfo> UpdateDiagRecordingHandler;

        /// <summary>Raised when an alarm goes away.</summary>
        internal event EventHandler<CustomDiagnosisInfo> AlarmRemovedHandler;

        public DiagnosisTree()
        {
            // One blank placeholder icon per ImageListIconIndex value, NotModified to Fail.
            for (int i = 0; i <= (int)ImageListIconIndex.Fail; i++)
            {
                objIcons.Images.Add(new Bitmap(16, 16));
            }
            objTreeView.ImageList = objIcons;
            objTreeView.Dock = DockStyle.Fill;
            Controls.Add(objTreeView);
            objTimer.Interval = UPDATE_INTERVAL;
            objTimer.Tick += delegate { ApplyChanges(); };
        }

        /// <summary>File name of the diagnosis configuration (in the installation root).</summary>
        internal string ConfigFileName { get; set; }

        /// <summary>The tree's root node (nodeHealth), or null before Initialize.</summary>
        private RadTreeNode RootNode
        {
            get { return objTreeView.Nodes.Count > 0 ? objTreeView.Nodes[0] : null; }
        }

        /// <summary>
        /// Builds the tree from the configuration: one node per entry below the entry its Parent
        /// names. Message nodes register their alarm item, take its present value and are then
        /// kept up to date by the timer.
        /// </summary>
        internal void Initialize(IAlwaysView alwaysView, DiagnosisControlType controlType, DTGSVItems svItems)
        {
            ClearNodes();
            CleanUp();
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(Dlg.GetInstance.GetInstallationRoot, ConfigFileName));
            Dictionary<string, RadTreeNode> byName = new Dictionary<string, RadTreeNode>();
            foreach (XmlNode entry in document.DocumentElement.SelectNodes("DiagNode"))
            {
                DiagNodeProperties properties = new DiagNodeProperties(entry, svItems, alwaysView, controlType);
                RadTreeNode node = new RadTreeNode(properties.DisplayText);
                node.Name = properties.Name;
                node.Tag = properties;
                node.ToolTipText = properties.NodeToolTip;
                node.ImageIndex = (int)ImageListIconIndex.OK;
                node.SelectedImageIndex = (int)ImageListIconIndex.OK;
                properties.DiagRadTreeNode = node;
                RadTreeNode parent;
                if (properties.ParentName != null && byName.TryGetValue(properties.ParentName, out parent))
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    node.Text = properties.DisplayText + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");
                    objTreeView.Nodes.Add(node);
                }
                byName[properties.Name] = node;

                if (properties.MessageCondition == null)
                {
                    continue;
                }
                // The properties raise these without checking for handlers, so all three are
                // attached before Register.
                properties.OnRemoveRadTreeNode += delegate(RadTreeNode removed) { Raise(AlarmRemovedHandler, new CustomDiagnosisInfo(removed, 0)); };
                properties.RadTreeNodeDataHandler += delegate(RadTreeNode shown, int value) { Raise(UpdateDiagRecordingHandler, new CustomDiagnosisInfo(shown, value)); };
                properties.RadTreeNodeStatusData += delegate(RadTreeNode changed, int value) { objTreeView.InvalidateLayout(); };
                properties.Register();
                lstMessageNodes.Add(properties);

                // Register reads the present value without marking it changed: it is handed in
                // again (a value of its own, as the properties compare references) as the item's
                // first change, so an alarm already set shows at once.
                DTGSVItem item = svItems.GetItemByName(XMLDTMHelper.GetNodeValue(XMLDTMHelper.GetSpecificNode(entry, "SVDObjectValue")));
                if (item != null)
                {
                    item.RaiseEvent(Convert.ToDouble(svItems.GetItemCurrentValue(item), alwaysView.CurrentFrameCulture), 0, false);
                    properties.SetMessageNodesForOverview();
                }
            }
            if (RootNode != null)
            {
                RootNode.Expand();
            }
            objTimer.Start();
        }

        /// <summary>Removes every node from the tree.</summary>
        internal void ClearNodes()
        {
            objTreeView.Nodes.Clear();
        }

        /// <summary>Stops the updates and leaves the alarm items.</summary>
        internal void CleanUp()
        {
            objTimer.Stop();
            foreach (DiagNodeProperties properties in lstMessageNodes)
            {
                properties.UnRegister();
            }
            lstMessageNodes.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                objTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Applies the alarm values that changed since the last time to their nodes.</summary>
        private void ApplyChanges()
        {
            foreach (DiagNodeProperties properties in lstMessageNodes.ToArray())
            {
                properties.SetMessageNodesForOverview();
            }
        }

        private void Raise(EventHandler<CustomDiagnosisInfo> handler, CustomDiagnosisInfo info)
        {
            if (handler != null)
            {
                handler(this, info);
            }
        }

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

        /// <summary>The tree works with the items of its overview (Initialize), so nothing is kept here.</summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
    }
}
