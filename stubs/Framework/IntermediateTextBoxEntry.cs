// Stand-in for the DTM framework's intermediate text box (the real framework cannot be had here);
// written from the callers: the part that takes an entry into the item the box shows. Txt26Series
// names the item (ObjectNameText), filters keys and puts back a text that is no number itself; its
// NotifyChanged shows the item's value and marks a change.

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public partial class DTGIntermediateTextBox
    {
        private AppletItemManager objEntryManager;
        private int intEntryView;

        /// <summary>The manager registering this box as a view (fncRegisterView) hands itself over.</summary>
        internal void Attach(AppletItemManager manager, int viewHandle)
        {
            objEntryManager = manager;
            intEntryView = viewHandle;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            TakeEntry();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                TakeEntry();
            }
        }

        /// <summary>
        /// An entry the user confirms (Leave, Enter) that differs from the item's value beyond the
        /// digits shown is written to the item named by ObjectNameText. A text that is no number, or
        /// a value the item refuses (outside its limits), gives way to the item's value again and
        /// marks the box invalid. DTGLabelTextUnit checks and writes its entries itself.
        /// </summary>
        private void TakeEntry()
        {
            if (objEntryManager == null || txtValue.ReadOnly || this is DTGLabelTextUnit)
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(this)["ObjectNameText"];
            AppletItem item = property == null ? null : objEntryManager.GetItem(property.GetValue(this) as string);
            if (item == null || item.Kind != AppletItemKind.Number)
                return;
            string text = txtValue.Text.Trim();
            double value;
            if (Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                int point = text.IndexOf('.');
                double shown = 0.5 * Math.Pow(10, point < 0 ? 0 : point + 1 - text.Length);
                if (Math.Abs(value - (double)item.Current) <= shown)
                    return;
                if (objEntryManager.Put(item, value, 1, intEntryView, true) == GeneralCodes.OK)
                {
                    if (SetIcon == ParameterIcon.Invalid)
                        SetIcon = ParameterIcon.None;
                    return;
                }
            }
            IView view = this as IView;
            if (view != null)
                view.NotifyChanged(item.Handle, false, 1, 0);
            SetIcon = ParameterIcon.Invalid;
        }
    }
}
