/*
 * Shows one numeric value from an applet item manager in a text box, with a label, unit caption
 * and tooltip taken from resources, and keeps typed input numeric. Register stores the manager and
 * parent, reads the OS culture and writes the label and unit. SetAppletItemManagRef then registers
 * the control for a lock item, a country-code item, the text item and the unit item. NotifyChanged
 * sends each later change to the matching update by its handle. strOldValue holds the committed
 * baseline and strCurrentValue the latest value, the change icon compares them, and
 * CommitParameterChange and DiscardParameterChange copy one onto the other. Register is expected
 * to run before SetAppletItemManagRef; otherwise the registration helpers hit a null manager,
 * which they catch and log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRAVEVIO.DTM500.Library;
using System.Collections;
using System.Text.RegularExpressions;
using System.Globalization;
using DTG.Helper;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class Txt26Series : DTGIntermediateTextBox, IRegUnregister, IView
    {

        #region Private Local variables

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by Register. objParent resolves resource IDs, and while it is null every resource
        /// text comes back empty.
        /// </summary>
        private IResource objParent;
        /// <summary>
        /// The OS culture read in Register, used only to parse enumeration values in UpdateText and
        /// UpdateUnit.
        /// </summary>
        private CultureInfo objDefaultCultureInfo;
        private IDlg objDlg;
        private IAppletItemManager objAppletItemManager;

        /// <summary>
        /// Format kinds read from the service item data at registration; only OCTETT_ENUM changes
        /// how a value is shown.
        /// </summary>
        private FormatId enmUnitType;
        private FormatId enmTxtType;
        /// <summary>
        /// Created in SetAppletItemManagRef just before RegisterForText and RegisterForUnit, which
        /// read format data through it.
        /// </summary>
        private DTGSVItems svItems;

        private string strLabelTextID;
        private string strUnitTextID;
        private string strObjectNameUnit;
        private string strObjectNameText;
        private string strToolTipTextID;
        /// <summary>
        /// strOldValue is the committed baseline and strCurrentValue the latest value; a trimmed
        /// comparison of the two drives the change icon.
        /// </summary>
        private string strOldValue;
        private string strCurrentValue;

        private bool blnIconVisible;
        private bool blnRegistered;

        /// <summary>
        /// intTextHandle is the view handle passed to SetAppletItemManagRef; the other three are
        /// item handles filled in by registration and matched against the incoming handle in
        /// NotifyChanged.
        /// </summary>
        private int intTextHandle;
        private int intMyTextHandle;
        private int intMyUnitHandle;
        private int intFDTLockHandle;
        private int intPrecision;
        private bool blnPrecision;

        /// <summary>
        /// Culture used to display numbers. It is en-US until a country-code notification replaces
        /// it.
        /// </summary>
        private int intCultrueHandle;
        private System.Globalization.CultureInfo objFrameCutlure;

        /// <summary>
        /// Last lock value read in UpdateConrol.
        /// </summary>
        private bool blnFDTLock;
        private string strRevertText;
        #endregion

        #region Constructor /Destructor

        public Txt26Series()
        {
            InitializeComponent();

            // Precision formatting is on by default with precision 4, so UpdateText formats values
            // until BoolPrecision is set to false.
            objFrameCutlure = new System.Globalization.CultureInfo("en-US"); 
            blnPrecision = true;
            intPrecision = 4;
            objDlg = Dlg.GetInstance;

            strLabelTextID = String.Empty;
            strUnitTextID = String.Empty;
            strObjectNameUnit = String.Empty;
            strObjectNameText = String.Empty;
            strToolTipTextID = String.Empty;
            strCurrentValue = String.Empty;
            strOldValue = String.Empty;
            strRevertText = String.Empty;
            enmUnitType = FormatId.NONE;
            enmTxtType = FormatId.NONE;

            // KeyPress filters single characters as they are typed, and Leave checks the whole
            // text, so both handlers are needed.
            this.KeyPress += new KeyPressEventHandler(Txt26Series_KeyPress);
            this.Leave += new EventHandler(Txt26Series_Leave);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region public variables

        /// <summary>
        /// Passed as the precision argument to the numeric formatting in UpdateText, and used only
        /// while BoolPrecision is true.
        /// </summary>
        [System.ComponentModel.Category("DTM"),
        System.ComponentModel.Browsable(true)]
        public int SetPrecision
        {
            get
            {
                return intPrecision;
            }
            set
            {
                intPrecision = value;
            }
        }

        [System.ComponentModel.Category("DTM"),
       System.ComponentModel.Browsable(true)]
        public bool BoolPrecision
        {
            get
            {
                return blnPrecision;
            }
            set
            {
                blnPrecision = value;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category("DTM")]
        public string LabelTextID
        {
            get
            {
                return strLabelTextID;
            }
            set
            {
                strLabelTextID = value;
            }
        }

        [System.ComponentModel.Category("DTM"),
        System.ComponentModel.Browsable(true)]
        public string UnitTextID
        {
            get
            {
                return strUnitTextID;
            }
            set
            {
                strUnitTextID = value;
            }
        }

        [System.ComponentModel.Browsable(true),
        System.ComponentModel.Category("DTM")]
        public string ObjectNameUnit
        {
            get
            {
                return strObjectNameUnit;
            }
            set
            {
                strObjectNameUnit = value;
                // At design time the object name stands in for the unit caption when the unit is
                // visible.
                if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) && (this.VisibleUnit == true))
                {
                    this.CaptionUnit = strObjectNameUnit;
                }
            }
        }

        [System.ComponentModel.Category("DTM"),
        System.ComponentModel.Browsable(true)]
        public string ObjectNameText
        {
            get
            {
                return strObjectNameText;
            }
            set
            {
                strObjectNameText = value;
                // The design-time write goes through the Text override, so it also seeds
                // strCurrentValue and strRevertText.
                if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime))
                {
                    this.Text = value;
                }
            }
        }


        [System.ComponentModel.Category("DTM"),
        System.ComponentModel.Browsable(true)]
        public string ToolTipText
        {
            get
            {
                return strToolTipTextID;
            }
            set
            {
                strToolTipTextID = value;
                // Resolved at once. Before Register, objParent is null and the tooltip becomes
                // empty; SetAppletItemManagRef writes it again later.
                WriteToolTip();
            }
        }

        /// <summary>
        /// Compares a candidate with the committed baseline, ignoring surrounding whitespace: with
        /// strOldValue "5 " and value "5" it returns false. A null or empty value always returns
        /// false.
        /// </summary>
        public bool CheckForModification(string value)
        {
            // Check for null
            if (String.IsNullOrEmpty(value))
                return false;

            // Check for changed
            if (strOldValue.Trim() != value.Trim())
                return true;

            return false;
        }

        /// <summary>
        /// Every write, including UpdateText and DiscardParameterChange, also updates
        /// strCurrentValue and strRevertText.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
                this.strCurrentValue = value;
                this.strRevertText = value;
            }
        }

        public bool IconVisible
        {
            get
            {
                return blnIconVisible;
            }
            set
            {
                blnIconVisible = value;
            }
        }

        #endregion

        #region Interface functions

        bool IRegUnregister.CommitParameterChange()
        {
            // Accepting the change makes the current value the new baseline, so later
            // notifications compare against it.
            strOldValue = strCurrentValue;
            SetIcon = ParameterIcon.picCHANGE_COMPLETED;
            return true;
        }

        DataState IRegUnregister.ControlDataChanged()
        {
            // Always reports MODIFIED, whatever the values hold.
            return DataState.MODIFIED;
        }

        bool IRegUnregister.DiscardParameterChange()
        {
            // Restores the baseline. Writing it through Text also resets strRevertText, so a later
            // invalid entry reverts to the restored value.
            strCurrentValue = strOldValue;
            this.Text = strCurrentValue;
            SetIcon = ParameterIcon.picCHANGE_COMPLETED;
            return true;
        }

        bool IRegUnregister.RefreshResourceString()
        {
            return true;
        }

        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            // A second Register first releases the handles of the earlier registration.
            if (blnRegistered == true)
            {
                Unregister();
            }
            objParent = Parent;
            objAppletItemManager = clsAppletItemManager;
            objDefaultCultureInfo = objDlg.GetOSCultureInfo;
            objAppletItemManager.fncRegisterView(this);

                // Label and unit are written after objParent is stored, because TextFromResource
                // returns empty without it.
                WriteLabel();
                WriteUnit();

            // Both values start from the text shown now, so the change icon begins as unchanged.
            strOldValue = base.Text;
            strCurrentValue = base.Text;
            blnRegistered = true;
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Always reports OK; any failure is only logged inside Unregister.
        /// </summary>
        GeneralCodes IRegUnregister.UnRegister()
        {
            Unregister();
            return GeneralCodes.OK;
        }
        #endregion


        #region private functions
        /// <summary>
        /// strRevertText is the last text written to the field or that passed this check on leaving, and
        /// it is what an invalid entry reverts to. It is separate from strOldValue, the committed
        /// baseline used for the change icon.
        /// </summary>
        private void Txt26Series_Leave(object sender, EventArgs e)
        {
            // Example: "1." fails IsNumber and the previous text is put back, while "-1.5" passes
            // and becomes the new revert text. An empty field also fails and is reverted.
            if (IsNumber(this.Text) == false)
            {
                this.Text = strRevertText;
                return;
            }
            strRevertText = this.Text;

        }
        /// <summary>
        /// Accepts a string only when it holds just digits, '.' and '-', has no two dots or two
        /// minuses separated only by digits, and matches one of the number patterns. Traced: "5"
        /// fails the decimal pattern, which needs a digit after its first character, but matches
        /// the integer pattern. ".5" and "-1.5" match the decimal pattern, "1.2.3" is stopped by
        /// the two-points check, and "" matches neither pattern.
        /// </summary>
        static bool IsNumber(string strNumber)
        {
            Regex objInvalidChar = new Regex("[^0-9.-]");
            Regex objTwoPoints = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex objTwoMinus = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            String decmalnumber = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            String number = "^([-]|[0-9])[0-9]*$";
            Regex objNumberFormat = new Regex("(" + decmalnumber + ")" + "|" +
            "(" + number + ")");
            if (!objInvalidChar.IsMatch(strNumber) && (!objTwoPoints.IsMatch(strNumber)) && (!objTwoMinus.IsMatch(strNumber))
            && objNumberFormat.IsMatch(strNumber))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Admits any key that can occur in a number; how many '.' or '-' characters there are, and
        /// where, is left to IsNumber.
        /// </summary>
        private static bool Validation(char ch)
        {
            if (Char.IsNumber(ch) || ch == '.' || ch == '-' || Char.IsControl(ch))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only digits, '.', '-' and control keys such as Backspace and the clipboard shortcuts get
        /// through. Char.IsNumber also admits other Unicode numerals such as '²', and those are
        /// caught by IsNumber on leave.
        /// </summary>
        private void Txt26Series_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Validation(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void WriteToolTip()
        {
            base.ToolTipText = TextFromResource(strToolTipTextID);
        }

        /// <summary>
        /// Returns an empty string when the ID is null or empty or no parent is registered;
        /// otherwise it returns whatever the parent gives for the ID.
        /// </summary>
        private string TextFromResource(string ResourceId)
        {
            string strText = String.Empty;
            if (String.IsNullOrEmpty(ResourceId) == false)
            {
                if (objParent != null)
                {
                    strText = objParent.GetTextFromResource(ResourceId);
                }
            }
            return strText;
        }

        private void WriteLabel()
        {
            // A hidden label is left untouched, and an empty resource text keeps the existing
            // caption.
            if (VisibleLabel == true)
            {
                string labelText = TextFromResource(strLabelTextID);
                if (!string.IsNullOrEmpty(labelText))
                {
                    CaptionLabel = labelText;
                }
            }
        }

        private void WriteUnit()
        {
            if (VisibleUnit == true)
            {
                string strUnit = TextFromResource(strUnitTextID);

                if (!string.IsNullOrEmpty(strUnit))
                {
                    CaptionUnit = strUnit;
                }
            }
        }


        /// <summary>
        /// Registers the view for the lock item, whose changes reach UpdateConrol through
        /// NotifyChanged. A null manager raises NullReferenceException, which is logged as an
        /// error.
        /// </summary>
        private void RegisterForFDTLock()
        {
            try
            {
                GeneralCodes retCode = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_Fdt&&Locked", false, intTextHandle, ref intFDTLockHandle);
                if (retCode == GeneralCodes.OK)
                {
                    objDlg.DTGErrorMsg(Name, SeverityLevel.Information, "FDTLock registration sucessfull");
                }
                else
                {
                    objDlg.DTGErrorMsg(Name, SeverityLevel.Information, "FDTLock registration sucessfull");
                }
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(Name, SeverityLevel.Error, ex.Message + ex.Source);
            }
        }

        private void RegisterForText()
        {
            GeneralCodes retCode = GeneralCodes.OK;
            try
            {
                // The country-code item is registered before the text item. retCode is reassigned,
                // so the check below sees only the text item's result.
                retCode = objAppletItemManager.fncRegisterViewAtAppletItem("&&private&&CountryCode", false, intTextHandle, ref intCultrueHandle);
                retCode = objAppletItemManager.fncRegisterViewAtAppletItem(strObjectNameText, false, intTextHandle, ref intMyTextHandle);
                Hashtable hashtable = svItems.GetSvdObjectData(strObjectNameText);
                // The cast unboxes the stored FormatId. If the hashtable has no FormatId entry,
                // unboxing null throws NullReferenceException, which is caught below.
                enmTxtType = (FormatId)hashtable["FormatId"];

                if (retCode == GeneralCodes.OK)
                {
                    UpdateText();
                }
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(Name, SeverityLevel.Error, ex.Message + ex.Source);
            }
        }

        private void RegisterForUnit()
        {
            GeneralCodes retCode = GeneralCodes.Error;
            try
            {
                // If the unit item cannot be registered, the object name itself is shown as the
                // unit caption and no value is read.
                retCode = objAppletItemManager.fncRegisterViewAtAppletItem(strObjectNameUnit, false, intTextHandle, ref intMyUnitHandle);
                if (retCode != GeneralCodes.OK)
                {
                    this.CaptionUnit = strObjectNameUnit;
                }
                Hashtable hashtable = svItems.GetSvdObjectData(strObjectNameUnit);
                enmUnitType = (FormatId)hashtable["FormatId"];

                if (retCode == GeneralCodes.OK)
                {
                    UpdateUnit();
                }
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(Name, SeverityLevel.Error, ex.Message + ex.Source);
            }
        }

        /// <summary>
        /// Reads the unit item as text and shows it as the unit caption. For OCTETT_ENUM the number
        /// is replaced by the resource text of the matching enumeration entry. If the read fails,
        /// the caption stays as it was.
        /// </summary>
        private void UpdateUnit()
        {
            string strFormatData = string.Empty;
            string strDataToUpdate = string.Empty;
            GeneralCodes retCode;
            Enum_struct[] enum_struct = null;

            retCode = objAppletItemManager.fncGetAsString(intMyUnitHandle, ref strDataToUpdate, false);
            if (retCode == GeneralCodes.OK)
            {
                strDataToUpdate = strDataToUpdate.Trim();

                switch (enmUnitType)
                {
                    case FormatId.OCTETT_ENUM:
                        Hashtable hashtable = svItems.GetSvdObjectData(strObjectNameUnit);
                        strFormatData = hashtable["FormatData"].ToString();
                        enmUnitType = (FormatId)hashtable["FormatId"];
                        enum_struct = svItems.GetEnumerationData(strFormatData);

                        if (retCode == GeneralCodes.OK)
                        {
                            int lower = enum_struct.GetLowerBound(0);
                            int upper = enum_struct.GetUpperBound(0);
                            for (int index = lower; index <= upper; index++)
                            {
                                // The raw value is parsed with the OS culture on each pass, and a
                                // value that is not an integer makes Int32.Parse throw. If no
                                // entry matches, the raw number stays.
                                if (enum_struct[index].Value == Int32.Parse(strDataToUpdate,objDefaultCultureInfo))
                                {
                                    strDataToUpdate = TextFromResource(enum_struct[index].sString);
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                CaptionUnit = strDataToUpdate;
            }
        }

        /// <summary>
        /// Uses the same lookup as UpdateUnit, but the result goes to Text. With BoolPrecision set,
        /// it first passes through DTGHelper.ConvertToCultureSpecificNumericValue with the display
        /// culture and SetPrecision. Writing Text also updates strCurrentValue and strRevertText. A
        /// failed read returns without touching the text.
        /// </summary>
        private void UpdateText()
        {
            string strFormatData = string.Empty;
            string strDataToUpdate = string.Empty;
            Enum_struct[] enum_struct = null;
            GeneralCodes retCode;

            retCode = objAppletItemManager.fncGetAsString(intMyTextHandle, ref strDataToUpdate, false);
            if (retCode == GeneralCodes.OK)
            {
                strDataToUpdate = strDataToUpdate.Trim();

                switch (enmTxtType)
                {
                    case FormatId.OCTETT_ENUM:
                        Hashtable hashtable = svItems.GetSvdObjectData(strObjectNameText);
                        strFormatData = hashtable["FormatData"].ToString();
                        enmTxtType = (FormatId)hashtable["FormatId"];
                        enum_struct = svItems.GetEnumerationData(strFormatData);

                        if (retCode == GeneralCodes.OK)
                        {
                            int lower = enum_struct.GetLowerBound(0);
                            int upper = enum_struct.GetUpperBound(0);
                            for (int index = lower; index <= upper; index++)
                            {
                                if (enum_struct[index].Value == Int32.Parse(strDataToUpdate,objDefaultCultureInfo))
                                {
                                    strDataToUpdate = TextFromResource(enum_struct[index].sString);
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                return;
            }
            if (blnPrecision == true)
            {
                this.Text = DTGHelper.ConvertToCultureSpecificNumericValue(objFrameCutlure ,strDataToUpdate, intPrecision);
            }
            else
            {
                this.Text = strDataToUpdate;
            }
        }

        private void UpdateConrol()
        {
            // A locked item disables the control and an unlocked one enables it; the value is read
            // again on every lock notification.
            objAppletItemManager.fncGetBooleanValue(intFDTLockHandle, ref blnFDTLock);
            if (blnFDTLock)
            {
                base.Enabled = false;
            }
            else
            {
                base.Enabled = true;
            }
        }

        private void Unregister()
        {
            // The flag is cleared first, so it is false even if an unregister call throws.
            blnRegistered = false;
            GeneralCodes retCode = GeneralCodes.OK;
            try
            {
                // Each item handle is released against the view handle; a null manager raises
                // NullReferenceException, which is caught and logged.
                retCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intTextHandle, intMyTextHandle, false);
                retCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intTextHandle, intMyUnitHandle, false);
                retCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intTextHandle, intFDTLockHandle, false);
                retCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intTextHandle, intCultrueHandle, false);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(Name, SeverityLevel.Error, ex.Message);
            }
        }

        private void UpdateIcon(bool change)
        {
            // Nothing changes while the icon is hidden, and a shadowed-change icon is kept
            // whatever the comparison says.
            if (blnIconVisible == false)
                return;

            if (SetIcon == ParameterIcon.picSHADOWED_VALUE_CHANGED)
                return;

            if (change == true)
                SetIcon = ParameterIcon.picVALUE_CHANGED;
            else
                SetIcon = ParameterIcon.picCHANGE_COMPLETED;
        }
        #endregion

        #region IView Members

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Notifications with no state bits, or with the AT_SET or ERROR_SET bit, are ignored;
            // the rest are routed by item handle.
            if (lStateInfo == 0)
                return ViewResult.OK;

            if ((lStateInfo & (int)NotifyParameterStates.nssAT_SET) != 0)
                return ViewResult.OK;

            if ((lStateInfo & (int)NotifyParameterStates.nssERROR_SET) != 0)
                return ViewResult.OK;

            if (lAppletItemHandle == intMyTextHandle)
            {
                UpdateText();
                // Reads back base.Text after formatting, so the comparison uses what is shown. For
                // example, baseline "12.0000" and a new display of "12.5000" give
                // UpdateIcon(true).
                strCurrentValue = base.Text;
                if (strCurrentValue.Trim() != strOldValue.Trim())
                {
                    UpdateIcon(true);
                }
                else
                {
                    UpdateIcon(false);
                }
            }
            else if (lAppletItemHandle == intCultrueHandle)
            {
                double dbValue = 0;
                // The country code arrives as a double and is rounded to an int culture
                // identifier. A failed read returns Failed and keeps the current culture. The new
                // culture applies from the next UpdateText; the shown text is not reformatted
                // here.
                GeneralCodes retVal = objAppletItemManager.fncGetUIntValue(intCultrueHandle, ref dbValue);
                if (retVal != GeneralCodes.OK)
                {
                    return ViewResult.Failed;
                }
                this.objFrameCutlure = new System.Globalization.CultureInfo(Convert.ToInt32(dbValue));
            }
            else if (lAppletItemHandle == intMyUnitHandle)
            {
                UpdateUnit();
            }
            else if (lAppletItemHandle == intFDTLockHandle)
            {
                UpdateConrol();
            }

            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            intTextHandle = lViewHandle;
            // svItems is built before the registrations that read format data through it. The
            // registrations themselves use the objAppletItemManager stored by Register, not the
            // manager passed here.
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            // The order is lock, then text (which also registers the country code), then unit,
            // then the tooltip.
            RegisterForFDTLock();
            RegisterForText();
            RegisterForUnit();
            WriteToolTip();
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion
    }
}
