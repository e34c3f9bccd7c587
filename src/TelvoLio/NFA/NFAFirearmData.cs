/*
 * Shows a dialog for editing one item record held in a DataTable supplied by the caller. The
 * constructor keeps the table, normalizes PartType and can rearrange the button row. The Load
 * handler then fetches a manufacturer row through a stored procedure and calls FillData. FillData
 * sets the title and fills the text boxes, either from the item row or, when the item has no
 * model, from a model lookup. Save copies the boxes back into row 0 and runs ValidateRow, and only
 * on success writes the table through the shared connection and closes. The manufacturer table
 * from Load is read again by FillData and ValidateRow, so Save depends on Load having run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using TelvoLio.Controls;
using TelvoLio.WebHelp;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Dialog that edits the first row of the item table it is given. Every read and write uses row
    /// 0, so the table must hold at least one row.
    /// </summary>
    public class NFAFirearmData : OfficeForm
    {
        private DataTable nfaItemTypeDT;
        /// <summary>
        /// Filled once in Load. FillData reads its name and title columns, and ValidateRow reads
        /// its Status to decide whether the manufacturer is required.
        /// </summary>
        private DataTable manufacturerDT;
        /// <summary>
        /// Set only when FillData runs the model lookup, otherwise it stays null.
        /// </summary>
        private DataTable modelDT;
        /// <summary>
        /// Chooses the manufacturer procedure in Load and is passed with the table to the update in
        /// Save.
        /// </summary>
        private bool isEditParent;
        /// <summary>
        /// When set, Notes starts with the manufacturer name, but that text survives only if the
        /// item has no stored model.
        /// </summary>
        private bool isEditItem;
        /// <summary>
        /// Set to true only by the Cancel button. Closing through Save leaves it false.
        /// </summary>
        public bool Cancelled;
        /// <summary>
        /// Starts at zero and is advanced before each failed-save alert, so each alert gets a new
        /// ID.
        /// </summary>
        private long newID;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonX Cancel_ButtonX;
        private ButtonX Save_ButtonX;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private LabelX labelX7;
        private TextBoxBase Serial_TextBoxBase;
        private TextBoxBase Manufacturer_TextBoxBase;
        private TextBoxBase OverallLength_TextBoxBase;
        private TextBoxBase BBAnalog_TextBoxBase;
        private TextBoxBase Caliber_TextBoxBase;
        private TextBoxBase IMFG_TextBoxBase;
        private TextBoxBase Model_TextBoxBase;
        private Highlighter highlighter1;
        private LabelX labelX8;
        private TextBoxBase Notes_TextBoxBase;

        /// <summary>
        /// One connection object, created with the form, serves the manufacturer and model
        /// procedures, the status setting lookups and the final table update.
        /// </summary>
        private DBConnect db = new DBConnect("NFA");

        /// <summary>
        /// Constructor
        /// </summary>
        public NFAFirearmData(DataTable infoDT, bool DisableButton = false, bool manParent = false, bool manNFAItem = false)
        {
            // The caller's DataTable is kept by reference, so the edits below and the save change
            // the caller's table too.
            this.nfaItemTypeDT = infoDT;
            // An empty PartType is stored as DBNull instead of an empty string, before any binding
            // or save.
            if (Convert.ToString(this.nfaItemTypeDT.Rows[0]["PartType"]) == string.Empty)
            {
                this.nfaItemTypeDT.Rows[0]["PartType"] = System.DBNull.Value;
            }

            // Runs after the PartType change but before the button changes, which need the panel
            // and buttons created here.
            InitializeComponent();

            if (DisableButton)
            {
                // Both buttons are removed and only Save is re-added, in a new cell with a column
                // span. Cancel then has no place in the layout, so Cancelled cannot be set from
                // it.
                this.tableLayoutPanel1.Controls.Remove(this.Cancel_ButtonX);
                this.tableLayoutPanel1.Controls.Remove(this.Save_ButtonX);
                this.tableLayoutPanel1.Controls.Add(this.Save_ButtonX, Constants.GetInt32(7292), Constants.GetInt32(7296));
                this.tableLayoutPanel1.SetColumnSpan(this.Save_ButtonX, Constants.GetInt32(7300));
            }

            // The flags are only stored here. They take effect in Load, FillData and Save, which
            // all run after construction.
            this.isEditParent = manParent;
            this.isEditItem = manNFAItem;
        }

        private void NFAFirearmData_Load(object sender, EventArgs e)
        {
            // The edit-parent flag picks which procedure loads the manufacturer row. Both calls
            // pass the item ID from row 0.
            string typeQuery = this.isEditParent ? "p_nfaItemUpdateManufacturer" : "p_nfaItemManufacturerCreateByName";
            // The ID goes through Convert.ToInt32, so a DBNull or non-numeric ID throws before
            // anything is loaded.
            this.manufacturerDT = this.db.RunProcedure(typeQuery, Convert.ToInt32(this.nfaItemTypeDT.Rows[0]["ID"]), Constants.GetInt32(5940), "", "", "", Constants.GetInt32(5944) != 0);

            // Assumes the procedure returns at least one row. An empty result throws here, before
            // the dialog is filled.
            if (this.db.GetSetting(Convert.ToString(this.manufacturerDT.Rows[0]["Status"])) == ResourceStrings.GetString(23084))
            {
                // This mark uses the same condition that ValidateRow uses to make the manufacturer
                // required, so a marked box is also a checked one.
                this.Manufacturer_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(5952);
            }

            // FillData reads manufacturerDT, so it must come after the procedure call above.
            this.FillData();
        }

        /// <summary>
        /// Reuses an open help form whose title matches. Otherwise it shows the new instance made
        /// above.
        /// </summary>
        private void NFAFirearmData_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // A new form is created on every help request and is used only if no open form has the
            // matching title.
            HelpForm openHelpForm = new HelpForm();

            foreach (Form f in Application.OpenForms)
            {
                // Forms are matched by title alone, and the first match wins.
                if (f.Text == ResourceStrings.GetString(4396))
                {
                    openHelpForm = f as HelpForm;
                    break;
                }
            }

            // Topic and window state are set again even on a reused form, so it shows this
            // dialog's topic.
            openHelpForm.HelpTopic = ResourceStrings.GetString(23087);
            openHelpForm.Activate();
            openHelpForm.WindowState = (FormWindowState)Constants.GetInt32(5956);
            openHelpForm.Show();
            openHelpForm.Focus();
            openHelpForm.BringToFront();
        }

        /// <summary>
        /// Sets the title, then fills the boxes either from the item row or from a model lookup.
        /// </summary>
        private void FillData()
        {
            // Both branches build the title from the manufacturer name and two further columns.
            // The first branch also adds a separator and the optional column.
            string title;
            // The extra segment appears in the title only when that column of the manufacturer row
            // is non-empty.
            if (!string.IsNullOrEmpty(Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19443)])))
            {
                title = string.Concat(new string[]
                {
                    ResourceStrings.GetString(23223),
                    Convert.ToString(this.manufacturerDT.Rows[0]["MnfName"]),
                    ResourceStrings.GetString(23260),
                    Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19443)]),
                    ResourceStrings.GetString(23267),
                    Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19471)]),
                    ResourceStrings.GetString(23280),
                    Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19460)]),
                    ResourceStrings.GetString(23297)
                });
            }
            else
            {
                title = string.Concat(new string[]
                {
                    ResourceStrings.GetString(23223),
                    Convert.ToString(this.manufacturerDT.Rows[0]["MnfName"]),
                    ResourceStrings.GetString(23267),
                    Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19471)]),
                    ResourceStrings.GetString(23280),
                    Convert.ToString(this.manufacturerDT.Rows[0][ResourceStrings.GetString(19460)]),
                    ResourceStrings.GetString(23297)
                });
            }
            // Replaces the default title set in InitializeComponent.
            this.Text = title;
            // Notes gets the manufacturer name only in item-edit mode. The else branch below
            // overwrites it with the stored notes.
            this.Notes_TextBoxBase.Text = this.isEditItem ? Convert.ToString(this.manufacturerDT.Rows[0]["MnfName"]) : string.Empty;

            // The lookup runs only when the item has no model. It fills Model, Caliber, BBAnalog
            // and OverallLength, but never IMFG, Manufacturer or Serial.
            if (string.IsNullOrEmpty(Convert.ToString(this.nfaItemTypeDT.Rows[0]["Model"])))
            {
                // The manufacturer name is wrapped between the same resource string on both sides
                // before it is passed to the procedure.
                this.modelDT = this.db.RunProcedure("p_nfaItemModleGetByManufacturerName", Constants.GetInt32(6072), Constants.GetInt32(6076), ResourceStrings.GetString(23575) + Convert.ToString(this.manufacturerDT.Rows[0]["MnfName"]) + ResourceStrings.GetString(23575), "", "", Constants.GetInt32(6084) != 0);
                // Fields are filled only when the row count equals the configured count. Any other
                // count leaves them blank without a message.
                if (this.modelDT.Rows.Count == Constants.GetInt32(6088))
                {
                    // Only the first lookup row is read, whatever the configured count is.
                    this.Model_TextBoxBase.Text = Convert.ToString(this.modelDT.Rows[0]["Models"]);
                    this.Caliber_TextBoxBase.Text = Convert.ToString(this.modelDT.Rows[0]["cal"]);
                    this.BBAnalog_TextBoxBase.Text = Convert.ToString(this.modelDT.Rows[0]["bbAs"]);
                    this.OverallLength_TextBoxBase.Text = Convert.ToString(this.modelDT.Rows[0][ResourceStrings.GetString(23659)]);
                    return;
                }
            }
            else
            {
                // Every box, Notes included, is filled from the item row here, so an item with a
                // stored model never triggers the lookup.
                this.Model_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0]["Model"]);
                this.IMFG_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23692)]);
                this.Caliber_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23715)]);
                this.BBAnalog_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23732)]);
                this.OverallLength_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23751)]);
                this.Manufacturer_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23766)]);
                this.Serial_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23779)]);
                this.Notes_TextBoxBase.Text = Convert.ToString(this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23794)]);
            }
        }

        private void Cancel_ButtonX_Click(object sender, EventArgs e)
        {
            // The row is not touched on cancel, but edits copied in by an earlier failed save stay
            // in the caller's table.
            this.Cancelled = true;
            this.Close();
        }

        private void Save_ButtonX_Click(object sender, EventArgs e)
        {
            // Box values are written into the row before validation. A failed validation still
            // leaves the edited values in the caller's table.
            this.nfaItemTypeDT.Rows[0]["Model"] = this.Model_TextBoxBase.Text;
            // Column names come from the same resource strings that FillData reads, so each box
            // writes back to the column it was filled from.
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23692)] = this.IMFG_TextBoxBase.Text;
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23715)] = this.Caliber_TextBoxBase.Text;
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23732)] = this.BBAnalog_TextBoxBase.Text;
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23751)] = this.OverallLength_TextBoxBase.Text;
            // An empty manufacturer box is saved as a fallback resource string, never as an empty
            // value.
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23766)] = !string.IsNullOrEmpty(this.Manufacturer_TextBoxBase.Text) ? this.Manufacturer_TextBoxBase.Text : ResourceStrings.GetString(23815);
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23779)] = this.Serial_TextBoxBase.Text;
            this.nfaItemTypeDT.Rows[0][ResourceStrings.GetString(23794)] = this.Notes_TextBoxBase.Text;

            // The database is updated and the dialog closed only when validation passes.
            if (this.ValidateRow(this.nfaItemTypeDT.Rows[0]))
            {
                // The whole table, not only row 0, is passed to the update together with the
                // edit-parent flag.
                this.db.SqlUpdateDataTable(this.nfaItemTypeDT, this.isEditParent);
                this.Close();
                return;
            }

            // The counter grows on every failed save, and each alert gets the new value.
            this.newID += Constants.GetInt32(6180);
            // The alert's message, timing, color and position all come from resources and
            // configuration.
            new DesktopAlertMessage(ResourceStrings.GetString(23822), this.newID, Constants.GetInt32(6184), Constants.GetInt32(6188), (eDesktopAlertColor)Constants.GetInt32(6192), (eAlertPosition)Constants.GetInt32(6196)).Show();
        }

        /// <summary>
        /// Walks the row's columns by index and checks only two configured positions. The first
        /// failing field gets focus and the method returns at once, so only one problem is reported
        /// per attempt.
        /// </summary>
        private bool ValidateRow(DataRow nfaListRow)
        {
            // The start index, the two checked positions, the step and the return flags are all
            // configuration values. The checks hit the intended columns only while those values
            // match the column order of the table.
            int i = Constants.GetInt32(6200);
            while (i < nfaListRow.ItemArray.Length)
            {
                if (i == Constants.GetInt32(6204))
                {
                    // The first position is required only when the status setting of the
                    // manufacturer row matches the same resource string used in Load to set the
                    // manufacturer box's mark.
                    if (string.IsNullOrEmpty(Convert.ToString(nfaListRow[i])) &&
                        this.db.GetSetting(Convert.ToString(this.manufacturerDT.Rows[0]["Status"])) == ResourceStrings.GetString(23084))
                    {
                        // The manufacturer box gets focus. This relies on the configured index
                        // naming the column that Save filled from that box.
                        this.Manufacturer_TextBoxBase.Focus();
                        return Constants.GetInt32(6216) != 0;
                    }
                }
                else if (i == Constants.GetInt32(6208))
                {
                    // The second position is always required when it is reached.
                    if (string.IsNullOrEmpty(Convert.ToString(nfaListRow[i])))
                    {
                        // The serial box gets focus, again relying on the configured index
                        // matching the column that Save filled from it.
                        this.Serial_TextBoxBase.Focus();
                        return Constants.GetInt32(6220) != 0;
                    }
                }

                // The step comes from configuration. A step that skips over a checked index means
                // that field is never validated.
                i += Constants.GetInt32(6224);
            }

            // Reached when no checked position fails, including when the start index is already
            // past the last column.
            return Constants.GetInt32(6228) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls, places each in a configured cell of the table panel, styles the
        /// text boxes and hooks both button Click handlers plus the form's Load and HelpRequested
        /// handlers. Layout is suspended while children are added and resumed at the end. The title
        /// set here is later replaced by FillData. The highlighter is attached to the form and
        /// enabled box by box, but Notes is never registered with it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NFAFirearmData));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Serial_TextBoxBase = new TextBoxBase();
            this.Manufacturer_TextBoxBase = new TextBoxBase();
            this.OverallLength_TextBoxBase = new TextBoxBase();
            this.BBAnalog_TextBoxBase = new TextBoxBase();
            this.Caliber_TextBoxBase = new TextBoxBase();
            this.IMFG_TextBoxBase = new TextBoxBase();
            this.Cancel_ButtonX = new ButtonX();
            this.Save_ButtonX = new ButtonX();
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX4 = new LabelX();
            this.labelX5 = new LabelX();
            this.labelX6 = new LabelX();
            this.labelX7 = new LabelX();
            this.Model_TextBoxBase = new TextBoxBase();
            this.labelX8 = new LabelX();
            this.Notes_TextBoxBase = new TextBoxBase();
            this.highlighter1 = new Highlighter();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = Constants.GetInt32(6232);
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle((SizeType)Constants.GetInt32(6236), Constants.GetSingle(6240)));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle((SizeType)Constants.GetInt32(6244), Constants.GetSingle(6248)));
            this.tableLayoutPanel1.Controls.Add(this.Serial_TextBoxBase, Constants.GetInt32(6252), Constants.GetInt32(6256));
            this.tableLayoutPanel1.Controls.Add(this.Manufacturer_TextBoxBase, Constants.GetInt32(6260), Constants.GetInt32(6264));
            this.tableLayoutPanel1.Controls.Add(this.OverallLength_TextBoxBase, Constants.GetInt32(6268), Constants.GetInt32(6272));
            this.tableLayoutPanel1.Controls.Add(this.BBAnalog_TextBoxBase, Constants.GetInt32(6276), Constants.GetInt32(6280));
            this.tableLayoutPanel1.Controls.Add(this.Caliber_TextBoxBase, Constants.GetInt32(6284), Constants.GetInt32(6288));
            this.tableLayoutPanel1.Controls.Add(this.IMFG_TextBoxBase, Constants.GetInt32(6292), Constants.GetInt32(6296));
            this.tableLayoutPanel1.Controls.Add(this.Cancel_ButtonX, Constants.GetInt32(6300), Constants.GetInt32(6304));
            this.tableLayoutPanel1.Controls.Add(this.Save_ButtonX, Constants.GetInt32(6308), Constants.GetInt32(6312));
            this.tableLayoutPanel1.Controls.Add(this.labelX1, Constants.GetInt32(6316), Constants.GetInt32(6320));
            this.tableLayoutPanel1.Controls.Add(this.labelX2, Constants.GetInt32(6324), Constants.GetInt32(6328));
            this.tableLayoutPanel1.Controls.Add(this.labelX3, Constants.GetInt32(6332), Constants.GetInt32(6336));
            this.tableLayoutPanel1.Controls.Add(this.labelX4, Constants.GetInt32(6340), Constants.GetInt32(6344));
            this.tableLayoutPanel1.Controls.Add(this.labelX5, Constants.GetInt32(6348), Constants.GetInt32(6352));
            this.tableLayoutPanel1.Controls.Add(this.labelX6, Constants.GetInt32(6356), Constants.GetInt32(6360));
            this.tableLayoutPanel1.Controls.Add(this.labelX7, Constants.GetInt32(6364), Constants.GetInt32(6368));
            this.tableLayoutPanel1.Controls.Add(this.Model_TextBoxBase, Constants.GetInt32(6372), Constants.GetInt32(6376));
            this.tableLayoutPanel1.Controls.Add(this.labelX8, Constants.GetInt32(6380), Constants.GetInt32(6384));
            this.tableLayoutPanel1.Controls.Add(this.Notes_TextBoxBase, Constants.GetInt32(6388), Constants.GetInt32(6392));
            this.tableLayoutPanel1.Dock = (DockStyle)Constants.GetInt32(6396);
            this.tableLayoutPanel1.Location = new Point(Constants.GetInt32(6400), Constants.GetInt32(6404));
            this.tableLayoutPanel1.Name = ResourceStrings.GetString(18969);
            this.tableLayoutPanel1.RowCount = Constants.GetInt32(6408);
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6412), Constants.GetSingle(6416)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6420), Constants.GetSingle(6424)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6428), Constants.GetSingle(6432)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6436), Constants.GetSingle(6440)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6444), Constants.GetSingle(6448)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6452), Constants.GetSingle(6456)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6460), Constants.GetSingle(6464)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6468), Constants.GetSingle(6472)));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)Constants.GetInt32(6476), Constants.GetSingle(6480)));
            this.tableLayoutPanel1.Size = new Size(Constants.GetInt32(6484), Constants.GetInt32(6488));
            this.tableLayoutPanel1.TabIndex = Constants.GetInt32(6492);
            // 
            // Serial_TextBoxBase
            // 
            this.Serial_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.Serial_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6496);
            this.Serial_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6500);
            this.Serial_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6504);
            this.Serial_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6508) != 0;
            this.highlighter1.SetHighlightOnFocus(this.Serial_TextBoxBase, Constants.GetInt32(6512) != 0);
            this.Serial_TextBoxBase.Location = new Point(Constants.GetInt32(6516), Constants.GetInt32(6520));
            this.Serial_TextBoxBase.MaxLength = Constants.GetInt32(6524);
            this.Serial_TextBoxBase.Name = ResourceStrings.GetString(23881);
            this.Serial_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6528) != 0;
            this.Serial_TextBoxBase.Size = new Size(Constants.GetInt32(6532), Constants.GetInt32(6536));
            this.Serial_TextBoxBase.TabIndex = Constants.GetInt32(6540);
            this.Serial_TextBoxBase.WatermarkText = ResourceStrings.GetString(23918);
            this.Serial_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6544);
            // 
            // Manufacturer_TextBoxBase
            // 
            this.Manufacturer_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.Manufacturer_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6548);
            this.Manufacturer_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6552);
            this.Manufacturer_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6556);
            this.Manufacturer_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6560) != 0;
            this.highlighter1.SetHighlightOnFocus(this.Manufacturer_TextBoxBase, Constants.GetInt32(6564) != 0);
            this.Manufacturer_TextBoxBase.Location = new Point(Constants.GetInt32(6568), Constants.GetInt32(6572));
            this.Manufacturer_TextBoxBase.MaxLength = Constants.GetInt32(6576);
            this.Manufacturer_TextBoxBase.Name = ResourceStrings.GetString(24015);
            this.Manufacturer_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6580) != 0;
            this.Manufacturer_TextBoxBase.Size = new Size(Constants.GetInt32(6584), Constants.GetInt32(6588));
            this.Manufacturer_TextBoxBase.TabIndex = Constants.GetInt32(6592);
            this.Manufacturer_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.Manufacturer_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6596);
            // 
            // OverallLength_TextBoxBase
            // 
            this.OverallLength_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.OverallLength_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6600);
            this.OverallLength_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6604);
            this.OverallLength_TextBoxBase.ControlType = (ControlTypeEnum)Constants.GetInt32(6608);
            this.OverallLength_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6612);
            this.OverallLength_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6616) != 0;
            this.highlighter1.SetHighlightOnFocus(this.OverallLength_TextBoxBase, Constants.GetInt32(6620) != 0);
            this.OverallLength_TextBoxBase.Location = new Point(Constants.GetInt32(6624), Constants.GetInt32(6628));
            this.OverallLength_TextBoxBase.MaxLength = Constants.GetInt32(6632);
            this.OverallLength_TextBoxBase.Name = ResourceStrings.GetString(24149);
            this.OverallLength_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6636) != 0;
            this.OverallLength_TextBoxBase.Size = new Size(Constants.GetInt32(6640), Constants.GetInt32(6644));
            this.OverallLength_TextBoxBase.TabIndex = Constants.GetInt32(6648);
            this.OverallLength_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.OverallLength_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6652);
            // 
            // BBAnalog_TextBoxBase
            // 
            this.BBAnalog_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.BBAnalog_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6656);
            this.BBAnalog_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6660);
            this.BBAnalog_TextBoxBase.ControlType = (ControlTypeEnum)Constants.GetInt32(6664);
            this.BBAnalog_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6668);
            this.BBAnalog_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6672) != 0;
            this.highlighter1.SetHighlightOnFocus(this.BBAnalog_TextBoxBase, Constants.GetInt32(6676) != 0);
            this.BBAnalog_TextBoxBase.Location = new Point(Constants.GetInt32(6680), Constants.GetInt32(6684));
            this.BBAnalog_TextBoxBase.MaxLength = Constants.GetInt32(6688);
            this.BBAnalog_TextBoxBase.Name = ResourceStrings.GetString(24178);
            this.BBAnalog_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6692) != 0;
            this.BBAnalog_TextBoxBase.Size = new Size(Constants.GetInt32(6696), Constants.GetInt32(6700));
            this.BBAnalog_TextBoxBase.TabIndex = Constants.GetInt32(6704);
            this.BBAnalog_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.BBAnalog_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6708);
            // 
            // Caliber_TextBoxBase
            // 
            this.Caliber_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.Caliber_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6712);
            this.Caliber_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6716);
            this.Caliber_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6720);
            this.Caliber_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6724) != 0;
            this.highlighter1.SetHighlightOnFocus(this.Caliber_TextBoxBase, Constants.GetInt32(6728) != 0);
            this.Caliber_TextBoxBase.Location = new Point(Constants.GetInt32(6732), Constants.GetInt32(6736));
            this.Caliber_TextBoxBase.MaxLength = Constants.GetInt32(6740);
            this.Caliber_TextBoxBase.Name = ResourceStrings.GetString(24211);
            this.Caliber_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6744) != 0;
            this.Caliber_TextBoxBase.Size = new Size(Constants.GetInt32(6748), Constants.GetInt32(6752));
            this.Caliber_TextBoxBase.TabIndex = Constants.GetInt32(6756);
            this.Caliber_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.Caliber_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6760);
            // 
            // IMFG_TextBoxBase
            // 
            this.IMFG_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.IMFG_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(6764);
            this.IMFG_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(6768);
            this.IMFG_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(6772);
            this.IMFG_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(6776) != 0;
            this.highlighter1.SetHighlightOnFocus(this.IMFG_TextBoxBase, Constants.GetInt32(6780) != 0);
            this.IMFG_TextBoxBase.Location = new Point(Constants.GetInt32(6784), Constants.GetInt32(6788));
            this.IMFG_TextBoxBase.MaxLength = Constants.GetInt32(6792);
            this.IMFG_TextBoxBase.Name = ResourceStrings.GetString(24242);
            this.IMFG_TextBoxBase.PreventEnterBeep = Constants.GetInt32(6796) != 0;
            this.IMFG_TextBoxBase.Size = new Size(Constants.GetInt32(6800), Constants.GetInt32(6804));
            this.IMFG_TextBoxBase.TabIndex = Constants.GetInt32(6808);
            this.IMFG_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.IMFG_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(6812);
            // 
            // Cancel_ButtonX
            // 
            this.Cancel_ButtonX.AccessibleRole = (AccessibleRole)Constants.GetInt32(6816);
            this.Cancel_ButtonX.ColorTable = (eButtonColor)Constants.GetInt32(6820);
            this.Cancel_ButtonX.Dock = (DockStyle)Constants.GetInt32(6824);
            this.Cancel_ButtonX.Location = new Point(Constants.GetInt32(6828), Constants.GetInt32(6832));
            this.Cancel_ButtonX.Name = ResourceStrings.GetString(24279);
            this.Cancel_ButtonX.Size = new Size(Constants.GetInt32(6836), Constants.GetInt32(6840));
            this.Cancel_ButtonX.Style = (eDotNetBarStyle)Constants.GetInt32(6844);
            this.Cancel_ButtonX.TabIndex = Constants.GetInt32(6848);
            this.Cancel_ButtonX.Text = ResourceStrings.GetString(24304);
            this.Cancel_ButtonX.Click += new EventHandler(this.Cancel_ButtonX_Click);
            // 
            // Save_ButtonX
            // 
            this.Save_ButtonX.AccessibleRole = (AccessibleRole)Constants.GetInt32(6852);
            this.Save_ButtonX.ColorTable = (eButtonColor)Constants.GetInt32(6856);
            this.Save_ButtonX.Dock = (DockStyle)Constants.GetInt32(6860);
            this.Save_ButtonX.Location = new Point(Constants.GetInt32(6864), Constants.GetInt32(6868));
            this.Save_ButtonX.Name = ResourceStrings.GetString(6697);
            this.Save_ButtonX.Size = new Size(Constants.GetInt32(6872), Constants.GetInt32(6876));
            this.Save_ButtonX.Style = (eDotNetBarStyle)Constants.GetInt32(6880);
            this.Save_ButtonX.TabIndex = Constants.GetInt32(6884);
            this.Save_ButtonX.Text = ResourceStrings.GetString(6722);
            this.Save_ButtonX.Click += new EventHandler(this.Save_ButtonX_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(6888);
            this.labelX1.Dock = (DockStyle)Constants.GetInt32(6892);
            this.labelX1.Location = new Point(Constants.GetInt32(6896), Constants.GetInt32(6900));
            this.labelX1.Name = ResourceStrings.GetString(20470);
            this.labelX1.Size = new Size(Constants.GetInt32(6904), Constants.GetInt32(6908));
            this.labelX1.TabIndex = Constants.GetInt32(6912);
            this.labelX1.Text = ResourceStrings.GetString(24319);
            this.labelX1.TextAlignment = (StringAlignment)Constants.GetInt32(6916);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(6920);
            this.labelX2.Dock = (DockStyle)Constants.GetInt32(6924);
            this.labelX2.Location = new Point(Constants.GetInt32(6928), Constants.GetInt32(6932));
            this.labelX2.Name = ResourceStrings.GetString(6540);
            this.labelX2.Size = new Size(Constants.GetInt32(6936), Constants.GetInt32(6940));
            this.labelX2.TabIndex = Constants.GetInt32(6944);
            this.labelX2.Text = ResourceStrings.GetString(24364);
            this.labelX2.TextAlignment = (StringAlignment)Constants.GetInt32(6948);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(6952);
            this.labelX3.Dock = (DockStyle)Constants.GetInt32(6956);
            this.labelX3.Location = new Point(Constants.GetInt32(6960), Constants.GetInt32(6964));
            this.labelX3.Name = ResourceStrings.GetString(6630);
            this.labelX3.Size = new Size(Constants.GetInt32(6968), Constants.GetInt32(6972));
            this.labelX3.TabIndex = Constants.GetInt32(6976);
            this.labelX3.Text = ResourceStrings.GetString(24409);
            this.labelX3.TextAlignment = (StringAlignment)Constants.GetInt32(6980);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(6984);
            this.labelX4.Dock = (DockStyle)Constants.GetInt32(6988);
            this.labelX4.Location = new Point(Constants.GetInt32(6992), Constants.GetInt32(6996));
            this.labelX4.Name = ResourceStrings.GetString(24446);
            this.labelX4.Size = new Size(Constants.GetInt32(7000), Constants.GetInt32(7004));
            this.labelX4.TabIndex = Constants.GetInt32(7008);
            this.labelX4.Text = ResourceStrings.GetString(24461);
            this.labelX4.TextAlignment = (StringAlignment)Constants.GetInt32(7012);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(7016);
            this.labelX5.Dock = (DockStyle)Constants.GetInt32(7020);
            this.labelX5.Location = new Point(Constants.GetInt32(7024), Constants.GetInt32(7028));
            this.labelX5.Name = ResourceStrings.GetString(24500);
            this.labelX5.Size = new Size(Constants.GetInt32(7032), Constants.GetInt32(7036));
            this.labelX5.TabIndex = Constants.GetInt32(7040);
            this.labelX5.Text = ResourceStrings.GetString(24515);
            this.labelX5.TextAlignment = (StringAlignment)Constants.GetInt32(7044);
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(7048);
            this.labelX6.Dock = (DockStyle)Constants.GetInt32(7052);
            this.labelX6.Location = new Point(Constants.GetInt32(7056), Constants.GetInt32(7060));
            this.labelX6.Name = ResourceStrings.GetString(22075);
            this.labelX6.Size = new Size(Constants.GetInt32(7064), Constants.GetInt32(7068));
            this.labelX6.TabIndex = Constants.GetInt32(7072);
            this.labelX6.Text = ResourceStrings.GetString(24558);
            this.labelX6.TextAlignment = (StringAlignment)Constants.GetInt32(7076);
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(7080);
            this.labelX7.Dock = (DockStyle)Constants.GetInt32(7084);
            this.labelX7.Location = new Point(Constants.GetInt32(7088), Constants.GetInt32(7092));
            this.labelX7.Name = ResourceStrings.GetString(24593);
            this.labelX7.Size = new Size(Constants.GetInt32(7096), Constants.GetInt32(7100));
            this.labelX7.TabIndex = Constants.GetInt32(7104);
            this.labelX7.Text = ResourceStrings.GetString(24608);
            this.labelX7.TextAlignment = (StringAlignment)Constants.GetInt32(7108);
            // 
            // Model_TextBoxBase
            // 
            this.Model_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.Model_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(7112);
            this.Model_TextBoxBase.CharacterCasing = (CharacterCasing)Constants.GetInt32(7116);
            this.Model_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(7120);
            this.Model_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(7124) != 0;
            this.highlighter1.SetHighlightOnFocus(this.Model_TextBoxBase, Constants.GetInt32(7128) != 0);
            this.Model_TextBoxBase.Location = new Point(Constants.GetInt32(7132), Constants.GetInt32(7136));
            this.Model_TextBoxBase.MaxLength = Constants.GetInt32(7140);
            this.Model_TextBoxBase.Name = ResourceStrings.GetString(24639);
            this.Model_TextBoxBase.PreventEnterBeep = Constants.GetInt32(7144) != 0;
            this.Model_TextBoxBase.Size = new Size(Constants.GetInt32(7148), Constants.GetInt32(7152));
            this.Model_TextBoxBase.TabIndex = Constants.GetInt32(7156);
            this.Model_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.Model_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(7160);
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = (eCornerType)Constants.GetInt32(7164);
            this.labelX8.Dock = (DockStyle)Constants.GetInt32(7168);
            this.labelX8.Location = new Point(Constants.GetInt32(7172), Constants.GetInt32(7176));
            this.labelX8.Name = ResourceStrings.GetString(24676);
            this.labelX8.Size = new Size(Constants.GetInt32(7180), Constants.GetInt32(7184));
            this.labelX8.TabIndex = Constants.GetInt32(7188);
            this.labelX8.Text = ResourceStrings.GetString(24691);
            this.labelX8.TextAlignment = (StringAlignment)Constants.GetInt32(7192);
            // 
            // Notes_TextBoxBase
            // 
            this.Notes_TextBoxBase.Border.Class = ResourceStrings.GetString(6574);
            this.Notes_TextBoxBase.Border.CornerType = (eCornerType)Constants.GetInt32(7196);
            this.Notes_TextBoxBase.Dock = (DockStyle)Constants.GetInt32(7200);
            this.Notes_TextBoxBase.FocusHighlightEnabled = Constants.GetInt32(7204) != 0;
            this.Notes_TextBoxBase.Location = new Point(Constants.GetInt32(7208), Constants.GetInt32(7212));
            this.Notes_TextBoxBase.MaxLength = Constants.GetInt32(7216);
            this.Notes_TextBoxBase.Multiline = Constants.GetInt32(7220) != 0;
            this.Notes_TextBoxBase.Name = ResourceStrings.GetString(24738);
            this.Notes_TextBoxBase.PreventEnterBeep = Constants.GetInt32(7224) != 0;
            this.Notes_TextBoxBase.Size = new Size(Constants.GetInt32(7228), Constants.GetInt32(7232));
            this.Notes_TextBoxBase.TabIndex = Constants.GetInt32(7236);
            this.Notes_TextBoxBase.WatermarkText = ResourceStrings.GetString(24052);
            this.Notes_TextBoxBase.MarkText = (MarkTextEnum)Constants.GetInt32(7240);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.FocusHighlightColor = (eHighlightColor)Constants.GetInt32(7244);
            this.highlighter1.LicenseKey = ResourceStrings.GetString(20351);
            // 
            // NFAFirearmData
            // 
            this.ClientSize = new Size(Constants.GetInt32(7248), Constants.GetInt32(7252));
            this.ControlBox = Constants.GetInt32(7256) != 0;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = Constants.GetInt32(7260) != 0;
            this.FormBorderStyle = (FormBorderStyle)Constants.GetInt32(7264);
            this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(5134));
            this.Name = ResourceStrings.GetString(24781);
            this.ShowInTaskbar = Constants.GetInt32(7268) != 0;
            this.StartPosition = (FormStartPosition)Constants.GetInt32(7272);
            this.Text = ResourceStrings.GetString(24810);
            this.Load += new EventHandler(this.NFAFirearmData_Load);
            this.HelpRequested += new HelpEventHandler(this.NFAFirearmData_HelpRequested);
            this.tableLayoutPanel1.ResumeLayout(Constants.GetInt32(7276) != 0);
            this.ResumeLayout(Constants.GetInt32(7280) != 0);
        }
    }
}
