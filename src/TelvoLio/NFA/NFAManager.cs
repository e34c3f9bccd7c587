/*
 * Builds a DotNetBar office form that, when it loads, pulls rows through one database connection
 * into DataTable fields and binds them to SuperGrid controls on a tabbed layout. The constructor
 * first writes its flag to the static Global state and then runs the designer setup, so everything
 * created there sees the new value. On load, column setup runs first. Two tables are then filled
 * from the same resource-held SQL string with different numeric arguments and bound to detailGrid
 * and summaryGrid. The catalog load follows, and a last call acts on tabControl, with the table
 * fields and the database field shared across these steps.
 */
#region using statements

using System;
using System.Data;
using System.Windows.Forms;
using System.Timers;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;

using DevComponents.DotNetBar.Controls;
using App.Singletons;

#endregion

namespace TelvoLio.NFA {
    public partial class NFAManager : DevComponents.DotNetBar.OfficeForm {
        
        /// <summary>
        /// Replaced on each LoadFirstTable call by the table that call fetches. That same object
        /// becomes detailGrid's data source, so the grid shows this exact table instance until the
        /// next load.
        /// </summary>
        private System.Data.DataTable FirstTable;
        
        /// <summary>
        /// Follows the same pattern as FirstTable, but LoadSecondTable fills it and binds it to
        /// summaryGrid.
        /// </summary>
        private System.Data.DataTable SecondTable;
        
        private System.Data.DataTable CatalogTable;
        
        private System.Data.DataTable FourthTable;
        
        private System.Data.DataTable FifthTable;
        
        private System.Data.DataTable LookupResults;
        
        private System.Data.DataTable ItemTable;
        
        private System.Data.DataTable EighthTable;
        
        private System.Data.DataTable NinthTable;
        
        private System.Data.DataTable TenthTable;
        
        /// <summary>
        /// One connection object is built per form instance when the field initializer runs, before
        /// the constructor body. Both table loaders pass this same instance to
        /// CommandBuilder.Invoke.
        /// </summary>
        private DBConnect database = new DBConnect("BRAVATEC");
        
        private int FirstCount;
        
        private int SecondCount;
        
        private int recordId;
        
        /// <summary>
        /// Starts as an empty string rather than null, so code that reads it before any assignment
        /// still gets a usable string.
        /// </summary>
        private string defaultText = string.Empty;
        
        private System.ComponentModel.IContainer componentContainer;
        
        private DevComponents.DotNetBar.PanelEx mainPanel;
        
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        
        private DevComponents.DotNetBar.SuperTabControlPanel firstTabPanel;
        
        private DevComponents.DotNetBar.SuperTabItem firstTabItem;
        
        private DevComponents.DotNetBar.SuperTabControlPanel secondTabPanel;
        
        private DevComponents.DotNetBar.SuperTabItem secondTabItem;
        
        private DevComponents.DotNetBar.SuperTabControlPanel thirdTabPanel;
        
        private DevComponents.DotNetBar.SuperTabItem thirdTabItem;
        
        private DevComponents.DotNetBar.PanelEx topPanel;
        
        private DevComponents.DotNetBar.PanelEx bottomPanel;
        
        private DevComponents.DotNetBar.PanelEx sidePanel;
        
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl CatalogGrid;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn5;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn6;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn7;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn8;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn9;
        
        private System.Windows.Forms.ImageList iconImages;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FirstGridColumn10;
        
        /// <summary>
        /// Differs from summaryGrid only by letter case. LoadSecondTable binds summaryGrid, not
        /// this field.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl SummaryGrid;
        
        private System.Windows.Forms.Panel filterPanel;
        
        private System.Windows.Forms.TableLayoutPanel filterLayoutPanel;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox1;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox2;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox3;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox4;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox5;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox6;
        
        private DevComponents.DotNetBar.ButtonX searchButton;
        
        private DevComponents.DotNetBar.ButtonX clearButton;
        
        private DevComponents.DotNetBar.LabelX FilterLabel1;
        
        private DevComponents.DotNetBar.LabelX FilterLabel2;
        
        private DevComponents.DotNetBar.LabelX FilterLabel3;
        
        private DevComponents.DotNetBar.LabelX FilterLabel4;
        
        private DevComponents.DotNetBar.LabelX FilterLabel5;
        
        private DevComponents.DotNetBar.LabelX FilterLabel6;
        
        private DevComponents.DotNetBar.LabelX FilterLabel7;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox7;
        
        private DevComponents.DotNetBar.LabelX FilterLabel8;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox8;
        
        private DevComponents.DotNetBar.LabelX FilterLabel9;
        
        private TelvoLio.Controls.TextBoxBase filterTextBox9;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FilterGridColumn1;
        
        private System.Windows.Forms.OpenFileDialog fileDialog;
        
        private System.Windows.Forms.ImageList imageListSecond;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ExtraGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ExtraGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ExtraGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ExtraGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ExtraGridColumn5;
        
        private System.Windows.Forms.ContextMenuStrip firstContextMenu;
        
        private System.Windows.Forms.ToolStripMenuItem firstMenuItem;
        
        private DevComponents.DotNetBar.SuperTooltip tooltip;
        
        private System.Windows.Forms.TableLayoutPanel secondLayoutPanel;
        
        private System.Windows.Forms.Panel secondPanel;
        
        private System.Windows.Forms.TableLayoutPanel thirdLayoutPanel;
        
        private TelvoLio.Controls.TextBoxBase FirstCodeBox;
        
        private TelvoLio.Controls.TextBoxBase SecondCodeBox;
        
        private TelvoLio.Controls.TextBoxBase OwnerBox;
        
        private TelvoLio.Controls.TextBoxBase CodeBox;
        
        private TelvoLio.Controls.TextBoxBase DateBox;
        
        private TelvoLio.Controls.TextBoxBase SixthCodeBox;
        
        private DevComponents.DotNetBar.ButtonX detailButton;
        
        private DevComponents.DotNetBar.LabelX DetailLabel1;
        
        private DevComponents.DotNetBar.LabelX DetailLabel2;
        
        private DevComponents.DotNetBar.LabelX DetailLabel3;
        
        private DevComponents.DotNetBar.LabelX DetailLabel4;
        
        private DevComponents.DotNetBar.LabelX DetailLabel5;
        
        private DevComponents.DotNetBar.LabelX DetailLabel6;
        
        private DevComponents.DotNetBar.LabelX DetailLabel7;
        
        private TelvoLio.Controls.TextBoxBase ReferenceBox;
        
        private DevComponents.DotNetBar.LabelX DetailLabel8;
        
        private TelvoLio.Controls.TextBoxBase EighthCodeBox;
        
        private DevComponents.DotNetBar.LabelX DetailLabel9;
        
        private TelvoLio.Controls.TextBoxBase NinthCodeBox;
        
        /// <summary>
        /// The grid that LoadSecondTable binds to SecondTable.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl summaryGrid;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn5;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn6;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn7;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn8;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn9;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn10;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn ThirdGridColumn11;
        
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl ItemGrid;
        
        private System.Windows.Forms.TableLayoutPanel fourthLayoutPanel;
        
        /// <summary>
        /// Bound to FirstTable by LoadFirstTable. It is a different field from DetailGrid, whose
        /// name differs only by case.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl detailGrid;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn5;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn6;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn7;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn8;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn9;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn10;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn11;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn12;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn13;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn14;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn15;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn16;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn17;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn18;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn19;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn FifthGridColumn20;
        
        /// <summary>
        /// Distinct from detailGrid; neither loader here binds a table to this grid.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl DetailGrid;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn5;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn6;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn7;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn8;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SixthGridColumn9;
        
        private System.Windows.Forms.ContextMenuStrip secondContextMenu;
        
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem secondMenuItem3;
        
        private DevComponents.DotNetBar.ButtonX addButton;
        
        private DevComponents.DotNetBar.ButtonX removeButton;
        
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        
        private DevComponents.DotNetBar.SuperTabControlPanel fourthTabPanel;
        
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl recordGrid;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn1;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn2;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn3;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn4;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn5;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn6;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn7;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn8;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn9;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn10;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn11;
        
        private DevComponents.DotNetBar.SuperGrid.GridColumn SeventhGridColumn12;
        
        private DevComponents.DotNetBar.SuperTabItem fourthTabItem;
        
        public NFAManager(bool Manufacturing) {
            // The flag is stored on the shared Global state before InitializeComponent runs, so
            // anything the designer code or later handlers read from it already sees this screen's
            // value. Because it is static, opening a second manager with a different argument
            // changes it for every open instance.
            Global._Manufacturing = Manufacturing;
            InitializeComponent();
        }
        
        /// <summary>
        /// The steps run one after another on the UI thread. If one throws, the rest of this
        /// handler does not run, so a failure in the first load leaves both grids unbound and skips
        /// the catalog load.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e) {
            // Runs before any table is bound, so whatever it sets on the grids is already in place
            // when the data sources are assigned.
            ConfigureGridColumns();
            // The two loaders share only the database field and do not read each other's tables.
            // Swapping them changes only which grid is filled first.
            LoadFirstTable();
            LoadSecondTable();
            LoadCatalog();
            // Runs last, after all three loads, with the tab control and a value from Constants.
            // Moving it earlier would run it before the grids have their data.
            SingletonHolder0563.Invoke(tabControl, Constants.GetValue(15460));
        }
        
        /// <summary>
        /// Windows reads these parameters when the window handle is created, so the extra style
        /// applies from creation onward. A change here takes effect only for a newly created
        /// handle.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // A bitwise OR keeps every extended style bit the base form already set and adds
                // the constant's bits. Assigning the constant directly would drop the base bits.
                cp.ExStyle = (cp.ExStyle | Constants.GetValue(15464));
                return cp;
            }
        }
        
        /// <summary>
        /// The form's Name is the only argument, so the help shown depends on that string alone.
        /// Renaming the form changes what ShowHelp receives.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
            Util.ShowHelp(this.Name);
        }
        
        /// <summary>
        /// Fetches a fresh table and rebinds it each time it is called. A repeat call replaces
        /// FirstTable and the grid's source instead of adding rows to the old table.
        /// </summary>
        private void LoadFirstTable() {
            // Uses the same resource string as LoadSecondTable, so the two loads differ only in
            // the Constants values passed on the next line.
            string strSQL = ResourceStrings.GetString(31398);
            // The last argument is a bool made by testing a constant against zero: any nonzero
            // value gives true, and zero gives false. The three empty strings are passed exactly
            // as written.
            FirstTable = CommandBuilder.Invoke(database, strSQL, Constants.GetValue(15468), Constants.GetValue(15472), "", "", "", Constants.GetValue(15476) != 0);
            // Runs on the table before it is bound, so whatever this call changes is already in
            // place when the grid first reads the table. Both loaders pass the same resource
            // string here.
            SingletonHolder0492.Invoke(FirstTable, ResourceStrings.GetString(33080));
            // The grid takes the table object itself. Later changes to FirstTable's rows show in
            // detailGrid, but assigning a new table to the field does not rebind the grid unless
            // this line runs again.
            detailGrid.PrimaryGrid.DataSource = FirstTable;
        }
        
        /// <summary>
        /// Mirrors LoadFirstTable step for step; only the three Constants values and the target
        /// grid differ. Keep the two loaders in step when editing either one.
        /// </summary>
        private void LoadSecondTable() {
            string strSQL = ResourceStrings.GetString(31398);
            // Has the same call shape as in LoadFirstTable, with its own pair of constants and its
            // own zero test for the final bool.
            SecondTable = CommandBuilder.Invoke(database, strSQL, Constants.GetValue(15480), Constants.GetValue(15484), "", "", "", Constants.GetValue(15488) != 0);
            // Applied before binding, just as in LoadFirstTable, so summaryGrid never sees the
            // table before this call has run.
            SingletonHolder0492.Invoke(SecondTable, ResourceStrings.GetString(33080));
            // The target is summaryGrid in lowercase; SummaryGrid is a separate field that stays
            // unbound here.
            summaryGrid.PrimaryGrid.DataSource = SecondTable;
        }
    }
}
