using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Dispositions
{
    public class Scrap : UserControl
    {
        private DataView dataView;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PanelEx panelEx1;
        private LabelX labelX1;
        private LabelX labelX2;
        private DateTimeInput dateTimeInput1;
        public TextBoxX textBoxFilter;
        private LabelX labelX3;
        private GroupPanel groupPanel1;
        private RadioButton rdbtnAll;
        private RadioButton rdbtnApproved;
        private RadioButton rdbtnDenied;
        private RadioButton rdbtnDestroyed;
        private RadioButton rdbtnSubmitted;
        private Panel tableMainPanel;
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn SoldBy;
        private DataGridViewTextBoxColumn ManuDate;
        private DataGridViewTextBoxColumn Firearm;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn SubmittedDate;
        private DataGridViewTextBoxColumn approvedDate;

        private DataTable dataTable = new DataTable();
        private DBConnect dbConnect = new DBConnect(Config.DatabasePath);

        private string vans = "Masterdisp";
        private string Selection = "All";

        public Scrap()
        {
            InitializeComponent();
        }

        private void Scrap_Load(object sender, EventArgs e)
        {
            LoadDataGrid();
            dateTimeInput1.Value = DateTime.Now;
            if (dataGridViewX1.RowCount > 0)
            {
                dataGridViewX1.Rows[0].Selected = false;
            }
        }

        private void Variant1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ParentForm.Activate();
        }

        private void LoadDataGrid()
        {
            dataView = new DataView(SQLLite.SQLiteQuery(dbConnect, vans, 1, 1, "", "", "", false));
            dataGridViewX1.DataSource = dataView;
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string sql = Config.SelItemDisp;
            dataTable = SQLLite.SQLiteQuery(dbConnect, sql, (int)dataGridViewX1.Rows[e.RowIndex].Cells["SoldBy"].Value, 1, "", "", "", false);
            string formName = "Destroy96FormsDisp";
            DataTable itemTable = dataTable;
            DateTime selectedDate = dateTimeInput1.Value;
            new DispositionDetail(formName, itemTable, selectedDate.Date, Config.CurrentUser).ShowDialog();
            LoadDataGrid();
        }

        private void PrintSelected()
        {
            textBoxFilter.Text = string.Empty;
            dataView.RowFilter = string.Empty;
            textBoxFilter.Focus();
            if (dataGridViewX1.RowCount > 0)
            {
                dataGridViewX1.Rows[0].Selected = false;
            }
        }

        private void rdbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnAll.Checked)
            {
                PrintSelected();
                Selection = "All";
            }
        }

        private void rdbtnsubmitted_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnSubmitted.Checked)
            {
                PrintSelected();
                Selection = "Submitted";
            }
        }

        private void rdbtnApproved_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnApproved.Checked)
            {
                PrintSelected();
                Selection = "Approved";
            }
        }

        private void rdbtnDenied_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnDenied.Checked)
            {
                PrintSelected();
                Selection = "Denied";
            }
        }

        private void rdbtnDestroyed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnDestroyed.Checked)
            {
                PrintSelected();
                Selection = "Destroyed";
            }
        }

        private static string EscapeFilterValue(string value)
        {
            var builder = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    builder.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    builder.Append("''");
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        private void textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxFilter.Text))
            {
                dataView.RowFilter = string.Empty;
                return;
            }
            else
            {
                var checkR = Selection;
                if (checkR != "All")
                {
                    if (checkR == "Submitted")
                    {
                        dataView.RowFilter = $"SW LIKE '%{EscapeFilterValue(textBoxFilter.Text)}%'";
                    }
                    else
                    {
                        if (checkR != "Approved")
                        {
                            if (checkR != "Denied")
                            {
                                if (checkR == "Destroyed")
                                {
                                    dataView.RowFilter = $"ApprovedDate LIKE '%{EscapeFilterValue(textBoxFilter.Text)}%'";
                                }
                            }
                            else
                            {
                                dataView.RowFilter = $"Dispositor LIKE '%{EscapeFilterValue(textBoxFilter.Text)}%'";
                            }
                        }
                        else
                        {
                            dataView.RowFilter = $"Approved LIKE '%{EscapeFilterValue(textBoxFilter.Text)}%'";
                        }
                    }
                }
                else
                {
                    dataView.RowFilter = $"Firearm LIKE '%{EscapeFilterValue(textBoxFilter.Text)}%'";
                }
            }
            if (dataGridViewX1.RowCount > 0)
            {
                dataGridViewX1.Rows[0].Selected = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelEx1 = new PanelEx();
            labelX1 = new LabelX();
            labelX2 = new LabelX();
            dateTimeInput1 = new DateTimeInput();
            textBoxFilter = new TextBoxX();
            labelX3 = new LabelX();
            groupPanel1 = new GroupPanel();
            rdbtnAll = new RadioButton();
            rdbtnApproved = new RadioButton();
            rdbtnDenied = new RadioButton();
            rdbtnDestroyed = new RadioButton();
            rdbtnSubmitted = new RadioButton();
            tableMainPanel = new Panel();
            dataGridViewX1 = new DataGridViewX();
            SoldBy = new DataGridViewTextBoxColumn();
            ManuDate = new DataGridViewTextBoxColumn();
            Firearm = new DataGridViewTextBoxColumn();
            Title = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            SubmittedDate = new DataGridViewTextBoxColumn();
            approvedDate = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateTimeInput1).BeginInit();
            groupPanel1.SuspendLayout();
            tableMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewX1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelEx1, 0, 0);
            tableLayoutPanel1.Controls.Add(tableMainPanel, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 185F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(964, 761);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(labelX1);
            panelEx1.Controls.Add(labelX2);
            panelEx1.Controls.Add(dateTimeInput1);
            panelEx1.Controls.Add(textBoxFilter);
            panelEx1.Controls.Add(labelX3);
            panelEx1.Controls.Add(groupPanel1);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point(3, 3);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(958, 179);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            // 
            // labelX1
            // 
            labelX1.Anchor = AnchorStyles.Top;
            labelX1.AutoSize = true;
            labelX1.BackColor = Color.Transparent;
            // 
            // 
            // 
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Location = new Point(21, 3);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(874, 31);
            labelX1.TabIndex = 0;
            labelX1.Text = "Scrap";
            // 
            // labelX2
            // 
            labelX2.Anchor = AnchorStyles.Right;
            labelX2.AutoSize = true;
            // 
            // 
            // 
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelX2.Location = new Point(719, 155);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(41, 23);
            labelX2.TabIndex = 1;
            labelX2.Text = "Month:";
            labelX2.TextAlignment = StringAlignment.Center;
            // 
            // dateTimeInput1
            // 
            dateTimeInput1.Anchor = AnchorStyles.Left;
            // 
            // 
            // 
            dateTimeInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            dateTimeInput1.BackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.ButtonDropDown.Shortcut = eShortcut.AltDown;
            dateTimeInput1.ButtonDropDown.Visible = true;
            dateTimeInput1.IsPopupCalendarOpen = false;
            dateTimeInput1.Location = new Point(866, 157);
            // 
            // 
            // 
            // 
            // 
            // 
            dateTimeInput1.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.CalendarDimensions = new Size(1, 1);
            dateTimeInput1.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.DisplayMonth = new DateTime(2025, 5, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.TodayButtonVisible = true;
            dateTimeInput1.Name = "dateTimeInput1";
            dateTimeInput1.Size = new Size(64, 22);
            dateTimeInput1.Style = eDotNetBarStyle.StyleManagerControlled;
            dateTimeInput1.TabIndex = 2;
            // 
            // textBoxFilter
            // 
            textBoxFilter.Anchor = AnchorStyles.Bottom;
            // 
            // 
            // 
            textBoxFilter.Border.Class = "TextBoxBorder";
            textBoxFilter.Border.CornerType = eCornerType.Square;
            textBoxFilter.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textBoxFilter.Location = new Point(513, 119);
            textBoxFilter.Name = "textBoxFilter";
            textBoxFilter.Size = new Size(300, 29);
            textBoxFilter.TabIndex = 3;
            textBoxFilter.TextChanged += textBoxFilter_TextChanged;
            // 
            // labelX3
            // 
            labelX3.Anchor = AnchorStyles.Bottom;
            labelX3.AutoSize = true;
            labelX3.BackColor = Color.Transparent;
            // 
            // 
            // 
            labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            labelX3.Location = new Point(424, 124);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(86, 23);
            labelX3.TabIndex = 4;
            labelX3.Text = "Search By";
            // 
            // groupPanel1
            // 
            groupPanel1.Anchor = AnchorStyles.Top;
            groupPanel1.BackColor = Color.Transparent;
            groupPanel1.CanvasColor = Color.Transparent;
            groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(rdbtnDestroyed);
            groupPanel1.Controls.Add(rdbtnDenied);
            groupPanel1.Controls.Add(rdbtnApproved);
            groupPanel1.Controls.Add(rdbtnSubmitted);
            groupPanel1.Controls.Add(rdbtnAll);
            groupPanel1.DisabledBackColor = Color.Empty;
            groupPanel1.Location = new Point(396, 39);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new Size(375, 74);
            // 
            // 
            // 
            groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 3;
            groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.BarDockedBorder;
            groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 3;
            groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 3;
            groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 3;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = eCornerType.Square;
            groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = eColorSchemePart.ItemText;
            groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Center;
            // 
            // 
            // 
            groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            // 
            // 
            // 
            groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel1.TabIndex = 5;
            groupPanel1.Text = "Disposition";
            // 
            // rdbtnDestroyed
            // 
            rdbtnDestroyed.AutoSize = true;
            rdbtnDestroyed.BackColor = Color.Transparent;
            rdbtnDestroyed.Location = new Point(125, 46);
            rdbtnDestroyed.Name = "rdbtnDestroyed";
            rdbtnDestroyed.Size = new Size(98, 20);
            rdbtnDestroyed.TabIndex = 0;
            rdbtnDestroyed.Text = "Destroyed";
            rdbtnDestroyed.UseVisualStyleBackColor = true;
            rdbtnDestroyed.CheckedChanged += rdbtnDestroyed_CheckedChanged;
            // 
            // rdbtnDenied
            // 
            rdbtnDenied.AutoSize = true;
            rdbtnDenied.BackColor = Color.Transparent;
            rdbtnDenied.Location = new Point(122, 6);
            rdbtnDenied.Name = "rdbtnDenied";
            rdbtnDenied.Size = new Size(73, 20);
            rdbtnDenied.TabIndex = 0;
            rdbtnDenied.Text = "Denied";
            rdbtnDenied.UseVisualStyleBackColor = true;
            rdbtnDenied.CheckedChanged += rdbtnDenied_CheckedChanged;
            // 
            // rdbtnApproved
            // 
            rdbtnApproved.AutoSize = true;
            rdbtnApproved.BackColor = Color.Transparent;
            rdbtnApproved.Location = new Point(6, 46);
            rdbtnApproved.Name = "rdbtnApproved";
            rdbtnApproved.Size = new Size(89, 20);
            rdbtnApproved.TabIndex = 0;
            rdbtnApproved.Text = "Approved";
            rdbtnApproved.UseVisualStyleBackColor = true;
            rdbtnApproved.CheckedChanged += rdbtnApproved_CheckedChanged;
            // 
            // rdbtnSubmitted
            // 
            rdbtnSubmitted.AutoSize = true;
            rdbtnSubmitted.BackColor = Color.Transparent;
            rdbtnSubmitted.Location = new Point(236, 6);
            rdbtnSubmitted.Name = "rdbtnSubmitted";
            rdbtnSubmitted.Size = new Size(100, 20);
            rdbtnSubmitted.TabIndex = 0;
            rdbtnSubmitted.Text = "Submitted";
            rdbtnSubmitted.UseVisualStyleBackColor = true;
            rdbtnSubmitted.CheckedChanged += rdbtnsubmitted_CheckedChanged;
            // 
            // rdbtnAll
            // 
            rdbtnAll.AutoSize = true;
            rdbtnAll.BackColor = Color.Transparent;
            rdbtnAll.Checked = true;
            rdbtnAll.Location = new Point(6, 6);
            rdbtnAll.Name = "rdbtnAll";
            rdbtnAll.Size = new Size(100, 20);
            rdbtnAll.TabIndex = 0;
            rdbtnAll.TabStop = true;
            rdbtnAll.Text = "ALL (Serial)";
            rdbtnAll.UseVisualStyleBackColor = true;
            rdbtnAll.CheckedChanged += rdbtnAll_CheckedChanged;
            // 
            // tableMainPanel
            // 
            tableMainPanel.Controls.Add(dataGridViewX1);
            tableMainPanel.Dock = DockStyle.Fill;
            tableMainPanel.Location = new Point(3, 188);
            tableMainPanel.Name = "tableMainPanel";
            tableMainPanel.Size = new Size(958, 570);
            tableMainPanel.TabIndex = 1;
            // 
            // dataGridViewX1
            // 
            dataGridViewX1.AllowUserToAddRows = false;
            dataGridViewX1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewX1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewX1.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] { SoldBy, ManuDate, Firearm, Title, status, SubmittedDate, approvedDate });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewX1.Dock = DockStyle.Fill;
            dataGridViewX1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewX1.EnableHeadersVisualStyles = false;
            dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            dataGridViewX1.HighlightSelectedColumnHeaders = false;
            dataGridViewX1.Location = new Point(0, 0);
            dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewX1.RowHeadersVisible = false;
            dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewX1.Size = new Size(958, 570);
            dataGridViewX1.TabIndex = 1;
            dataGridViewX1.UseCustomBackgroundColor = true;
            dataGridViewX1.CellDoubleClick += dataGridViewX1_CellDoubleClick;
            // 
            // SoldBy
            // 
            SoldBy.DataPropertyName = "SoldBy";
            SoldBy.HeaderText = "SoldBy";
            SoldBy.Name = "SoldBy";
            SoldBy.Visible = false;
            // 
            // ManuDate
            // 
            ManuDate.DataPropertyName = "ManuDate";
            ManuDate.HeaderText = "Submitted";
            ManuDate.MinimumWidth = 6;
            ManuDate.Name = "ManuDate";
            ManuDate.Width = 125;
            // 
            // Firearm
            // 
            Firearm.DataPropertyName = "Firearm";
            Firearm.HeaderText = "ALL (Serial)";
            Firearm.MinimumWidth = 6;
            Firearm.Name = "Firearm";
            Firearm.Width = 125;
            // 
            // Title
            // 
            Title.DataPropertyName = "Title";
            Title.HeaderText = "Approved";
            Title.MinimumWidth = 6;
            Title.Name = "Title";
            Title.Width = 125;
            // 
            // status
            // 
            status.DataPropertyName = "Status";
            status.HeaderText = "Denied";
            status.MinimumWidth = 6;
            status.Name = "status";
            status.Width = 125;
            // 
            // SubmittedDate
            // 
            SubmittedDate.DataPropertyName = "SubmittedDate";
            SubmittedDate.HeaderText = "Submitted";
            SubmittedDate.MinimumWidth = 6;
            SubmittedDate.Name = "SubmittedDate";
            SubmittedDate.Width = 125;
            // 
            // approvedDate
            // 
            approvedDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            approvedDate.DataPropertyName = "approvedDate";
            approvedDate.HeaderText = "Approved";
            approvedDate.MinimumWidth = 6;
            approvedDate.Name = "approvedDate";
            // 
            // Destroy96FormsDisp
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(tableLayoutPanel1);
            Name = "Destroy96FormsDisp";
            Size = new Size(964, 761);
            Load += Scrap_Load;
            HelpRequested += Variant1_HelpRequested;
            tableLayoutPanel1.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dateTimeInput1).EndInit();
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            tableMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewX1).EndInit();
            ResumeLayout(false);
        }
    }
}
