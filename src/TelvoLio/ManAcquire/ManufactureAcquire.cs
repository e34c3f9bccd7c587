/*
 * A Windows Forms dialog for acquiring manufactured items, built on the DotNetBar office form. The
 * constructor stores the caller's user, feature and store settings. On load, the form sets up a
 * form mask, picks the new-mode flag, loads the acquire records and defines the columns of the
 * items table. Save and Print do nothing unless ValidateAndNotify returns true. On close, the mask
 * is handed back to a helper and cleared, so the load and close handlers bracket the mask's
 * lifetime.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.Linq;
using DYMO.Label.Framework;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Ribbon;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.ManControls;
using GenericParsing;
using TelvoLio.Controls;
using TelvoLio.NFA;
using DataAccess;
using ResourceStrings = DataAccess.ResourceStrings;

namespace TelvoLio.ManAcquire
{
	public partial class ManufactureAcquire : OfficeForm
	{
		DataTable manufacturerTable;
		/// <summary>
		/// Set once in OnFormLoad from a stored flag and a numeric threshold.
		/// </summary>
		bool isNewMode;
		ILabel labelDocument;
		bool isEditMode;
		/// <summary>
		/// Created in OnFormLoad and set to null in OnFormClosed after it is passed to
		/// SingletonHolder03.
		/// </summary>
		FMask formMask;
		int defaultCount;
		long alertSequence;
		System.ComponentModel.IContainer components;
		PanelEx bottomPanel;
		LabelX statusLabel;
		CheckBoxX featureCheckBox;
		LabelX manufacturerLabel;
		LabelX addressLabel;
		LabelX cityLabel;
		ButtonX okButton;
		ButtonX cancelButton;
		ButtonX printButton;
		LabelX stateLabel;
		LabelX zipLabel;
		LabelX phoneLabel;
		LabelX emailLabel;
		LabelX licenseLabel;
		LabelX dateLabel;
		TelvoLio.Controls.TextBoxBase nameTextBox;
		TelvoLio.Controls.TextBoxBase addressTextBox;
		TelvoLio.Controls.TextBoxBase cityTextBox;
		TelvoLio.Controls.TextBoxBase referenceTextBox;
		TelvoLio.Controls.TextBoxBase amountTextBox;
		TelvoLio.Controls.TextBoxBase descriptionTextBox;
		TelvoLio.Controls.TextBoxBase emailTextBox;
		LabelX ownerLabel;
		LabelX mailLabel;
		LabelX expirationLabel;
		LabelX issueLabel;
		LabelX acquireDateLabel;
		DateTimeInput acquireDateInput;
		PanelEx detailPanel;
		ReflectionLabel reflectionLabel;
		PanelEx gridPanel;
		DataGridViewX acquireGrid;
		Highlighter validationHighlighter;
		ComboBoxMan categoryComboBox;
		ComboBoxMan categoryCombo;
		ComboBoxMan sourceCombo;
		ComboBoxMan manufacturerComboBox;
		ComboBoxMan countryCombo;
		TelvoLio.Controls.ComboBoxBase comboBox;
		Panel scrollPanel;
		SwitchButton nfaSwitch;
		LabelX quantityLabel;
		LabelX unitsLabel;
		NumericUpDown quantityUpDown;
		LabelX noteLabel;
		SqlDataAccess dataAccess = new SqlDataAccess();
		DBConnect dbConnection = new DBConnect("Manufactured");
		PdfExporter queryComposer = new PdfExporter();
		DataTable lookupTable = new DataTable();
		/// <summary>
		/// Replaced by the table that LoadRowsByConstant returns in OnFormLoad, so this empty
		/// instance is only used before load.
		/// </summary>
		DataTable acquireRecords = new DataTable();
		/// <summary>
		/// Starts with no columns; OnFormLoad adds thirteen of them.
		/// </summary>
		DataTable itemsTable = new DataTable();
		DataTable historyTable = new DataTable();
		
		
		/// <summary>
		/// Every argument is copied to a member before InitializeComponent, so the values are
		/// already set while the controls are being built.
		/// </summary>
		public ManufactureAcquire(int user_id, bool FullFFL, bool DYMO, string MachineID, DataTable storeInfo, bool nfaFeature)
		{
			UserID = user_id;
			boolFullFflUse = FullFFL;
			boolUseDYMO = DYMO;
			strMachineID = MachineID;
			strStoreInfo = storeInfo;
			getNFAFeature = nfaFeature;
			InitializeComponent();
		}
		
		#region Functions
		private string DisplayName
		{
			get
			{
				// Runs the same query twice when the first result is non-empty, once to test it
				// and once to return it.
				if (!string.IsNullOrEmpty(dataAccess.ExecuteStringQuery("InventoryDate")))
					return dataAccess.ExecuteStringQuery("InventoryDate");
					
				// The fallback expects at least one row, because Rows[0] throws on an empty table.
				DataTable dt = dataAccess.FillPagedTable(ResourceStrings.Get(88898), SingletonHolder0252.Invoke(), 0, "", "", false);
				object obja = dt.Rows[0][ResourceStrings.Get(88993)];
				string strYear = Convert.ToString(obja);
				string strMonth = ResourceStrings.Get(89020);
				object objb = dt.Rows[0][ResourceStrings.Get(89027)];
				string strDay = Convert.ToString(objb);
				
				// Joins the strYear and strDay column texts with the resource string between them;
				// a null column value turns into an empty string.
				return string.Concat(strYear, strMonth, strDay);	
			}
		}
		#endregion
		
		
		#region Events
		private void OnFormLoad(object sender, EventArgs e)
		{
			formMask = Singleton018.Invoke(this);
			MaskOwnerBinder.Call(formMask, this);
			InstanceHolder090.Call(reflectionLabel, ConfigValues.Get(33872) != 0);
			
			bool storeFlag = Convert.ToBoolean(SingletonHolder121.Invoke().Rows[ConfigValues.Get(33876)][ResourceStrings.Get(89048)]);
			// Uses the first config value only when storeFlag is true and GetIntValue is above the
			// threshold, otherwise the second; the flag is true when the chosen value is non-zero.
			isNewMode = (storeFlag && dataAccess.GetIntValue() > ConfigValues.Get(33880) ? ConfigValues.Get(33888) : ConfigValues.Get(33884)) != 0;
			
			acquireRecords = dataAccess.LoadRowsByConstant();
			SingletonHolder58.Call(acquireRecords, ResourceStrings.Get(46274));
			
			// The column order set here is the order the table keeps: twelve string columns and
			// one DateTime column.
			itemsTable.Columns.Add(ResourceStrings.Get(46804), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(46837), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(39139), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(39063), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(68017), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(39175), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(96067), typeof(DateTime));
			itemsTable.Columns.Add(ResourceStrings.Get(46908), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(46919), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(46928), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(39202), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(39090), typeof(string));
			itemsTable.Columns.Add(ResourceStrings.Get(96094), typeof(string));
			
			// Adds the result columns only when the helper returns true.
			if (SingletonHolder0013.Invoke())
				AddResultColumns();
		}
		
		private void OnFormClosed(object sender, EventArgs e)
		{
			ConfigureControls();
			SingletonHolder0442.Call(comboBox);
			InstanceHolder139.Call(comboBox, new EventHandler(HandleLookupSelectionChanged));
			SingletonHolder03.Call(formMask);
			// Clearing the field after the helper call leaves the closed form holding no mask.
			formMask = null;
		}
		
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Singleton064.Call(HelpTopicResolver.Invoke(this));
		}
		
		void OnSaveClick(object sender, EventArgs e)
		{
			if (ValidateAndNotify()) {
				AcquireManufactureRows();
				// Runs only after AcquireManufactureRows has returned.
				SingletonHolder0442.Call(printButton);
			}
		}
		
		void OnPrintClick(object sender, EventArgs e)
		{
			if(ValidateAndNotify()) {
				// Set before ProcessAcquisitions runs, so that call sees the new value of the
				// field.
				isEditMode = ConfigValues.Get(33892) != 0;
				ProcessAcquisitions();
			}
		}
		
		void OnFormShown(object sender, EventArgs e)
		{
			SingletonHolder03.Invoke(this);
		}		
		#endregion
	}
}
