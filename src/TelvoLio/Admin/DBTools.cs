/*
 * Runs a small database console and a CSV round trip for lookup tables. On load, LoadTableList
 * fills cbEngine from dataAccess, and the connection switch then reloads it. Picking a table,
 * pressing a button or typing a statement all funnel into ExecuteSql, which routes on the
 * statement's first word and shows rows in dgCSV or a result in labelX4. connName and dataAccess
 * are shared by every handler, and myODBCData holds the last fetched table. WriteDataTable and
 * ReadCsvFile use the same comma and double-quote format, so each import item reads back the file
 * its paired export item wrote; the export has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using GenericParsing;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using Singletons;

namespace TelvoLio.Admin
{
    /// <summary>
    /// Admin window that runs SQL typed into rtbSQL against the database named by connName and
    /// shows the results in dgCSV. It also moves lookup tables out to CSV files and back in through
    /// the cbSQLNative list.
    /// </summary>
    public class DBTools : OfficeForm
    {
        /// <summary>
        /// Last table fetched by ExecuteSql or taken back from the grid by btnImportClicked.
        /// Because the grid is bound to it, edits in dgCSV land in this table.
        /// </summary>
        private DataTable myODBCData = null;
        private IContainer components;
        private ButtonX buttonX1;
        private LabelX labelX3;
        private LabelX labelX1;
        private RichTextBox rtbSQL;
        private ButtonX btnAddTable;
        /// <summary>
        /// Result grid. ExecuteSql binds it to myODBCData, and txtOwnerKeyUp searches its rows.
        /// </summary>
        private DataGridViewX dgCSV;
        private LabelX labelX4;
        /// <summary>
        /// Holds the table list bound in LoadTableList; its Enabled flag also gates ExecuteSql.
        /// </summary>
        private ComboBoxEx cbEngine;
        private LabelX labelX5;
        private ButtonX btnAddTables;
        private LabelX lCols;
        /// <summary>
        /// Search box for the grid. ExecuteSql empties it before each run.
        /// </summary>
        private TextBoxX txtOwner;
        /// <summary>
        /// Filled by ExecuteSql with the result's column names; its text picks the column
        /// txtOwnerKeyUp searches.
        /// </summary>
        private ComboBoxEx cbDBs;
        private LabelX labelX6;
        private LabelX labelX7;
        private ButtonX btnCheckDbs;
        /// <summary>
        /// Chooses between the two connection names in chkNewMethodValueChanged.
        /// </summary>
        private SwitchBoxBase chkNewMethod;
        private LabelX labelX8;
        /// <summary>
        /// Export and import list. cbSQLNativeChanged runs a branch keyed on the selected item's
        /// text, and the blank item matches none of them.
        /// </summary>
        private ComboBoxEx cbSQLNative;
        private ComboItem tableExport;
        private ComboItem blankItem;
        private LabelX labelX10;
        private ComboItem lockedDb;
        private ComboItem mariaDb;
        private ComboItem inMemory;
        private ComboItem id;
        private ComboItem csvFile;

        /// <summary>
        /// Starts out equal to the "on" choice in chkNewMethodValueChanged, so the window opens on
        /// the same database the switch selects.
        /// </summary>
        private string connName = StringResources.GetString(10613);

        /// <summary>
        /// Shared by the table list, ExecuteSql and btnImportClicked. The CSV branches create their
        /// own SqlDataAccess instances instead.
        /// </summary>
        private SqlDataAccess dataAccess = new SqlDataAccess();

        public DBTools()
        {
            // The database name is set before the controls exist, so the first LoadTableList call
            // in Load already targets connName.
            dataAccess.DatabaseName = connName;
            InitializeComponent();
        }

        private void DBTools_Load(object sender, EventArgs e)
        {
            // This first call runs while cbEngine is still disabled from the designer, so any
            // ExecuteSql reached through a selection change returns at once.
            LoadTableList();
            // Setting the switch raises ValueChanged, which resets connName and calls
            // LoadTableList a second time. The list therefore always ends up loaded from the
            // connection the switch shows.
            chkNewMethod.Value = true;
        }

        private void LoadTableList()
        {
            // The query text and the display column both come from resources. Changing one without
            // the other leaves the list showing the wrong field or nothing.
            cbEngine.DataSource = dataAccess.FetchTable(StringResources.GetString(401287));
            cbEngine.DisplayMember = StringResources.GetString(20964);
            // Index -1 leaves no table selected, and cbEngineChanged ignores it, so reloading the
            // list does not run a query.
            cbEngine.SelectedIndex = -1;
            // The designer creates cbEngine disabled, and ExecuteSql does nothing while it stays
            // disabled. Enabling it here is what allows any statement to run.
            cbEngine.Enabled = true;
        }

        private void DBTools_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the editor is always empty when the window first appears,
            // whatever Load left in it.
            rtbSQL.Text = string.Empty;
        }

        /// <summary>
        /// Runs the editor text as typed. The designer also sets this button as the form's
        /// AcceptButton.
        /// </summary>
        private void btnAddTableClicked(object sender, EventArgs e)
        {
            // Clearing the selection fires cbEngineChanged, but that handler ignores index -1. So
            // only the text already in rtbSQL runs.
            cbEngine.SelectedIndex = -1;
            ExecuteSql();
        }

        private void buttonX1Clicked(object sender, EventArgs e)
        {
            // Closes the form; nothing else happens here.
            Close();
        }

        private void btnImportClicked(object sender, EventArgs e)
        {
            // Requires the grid to be bound to a DataTable, which ExecuteSql does for the first
            // command branch.
            myODBCData = (DataTable)dgCSV.DataSource;
            // Hands the whole bound table, including any rows the user edited in the grid, to
            // UpdateTable in one call.
            bool isok = dataAccess.UpdateTable(myODBCData);
        }

        private void btnCheckDbsClicked(object sender, EventArgs e)
        {
            // Loads a canned statement from resources. It stays in the editor, so it can be edited
            // and run again through btnAddTableClicked.
            rtbSQL.Text = StringResources.GetString(401641);
            ExecuteSql();
        }

        /// <summary>
        /// Routes the editor text by its first word. One command word fills the grid and the column
        /// list, three others put a returned value plus a resource suffix into labelX4, and
        /// anything else goes to ExecuteCountCommand. Each branch runs exactly one database call.
        /// </summary>
        private void ExecuteSql()
        {
            // Clears the search box so an old search term is not applied to a new result set.
            txtOwner.Text = string.Empty;
            // Returns before LoadTableList has enabled cbEngine, so nothing runs during the first
            // load.
            if (!cbEngine.Enabled)
                return;
            // An empty editor runs nothing, and the search box has already been cleared.
            if (rtbSQL.Text == string.Empty)
                return;

            // The separator text comes from resources and is used both to find the command word
            // and to rebuild the statement below.
            string separator = StringResources.GetString(626);
            int firstSpace = rtbSQL.Text.IndexOf(separator);
            // The command word is the text before the first separator, upper-cased. Text with no
            // separator is used whole, e.g. "select * from t" gives "SELECT" if the separator is a
            // space.
            string command = (firstSpace < 0 ? rtbSQL.Text : rtbSQL.Text.Substring(0, firstSpace)).ToUpper();

            if (command == StringResources.GetString(402009))
            {
                // The statement is split into whitespace-separated words. words[3], when there is
                // one, names the result table below; the rewrite needs at least three words.
                string[] words = rtbSQL.Text.ToUpper().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // RemoveEmptyEntries guarantees every word has at least one character, so the
                // Substring(0, 1) below cannot fail on an empty word.
                if (words.Length > 2 && words[1] == StringResources.GetString(200701))
                {
                    // Wraps the third word in the two resource strings unless it already starts
                    // with the opening one, so running the same text twice does not wrap it again.
                    if (words[2].Substring(0, 1) != StringResources.GetString(90377))
                    {
                        words[2] = StringResources.GetString(90377) + words[2] + StringResources.GetString(121021);
                    }
                    // The rewrite replaces the editor text with the upper-cased words. The user
                    // therefore sees exactly the statement that FetchTable runs; text not
                    // rewritten keeps its original case.
                    rtbSQL.Text = string.Empty;
                    for (int i = 0; i < words.Length; i++)
                    {
                        // Rebuilding puts a separator after every word, including the last, so the
                        // text ends with a trailing separator.
                        rtbSQL.Text = rtbSQL.Text + words[i] + separator;
                    }
                }
                // Runs the editor text, rewritten or not, and keeps the result in the shared field
                // so btnImportClicked can later send it back.
                myODBCData = dataAccess.FetchTable(rtbSQL.Text);
                // For example, a statement of four or more words gets the resource prefix followed
                // by its fourth word, upper-cased; with three words or fewer only the prefix is
                // used.
                myODBCData.TableName = StringResources.GetString(402061) + (words.Length > 3 ? words[3] : string.Empty);
                dgCSV.DataSource = myODBCData;
                // lCols shows the row count, not the column count, followed by a resource suffix.
                lCols.Text = myODBCData.Rows.Count.ToString() + StringResources.GetString(402074);
                // Clears the message line so a result from an earlier non-grid command does not
                // linger beside new rows.
                labelX4.Text = string.Empty;
                // The column list is rebuilt on every grid result, so it always matches the
                // columns now shown.
                cbDBs.Items.Clear();
                foreach (DataColumn column in myODBCData.Columns)
                {
                    cbDBs.Items.Add(column.ToString());
                }
                // Selecting index 0 needs at least one column in the result. The selected column
                // name is what txtOwnerKeyUp searches.
                cbDBs.SelectedIndex = 0;
            }
            else if (command == StringResources.GetString(402022))
            {
                // Shows whatever ExecuteNonQuery returns, as text, followed by its own resource
                // suffix.
                labelX4.Text = dataAccess.ExecuteNonQuery(rtbSQL.Text).ToString() + StringResources.GetString(402085);
            }
            else if (command == StringResources.GetString(402035))
            {
                // Shows the single value ExecuteScalar returns, as text, followed by a suffix.
                labelX4.Text = dataAccess.ExecuteScalar(rtbSQL.Text).ToString() + StringResources.GetString(402112);
            }
            else if (command == StringResources.GetString(402048))
            {
                // Same pattern for ExecuteCommand, each branch with a different suffix.
                labelX4.Text = dataAccess.ExecuteCommand(rtbSQL.Text).ToString() + StringResources.GetString(402141);
            }
            else
            {
                // Any command word not matched above is sent through the count path.
                labelX4.Text = dataAccess.ExecuteCountCommand(rtbSQL.Text).ToString() + StringResources.GetString(402168);
            }
        }

        /// <summary>
        /// Builds a statement from a resource prefix and the chosen table name, then runs it. The
        /// prefix decides which ExecuteSql branch handles it.
        /// </summary>
        private void cbEngineChanged(object sender, EventArgs e)
        {
            // Skips the -1 set by LoadTableList and btnAddTableClicked, so clearing the selection
            // never overwrites the editor.
            if (cbEngine.SelectedIndex != -1)
            {
                rtbSQL.Text = StringResources.GetString(402197) + cbEngine.Text;
                ExecuteSql();
            }
        }

        /// <summary>
        /// Runs on every key release, so the search repeats as each character is typed or deleted.
        /// </summary>
        private void txtOwnerKeyUp(object sender, KeyEventArgs e)
        {
            TextBox searchBox = (TextBox)sender;
            string cellText = "";
            string searchText = searchBox.Text.ToLower();
            // An empty box returns before any row is touched, leaving the current selection as it
            // is.
            if (searchBox.Text.Length == 0)
                return;

            int row = 0;
            // Count - 1 leaves out the last grid row, which is the empty new-row entry when the
            // grid allows added rows.
            while (row < dgCSV.Rows.Count - 1)
            {
                // Case-insensitive prefix match on the column picked in cbDBs. Searching "sm"
                // matches "Smith", and the first matching row wins and is scrolled to the top.
                cellText = dgCSV.Rows[row].Cells[cbDBs.Text].Value.ToString().ToLower();
                // A cell shorter than the search text cannot match and is skipped; for example
                // "sm" never matches "s".
                if (cellText.Length >= searchText.Length)
                {
                    cellText = cellText.Substring(0, searchText.Length);
                    if (cellText == searchText)
                    {
                        dgCSV.Rows[row].Selected = true;
                        dgCSV.FirstDisplayedScrollingRowIndex = row;
                        return;
                    }
                }
                row++;
            }
        }

        private void chkNewMethodValueChanged(object sender, EventArgs e)
        {
            // Switches between the two connection names and reloads the table list from the chosen
            // one.
            connName = chkNewMethod.Value ? StringResources.GetString(10613) : StringResources.GetString(12490);
            // The shared access object follows the switch, so later queries from ExecuteSql use
            // the newly chosen database.
            dataAccess.DatabaseName = connName;
            // Reloads the list and clears its selection, so the old connection's tables do not
            // stay listed.
            LoadTableList();
        }

        /// <summary>
        /// Runs one export or import per selection, each with its own SqlDataAccess pointed at the
        /// current connName and disposed when the branch ends. Exports fetch a table, write it to a
        /// CSV file and run a resource statement against that file. Imports read a CSV back and
        /// insert, update or delete rows one at a time.
        /// </summary>
        private void cbSQLNativeChanged(object sender, EventArgs e)
        {
            // Each branch is picked by the item's display text, so these literals must match the
            // Text values set on the ComboItems in the designer exactly.
            string fileName = (sender as ComboBoxEx).Text;
            // Column name shared by every branch: exports replace its key with a looked-up name,
            // and imports turn the name back into a key.
            string nameColumn = StringResources.GetString(21088);

            if (fileName == "Contoso Export")
            {
                // A separate access object per branch; it is disposed at the end of the using
                // block, even when an exception escapes.
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    DataTable source = access.FetchTable(StringResources.GetString(402380));
                    // Clone copies only the schema. Column 0's type can be changed only while the
                    // table has no rows, so it is set to string before ImportRow fills it. That
                    // lets a name replace the numeric value.
                    DataTable export = source.Clone();
                    export.Columns[0].DataType = typeof(string);
                    foreach (DataRow dr in source.Rows)
                    {
                        export.ImportRow(dr);
                    }
                    // ImportRow keeps source order, so index i refers to the same record in source
                    // and export.
                    for (int i = 0; i < source.Rows.Count; i++)
                    {
                        // Looks up each row's numeric key. When no match is found, the row keeps
                        // the key's text instead of a name.
                        DataTable lookup = access.FetchTable(StringResources.GetString(10630), Convert.ToInt32(source.Rows[i][nameColumn]), 0, "", "");
                        if (lookup.Rows.Count > 0)
                        {
                            export.Rows[i][nameColumn] = lookup.Rows[0][StringResources.GetString(11086)];
                        }
                    }
                    // Marks every row Unchanged, so the table is only written out and not treated
                    // as pending edits.
                    export.AcceptChanges();
                    // StreamWriter creates or overwrites the file. Closing it at the end of the
                    // using block, before the existence check and the load statement, means the
                    // statement sees the complete file.
                    using (StreamWriter writer = new StreamWriter(StringResources.GetString(402441)))
                    {
                        WriteDataTable(export, writer);
                    }
                    // The bulk-load statement runs only when the CSV was created; timeout 0 is
                    // passed so a large load is not cut short.
                    if (File.Exists(StringResources.GetString(402441)))
                    {
                        access.ExecuteWithTimeout(StringResources.GetString(402498), 0, true);
                    }
                }
            }
            else if (fileName == "File")
            {
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    DataTable source = access.FetchTable(StringResources.GetString(197272));
                    DataTable export = source.Clone();
                    export.Columns[0].DataType = typeof(string);
                    foreach (DataRow dr in source.Rows)
                    {
                        export.ImportRow(dr);
                    }
                    for (int i = 0; i < source.Rows.Count; i++)
                    {
                        DataTable lookup = access.FetchTable(StringResources.GetString(10630), Convert.ToInt32(source.Rows[i][nameColumn]), 0, "", "");
                        if (lookup.Rows.Count > 0)
                        {
                            export.Rows[i][nameColumn] = lookup.Rows[0][StringResources.GetString(11086)];
                        }
                    }
                    export.AcceptChanges();
                    using (StreamWriter writer = new StreamWriter(StringResources.GetString(402553)))
                    {
                        WriteDataTable(export, writer);
                    }
                    if (File.Exists(StringResources.GetString(402553)))
                    {
                        access.ExecuteWithTimeout(StringResources.GetString(402626), 0, true);
                    }
                }
            }
            else if (fileName == "MariaDB")
            {
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    DataTable export = access.FetchTable(StringResources.GetString(402697));
                    using (StreamWriter writer = new StreamWriter(StringResources.GetString(402768)))
                    {
                        WriteDataTable(export, writer);
                    }
                    if (File.Exists(StringResources.GetString(402768)))
                    {
                        access.ExecuteWithTimeout(StringResources.GetString(402835), 0, true);
                    }
                }
            }
            else if (fileName == "Locked MS Excel Files")
            {
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    // An empty table is passed in as the fallback, so a missing or unreadable file
                    // yields zero rows and the branch does nothing.
                    DataTable imported = new DataTable();
                    try
                    {
                        // Reads back the same file the first export branch writes (same resource
                        // key). The second and third import branches likewise pair with the second
                        // and third exports.
                        imported = ReadCsvFile(StringResources.GetString(402441), imported);
                        if (imported.Rows.Count > 0)
                        {
                            DataTable upload = imported.Clone();
                            // Safe to retype here because the clone has no rows yet. Column 0 goes
                            // back to int so the looked-up key can be stored.
                            upload.Columns[0].DataType = typeof(int);
                            // The resource table name is set on the upload table, so every row
                            // sent to InsertRow carries it through its Table property.
                            upload.TableName = StringResources.GetString(125485);
                            string[] copiedColumns =
                            {
                                StringResources.GetString(32678), StringResources.GetString(98910), StringResources.GetString(98933),
                                StringResources.GetString(98956), StringResources.GetString(98973), StringResources.GetString(98992),
                                StringResources.GetString(99007), StringResources.GetString(99027), StringResources.GetString(99042)
                            };
                            for (int i = 0; i < imported.Rows.Count; i++)
                            {
                                // Turns the exported name text back into its key. A row whose name
                                // is not found is left out of the upload.
                                DataTable lookup = access.FetchTable(StringResources.GetString(402900), 0, 0, imported.Rows[i][nameColumn].ToString(), "");
                                if (lookup.Rows.Count > 0)
                                {
                                    DataRow newRow = upload.NewRow();
                                    newRow[nameColumn] = lookup.Rows[0][StringResources.GetString(11045)];
                                    foreach (string column in copiedColumns)
                                    {
                                        // A listed column that is missing from the CSV header
                                        // throws here. Since that happens before the insert loop,
                                        // the catch is reached with no rows inserted.
                                        newRow[column] = imported.Rows[i][column];
                                    }
                                    upload.Rows.Add(newRow);
                                }
                            }
                            // Rows are marked Unchanged before being sent one at a time, and each
                            // row is written by its own call.
                            upload.AcceptChanges();
                            foreach (DataRow dr in upload.Rows)
                            {
                                // Each row goes in its own call. If a later call throws, the
                                // remaining rows are not sent.
                                bool inserted = access.InsertRow(dr);
                            }
                        }
                    }
                    catch
                    {
                        // Any exception inside the try, whether from reading, lookup, copying or
                        // inserting, shows the same resource message and ends the branch.
                        MessageBox.Show(StringResources.GetString(246077), StringResources.GetString(246040), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (fileName == "MS Excel Files")
            {
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    DataTable imported = new DataTable();
                    try
                    {
                        imported = ReadCsvFile(StringResources.GetString(402553), imported);
                        if (imported.Rows.Count > 0)
                        {
                            DataTable upload = imported.Clone();
                            upload.Columns[0].DataType = typeof(int);
                            upload.TableName = StringResources.GetString(261622);
                            string[] copiedColumns =
                            {
                                StringResources.GetString(11358), StringResources.GetString(11949), StringResources.GetString(131787),
                                StringResources.GetString(131837), StringResources.GetString(131862), StringResources.GetString(131897),
                                StringResources.GetString(132098), StringResources.GetString(131970), StringResources.GetString(132022)
                            };
                            // These columns may be blank in the CSV; a blank value leaves the cell
                            // DBNull rather than storing an empty string.
                            string[] optionalColumns =
                            {
                                StringResources.GetString(262605), StringResources.GetString(262630)
                            };
                            string lastColumn = StringResources.GetString(50069);
                            for (int i = 0; i < imported.Rows.Count; i++)
                            {
                                DataTable lookup = access.FetchTable(StringResources.GetString(402900), 0, 0, imported.Rows[i][nameColumn].ToString(), "");
                                if (lookup.Rows.Count > 0)
                                {
                                    DataRow newRow = upload.NewRow();
                                    newRow[nameColumn] = lookup.Rows[0][StringResources.GetString(11045)];
                                    foreach (string column in copiedColumns)
                                    {
                                        newRow[column] = imported.Rows[i][column];
                                    }
                                    foreach (string column in optionalColumns)
                                    {
                                        // Optional columns are copied only when they have text;
                                        // otherwise they stay DBNull in the new row.
                                        if (!string.IsNullOrEmpty(imported.Rows[i][column].ToString()))
                                        {
                                            newRow[column] = imported.Rows[i][column];
                                        }
                                    }
                                    // This column is copied unconditionally, so it must exist in
                                    // the CSV header.
                                    newRow[lastColumn] = imported.Rows[i][lastColumn];
                                    upload.Rows.Add(newRow);
                                }
                            }
                            upload.AcceptChanges();
                            foreach (DataRow dr in upload.Rows)
                            {
                                // Rows go to UpdateRow one at a time, in file order.
                                bool updated = access.UpdateRow(dr);
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show(StringResources.GetString(246077), StringResources.GetString(246040), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (fileName == "In Memory Database as Data Table")
            {
                using (SqlDataAccess access = new SqlDataAccess())
                {
                    access.DatabaseName = connName;
                    DataTable imported = new DataTable();
                    try
                    {
                        imported = ReadCsvFile(StringResources.GetString(402768), imported);
                        if (imported.Rows.Count > 0)
                        {
                            // Every row in the file is passed to DeleteRow. An empty or missing
                            // file deletes nothing.
                            foreach (DataRow dr in imported.Rows)
                            {
                                access.DeleteRow(dr);
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show(StringResources.GetString(246077), StringResources.GetString(246040), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the table passed in, unchanged, when the file is missing or parsing fails,
        /// because parse errors are swallowed. Callers check Rows.Count rather than catching.
        /// </summary>
        private DataTable ReadCsvFile(string path, DataTable empty)
        {
            // Starts as the caller's table, so every path that skips or fails the parse returns
            // it.
            DataTable result = empty;
            if (File.Exists(path))
            {
                using (GenericParserAdapter parser = new GenericParserAdapter(path))
                {
                    try
                    {
                        // Comma delimiter, double-quote qualifier and a header row match what
                        // WriteDataTable writes, so an exported file parses back with the same
                        // column names.
                        parser.ColumnDelimiter = ',';
                        // The header row supplies the column names, which the import branches then
                        // index by name.
                        parser.FirstRowHasHeader = true;
                        parser.SkipStartingDataRows = 0;
                        parser.MaxBufferSize = 4096;
                        parser.TextQualifier = '"';
                        // On success, the parser's new table replaces the fallback; the caller's
                        // table is not filled in place.
                        result = parser.GetDataTable();
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes a header of bare column names, then one line per row with every value quoted.
        /// DBNull is written as "" (an empty quoted field).
        /// </summary>
        public void WriteDataTable(DataTable sourceTable, TextWriter writer)
        {
            // Header names are joined without quoting, so a column name containing a comma would
            // shift the header out of line with the quoted data.
            List<String> values = new List<string>();

            foreach (DataColumn col in sourceTable.Columns)
            {
                values.Add(col.ColumnName);
            }
            writer.WriteLine(string.Join(",", values.ToArray()));

            // Row values keep the table's column order, so each field lines up with its header.
            // For example, a row holding 7 and a"b writes "7","a""b".
            foreach (DataRow row in sourceTable.Rows)
            {
                var values1 = new List<String>();

                foreach (var val in row.ItemArray)
                {
                    values1.Add(Quote(val.ToString()));
                }
                writer.WriteLine(string.Join(",", values1.ToArray()));
            }
            // Flushes but does not close. The caller owns the writer, and its using block closes
            // the file.
            writer.Flush();
        }

        private String Quote(String value)
        {
            // Doubles embedded quotes per CSV rules: ab"c becomes "ab""c".
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose runs from managed code and the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBTools));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.rtbSQL = new System.Windows.Forms.RichTextBox();
            this.btnAddTable = new DevComponents.DotNetBar.ButtonX();
            this.dgCSV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cbEngine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.btnAddTables = new DevComponents.DotNetBar.ButtonX();
            this.lCols = new DevComponents.DotNetBar.LabelX();
            this.txtOwner = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbDBs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.btnCheckDbs = new DevComponents.DotNetBar.ButtonX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.chkNewMethod = new TelvoLio.Controls.SwitchBoxBase();
            this.cbSQLNative = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.blankItem = new DevComponents.Editors.ComboItem();
            this.tableExport = new DevComponents.Editors.ComboItem();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lockedDb = new DevComponents.Editors.ComboItem();
            this.mariaDb = new DevComponents.Editors.ComboItem();
            this.inMemory = new DevComponents.Editors.ComboItem();
            this.id = new DevComponents.Editors.ComboItem();
            this.csvFile = new DevComponents.Editors.ComboItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgCSV)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(793, 498);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(168, 53);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Refresh the DB List";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1Clicked);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(8, 107);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(91, 19);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "Column SQL";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(816, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(260, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Columns Defined";
            // 
            // rtbSQL
            // 
            this.rtbSQL.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.rtbSQL.Location = new System.Drawing.Point(6, 148);
            this.rtbSQL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rtbSQL.Name = "rtbSQL";
            this.rtbSQL.Size = new System.Drawing.Size(468, 344);
            this.rtbSQL.TabIndex = 3;
            this.rtbSQL.Text = "";
            // 
            // btnAddTable
            // 
            this.btnAddTable.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTable.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddTable.AutoSize = true;
            this.btnAddTable.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTable.Location = new System.Drawing.Point(708, 498);
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new System.Drawing.Size(79, 53);
            this.btnAddTable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTable.TabIndex = 15;
            this.btnAddTable.Text = "Preview SQL Tables";
            this.btnAddTable.Click += new System.EventHandler(this.btnAddTableClicked);
            // 
            // dgCSV
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((byte)(240)), ((byte)(240)), ((byte)(240)));
            this.dgCSV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCSV.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.dgCSV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgCSV.BackgroundColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCSV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgCSV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCSV.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgCSV.EnableHeadersVisualStyles = false;
            this.dgCSV.GridColor = System.Drawing.Color.FromArgb(((byte)(208)), ((byte)(215)), ((byte)(229)));
            this.dgCSV.HighlightSelectedColumnHeaders = false;
            this.dgCSV.Location = new System.Drawing.Point(480, 28);
            this.dgCSV.Name = "dgCSV";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCSV.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgCSV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCSV.Size = new System.Drawing.Size(1065, 464);
            this.dgCSV.TabIndex = 0;
            this.dgCSV.UseCustomBackgroundColor = true;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(2, 30);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(88, 19);
            this.labelX4.TabIndex = 6;
            // 
            // cbEngine
            // 
            this.cbEngine.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.cbEngine.DisplayMember = "Text";
            this.cbEngine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbEngine.Enabled = false;
            this.cbEngine.FormattingEnabled = true;
            this.cbEngine.ItemHeight = 14;
            this.cbEngine.Location = new System.Drawing.Point(96, 28);
            this.cbEngine.Name = "cbEngine";
            this.cbEngine.Size = new System.Drawing.Size(294, 20);
            this.cbEngine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbEngine.TabIndex = 7;
            this.cbEngine.SelectedValueChanged += new System.EventHandler(this.cbEngineChanged);
            // 
            // labelX5
            // 
            this.labelX5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(8, 134);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(95, 23);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = "First Row Only";
            // 
            // btnAddTables
            // 
            this.btnAddTables.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTables.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAddTables.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTables.Location = new System.Drawing.Point(623, 498);
            this.btnAddTables.Name = "btnAddTables";
            this.btnAddTables.Size = new System.Drawing.Size(79, 53);
            this.btnAddTables.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTables.TabIndex = 16;
            this.btnAddTables.Text = "Upload SQL Tables";
            this.btnAddTables.Click += new System.EventHandler(this.btnImportClicked);
            // 
            // lCols
            // 
            this.lCols.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lCols.Location = new System.Drawing.Point(816, 25);
            this.lCols.Name = "lCols";
            this.lCols.Size = new System.Drawing.Size(260, 23);
            this.lCols.TabIndex = 2;
            // 
            // txtOwner
            // 
            this.txtOwner.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            // 
            // 
            // 
            this.txtOwner.Border.Class = "TextBoxBorder";
            this.txtOwner.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOwner.Location = new System.Drawing.Point(96, 58);
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.PreventEnterBeep = true;
            this.txtOwner.Size = new System.Drawing.Size(294, 20);
            this.txtOwner.TabIndex = 19;
            this.txtOwner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOwnerKeyUp);
            // 
            // cbDBs
            // 
            this.cbDBs.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.cbDBs.DisplayMember = "Text";
            this.cbDBs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDBs.FormattingEnabled = true;
            this.cbDBs.ItemHeight = 14;
            this.cbDBs.Location = new System.Drawing.Point(96, 85);
            this.cbDBs.Name = "cbDBs";
            this.cbDBs.Size = new System.Drawing.Size(294, 20);
            this.cbDBs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDBs.TabIndex = 23;
            // 
            // labelX6
            // 
            this.labelX6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(2, 55);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(87, 23);
            this.labelX6.TabIndex = 27;
            this.labelX6.Text = "Connection String";
            // 
            // labelX7
            // 
            this.labelX7.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(2, 85);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(90, 20);
            this.labelX7.TabIndex = 28;
            this.labelX7.Text = "File/Database";
            // 
            // btnCheckDbs
            // 
            this.btnCheckDbs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckDbs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCheckDbs.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCheckDbs.Location = new System.Drawing.Point(6, 498);
            this.btnCheckDbs.Name = "btnCheckDbs";
            this.btnCheckDbs.Size = new System.Drawing.Size(183, 53);
            this.btnCheckDbs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCheckDbs.TabIndex = 30;
            this.btnCheckDbs.Text = "Check the Databases for PKs and Schema.";
            this.btnCheckDbs.Click += new System.EventHandler(this.btnCheckDbsClicked);
            // 
            // labelX8
            // 
            this.labelX8.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(205, 81);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(62, 24);
            this.labelX8.TabIndex = 32;
            this.labelX8.Text = "Built";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // chkNewMethod
            // 
            this.chkNewMethod.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.chkNewMethod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNewMethod.Location = new System.Drawing.Point(96, 112);
            this.chkNewMethod.Name = "chkNewMethod";
            this.chkNewMethod.OffBackColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(0)), ((byte)(0)));
            this.chkNewMethod.OffText = StringResources.GetString(205540);
            this.chkNewMethod.OffTextColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.chkNewMethod.OnBackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.chkNewMethod.OnText = StringResources.GetString(403659);
            this.chkNewMethod.OnTextColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(255)));
            this.chkNewMethod.Size = new System.Drawing.Size(100, 22);
            this.chkNewMethod.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNewMethod.TabIndex = 31;
            this.chkNewMethod.ValueFalse = StringResources.GetString(110824);
            this.chkNewMethod.ValueObject = StringResources.GetString(110824);
            this.chkNewMethod.ValueTrue = StringResources.GetString(44161);
            this.chkNewMethod.ValueChanged += new System.EventHandler(this.chkNewMethodValueChanged);
            // 
            // cbSQLNative
            // 
            this.cbSQLNative.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.cbSQLNative.DisplayMember = "Text";
            this.cbSQLNative.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSQLNative.FormattingEnabled = true;
            this.cbSQLNative.ItemHeight = 14;
            this.cbSQLNative.Items.AddRange(new object[] {
            this.blankItem,
            this.id,
            this.csvFile,
            this.mariaDb,
            this.inMemory,
            this.tableExport,
            this.lockedDb});
            this.cbSQLNative.Location = new System.Drawing.Point(96, 499);
            this.cbSQLNative.Name = "cbSQLNative";
            this.cbSQLNative.Size = new System.Drawing.Size(294, 20);
            this.cbSQLNative.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSQLNative.TabIndex = 33;
            this.cbSQLNative.SelectedValueChanged += new System.EventHandler(this.cbSQLNativeChanged);
            // 
            // tableExport
            // 
            this.tableExport.Text = "Contoso Export";
            // 
            // labelX10
            // 
            this.labelX10.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(2, 499);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(93, 19);
            this.labelX10.TabIndex = 34;
            this.labelX10.Text = "Native SQL File";
            // 
            // lockedDb
            // 
            this.lockedDb.Text = "Locked MS Excel Files";
            // 
            // mariaDb
            // 
            this.mariaDb.Text = "MariaDB";
            // 
            // inMemory
            // 
            this.inMemory.Text = "In Memory Database as Data Table";
            // 
            // id
            // 
            this.id.Text = "File";
            // 
            // csvFile
            // 
            this.csvFile.Text = "MS Excel Files";
            // 
            // DBTools
            // 
            this.AcceptButton = this.btnAddTable;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1557, 555);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.cbSQLNative);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.chkNewMethod);
            this.Controls.Add(this.btnCheckDbs);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.cbDBs);
            this.Controls.Add(this.txtOwner);
            this.Controls.Add(this.lCols);
            this.Controls.Add(this.btnAddTables);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.cbEngine);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.dgCSV);
            this.Controls.Add(this.btnAddTable);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.rtbSQL);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.buttonX1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DBTools";
            this.Text = "Database Maintenance Tools";
            this.Load += new System.EventHandler(this.DBTools_Load);
            this.Shown += new System.EventHandler(this.DBTools_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgCSV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
