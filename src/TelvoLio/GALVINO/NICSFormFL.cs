/*
 * A WinForms window, built on the DotNetBar OfficeForm, that holds a navigation pane, a web
 * browser, two data grids with 28 text columns, context menus and timers, all declared here as
 * fields. Field initializers run first and read the page size, sort column and array lengths from
 * Helpers.ResourceBlob. The constructor then builds the controls through InitializeComponent2 and
 * only afterwards passes refreshControl and the user id to the session settings and writes an
 * access log entry for that user.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
    {
        private long alertCounter;
        private List<Status_Model> statusRecords;
        private Form4473 currentRecord;
        private IContainer components;
        private NavigationPane navigationPane;
        private NavigationPanePanel navigationPanePanel;
        private ButtonItem navigationButton;
        private WebBrowser browser;
        private ContextMenuStrip browserContextMenu;
        private ToolStripMenuItem browserMenuItem1;
        private ToolStripMenuItem browserMenuItem2;
        private ToolStripMenuItem browserMenuItem3;
        private ToolStripSeparator browserMenuSeparator1;
        private ToolStripMenuItem browserMenuItem4;
        private Timer alertTimer;
        private ToolStripSeparator toolMenuSeparator1;
        private ToolStripMenuItem toolMenuItem1;
        private ToolStripMenuItem reprintMenuItem;
        private ToolStripMenuItem toolMenuItem3;
        private ToolStripMenuItem previewMenuItem;
        private TableLayoutPanel layoutPanel;
        private DataGridViewX dataGrid2;
        private DataGridViewX dataGrid;
        private TimerControl refreshControl;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem gridMenuItem1;
        private ToolStripMenuItem gridMenuItem2;
        private ToolStripMenuItem gridMenuItem3;
        private ToolStripMenuItem gridMenuItem4;
        private ToolStripSeparator gridMenuSeparator1;
        private ToolStripMenuItem gridMenuItem5;
        private ToolStripSeparator gridMenuSeparator2;
        private ToolStripMenuItem gridMenuItem6;
        private ToolStripMenuItem gridMenuItem7;
        private DataGridViewTextBoxColumn gridColumn1;
        private DataGridViewTextBoxColumn gridColumn2;
        private DataGridViewTextBoxColumn gridColumn3;
        private DataGridViewTextBoxColumn gridColumn4;
        private DataGridViewTextBoxColumn gridColumn5;
        private DataGridViewTextBoxColumn gridColumn6;
        private DataGridViewTextBoxColumn gridColumn7;
        private DataGridViewTextBoxColumn gridColumn8;
        private DataGridViewTextBoxColumn gridColumn9;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private DataGridViewTextBoxColumn gridColumn16;
        private DataGridViewTextBoxColumn gridColumn17;
        private DataGridViewTextBoxColumn gridColumn18;
        private DataGridViewTextBoxColumn gridColumn19;
        private DataGridViewTextBoxColumn gridColumn20;
        private DataGridViewTextBoxColumn gridColumn21;
        private DataGridViewTextBoxColumn gridColumn22;
        private DataGridViewTextBoxColumn gridColumn23;
        private DataGridViewTextBoxColumn gridColumn24;
        private DataGridViewTextBoxColumn gridColumn25;
        private DataGridViewTextBoxColumn gridColumn26;
        private DataGridViewTextBoxColumn gridColumn27;
        private DataGridViewTextBoxColumn gridColumn28;
        /// <summary>
        /// These initializers run before the constructor body, so the values read from the blob are
        /// fixed before any control exists.
        /// </summary>
        private DataAccess dataAccess = new DataAccess();
        private int defaultPageSize = Helpers.ResourceBlob.ReadInt32(24416);
        private int detailSortColumn = Helpers.ResourceBlob.ReadInt32(24420);
        /// <summary>
        /// Each array gets its length from its own blob read, so the three arrays need not be the
        /// same size. Every element starts as null until something fills it.
        /// </summary>
        private string[] columnHeaders = new string[Helpers.ResourceBlob.ReadInt32(24424)];
        private string[] columnKeys = new string[Helpers.ResourceBlob.ReadInt32(24428)];
        private string[] columnFormats = new string[Helpers.ResourceBlob.ReadInt32(24432)];
        /// <summary>
        /// Starts empty rather than null, so string operations on it need no null check before a
        /// search is entered.
        /// </summary>
        private string searchText = string.Empty;

        /// <summary>
        /// No UI controls are built before the first line below runs.
        /// </summary>
        public NICSFormFL(int user_id)
        {
            // Must run before the next call, because refreshControl is not assigned by any line
            // shown here. Whatever value it holds after this call is what the session settings
            // receive.
            InitializeComponent2();
            Helpers.SingletonHolder66.UpdateSessionSettings(refreshControl, user_id);
            // Logging comes after the settings update, so a constructor that throws earlier writes
            // no access entry.
            Helpers.InstanceHolder102.AccessLog(user_id);
        }
    }
}
