/*
 * A WinForms combo box, built on ComboBoxEx, whose ComboType picks which database list it shows,
 * which columns it binds to, and which label it keeps in Tag. When the layout is set up,
 * SetComboParameters sets the bound member names and auto-complete. Once the control is created,
 * SetComboData queries DatabaseGateway into ComboDataDT, adds a blank row and binds that table.
 * When the selection changes or focus leaves, UpdateDependentCombos finds sibling ComboBoxMan
 * controls on the same Parent, pushes this control's Text into one of their filter properties, and
 * makes them reload through SetComboData. A sibling that reloads may pick a row by itself after
 * checking the other combos on the parent. On leave, the text is checked for Required, Validate
 * and record existence, and failCount grows across those alerts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ManControls
{
	/// <summary>
	/// Instances on one parent container work as a group: combos of the SKU, Model and
	/// DispositionSku types feed filter strings to combos of other types, and those read back
	/// through their Parent's Controls to decide whether to select a row on their own.
	/// </summary>
	public class ComboBoxMan : ComboBoxEx
	{
		/// <summary>
		/// Read in CheckOnLeave: when true and Text is empty on leave, an alert is shown and focus
		/// is pulled back to this control.
		/// </summary>
		[Category("TelvoLio")]
		[DefaultValue(false)]
		[Description("If true comboBox cannot be left blank")]
		[Browsable(true)]
		public bool Required
		{
			get
			{
				return required;
			}
			set
			{
				required = value;
			}
		}

		/// <summary>
		/// Read in OnKeyPress, where typed characters inside a configured range are converted to
		/// upper case before the base class sees them.
		/// </summary>
		[Category("TelvoLio")]
		[DefaultValue(false)]
		[Description("If true only allows CAPS in ComboBoxMan")]
		[Browsable(true)]
		public bool CapsOnly
		{
			get
			{
				return capsOnly;
			}
			set
			{
				capsOnly = value;
			}
		}

		/// <summary>
		/// Filter value that a sibling Model-type combo writes through UpdateDependentCombo;
		/// FirearmType uses it only when ManString is also non-empty.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify the Model value to populate the ComboBoxMan")]
		[Browsable(false)]
		public string ModString
		{
			get
			{
				return modString;
			}
			set
			{
				modString = value;
			}
		}

		/// <summary>
		/// Filter passed to the Sku query in SetComboData, and the second argument of the
		/// FirearmType lookup.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify the Manufacturer value to populate the ComboBoxMan")]
		[Browsable(false)]
		public string ManString
		{
			get
			{
				return manString;
			}
			set
			{
				manString = value;
			}
		}

		/// <summary>
		/// Filter for the Model, CaliberGauge and Description queries and for the FirearmType
		/// lookup, which uses it ahead of ManString and ModString; a sibling Sku or AcquireSku
		/// combo sets it.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify the SKU value to populate the ComboBoxMan")]
		[Browsable(false)]
		public string SkuString
		{
			get
			{
				return skuString;
			}
			set
			{
				skuString = value;
			}
		}

		/// <summary>
		/// Filter for the DisFirearmType, DispositionDescription and DispositionCaliberGauge loads;
		/// a sibling DispositionSku combo sets it.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify the SKU value to populate the ComboBoxMan")]
		[Browsable(false)]
		public string DispositionSkuString
		{
			get
			{
				return dispositionSkuString;
			}
			set
			{
				dispositionSkuString = value;
			}
		}

		/// <summary>
		/// Read in CheckOnLeave, where text that does not match an item exactly raises an alert.
		/// </summary>
		[Category("TelvoLio")]
		[DefaultValue(false)]
		[Description("If true causes validation against contents On Leave")]
		[Browsable(true)]
		public bool Validate
		{
			get
			{
				return validate;
			}
			set
			{
				validate = value;
			}
		}

		/// <summary>
		/// For every type that queries through SearchPage, SetComboData overwrites this on each
		/// load, so a value set from outside is lost at the next reload.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify the SQL Select statement to populate the ComboBoxMan")]
		[Browsable(false)]
		public string SelectString
		{
			get
			{
				return selectString;
			}
			set
			{
				selectString = value;
			}
		}

		/// <summary>
		/// Chooses the branch in SetComboParameters, SetComboData and UpdateDependentCombos; the
		/// setter only stores the value, so changing it after creation does not reload the list.
		/// </summary>
		[Category("TelvoLio")]
		[Description("Specify what data is displayed in the combobox")]
		[Browsable(true)]
		[DefaultValue(ComboTypeManEnum.Sku)]
		public ComboTypeManEnum ComboType
		{
			get
			{
				return comboType;
			}
			set
			{
				comboType = value;
			}
		}

		/// <summary>
		/// Replaced on every SetComboData call and bound as DataSource; for most types it also
		/// holds an inserted blank row, which row counts later in SetComboData include.
		/// </summary>
		public DataTable ComboDataDT;

		/// <summary>
		/// Running count that CheckOnLeave adds configured amounts to and passes to each alert;
		/// nothing in this class resets it.
		/// </summary>
		private long failCount;

		private bool required;

		private bool capsOnly;

		private bool validate;

		private ComboTypeManEnum comboType;

		private IContainer components;

		private DatabaseGateway dataGateway = new DatabaseGateway();

		/// <summary>
		/// Built from a resource string and used in this class only by the record-existence check
		/// in CheckOnLeave.
		/// </summary>
		private DBConnect conn = new DBConnect(ResourceStrings.Get(1894));

		private string modString = string.Empty;

		private string manString = string.Empty;

		private string skuString = string.Empty;

		private string dispositionSkuString = string.Empty;

		private string selectString = string.Empty;

		public ComboBoxMan()
		{
		}

		/// <summary>
		/// At design time nothing is configured, so the designer does not run this setup.
		/// </summary>
		protected override void InitLayout()
		{
			base.InitLayout();
			if (!DesignMode)
			{
				SetComboParameters();
			}
		}

		/// <summary>
		/// Data is loaded only at run time and only once the control is created, so the designer
		/// never queries the database.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignMode)
			{
				SetComboData();
			}
		}

		/// <summary>
		/// Dependents are refreshed before the checks run, so if CheckOnLeave later clears Text,
		/// the siblings have already received the text as it was before clearing.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			UpdateDependentCombos();
			CheckOnLeave(e);
		}

		/// <summary>
		/// Runs up to three checks in order: the required check, the base Leave handling, the match
		/// check, then a database existence check for text that is not blank.
		/// </summary>
		private void CheckOnLeave(EventArgs e)
		{
			if (Required)
			{
				if (Text == string.Empty)
				{
					// The required and match failures each add their own configured amount, so
					// failCount can grow twice on one leave.
					failCount += ConfigValues.Get(37308);
					object tag = Tag;
					string label = tag == null ? null : tag.ToString();
					// The message starts with the Tag label set in SetComboData; if Tag is null,
					// string.Concat treats it as empty.
					DesktopAlertService.Show(SingletonHolder1392.Invoke(string.Concat(label, ResourceStrings.Get(99213)), failCount, ConfigValues.Get(37312), ConfigValues.Get(37316), (eDesktopAlertColor)ConfigValues.Get(37320), (eAlertPosition)ConfigValues.Get(37324)));
					Focus();
				}
			}
			// The base Leave handling, and so any Leave event subscribers, run on every Leave.
			base.OnLeave(e);
			if (Validate)
			{
				// FindStringExact returns the index of the exact item match, or -1 when none is
				// found, and that index is compared with a configured value.
				if (FindStringExact(Text) == ConfigValues.Get(37328))
				{
					failCount += ConfigValues.Get(37332);
					string prefix = ResourceStrings.Get(96201);
					string text = Text;
					string middle = ResourceStrings.Get(99256);
					object tag = Tag;
					string label = tag == null ? null : tag.ToString();
					DesktopAlertService.Show(SingletonHolder1392.Invoke(string.Concat(prefix, text, middle, label), failCount, ConfigValues.Get(37336), ConfigValues.Get(37340), (eDesktopAlertColor)ConfigValues.Get(37344), (eAlertPosition)ConfigValues.Get(37348)));
					Focus();
				}
				// The drop-down state and selection length are reset from configuration after the
				// match check, whether or not it failed.
				DroppedDown = ConfigValues.Get(37352) != 0;
				SelectionLength = ConfigValues.Get(37356);
			}
			// Text that is empty or only whitespace skips the existence check.
			if (string.IsNullOrEmpty(Text.Trim()))
			{
				return;
			}
			// When SingletonHolder0252.Invoke() equals the configured value, the database check is
			// skipped entirely.
			if (SingletonHolder0252.Invoke() == ConfigValues.Get(37360))
			{
				return;
			}
			// Only text whose exact-match index equals the configured value is looked up with
			// RecordExistence.Check; if the lookup fails, the text is cleared and focus comes back
			// here.
			if (FindStringExact(Text.Trim()) == ConfigValues.Get(37364))
			{
				if (!RecordExistence.Check(conn, SingletonHolder0252.Invoke(), SingletonHolder031.Invoke(conn, ResourceStrings.Get(99291))))
				{
					failCount += ConfigValues.Get(37368);
					DesktopAlertService.Show(SingletonHolder1392.Invoke(ResourceStrings.Get(99326), failCount, ConfigValues.Get(37372), ConfigValues.Get(37376), (eDesktopAlertColor)ConfigValues.Get(37380), (eAlertPosition)ConfigValues.Get(37384)));
					Text = string.Empty;
					Focus();
				}
			}
		}

		/// <summary>
		/// AcceptChanges marks the new row as unchanged, so it looks like loaded data. For example,
		/// a query that returns one row leaves Rows.Count at 2 by the time SetComboData compares
		/// counts.
		/// </summary>
		private void InsertBlankRow()
		{
			DataRow blankRow = ComboDataDT.NewRow();
			ComboDataDT.Rows.InsertAt(blankRow, ConfigValues.Get(37388));
			ComboDataDT.AcceptChanges();
		}

		/// <summary>
		/// Public so that siblings can call it through UpdateDependentCombo as well as
		/// OnCreateControl. Most cases follow the same steps: set SelectString, query, insert the
		/// blank row, bind, then set members and Tag.
		/// </summary>
		public void SetComboData()
		{
			switch (ComboType)
			{
			case ComboTypeManEnum.Sku:
				SelectString = ResourceStrings.Get(99569);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37392), ConfigValues.Get(37396), ManString, "", ConfigValues.Get(37400) != 0);
				InsertBlankRow();
				// DataSource is assigned before ValueMember and DisplayMember in this case, so the
				// binding first shows rows with the previous member names.
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37404);
				ValueMember = ResourceStrings.Get(9788);
				DisplayMember = ResourceStrings.Get(9788);
				Tag = ResourceStrings.Get(99871);
				return;
			case ComboTypeManEnum.AcquireSku:
				SelectString = ResourceStrings.Get(99922);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37408), ConfigValues.Get(37412), "", "", ConfigValues.Get(37416) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37420);
				ValueMember = ResourceStrings.Get(9788);
				DisplayMember = ResourceStrings.Get(9788);
				Tag = ResourceStrings.Get(99871);
				return;
			case ComboTypeManEnum.Model:
				SelectString = ResourceStrings.Get(100146);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37424), ConfigValues.Get(37428), SkuString, "", ConfigValues.Get(37432) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37436);
				ValueMember = ResourceStrings.Get(9681);
				DisplayMember = ResourceStrings.Get(9681);
				Tag = ResourceStrings.Get(39139);
				// The count includes the blank row. The automatic selection also needs
				// HasParentSelection to report a usable Sku or configured-type sibling.
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37440) && HasParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37444);
					return;
				}
				// Break and return leave the method the same way here, because nothing follows the
				// switch.
				break;
			case ComboTypeManEnum.FirearmType:
				// Uses LoadTable rather than SearchPage, so SelectString keeps whatever it held
				// before.
				ComboDataDT = dataGateway.LoadTable();
				InsertBlankRow();
				MaxDropDownItems = ConfigValues.Get(37448);
				DataSource = ComboDataDT;
				// SkuString takes precedence; ManString and ModString are used only when SkuString
				// is empty and both of them are non-empty.
				if (!string.IsNullOrEmpty(SkuString))
				{
					SelectedIndex = FindStringExact(dataGateway.QueryString(SkuString, ConfigValues.Get(37452) != 0));
				}
				else if (ManString != string.Empty)
				{
					if (ModString != string.Empty)
					{
						SelectedIndex = FindStringExact(dataGateway.QueryString(ModString, ManString));
					}
				}
				// The members are set after SelectedIndex has been chosen by display text, so the
				// lookup depends on the binding already in place.
				ValueMember = ResourceStrings.Get(9717);
				DisplayMember = ResourceStrings.Get(9717);
				Tag = ResourceStrings.Get(39150);
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37456) && HasParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37460);
					return;
				}
				break;
			case ComboTypeManEnum.CaliberGauge:
				SelectString = ResourceStrings.Get(100336);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37464), ConfigValues.Get(37468), SkuString, "", ConfigValues.Get(37472) != 0);
				// If the filtered query returns no rows, a second query with empty filter
				// arguments fills the list instead, and the blank row is added after that.
				if (ComboDataDT.Rows.Count == 0)
				{
					SelectString = ResourceStrings.Get(100554);
					ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37476), ConfigValues.Get(37480), "", "", ConfigValues.Get(37484) != 0);
				}
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37488);
				ValueMember = ResourceStrings.Get(9740);
				DisplayMember = ResourceStrings.Get(9740);
				Tag = ResourceStrings.Get(46858);
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37492) && HasParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37496);
					return;
				}
				break;
			case ComboTypeManEnum.Description:
				SelectString = ResourceStrings.Get(100850);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37500), ConfigValues.Get(37504), SkuString, "", ConfigValues.Get(37508) != 0);
				if (ComboDataDT.Rows.Count == 0)
				{
					SelectString = ResourceStrings.Get(101064);
					ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37512), ConfigValues.Get(37516), "", "", ConfigValues.Get(37520) != 0);
				}
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37524);
				ValueMember = ResourceStrings.Get(9765);
				DisplayMember = ResourceStrings.Get(9765);
				Tag = ResourceStrings.Get(39202);
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37528) && HasParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37532);
					return;
				}
				break;
			// Unfiltered, so reloading through a sibling returns the same list.
			case ComboTypeManEnum.DispositionSku:
				SelectString = ResourceStrings.Get(101352);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37536), ConfigValues.Get(37540), "", "", ConfigValues.Get(37544) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37548);
				ValueMember = ResourceStrings.Get(20920);
				DisplayMember = ResourceStrings.Get(20920);
				Tag = ResourceStrings.Get(102366);
				return;
			case ComboTypeManEnum.DisFirearmType:
				ComboDataDT = dataGateway.LoadTable();
				InsertBlankRow();
				MaxDropDownItems = ConfigValues.Get(37552);
				DataSource = ComboDataDT;
				// If the first lookup returns null or empty, the same SKU is looked up again with
				// the other configured flag, and the item found is selected by exact text.
				if (DispositionSkuString != string.Empty)
				{
					string firearmType = dataGateway.QueryString(DispositionSkuString, ConfigValues.Get(37556) != 0);
					if (string.IsNullOrEmpty(firearmType))
					{
						firearmType = dataGateway.QueryString(DispositionSkuString, ConfigValues.Get(37560) != 0);
					}
					SelectedIndex = FindStringExact(firearmType);
				}
				ValueMember = ResourceStrings.Get(9717);
				DisplayMember = ResourceStrings.Get(9717);
				Tag = ResourceStrings.Get(85320);
				// Decided by HasDispositionParentSelection rather than HasParentSelection.
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37564) && HasDispositionParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37568);
					return;
				}
				break;
			case ComboTypeManEnum.DispositionDescription:
				SelectString = ResourceStrings.Get(102397);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37572), ConfigValues.Get(37576), DispositionSkuString, "", ConfigValues.Get(37580) != 0);
				if (ComboDataDT.Rows.Count == 0)
				{
					SelectString = ResourceStrings.Get(102677);
					ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37584), ConfigValues.Get(37588), "", "", ConfigValues.Get(37592) != 0);
				}
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37596);
				ValueMember = ResourceStrings.Get(21021);
				DisplayMember = ResourceStrings.Get(21021);
				Tag = ResourceStrings.Get(94076);
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37600) && HasDispositionParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37604);
					return;
				}
				break;
			case ComboTypeManEnum.DispositionCaliberGauge:
				SelectString = ResourceStrings.Get(103961);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37608), ConfigValues.Get(37612), DispositionSkuString, "", ConfigValues.Get(37616) != 0);
				if (ComboDataDT.Rows.Count == 0)
				{
					SelectString = ResourceStrings.Get(104213);
					ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37620), ConfigValues.Get(37624), "", "", ConfigValues.Get(37628) != 0);
				}
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37632);
				ValueMember = ResourceStrings.Get(2154);
				DisplayMember = ResourceStrings.Get(2154);
				Tag = ResourceStrings.Get(93813);
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37636) && HasDispositionParentSelection())
				{
					SelectedIndex = ConfigValues.Get(37640);
					return;
				}
				break;
			case ComboTypeManEnum.OutsideProcessor:
				SelectString = ResourceStrings.Get(104533);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37644), ConfigValues.Get(37648), "", "", ConfigValues.Get(37652) != 0);
				// The blank row is added only when the result count exceeds a configured value,
				// and this type binds different columns for its value and its display text.
				if (ComboDataDT.Rows.Count > ConfigValues.Get(37656))
				{
					InsertBlankRow();
				}
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37660);
				ValueMember = ResourceStrings.Get(51779);
				DisplayMember = ResourceStrings.Get(7472);
				Tag = ResourceStrings.Get(63884);
				// Unlike the other auto-select cases, no parent selection is required here.
				if (ComboDataDT.Rows.Count == ConfigValues.Get(37664))
				{
					SelectedIndex = ConfigValues.Get(37668);
					return;
				}
				break;
			case ComboTypeManEnum.Job:
				SelectString = ResourceStrings.Get(104799);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37672), ConfigValues.Get(37676), "", "", ConfigValues.Get(37680) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37684);
				ValueMember = ResourceStrings.Get(45713);
				DisplayMember = ResourceStrings.Get(45713);
				Tag = ResourceStrings.Get(42363);
				return;
			case ComboTypeManEnum.Lot:
				SelectString = ResourceStrings.Get(105079);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37688), ConfigValues.Get(37692), "", "", ConfigValues.Get(37696) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37700);
				ValueMember = ResourceStrings.Get(45763);
				DisplayMember = ResourceStrings.Get(45763);
				Tag = ResourceStrings.Get(42235);
				return;
			case ComboTypeManEnum.PO:
				SelectString = ResourceStrings.Get(105359);
				ComboDataDT = dataGateway.SearchPage(SelectString, ConfigValues.Get(37704), ConfigValues.Get(37708), "", "", ConfigValues.Get(37712) != 0);
				InsertBlankRow();
				DataSource = ComboDataDT;
				MaxDropDownItems = ConfigValues.Get(37716);
				ValueMember = ResourceStrings.Get(45734);
				DisplayMember = ResourceStrings.Get(45734);
				Tag = ResourceStrings.Get(42305);
				break;
			// Types not listed leave the current data and bindings unchanged.
			default:
				return;
			}
		}

		/// <summary>
		/// Sets the same member names and Tag as SetComboData, without loading data, so the control
		/// is configured before OnCreateControl binds the table.
		/// </summary>
		public void SetComboParameters()
		{
			switch (ComboType)
			{
			case ComboTypeManEnum.Sku:
				MaxDropDownItems = ConfigValues.Get(37720);
				ValueMember = ResourceStrings.Get(9788);
				DisplayMember = ResourceStrings.Get(9788);
				Tag = ResourceStrings.Get(99871);
				break;
			case ComboTypeManEnum.AcquireSku:
				MaxDropDownItems = ConfigValues.Get(37724);
				ValueMember = ResourceStrings.Get(9788);
				DisplayMember = ResourceStrings.Get(9788);
				Tag = ResourceStrings.Get(99871);
				break;
			case ComboTypeManEnum.Model:
				MaxDropDownItems = ConfigValues.Get(37728);
				ValueMember = ResourceStrings.Get(9681);
				DisplayMember = ResourceStrings.Get(9681);
				Tag = ResourceStrings.Get(39139);
				break;
			case ComboTypeManEnum.FirearmType:
				MaxDropDownItems = ConfigValues.Get(37732);
				ValueMember = ResourceStrings.Get(9717);
				DisplayMember = ResourceStrings.Get(9717);
				Tag = ResourceStrings.Get(39150);
				break;
			case ComboTypeManEnum.CaliberGauge:
				MaxDropDownItems = ConfigValues.Get(37736);
				ValueMember = ResourceStrings.Get(9740);
				DisplayMember = ResourceStrings.Get(9740);
				Tag = ResourceStrings.Get(46858);
				break;
			case ComboTypeManEnum.Description:
				MaxDropDownItems = ConfigValues.Get(37740);
				ValueMember = ResourceStrings.Get(9765);
				DisplayMember = ResourceStrings.Get(9765);
				Tag = ResourceStrings.Get(39202);
				break;
			case ComboTypeManEnum.DispositionSku:
				MaxDropDownItems = ConfigValues.Get(37744);
				ValueMember = ResourceStrings.Get(20920);
				DisplayMember = ResourceStrings.Get(20920);
				Tag = ResourceStrings.Get(102366);
				break;
			case ComboTypeManEnum.DisFirearmType:
				MaxDropDownItems = ConfigValues.Get(37748);
				ValueMember = ResourceStrings.Get(9717);
				DisplayMember = ResourceStrings.Get(9717);
				Tag = ResourceStrings.Get(85320);
				break;
			case ComboTypeManEnum.DispositionDescription:
				MaxDropDownItems = ConfigValues.Get(37752);
				ValueMember = ResourceStrings.Get(21021);
				DisplayMember = ResourceStrings.Get(21021);
				Tag = ResourceStrings.Get(94076);
				break;
			case ComboTypeManEnum.DispositionCaliberGauge:
				MaxDropDownItems = ConfigValues.Get(37756);
				ValueMember = ResourceStrings.Get(2154);
				DisplayMember = ResourceStrings.Get(2154);
				Tag = ResourceStrings.Get(93813);
				break;
			case ComboTypeManEnum.OutsideProcessor:
				MaxDropDownItems = ConfigValues.Get(37760);
				ValueMember = ResourceStrings.Get(51779);
				DisplayMember = ResourceStrings.Get(7472);
				Tag = ResourceStrings.Get(63884);
				break;
			case ComboTypeManEnum.Job:
				MaxDropDownItems = ConfigValues.Get(37764);
				ValueMember = ResourceStrings.Get(45713);
				DisplayMember = ResourceStrings.Get(45713);
				Tag = ResourceStrings.Get(42363);
				break;
			case ComboTypeManEnum.Lot:
				MaxDropDownItems = ConfigValues.Get(37768);
				ValueMember = ResourceStrings.Get(45763);
				DisplayMember = ResourceStrings.Get(45763);
				Tag = ResourceStrings.Get(42235);
				break;
			case ComboTypeManEnum.PO:
				MaxDropDownItems = ConfigValues.Get(37772);
				ValueMember = ResourceStrings.Get(45734);
				DisplayMember = ResourceStrings.Get(45734);
				Tag = ResourceStrings.Get(42305);
				break;
			}
			// Auto-complete is set for every type, including types the switch does not list.
			AutoCompleteMode = (AutoCompleteMode)ConfigValues.Get(37776);
			AutoCompleteSource = (AutoCompleteSource)ConfigValues.Get(37780);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (CapsOnly)
			{
				// The character is compared by its code against the configured bounds;
				// upper-casing uses the current culture and must give a single character for
				// Convert.ToChar.
				if (e.KeyChar >= ConfigValues.Get(37784) && e.KeyChar <= ConfigValues.Get(37788))
				{
					char keyChar = e.KeyChar;
					e.KeyChar = Convert.ToChar(keyChar.ToString(CultureInfo.CurrentCulture).ToUpper());
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The text is captured before anything else so it can be restored if the key handling
			// changed it.
			string text = Text;
			try
			{
				// For either of two configured key codes, the key is suppressed, the text restored
				// and focus moved on through Parent.SelectNextControl.
				if ((int)e.KeyCode == ConfigValues.Get(37792) || (int)e.KeyCode == ConfigValues.Get(37796))
				{
					e.Handled = ConfigValues.Get(37800) != 0;
					e.SuppressKeyPress = ConfigValues.Get(37804) != 0;
					Text = text;
					Parent.SelectNextControl(this, ConfigValues.Get(37808) != 0, ConfigValues.Get(37812) != 0, ConfigValues.Get(37816) != 0, ConfigValues.Get(37820) != 0);
				}
			}
			catch
			{
			}
			// Any exception above, such as one from a null Parent, is swallowed, and the base
			// handling still runs.
			base.OnKeyDown(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// Siblings are reloaded before the event is raised. A sibling that sets SelectedIndex
			// while reloading enters this method too, so for example a change on a Sku combo can
			// reload a Model combo, which then passes its own text on to its own dependents.
			UpdateDependentCombos();
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>
		/// Only the Sku, AcquireSku, Model and DispositionSku types feed other combos. Their
		/// targets are configured types, and the key decides which sibling property receives Text:
		/// SkuString, ModString or DispositionSkuString.
		/// </summary>
		private void UpdateDependentCombos()
		{
			switch (ComboType)
			{
			case ComboTypeManEnum.Sku:
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37824), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37828), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37832), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37836), ResourceStrings.Get(99453), Text);
				break;
			case ComboTypeManEnum.AcquireSku:
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37840), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37844), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37848), ResourceStrings.Get(99453), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37852), ResourceStrings.Get(99453), Text);
				break;
			case ComboTypeManEnum.Model:
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37856), ResourceStrings.Get(105671), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37860), ResourceStrings.Get(105671), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37864), ResourceStrings.Get(105671), Text);
				break;
			case ComboTypeManEnum.DispositionSku:
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37868), ResourceStrings.Get(105678), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37872), ResourceStrings.Get(105678), Text);
				UpdateDependentCombo((ComboTypeManEnum)ConfigValues.Get(37876), ResourceStrings.Get(105678), Text);
				break;
			}
		}

		/// <summary>
		/// Scans only the direct children of this control's Parent. Each match of the target type
		/// gets the value in the property that the key picks, then reloads.
		/// </summary>
		private void UpdateDependentCombo(ComboTypeManEnum targetType, string key, string value)
		{
			IEnumerator enumerator = Parent.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control control = (Control)enumerator.Current;
					// The full runtime type names are compared, so a control only counts if its
					// type name matches this control's type name exactly.
					if (control.GetType().ToString() == GetType().ToString())
					{
						ComboBoxMan comboBoxMan = control as ComboBoxMan;
						if (comboBoxMan.ComboType == targetType)
						{
							if (key == ResourceStrings.Get(99453))
							{
								comboBoxMan.SkuString = value;
							}
							else if (key == ResourceStrings.Get(99460))
							{
								comboBoxMan.SkuString = value;
							}
							else if (key == ResourceStrings.Get(40206))
							{
								comboBoxMan.ManString = value;
							}
							else if (key == ResourceStrings.Get(105671))
							{
								comboBoxMan.ModString = value;
							}
							else if (key == ResourceStrings.Get(105678))
							{
								comboBoxMan.DispositionSkuString = value;
							}
							// The reload runs even when the key matches none of the branches
							// above.
							comboBoxMan.SetComboData();
						}
					}
				}
			}
			finally
			{
				// Disposes the enumerator the way a foreach loop would.
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Starts from a configured default, then walks the parent's children in order. The first
		/// Sku or configured-type combo found decides the result: with empty text the default is
		/// returned, and with more items than a configured count the result is set and the scan
		/// stops.
		/// </summary>
		private bool HasParentSelection()
		{
			bool result = ConfigValues.Get(37880) != 0;
			try
			{
				IEnumerator enumerator = Parent.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (control.GetType().ToString() == GetType().ToString())
						{
							ComboBoxMan comboBoxMan = control as ComboBoxMan;
							if (comboBoxMan.ComboType == ComboTypeManEnum.Sku)
							{
								if (string.IsNullOrEmpty(comboBoxMan.Text))
								{
									return result;
								}
								if (comboBoxMan.Items.Count > ConfigValues.Get(37884))
								{
									result = ConfigValues.Get(37888) != 0;
									break;
								}
							}
							if ((int)comboBoxMan.ComboType == ConfigValues.Get(37892))
							{
								if (string.IsNullOrEmpty(comboBoxMan.Text))
								{
									return result;
								}
								if (comboBoxMan.Items.Count > ConfigValues.Get(37896))
								{
									result = ConfigValues.Get(37900) != 0;
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
			catch
			{
			}
			// If the scan throws, for example when Parent is null, the exception is swallowed and
			// the value reached so far is returned.
			return result;
		}

		/// <summary>
		/// Does the same scan as HasParentSelection, but looks only for a combo of one configured
		/// type.
		/// </summary>
		private bool HasDispositionParentSelection()
		{
			bool result = ConfigValues.Get(37904) != 0;
			try
			{
				IEnumerator enumerator = Parent.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (control.GetType().ToString() == GetType().ToString())
						{
							ComboBoxMan comboBoxMan = control as ComboBoxMan;
							if ((int)comboBoxMan.ComboType == ConfigValues.Get(37908))
							{
								if (string.IsNullOrEmpty(comboBoxMan.Text))
								{
									return result;
								}
								if (comboBoxMan.Items.Count > ConfigValues.Get(37912))
								{
									result = ConfigValues.Get(37916) != 0;
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
			catch
			{
			}
			return result;
		}

		protected override void OnClick(EventArgs e)
		{
			// A click while the list is already open returns early, so the base Click handling
			// does not run.
			if (DroppedDown)
			{
				return;
			}
			DroppedDown = ConfigValues.Get(37920) != 0;
			base.OnClick(e);
		}

		/// <summary>
		/// Disposes the components container, if one exists, before the base class releases the
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
