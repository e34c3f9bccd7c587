/*
 * A WinForms combo box that loads its list from the database according to ComboType and binds the
 * display and value columns to match. It also links sibling combo boxes on the same parent, so
 * that choosing a SKU, model or disposition SKU reloads the lists that depend on it.
 * SetComboParameters sets the bindings at layout time and SetComboData runs the query once the
 * control is created; neither runs in the designer. On a selection change or on Leave, the current
 * text is copied into the filter property of the matching siblings, and each of them reloads
 * through SetComboData, which may then auto-select its only entry. Leave also checks for a blank
 * value, checks that the text is in the list, checks the SKU against the database, and shows
 * desktop alerts when a check fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ManControls
{
  /// <summary>
  /// Most loads insert a blank row at index 0, so index 0 means nothing chosen and real entries
  /// start at 1. The auto-select on a count of 2 and the SelectedIndex &gt; 0 checks both depend on
  /// that row.
  /// </summary>
  public class ComboBoxMan : ComboBoxEx
  {
    #region Variables

    /// <summary>
    /// The table behind DataSource. Each SetComboData call replaces it with a fresh query result.
    /// </summary>
    public DataTable ComboDataDT;
    /// <summary>
    /// Alert number passed to ErrorHandler. It starts at 0 and only grows: each failed check adds
    /// 90, 95 or 96, so two blank Leaves in a row report 90 and then 180.
    /// </summary>
    private long errorNumber;
    private bool required;
    private bool capsOnly;
    private bool validate;
    private ComboTypeManEnum comboType;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Runs the list queries and the single-value lookups that FirearmType and DisFirearmType use
    /// to choose their selection.
    /// </summary>
    private SqlDataAccess dataAccess = new SqlDataAccess();
    /// <summary>
    /// Connection used only by the DataQuery.ValidSku check in ComboBoxOnLeave.
    /// </summary>
    private DBConnect dbConnect = new DBConnect(ErrorHandler.Mcon);
    /// <summary>
    /// The filter strings below are set from outside or by a sibling through ManufacturerHome, and
    /// SetComboData reads them on the next load.
    /// </summary>
    private string modString = string.Empty;
    private string manString = string.Empty;
    private string skuString = string.Empty;
    private string dispositionSkuString = string.Empty;
    private string selectString = string.Empty;

    #endregion


    #region properties

    /// <summary>
    /// When true, Leave warns if the text matches no list entry exactly, and it always closes the
    /// dropdown and clears the text highlight.
    /// </summary>
    [Browsable(true), Category("TelvoLio"), DefaultValue(false), Description("If true comboBox cannot be left blank")]
    public bool Required
    {
      get { return required; }
      set { required = value; }
    }

    /// <summary>
    /// The four filter properties and the two below them are only stored by this class; nothing
    /// here reads them.
    /// </summary>
    [Browsable(true), Category("TelvoLio"), DefaultValue(""), Description("Division the list is narrowed to")]
    public string DivisionFilter { get; set; } = string.Empty;

    [Browsable(true), Category("TelvoLio"), DefaultValue(""), Description("Lookup the list is narrowed to")]
    public string LookupFilter { get; set; } = string.Empty;

    [Browsable(true), Category("TelvoLio"), DefaultValue(""), Description("Manufacturer the list is narrowed to")]
    public string ManufacturerFilter { get; set; } = string.Empty;

    [Browsable(true), Category("TelvoLio"), DefaultValue(""), Description("Status the list is narrowed to")]
    public string StatusFilter { get; set; } = string.Empty;

    [Browsable(true), Category("TelvoLio"), DefaultValue(false), Description("If true the list offers an item for all entries")]
    public bool ShowAllItem { get; set; }

    [Browsable(true), Category("TelvoLio"), DefaultValue(""), Description("Code of the selected entry")]
    public string SelectedCode { get; set; } = string.Empty;

    /// <summary>
    /// When true, OnKeyPress uppercases typed characters.
    /// </summary>
    [Browsable(true), Category("TelvoLio"), DefaultValue(false), Description("If true only allows CAPS in ComboBoxMan")]
    public bool CapsOnly
    {
      get { return capsOnly; }
      set { capsOnly = value; }
    }

    /// <summary>
    /// Filter for CaliberGauge and Description loads, and the lookup key for the FirearmType
    /// selection. A Model combo sets it on its siblings.
    /// </summary>
    [Browsable(false), Category("TelvoLio"), Description("Specify the Model value to populate the ComboBoxMan")]
    public string ModString
    {
      get { return modString; }
      set { modString = value; }
    }

    /// <summary>
    /// Filter for the Sku list. Together with SkuString it picks the FirearmType entry when
    /// ModString is blank.
    /// </summary>
    [Browsable(false), Category("TelvoLio"), Description("Specify the Manufacturer value to populate the ComboBoxMan")]
    public string ManString
    {
      get { return manString; }
      set { manString = value; }
    }

    /// <summary>
    /// Filter for the Model list. A Sku or AcquireSku combo sets it on its siblings.
    /// </summary>
    [Browsable(false), Category("TelvoLio"), Description("Specify the SKU value to populate the ComboBoxMan")]
    public string SkuString
    {
      get { return skuString; }
      set { skuString = value; }
    }

    /// <summary>
    /// Filter for the disposition description and caliber lists, and the lookup key for the
    /// DisFirearmType selection. A DispositionSku combo sets it on its siblings.
    /// </summary>
    [Browsable(false), Category("TelvoLio"), Description("Specify the SKU value to populate the ComboBoxMan")]
    public string DispositionSkuString
    {
      get { return dispositionSkuString; }
      set { dispositionSkuString = value; }
    }

    /// <summary>
    /// When true, leaving the box with empty text shows an alert and puts focus back on the box.
    /// </summary>
    [Browsable(true), Category("TelvoLio"), DefaultValue(false), Description("If true causes validation against contents On Leave")]
    public bool Validate
    {
      get { return validate; }
      set { validate = value; }
    }

    /// <summary>
    /// Every ComboType branch of SetComboData that runs a query first overwrites this, so a value
    /// set beforehand does not survive a load of those types.
    /// </summary>
    [Browsable(false), Category("TelvoLio"), Description("Specify the SQL Select statement to populate the ComboBoxMan")]
    public string SelectString
    {
      get { return selectString; }
      set { selectString = value; }
    }

    /// <summary>
    /// Chooses the query, the bound columns, the Tag used in alert text, and which siblings get
    /// reloaded when the selection changes.
    /// </summary>
    [Browsable(true), Category("TelvoLio"), DefaultValue(ComboTypeManEnum.Sku), Description("Specify what data is displayed in the combobox")]
    public ComboTypeManEnum ComboType
    {
      get { return comboType; }
      set { comboType = value; }
    }
    #endregion

    protected override void InitLayout()
    {
      base.InitLayout();

      // Skipped in design mode so the designer never touches the database. Only the bindings are
      // set here, without data.
      if (!DesignMode)
      { SetComboParameters(); }
    }
    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      // The list is loaded only once the control exists, after the bindings set in InitLayout.
      if (!DesignMode)
      { SetComboData(); }
    }
    protected override void OnLeave(EventArgs e)
    {
      // The cascade to sibling combos runs before validation, so a Leave that also refocuses this
      // box has already reloaded the dependent lists with the typed text.
      OnSelectedIndexChangedFunction();
      ComboBoxOnLeave(e);
    }

    /// <summary>
    /// Checks run in order: blank text, then base Leave, then list membership, then the database
    /// SKU check. Each failure refocuses the box but does not stop the later checks.
    /// </summary>
    private void ComboBoxOnLeave(EventArgs e)
    {
      if (Validate)
      {
        if (Text == string.Empty)
        {
          errorNumber += 90;

          // Tag holds the column label set by SetComboParameters or SetComboData, so the message
          // names the field, for example "Sku cannot be left blank."
          ErrorHandler.ErrorMessageAlert(Tag?.ToString() + " cannot be left blank.", errorNumber, 3, false, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
          Focus();
        }
      }

      // The base Leave handling, and so the Leave event, runs on every Leave.
      base.OnLeave(e);

      if (Required)
      {
        // FindStringExact returns -1 when no item matches the whole text, so both typed values
        // that are not in the list and empty text trigger the alert.
        if (FindStringExact(Text) == -1)
        {
          errorNumber += 95;

          ErrorHandler.ErrorMessageAlert("Value " + Text + " Please reference Database Spec " + Tag?.ToString(), errorNumber, 3, false, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
          Focus();
        }

        DroppedDown = false;
        SelectionLength = 0;
      }

      // Blank text ends here, so the database check below never runs on an empty value.
      if (string.IsNullOrWhiteSpace(Text.Trim()))
      { return; }

      // Admin run mode skips the database check.
      if (Program.ProgramRunMode == ErrorHandler.ProgramRunModeEnum.Admin)
      { return; }

      // The database is queried only for text that is not already in the loaded list. The query
      // goes through ValidSku whatever the ComboType.
      if (FindStringExact(Text.Trim()) == -1)
      {
        if (!DataQuery.ValidSku(Text.Trim(), dbConnect))
        {
          errorNumber += 96;
          ErrorHandler.ErrorMessageAlert(DataQuery.InvalidMANData(), errorNumber, 3, false, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
          // A value the database rejects is cleared and focus returns, so the invalid text cannot
          // stay in the box.
          Text = string.Empty;
          Focus();
        }
      }
    }

    /// <summary>
    /// Inserts an empty row at position 0 and accepts it, so the row counts as part of the table
    /// rather than as a pending addition. The table must already be loaded.
    /// </summary>
    private void ComboSKUManufacturer()
    {
      DataRow dr = ComboDataDT.NewRow();
      ComboDataDT.Rows.InsertAt(dr, 0);
      ComboDataDT.AcceptChanges();
    }

    /// <summary>
    /// Maps each ComboType to a column or label name. Any type not listed falls back to "Sku".
    /// </summary>
    private string SelectStatement()
    {
      switch (ComboType)
      {
        case ComboTypeManEnum.Sku:
          return "Sku";
        case ComboTypeManEnum.AcquireSku:
          return "AcquireSku";
        case ComboTypeManEnum.Model:
          return "Model";
        case ComboTypeManEnum.FirearmType:
          return "FirearmType";
        case ComboTypeManEnum.CaliberGauge:
          return "caliberGauge";
        case ComboTypeManEnum.Description:
          return "Description";
        case ComboTypeManEnum.DispositionSku:
          return "Disposition_Sku";
        case ComboTypeManEnum.DisFirearmType:
          return "Disposition_FirearmType";
        case ComboTypeManEnum.DispositionDescription:
          return "Disposition_Description";
        case ComboTypeManEnum.DispositionCaliberGauge:
          return "Disposition_caliberGauge";
        case ComboTypeManEnum.OutsideProcessor:
          return "OutsideProcessor_Company";
        case ComboTypeManEnum.Job:
          return "Job_Number";
        case ComboTypeManEnum.Lot:
          return "Lot_Number";
        case ComboTypeManEnum.PO:
          return "PO_Number";
        default:
          return "Sku";
      }
    }

    /// <summary>
    /// Each branch runs its query, adds the blank first row, and binds DataSource, the display and
    /// value columns and the Tag. Several branches then auto-select when the result holds exactly
    /// one real entry.
    /// </summary>
    public void SetComboData()
    {
      switch (ComboType)
      {
        case ComboTypeManEnum.Sku:

          SelectString = COM.ComboBox380SKUManTxt;
          // ManString is passed as the fourth argument, so the Sku list is narrowed by it.
          // AcquireSku below passes an empty string instead.
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, ManString, "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Sku";

          break;

        case ComboTypeManEnum.AcquireSku:

          SelectString = COM.ComboBox380SKUManTxt;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Sku";

          break;

        case ComboTypeManEnum.Model:

          SelectString = COM.Model;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, SkuString, "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Model";
          ValueMember = "Model";
          Tag = "Model";

          // A count of 2 means the blank row plus one real model. That model is selected only if
          // ValidateManufacturer finds a sibling Sku or Model combo with a real selection.
          if (ComboDataDT.Rows.Count == 2 && ValidateManufacturer())
          {
            SelectedIndex = 1;
          }

          break;
        case ComboTypeManEnum.FirearmType:
          ComboDataDT = dataAccess.LoadTable();
          ComboSKUManufacturer();
          MaxDropDownItems = 20;
          DataSource = ComboDataDT;

          if (!string.IsNullOrWhiteSpace(ModString))
          {
            // Looks up the stored value for the model and selects the matching list entry. When
            // nothing matches, FindStringExact gives -1, which leaves nothing selected.
            SelectedIndex = FindStringExact(dataAccess.ReadStringValue(ModString, false));
          }
          else if (ManString != string.Empty)
          {
            // The key lookup runs only when both ManString and SkuString are set. If neither this
            // nor the model branch applies, the selection is left as binding made it.
            if (SkuString != string.Empty)
            { SelectedIndex = FindStringExact(dataAccess.ReadStringByKey(SkuString, ManString)); }
          }

          DisplayMember = "FirearmType";
          ValueMember = "FirearmType";
          Tag = "FirearmType";

          if (ComboDataDT.Rows.Count == 2)
          {
            if (ValidateManufacturer())
            {
              SelectedIndex = 1;
            }
          }

          break;

        case ComboTypeManEnum.CaliberGauge:

          SelectString = COM.CaliberGauge;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, ModString, "", false);

          // An empty caliber result falls back to the unfiltered COM.Sku query, so the list is
          // never left holding only the blank row.
          if (ComboDataDT.Rows.Count == 0)
          {
            SelectString = COM.Sku;
            ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          }

          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Caliber_Gauge";
          ValueMember = "Caliber_Gauge";
          Tag = "Caliber_Gauge";

          if (ComboDataDT.Rows.Count == 2)
          {
            if (ValidateManufacturer())
            {
              SelectedIndex = 1;
            }
          }
          break;

        case ComboTypeManEnum.Description:

          SelectString = COM.Description;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, ModString, "", false);

          if (ComboDataDT.Rows.Count == 0)
          {
            SelectString = COM.Sku;
            ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          }

          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Description";
          ValueMember = "Description";
          Tag = "Description";

          if (ComboDataDT.Rows.Count == 2 && ValidateManufacturer())
          {
            SelectedIndex = 1;
          }

          break;
        
        case ComboTypeManEnum.DispositionSku:

          SelectString = COM.Disposition;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Disposition_Sku";

          break;

        case ComboTypeManEnum.DisFirearmType:
          ComboDataDT = dataAccess.LoadTable();
          ComboSKUManufacturer();
          MaxDropDownItems = 20;
          DataSource = ComboDataDT;

          if (DispositionSkuString != string.Empty)
          {
            // The lookup is tried with false first and, when that gives blank, again with true.
            // The result chooses the entry exactly as in the FirearmType branch.
            string strsearch = dataAccess.ReadStringValue(DispositionSkuString, false);

            if (string.IsNullOrWhiteSpace(strsearch))
            { strsearch = dataAccess.ReadStringValue(DispositionSkuString, true); }

            SelectedIndex = FindStringExact(strsearch);
          }
          DisplayMember = "FirearmType";
          ValueMember = "FirearmType";
          Tag = "Disposition_FirearmType";

          // The disposition types auto-select on the DispositionSku sibling's state rather than on
          // the Sku or Model siblings.
          if (ComboDataDT.Rows.Count == 2 && ValidateDispositionManufacturer())
          {
            SelectedIndex = 1;
          }

          break;

        case ComboTypeManEnum.DispositionDescription:

          SelectString = COM.DispositionDescription;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, DispositionSkuString, "", false);

          if (ComboDataDT.Rows.Count == 0)
          {
            SelectString = COM.Disposition;
            ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          }

          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Description";
          ValueMember = "Description";
          Tag = "Disposition_Description";

          if (ComboDataDT.Rows.Count == 2 && ValidateDispositionManufacturer())
          {
            SelectedIndex = 1;
          }

          break;

        case ComboTypeManEnum.DispositionCaliberGauge:

          SelectString = COM.DispositionCaliberGauge;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, DispositionSkuString, "", false);

          if (ComboDataDT.Rows.Count == 0)
          {
            SelectString = COM.Disposition;
            ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          }

          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Caliber_Gauge";
          ValueMember = "Caliber_Gauge";
          Tag = "Disposition_Caliber_Gauge";

          if (ComboDataDT.Rows.Count == 2)
          {
            if (ValidateDispositionManufacturer())
            {
              SelectedIndex = 1;
            }
          }

          break;

        case ComboTypeManEnum.OutsideProcessor:

          SelectString = COM.OutsideProcessor;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);

          // The blank row is added only when there is more than one processor. A single processor
          // stays at index 0 and is selected below. An empty result gets neither.
          if (ComboDataDT.Rows.Count > 1)
          {
            ComboSKUManufacturer();
          }

          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Company";
          // The only type whose value column differs from its display column, so SelectedValue
          // returns Trade_Redemption while Company is shown.
          ValueMember = "Trade_Redemption";
          Tag = "OutsideProcessor";

          if (ComboDataDT.Rows.Count == 1)
          {
            SelectedIndex = 0;
          }

          break;

        case ComboTypeManEnum.Job:

          SelectString = COM.Job;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Job";
          ValueMember = "Job";
          Tag = "Job_Number";

          break;

        case ComboTypeManEnum.Lot:

          SelectString = COM.Lot;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "Lot";
          ValueMember = "Lot";
          Tag = "Lot_Number";

          break;

        case ComboTypeManEnum.PO:

          SelectString = COM.PO;
          ComboDataDT = dataAccess.FillPagedTable(SelectString, 0, 0, "", "", false);
          ComboSKUManufacturer();
          DataSource = ComboDataDT;
          MaxDropDownItems = 20;
          DisplayMember = "POnum";
          ValueMember = "POnum";
          Tag = "PO_Number";

          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Mirrors the bindings and Tag of SetComboData without loading data, so Tag and the columns
    /// are already set before the list arrives.
    /// </summary>
    public void SetComboParameters()
    {
      switch (ComboType)
      {
        case ComboTypeManEnum.Sku:

          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Sku";

          break;
      
        case ComboTypeManEnum.AcquireSku:
          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Sku";

          break;
        case ComboTypeManEnum.Model:

          MaxDropDownItems = 20;
          DisplayMember = "Model";
          ValueMember = "Model";
          Tag = "Model";

          break;
        case ComboTypeManEnum.FirearmType:
          MaxDropDownItems = 20;
          DisplayMember = "FirearmType";
          ValueMember = "FirearmType";
          Tag = "FirearmType";

          break;

        case ComboTypeManEnum.CaliberGauge:
          MaxDropDownItems = 20;
          DisplayMember = "Caliber_Gauge";
          ValueMember = "Caliber_Gauge";
          Tag = "Caliber_Gauge";

          break;

        case ComboTypeManEnum.Description:
          MaxDropDownItems = 20;
          DisplayMember = "Description";
          ValueMember = "Description";
          Tag = "Description";

          break;

        case ComboTypeManEnum.DispositionSku:
          MaxDropDownItems = 20;
          DisplayMember = "Sku";
          ValueMember = "Sku";
          Tag = "Disposition_Sku";

          break;

        case ComboTypeManEnum.DisFirearmType:
          MaxDropDownItems = 20;
          DisplayMember = "FirearmType";
          ValueMember = "FirearmType";
          Tag = "Disposition_FirearmType";
 
          break;

        case ComboTypeManEnum.DispositionDescription:
          MaxDropDownItems = 20;
          DisplayMember = "Description";
          ValueMember = "Description";
          Tag = "Disposition_Description";

          break;

        case ComboTypeManEnum.DispositionCaliberGauge:
          MaxDropDownItems = 20;
          DisplayMember = "Caliber_Gauge";
          ValueMember = "Caliber_Gauge";
          Tag = "Disposition_Caliber_Gauge";

          break;

        case ComboTypeManEnum.OutsideProcessor:
          MaxDropDownItems = 20;
          DisplayMember = "Company";
          ValueMember = "Trade_Redemption";
          Tag = "OutsideProcessor";

          break;

        case ComboTypeManEnum.Job:
          MaxDropDownItems = 20;
          DisplayMember = "Job";
          ValueMember = "Job";
          Tag = "Job_Number";

          break;

        case ComboTypeManEnum.Lot:
          MaxDropDownItems = 20;
          DisplayMember = "Lot";
          ValueMember = "Lot";
          Tag = "Lot_Number";

          break;

        case ComboTypeManEnum.PO:
          MaxDropDownItems = 20;
          DisplayMember = "POnum";
          ValueMember = "POnum";
          Tag = "PO_Number";

          break;
        default:
          break;
      }

      // Autocomplete is turned off while its source is still set to the list items.
      AutoCompleteMode = AutoCompleteMode.None;
      AutoCompleteSource = AutoCompleteSource.ListItems;
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      if (capsOnly)
      {
        // Every character from 'A' to 'z' goes through ToUpper. Letters in that range become
        // capitals, and symbols between 'Z' and 'a', such as '[' or '_', come back unchanged.
        if (e.KeyChar >= 'A')
        {
          if (e.KeyChar <= 'z')
          { e.KeyChar = char.ToUpper(e.KeyChar); }
        }
      }
      base.OnKeyPress(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      string strText = Text;

      try
      {
        // Delete and Backspace are swallowed and the text is put back, so these keys cannot erase
        // characters. GridCellDataScanner is then run on the parent.
        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
        {
          e.SuppressKeyPress = true;
          e.Handled = true;
          Text = strText;
          GridCellDataScanner.ValidateTextScanner(Parent, this, false, false, false, false);
        }
        
      }
      catch { }

      // base.OnKeyDown still runs for every key, including the suppressed ones, which reach it
      // already marked Handled. Any exception from the block above is discarded first.
      base.OnKeyDown(e);
    }
    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      OnSelectedIndexChangedFunction();
      base.OnSelectedIndexChanged(e);
    }
    
    /// <summary>
    /// Sku and AcquireSku push their text into the SkuString of the caliber, disposition caliber,
    /// model and disposition description siblings. Model pushes into ModString, and DispositionSku
    /// into DispositionSkuString. Every other type does nothing.
    /// </summary>
    private void OnSelectedIndexChangedFunction()
    {
      switch (ComboType)
      {
        case ComboTypeManEnum.Sku:

          ManufacturerHome(ComboTypeManEnum.CaliberGauge, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionCaliberGauge, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.Model, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionDescription, "Sku", Text);

          break;

        case ComboTypeManEnum.AcquireSku:

          ManufacturerHome(ComboTypeManEnum.CaliberGauge, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionCaliberGauge, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.Model, "Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionDescription, "Sku", Text);

          break;

        case ComboTypeManEnum.Model:

          ManufacturerHome(ComboTypeManEnum.FirearmType, "Model", Text);
          ManufacturerHome(ComboTypeManEnum.CaliberGauge, "Model", Text);
          ManufacturerHome(ComboTypeManEnum.Description, "Model", Text);

          break;

        case ComboTypeManEnum.DispositionSku:

          ManufacturerHome(ComboTypeManEnum.DisFirearmType, "Disposition_Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionDescription, "Disposition_Sku", Text);
          ManufacturerHome(ComboTypeManEnum.DispositionCaliberGauge, "Disposition_Sku", Text);

          break;

        default:
          return;

      }
    }

    /// <summary>
    /// Only direct children of Parent whose runtime type name equals this one are visited, so
    /// combos inside nested containers or subclasses are not reached. Parent must be set. Every
    /// sibling of type ctmSource has its property set and is reloaded; with more than one, each of
    /// them is updated.
    /// </summary>
    private void ManufacturerHome(ComboTypeManEnum ctmSource, string strSearchText, string strReplacementText)
    {
      foreach (Control ctrl in Parent.Controls)
      {
        if (ctrl.GetType().ToString() == GetType().ToString())
        {
          ComboBoxMan cbm = ctrl as ComboBoxMan;

          if (cbm.ComboType == ctmSource)
          {
            // A search text outside these cases sets nothing, but the sibling is still reloaded.
            switch (strSearchText)
            {
              case "Sku":
              case "AcquireSku":
                cbm.SkuString = strReplacementText;
                break;
              case "Manufacturer":
                cbm.ManString = strReplacementText;
                break;
              case "Model":
                cbm.ModString = strReplacementText;
                break;
              case "Disposition_Sku":
                cbm.DispositionSkuString = strReplacementText;
                break;
            }
            // Reloading can set that sibling's SelectedIndex, which can raise its own selection
            // event and cascade further. For example, a Model that auto-selects its only entry
            // then reloads its FirearmType, CaliberGauge and Description siblings.
            cbm.SetComboData();
          }
        }
      }
    }

    /// <summary>
    /// Returns true at the first Sku or Model sibling with a real selection (index above 0). It
    /// returns false at the first such sibling with blank text, so sibling order decides the
    /// result: a blank Sku listed before a selected Model gives false. No match, or an exception
    /// such as a missing Parent, also gives false.
    /// </summary>
    private bool ValidateManufacturer()
    {
      bool blnReturn = false;

      try
      {
        foreach (Control ctrl in Parent.Controls)
        {
          if (ctrl.GetType().ToString() == GetType().ToString())
          {
            ComboBoxMan cbm = ctrl as ComboBoxMan;

            if (cbm.ComboType == ComboTypeManEnum.Sku)
            {
              if (string.IsNullOrWhiteSpace(cbm.Text))
                return blnReturn;

              if (cbm.SelectedIndex > 0)
              {
                blnReturn = true;
                break;
              }
            }

            if (cbm.ComboType == ComboTypeManEnum.Model)
            {
              if (string.IsNullOrWhiteSpace(cbm.Text))
                return blnReturn;

              if (cbm.SelectedIndex > 0)
              {
                blnReturn = true;
                break;
              }
            }
          }
        }
      }
      catch { }

      return blnReturn;
    }

    /// <summary>
    /// Same scan as ValidateManufacturer, but only DispositionSku siblings count.
    /// </summary>
    private bool ValidateDispositionManufacturer()
    {
      bool blnReturn = false;

      try
      {
        foreach (Control ctrl in Parent.Controls)
        {
          if (ctrl.GetType().ToString() == GetType().ToString())
          {
            ComboBoxMan cbm = ctrl as ComboBoxMan;

            if (cbm.ComboType == ComboTypeManEnum.DispositionSku)
            {
              if (string.IsNullOrWhiteSpace(cbm.Text))
                return blnReturn;

              if (cbm.SelectedIndex > 0)
              {
                blnReturn = true;
                break;
              }
            }
          }
        }
      }
      catch { }

      return blnReturn;
    }

    protected override void OnClick(EventArgs e)
    {
      // A click on an already open list returns early, so neither base.OnClick nor the Click event
      // runs for it. Otherwise the click opens the list before the event is raised.
      if (DroppedDown)
      {
        return;
      }

      DroppedDown = true;

      base.OnClick(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // components is null unless InitializeComponent has run, hence the check.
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
      components = new System.ComponentModel.Container();
    }

    #endregion

  }
}
