// Stand-in for Telerik's RadTreeNode (cannot be had here); own code written from the callers.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// One node of a RadTreeView, shown through a Windows Forms TreeNode. A hidden node keeps its
    /// place among its siblings but its TreeNode is taken out of the tree until shown again.
    /// </summary>
    public class RadTreeNode
    {
        private readonly TreeNode treeNode;
        private readonly RadTreeNodeCollection nodes;
        private RadTreeNodeCollection owner;
        private object tag;
        private int imageIndex = -1;
        private int selectedImageIndex = -1;
        private bool visible = true;

        public RadTreeNode()
            : this(string.Empty)
        {
        }

        public RadTreeNode(string text)
        {
            treeNode = new TreeNode(text);
            treeNode.Tag = this;
            nodes = new RadTreeNodeCollection(null, this);
        }

        public string Text
        {
            get { return treeNode.Text; }
            set { treeNode.Text = value; }
        }

        public string Name
        {
            get { return treeNode.Name; }
            set { treeNode.Name = value; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string ToolTipText
        {
            get { return treeNode.ToolTipText; }
            set { treeNode.ToolTipText = value; }
        }

        /// <summary>Index into the tree's ImageList; -1 for none.</summary>
        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                treeNode.ImageIndex = value;
            }
        }

        public int SelectedImageIndex
        {
            get { return selectedImageIndex; }
            set
            {
                selectedImageIndex = value;
                treeNode.SelectedImageIndex = value;
            }
        }

        public Font Font
        {
            get { return treeNode.NodeFont; }
            set
            {
                treeNode.NodeFont = value;
                // Sets the text again so the node is measured with its new font.
                treeNode.Text = treeNode.Text;
            }
        }

        public bool Checked
        {
            get { return treeNode.Checked; }
            set { treeNode.Checked = value; }
        }

        public bool Selected
        {
            get { return treeNode.IsSelected; }
            set
            {
                TreeView tree = treeNode.TreeView;
                if (tree == null)
                {
                    return;
                }
                if (value)
                {
                    tree.SelectedNode = treeNode;
                }
                else if (tree.SelectedNode == treeNode)
                {
                    tree.SelectedNode = null;
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (owner != null)
                {
                    if (value)
                    {
                        owner.Show(this);
                    }
                    else
                    {
                        treeNode.Remove();
                    }
                }
            }
        }

        public RadTreeNode Parent
        {
            get { return owner == null ? null : owner.OwnerNode; }
        }

        /// <summary>Depth in the tree: 0 for a root node.</summary>
        public int Level
        {
            get
            {
                RadTreeNode parent = Parent;
                return parent == null ? 0 : parent.Level + 1;
            }
        }

        public RadTreeNodeCollection Nodes
        {
            get { return nodes; }
        }

        internal TreeNode TreeNode
        {
            get { return treeNode; }
        }

        internal RadTreeNodeCollection Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// Returns this node or the ancestor of it whose Level is depth; null when depth is below
        /// 0 or above this node's Level.
        /// </summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            RadTreeNode node = this;
            int level = Level;
            if (depth < 0 || depth > level)
            {
                return null;
            }
            while (level > depth)
            {
                node = node.Parent;
                level--;
            }
            return node;
        }

        public void Expand()
        {
            treeNode.Expand();
        }
    }
}
