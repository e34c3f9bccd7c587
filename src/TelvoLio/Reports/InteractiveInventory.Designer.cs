// Designer part of InteractiveInventory, written in its plainest working form from the window's own code (the
// designer file is not in the tree): the controls, fields and events its parts use.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.Reports
{
    public partial class InteractiveInventory
    {
        private IContainer components;
        private SuperGridControl resultGrid;
        private TextBoxX searchTextBox;
        private Slider sizeSlider;
        private TextBoxX sizeTextBox;
        private DataGridViewX inventoryGrid;
        private PrintDocument printDocument;
        private DevComponents.DotNetBar.ButtonX buttonUpdateColors;
        private DevComponents.DotNetBar.ButtonX buttonPrint;
        private DevComponents.DotNetBar.ButtonX buttonPrintLabels;
        private DevComponents.DotNetBar.ButtonX buttonDelete;
        private FlowLayoutPanel toolPanel;

        private readonly DBConnect dbConnection = new DBConnect();
        private DataTable inventoryTable = new DataTable();
        private StringFormat stringFormat;
        private readonly List<string> printHeaderList = new List<string>();
        private readonly List<string> printFooterList = new List<string>();
        private int printRowIndex;
        private int pageHeightLimit;
        private bool fitToPage;
        private bool printHeaders;
        private int totalColumnWidth;
        private global::DYMO.Label.Framework.ILabel currentLabel;

        /// <summary>Lists the stock on open, as the Refresh button reads it.</summary>
        public InteractiveInventory()
        {
            InitializeComponent();
            inventoryTable = DBLogic.SelectPropInventoryInfo(dbConnection);
            resultGrid.PrimaryGrid.DataSource = inventoryTable;
        }

        /// <summary>Opens the window under a name its opener gives (kept as the window's Tag, which the help looks up).</summary>
        public InteractiveInventory(string mode) : this()
        {
            Tag = mode;
        }

        private void InitializeComponent()
        {
            components = new Container();
            resultGrid = new SuperGridControl();
            searchTextBox = new TextBoxX();
            sizeSlider = new Slider();
            sizeTextBox = new TextBoxX();
            inventoryGrid = new DataGridViewX();
            printDocument = new PrintDocument();
            buttonUpdateColors = new DevComponents.DotNetBar.ButtonX();
            buttonPrint = new DevComponents.DotNetBar.ButtonX();
            buttonPrintLabels = new DevComponents.DotNetBar.ButtonX();
            buttonDelete = new DevComponents.DotNetBar.ButtonX();
            toolPanel = new FlowLayoutPanel();
            SuspendLayout();

            toolPanel.Dock = DockStyle.Top;
            toolPanel.Height = 34;
            searchTextBox.Name = "searchTextBox";
            searchTextBox.Width = 220;
            buttonUpdateColors.Name = "buttonUpdateColors";
            buttonUpdateColors.Text = "Refresh";
            buttonUpdateColors.Click += btnUpdateColors_Click;
            buttonPrint.Name = "buttonPrint";
            buttonPrint.Text = "Print";
            buttonPrint.Click += PrintButton_Click;
            buttonPrintLabels.Name = "buttonPrintLabels";
            buttonPrintLabels.Text = "Print Labels";
            buttonPrintLabels.Click += PrintLabels;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Text = "Delete";
            buttonDelete.Click += ConfirmDeleteSelected;
            sizeSlider.Name = "sizeSlider";
            sizeSlider.Minimum = 6;
            sizeSlider.Maximum = 24;
            sizeSlider.Value = 9;
            sizeSlider.ValueChanged += SizeSlider_ValueChanged;
            sizeTextBox.Name = "sizeTextBox";
            sizeTextBox.Width = 40;
            sizeTextBox.ReadOnly = true;
            toolPanel.Controls.AddRange(new Control[] { searchTextBox, buttonUpdateColors, buttonPrint, buttonPrintLabels, buttonDelete, sizeSlider, sizeTextBox });

            resultGrid.Name = "resultGrid";
            resultGrid.Dock = DockStyle.Fill;
            resultGrid.CellClick += ResultGrid_CellClick;
            resultGrid.CellValueChanged += ResultGrid_CellValueChanged;

            inventoryGrid.Name = "inventoryGrid";
            inventoryGrid.Visible = false;

            printDocument.BeginPrint += printDocument_BeginPrint;

            ClientSize = new Size(1000, 600);
            Controls.Add(resultGrid);
            Controls.Add(inventoryGrid);
            Controls.Add(toolPanel);
            Name = "InteractiveInventory";
            Text = "Interactive Inventory";
            Closing += OnFormClosing;
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Whether the inventory has been read into the grid.</summary>
        private bool IsLoaded()
        {
            return inventoryTable != null && inventoryTable.Rows.Count > 0;
        }

        /// <summary>Redraws the grid after a cell changed.</summary>
        private void cd5d54f4e42d883543cb4d5a1001f41d4()
        {
            resultGrid.Refresh();
        }

        /// <summary>Shows the grid's text at the size the slider sets.</summary>
        private void c0291bcc68eabb9530b3072e24edc33f2()
        {
            resultGrid.Font = new Font(resultGrid.Font.FontFamily, sizeSlider.Value);
        }
    }

    /// <summary>The inventory window's table steps.</summary>
    internal static class UtilityLogic
    {
        public static DataTable CopyDataTable(DataTable table)
        {
            return table == null ? new DataTable() : table.Copy();
        }

        public static void ClearDataTable(DataTable table)
        {
            if (table != null)
            {
                table.Clear();
            }
        }
    }

    internal static class DBLogic
    {
        /// <summary>
        /// The firearms in stock (not disposed of), in the column order the labels print them: SKU, importer, serial,
        /// model, ID, manufacturer, caliber, last inventory check, finish, type, condition, and the Selected mark.
        /// </summary>
        public static DataTable SelectPropInventoryInfo(DBConnect db)
        {
            return db.Select("SELECT sku AS SKU, importer AS Importer, serial AS Serial, model AS Model, id AS ID, Manufacturer, caliber AS Caliber, last_inventory AS LastInventory, finish AS Finish, type AS Type, condition AS Condition, 0 AS Selected FROM firearms WHERE dispositiondate IS NULL ORDER BY Manufacturer, model", 0, 0, "", "", "", false);
        }
    }
}

namespace TelvoLio
{
    /// <summary>The program's database server settings (its connection string).</summary>
    public sealed class SystemSettings
    {
        public string DBHost { get; set; }
        public string DBUsername { get; set; }
        public string DBPassword { get; set; }
        public bool CheckDBCert { get; set; }
    }

    public partial class DBConnect
    {
        public SystemSettings GetSystemSettingsRow()
        {
            System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString());
            return new SystemSettings { DBHost = builder.DataSource, DBUsername = builder.UserID, DBPassword = builder.Password, CheckDBCert = builder.TrustServerCertificate };
        }

        /// <summary>A connection string to the server with these credentials (and database, when one is given).</summary>
        public string Connect(string host, string userName, string password, string database, bool trustServerCertificate)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
            builder.DataSource = host;
            builder.UserID = userName;
            builder.Password = password;
            if (!string.IsNullOrEmpty(database))
            {
                builder.InitialCatalog = database;
            }
            builder.TrustServerCertificate = trustServerCertificate;
            return builder.ConnectionString;
        }

        /// <summary>The folder the program runs from (with a closing separator), where its label files are kept.</summary>
        public string GetDrivePath()
        {
            string folder = System.AppDomain.CurrentDomain.BaseDirectory;
            return folder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? folder : folder + System.IO.Path.DirectorySeparatorChar;
        }
    }
}
