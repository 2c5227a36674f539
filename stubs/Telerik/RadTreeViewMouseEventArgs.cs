// Stand-in for Telerik's RadTreeViewMouseEventArgs (cannot be had here); own code written from the callers.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>Names the node a mouse event of a RadTreeView happened on.</summary>
    public class RadTreeViewMouseEventArgs : EventArgs
    {
        private readonly RadTreeNode node;

        public RadTreeViewMouseEventArgs(RadTreeNode node)
        {
            this.node = node;
        }

        public RadTreeNode Node
        {
            get { return node; }
        }
    }
}
