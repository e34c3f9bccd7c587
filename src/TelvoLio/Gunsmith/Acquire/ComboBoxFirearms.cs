/*
 * A DotNetBar ComboBoxEx that fills its item list from database queries chosen by ComboType: SKUs,
 * manufacturers, importers, models, firearm types, calibers or gauges, model descriptions, vendors
 * or customers. InitLayout connects to the database and sets the display and value columns through
 * SetComboParameters. OnCreateControl connects again and loads the rows through SetComboData,
 * which narrows its query with SkuString, ManString or ModString when they hold values and falls
 * back to a whole table otherwise. Each list gets a blank row at index 0 that stands for "any".
 * Sibling ComboBoxFirearms under the same parent are scanned to decide on auto-selection and on
 * whether a control named "panelHelp" is shown, so these boxes work together only through their
 * parent's Controls collection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;

namespace TelvoLio.Gunsmith.Acquire
{
	public class ComboBoxFirearms : ComboBoxEx
	{
		/// <summary>
		/// Created with the DirFFLNavData connection string; InitLayout and OnCreateControl connect
		/// it again using GetDBString, so the Catalog setting is what decides the database used.
		/// </summary>
		private DBConnect _DBConnect = new DBConnect(DB_Connection.DirFFLNavData);

		/// <summary>
		/// The table bound as DataSource. SetComboData replaces it on each call, and it is public
		/// so callers can read the loaded rows.
		/// </summary>
		public DataTable ComboDataDT;

		private bool _IsRequired = true;

		private bool _CapsOnly;

		/// <summary>
		/// ModString, ManString and SkuString are filter inputs for SetComboData. An empty string
		/// means no filter, so they must be set before the control is created (or before
		/// SetComboData is called again) to narrow the list.
		/// </summary>
		private string _ModString = string.Empty;

		private string _ManString = string.Empty;

		private string _SkuString = string.Empty;

		/// <summary>
		/// SetComboData overwrites this with the query it runs, so setting it beforehand does not
		/// change what is loaded.
		/// </summary>
		private string _SelectString = string.Empty;

		private DBCatalogEnum _Catalog;

		private ComboTypeFirearmsEnum _ComboType;

		private IContainer components;

		[Description("If true comboBox cannot be left blank")]
		[DefaultValue(true)]
		[Browsable(true)]
		[Category("TelvoLio")]
		public bool Required
		{
			get
			{
				return _IsRequired;
			}
			set
			{
				_IsRequired = value;
			}
		}

		[Browsable(true)]
		[Description("If true only allows CAPS in ComboBoxFirearms")]
		[DefaultValue(false)]
		[Category("TelvoLio")]
		public bool CapsOnly
		{
			get
			{
				return _CapsOnly;
			}
			set
			{
				_CapsOnly = value;
			}
		}

		[Browsable(false)]
		[Description("Specify the Model value to populate the ComboBoxFirearms")]
		[Category("TelvoLio")]
		public string ModString
		{
			get
			{
				return _ModString;
			}
			set
			{
				_ModString = value;
			}
		}

		[Browsable(false)]
		[Description("Specify the Manufacturer value to populate the ComboBoxFirearms")]
		[Category("TelvoLio")]
		public string ManString
		{
			get
			{
				return _ManString;
			}
			set
			{
				_ManString = value;
			}
		}

		[Description("Specify the SKU value to populate the ComboBoxFirearms")]
		[Browsable(false)]
		[Category("TelvoLio")]
		public string SkuString
		{
			get
			{
				return _SkuString;
			}
			set
			{
				_SkuString = value;
			}
		}

		[Browsable(false)]
		[Description("Specify the SQL Select statement to populate the ComboBoxFirearms")]
		[Category("TelvoLio")]
		public string SelectString
		{
			get
			{
				return _SelectString;
			}
			set
			{
				_SelectString = value;
			}
		}

		[Browsable(true)]
		[Description("DB Catalog to use")]
		[Category("TelvoLio")]
		[DefaultValue(DBCatalogEnum.TelvoLio)]
		public DBCatalogEnum Catalog
		{
			get
			{
				return _Catalog;
			}
			set
			{
				_Catalog = value;
			}
		}

		[Browsable(true)]
		[Description("Specify what data is displayed in the combobox")]
		[Category("TelvoLio")]
		[DefaultValue(ComboTypeFirearmsEnum.Sku)]
		public ComboTypeFirearmsEnum ComboType
		{
			get
			{
				return _ComboType;
			}
			set
			{
				_ComboType = value;
			}
		}

		public ComboBoxFirearms()
		{
		}

		/// <summary>
		/// Applies the column names and watermark for ComboType before any data exists; the base
		/// call is skipped in the designer.
		/// </summary>
		protected override void InitLayout()
		{
			_DBConnect.connectToDB(GetDBString());
			SetComboParameters();
			if (!DesignMode)
			{
				base.InitLayout();
			}
		}

		/// <summary>
		/// Loads the rows when the control is created. The sibling checks in SetComboData need
		/// Parent to be set by this point, or they return false or empty.
		/// </summary>
		protected override void OnCreateControl()
		{
			_DBConnect.connectToDB(GetDBString());
			SetComboData();
			if (!DesignMode)
			{
				base.OnCreateControl();
			}
		}

		/// <summary>
		/// Scans the parent's controls for ComboBoxFirearms of type Sku, which includes this
		/// control when it is one. Returns false as soon as such a box has empty text, and true
		/// when it has a selection past the blank "any" row at index 0. Returns false when none is
		/// found or when anything throws, for example with a null Parent.
		/// </summary>
		private bool CheckIfModelExists()
		{
			bool result = false;
			try
			{
				IEnumerator enumerator = default(IEnumerator);
				try
				{
					enumerator = base.Parent.Controls.GetEnumerator();
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						// Compares exact type names, so subclasses of ComboBoxFirearms are not
						// counted as siblings.
						if (control.GetType().ToString() != GetType().ToString())
						{
							continue;
						}
						ComboBoxFirearms comboBoxFirearms = control as ComboBoxFirearms;
						if (comboBoxFirearms.ComboType != ComboTypeFirearmsEnum.Sku)
						{
							continue;
						}
						// The first matching box with empty text ends the scan with false, even if
						// a later matching box has a selection.
						if (string.IsNullOrEmpty(comboBoxFirearms.Text))
						{
							return result;
						}
						if (comboBoxFirearms.SelectedIndex > 0)
						{
							result = true;
							break;
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						((IDisposable)enumerator).Dispose();
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Same scan as CheckIfModelExists, but it looks for a sibling of type Manufacturer.
		/// </summary>
		private bool CheckIfManufacturerExists()
		{
			bool result = false;
			try
			{
				IEnumerator enumerator = default(IEnumerator);
				try
				{
					enumerator = base.Parent.Controls.GetEnumerator();
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (control.GetType().ToString() != GetType().ToString())
						{
							continue;
						}
						ComboBoxFirearms comboBoxFirearms = control as ComboBoxFirearms;
						if (comboBoxFirearms.ComboType != ComboTypeFirearmsEnum.Manufacturer)
						{
							continue;
						}
						if (string.IsNullOrEmpty(comboBoxFirearms.Text))
						{
							return result;
						}
						if (comboBoxFirearms.SelectedIndex > 0)
						{
							result = true;
							break;
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						((IDisposable)enumerator).Dispose();
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Keeps the first row for each value in colName and removes the rows that follow with the
		/// same value, editing and returning the same table. The duplicates are collected first
		/// because removing rows while enumerating Rows would invalidate the enumerator. Example:
		/// the values A, B, A, C leave A, B, C. DBNull cells share one key, so a blank row inserted
		/// at index 0 survives and later null rows are dropped. A missing colName makes the row
		/// indexer throw.
		/// </summary>
		public DataTable RemoveDuplicateRows(DataTable dTable, string colName)
		{
			Hashtable hashTable = new Hashtable();
			ArrayList arrayList = new ArrayList();
			IEnumerator enumerator = default(IEnumerator);
			try
			{
				enumerator = dTable.Rows.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					if (hashTable.Contains(dataRow[colName]))
					{
						arrayList.Add(dataRow);
					}
					else
					{
						hashTable.Add(dataRow[colName], string.Empty);
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable)enumerator).Dispose();
				}
			}
			enumerator = arrayList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow2 = (DataRow)enumerator.Current;
					dTable.Rows.Remove(dataRow2);
				}
				return dTable;
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable)enumerator).Dispose();
				}
			}
		}

		/// <summary>
		/// Inserts a row with every column left at its default at position 0, then accepts it so it
		/// is not pending. Index 0 is the "any" entry, which is why the sibling checks require
		/// SelectedIndex &gt; 0 and auto-selection picks index 1.
		/// </summary>
		private void AddAnyRow()
		{
			DataRow dataRow = ComboDataDT.NewRow();
			ComboDataDT.Rows.InsertAt(dataRow, 0);
			ComboDataDT.AcceptChanges();
		}

		/// <summary>
		/// Like AddAnyRow, but it sets the first column to an empty string. In the Vendor case it
		/// runs after AddAnyRow, which leaves two blank rows at the top.
		/// </summary>
		private void AddAnySkuRow()
		{
			DataRow dataRow = ComboDataDT.NewRow();
			dataRow[0] = "";
			ComboDataDT.Rows.InsertAt(dataRow, 0);
			ComboDataDT.AcceptChanges();
		}

		/// <summary>
		/// Maps the Catalog setting to a connection string: TelvoLio and any unlisted value use
		/// DirFFLNavData, Inventory uses DirTelvoLio.
		/// </summary>
		private string GetDBString()
		{
			DBCatalogEnum catalog = Catalog;
			if (catalog == DBCatalogEnum.TelvoLio)
			{
				return DB_Connection.DirFFLNavData;
			}
			if (catalog == DBCatalogEnum.Inventory)
			{
				return DB_Connection.DirTelvoLio;
			}
			return DB_Connection.DirFFLNavData;
		}

		/// <summary>
		/// Returns the Text of the first sibling ComboBoxFirearms with the given ComboType. It
		/// returns an empty string when there is no such sibling or when the scan throws, so a
		/// missing box counts the same as a blank one.
		/// </summary>
		private string GetSelectedSqlString(ComboTypeFirearmsEnum aComboTypeFirearmsEnum)
		{
			string result = string.Empty;
			try
			{
				IEnumerator enumerator = default(IEnumerator);
				try
				{
					enumerator = base.Parent.Controls.GetEnumerator();
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (control.GetType().ToString() == GetType().ToString())
						{
							ComboBoxFirearms comboBoxFirearms = control as ComboBoxFirearms;
							if (comboBoxFirearms.ComboType != aComboTypeFirearmsEnum)
							{
								continue;
							}
							return comboBoxFirearms.Text;
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						((IDisposable)enumerator).Dispose();
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Builds the customer list from the manufacturer, model and modelPin rows of Acquisitions
		/// merged with Dispositions, keeps one row per manufacturer, drops blank manufacturers and
		/// sorts by name.
		/// </summary>
		private void LoadCustomerData()
		{
			string stringQuery = "select manufacturer, model, modelPin from ManModelsFirearms";
			ComboDataDT = _DBConnect.Select(stringQuery, 0, 0, "", "", "", false);
			DataTable keyTable = ComboDataDT;
			DataColumn[] keyColumns = new DataColumn[3];
			keyColumns[0] = ComboDataDT.Columns["manufacturer"];
			keyColumns[1] = ComboDataDT.Columns["model"];
			keyColumns[2] = ComboDataDT.Columns["modelPin"];
			keyTable.PrimaryKey = keyColumns;
			stringQuery = "select manufacturer, model, modelPin from Acquisitions";
			ComboDataDT = _DBConnect.Select(stringQuery, 0, 0, "", "", "", false);
			stringQuery = "select manufacturer, model, modelPin from Dispositions";
			ComboDataDT.Merge(_DBConnect.Select(stringQuery, 0, 0, "", "", "", false));
			ComboDataDT = RemoveDuplicateRows(ComboDataDT, "manufacturer");
			int num = 0;
			// ToString on a DBNull cell gives an empty string, so null manufacturers are removed
			// along with empty ones.
			while (num < ComboDataDT.Rows.Count)
			{
				if (ComboDataDT.Rows[num]["manufacturer"].ToString() == string.Empty)
				{
					ComboDataDT.Rows[num].Delete();
				}
				num++;
			}
			ComboDataDT.AcceptChanges();
			ComboDataDT.DefaultView.Sort = "manufacturer ASC";
			// ToTable copies the rows in the view's sorted order, so row indexes match the order
			// shown in the list.
			ComboDataDT = ComboDataDT.DefaultView.ToTable();
		}

		/// <summary>
		/// Pending window messages are processed first. Any exception is swallowed, which can leave
		/// an earlier DataSource in place. The sibling checks look at Text and SelectedIndex, so
		/// the order in which boxes on a form are loaded affects auto-selection.
		/// </summary>
		public void SetComboData()
		{
			Application.DoEvents();
			try
			{
				switch (ComboType)
				{
				case ComboTypeFirearmsEnum.Sku:
					SelectString = "select productInfo from SkuItems";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					AddAnyRow();
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					DisplayMember = "productInfo";
					ValueMember = "productInfo";
					WatermarkText = "<Any SKU";
					break;
				case ComboTypeFirearmsEnum.Manufacturer:
					// The SKU's own manufacturer is used only when exactly one row comes back,
					// with SkuString supplied with the @sku query. Otherwise the list falls back
					// to every ManModelsFirearms manufacturer.
					SelectString = "select manufacturer from SkuItems where sku = @sku";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, SkuString, "", "", false);
					if (ComboDataDT.Rows.Count != 1)
					{
						SelectString = "select manufacturer from ManModelsFirearms";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					}
					AddAnyRow();
					// Duplicates are removed after the blank row is inserted, so the blank row
					// keeps index 0.
					ComboDataDT = RemoveDuplicateRows(ComboDataDT, "manufacturer");
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					DisplayMember = "manufacturer";
					ValueMember = "manufacturer";
					WatermarkText = "<Any Manufacturer";
					// A count of 2 means the blank row plus exactly one manufacturer. Example: a
					// SKU lookup returns 1 row, AddAnyRow makes it 2, and index 1 is selected if a
					// SKU box has a real selection.
					if (ComboDataDT.Rows.Count == 2 && CheckIfModelExists())
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.Importer:
					// Tries three steps in turn: importers for the SKU (exactly one row needed),
					// then importers matching ManString when it is set, then all importers if
					// there are still no rows. If the SKU lookup returns several rows and
					// ManString is empty, those rows are kept.
					SelectString = "select manufacturer from Importers where sku = @sku";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, SkuString, "", "", false);
					if (ComboDataDT.Rows.Count != 1 && ManString != string.Empty)
					{
						SelectString = "select manufacturer from Importers where manufacturer = @manufacturer";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, ManString, "", "", false);
					}
					if (ComboDataDT.Rows.Count == 0)
					{
						SelectString = "select manufacturer from Importers";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					}
					AddAnyRow();
					ComboDataDT = RemoveDuplicateRows(ComboDataDT, "manufacturer");
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					DisplayMember = "manufacturer";
					ValueMember = "manufacturer";
					WatermarkText = "<Any Manufacturer";
					// The single remaining importer is auto-selected when either a SKU box or a
					// Manufacturer box has a real selection.
					if ((ComboDataDT.Rows.Count == 2 && CheckIfModelExists()) || (ComboDataDT.Rows.Count == 2 && CheckIfManufacturerExists()))
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.Model:
					// The SKU's model is used only when exactly one row comes back. Otherwise the
					// models are filtered by ManString when it is set, and the full model list is
					// loaded whenever the result is still empty.
					SelectString = "select model from SkuItems where sku = @sku";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, SkuString, "", "", false);
					if (ComboDataDT.Rows.Count != 1)
					{
						if (ManString != string.Empty)
						{
							SelectString = "select model from ManModelsFirearms where manufacturer = @manufacturer";
							ComboDataDT = _DBConnect.Select(SelectString, 0, 0, ManString, "", "", false);
						}
						else
						{
							SelectString = "select model from ManModelsFirearms";
							ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
						}
					}
					if (ComboDataDT.Rows.Count == 0)
					{
						SelectString = "select model from ManModelsFirearms";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					}
					AddAnyRow();
					ComboDataDT = RemoveDuplicateRows(ComboDataDT, "model");
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					DisplayMember = "model";
					ValueMember = "model";
					WatermarkText = "<Any Model>";
					if ((ComboDataDT.Rows.Count == 2 && CheckIfModelExists()) || (ComboDataDT.Rows.Count == 2 && CheckIfManufacturerExists()))
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.FirearmType:
					SelectString = "select firearmType from FirearmType";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					// Any row count other than one replaces the query result with getFirearmTypes.
					if (ComboDataDT.Rows.Count != 1)
					{
						ComboDataDT = _DBConnect.getFirearmTypes();
					}
					AddAnyRow();
					MaxDropDownItems = 20;
					DataSource = ComboDataDT;
					// FindStringExact gives -1 when the looked-up type is not in the list, which
					// clears the selection. The DisplayMember set earlier by SetComboParameters is
					// already in place when the match runs.
					if (ManString != string.Empty && ModString != string.Empty)
					{
						SelectedIndex = FindStringExact(new TelvoLio.DataAccess().GetCBFirearmType(ModString, ManString));
					}
					DisplayMember = "firearmType";
					ValueMember = "firearmType";
					WatermarkText = "<Any Firearm Type>";
					// This runs after the exact-match selection, so it can override it when only
					// one type is listed.
					if (ComboDataDT.Rows.Count == 2 && CheckIfModelExists())
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.CaliberGauge:
					// Unlike the other SKU lookups, this one falls back to the full CaliberGauge
					// table only when the SKU query returns zero rows.
					SelectString = "select caliberGauge from SkuItems where sku = @sku";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, SkuString, "", "", false);
					if (ComboDataDT.Rows.Count == 0)
					{
						SelectString = "select caliberGauge from CaliberGauge";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					}
					AddAnyRow();
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					if (ManString != string.Empty && ModString != string.Empty)
					{
						SelectedIndex = FindStringExact(new TelvoLio.DataAccess().GetCBCaliberGauge(ModString, ManString));
					}
					DisplayMember = "caliberGauge";
					ValueMember = "caliberGauge";
					WatermarkText = "<Any Caliber/Gauge>";
					if (ComboDataDT.Rows.Count == 2 && CheckIfModelExists())
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.Description:
					// The SKU's description is used only when exactly one row comes back.
					// Otherwise the descriptions for ModString and ManString are used when both
					// are set, or all descriptions, and the full table is loaded again if the
					// result is empty.
					SelectString = "select modelDesc from SkuItems where sku = @sku";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, SkuString, "", "", false);
					if (ComboDataDT.Rows.Count != 1)
					{
						if (ManString != string.Empty && ModString != string.Empty)
						{
							SelectString = "select modelDesc from ModelDesc where model = @model and manufacturer = @manufacturer";
							ComboDataDT = _DBConnect.Select(SelectString, 0, 0, ModString, ManString, "", false);
						}
						else
						{
							SelectString = "select modelDesc from ModelDesc";
							ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
						}
					}
					if (ComboDataDT.Rows.Count == 0)
					{
						SelectString = "select modelDesc from ModelDesc";
						ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					}
					AddAnyRow();
					DataSource = ComboDataDT;
					MaxDropDownItems = 20;
					if (ManString != string.Empty && ModString != string.Empty)
					{
						SelectedIndex = FindStringExact(new TelvoLio.DataAccess().GetCBDescription(ModString, ManString));
					}
					DisplayMember = "modelDesc";
					ValueMember = "modelDesc";
					WatermarkText = "<Any Model Description>";
					if (ComboDataDT.Rows.Count == 2 && CheckIfModelExists())
					{
						SelectedIndex = 1;
					}
					break;
				case ComboTypeFirearmsEnum.Vendor:
					// Vendors get two blank rows, no MaxDropDownItems limit, no watermark and no
					// auto-selection, and they use a single-column drop-down with the header
					// "Vendor".
					SelectString = "select manufacturer from Vendors";
					ComboDataDT = _DBConnect.Select(SelectString, 0, 0, "", "", "", false);
					AddAnyRow();
					AddAnySkuRow();
					DataSource = ComboDataDT;
					DisplayMember = "manufacturer";
					ValueMember = "manufacturer";
					DropDownColumns = "manufacturer";
					DropDownColumnsHeaders = "Vendor";
					break;
				case ComboTypeFirearmsEnum.Customer:
					// Customers show a three-column drop-down; no ValueMember is set, so
					// SelectedValue falls back to the row item itself.
					LoadCustomerData();
					AddAnyRow();
					DataSource = ComboDataDT;
					DisplayMember = "manufacturer";
					DropDownColumns = "manufacturer,model,modelPin";
					DropDownColumnsHeaders = "Manufacturer,Model,Model PIN";
					break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets only the presentation for ComboType, with no data access, so it is safe to call
		/// before the rows are loaded. Every type ends with Append autocomplete and
		/// AutoCompleteSource None.
		/// </summary>
		public void SetComboParameters()
		{
			switch (ComboType)
			{
			case ComboTypeFirearmsEnum.Sku:
				MaxDropDownItems = 20;
				DisplayMember = "productInfo";
				ValueMember = "productInfo";
				WatermarkText = "<Any SKU";
				break;
			case ComboTypeFirearmsEnum.Manufacturer:
				MaxDropDownItems = 20;
				DisplayMember = "manufacturer";
				ValueMember = "manufacturer";
				WatermarkText = "<Any Manufacturer";
				break;
			case ComboTypeFirearmsEnum.Importer:
				MaxDropDownItems = 20;
				DisplayMember = "manufacturer";
				ValueMember = "manufacturer";
				WatermarkText = "<Any Manufacturer";
				break;
			case ComboTypeFirearmsEnum.Model:
				MaxDropDownItems = 20;
				DisplayMember = "model";
				ValueMember = "model";
				WatermarkText = "<Any Model>";
				break;
			case ComboTypeFirearmsEnum.FirearmType:
				MaxDropDownItems = 20;
				DisplayMember = "firearmType";
				ValueMember = "firearmType";
				WatermarkText = "<Any Firearm Type>";
				break;
			case ComboTypeFirearmsEnum.CaliberGauge:
				MaxDropDownItems = 20;
				DisplayMember = "caliberGauge";
				ValueMember = "caliberGauge";
				WatermarkText = "<Any Caliber/Gauge>";
				break;
			case ComboTypeFirearmsEnum.Description:
				MaxDropDownItems = 20;
				DisplayMember = "modelDesc";
				ValueMember = "modelDesc";
				WatermarkText = "<Any Model Description>";
				break;
			case ComboTypeFirearmsEnum.Vendor:
				DisplayMember = "manufacturer";
				ValueMember = "manufacturer";
				DropDownColumns = "manufacturer";
				DropDownColumnsHeaders = "Vendor";
				break;
			case ComboTypeFirearmsEnum.Customer:
				DisplayMember = "manufacturer";
				DropDownColumns = "manufacturer,model,modelPin";
				DropDownColumnsHeaders = "Manufacturer,Model,Model PIN";
				break;
			}
			AutoCompleteMode = AutoCompleteMode.Append;
			AutoCompleteSource = AutoCompleteSource.None;
		}

		/// <summary>
		/// Shows or hides any direct sibling named "panelHelp"; controls nested deeper are not
		/// searched, and errors are ignored.
		/// </summary>
		private void About_HelpData(bool bValue)
		{
			try
			{
				IEnumerator enumerator = default(IEnumerator);
				try
				{
					enumerator = base.Parent.Controls.GetEnumerator();
					while (enumerator.MoveNext())
					{
						Control control = (Control)enumerator.Current;
						if (control.Name == "panelHelp")
						{
							control.Visible = bValue;
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						((IDisposable)enumerator).Dispose();
					}
				}
			}
			catch
			{
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Only ASCII a to z are raised to capitals; other letters and pasted text pass through
			// unchanged.
			if (_CapsOnly && e.KeyChar >= 'a' && e.KeyChar <= 'z')
			{
				e.KeyChar = char.ToUpper(e.KeyChar);
			}
			base.OnKeyPress(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// The help panel is shown when any of the Manufacturer, Model, FirearmType or
			// CaliberGauge siblings is blank or missing. Example: with Manufacturer and Model
			// filled and no CaliberGauge box on the form, the panel stays visible.
			About_HelpData(string.IsNullOrEmpty(GetSelectedSqlString(ComboTypeFirearmsEnum.Manufacturer)) || string.IsNullOrEmpty(GetSelectedSqlString(ComboTypeFirearmsEnum.Model)) || string.IsNullOrEmpty(GetSelectedSqlString(ComboTypeFirearmsEnum.FirearmType)) || string.IsNullOrEmpty(GetSelectedSqlString(ComboTypeFirearmsEnum.CaliberGauge)));
			// Puts the caret after the selected text so typing continues at the end.
			SelectionStart = Text.Length + 1;
			base.OnSelectedIndexChanged(e);
		}

		/// <summary>
		/// Disposes the designer container only when it was created, then lets the base class
		/// release the control.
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
