using System.Drawing;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace HART264
{
    /// <summary>
    /// Helpers shared by the views: HART answers to write records, the navigation tree, and the
    /// references the first opened view leaves for the others.
    /// </summary>
    public static class DTMHelper
    {
        public static DTGSVItems SvItem { get; set; }

        public static IAlwaysView ObjectAlwaysView { get; set; }

        public static IDlg ObjectDlg { get; set; }

        /// <summary>
        /// Decides what a record's answer [command, response code, device status] means, as
        /// RecordMgr does for the DTM's own records. handled becomes true only for an answered
        /// record; nextState becomes RECORD_PROCESSED (go on), RECORD_ABORT (show the text, abort)
        /// or RECORD_EXECUTE (busy: send again), whatever spelling of these the caller uses;
        /// abortSequence is set for the codes 2 to 7, after which the running sequence is aborted.
        /// Returns the text to show, or "".
        /// </summary>
        public static string HandleResponseHART(DTGRecord record, RecordState state, ref bool handled, ResponseCodesReader reader, ref RecordState nextState, ref bool abortSequence)
        {
            handled = false;
            abortSequence = false;
            nextState = RecordState.RECORD_PROCESSED;
            if (state != RecordState.RECORD_PROCESSED_WITH_ERROR && state != RecordState.RECORD_PROCESSED_WITHOUT_ERROR)
            {
                return string.Empty;
            }

            handled = true;
            int[] answer = record.GetRecordResponseCode();
            int command = answer[0];
            int code = answer[1];
            string text = "Response code " + code + "\nCommand:" + command + "\nResponse:";

            if (code >= 128)
            {
                text = "Response code " + code + "\nCommand:" + command + "\nCommunication Error, Response: ";
                switch (code & 127)
                {
                    case 0: return text + "Error not identified";
                    case 1: nextState = RecordState.RECORD_ABORT; return text + "Undefined";
                    case 2: nextState = RecordState.RECORD_ABORT; return text + "RX buffer overflow";
                    case 4: nextState = RecordState.RECORD_ABORT; return text + "Reserved";
                    case 8: nextState = RecordState.RECORD_ABORT; return text + "Checksum error";
                    case 16: nextState = RecordState.RECORD_ABORT; return text + "Framing error";
                    case 32: nextState = RecordState.RECORD_ABORT; return text + "Overrun error";
                    case 64: nextState = RecordState.RECORD_ABORT; return text + "Parity Error";
                    default: nextState = RecordState.RECORD_ABORT; return text + "Several errors";
                }
            }

            switch (code)
            {
                case 0:
                case 1:
                case 17:
                case 64:
                    return string.Empty;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    abortSequence = true;
                    nextState = RecordState.RECORD_ABORT;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    nextState = RecordState.RECORD_ABORT;
                    break;
                case 8:
                    break;
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                    // busy or delayed response: send again
                    nextState = RecordState.RECORD_EXECUTE;
                    return string.Empty;
                default:
                    // a refusal that sending again cannot change (RecordMgr retries these)
                    nextState = RecordState.RECORD_ABORT;
                    break;
            }
            DebugTrace.LogError("DTMHelper", "Command:" + command + " Response code:" + code + " Record:" + record.Identifier);
            return text + reader.GetDescription(command, code);
        }

        /// <summary>
        /// Builds the navigation tree of a view from the menu's entries in the menu data (nested
        /// menus): a root captioned caption, below it one node per entry, its text the entry's
        /// caption in the current language and its Name the entry's name (the screen key).
        /// </summary>
        public static void MakeTree(ref RadTreeView tree, string menuName, string caption)
        {
            tree.Nodes.Clear();
            DTGMenu menu = SvItem == null ? null : new DTGMenuManager(SvItem).GetMenu(menuName);
            if (menu == null)
            {
                return;
            }
            RadTreeNode root = new RadTreeNode(caption);
            root.Name = menuName;
            tree.Nodes.Add(root);
            AddMenuNodes(root, menu);
        }

        private static void AddMenuNodes(RadTreeNode parent, DTGMenu menu)
        {
            foreach (DTGMenu entry in menu.SubMenus)
            {
                RadTreeNode node = new RadTreeNode(ObjectAlwaysView.LoadResString(entry.Caption));
                node.Name = entry.Name;
                parent.Nodes.Add(node);
                AddMenuNodes(node, entry);
            }
        }

        /// <summary>Sets a regular font on node and on every node below it.</summary>
        public static void UnboldTreeNode(ref RadTreeNode node, Font font)
        {
            node.Font = new Font(font, FontStyle.Regular);
            foreach (RadTreeNode child in node.Nodes)
            {
                RadTreeNode current = child;
                UnboldTreeNode(ref current, font);
            }
        }
    }
}
