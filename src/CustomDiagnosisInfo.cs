using Telerik.WinControls.UI;

namespace HART264
{
    /// <summary>
    /// Event argument class used to pass information back overview (for clear
    /// of watchdog and close parent node in case of error.)
    /// </summary>
    internal sealed class CustomDiagnosisInfo : System.EventArgs
    {
        private RadTreeNode objRadTreeNode;
        private int intValue;

        internal RadTreeNode RadTreeNodeInfo
        {
            get { return objRadTreeNode; }
        }

        internal int Value
        {
            get { return intValue; }
        }

        /// <summary>
        /// Both values are set only here and exposed only through getters, so every handler
        /// receiving this argument sees the same node and value.
        /// </summary>
        internal CustomDiagnosisInfo(RadTreeNode RadTreeNode, int value)
        {
            intValue = value;
            objRadTreeNode = RadTreeNode;
        }
    }
}
