// Stand-in for Telerik's RadTreeView (cannot be had here); own code written from the callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Tree control: a Windows Forms TreeView inside a Control that may have a transparent back
    /// color, holding RadTreeNodes. NodeMouseUp is raised when a node is clicked.
    /// </summary>
    public class RadTreeView : Control, ISupportInitialize
    {
        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);

        private readonly TreeView treeView;
        private readonly RadTreeNodeCollection nodes;

        public RadTreeView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ShowNodeToolTips = true;
            treeView.NodeMouseClick += TreeView_NodeMouseClick;
            Controls.Add(treeView);
            nodes = new RadTreeNodeCollection(this, null);
        }

        public event TreeViewMouseEventHandler NodeMouseUp;

        public RadTreeNodeCollection Nodes
        {
            get { return nodes; }
        }

        /// <summary>Images the nodes' ImageIndex and SelectedImageIndex point into.</summary>
        public ImageList ImageList
        {
            get { return treeView.ImageList; }
            set { treeView.ImageList = value; }
        }

        public bool ShowLines
        {
            get { return treeView.ShowLines; }
            set { treeView.ShowLines = value; }
        }

        /// <summary>This tree offers no context menu of its own, so the flag is only kept.</summary>
        public bool AllowDefaultContextMenu { get; set; }

        /// <summary>Kept only: the tree is drawn in the system look.</summary>
        public string ThemeName { get; set; }

        internal TreeView InnerTree
        {
            get { return treeView; }
        }

        public void ExpandAll()
        {
            treeView.ExpandAll();
        }

        /// <summary>Redraws the nodes, e.g. after their fonts changed.</summary>
        public void InvalidateLayout()
        {
            treeView.Invalidate();
        }

        public void BeginInit()
        {
            treeView.BeginUpdate();
        }

        public void EndInit()
        {
            treeView.EndUpdate();
        }

        protected virtual void OnNodeMouseUp(RadTreeViewMouseEventArgs e)
        {
            TreeViewMouseEventHandler handler = NodeMouseUp;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RadTreeNode node = e.Node.Tag as RadTreeNode;
            if (node != null)
            {
                OnNodeMouseUp(new RadTreeViewMouseEventArgs(node));
            }
        }
    }
}
