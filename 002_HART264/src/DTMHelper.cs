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

        // The callers name the record states in their own families: { go on, abort, send again }.
        // The state a caller starts nextState with picks its family.
        private static readonly RecordState[][] stateFamilies =
        {
            new RecordState[] { RecordState.RECORD_PROCESSED, RecordState.RECORD_ABORT, RecordState.RECORD_EXECUTE },
            new RecordState[] { RecordState.REC_OK, RecordState.REC_COMM_ERROR, RecordState.REC_ERROR },
            new RecordState[] { RecordState.RecordStateCancel, RecordState.RecordStateAbort, RecordState.RecordStateTransmit },
            new RecordState[] { RecordState.SuccfulCompleted, RecordState.WarningCompleted, RecordState.ErrorCompleted },
        };
        private const int GO_ON = 0;
        private const int ABORT = 1;
        private const int SEND_AGAIN = 2;

        /// <summary>
        /// Decides what a record's answer [command, response code, device status] means, as
        /// RecordMgr does for the DTM's own records. handled becomes true only for an answered
        /// record; nextState becomes go on, abort (show the text, abort) or send again (busy),
        /// named in the family of the state the caller passed in (RECORD_PROCESSED, REC_OK,
        /// RecordStateCancel or SuccfulCompleted); abortSequence is set for the codes 2 to 7,
        /// after which the running sequence is aborted. Returns the text to show, or "".
        /// </summary>
        public static string HandleResponseHART(DTGRecord record, RecordState state, ref bool handled, ResponseCodesReader reader, ref RecordState nextState, ref bool abortSequence)
        {
            RecordState[] family = stateFamilies[0];
            foreach (RecordState[] candidate in stateFamilies)
            {
                if (candidate[GO_ON] == nextState)
                    family = candidate;
            }
            handled = false;
            abortSequence = false;
            nextState = family[GO_ON];
            if (state != RecordState.RECORD_PROCESSED_WITH_ERROR && state != RecordState.RECORD_PROCESSED_WITHOUT_ERROR)
                return string.Empty;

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
                    case 1: nextState = family[ABORT]; return text + "Undefined";
                    case 2: nextState = family[ABORT]; return text + "RX buffer overflow";
                    case 4: nextState = family[ABORT]; return text + "Reserved";
                    case 8: nextState = family[ABORT]; return text + "Checksum error";
                    case 16: nextState = family[ABORT]; return text + "Framing error";
                    case 32: nextState = family[ABORT]; return text + "Overrun error";
                    case 64: nextState = family[ABORT]; return text + "Parity Error";
                    default: return string.Empty;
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
                    nextState = family[ABORT];
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    nextState = family[ABORT];
                    break;
                case 8:
                    break;
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                    // busy or delayed response: send again
                    nextState = family[SEND_AGAIN];
                    return string.Empty;
                default:
                    // a refusal that sending again cannot change (RecordMgr retries these)
                    nextState = family[ABORT];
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
            AppletItemManager table = SvItem == null ? null : SvItem.AppletItemManager as AppletItemManager;
            DTGMenu menu = table == null || table.MenuManager == null ? null : table.MenuManager.GetMenu(menuName);
            if (menu == null)
                return;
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
