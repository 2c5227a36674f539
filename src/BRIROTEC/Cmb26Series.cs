using DRAVEVIO.DTM500.Library;
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BRIROTEC
{
	/// <summary>
	/// Drop-down bound to one device variable through the applet item manager. Entries come from
	/// the variable's enumeration, filtered by its limit set. strOldValue is the last applied text
	/// and strCurrentValue the displayed one; they differ while an edit is unapplied.
	/// </summary>
	public sealed class Cmb26Series : BELLAVANIntermediateComboBox, IView, IRegUnregister
	{

		private IResource objParent;
		private CultureInfo objDefaultCultureInfo;

		private IDlg objDlg;
		/// <summary>
		/// Die AppletItemManager-Instanz die für die Verwaltung der Appletobjekte der
		/// DTM-Steuerung verantwortlich ist.
		/// </summary>
		private IAppletItemManager objAppletItemManager;

		/// <summary>
		/// Aktuelle Einheit
		/// </summary>
		private FormatId enmUnitType;

		/// <summary>
		/// Datentyp der ComboBox
		/// </summary>
		private DataTypeId enmComboDataType;

		/// <summary>
		/// Typ der in der ControlBox angezeigt Daten.
		/// </summary>
		private FormatId enmComboType;

		/// <summary>
		/// Klasse zum aufbau der ComboBoxen
		/// </summary>
		private DTGSVItems svItems;

		/// <summary>
		/// Enthält die Liste der angezeigten Items.
		/// </summary>
		private ArrayList itemList;

		#region Variable des UserControl
		/// <summary>
		/// Labeltext des Controls.
		/// </summary>
		private string strLabelTextID;

		/// <summary>
		/// Unittext des Controls.
		/// </summary>
		private string strUnitTextID;

		/// <summary>
		/// Gerätevariable des Units
		/// </summary>
		private string strObjectNameUnit;

		/// <summary>
		/// Gerätevariable des Combo.
		/// </summary>
		private string strObjectNameCombo;

		/// <summary>
		/// Enthält die ID für den Tooltip-Text des Controls.
		/// </summary>
		private string strToolTipComboID;

		/// <summary>
		/// Enthält den alten Wert der ComboBox.
		/// </summary>
		private string strOldValue;

		/// <summary>
		/// Enthält den aktuellen Wert der ComboBox.
		/// </summary>
		private string strCurrentValue;

		/// <summary>
		/// Gibt an, ob das Symbol angezeigt werden soll.
		/// </summary>
		private bool blnIconVisible;

		#endregion

		/// <summary>
		/// Variable für die Registrierung.
		/// </summary>
		private bool blnRegistered;

		/// <summary>
		/// Handle des Steuerungskomponente.
		/// </summary>
		private int intComboHandle;

		/// <summary>
		/// Handle der Combompontente
		/// </summary>
		private int intMyComboHandle;

		/// <summary>
		/// Handle der Unitkomponente.
		/// </summary>
		private int intMyUnitHandle;

		/// <summary>
		/// Handle der LimitSet-Komponente
		/// </summary>
		private int intMylLimitSetHandle;

		/// <summary>
		/// Container mit UserControl-Eigenschaften.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Konstruktor
		public Cmb26Series()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			objDlg = Dlg.GetInstance;

			strLabelTextID = string.Empty;
			strUnitTextID = string.Empty;
			strObjectNameUnit = string.Empty;
			strObjectNameCombo = string.Empty;
			strToolTipComboID = string.Empty;
			strCurrentValue = string.Empty;
			strOldValue = string.Empty;

			enmUnitType = FormatId.NONE;
			enmComboType = FormatId.NONE;
			enmComboDataType = DataTypeId.UNSIGNED;

			itemList = new ArrayList();

			SelectedIndexChanged += new EventHandler(Cmb26Series_SelectedIndexChanged);
		}

		#endregion

		#region Eigenschaften

		[Category("DTM")]
		[Browsable(true)]
		public string LabelTextID
		{
			get { return strLabelTextID; }
			set { strLabelTextID = value; }
		}

		[Browsable(true)]
		[Category("DTM")]
		public string UnitTextID
		{
			get { return strUnitTextID; }
			set { strUnitTextID = value; }
		}

		[Category("DTM")]
		[Browsable(true)]
		public string ObjectNameUnit
		{
			get { return strObjectNameUnit; }
			set
			{
				strObjectNameUnit = value;
				// In the designer the object name stands in for the unit caption so the layout is
				// visible.
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				{
					if (base.VisibleUnit)
					{
						this.CaptionUnit = strObjectNameUnit;
					}
				}
			}
		}

		[Browsable(true)]
		[Category("DTM")]
		public string ObjectNameCombo
		{
			get { return strObjectNameCombo; }
			set
			{
				strObjectNameCombo = value;
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				{
					this.Text = value;
				}
			}
		}

		[Browsable(true)]
		[Category("DTM")]
		new public string ToolTipText
		{
			get { return strToolTipComboID; }
			set
			{
				// Before Register objParent is null and the tooltip resolves to empty; Register
				// writes it again.
				strToolTipComboID = value;
				//DTM-Ereignis verwenden.
				WriteToolTip();
			}
		}

		public bool CheckForModification(string value)
		{
			// Null or empty input never counts as a change.
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			if (strOldValue.Trim() != value.Trim())
			{
				return true;
			}

			return false;
		}

		public bool IconVisible
		{
			get { return blnIconVisible; }
			set
			{
				blnIconVisible = value;
			}
		}

		#endregion

		#region Ereignismethoden

		/// <summary>
		/// Wird vom DTM aufgerufen falls der Anwender auf Apply klickt
		/// und Parameteränderungen bookieren können.
		/// </summary>
		/// <returns></returns>
		bool IRegUnregister.CommitParameterChange()
		{
			// The applied value becomes the new baseline for change detection.
			strOldValue = strCurrentValue;
			base.SetIcon = ComboParameterIcon.None;
			return true;
		}

		/// <summary>
		/// Always reports MODIFIED, whatever the current values are.
		/// </summary>
		DataState IRegUnregister.ControlDataChanged()
		{
			return DataState.MODIFIED;
		}
		/// <summary>
		/// Wird vom DTM aufgerufen falls der Anwender auf Discard klickt
		/// und Parameteränderungen verloren gehen sollen. Bestätigungsabfragen sind nicht zu stellen.!
		/// </summary>
		/// <returns></returns>
		bool IRegUnregister.DiscardParameterChange()
		{
			// Restores the last applied text and clears the edit marker without asking.
			strCurrentValue = strOldValue;
			this.Text = strCurrentValue;
			base.SetIcon = ComboParameterIcon.None;
			return true;
		}

		/// <summary>
		/// Erlaubt ändern der Resource IDs von Labeltext, Unittext oder Tooltiptext. Ändern die
		/// Applets das LCID ist somit eine Alternative gegeben die Resourcen zu ändern. Somit kein
		/// Refresh möglich.
		/// Wird ausgeführt, falls das Applet ändert!
		/// </summary>
		/// <returns></returns>
		bool IRegUnregister.RefreshResourceString()
		{
			// Texts are not re-read here; they are set in Register and by the ToolTipText setter.
			return true;
		}


		/// <summary>
		/// Registrierung der Steuerung bzw. des Views an dem DTM.
		/// </summary>
		/// <param name="clsAppletItemManager">Referenz des DTM</param>
		/// <param name="Parent">Refeernz des Haupform; Schnittstelle zum DTM.</param>
		/// <returns>Rückmeldungen des DTM</returns>
		GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
		{
			// Releases the old handles so a second Register does not leave them registered twice.
			if (blnRegistered)//Falls Komponente bereits Registriert verwenden wir die vorhandenen Handles
			{
				Unregister();
			}
			this.objParent = Parent;
			// Must precede fncRegisterView: the registration paths use objAppletItemManager, and
			// UpdateUnit parses with objDefaultCultureInfo.
			this.objAppletItemManager = clsAppletItemManager;
			objDefaultCultureInfo = objDlg.GetOSCultureInfo;
			objAppletItemManager.fncRegisterView(this);
			//Text für Label, Unit und Tooltip setzen
			WriteLabel();
			WriteUnit();
			WriteToolTip();
			// Old and current value start equal, so the control begins without the edit icon.
			strOldValue = this.Text;
			strCurrentValue = this.Text;
			blnRegistered = true;

			return GeneralCodes.OK;
		}

		/// <summary>
		/// Deregistrierung der Steuerung.
		/// </summary>
		/// <returns>Rückmeldung vom DTM</returns>
		GeneralCodes IRegUnregister.UnRegister()
		{
			Unregister();
			return GeneralCodes.OK;
		}


		#endregion

		#region Private Methoden
		/// <summary>
		/// Tooltiptext an das View-Objekt übergeben.
		/// </summary>
		private void WriteToolTip()
		{
			base.ToolTipText = TextFromResource(strToolTipComboID);
		}

		/// <summary>
		/// Liefert den Ressourcetext aus der XML-Datei des DTM.
		/// </summary>
		/// <param name="ResourceId">Resource ID des Textes.</param>
		/// <returns>Text</returns>
		private string TextFromResource(string ResourceId)
		{
			string strText = string.Empty;
			if (!string.IsNullOrEmpty(ResourceId) && objParent != null)
			{
				strText = objParent.GetTextFromResource(ResourceId);
			}

			return strText;
		}

		/// <summary>
		/// Ermittelt den Labeltext des Controls und gibt
		/// ihn an die BELLAVANCombo weiter.
		/// </summary>
		private void WriteLabel()
		{
			if (base.VisibleLabel) //Label Sichtbar?
			{
				string strText = TextFromResource(strLabelTextID);
				// Falls Textresource nicht leer ist und in allen andere Applets
				// positioniert werden kann.
				if (!string.IsNullOrEmpty(strText))
				{
					base.CaptionLabel = strText;
				}
			}
		}

		/// <summary>
		/// Ermittelt den Unittext des Controls und gibt
		/// ihn an die BELLAVANCombo weiter.
		/// </summary>
		private void WriteUnit()
		{
			if (base.VisibleUnit)
			{
				string strText = TextFromResource(strUnitTextID);
				// Falls Textresource nicht leer ist und in allen andere Applets
				// positioniert werden kann.
				if (!string.IsNullOrEmpty(strText))
				{
					base.CaptionUnit = strText;
				}
			}
		}
		/// <summary>
		/// Erzeuge Registrierung für die ComboBox.
		/// </summary>
		private void RegisterForCombo()
		{
			GeneralCodes enmCode = GeneralCodes.OK;
			try
			{
				enmCode = objAppletItemManager.fncRegisterViewAtAppletItem(strObjectNameCombo, false, intComboHandle,
					ref intMyComboHandle, 0, 0);

				// enmCode is overwritten here, so only the limit-set registration decides whether
				// the list is filled.
				enmCode = objAppletItemManager.fncRegisterViewAtAppletItem("&&ObjectLimit&&" + strObjectNameCombo, false,
					intComboHandle, ref intMylLimitSetHandle, 0, 0);

				Hashtable hsResult = svItems.GetSvdObjectData(strObjectNameCombo);
				// A missing key unboxes null and throws NullReferenceException, which the catch
				// below reports.
				enmComboDataType = (DataTypeId)hsResult["DataType"];
				enmComboType = (FormatId)hsResult["FormatId"];

				if (enmCode == GeneralCodes.OK)
				{
					UpdateCombo(true);
				}
			}
			catch (NullReferenceException nr)
			{
				objDlg.BELLAVANErrorMsg(base.Name, SeverityLevel.HIGH, nr.Message + nr.Source);
			}
		}

		/// <summary>
		/// Erzeuge Registrierung für die Einheit.
		/// </summary>
		private void RegisterForUnit()
		{
			GeneralCodes enmCode = GeneralCodes.Error;
			try
			{
				enmCode = objAppletItemManager.fncRegisterViewAtAppletItem(strObjectNameUnit, false, intComboHandle,
					ref intMyUnitHandle, 0, 0);

				//ggf Unit Ändern
				if (enmCode != GeneralCodes.OK)
				{
					// If the unit variable cannot be registered, its raw object name is shown as
					// the unit.
					base.CaptionUnit = strObjectNameUnit;
				}

				Hashtable hsResult = svItems.GetSvdObjectData(strObjectNameUnit);
				enmUnitType = (FormatId)hsResult["FormatId"];

				if (enmCode == GeneralCodes.OK)
				{
					UpdateUnit();
				}
			}
			catch (NullReferenceException nr)
			{
				objDlg.BELLAVANErrorMsg(base.Name, SeverityLevel.HIGH, nr.Message + nr.Source);
			}
		}
		/// <summary>
		/// Ermittle den Text der Einheiten aus dem DTM und aktualisiert
		/// die Unit.
		/// </summary>
		private void UpdateUnit()
		{
			//Parameter aktualisieren
			string strResult = String.Empty;
			GeneralCodes enmCode = GeneralCodes.CANT_FIND_VARIABLE;
			Enum_struct[] enmData = null;
			string strformatdata = string.Empty;

			enmCode = objAppletItemManager.fncGetAsString(intMyUnitHandle, ref strResult, false);

			if (enmCode == GeneralCodes.OK)
			{
				strResult = strResult.Trim();

				//Prüfen ob Einheit ein Enum ist
				Hashtable hsSvdResult;
				// Only enumerated units are translated; the raw value is parsed as an integer with
				// the OS culture. If no entry matches, the trimmed raw text is shown.
				if (enmUnitType == FormatId.OCTETT_ENUM)
				{
					hsSvdResult = svItems.GetSvdObjectData(strObjectNameUnit);
					enmUnitType = (FormatId)hsSvdResult["FormatId"];
					strformatdata = hsSvdResult["FormatData"].ToString();
					enmData = svItems.GetEnumerationData(strformatdata);

					if (enmCode == GeneralCodes.OK)
					{
						for (int i = enmData.GetLowerBound(0), j = enmData.GetUpperBound(0); i <= j; i++)
						{
							if (enmData[i].Value == int.Parse(strResult, objDefaultCultureInfo))
							{
								strResult = TextFromResource(enmData[i].sString);
								break;
							}
						}
					}
				}
				base.CaptionUnit = strResult;
			}
		}
		/// <summary>
		/// Aktualisiert die Combox
		/// </summary>
		/// <param name="Refill">true = Füllen der Combo,
		/// false = Aktualisieren des anzeigten Wertes</param>
		private void UpdateCombo(bool Refill)
		{
			// Only unsigned enumerations are handled; any other parameter leaves the list
			// untouched.
			if (FormatId.OCTETT_ENUM == enmComboType && enmComboDataType == DataTypeId.UNSIGNED)
			{
				string strFormatData = string.Empty;
				double dbNewValue = 0;

				Enum_struct[] enmData = null;
				int[] intLimit = new int[0];

				GeneralCodes enmCode = GeneralCodes.CANT_FIND_VARIABLE;

				//aktuellen Wert ermitteln.
				enmCode = objAppletItemManager.fncGetUInt(intMyComboHandle, ref dbNewValue, false);

				// The combo works with Int32, so larger values are skipped, e.g. 3000000000 leaves
				// the display unchanged. Convert.ToInt32 rounds halves to even, so 2.5 gives 2.
				if (enmCode == GeneralCodes.OK && dbNewValue <= int.MaxValue) //Double kann größer sein Combo arbeitet aber
				{ //nur mit Int32 deswegen prüfen.
					int intNewValue = Convert.ToInt32(dbNewValue);

					//Aktuelles Format der Combo ermitteln.
					Hashtable hsResult = svItems.GetSvdObjectData(strObjectNameCombo);
					strFormatData = hsResult["FormatData"].ToString();
					enmComboDataType = (DataTypeId)hsResult["DataType"];
					enmComboType = (FormatId)hsResult["FormatId"];

					//Einzelne Formatteile laden.
					enmData = svItems.GetEnumerationData(strFormatData);

					//Falls Limitset vorhanden ermitteln.
					intLimit = new int[enmData.GetUpperBound(0) + 1];
					enmCode |= objAppletItemManager.fncGetOctets(intMylLimitSetHandle, ref intLimit, false);

					if (Refill)
					{
						itemList.Clear();
						this.Items.Clear();
					}
					// Stays -1 when the device value is not among the shown entries, which clears
					// the selection.
					int SelectedIndex = -1;
					//Return-Wert für default.
					//Einträge in der Combo hinzufügen.
					int intShownIndex = 0;
					// intShownIndex counts only shown entries, so SelectedIndex is a position in the visible
					// list. Example: limits {1,0,1} and a value equal to enmData[2].Value give
					// SelectedIndex 1.
					for (int i = enmData.GetLowerBound(0), j = enmData.GetUpperBound(0); i <= j; i++)
					{
						//Stimmte das Limtset Bit ?
						if (intLimit[i] != 0) //Ja -> Text neu anzeigen
						{
							if (Refill)
							{
								string strText = TextFromResource(enmData[i].sString);
								// Enumeration values must fit in Int16, otherwise Convert.ToInt16
								// throws OverflowException.
								ItemAdd(strText, Convert.ToInt16(enmData[i].Value));
							}
							if (intNewValue == enmData[i].Value)
							{
								SelectedIndex = intShownIndex;
							}
							intShownIndex++;
						}
					}

					//Falls Combo Items enthält versuche den Eintrag der aktuell angezeigt wird
					//an den aktuellen Wert anzupassen.
					if (base.Items.Count > 0)
					{
						// A change of selection here runs Cmb26Series_SelectedIndexChanged, which
						// writes the matched value back to the device.
						base.SelectedIndex = SelectedIndex;
					}
				}
			}
		}
		/// <summary>
		/// Erzeuge ein DeviceResourceItem und füge es der Liste
		/// itemList hinzu.
		/// </summary>
		/// <param name="sResource">Text der angezeigt wird.</param>
		/// <param name="value">Wert des Eintrags.</param>
		private void ItemAdd(string sResource, int value)
		{
			// Liste der Angezeigten Items
			itemList.Add(new ItemList(sResource, value));
			base.Items.Add(sResource);
		}

		/// <summary>
		/// Methode zum Deregistrieren des Applets.
		/// </summary>
		private void Unregister()
		{
			// Cleared first, so the control counts as unregistered even if a release below throws.
			blnRegistered = false;
			GeneralCodes enmCode = GeneralCodes.OK;
			try
			{
				// DevDes deregistrieren
				enmCode = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intComboHandle,
					intMylLimitSetHandle, false);

				enmCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intComboHandle,
					intMyComboHandle, false);

				enmCode |= (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intComboHandle,
					intMyUnitHandle, false);
			}
			catch (NullReferenceException nr)
			{
				objDlg.BELLAVANErrorMsg(this.Name, SeverityLevel.HIGH, nr.Message);
			}

		}

		/// <summary>
		/// Methode für Ereignis des Principform.Übernimmt Wert aus der Liste.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Cmb26Series_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Val_bit_idx ermitteln
			if (base.Items.Count > 0 && base.SelectedItem != null)
			{
				// The value is found by trimmed display text; with duplicate labels the first
				// entry's value is written.
				int intValue = GetItemData();
				// -1 means no entry matched, and nothing is written.
				if (intValue > -1)
				{
					objAppletItemManager.fncPutUIntValue(intMyComboHandle, (double)intValue);
				}
			}
		}

		/// <summary>
		/// Prüfe in Liste der angezeigten Items welches Item
		/// im Moment ausgewählt ist.
		/// </summary>
		/// <returns></returns>
		private int GetItemData()
		{
			IEnumerator enumerator = itemList.GetEnumerator();

			while (enumerator.MoveNext())
			{
				string strComboItem = base.SelectedItem.ToString().Trim();
				if (strComboItem == ((ItemList)enumerator.Current).Resource.Trim())
				{
					//aktuelle Index in der Liste als int zurückgeben
					return ((ItemList)enumerator.Current).Index;
				}
			}
			return -1;
		}
		/// <summary>
		/// Methode zur Umschaltung des angezeigte Icon.
		/// </summary>
		/// <param name="change"></param>
		private void UpdateIcon(bool change)
		{
			// Without IconVisible the icon is never switched here.
			if (blnIconVisible == false)
			{
				return;
			}
			//Spezielle Icons wie Trimm nicht überschreiben. Gilt für alle Icons
			if (ComboParameterIcon.TRIMM == base.SetIcon)
			{
				return;
			}
			if (change)
			{
				base.SetIcon = ComboParameterIcon.EDIT;
			}
			else
			{
				base.SetIcon = ComboParameterIcon.None;
			}
		}
		#endregion

		#region Implementierung der IView-Schnittstelle
		ViewResult IView.Destroy()
		{
			return ViewResult.OK;
		}

		ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}

		/// <summary>
		/// Änderungen des DTM die nicht durch ein Applet veranlasst wurden!!
		/// </summary>
		/// <param name="lAppletItemHandle"></param>
		/// <param name="bShadowValue"></param>
		/// <param name="lStateInfo"></param>
		/// <param name="lUserlong"></param>
		/// <returns></returns>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			//Nachricht nur behandeln wenn sich etwas geändert hat.
			if (lStateInfo == (int)NotifyActionType.NONE)
			{
				return ViewResult.OK;
			}
			//Write Access
			if ((lStateInfo & (int)NotifyActionType.WRITE_ACCESS) != 0)
			{
				return ViewResult.OK;
			}
			//Invalidate
			if ((lStateInfo & (int)NotifyActionType.INVALIDATE) != 0)
			{
				return ViewResult.OK;
			}

			// The edit icon tracks whether the shown text differs from the last applied value,
			// ignoring surrounding whitespace.
			if (lAppletItemHandle == intMyComboHandle)
			{
				//Text neu setzen
				UpdateCombo(false);
				strCurrentValue = this.Text;
				if (strCurrentValue.Trim() != strOldValue.Trim())
				{
					UpdateIcon(true);
				}
				else
				{
					UpdateIcon(false);
				}
			}
			else if (lAppletItemHandle == intMyUnitHandle)
			{
				UpdateUnit();
			}
			else if (lAppletItemHandle == intMylLimitSetHandle)
			{
				//Text der Combo updaten.
				UpdateCombo(true);
			}

			return ViewResult.OK;
		}

		ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
			//Handle des Applets
			intComboHandle = lViewHandle;
			//Klasse zum erzeugen der Combo
			svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
			// intComboHandle and svItems must be assigned before these calls. Both also rely on
			// objAppletItemManager, which only Register assigns. If it is still null, the
			// NullReferenceException is caught and reported instead of filling the list.
			RegisterForCombo();
			RegisterForUnit();
			return ViewResult.OK;
		}

		ViewResult IView.Show()
		{
			return ViewResult.OK;
		}

		#endregion

		#region Vom Assistenten generierter Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Pairs a shown label with its device value; Index holds that value, not the list position.
	/// </summary>
	internal class ItemList
	{
		private string strResource;
		private int intvalue;

		/// <summary>
		/// Nummer des Eintrags in der Combo.Index der Eigenschaften
		/// </summary>
		public int Index
		{
			get { return intvalue; }
		}

		/// <summary>
		/// Resource Text der Anzeigte wird.
		/// </summary>
		internal string Resource
		{
			get { return strResource; }
		}

		internal ItemList(string s, int i)
		{
			strResource = s;
			intvalue = i;
		}
	}
}
