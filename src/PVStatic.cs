/*
 * Builds a read-only statistics page from the Layout table and fills it from device items. The
 * constructor turns each one-entry row into a group box, and each longer row into a label and a
 * text box inside the last group. Every item name of a row is mapped to that row's box.
 * SetAlwaysView must be set before the applet item manager arrives, because text loading and
 * number parsing go through it. SetAppletItemManagRef then registers the items, hooks the culture
 * event and shows the current values. NotifyChanged refreshes only the box whose item changed, and
 * Cleanup undoes the registration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace HART264
{
    /// <summary>
    /// Diagnosis screen with the process-value statistics (sibling of CompensationStatic): the
    /// device's total working time (TOT_WORK_TIME_DAY days plus TOT_WORK_TIME_MS milliseconds) and
    /// the times spent beyond the sensor limits and the range (counted in 25 ms ticks), each shown
    /// as days:hours:minutes:seconds as the device's values arrive.
    /// </summary>
    public sealed class PVStatic : UserControl, IView, IContextHelp
    {
        private const string COMPONENT_NAME = "Diagnosis_PVStatic";

        /// <summary>Group text id, then per field: label text id and the items it shows.</summary>
        private static readonly string[][] Layout =
        {
            new[] { "DGN_PV_STAT_WORK_TIME_GRP" },
            new[] { "DGN_PV_STAT_TOT_WORK_TIME", DTMConstants.SVD_DAY, DTMConstants.SVD_SEC },
            new[] { "DGN_PV_STAT_SENSOR_GRP" },
            new[] { "DGN_PV_STAT_HIGH_SENS_TIME", DTMConstants.SVD_PLUSHIGHSENSTIME },
            new[] { "DGN_PV_STAT_LOW_SENS_TIME", DTMConstants.SVD_MINLOWSENSTIME },
            new[] { "DGN_PV_STAT_OVERRANGE_GRP" },
            new[] { "DGN_PV_STAT_PLUS_OVR_TIME", DTMConstants.SVD_PLUSOVERRNGTIME },
            new[] { "DGN_PV_STAT_MINUS_OVR_TIME", DTMConstants.SVD_MINOVERRNGTIME },
        };

        /// <summary>
        /// Each group box and label paired with the resource id of its text, re-read on every
        /// culture change.
        /// </summary>
        private readonly Dictionary<Control, string> objTexts = new Dictionary<Control, string>();
        /// <summary>
        /// Item name to the box that shows it; its keys are also the set of items registered.
        /// </summary>
        private readonly Dictionary<string, TextBox> objFields = new Dictionary<string, TextBox>();
        private IAlwaysView objAlwaysView;
        private DTGSVItems svItems;

        public PVStatic()
        {
            GroupBox group = null;
            int y = 0;
            foreach (string[] entry in Layout)
            {
                if (entry.Length == 1)
                {
                    group = new GroupBox();
                    group.Location = new Point(0, y);
                    group.Size = new Size(576, 24);
                    objTexts[group] = entry[0];
                    Controls.Add(group);
                    y += 34;
                    continue;
                }
                Label label = new Label();
                // A group starts 24 high, so its first row sits at 20 and each row adds 26. For
                // the first group that gives a 50-high box, and since y also grows by 34 and then
                // 26, the next group starts at 60.
                label.Location = new Point(12, group.Height - 4);
                label.Size = new Size(330, 20);
                label.TextAlign = ContentAlignment.MiddleLeft;
                TextBox field = new TextBox();
                field.Location = new Point(350, group.Height - 4);
                field.Width = 120;
                field.ReadOnly = true;
                // The box is named after the row's first item, which lets ShowValue tell the
                // working-time box (SVD_DAY) apart from the tick counters.
                field.Name = entry[1];
                objTexts[label] = entry[0];
                group.Controls.Add(label);
                group.Controls.Add(field);
                group.Height += 26;
                y += 26;
                // SVD_DAY and SVD_SEC both map to the same box, so an update of either one
                // recomputes the combined time.
                for (int i = 1; i < entry.Length; i++)
                {
                    objFields[entry[i]] = field;
                }
            }
        }

        internal IAlwaysView SetAlwaysView
        {
            set { objAlwaysView = value; }
        }

        int IContextHelp.ContextHelpID
        {
            get { return 1146; }
        }

        private void ApplyResources(object sender, CustomEventArgs e)
        {
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            foreach (KeyValuePair<Control, string> text in objTexts)
            {
                text.Key.Text = objAlwaysView.LoadResString(text.Value);
            }
        }

        /// <summary>Shows the value of the field that shows the item.</summary>
        private void ShowValue(string itemName)
        {
            TextBox field;
            if (!objFields.TryGetValue(itemName, out field))
            {
                return;
            }
            TimeSpan time;
            // Example: 2 days and 5,400,000 ms add up to 2 days 1 h 30 min, shown as "2:1:30:0".
            if (field.Name == DTMConstants.SVD_DAY)
            {
                time = TimeSpan.FromDays(ValueOf(DTMConstants.SVD_DAY)) + TimeSpan.FromMilliseconds(ValueOf(DTMConstants.SVD_SEC));
            }
            else
            {
                // One tick is 0.025 s, so a count of 144000 gives 3600 s and shows "0:1:0:0".
                time = TimeSpan.FromSeconds(ValueOf(itemName) * 0.025);
            }
            // Parts are not zero-padded, and anything below a second is dropped.
            field.Text = time.Days + ":" + time.Hours + ":" + time.Minutes + ":" + time.Seconds;
        }

        private double ValueOf(string itemName)
        {
            // The item's value is converted with the frame culture, the same culture used for
            // display.
            return Convert.ToDouble(svItems.GetItemCurrentValue(itemName), objAlwaysView.CurrentFrameCulture);
        }

        internal void Cleanup()
        {
            if (svItems == null)
            {
                return;
            }
            // The view leaves the manager before the items are disposed. Setting svItems to null
            // turns later notifications and later Cleanup calls into no-ops.
            svItems.AppletItemManager.fncUnRegisterView(this);
            svItems.Dispose();
            svItems = null;
            objAlwaysView.Culture -= new EventHandler<CustomEventArgs>(ApplyResources);
        }

        ViewResult IView.Destroy()
        {
            Cleanup();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Notifications that arrive before registration or after Cleanup are ignored.
            if (svItems == null)
            {
                return ViewResult.OK;
            }
            DTGSVItem item = svItems.GetItemByHandle(lAppletItemHandle);
            if (item != null)
            {
                ShowValue(item.ItemName);
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Registers the statistics items, read from the device as blocks every 10 (as
        /// CompensationStatic does), and shows the values held so far.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            foreach (string itemName in objFields.Keys)
            {
                // Registration stops at the first item that fails. The view then reports Failed,
                // and the culture handler is never hooked.
                if (svItems.Register(DataTypeId.HART2x, itemName, true, 0, 10, DTGSVItemType.BlockSingle) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register " + itemName);
                    return ViewResult.Failed;
                }
            }
            // Hooked only after every item has registered, matching the unhook in Cleanup.
            objAlwaysView.Culture += new EventHandler<CustomEventArgs>(ApplyResources);
            UpdateDisplay();
            foreach (string itemName in objFields.Keys)
            {
                ShowValue(itemName);
            }
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
    }
}
