/*
 * Loads firearm data into the edit form and prepares the combo boxes that the form selects from.
 * FillFirearmTable copies cells of a DataTable into text boxes, combos and date pickers; a second
 * group of fields is filled only when one cell has text, and ResetFields is called otherwise.
 * AddFirearmRecord and AddDefaultFirearmRows each load a table through Repository.FillPagedTable,
 * insert an empty row, and bind the result to a combo. Row positions, column names, queries and
 * flags all come from ConfigValues and ResourceStrings lookups rather than literals.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.ManFirearmEdit
{
    public partial class ManEditFirearm : OfficeForm
    {
        /// <summary>
        /// Does nothing unless the table has at least the configured minimum number of rows, so a
        /// short table leaves every control, including SaveButton, as it was.
        /// </summary>
        private void FillFirearmTable(DataTable dtFirearm, bool isManufacturingCopy)
        {
            if (dtFirearm.Rows.Count >= ConfigValues.Get(23448))
            {
                // When isManufacturingCopy is true, SearchBox keeps its current text and only the
                // other fields are taken from the table.
                if (isManufacturingCopy == false)
                {
                    SearchBox.Text = dtFirearm.Rows[ConfigValues.Get(23452)][ResourceStrings.Get(9692)].ToString();
                }
                CodeBox.Text = dtFirearm.Rows[ConfigValues.Get(23456)][ResourceStrings.Get(9639)].ToString();
                NameBox.Text = dtFirearm.Rows[ConfigValues.Get(23460)][ResourceStrings.Get(9681)].ToString();
                serialBox.Text = dtFirearm.Rows[ConfigValues.Get(23464)][ResourceStrings.Get(9740)].ToString();
                PriceBox.Text = dtFirearm.Rows[ConfigValues.Get(23468)][ResourceStrings.Get(9639)].ToString();
                // Convert.ToDateTime throws if this cell is DBNull or not convertible, unlike the
                // ToString calls around it, which turn DBNull into an empty string.
                acquiredDate.Value = Convert.ToDateTime(dtFirearm.Rows[ConfigValues.Get(23472)][ResourceStrings.Get(13678)]);
                EnableFirstBox.Text = dtFirearm.Rows[ConfigValues.Get(23476)][ResourceStrings.Get(45682)].ToString();
                ReceivedCombo.Text = dtFirearm.Rows[ConfigValues.Get(23480)][ResourceStrings.Get(9717)].ToString();
                typeCombo.Text = dtFirearm.Rows[ConfigValues.Get(23484)][ResourceStrings.Get(9788)].ToString();
                StatusCombo.Text = dtFirearm.Rows[ConfigValues.Get(23488)][ResourceStrings.Get(9765)].ToString();
                TypeManCombo.Text = dtFirearm.Rows[ConfigValues.Get(23492)][ResourceStrings.Get(45713)].ToString();
                manufacturerCombo.Text = dtFirearm.Rows[ConfigValues.Get(23496)][ResourceStrings.Get(45763)].ToString();
                CaliberCombo.Text = dtFirearm.Rows[ConfigValues.Get(23500)][ResourceStrings.Get(45734)].ToString();
                // The text of this cell decides which branch runs: non-empty fills the second
                // group of controls, empty calls ResetFields instead.
                if (!string.IsNullOrEmpty(dtFirearm.Rows[ConfigValues.Get(23504)][ResourceStrings.Get(20786)].ToString()))
                {
                    // IsLoading and the enabled state of ActionGroup and CancelButton come from
                    // configured values, not from the row.
                    IsLoading = ConfigValues.Get(23508) != 0;
                    ActionGroup.Enabled = ConfigValues.Get(23512) != 0;
                    CancelButton.Enabled = ConfigValues.Get(23516) != 0;
                    AmountBox.Text = dtFirearm.Rows[ConfigValues.Get(23520)][ResourceStrings.Get(20786)].ToString();
                    // The cell is read twice, once to test for empty text and once to convert; an
                    // empty cell becomes DateTime.MinValue instead of being converted.
                    DisposedDate.Value = !string.IsNullOrEmpty(dtFirearm.Rows[ConfigValues.Get(23524)][ResourceStrings.Get(20740)].ToString())
                        ? Convert.ToDateTime(dtFirearm.Rows[ConfigValues.Get(23528)][ResourceStrings.Get(20740)])
                        : DateTime.MinValue;
                    EnableSecondBox.Text = dtFirearm.Rows[ConfigValues.Get(23532)][ResourceStrings.Get(20830)].ToString();
                    DestinationCombo.Text = dtFirearm.Rows[ConfigValues.Get(23536)][ResourceStrings.Get(20979)].ToString();
                    ActionCombo.Text = dtFirearm.Rows[ConfigValues.Get(23540)][ResourceStrings.Get(20920)].ToString();
                    ModelCombo.Text = dtFirearm.Rows[ConfigValues.Get(23544)][ResourceStrings.Get(2154)].ToString();
                    ReasonCombo.Text = dtFirearm.Rows[ConfigValues.Get(23548)][ResourceStrings.Get(21021)].ToString();
                }
                else
                {
                    ResetFields();
                }
                // Set on both branches, but only after the row-count check has passed.
                SaveButton.Enabled = ConfigValues.Get(23552) != 0;
            }
        }

        private void AddFirearmRecord()
        {
            // The handler is detached so that setting DataSource and SelectedIndex below does not
            // raise HandleCountChanged; it is attached again at the end.
            MainCombo.SelectedIndexChanged -= new EventHandler(HandleCountChanged);
            string query = string.Empty;
            DataRow blankRow;
            string title = PageTitle;
            // If PageTitle matches none of the three strings, query stays empty and is still
            // passed to FillPagedTable.
            if (title == ResourceStrings.Get(40213))
            {
                query = ResourceStrings.Get(69813);
            }
            else if (title == ResourceStrings.Get(40220))
            {
                query = ResourceStrings.Get(69991);
            }
            else if (title == ResourceStrings.Get(40225))
            {
                query = ResourceStrings.Get(70177);
            }
            ActionTable = Repository.FillPagedTable(query, ConfigValues.Get(23556), ConfigValues.Get(23560), "", "", ConfigValues.Get(23564) != 0);
            // The new empty row is inserted at the configured position; AcceptChanges marks it
            // unchanged so it is not held as a pending insert.
            blankRow = ActionTable.NewRow();
            ActionTable.Rows.InsertAt(blankRow, ConfigValues.Get(23568));
            ActionTable.AcceptChanges();
            MainCombo.DataSource = ActionTable;
            // Value and display use the same column, so SelectedValue equals the shown text.
            MainCombo.ValueMember = ResourceStrings.Get(70355);
            MainCombo.DisplayMember = ResourceStrings.Get(70355);
            MainCombo.SelectedIndex = ConfigValues.Get(23572);
            MainCombo.SelectedIndexChanged += new EventHandler(HandleCountChanged);
        }

        private void AddDefaultFirearmRows()
        {
            // Repeats the load, blank-row and bind steps of AddFirearmRecord for two lookup
            // tables: CaliberTable feeds typeCombo and ManufacturerTable feeds StatusCombo. Each
            // combo displays the same column that FillFirearmTable writes into its Text.
            string caliberQuery = ResourceStrings.Get(70380);
            CaliberTable = Repository.FillPagedTable(caliberQuery, ConfigValues.Get(23576), ConfigValues.Get(23580), "", "", ConfigValues.Get(23584) != 0);
            DataRow caliberRow = CaliberTable.NewRow();
            CaliberTable.Rows.InsertAt(caliberRow, ConfigValues.Get(23588));
            CaliberTable.AcceptChanges();
            typeCombo.DataSource = CaliberTable;
            typeCombo.ValueMember = ResourceStrings.Get(9788);
            typeCombo.DisplayMember = ResourceStrings.Get(9788);

            string manufacturerQuery = ResourceStrings.Get(70447);
            ManufacturerTable = Repository.FillPagedTable(manufacturerQuery, ConfigValues.Get(23592), ConfigValues.Get(23596), "", "", ConfigValues.Get(23600) != 0);
            DataRow manufacturerRow = ManufacturerTable.NewRow();
            ManufacturerTable.Rows.InsertAt(manufacturerRow, ConfigValues.Get(23604));
            ManufacturerTable.AcceptChanges();
            StatusCombo.DataSource = ManufacturerTable;
            StatusCombo.ValueMember = ResourceStrings.Get(9765);
            StatusCombo.DisplayMember = ResourceStrings.Get(9765);
        }
    }
}
