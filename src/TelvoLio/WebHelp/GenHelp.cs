/*
 * Opens an in-app help window for a calling form or user control, or for a URL the caller
 * supplies. The form and control constructors first fill an in-memory table of name and URL pairs
 * and then show help; the URL constructor skips the table and shows help at once. ShowHelp looks
 * up the caller's Name in that table when no URL is set and reuses an already open window whose
 * name matches a resource string. It then shows, sizes, raises and activates that window on the
 * URL.
 */
namespace TelvoLio.WebHelp {
    using System;
    using System.Linq;
    using System.Data;
    using System.Windows.Forms;
    using Singletons;

    public class GenHelp : IDisposable {
        /// <summary>
        /// Set only inside Dispose(bool); no other member reads it.
        /// </summary>
        bool disposed;
        UserControl callingUC;
        Form callingForm;
        string helpUrl = string.Empty;
        /// <summary>
        /// Filled by LoadHelpUrls and queried by ShowHelp; it stays empty on the forced-URL path.
        /// </summary>
        DataTable helpUrlsDT = new DataTable();
        /// <summary>
        /// LoadHelpUrls must run before ShowHelp, because ShowHelp filters helpUrlsDT and would
        /// find no rows in an empty table.
        /// </summary>
        public GenHelp(Form callingForm) {
            CallingForm = callingForm;
            LoadHelpUrls();
            ShowHelp();
        }
        public GenHelp(UserControl callingUC) {
            CallingUC = callingUC;
            LoadHelpUrls();
            ShowHelp();
        }
        /// <summary>
        /// The table is not loaded here, so this path relies on a non-empty forcedUrl: ShowHelp
        /// skips the lookup only when HelpUrl is non-empty.
        /// </summary>
        public GenHelp(string forcedUrl) {
            HelpUrl = forcedUrl;
            ShowHelp();
        }
        public string HelpUrl {
            get { return helpUrl; }
            set { helpUrl = value; }
        }
        public UserControl CallingUC {
            get { return callingUC; }
            set { callingUC = value; }
        }
        public Form CallingForm {
            get { return callingForm; }
            set { callingForm = value; }
        }
        public DataTable HelpUrlsDT {
            get { return helpUrlsDT; }
            set { helpUrlsDT = value; }
        }
        /// <summary>
        /// Resolves the URL and displays it, working on one HelpForm instance. A new HelpForm is
        /// created first and is replaced only when the lookup branch finds an open form with the
        /// matching name. A forced URL therefore always gets a fresh window.
        /// </summary>
        void ShowHelp() {
            HelpForm helpForm = new HelpForm();
            // The lookup runs only when no URL has been set, so a forced URL bypasses both the
            // table and the search for an open window.
            if (string.IsNullOrEmpty(HelpUrl)) {
                DataRow[] rows;
                int i;
                DataRow formRow, controlRow;
                // A calling form takes precedence; the else branch uses callingUC. This assumes a
                // control was passed whenever no form was.
                if (callingForm != null) {
                    Console.WriteLine(StringTable.ReadInternedString(46186), callingForm.Name);
                    // The filter expression is built by wrapping the form's Name between two
                    // resource strings and matching it against the name column of helpUrlsDT.
                    rows = helpUrlsDT.Select(StringTable.ReadInternedString(46237) + callingForm.Name + StringTable.ReadInternedString(46264));
                    // The start index and step come from resource values. Each visited row
                    // overwrites helpUrl, so when several rows match, the last one visited decides
                    // the URL. If nothing matches, helpUrl keeps its prior value.
                    for (i = ResourceReader.ReadInt32(4092); i < rows.Length; i += ResourceReader.ReadInt32(4100)) {
                        formRow = rows[i];
                        helpUrl = formRow[ResourceReader.ReadInt32(4096)].ToString();
                    }
                } else {
                    // Uses the same filter wrapping as the form branch, applied to the user
                    // control's Name.
                    rows = helpUrlsDT.Select(StringTable.ReadInternedString(46237) + callingUC.Name + StringTable.ReadInternedString(46264));
                    for (i = ResourceReader.ReadInt32(4104); i < rows.Length; i += ResourceReader.ReadInt32(4112)) {
                        controlRow = rows[i];
                        helpUrl = controlRow[ResourceReader.ReadInt32(4108)].ToString();
                    }
                }
                // Searches Application.OpenForms so that a help window already on screen is reused
                // instead of opened a second time.
                foreach (Form openForm in Application.OpenForms) {
                    if (openForm.Name == StringTable.ReadInternedString(46267)) {
                        helpForm = openForm as HelpForm;
                        break;
                    }
                }
            }
            // The property is assigned before Show so the window has its URL when it first
            // appears.
            helpForm.HelpUrl = helpUrl;
            helpForm.Show();
            // The window state comes from a resource value and is set after Show, which also
            // restores a reused window.
            helpForm.WindowState = (FormWindowState)ResourceReader.ReadInt32(4116);
            helpForm.BringToFront();
            // The result of Focus is kept only in a local. Activate then gives the window input
            // focus as the active form.
            bool focused = helpForm.Focus();
            helpForm.Activate();
        }
        /// <summary>
        /// Frees no resources; it only assigns the disposed flag from a resource value, whatever
        /// its earlier state.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposed) {
            }
            disposed = ResourceReader.ReadInt32(4120) != 0;
        }
        /// <summary>
        /// Passes a resource-derived flag as disposing. It suppresses finalization even though the
        /// class declares no finalizer.
        /// </summary>
        public void Dispose() {
            Dispose(ResourceReader.ReadInt32(4124) != 0);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Builds a name-to-URL lookup with two string columns. Calling it twice on the same table
        /// would throw, because Columns.Add rejects a column name that already exists.
        /// </summary>
        void LoadHelpUrls() {
            DataColumn formColumn = helpUrlsDT.Columns.Add(StringTable.ReadInternedString(46312), typeof(string));
            DataColumn urlColumn = helpUrlsDT.Columns.Add(StringTable.ReadInternedString(46331), typeof(string));
            // Inserting at Rows.Count appends each row, so the table keeps the order written here.
            // Rows sharing a name key, such as id 46348 here and again below, are all returned by
            // Select.
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46348), StringTable.ReadInternedString(46367)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46509), StringTable.ReadInternedString(46540)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46682), StringTable.ReadInternedString(46711)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46838), StringTable.ReadInternedString(46859)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46976), StringTable.ReadInternedString(46997)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47114), StringTable.ReadInternedString(47143)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47270), StringTable.ReadInternedString(47289)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47425), StringTable.ReadInternedString(47446)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47573), StringTable.ReadInternedString(47598)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47732), StringTable.ReadInternedString(47743)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(47860), StringTable.ReadInternedString(47889)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48035), StringTable.ReadInternedString(48066)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48196), StringTable.ReadInternedString(48221)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48359), StringTable.ReadInternedString(48376)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48493), StringTable.ReadInternedString(48514)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48627), StringTable.ReadInternedString(48652)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48769), StringTable.ReadInternedString(48806)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(48942), StringTable.ReadInternedString(48965)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(49099), StringTable.ReadInternedString(49112)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(49242), StringTable.ReadInternedString(49269)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(49443), StringTable.ReadInternedString(49470)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(49636), StringTable.ReadInternedString(49669)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(49837), StringTable.ReadInternedString(49866)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50004), StringTable.ReadInternedString(50033)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50179), StringTable.ReadInternedString(50198)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50364), StringTable.ReadInternedString(50397)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50545), StringTable.ReadInternedString(50568)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(46348), StringTable.ReadInternedString(50718)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50825), StringTable.ReadInternedString(50864)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(50971), StringTable.ReadInternedString(51008)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51115), StringTable.ReadInternedString(51152)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51259), StringTable.ReadInternedString(51288)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51387), StringTable.ReadInternedString(51408)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51497), StringTable.ReadInternedString(51526)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51653), StringTable.ReadInternedString(51678)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51781), StringTable.ReadInternedString(51814)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(51913), StringTable.ReadInternedString(51956)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(52071), StringTable.ReadInternedString(52108)), helpUrlsDT.Rows.Count);
            helpUrlsDT.Rows.InsertAt(NewHelpUrlRow(StringTable.ReadInternedString(52213), StringTable.ReadInternedString(52244)), helpUrlsDT.Rows.Count);
            // AcceptChanges marks every appended row as Unchanged, so the table starts with no
            // pending edits.
            helpUrlsDT.AcceptChanges();
        }
        /// <summary>
        /// Creates a row with the table's schema without adding it; the caller appends it. The
        /// columns are named by the same string ids that LoadHelpUrls adds, so those columns must
        /// exist before this is called.
        /// </summary>
        DataRow NewHelpUrlRow(string formName, string url) {
            DataRow row = helpUrlsDT.NewRow();
            row[StringTable.ReadInternedString(46312)] = formName;
            row[StringTable.ReadInternedString(46331)] = url;
            return row;
        }
    }
}
