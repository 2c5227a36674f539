// Stand-in for Telerik's node collection of RadTreeView and RadTreeNode (cannot be had here); own code written from the callers.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The child nodes of a tree or of a node, in order, hidden ones included; the visible ones
    /// are kept in the matching Windows Forms node collection.
    /// </summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly List<RadTreeNode> list = new List<RadTreeNode>();
        private readonly RadTreeView ownerTree;
        private readonly RadTreeNode ownerNode;

        internal RadTreeNodeCollection(RadTreeView ownerTree, RadTreeNode ownerNode)
        {
            this.ownerTree = ownerTree;
            this.ownerNode = ownerNode;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public RadTreeNode this[int index]
        {
            get { return list[index]; }
        }

        internal RadTreeNode OwnerNode
        {
            get { return ownerNode; }
        }

        private TreeNodeCollection Shown
        {
            get { return ownerTree != null ? ownerTree.InnerTree.Nodes : ownerNode.TreeNode.Nodes; }
        }

        public void Add(RadTreeNode node)
        {
            list.Add(node);
            node.Owner = this;
            if (node.Visible)
            {
                Shown.Add(node.TreeNode);
            }
        }

        public void Clear()
        {
            foreach (RadTreeNode node in list)
            {
                node.Owner = null;
            }
            list.Clear();
            Shown.Clear();
        }

        /// <summary>Puts a node shown again back at its place among the visible siblings.</summary>
        internal void Show(RadTreeNode node)
        {
            int index = 0;
            foreach (RadTreeNode sibling in list)
            {
                if (sibling == node)
                {
                    break;
                }
                if (sibling.Visible)
                {
                    index++;
                }
            }
            Shown.Insert(index, node.TreeNode);
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
