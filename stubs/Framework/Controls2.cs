// Stand-in for the DTM framework's controls (the real framework cannot be had here); written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Label, value control and unit in one row: the caption, tool tip, icon and layout members the
    /// text box and combo box rows share.
    /// </summary>
    public abstract class DTGIntermediateRow : UserControl
    {
        /// <summary>The unit follows the value control at this distance (LeftUnit as set by the designers).</summary>
        private const int UnitGap = 6;

        protected readonly Label lblCaption;
        protected readonly Control ctlValue;
        protected readonly Label lblUnit;
        private readonly ToolTip objToolTip;

        private int intLeftLabel;
        private int intWidthLabel = 100;
        protected int intLeftValue = 100;
        protected int intValueWidth = 100;
        private int intLeftUnit;
        private int intWidthUnit = 50;
        private bool blnVisibleLabel = true;
        private bool blnVisibleUnit = true;
        protected bool blnShowIcon = true;
        private bool blnSuppressResize;
        protected Color colBackControl = SystemColors.Window;
        private Image imgToolTipIcon;

        protected DTGIntermediateRow(Control value)
        {
            lblCaption = new Label();
            ctlValue = value;
            lblUnit = new Label();
            objToolTip = new ToolTip();
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            lblUnit.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(lblCaption);
            Controls.Add(ctlValue);
            Controls.Add(lblUnit);
            LayoutParts();
        }

        /// <summary>The text of the inner value control.</summary>
        public override string Text
        {
            get { return ctlValue == null ? base.Text : ctlValue.Text; }
            set
            {
                if (ctlValue == null)
                    base.Text = value;
                else
                    ctlValue.Text = value;
            }
        }

        public string CaptionLabel { set { lblCaption.Text = value; } }
        public string CaptionUnit { set { lblUnit.Text = value; } }
        public bool VisibleLabel { get { return blnVisibleLabel; } set { blnVisibleLabel = value; lblCaption.Visible = value; } }
        public bool VisibleUnit { get { return blnVisibleUnit; } set { blnVisibleUnit = value; lblUnit.Visible = value; } }
        public ContentAlignment AlignmentLabel { set { lblCaption.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { set { lblUnit.TextAlign = value; } }

        public string ToolTipText
        {
            set
            {
                objToolTip.SetToolTip(ctlValue, value);
                objToolTip.SetToolTip(lblCaption, value);
            }
        }

        public Image ToolTipIcon { set { imgToolTipIcon = value; } }

        public bool ShowIcon { set { blnShowIcon = value; PaintIcon(); } }

        public Color BackColorControl { set { colBackControl = value; PaintIcon(); } }

        public int LeftLabel { set { intLeftLabel = value; LayoutParts(); } }
        public int WidthLabel { set { intWidthLabel = value; LayoutParts(); } }
        public int LeftUnit { set { intLeftUnit = value; } }
        public int WidthUnit { set { intWidthUnit = value; LayoutParts(); } }
        public bool SuppressResize { set { blnSuppressResize = value; } }

        /// <summary>Shows the icon state as the value control's colours.</summary>
        protected abstract void PaintIcon();

        protected virtual void LayoutParts()
        {
            int height = ctlValue.Height;
            lblCaption.SetBounds(intLeftLabel, 0, intWidthLabel, height);
            ctlValue.SetBounds(intLeftValue, 0, intValueWidth, height);
            lblUnit.SetBounds(intLeftValue + intValueWidth + UnitGap, 0, intWidthUnit, height);
        }
    }

    /// <summary>
    /// Label, text box and unit in one row. Base of the project's Txt26Series and of DTGLabelTextUnit.
    /// The icon is shown as the background colour of the text box.
    /// </summary>
    public partial class DTGIntermediateTextBox : DTGIntermediateRow
    {
        protected readonly TextBox txtValue;
        private ParameterIcon enmIcon;

        public DTGIntermediateTextBox() : base(new TextBox())
        {
            txtValue = (TextBox)ctlValue;
            txtValue.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
        }

        public ParameterIcon SetIcon
        {
            get { return enmIcon; }
            set { enmIcon = value; PaintIcon(); }
        }

        public int LeftText { set { intLeftValue = value; LayoutParts(); } }
        public int TextWidth { set { intValueWidth = value; LayoutParts(); } }

        public bool AcceptsReturn { set { txtValue.AcceptsReturn = value; } }
        public AutoCompleteMode AutoCompleteMode { set { txtValue.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { set { txtValue.AutoCompleteSource = value; } }
        public CharacterCasing CharacterCasing { set { txtValue.CharacterCasing = value; } }
        public HorizontalAlignment TextAlign { set { txtValue.TextAlign = value; } }
        public ScrollBars ScrollBars { set { txtValue.ScrollBars = value; } }
        public bool HideSelection { set { txtValue.HideSelection = value; } }
        public bool Multiline { set { txtValue.Multiline = value; } }
        public bool UseSystemPasswordChar { set { txtValue.UseSystemPasswordChar = value; } }
        public bool WordWrap { set { txtValue.WordWrap = value; } }
        public char PasswordChar { set { txtValue.PasswordChar = value; } }
        public int MaxLength { set { txtValue.MaxLength = value; } }
        public string[] Lines { set { txtValue.Lines = value; } }

        public bool ReadOnly
        {
            get { return txtValue.ReadOnly; }
            set { txtValue.ReadOnly = value; }
        }

        /// <summary>Valid green, invalid red, a changed value yellow; otherwise the control colour.</summary>
        protected override void PaintIcon()
        {
            Color colour = colBackControl;
            if (blnShowIcon)
            {
                if (enmIcon == ParameterIcon.Invalid)
                    colour = Color.MistyRose;
                else if (enmIcon == ParameterIcon.Valid)
                    colour = Color.Honeydew;
                else if (enmIcon == ParameterIcon.picVALUE_CHANGED)
                    colour = Color.LightYellow;
            }
            txtValue.BackColor = colour;
        }
    }

    /// <summary>
    /// Label, combo box and unit in one row. Base of the project's Cmb26Series and of DTGLblCmbUnit.
    /// The icon is shown as the background colour of the combo box and as a coloured square in the
    /// gap left of it.
    /// </summary>
    public class BELLAVANIntermediateComboBox : DTGIntermediateRow
    {
        protected readonly ComboBox cboValue;
        /// <summary>Made before the row's constructor lays it out.</summary>
        private readonly Panel pnlIcon = new Panel { BorderStyle = BorderStyle.FixedSingle, Visible = false };
        private ComboParameterIcon enmIcon;

        public event EventHandler SelectedIndexChanged;

        public BELLAVANIntermediateComboBox() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            cboValue = (ComboBox)ctlValue;
            cboValue.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, e);
            };
            Controls.Add(pnlIcon);
            Controls.SetChildIndex(pnlIcon, 0);
        }

        public ComboBox.ObjectCollection Items { get { return cboValue.Items; } }
        public int SelectedIndex { get { return cboValue.SelectedIndex; } set { cboValue.SelectedIndex = value; } }
        public object SelectedItem { get { return cboValue.SelectedItem; } set { cboValue.SelectedItem = value; } }

        public ComboParameterIcon SetIcon
        {
            get { return enmIcon; }
            set { enmIcon = value; PaintIcon(); }
        }

        public int LeftCombo { set { intLeftValue = value; LayoutParts(); } }
        public int ComboWidth { set { intValueWidth = value; LayoutParts(); } }

        public AutoCompleteMode AutoCompleteMode { set { cboValue.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { set { cboValue.AutoCompleteSource = value; } }
        public ComboBoxStyle DropDownStyle { set { cboValue.DropDownStyle = value; } }
        public DrawMode DrawMode { set { cboValue.DrawMode = value; } }
        public FlatStyle FlatStyle { set { cboValue.FlatStyle = value; } }
        public bool FormattingEnabled { set { cboValue.FormattingEnabled = value; } }
        public bool IntegralHeight { set { cboValue.IntegralHeight = value; } }
        public bool Sorted { set { cboValue.Sorted = value; } }
        public int DropDownHeight { set { cboValue.DropDownHeight = value; } }
        public int DropDownWidth { set { cboValue.DropDownWidth = value; } }
        /// <summary>Only an owner-drawn list takes it; a normal list's rows follow its font.</summary>
        public int ItemHeight { set { if (cboValue.DrawMode != DrawMode.Normal) { cboValue.ItemHeight = value; } } }
        public int MaxDropDownItems { set { cboValue.MaxDropDownItems = value; } }
        public int MaxLength { set { cboValue.MaxLength = value; } }

        /// <summary>Invalid red, an edited choice yellow; otherwise the control colour and no square.</summary>
        protected override void PaintIcon()
        {
            Color colour = colBackControl;
            Color square = Color.Empty;
            if (blnShowIcon)
            {
                if (enmIcon == ComboParameterIcon.Invalid)
                {
                    colour = Color.MistyRose;
                    square = Color.Red;
                }
                else if (enmIcon == ComboParameterIcon.EDIT)
                {
                    colour = Color.LightYellow;
                    square = Color.Gold;
                }
            }
            cboValue.BackColor = colour;
            pnlIcon.BackColor = square;
            pnlIcon.Visible = !square.IsEmpty;
        }

        protected override void LayoutParts()
        {
            base.LayoutParts();
            pnlIcon.SetBounds(intLeftValue - 20, (ctlValue.Height - 14) / 2, 14, 14);
        }
    }

    /// <summary>
    /// A numeric value of an applet item with its label and unit. An entry is checked when the user
    /// leaves the field or presses Enter: a text that is no number in the frame culture gives way to
    /// the item's value; a number must be within the items named by MinLimt/MaxLimt, and the item
    /// itself must accept it. It is then written at once, so the item keeps the previous value as its
    /// old value. The baseline for "modified" moves on CommitParameterChange and to the instance value
    /// the device sends; DiscardParameterChange writes it back (a display-only box writes nothing).
    /// </summary>
    public class DTGLabelTextUnit : DTGIntermediateTextBox, IRegUnregister, IView
    {
        private IAppletItemManager objAppletItemManager;
        private IResource objParent;
        private DTGSVItems svItems;
        private CultureInfo objFrameCulture = new CultureInfo("en-US");

        private string strLabelTextId = String.Empty;
        private string strUnitTextId = String.Empty;
        private string strToolTipTextId = String.Empty;
        private string strObjectNameText = String.Empty;
        private string strObjectNameUnit = String.Empty;
        private string strObjectNameDispVal = String.Empty;
        private string strMinLimit = String.Empty;
        private string strMaxLimit = String.Empty;
        private short shtCycleTimeText;
        private short shtCycleTimeUnit;
        private int intPrecision = 4;
        private bool blnReadOnly;
        private bool blnOutputCurrent;
        private bool blnRegisterStatusText;
        private bool blnRegisterStatusUnit;

        private bool blnRegistered;
        private int intViewHandle;
        private int intTextHandle;
        private int intUnitHandle;
        private int intMinHandle;
        private int intMaxHandle;
        private int intCultureHandle;

        /// <summary>The item's value as the manager gives it, the text shown for it, and the committed value.</summary>
        private string strItemValue = String.Empty;
        private string strShown = String.Empty;
        private string strBaseline = String.Empty;
        private bool blnInvalid;

        public string LabelTextId { set { strLabelTextId = value; } }
        public string UnitTextId { set { strUnitTextId = value; } }
        public new string ToolTipText { set { strToolTipTextId = value; WriteToolTip(); } }
        public string ObjectNameText { set { strObjectNameText = value; } }
        public string ObjectNameUnit { set { strObjectNameUnit = value; } }
        public string ObjectNameDispVal { set { strObjectNameDispVal = value; } }
        public string MinLimt { set { strMinLimit = value; } }
        public string MaxLimt { set { strMaxLimit = value; } }
        public int SetPrecision { set { intPrecision = value; } }
        /// <summary>A loop current output: shown to the µA (3 decimals).</summary>
        public bool OutputCurrent { set { blnOutputCurrent = value; } }
        public bool RegisterStatusText { set { blnRegisterStatusText = value; } }
        public bool RegisterStatusUnit { set { blnRegisterStatusUnit = value; } }

        /// <summary>0 = editable; -1 = display only; above 0 = display read cyclically from the device.</summary>
        public short CycleTimeText { set { shtCycleTimeText = value; base.ReadOnly = IsDisplayOnly; } }
        public short CycleTimeUnit { set { shtCycleTimeUnit = value; } }

        public new bool ReadOnly
        {
            get { return blnReadOnly; }
            set { blnReadOnly = value; base.ReadOnly = IsDisplayOnly; }
        }

        private bool IsDisplayOnly
        {
            get { return blnReadOnly || shtCycleTimeText != 0; }
        }

        #region IRegUnregister

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            if (blnRegistered)
                Unregister();
            objParent = Parent;
            objAppletItemManager = clsAppletItemManager;
            objAppletItemManager.fncRegisterView(this);
            WriteTexts();
            blnRegistered = true;
            ShowState();
            return GeneralCodes.OK;
        }

        GeneralCodes IRegUnregister.UnRegister()
        {
            Unregister();
            return GeneralCodes.OK;
        }

        /// <summary>A pending entry is checked and written first; an invalid one keeps the old baseline.</summary>
        public bool CommitParameterChange()
        {
            if (!blnRegistered)
                return false;
            if (!ConfirmEntry())
                return false;
            strBaseline = strItemValue;
            ShowState();
            return true;
        }

        public DataState ControlDataChanged()
        {
            if (!blnRegistered || IsDisplayOnly)
                return DataState.CHECKED;
            ConfirmEntry();
            if (blnInvalid)
                return DataState.STATE_VALIDATION_ERROR;
            if (strItemValue != strBaseline)
                return DataState.MODIFIED;
            return DataState.CHECKED;
        }

        bool IRegUnregister.DiscardParameterChange()
        {
            if (!blnRegistered)
                return false;
            blnInvalid = false;
            double value;
            if (!IsDisplayOnly && strItemValue != strBaseline && Double.TryParse(strBaseline, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                svItems.PutItemValue(strObjectNameText, value);
            UpdateText();
            return true;
        }

        bool IRegUnregister.RefreshResourceString()
        {
            WriteTexts();
            return true;
        }

        #endregion

        #region IView

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        /// <summary>Registers at the text, unit, limit and country-code items; a cyclic text item is read from the device.</summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            objAppletItemManager = clsAppletItemManager;
            intViewHandle = lViewHandle;
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

            intCultureHandle = RegisterAt("&&private&&CountryCode");
            UpdateCulture();
            intMinHandle = IsItem(svItems, strMinLimit) ? RegisterAt(strMinLimit) : 0;
            intMaxHandle = IsItem(svItems, strMaxLimit) ? RegisterAt(strMaxLimit) : 0;
            intTextHandle = RegisterAt(strObjectNameText);
            if (intTextHandle != 0)
                clsAppletItemManager.fncRegisterViewAtAppletItem(strObjectNameText, true, lViewHandle, ref intTextHandle);
            if (intTextHandle != 0 && shtCycleTimeText > 0)
                svItems.Register(DataTypeId.Float, strObjectNameText, false, 0, shtCycleTimeText, DTGSVItemType.ApplItem);
            if (IsItem(svItems, strObjectNameUnit))
            {
                intUnitHandle = RegisterAt(strObjectNameUnit);
                UpdateUnit();
            }
            else if (!String.IsNullOrEmpty(strObjectNameUnit))
            {
                CaptionUnit = strObjectNameUnit;
            }
            UpdateText();
            strBaseline = strItemValue;
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong); });
                return ViewResult.OK;
            }
            if (lAppletItemHandle == intTextHandle && bShadowValue)
            {
                // The instance value the device sent is the new baseline.
                objAppletItemManager.fncGetAsString(intTextHandle, ref strBaseline, true);
                strBaseline = strBaseline.Trim();
                ShowState();
            }
            else if (lAppletItemHandle == intTextHandle)
            {
                blnInvalid = false;
                UpdateText();
            }
            else if (lAppletItemHandle == intUnitHandle)
            {
                UpdateUnit();
            }
            else if (lAppletItemHandle == intCultureHandle)
            {
                UpdateCulture();
                UpdateText();
            }
            return ViewResult.OK;
        }

        #endregion

        protected override void OnLeave(EventArgs e)
        {
            ConfirmEntry();
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ConfirmEntry();
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>Checks and writes an entry that differs from the shown value; false if it is invalid.</summary>
        private bool ConfirmEntry()
        {
            if (!blnRegistered || intTextHandle == 0 || IsDisplayOnly)
                return true;
            string text = Text.Trim();
            if (text == strShown)
                return !blnInvalid;

            double value;
            if (!Double.TryParse(text, NumberStyles.Float, objFrameCulture, out value))
            {
                // The box takes numbers only: a text that is no number shows the item's value again.
                blnInvalid = false;
                UpdateText();
                return true;
            }
            bool valid = true;
            double limit;
            if (ReadLimit(intMinHandle, out limit) && value < limit)
                valid = false;
            if (valid && ReadLimit(intMaxHandle, out limit) && value > limit)
                valid = false;
            if (valid)
                valid = svItems.PutItemValue(strObjectNameText, value) == GeneralCodes.OK;

            if (valid)
                UpdateText();
            blnInvalid = !valid;
            ShowState();
            return valid;
        }

        private bool ReadLimit(int itemHandle, out double limit)
        {
            limit = 0;
            string value = String.Empty;
            if (itemHandle == 0 || objAppletItemManager.fncGetAsString(itemHandle, ref value, false) != GeneralCodes.OK)
                return false;
            return Double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out limit);
        }

        /// <summary>Shows the item's value; a number with SetPrecision decimals in the frame culture.</summary>
        private void UpdateText()
        {
            string value = String.Empty;
            if (intTextHandle == 0 || objAppletItemManager.fncGetAsString(intTextHandle, ref value, false) != GeneralCodes.OK)
                return;
            strItemValue = value.Trim();
            double number;
            if (Double.TryParse(strItemValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                strShown = number.ToString("F" + (blnOutputCurrent ? 3 : intPrecision), objFrameCulture);
            else
                strShown = strItemValue;
            Text = strShown;
            ShowState();
        }

        /// <summary>An enumerated unit item is shown as the text of its entry.</summary>
        private void UpdateUnit()
        {
            string value = String.Empty;
            if (objAppletItemManager.fncGetAsString(intUnitHandle, ref value, false) != GeneralCodes.OK)
                return;
            CaptionUnit = EnumerationText(svItems, strObjectNameUnit, value.Trim(), objParent);
        }

        private void UpdateCulture()
        {
            double lcid = 0;
            if (intCultureHandle == 0 || objAppletItemManager.fncGetUIntValue(intCultureHandle, ref lcid) != GeneralCodes.OK || lcid <= 0)
                return;
            try
            {
                objFrameCulture = new CultureInfo(Convert.ToInt32(lcid));
            }
            catch (ArgumentException)
            {
            }
        }

        private void ShowState()
        {
            if (!blnRegistered)
                return;
            if (blnInvalid)
                SetIcon = ParameterIcon.Invalid;
            else if (!IsDisplayOnly && strItemValue != strBaseline)
                SetIcon = ParameterIcon.picVALUE_CHANGED;
            else
                SetIcon = ParameterIcon.None;
        }

        private int RegisterAt(string objectName)
        {
            return ControlTexts.RegisterAt(objAppletItemManager, intViewHandle, objectName);
        }

        private void WriteTexts()
        {
            string text = TextFromResource(strLabelTextId);
            if (!String.IsNullOrEmpty(text))
                CaptionLabel = text;
            text = TextFromResource(strUnitTextId);
            if (!String.IsNullOrEmpty(text))
                CaptionUnit = text;
            WriteToolTip();
        }

        private void WriteToolTip()
        {
            base.ToolTipText = TextFromResource(strToolTipTextId);
        }

        private string TextFromResource(string resourceId)
        {
            return ControlTexts.FromResource(objParent, resourceId);
        }

        private void Unregister()
        {
            blnRegistered = false;
            if (objAppletItemManager == null)
                return;
            foreach (int itemHandle in new int[] { intTextHandle, intUnitHandle, intMinHandle, intMaxHandle, intCultureHandle })
            {
                if (itemHandle != 0)
                    objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, itemHandle, false);
            }
            intTextHandle = intUnitHandle = intMinHandle = intMaxHandle = intCultureHandle = 0;
            if (svItems != null)
                svItems.Dispose();
            svItems = null;
            objAppletItemManager.fncUnRegisterView(this);
        }

        /// <summary>True when the table holds an item of this name (a unit such as "mA" is a literal, not an item).</summary>
        internal static bool IsItem(DTGSVItems items, string objectName)
        {
            return !String.IsNullOrEmpty(objectName) && items.GetItemCurrentValue(objectName) != null;
        }

        /// <summary>
        /// The text of the enumeration entry whose value is <paramref name="value"/>, resolved through
        /// the parent; the value itself when the item is not enumerated or has no such entry.
        /// </summary>
        internal static string EnumerationText(DTGSVItems items, string objectName, string value, IResource parent)
        {
            double number;
            if (!Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            foreach (Enum_struct entry in Enumeration(items, objectName))
            {
                if (entry.Value == (int)number)
                    return parent == null ? entry.sString : parent.GetTextFromResource(entry.sString);
            }
            return value;
        }

        /// <summary>The enumeration entries of an item; none when it is not enumerated.</summary>
        internal static Enum_struct[] Enumeration(DTGSVItems items, string objectName)
        {
            Hashtable data = items.GetSvdObjectData(objectName);
            if (data == null || !(data["FormatId"] is FormatId) || (FormatId)data["FormatId"] != FormatId.OCTETT_ENUM || data["FormatData"] == null)
                return new Enum_struct[0];
            return items.GetEnumerationData(data["FormatData"].ToString()) ?? new Enum_struct[0];
        }
    }

    /// <summary>
    /// An enumerated applet item as a drop-down list with its label and unit. The list holds the
    /// item's enumeration entries; a choice is written to the item at once. The baseline for
    /// "modified" moves on CommitParameterChange; DiscardParameterChange writes it back.
    /// </summary>
    public class DTGLblCmbUnit : BELLAVANIntermediateComboBox, IRegUnregister, IView
    {
        private IAppletItemManager objAppletItemManager;
        private IResource objParent;
        private DTGSVItems svItems;

        private string strLabelTextId = String.Empty;
        private string strUnitTextId = String.Empty;
        private string strToolTipTextId = String.Empty;
        private string strObjectNameCombo = String.Empty;
        private string strObjectNameUnit = String.Empty;
        private int intCycleTimeCombo;
        private bool blnEditable = true;
        private bool blnRegisterStatusCombo;
        private bool blnRegisterStatusUnit;
        private object objDataSource;
        private object objSelectedValue;
        private IFormatProvider objFormatInfo;

        private bool blnRegistered;
        private bool blnUpdating;
        private int intViewHandle;
        private int intComboHandle;
        private int intUnitHandle;

        /// <summary>The item values of the list entries, the item's value and the committed value.</summary>
        private readonly List<int> lstValues = new List<int>();
        private int intItemValue = -1;
        private int intBaseline = -1;

        public DTGLblCmbUnit()
        {
            SelectedIndexChanged += new EventHandler(DTGLblCmbUnit_SelectedIndexChanged);
        }

        public string LabelTextId { set { strLabelTextId = value; } }
        public string UnitTextId { set { strUnitTextId = value; } }
        public new string ToolTipText { set { strToolTipTextId = value; WriteToolTip(); } }
        public string ObjectNameCombo { set { strObjectNameCombo = value; } }
        public string ObjectNameUnit { set { strObjectNameUnit = value; } }
        public int CycleTimeCombo { set { intCycleTimeCombo = value; } }
        public bool Editable { set { blnEditable = value; cboValue.Enabled = value; } }
        public bool RegisterStatusCombo { set { blnRegisterStatusCombo = value; } }
        public bool RegisterStatusUnit { set { blnRegisterStatusUnit = value; } }
        public object DataSource { set { objDataSource = value; } }
        public object SelectedValue { set { objSelectedValue = value; } }
        public IFormatProvider FormatInfo { set { objFormatInfo = value; } }

        #region IRegUnregister

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            if (blnRegistered)
                Unregister();
            objParent = Parent;
            objAppletItemManager = clsAppletItemManager;
            objAppletItemManager.fncRegisterView(this);
            WriteTexts();
            blnRegistered = true;
            ShowState();
            return GeneralCodes.OK;
        }

        GeneralCodes IRegUnregister.UnRegister()
        {
            Unregister();
            return GeneralCodes.OK;
        }

        public bool CommitParameterChange()
        {
            if (!blnRegistered)
                return false;
            intBaseline = intItemValue;
            ShowState();
            return true;
        }

        public DataState ControlDataChanged()
        {
            if (blnRegistered && intItemValue != intBaseline)
                return DataState.MODIFIED;
            return DataState.CHECKED;
        }

        bool IRegUnregister.DiscardParameterChange()
        {
            if (!blnRegistered)
                return false;
            if (intItemValue != intBaseline && intBaseline >= 0)
                objAppletItemManager.fncPutUIntValue(intComboHandle, intBaseline);
            UpdateCombo(false);
            return true;
        }

        bool IRegUnregister.RefreshResourceString()
        {
            WriteTexts();
            UpdateCombo(true);
            return true;
        }

        #endregion

        #region IView

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            objAppletItemManager = clsAppletItemManager;
            intViewHandle = lViewHandle;
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

            intComboHandle = RegisterAt(strObjectNameCombo);
            UpdateCombo(true);
            intBaseline = intItemValue;
            if (DTGLabelTextUnit.IsItem(svItems, strObjectNameUnit))
            {
                intUnitHandle = RegisterAt(strObjectNameUnit);
                UpdateUnit();
            }
            else if (!String.IsNullOrEmpty(strObjectNameUnit))
            {
                CaptionUnit = strObjectNameUnit;
            }
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong); });
                return ViewResult.OK;
            }
            if (lAppletItemHandle == intComboHandle)
                UpdateCombo(false);
            else if (lAppletItemHandle == intUnitHandle)
                UpdateUnit();
            return ViewResult.OK;
        }

        #endregion

        /// <summary>Selects the entry of the item's value; with <paramref name="refill"/> the list is rebuilt first.</summary>
        private void UpdateCombo(bool refill)
        {
            if (intComboHandle == 0)
                return;
            blnUpdating = true;
            if (refill)
            {
                Items.Clear();
                lstValues.Clear();
                foreach (Enum_struct entry in DTGLabelTextUnit.Enumeration(svItems, strObjectNameCombo))
                {
                    Items.Add(objParent == null ? entry.sString : objParent.GetTextFromResource(entry.sString));
                    lstValues.Add(entry.Value);
                }
            }
            double value = 0;
            if (objAppletItemManager.fncGetUInt(intComboHandle, ref value, false) == GeneralCodes.OK)
                intItemValue = (int)value;
            SelectedIndex = lstValues.IndexOf(intItemValue);
            blnUpdating = false;
            ShowState();
        }

        private void UpdateUnit()
        {
            string value = String.Empty;
            if (objAppletItemManager.fncGetAsString(intUnitHandle, ref value, false) != GeneralCodes.OK)
                return;
            CaptionUnit = DTGLabelTextUnit.EnumerationText(svItems, strObjectNameUnit, value.Trim(), objParent);
        }

        private void DTGLblCmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex;
            if (blnUpdating || !blnRegistered || index < 0 || index >= lstValues.Count)
                return;
            objAppletItemManager.fncPutUIntValue(intComboHandle, lstValues[index]);
        }

        private void ShowState()
        {
            if (!blnRegistered)
                return;
            if (lstValues.IndexOf(intItemValue) < 0)
                SetIcon = ComboParameterIcon.Invalid;
            else if (intItemValue != intBaseline)
                SetIcon = ComboParameterIcon.EDIT;
            else
                SetIcon = ComboParameterIcon.None;
        }

        private int RegisterAt(string objectName)
        {
            return ControlTexts.RegisterAt(objAppletItemManager, intViewHandle, objectName);
        }

        private void WriteTexts()
        {
            string text = TextFromResource(strLabelTextId);
            if (!String.IsNullOrEmpty(text))
                CaptionLabel = text;
            text = TextFromResource(strUnitTextId);
            if (!String.IsNullOrEmpty(text))
                CaptionUnit = text;
            WriteToolTip();
        }

        private void WriteToolTip()
        {
            base.ToolTipText = TextFromResource(strToolTipTextId);
        }

        private string TextFromResource(string resourceId)
        {
            return ControlTexts.FromResource(objParent, resourceId);
        }

        private void Unregister()
        {
            blnRegistered = false;
            if (objAppletItemManager == null)
                return;
            if (intComboHandle != 0)
                objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, intComboHandle, false);
            if (intUnitHandle != 0)
                objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, intUnitHandle, false);
            intComboHandle = intUnitHandle = 0;
            if (svItems != null)
                svItems.Dispose();
            svItems = null;
            objAppletItemManager.fncUnRegisterView(this);
        }
    }
}
