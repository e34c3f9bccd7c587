/*
 * Shows the customers that have scrap records in a grid and narrows them by a prefix typed into a
 * text box. Each activation reloads the table through Utility.GetCustomers and wraps it in a new
 * DataView, which keeps the previous view's filter. The radio buttons set sFilterType, which picks
 * the column the TextChanged handler filters on. Those handlers and the TextChanged handler both
 * write customers.RowFilter, so they depend on Activated having built the view first.
 * Double-clicking a row loads that customer's scrap data, shows ScrapForm modally, and then
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;

namespace TelvoLio.Scrap
{
    /// <summary>
    /// Lists customers with scrap records. The grid binds to customers, a DataView over the table
    /// that GetCustomers returns.
    /// </summary>
    public class ScrapManager : OfficeForm
    {
        /// <summary>
        /// Replaced on each reload, so code must not keep an old reference to it; the grid and the
        /// filter handlers always read the field.
        /// </summary>
        private DataView customers=null;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelEx panelAdvSearch;
        private LabelX labelX2;
        private LabelX labelXCriteria;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtToDate;
        public TextBoxX textBoxFilter;
        private LabelX labelXFilterBy;
        private GroupPanel groupPanel3;
        private RadioButton rbName;
        private RadioButton rbCertType;
        private RadioButton rbLicenseNo;
        private RadioButton rbAddress;
        private RadioButton rbDescription;
        private Panel panelData;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgListCustomers;
        private DataGridViewTextBoxColumn txtCJFLID;
        private DataGridViewTextBoxColumn txtCJFLName;
        private DataGridViewTextBoxColumn txtLicenseNo;
        private DataGridViewTextBoxColumn txtLicenseType;
        private DataGridViewTextBoxColumn txtCJFLAddress;
        private DataGridViewTextBoxColumn txtCJFLPhone;
        private DataGridViewTextBoxColumn txtCJFLEMail;
        private DataGridViewTextBoxColumn txtRecordCount;


        /// <summary>
        /// Holds the table for the row most recently double-clicked and is overwritten on each
        /// double-click.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One connection object, built once per form, serves both the list query and the scrap
        /// form query.
        /// </summary>
        readonly DBConnect dbConnect = new DBConnect(Program.ConnectionString);
        /// <summary>
        /// Passed as the command text to Utility.GetCustomers for the list.
        /// </summary>
        private string sCustomerListProc = Constants.SP_FILTER_SCRAP_CUSTOMERS;
        /// <summary>
        /// Must equal one of the case labels in txtfiltertext_TextChanged. Its starting value
        /// matches rbDescription, which is checked in InitializeComponent.
        /// </summary>
        private string sFilterType = "Description";
        public ScrapManager(int _userId)
        {
            // Sets the shared user id before any control is built.
            Program.UserId = _userId;
            // The form's own Activated and VisibleChanged handlers are attached only at the end of
            // InitializeComponent.
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every activation, including when the modal scrap form closes. Each call builds a
        /// new DataView, which takes over the old view's RowFilter, so the typed filter stays applied.
        /// </summary>
        private void Manager_Activated(object sender, EventArgs e)
        {
            getCustomerList();
        }

        /// <summary>
        /// Both panels are hidden in InitializeComponent and only made visible here.
        /// </summary>
        private void Manager_VisibleChanged(object sender, EventArgs e)
        {
            panelAdvSearch.Visible = true;
            panelData.Visible = true;
            // Rows[0] would throw on an empty grid.
            if (dgListCustomers.RowCount > 0)
            {
                dgListCustomers.Rows[0].Selected = true;
            }
           
        }

        private void ScrapManager_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start(AssemblyContent.GetHelpText(this));
        }

        private void getCustomerList()
        {
            string cmdTxt = sCustomerListProc;

            // The right-hand side reads the old view's RowFilter before the field is reassigned.
            // For example, with "Sm" typed under Name, the reloaded view again applies
            // FILTER_LASTNAME LIKE 'Sm*'.
            customers = new DataView(Utility.GetCustomers(dbConnect, cmdTxt, 0, 0, "", "", "", true),
                customers == null ? string.Empty : customers.RowFilter, string.Empty, DataViewRowState.CurrentRows);
            // Rebinding replaces the grid's rows, so any earlier row selection is not kept.
            dgListCustomers.DataSource = customers;
        }


        private void dgListCustomers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Fetches the scrap form table for one customer. The list query uses the same helper
            // with zero ids.
            string cmdTxt = Constants.SP_GET_SCRAP_FORM;
            // Cells["CJFLID"] looks up the hidden column by its Name set in InitializeComponent,
            // and the unbox to int needs that column to hold an int.
            dt = Utility.GetCustomers(dbConnect, cmdTxt, (int)dgListCustomers.Rows[e.RowIndex].Cells["CJFLID"].Value,
                (int)CabinetTypes.Professional, "", "", "", true);
            // The modal form receives the CREATE_NEW_SCRAP_FORM constant, the table just loaded,
            // an empty string and default options.
            ScrapForm viewer = new ScrapForm(Constants.CREATE_NEW_SCRAP_FORM, dt, string.Empty, new ScrapFormOptions());
            DialogResult dr = viewer.ShowDialog();
            // Reloads the list after the dialog closes, whatever it returns.
            getCustomerList();
        }

        private void resetFilter()
        {
            // Setting the text raises TextChanged at once. That handler clears RowFilter before
            // the next line runs.
            textBoxFilter.Text = string.Empty;
            // customers is null until the first Activated. rbDescription is checked in
            // InitializeComponent before its handler is attached, so this does not run during
            // construction.
            customers.RowFilter = string.Empty;
            // Returns the cursor to the filter box so the user can type the text for the newly
            // chosen field.
            textBoxFilter.Focus();
            if (dgListCustomers.RowCount > 0)
            {
                dgListCustomers.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button losing the check and for the one gaining it; only
        /// the one gaining it acts.
        /// </summary>
        private void rbDescription_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDescription.Checked)
            {
                // Clearing textBoxFilter raises TextChanged, which takes the empty-text branch, so
                // the old filter type is never applied; sFilterType is updated afterwards.
                resetFilter();
                sFilterType = "Description";
            }
        }

        private void radioSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                resetFilter();
                sFilterType = "Address";
            }
        }

        private void rbSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLicenseNo.Checked ==true)
            {
                resetFilter();
                sFilterType = "License No";
            }
        }

        private void gCustomer_ActiveChanged(object sender, EventArgs e)
        {
            if (rbCertType.Checked)
            {
                resetFilter();
                sFilterType = "Certificate Type";
            }
        }

        private void gMaster_ActiveChanged(object sender, EventArgs e)
        {
            if (rbName.Checked)
            {
                resetFilter();
                sFilterType = "Name";
            }
        }

        private void txtfiltertext_TextChanged(object sender, EventArgs e)
        {
            // Empty text shows every row, because each case below builds a non-empty pattern.
            if (textBoxFilter.Text == string.Empty)
            {
                customers.RowFilter = string.Empty;
                return;
            }
            // Quotes are doubled and the LIKE wildcards and brackets are bracketed, so typed text
            // such as O'Brien or 5*7 is matched as written.
            string text = Regex.Replace(textBoxFilter.Text, @"[\[\]*%]", "[$0]").Replace("'", "''");
            // Continuing the example, "5*7" becomes "5[*]7", so under Address the filter is
            // FILTER_ADDRESS LIKE '5[*]7*'. An sFilterType that matches no case leaves the
            // previous RowFilter in place.
            switch (sFilterType)
            {
                case "Name":
                    // The trailing * makes a prefix match: typing "Sm" keeps rows whose column
                    // starts with "Sm".
                    customers.RowFilter = string.Format("{0} LIKE '{1}*'", Constants.FILTER_LASTNAME, text);
                    break;
                case "License No":
                    customers.RowFilter = string.Format("{0} LIKE '{1}*'", Constants.FILTER_FFLNO, text);
                    break;
                case "Certificate Type":
                    customers.RowFilter = string.Format("{0} LIKE '{1}*'", Constants.FILTER_FFLTYPEDESC, text);
                    break;
                case "Address":
                    customers.RowFilter = string.Format("{0} LIKE '{1}*'", Constants.FILTER_ADDRESS, text);
                    break;
                case "Description":
                    customers.RowFilter = string.Format("{0} LIKE '{1}*'", Constants.FILTER_FFLNAME, text);
                    break;
                default:
                    break;
            }
            // Setting RowFilter changes which rows are shown. This reselects the first visible
            // one, if any remain.
            if (dgListCustomers.RowCount > 0)
            {
                dgListCustomers.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Only the designer's component container is disposed here, and only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-row layout, with the search panel above the grid. The bound columns use
        /// the same Constants names as the RowFilter expressions, so each filter names a column
        /// present in the table. Each radio button is wired to its own handler, and all five write
        /// to the same sFilterType.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScrapManager));
            tableLayoutPanel1 = new TableLayoutPanel();
            panelAdvSearch = new PanelEx();
            labelX2 = new LabelX();
            labelXCriteria = new LabelX();
            dtToDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            textBoxFilter = new TextBoxX();
            labelXFilterBy = new LabelX();
            groupPanel3 = new GroupPanel();
            rbName = new RadioButton();
            rbCertType = new RadioButton();
            rbLicenseNo = new RadioButton();
            rbAddress = new RadioButton();
            rbDescription = new RadioButton();
            panelData = new Panel();
            dgListCustomers = new DevComponents.DotNetBar.Controls.DataGridViewX();
            txtCJFLID = new DataGridViewTextBoxColumn();
            txtCJFLName = new DataGridViewTextBoxColumn();
            txtLicenseNo = new DataGridViewTextBoxColumn();
            txtLicenseType = new DataGridViewTextBoxColumn();
            txtCJFLAddress = new DataGridViewTextBoxColumn();
            txtCJFLPhone = new DataGridViewTextBoxColumn();
            txtCJFLEMail = new DataGridViewTextBoxColumn();
            txtRecordCount = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            panelAdvSearch.SuspendLayout();
            ((ISupportInitialize)dtToDate).BeginInit();
            groupPanel3.SuspendLayout();
            panelData.SuspendLayout();
            ((ISupportInitialize)dgListCustomers).BeginInit();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelAdvSearch, 0, 0);
            tableLayoutPanel1.Controls.Add(panelData, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(971, 317);
            tableLayoutPanel1.TabIndex = 0;
            panelAdvSearch.CanvasColor = SystemColors.Control;
            panelAdvSearch.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            panelAdvSearch.Controls.Add(labelX2);
            panelAdvSearch.Controls.Add(labelXCriteria);
            panelAdvSearch.Controls.Add(dtToDate);
            panelAdvSearch.Controls.Add(textBoxFilter);
            panelAdvSearch.Controls.Add(labelXFilterBy);
            panelAdvSearch.Controls.Add(groupPanel3);
            panelAdvSearch.DisabledBackColor = Color.Empty;
            panelAdvSearch.Dock = DockStyle.Fill;
            panelAdvSearch.Location = new Point(3, 3);
            panelAdvSearch.Name = "panelAdvSearch";
            panelAdvSearch.Size = new Size(965, 47);
            panelAdvSearch.Style.Alignment = StringAlignment.Center;
            panelAdvSearch.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelAdvSearch.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelAdvSearch.Style.Border = eBorderType.SingleLine;
            panelAdvSearch.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelAdvSearch.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelAdvSearch.Style.GradientAngle = 90;
            panelAdvSearch.TabIndex = 0;
            panelAdvSearch.Visible = false;
            labelX2.Anchor = AnchorStyles.Bottom;
            labelX2.AutoSize = true;
            labelX2.BackColor = Color.Transparent;
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Location = new Point(700, 8);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(36, 16);
            labelX2.TabIndex = 7;
            labelX2.Text = "Search";
            labelXCriteria.Anchor = AnchorStyles.Bottom;
            labelXCriteria.AutoSize = true;
            labelXCriteria.BackgroundStyle.CornerType = eCornerType.Square;
            labelXCriteria.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelXCriteria.Location = new Point(12, 8);
            labelXCriteria.Name = "labelXCriteria";
            labelXCriteria.Size = new Size(106, 16);
            labelXCriteria.TabIndex = 2;
            labelXCriteria.Text = "Activity Report Date";
            labelXCriteria.TextAlignment = StringAlignment.Center;
            dtToDate.Anchor = AnchorStyles.Bottom;
            dtToDate.BackgroundStyle.Class = "DateTimeInputBackground";
            dtToDate.BackgroundStyle.CornerType = eCornerType.Square;
            dtToDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            dtToDate.ButtonDropDown.Visible = true;
            dtToDate.IsPopupCalendarOpen = false;
            dtToDate.Location = new Point(10, 27);
            dtToDate.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            dtToDate.MonthCalendar.CalendarDimensions = new Size(1, 1);
            dtToDate.MonthCalendar.ClearButtonVisible = true;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            dtToDate.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            dtToDate.MonthCalendar.DisplayMonth = new DateTime(2012, 1, 1, 0, 0, 0, 0);
            dtToDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            dtToDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            dtToDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            dtToDate.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            dtToDate.MonthCalendar.TodayButtonVisible = true;
            dtToDate.Name = "dtToDate";
            dtToDate.Size = new Size(140, 20);
            dtToDate.Style = eDotNetBarStyle.StyleManagerControlled;
            dtToDate.TabIndex = 1;
            textBoxFilter.Anchor = AnchorStyles.Bottom;
            textBoxFilter.Border.Class = "TextBoxBorder";
            textBoxFilter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            textBoxFilter.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxFilter.Location = new Point(163, 27);
            textBoxFilter.Name = "textBoxFilter";
            textBoxFilter.Size = new Size(520, 20);
            textBoxFilter.TabIndex = 3;
            textBoxFilter.TextChanged += new EventHandler(txtfiltertext_TextChanged);
            labelXFilterBy.Anchor = AnchorStyles.Bottom;
            labelXFilterBy.AutoSize = true;
            labelXFilterBy.BackColor = Color.Transparent;
            labelXFilterBy.BackgroundStyle.CornerType = eCornerType.Square;
            labelXFilterBy.Location = new Point(166, 8);
            labelXFilterBy.Name = "labelXFilterBy";
            labelXFilterBy.Size = new Size(28, 16);
            labelXFilterBy.TabIndex = 4;
            labelXFilterBy.Text = "Filter By";
            groupPanel3.Anchor = AnchorStyles.Bottom;
            groupPanel3.BackColor = Color.Transparent;
            groupPanel3.CanvasColor = Color.Transparent;
            groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2003;
            groupPanel3.Controls.Add(rbName);
            groupPanel3.Controls.Add(rbCertType);
            groupPanel3.Controls.Add(rbLicenseNo);
            groupPanel3.Controls.Add(rbAddress);
            groupPanel3.Controls.Add(rbDescription);
            groupPanel3.DisabledBackColor = Color.Empty;
            groupPanel3.Location = new Point(695, 22);
            groupPanel3.Name = "groupPanel3";
            groupPanel3.Size = new Size(444, 26);
            groupPanel3.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            groupPanel3.Style.BackColorGradientAngle = 90;
            groupPanel3.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel3.Style.BorderBottomWidth = 1;
            groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel3.Style.BorderLeftWidth = 1;
            groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel3.Style.BorderRightWidth = 1;
            groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel3.Style.BorderTopWidth = 1;
            groupPanel3.Style.CornerDiameter = 4;
            groupPanel3.Style.CornerType = eCornerType.Rounded;
            groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel3.TabIndex = 0;
            groupPanel3.Text = "Search Options";
            rbName.AutoSize = true;
            rbName.BackColor = Color.Transparent;
            rbName.Location = new Point(322, 3);
            rbName.Name = "rbName";
            rbName.Size = new Size(55, 20);
            rbName.TabIndex = 0;
            rbName.Text = "Name";
            rbName.UseVisualStyleBackColor = false;
            rbName.CheckedChanged += gMaster_ActiveChanged;
            rbCertType.AutoSize = true;
            rbCertType.BackColor = Color.Transparent;
            rbCertType.Location = new Point(165, 3);
            rbCertType.Name = "rbCertType";
            rbCertType.Size = new Size(74, 20);
            rbCertType.TabIndex = 2;
            rbCertType.Text = "Cert Type";
            rbCertType.UseVisualStyleBackColor = false;
            rbCertType.CheckedChanged += gCustomer_ActiveChanged;
            rbLicenseNo.AutoSize = true;
            rbLicenseNo.BackColor = Color.Transparent;
            rbLicenseNo.Location = new Point(245, 3);
            rbLicenseNo.Name = "rbLicenseNo";
            rbLicenseNo.Size = new Size(77, 20);
            rbLicenseNo.TabIndex = 1;
            rbLicenseNo.Text = "License No";
            rbLicenseNo.UseVisualStyleBackColor = false;
            rbLicenseNo.CheckedChanged += rbSearch_CheckedChanged;
            rbAddress.AutoSize = true;
            rbAddress.BackColor = Color.Transparent;
            rbAddress.Location = new Point(85, 3);
            rbAddress.Name = "rbAddress";
            rbAddress.Size = new Size(71, 20);
            rbAddress.TabIndex = 5;
            rbAddress.Text = "Address";
            rbAddress.UseVisualStyleBackColor = false;
            rbAddress.CheckedChanged += radioSearch_CheckedChanged;
            rbDescription.AutoSize = true;
            rbDescription.BackColor = Color.Transparent;
            rbDescription.Checked = true;
            rbDescription.Location = new Point(2, 3);
            rbDescription.Name = "rbDescription";
            rbDescription.Size = new Size(83, 20);
            rbDescription.TabIndex = 6;
            rbDescription.TabStop = true;
            rbDescription.Text = "Description";
            rbDescription.UseVisualStyleBackColor = false;
            rbDescription.CheckedChanged += rbDescription_CheckedChanged;
            panelData.Controls.Add(dgListCustomers);
            panelData.Dock = DockStyle.Fill;
            panelData.Location = new Point(3, 56);
            panelData.Name = "panelData";
            panelData.Size = new Size(965, 258);
            panelData.TabIndex = 1;
            panelData.Visible = false;
            dgListCustomers.AllowUserToAddRows = false;
            dgListCustomers.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            dgListCustomers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgListCustomers.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgListCustomers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgListCustomers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgListCustomers.Columns.AddRange(new DataGridViewColumn[] { txtCJFLID, txtCJFLName, txtLicenseNo, txtLicenseType, txtCJFLAddress, txtCJFLPhone, txtCJFLEMail, txtRecordCount });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Blue;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgListCustomers.DefaultCellStyle = dataGridViewCellStyle3;
            dgListCustomers.Dock = DockStyle.Fill;
            dgListCustomers.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgListCustomers.EnableHeadersVisualStyles = false;
            dgListCustomers.GridColor = Color.FromArgb(208, 215, 229);
            dgListCustomers.HighlightSelectedColumnHeaders = false;
            dgListCustomers.Location = new Point(0, 0);
            dgListCustomers.Name = "dgListCustomers";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Blue;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            dgListCustomers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgListCustomers.RowHeadersVisible = false;
            dgListCustomers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgListCustomers.Size = new Size(965, 258);
            dgListCustomers.TabIndex = 0;
            dgListCustomers.UseCustomBackgroundColor = true;
            dgListCustomers.CellDoubleClick += new DataGridViewCellEventHandler(dgListCustomers_CellDoubleClick);
            txtCJFLID.DataPropertyName = "CJFLID";
            txtCJFLID.HeaderText = "CJFLID";
            txtCJFLID.Name = "CJFLID";
            txtCJFLID.Visible = false;
            txtCJFLName.DataPropertyName = Constants.FILTER_LASTNAME;
            txtCJFLName.HeaderText = "Name";
            txtCJFLName.MinimumWidth = 100;
            txtCJFLName.Name = Constants.FILTER_LASTNAME;
            txtCJFLName.Width = 200;
            txtLicenseNo.DataPropertyName = Constants.FILTER_FFLNO;
            txtLicenseNo.HeaderText = "License No";
            txtLicenseNo.MinimumWidth = 80;
            txtLicenseNo.Name = Constants.FILTER_FFLNO;
            txtLicenseNo.Width = 100;
            txtLicenseType.DataPropertyName = Constants.FILTER_FFLTYPEDESC;
            txtLicenseType.HeaderText = "Cert. Type";
            txtLicenseType.MinimumWidth = 60;
            txtLicenseType.Name = Constants.FILTER_FFLTYPEDESC;
            txtLicenseType.Width = 80;
            txtCJFLAddress.DataPropertyName = Constants.FILTER_ADDRESS;
            txtCJFLAddress.HeaderText = "Address";
            txtCJFLAddress.MinimumWidth = 100;
            txtCJFLAddress.Name = "txtCJFLAddress";
            txtCJFLAddress.Width = 200;
            txtCJFLPhone.DataPropertyName = Constants.FILTER_TELEPHONE;
            txtCJFLPhone.HeaderText = "Phone";
            txtCJFLPhone.MinimumWidth = 80;
            txtCJFLPhone.Name = Constants.FILTER_TELEPHONE;
            txtCJFLPhone.Width = 100;
            txtCJFLEMail.DataPropertyName = Constants.FILTER_EMAIL;
            txtCJFLEMail.HeaderText = "E-Mail";
            txtCJFLEMail.Name = "txtCJFLEMail";
            txtRecordCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            txtRecordCount.DataPropertyName = "RecordCount";
            txtRecordCount.HeaderText = "Records";
            txtRecordCount.MinimumWidth = 60;
            txtRecordCount.Name = "RecordCount";
            ClientSize = new Size(971, 317);
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "ScrapManager";
            ShowInTaskbar = false;
            Tag = "ScrapManager";
            Text = "Class 5 Scrap Manager";
            Activated += Manager_Activated;
            VisibleChanged += Manager_VisibleChanged;
            HelpRequested += new HelpEventHandler(ScrapManager_HelpRequested);
            tableLayoutPanel1.ResumeLayout(false);
            panelAdvSearch.ResumeLayout(false);
            panelAdvSearch.PerformLayout();
            ((ISupportInitialize)dtToDate).EndInit();
            groupPanel3.ResumeLayout(false);
            groupPanel3.PerformLayout();
            panelData.ResumeLayout(false);
            ((ISupportInitialize)dgListCustomers).EndInit();
            ResumeLayout(false);

        }
    }
}
