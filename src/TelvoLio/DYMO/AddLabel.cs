/*
 * A Windows Forms dialog that manages label templates and printer-type settings shown in two
 * grids. On load it fetches two tables through the alert service, binds one to each grid, and
 * builds the printer drop-down from the label table. Adding a template uploads the chosen file
 * over FTP; only on success does it read the bytes, compute an MD5 checksum and pass them with the
 * text box values to the service, then reload. Each grid's context menu acts on the row its
 * right-click handler selected, and a save button sends edits made in the second grid back through
 * the service.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Net;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro.ColorTables;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms.Layout;
using Singletons;

namespace TelvoLio.DYMO
{
    /// <summary>
    /// The two DataTable fields are both the working data and the grids' DataSources; every refresh
    /// replaces the table reference and rebinds the grid.
    /// </summary>
    public class AddLabel : OfficeForm
    {
        /// <summary>
        /// Replaced on each fillDataGridViewDymo call. updateTable reads it back from the grid's
        /// DataSource before saving, so the edits made in the grid are what get saved.
        /// </summary>
        private DataTable dymoDT;

        /// <summary>
        /// Shared by the labels grid and selectDistinct. It is null until fillDataGridViewLabel
        /// runs, so populateDropDown cannot run before that.
        /// </summary>
        private DataTable labelDT;
        private IContainer components;

        /// <summary>
        /// Bound to labelDT; its six columns are set up in InitializeComponent and matched to table
        /// columns by DataPropertyName.
        /// </summary>
        private DataGridViewX labels;

        private StyleManager styleManager1;

        private ButtonX fileButton;

        private TextBoxX path;

        private LabelX label1;

        private TextBoxX alias;

        private LabelX label2;

        private ButtonX addButton;

        private OpenFileDialog addLabelFileDialog;

        private ButtonX updateButton;

        private LabelX labelAliasHeader;

        private LabelX labelPathHeader;

        private TextBoxX settingsHash;

        private ComboBoxEx dymoPrinters;

        private ContextMenuStrip DySelectionRightClickMenu;

        private ToolStripMenuItem setToDefaultDySelectionButton;

        private DataGridViewTextBoxColumn Alias;

        private DataGridViewTextBoxColumn Path;

        private DataGridViewTextBoxColumn Hash;

        private DataGridViewImageColumn Preview;

        private DataGridViewTextBoxColumn pType;

        private DataGridViewTextBoxColumn ID;

        /// <summary>
        /// The one service instance used for every database read and write on this form; it is
        /// created with the form, not per call.
        /// </summary>
        private AlertService FFLT = new AlertService();
        
        /// <summary>
        /// Full local path set by browsefile. It starts empty and is passed as is to both the
        /// upload and the checksum in addLabel.
        /// </summary>
        private string file = string.Empty;

        /// <summary>
        /// Bound to dymoDT, so edits made in its cells go straight into that table, which
        /// updateTable then saves.
        /// </summary>
        private DataGridViewX dymoSelections;

        private ButtonX saveDyListChanges;

        private DataGridViewTextBoxColumn PrinterType;

        private DataGridViewTextBoxColumn TypeAlias;

        private DataGridViewTextBoxColumn PrinterAlias;

        private ContextMenuStrip aliasRightClickMenu;

        private ToolStripMenuItem editTypeAliasLabelType;

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event, which is wired at the
        /// end of InitializeComponent.
        /// </summary>
        public AddLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the label grid is filled before the drop-down that reads from it.
        /// </summary>
        private void AddLabel_Load(object sender, EventArgs e)
        {
            fillDataGridViewLabel();
            fillDataGridViewDymo();
            populateDropDown();
        }

        /// <summary>
        /// Printer types are taken from the label table already loaded, so this must run after
        /// fillDataGridViewLabel. It depends on labelDT being set.
        /// </summary>
        private void populateDropDown()
        {
            // The same string-table entry is passed as the sort key and as the only column to
            // keep, so the result has that single column, ordered by itself, for the drop-down to
            // show and return.
            DataTable dymoTypesDataSource = selectDistinct(StringTable.ReadInternedString(137119), StringTable.ReadInternedString(38358), StringTable.ReadInternedString(38358));
            // An empty row is inserted into the source so the combo box can hold an entry with no
            // printer type.
            DataRow insRow = dymoTypesDataSource.NewRow();
            // The insert position comes from the resource reader, and InsertAt places the blank
            // row at that index in the list.
            dymoTypesDataSource.Rows.InsertAt(insRow, ResourceReader.ReadInt32(42684));
            // DataSource is set before DisplayMember and ValueMember, and both name the same
            // column, so the text shown is also the value; addLabel reads it through
            // dymoPrinters.Text.
            dymoPrinters.DataSource = dymoTypesDataSource;
            dymoPrinters.DisplayMember = StringTable.ReadInternedString(38358);
            dymoPrinters.ValueMember = StringTable.ReadInternedString(38358);
        }

        private void fillDataGridViewLabel()
        {
            // Each call fetches a new table and rebinds, so the row selection and the RowFilter
            // and Sort that selectDistinct set on the old table's view are dropped until
            // populateDropDown runs again.
            labelDT = FFLT.getDYTable(StringTable.ReadInternedString(137134), ResourceReader.ReadInt32(42688), ResourceReader.ReadInt32(42692), string.Empty, string.Empty);
            labelDT.TableName = StringTable.ReadInternedString(137187);
            labels.DataSource = labelDT;
        }

        private void fillDataGridViewDymo()
        {
            // Same fetch-and-rebind pattern as the label grid, with its own query arguments and
            // table name.
            dymoDT = FFLT.getDYTable(StringTable.ReadInternedString(137200), ResourceReader.ReadInt32(42696), ResourceReader.ReadInt32(42700), string.Empty, string.Empty);
            dymoDT.TableName = StringTable.ReadInternedString(137267);
            dymoSelections.DataSource = dymoDT;
        }

        /// <summary>
        /// This changes RowFilter and Sort on labelDT.DefaultView. The labels grid is bound to
        /// labelDT, so it shows through that same view and keeps the filter and sort until they are
        /// reset.
        /// </summary>
        private DataTable selectDistinct(string filter, string sort, string columns)
        {
            DataTable result;
            DataView view = labelDT.DefaultView;
            view.RowFilter = filter;
            view.Sort = sort;
            // An empty columns string takes the else branch and copies every row and column
            // visible through the view, with no distinct projection.
            if (columns != string.Empty)
            {
                // The split character comes from the resource reader; a string with one name and
                // no separator gives a one-element array.
                string[] columnNames = columns.Split(new char[] { (char)ResourceReader.ReadInt32(42712) });
                // ToTable with a column list and the distinct flag keeps one row per distinct
                // value set. The separator and flag come from the resource reader.
                result = view.ToTable(ResourceReader.ReadInt32(42716) != 0, columnNames);
            }
            else
            {
                result = view.ToTable();
            }
            return result;
        }

        private void browsefile(object sender, EventArgs e)
        {
            // The dialog is set up again on every click because addButton_Click reuses the same
            // OpenFileDialog with a different title, filter and folder.
            addLabelFileDialog.Title = StringTable.ReadInternedString(137294);
            addLabelFileDialog.InitialDirectory = StringTable.ReadInternedString(106626);
            addLabelFileDialog.Filter = StringTable.ReadInternedString(137329);
            // FilterIndex is 1-based, so 1 selects the first description and pattern pair in
            // Filter.
            addLabelFileDialog.FilterIndex = 1;
            addLabelFileDialog.RestoreDirectory = true;
            addLabelFileDialog.FileName = StringTable.ReadInternedString(137388);
            // Any result other than Cancel counts as a choice; on Cancel, file and path.Text keep
            // their previous values.
            if (addLabelFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    // file keeps the full local path for upload and hashing. path.Text shows only
                    // the file name, and that name is what gets stored.
                    file = addLabelFileDialog.FileName;
                    path.Text = addLabelFileDialog.SafeFileName;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Puts the full path of the chosen file into alias; addLabel reads the stored bytes from
        /// this path.
        /// </summary>
        private 
            void addButton_Click(object sender, EventArgs e)
        {
            // This resets the settings browsefile also changes on the shared dialog; here the
            // dialog starts in the user's desktop folder.
            addLabelFileDialog.Title = StringTable.ReadInternedString(137403);
            addLabelFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            addLabelFileDialog.Filter = StringTable.ReadInternedString(124269);
            addLabelFileDialog.FilterIndex = 1;
            addLabelFileDialog.RestoreDirectory = true;
            addLabelFileDialog.FileName = StringTable.ReadInternedString(137440);
            // A cancelled dialog leaves alias unchanged, so addLabel may open a file that was
            // chosen earlier.
            if (addLabelFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    alias.Text = addLabelFileDialog.FileName;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Wired to updateButton, which is also the form's AcceptButton, so pressing Enter in the
        /// form runs this as well.
        /// </summary>
        private void addLabel(object sender, EventArgs e)
        {
            // The FTP upload runs first; the file is read and the database row written only when
            // it reports success, so nothing is saved for a template that never reached the
            // server.
            if (UploadFTPSetting(StringTable.ReadInternedString(137451), StringTable.ReadInternedString(137498), StringTable.ReadInternedString(137507), string.Empty, file))
            {
                // The bytes stored are read from the file chosen with addButton (alias.Text),
                // while the upload and the checksum below both use the file chosen with fileButton
                // (file). Convert.ToInt32 throws an OverflowException for files over int.MaxValue
                // bytes.
                FileStream fileStream = new FileStream(alias.Text, (FileMode)ResourceReader.ReadInt32(42748), (FileAccess)ResourceReader.ReadInt32(42752), (FileShare)ResourceReader.ReadInt32(42756));
                byte[] bytes = new byte[Convert.ToInt32(fileStream.Length)];
                int read = fileStream.Read(bytes, ResourceReader.ReadInt32(42760), Convert.ToInt32(fileStream.Length));
                fileStream.Close();
                // The checksum is taken from the local copy of the uploaded file, so it matches
                // what went to the server at this moment, not what is read later.
                string hash = CalculateMD5Hash(file, MD5.Create());
                // The service gets the settingsHash text, the file name shown in path, the bytes,
                // the drop-down text and the checksum. When it returns false, the grids and inputs
                // are left as they were, so the entry can be tried again.
                if (FFLT.addLabel(settingsHash.Text, path.Text, bytes, dymoPrinters.Text, hash))
                {
                    // The list is refilled before the drop-down, because populateDropDown reads
                    // printer types out of labelDT.
                    fillDataGridViewLabel();
                    populateDropDown();
                    // The inputs are cleared only after the save succeeds.
                    setToBlankEntry();
                }
            }
        }

        /// <summary>
        /// Only the text boxes are reset; file still holds the last chosen path until another file
        /// is picked.
        /// </summary>
        private void setToBlankEntry()
        {
            alias.Text = string.Empty;
            path.Text = string.Empty;
            settingsHash.Text = string.Empty;
            // Focus moves back to settingsHash so the next entry starts there.
            settingsHash.Focus();
        }

        /// <summary>
        /// Returns the MD5 digest as lowercase hex. MD5 gives 16 bytes, so 32 hex digits remain
        /// once the separators BitConverter puts between bytes are removed. The stream is disposed
        /// even when hashing throws.
        /// </summary>
        private string CalculateMD5Hash(string input, HashAlgorithm md5Hash)
        {
            string result = string.Empty;
            // File.OpenRead opens the file read-only and allows other readers, so the file can be
            // hashed while another process is reading it.
            using (FileStream fileStream = File.OpenRead(input))
            {
                // BitConverter writes each byte as two uppercase hex digits with a separator
                // between bytes; for example, bytes 0x0F and 0xA2 become "0F-A2", and ToLower
                // gives "0f-a2". Replace then removes the string-table entry it is given from the
                // text.
                result = BitConverter.ToString(md5Hash.ComputeHash(fileStream)).ToLower().Replace(StringTable.ReadInternedString(54280), string.Empty);
            }
            return result;
        }

        /// <summary>
        /// Static and driven only by its arguments, so the server, credentials and folder all come
        /// from the caller's string-table reads.
        /// </summary>
        private static bool UploadFTPSetting(string server, string user, string pass, string remoteFolder, string localFileStr)
        {
            bool result = false;
            // The remote name is the local file name only, so two local files with the same name
            // map to the same server path.
            FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(string.Concat(server, remoteFolder, StringTable.ReadInternedString(137524), System.IO.Path.GetFileName(localFileStr)));
            // Credentials are set on the size request here and again on the WebClient, because the
            // two are separate connections.
            ftpWebRequest.Credentials = new NetworkCredential(user, pass);
            ftpWebRequest.Method = WebRequestMethods.Ftp.GetFileSize;
            try
            {
                // This size request only checks whether the file exists. result stays false when it succeeds; the
                // WebClient upload runs, and result becomes true, only when the server answers
                // with ActionNotTakenFileUnavailable. Any other failure also returns false.
                _ = (FtpWebResponse)ftpWebRequest.GetResponse();
            }
            catch (WebException ex)
            {
                if (ex.Response is FtpWebResponse response && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Credentials = new NetworkCredential(user, pass);
                        try
                        {
                            // The URL is built the same way as the size request, but with
                            // FileInfo.Name in place of Path.GetFileName. Both yield the last
                            // segment of the path, so both requests name the same remote file; the
                            // upload method is read from the string table.
                            webClient.UploadFile(string.Concat(server, remoteFolder, StringTable.ReadInternedString(137524), new FileInfo(localFileStr).Name), StringTable.ReadInternedString(137536), localFileStr);
                            // Reached only if UploadFile returned without throwing; every
                            // exception from it leaves result false.
                            result = true;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike UploadFTPSetting, there is no existence check and no WebClient; a single request,
        /// using the method read from the string table, decides the result.
        /// </summary>
        private static bool UploadFtpPrinters(string server, string user, string pass, string remoteFolder, string localFileStr)
        {
            bool result = false;
            // The FTP method is read from the string table, so what this request does on the
            // server depends on that entry. It returns true whenever a response comes back without
            // an exception.
            FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(string.Concat(server, remoteFolder, StringTable.ReadInternedString(137524), System.IO.Path.GetFileName(localFileStr)));
            ftpWebRequest.Credentials = new NetworkCredential(user, pass);
            ftpWebRequest.Method = StringTable.ReadInternedString(137545);
            try
            {
                _ = (FtpWebResponse)ftpWebRequest.GetResponse();
                result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// A right-click on a cell selects that row and shows the menu item. Elsewhere the item is
        /// hidden, so the click handler only runs with a row selected.
        /// </summary>
        private void SelectionRightClick(object sender, MouseEventArgs e)
        {
            // Left clicks pass through untouched and keep the grid's normal selection; only a
            // right button press changes the selection and the menu item's visibility.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = labels.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    labels.ClearSelection();
                    labels.Rows[hitTestInfo.RowIndex].Selected = true;
                    setToDefaultDySelectionButton.Visible = true;
                    return;
                }
                // A right click on a header or an empty area hides the item. The menu itself still
                // opens, because it is the grid's ContextMenuStrip.
                setToDefaultDySelectionButton.Visible = false;
            }
        }

        private void setToDefaultDySelectionButton_Click(object sender, EventArgs e)
        {
            // Row and cell positions come from the resource reader. Reordering the grid columns
            // changes which values are read as the id and the file name.
            DataGridViewRow selectedRow = labels.Rows[labels.SelectedRows[ResourceReader.ReadInt32(42804)].Index];
            // The id cell feeds the database command, while the file name from another cell is
            // what the server request names.
            int id = Convert.ToInt32(selectedRow.Cells[ResourceReader.ReadInt32(42808)].Value);
            string labelFile = labels.Rows[labels.SelectedRows[ResourceReader.ReadInt32(42812)].Index].Cells[ResourceReader.ReadInt32(42816)].Value.ToString();
            // Only a true result, after Convert.ToBoolean, moves on to the server request; false
            // leaves the grid and drop-down as they are.
            if (Convert.ToBoolean(FFLT.executeDYCommand(StringTable.ReadInternedString(137554), id, ResourceReader.ReadInt32(42820), string.Empty, string.Empty)))
            {
                // The server call runs only after the database command reports true. If it fails,
                // the grid is not refreshed even though the database has already changed.
                if (UploadFtpPrinters(StringTable.ReadInternedString(137451), StringTable.ReadInternedString(137498), StringTable.ReadInternedString(137507), string.Empty, labelFile))
                {
                    fillDataGridViewLabel();
                    populateDropDown();
                }
            }
        }

        /// <summary>
        /// Grid edits land directly in the bound dymoDT. After the save call the table is fetched
        /// again, so the grid shows the stored state whether or not the save succeeded.
        /// </summary>
        private void updateTable(object sender, EventArgs e)
        {
            // Reading DataSource back gives the table that fillDataGridViewDymo bound, with the
            // user's edits in it.
            dymoDT = (DataTable)dymoSelections.DataSource;
            bool flag = FFLT.updatePrintLabel(dymoDT);
            fillDataGridViewDymo();
        }

        private void editTypeAliasLabelType_Click(object sender, EventArgs e)
        {
            // This needs a selected row. SelectionRightClickDY provides one by selecting the row
            // under the cursor before the menu opens.
            int id = Convert.ToInt32(dymoSelections.Rows[dymoSelections.SelectedRows[ResourceReader.ReadInt32(42824)].Index].Cells[ResourceReader.ReadInt32(42828)].Value);
            // On a true result, only the printer grid is reloaded; the label grid and the
            // drop-down are left unchanged.
            if (Convert.ToBoolean(FFLT.executeDYCommand(StringTable.ReadInternedString(137649), id, ResourceReader.ReadInt32(42832), string.Empty, string.Empty)))
            {
                fillDataGridViewDymo();
            }
        }

        private void SelectionRightClickDY(object sender, MouseEventArgs e)
        {
            // Mirrors SelectionRightClick for the second grid and its own menu item.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = dymoSelections.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    dymoSelections.ClearSelection();
                    dymoSelections.Rows[hitTestInfo.RowIndex].Selected = true;
                    editTypeAliasLabelType.Visible = true;
                    return;
                }
                editTypeAliasLabelType.Visible = false;
            }
        }

        /// <summary>
        /// components is released only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, taking sizes, positions, flags and enum values from
        /// the resource reader and text from the string table, then wires the event handlers.
        /// Layout stays suspended and grid initialization stays open until all properties are set,
        /// and both are resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddLabel));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            labels = new DataGridViewX();
            Alias = new DataGridViewTextBoxColumn();
            Path = new DataGridViewTextBoxColumn();
            Hash = new DataGridViewTextBoxColumn();
            Preview = new DataGridViewImageColumn();
            pType = new DataGridViewTextBoxColumn();
            ID = new DataGridViewTextBoxColumn();
            DySelectionRightClickMenu = new ContextMenuStrip();
            setToDefaultDySelectionButton = new ToolStripMenuItem();
            styleManager1 = new StyleManager();
            fileButton = new ButtonX();
            path = new TextBoxX();
            label1 = new LabelX();
            alias = new TextBoxX();
            label2 = new LabelX();
            addButton = new ButtonX();
            addLabelFileDialog = new OpenFileDialog();
            updateButton = new ButtonX();
            labelAliasHeader = new LabelX();
            labelPathHeader = new LabelX();
            settingsHash = new TextBoxX();
            dymoPrinters = new ComboBoxEx();
            dymoSelections = new DataGridViewX();
            PrinterType = new DataGridViewTextBoxColumn();
            TypeAlias = new DataGridViewTextBoxColumn();
            PrinterAlias = new DataGridViewTextBoxColumn();
            aliasRightClickMenu = new ContextMenuStrip();
            editTypeAliasLabelType = new ToolStripMenuItem();
            saveDyListChanges = new ButtonX();
            ((ISupportInitialize)labels).BeginInit();
            DySelectionRightClickMenu.SuspendLayout();
            ((ISupportInitialize)dymoSelections).BeginInit();
            aliasRightClickMenu.SuspendLayout();
            SuspendLayout();

            labels.AllowUserToAddRows = ResourceReader.ReadInt32(42856) != 0;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(ResourceReader.ReadInt32(42860), ResourceReader.ReadInt32(42864), ResourceReader.ReadInt32(42868));
            labels.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            labels.Anchor = (AnchorStyles)ResourceReader.ReadInt32(42872);
            labels.AutoSizeRowsMode = (DataGridViewAutoSizeRowsMode)ResourceReader.ReadInt32(42876);
            labels.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(42880);
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(42884), (FontStyle)ResourceReader.ReadInt32(42888), (GraphicsUnit)ResourceReader.ReadInt32(42892), (byte)ResourceReader.ReadInt32(42896));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(42900);
            labels.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            labels.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceReader.ReadInt32(42904);
            labels.Columns.AddRange(new DataGridViewColumn[] { Alias, Path, Hash, Preview, pType, ID });
            labels.ContextMenuStrip = DySelectionRightClickMenu;
            dataGridViewCellStyle3.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(42936);
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(42940), (FontStyle)ResourceReader.ReadInt32(42944), (GraphicsUnit)ResourceReader.ReadInt32(42948), (byte)ResourceReader.ReadInt32(42952));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(42956);
            labels.DefaultCellStyle = dataGridViewCellStyle3;
            labels.EnableHeadersVisualStyles = ResourceReader.ReadInt32(42960) != 0;
            labels.GridColor = Color.FromArgb(ResourceReader.ReadInt32(42964), ResourceReader.ReadInt32(42968), ResourceReader.ReadInt32(42972));
            labels.HighlightSelectedColumnHeaders = ResourceReader.ReadInt32(42976) != 0;
            labels.Location = new Point(ResourceReader.ReadInt32(42980), ResourceReader.ReadInt32(42984));
            labels.MultiSelect = ResourceReader.ReadInt32(42988) != 0;
            labels.Name = StringTable.ReadInternedString(137758);
            dataGridViewCellStyle4.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(42992);
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(42996), (FontStyle)ResourceReader.ReadInt32(43000), (GraphicsUnit)ResourceReader.ReadInt32(43004), (byte)ResourceReader.ReadInt32(43008));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(43012);
            labels.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            labels.RowHeadersVisible = ResourceReader.ReadInt32(43016) != 0;
            dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
            labels.RowsDefaultCellStyle = dataGridViewCellStyle5;
            labels.ScrollBars = (ScrollBars)ResourceReader.ReadInt32(43020);
            labels.SelectionMode = (DataGridViewSelectionMode)ResourceReader.ReadInt32(43024);
            labels.Size = new Size(ResourceReader.ReadInt32(43028), ResourceReader.ReadInt32(43032));
            labels.TabIndex = ResourceReader.ReadInt32(43036);
            labels.UseCustomBackgroundColor = ResourceReader.ReadInt32(43040) != 0;
            labels.MouseDown += new MouseEventHandler(SelectionRightClick);

            Alias.DataPropertyName = StringTable.ReadInternedString(38020);
            Alias.HeaderText = StringTable.ReadInternedString(68145);
            Alias.Name = StringTable.ReadInternedString(38020);
            Alias.ReadOnly = ResourceReader.ReadInt32(43044) != 0;
            Alias.Width = ResourceReader.ReadInt32(43048);

            Path.DataPropertyName = StringTable.ReadInternedString(38319);
            Path.HeaderText = StringTable.ReadInternedString(69060);
            Path.Name = StringTable.ReadInternedString(38319);
            Path.ReadOnly = ResourceReader.ReadInt32(43052) != 0;
            Path.Width = ResourceReader.ReadInt32(43056);

            Hash.DataPropertyName = StringTable.ReadInternedString(38330);
            Hash.HeaderText = StringTable.ReadInternedString(137795);
            Hash.Name = StringTable.ReadInternedString(38330);
            Hash.ReadOnly = ResourceReader.ReadInt32(43060) != 0;
            Hash.Width = ResourceReader.ReadInt32(43064);

            Preview.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceReader.ReadInt32(43068);
            Preview.DataPropertyName = StringTable.ReadInternedString(38347);
            Preview.HeaderText = StringTable.ReadInternedString(41194);
            Preview.Name = StringTable.ReadInternedString(38347);
            Preview.ReadOnly = ResourceReader.ReadInt32(43072) != 0;

            pType.DataPropertyName = StringTable.ReadInternedString(38358);
            pType.HeaderText = StringTable.ReadInternedString(137812);
            pType.Name = StringTable.ReadInternedString(38358);
            pType.ReadOnly = ResourceReader.ReadInt32(43076) != 0;
            pType.Width = ResourceReader.ReadInt32(43080);

            ID.DataPropertyName = StringTable.ReadInternedString(38375);
            ID.HeaderText = StringTable.ReadInternedString(137829);
            ID.Name = StringTable.ReadInternedString(38375);
            ID.ReadOnly = ResourceReader.ReadInt32(43084) != 0;
            ID.Width = ResourceReader.ReadInt32(43088);

            DySelectionRightClickMenu.Items.AddRange(new ToolStripItem[] { setToDefaultDySelectionButton });
            DySelectionRightClickMenu.Name = StringTable.ReadInternedString(112806);
            DySelectionRightClickMenu.Size = new Size(ResourceReader.ReadInt32(43100), ResourceReader.ReadInt32(43104));

            setToDefaultDySelectionButton.Image = (Image)resources.GetObject(StringTable.ReadInternedString(137848));
            setToDefaultDySelectionButton.Name = StringTable.ReadInternedString(137917);
            setToDefaultDySelectionButton.Size = new Size(ResourceReader.ReadInt32(43108), ResourceReader.ReadInt32(43112));
            setToDefaultDySelectionButton.Text = StringTable.ReadInternedString(137974);
            setToDefaultDySelectionButton.Click += new EventHandler(setToDefaultDySelectionButton_Click);

            styleManager1.ManagerStyle = (eStyle)ResourceReader.ReadInt32(43116);
            styleManager1.MetroColorParameters = new MetroColorGeneratorParameters(Color.White, Color.FromArgb(ResourceReader.ReadInt32(43120), ResourceReader.ReadInt32(43124), ResourceReader.ReadInt32(43128)));

            fileButton.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(43132);
            fileButton.ColorTable = (eButtonColor)ResourceReader.ReadInt32(43136);
            fileButton.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(43140), (FontStyle)ResourceReader.ReadInt32(43144), (GraphicsUnit)ResourceReader.ReadInt32(43148), (byte)ResourceReader.ReadInt32(43152));
            fileButton.Location = new Point(ResourceReader.ReadInt32(43156), ResourceReader.ReadInt32(43160));
            fileButton.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43164));
            fileButton.Name = StringTable.ReadInternedString(138017);
            fileButton.Size = new Size(ResourceReader.ReadInt32(43168), ResourceReader.ReadInt32(43172));
            fileButton.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(43176);
            fileButton.TabIndex = ResourceReader.ReadInt32(43180);
            fileButton.Text = StringTable.ReadInternedString(138048);
            fileButton.Click += new EventHandler(browsefile);

            path.BackColor = Color.White;
            path.Border.Class = StringTable.ReadInternedString(55820);
            path.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(43184);
            path.ButtonCustom.Tooltip = "";
            path.ButtonCustom2.Tooltip = "";
            path.Location = new Point(ResourceReader.ReadInt32(43188), ResourceReader.ReadInt32(43192));
            path.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43196));
            path.Name = StringTable.ReadInternedString(138055);
            path.PreventEnterBeep = ResourceReader.ReadInt32(43200) != 0;
            path.ReadOnly = ResourceReader.ReadInt32(43204) != 0;
            path.Size = new Size(ResourceReader.ReadInt32(43208), ResourceReader.ReadInt32(43212));
            path.TabIndex = ResourceReader.ReadInt32(43216);
            path.TabStop = ResourceReader.ReadInt32(43220) != 0;

            label1.AutoSize = ResourceReader.ReadInt32(43224) != 0;
            label1.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(43228);
            label1.Location = new Point(ResourceReader.ReadInt32(43232), ResourceReader.ReadInt32(43236));
            label1.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43240));
            label1.Name = StringTable.ReadInternedString(138088);
            label1.Size = new Size(ResourceReader.ReadInt32(43244), ResourceReader.ReadInt32(43248));
            label1.TabIndex = ResourceReader.ReadInt32(43252);
            label1.Text = StringTable.ReadInternedString(138115);

            alias.BackColor = Color.White;
            alias.Border.Class = StringTable.ReadInternedString(55820);
            alias.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(43256);
            alias.ButtonCustom.Tooltip = "";
            alias.ButtonCustom2.Tooltip = "";
            alias.Location = new Point(ResourceReader.ReadInt32(43260), ResourceReader.ReadInt32(43264));
            alias.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43268));
            alias.Name = StringTable.ReadInternedString(138138);
            alias.PreventEnterBeep = ResourceReader.ReadInt32(43272) != 0;
            alias.ReadOnly = ResourceReader.ReadInt32(43276) != 0;
            alias.Size = new Size(ResourceReader.ReadInt32(43280), ResourceReader.ReadInt32(43284));
            alias.TabIndex = ResourceReader.ReadInt32(43288);
            alias.TabStop = ResourceReader.ReadInt32(43292) != 0;

            label2.AutoSize = ResourceReader.ReadInt32(43296) != 0;
            label2.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(43300);
            label2.Location = new Point(ResourceReader.ReadInt32(43304), ResourceReader.ReadInt32(43308));
            label2.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43312));
            label2.Name = StringTable.ReadInternedString(138171);
            label2.Size = new Size(ResourceReader.ReadInt32(43316), ResourceReader.ReadInt32(43320));
            label2.TabIndex = ResourceReader.ReadInt32(43324);
            label2.Text = StringTable.ReadInternedString(138200);

            addButton.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(43328);
            addButton.ColorTable = (eButtonColor)ResourceReader.ReadInt32(43332);
            addButton.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(43336), (FontStyle)ResourceReader.ReadInt32(43340), (GraphicsUnit)ResourceReader.ReadInt32(43344), (byte)ResourceReader.ReadInt32(43348));
            addButton.Location = new Point(ResourceReader.ReadInt32(43352), ResourceReader.ReadInt32(43356));
            addButton.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43360));
            addButton.Name = StringTable.ReadInternedString(138223);
            addButton.Size = new Size(ResourceReader.ReadInt32(43364), ResourceReader.ReadInt32(43368));
            addButton.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(43372);
            addButton.TabIndex = ResourceReader.ReadInt32(43376);
            addButton.Text = StringTable.ReadInternedString(138048);
            addButton.Click += new EventHandler(addButton_Click);

            addLabelFileDialog.FileName = StringTable.ReadInternedString(104412);
            addLabelFileDialog.Filter = StringTable.ReadInternedString(138254);
            addLabelFileDialog.InitialDirectory = StringTable.ReadInternedString(138301);
            addLabelFileDialog.Title = StringTable.ReadInternedString(138338);

            updateButton.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(43380);
            updateButton.ColorTable = (eButtonColor)ResourceReader.ReadInt32(43384);
            updateButton.Location = new Point(ResourceReader.ReadInt32(43388), ResourceReader.ReadInt32(43392));
            updateButton.Name = StringTable.ReadInternedString(93211);
            updateButton.Size = new Size(ResourceReader.ReadInt32(43396), ResourceReader.ReadInt32(43400));
            updateButton.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(43404);
            updateButton.TabIndex = ResourceReader.ReadInt32(43408);
            updateButton.Text = StringTable.ReadInternedString(138383);
            updateButton.Click += new EventHandler(addLabel);

            labelAliasHeader.AutoSize = ResourceReader.ReadInt32(43412) != 0;
            labelAliasHeader.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(43416);
            labelAliasHeader.Location = new Point(ResourceReader.ReadInt32(43420), ResourceReader.ReadInt32(43424));
            labelAliasHeader.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43428));
            labelAliasHeader.Name = StringTable.ReadInternedString(52958);
            labelAliasHeader.Size = new Size(ResourceReader.ReadInt32(43432), ResourceReader.ReadInt32(43436));
            labelAliasHeader.TabIndex = ResourceReader.ReadInt32(43440);
            labelAliasHeader.Text = StringTable.ReadInternedString(138422);

            labelPathHeader.AutoSize = ResourceReader.ReadInt32(43444) != 0;
            labelPathHeader.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(43448);
            labelPathHeader.Location = new Point(ResourceReader.ReadInt32(43452), ResourceReader.ReadInt32(43456));
            labelPathHeader.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43460));
            labelPathHeader.Name = StringTable.ReadInternedString(69827);
            labelPathHeader.Size = new Size(ResourceReader.ReadInt32(43464), ResourceReader.ReadInt32(43468));
            labelPathHeader.TabIndex = ResourceReader.ReadInt32(43472);
            labelPathHeader.Text = StringTable.ReadInternedString(138453);

            settingsHash.BackColor = Color.White;
            settingsHash.Border.Class = StringTable.ReadInternedString(55820);
            settingsHash.Border.CornerType = (eCornerType)ResourceReader.ReadInt32(43476);
            settingsHash.ButtonCustom.Tooltip = "";
            settingsHash.ButtonCustom2.Tooltip = "";
            settingsHash.Location = new Point(ResourceReader.ReadInt32(43480), ResourceReader.ReadInt32(43484));
            settingsHash.Margin = new System.Windows.Forms.Padding(ResourceReader.ReadInt32(43488));
            settingsHash.MaxLength = ResourceReader.ReadInt32(43492);
            settingsHash.Name = StringTable.ReadInternedString(138478);
            settingsHash.PreventEnterBeep = ResourceReader.ReadInt32(43496) != 0;
            settingsHash.Size = new Size(ResourceReader.ReadInt32(43500), ResourceReader.ReadInt32(43504));
            settingsHash.TabIndex = ResourceReader.ReadInt32(43508);

            dymoPrinters.DisplayMember = StringTable.ReadInternedString(55759);
            dymoPrinters.DrawMode = (DrawMode)ResourceReader.ReadInt32(43512);
            dymoPrinters.FormattingEnabled = ResourceReader.ReadInt32(43516) != 0;
            dymoPrinters.ItemHeight = ResourceReader.ReadInt32(43520);
            dymoPrinters.Location = new Point(ResourceReader.ReadInt32(43524), ResourceReader.ReadInt32(43528));
            dymoPrinters.Name = StringTable.ReadInternedString(138513);
            dymoPrinters.Size = new Size(ResourceReader.ReadInt32(43532), ResourceReader.ReadInt32(43536));
            dymoPrinters.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(43540);
            dymoPrinters.TabIndex = ResourceReader.ReadInt32(43544);

            dataGridViewCellStyle6.BackColor = Color.FromArgb(ResourceReader.ReadInt32(43548), ResourceReader.ReadInt32(43552), ResourceReader.ReadInt32(43556));
            dymoSelections.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dymoSelections.Anchor = (AnchorStyles)ResourceReader.ReadInt32(43560);
            dymoSelections.AutoSizeRowsMode = (DataGridViewAutoSizeRowsMode)ResourceReader.ReadInt32(43564);
            dymoSelections.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle7.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(43568);
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(43572), (FontStyle)ResourceReader.ReadInt32(43576), (GraphicsUnit)ResourceReader.ReadInt32(43580), (byte)ResourceReader.ReadInt32(43584));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(43588);
            dymoSelections.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dymoSelections.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceReader.ReadInt32(43592);
            dymoSelections.Columns.AddRange(new DataGridViewColumn[] { PrinterType, TypeAlias, PrinterAlias });
            dymoSelections.ContextMenuStrip = aliasRightClickMenu;
            dataGridViewCellStyle8.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(43612);
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(43616), (FontStyle)ResourceReader.ReadInt32(43620), (GraphicsUnit)ResourceReader.ReadInt32(43624), (byte)ResourceReader.ReadInt32(43628));
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(43632);
            dymoSelections.DefaultCellStyle = dataGridViewCellStyle8;
            dymoSelections.EnableHeadersVisualStyles = ResourceReader.ReadInt32(43636) != 0;
            dymoSelections.GridColor = Color.FromArgb(ResourceReader.ReadInt32(43640), ResourceReader.ReadInt32(43644), ResourceReader.ReadInt32(43648));
            dymoSelections.HighlightSelectedColumnHeaders = ResourceReader.ReadInt32(43652) != 0;
            dymoSelections.Location = new Point(ResourceReader.ReadInt32(43656), ResourceReader.ReadInt32(43660));
            dymoSelections.MultiSelect = ResourceReader.ReadInt32(43664) != 0;
            dymoSelections.Name = StringTable.ReadInternedString(138546);
            dataGridViewCellStyle9.Alignment = (DataGridViewContentAlignment)ResourceReader.ReadInt32(43668);
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(43672), (FontStyle)ResourceReader.ReadInt32(43676), (GraphicsUnit)ResourceReader.ReadInt32(43680), (byte)ResourceReader.ReadInt32(43684));
            dataGridViewCellStyle9.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = (DataGridViewTriState)ResourceReader.ReadInt32(43688);
            dymoSelections.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dymoSelections.RowHeadersVisible = ResourceReader.ReadInt32(43692) != 0;
            dymoSelections.ScrollBars = (ScrollBars)ResourceReader.ReadInt32(43696);
            dymoSelections.SelectionMode = (DataGridViewSelectionMode)ResourceReader.ReadInt32(43700);
            dymoSelections.Size = new Size(ResourceReader.ReadInt32(43704), ResourceReader.ReadInt32(43708));
            dymoSelections.TabIndex = ResourceReader.ReadInt32(43712);
            dymoSelections.UseCustomBackgroundColor = ResourceReader.ReadInt32(43716) != 0;
            dymoSelections.MouseDown += new MouseEventHandler(SelectionRightClickDY);

            PrinterType.DataPropertyName = StringTable.ReadInternedString(38020);
            PrinterType.HeaderText = StringTable.ReadInternedString(68145);
            PrinterType.Name = StringTable.ReadInternedString(60475);
            PrinterType.ReadOnly = ResourceReader.ReadInt32(43720) != 0;
            PrinterType.Width = ResourceReader.ReadInt32(43724);

            TypeAlias.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceReader.ReadInt32(43728);
            TypeAlias.DataPropertyName = StringTable.ReadInternedString(38319);
            TypeAlias.HeaderText = StringTable.ReadInternedString(69060);
            TypeAlias.Name = StringTable.ReadInternedString(60528);

            PrinterAlias.DataPropertyName = StringTable.ReadInternedString(38358);
            PrinterAlias.HeaderText = StringTable.ReadInternedString(137812);
            PrinterAlias.Name = StringTable.ReadInternedString(60634);

            aliasRightClickMenu.Items.AddRange(new ToolStripItem[] { editTypeAliasLabelType });
            aliasRightClickMenu.Name = StringTable.ReadInternedString(112806);
            aliasRightClickMenu.Size = new Size(ResourceReader.ReadInt32(43740), ResourceReader.ReadInt32(43744));

            editTypeAliasLabelType.Image = (Image)resources.GetObject(StringTable.ReadInternedString(138595));
            editTypeAliasLabelType.Name = StringTable.ReadInternedString(138666);
            editTypeAliasLabelType.Size = new Size(ResourceReader.ReadInt32(43748), ResourceReader.ReadInt32(43752));
            editTypeAliasLabelType.Text = StringTable.ReadInternedString(138725);
            editTypeAliasLabelType.Click += new EventHandler(editTypeAliasLabelType_Click);

            saveDyListChanges.AccessibleRole = (AccessibleRole)ResourceReader.ReadInt32(43756);
            saveDyListChanges.Anchor = (AnchorStyles)ResourceReader.ReadInt32(43760);
            saveDyListChanges.ColorTable = (eButtonColor)ResourceReader.ReadInt32(43764);
            saveDyListChanges.Location = new Point(ResourceReader.ReadInt32(43768), ResourceReader.ReadInt32(43772));
            saveDyListChanges.Name = StringTable.ReadInternedString(93228);
            saveDyListChanges.Size = new Size(ResourceReader.ReadInt32(43776), ResourceReader.ReadInt32(43780));
            saveDyListChanges.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(43784);
            saveDyListChanges.TabIndex = ResourceReader.ReadInt32(43788);
            saveDyListChanges.Text = StringTable.ReadInternedString(138770);
            saveDyListChanges.Click += new EventHandler(updateTable);

            AcceptButton = updateButton;
            ClientSize = new Size(ResourceReader.ReadInt32(43792), ResourceReader.ReadInt32(43796));
            Controls.Add(saveDyListChanges);
            Controls.Add(dymoSelections);
            Controls.Add(dymoPrinters);
            Controls.Add(settingsHash);
            Controls.Add(labelPathHeader);
            Controls.Add(labelAliasHeader);
            Controls.Add(updateButton);
            Controls.Add(addButton);
            Controls.Add(alias);
            Controls.Add(label2);
            Controls.Add(fileButton);
            Controls.Add(path);
            Controls.Add(label1);
            Controls.Add(labels);
            DoubleBuffered = ResourceReader.ReadInt32(43800) != 0;
            FormBorderStyle = (FormBorderStyle)ResourceReader.ReadInt32(43804);
            Icon = (Icon)resources.GetObject(StringTable.ReadInternedString(52645));
            MaximizeBox = ResourceReader.ReadInt32(43808) != 0;
            MinimizeBox = ResourceReader.ReadInt32(43812) != 0;
            Name = StringTable.ReadInternedString(138825);
            ShowIcon = ResourceReader.ReadInt32(43816) != 0;
            StartPosition = (FormStartPosition)ResourceReader.ReadInt32(43820);
            Text = StringTable.ReadInternedString(138842);
            Load += new EventHandler(AddLabel_Load);
            ((ISupportInitialize)labels).EndInit();
            DySelectionRightClickMenu.ResumeLayout(ResourceReader.ReadInt32(43824) != 0);
            ((ISupportInitialize)dymoSelections).EndInit();
            aliasRightClickMenu.ResumeLayout(ResourceReader.ReadInt32(43828) != 0);
            ResumeLayout(ResourceReader.ReadInt32(43832) != 0);
            PerformLayout();
        }
    }
}
