/*
 * Shows gunsmith return records from the RETURNLOG table in an editable grid, saves grid edits
 * back, and lets a right-click menu reopen a record. The field dt holds the table the grid is
 * bound to, and ReloadData replaces it on load and after each reopen. conn is shared by loading,
 * saving and reopening. A right-click first selects the row under the cursor in the MouseDown
 * handler, and the menu item then runs buttonX2_Click on that selected row.
 */
#region References
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
#endregion

namespace TelvoLio.Tools
{
    public partial class GunsmithReturnRecords : OfficeForm
    {
        /// <summary>
        /// One connection object, built once per form, serves the load query, the save and the
        /// reopen update.
        /// </summary>
        private DBConnect conn = new DBConnect("FaunDB3");
        private DataTable dt;
        private long amt;
        private System.ComponentModel.IContainer components;
        private PanelEx panelEx1;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private ButtonX buttonX1;
        private DataGridViewUpperCaseTextBoxColumn idColumn;
        private DataGridViewUpperCaseTextBoxColumn serialNumberColumn;
        private DataGridViewUpperCaseTextBoxColumn dateColumn;
        private DataGridViewUpperCaseTextBoxColumn itemColumn;
        private DataGridViewUpperCaseTextBoxColumn gunSerialColumn;
        private DataGridViewUpperCaseTextBoxColumn reasonColumn;
        private DataGridViewUpperCaseTextBoxColumn dateSentColumn;
        private DataGridViewUpperCaseTextBoxColumn sentColumn;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;

        #region Const
        public GunsmithReturnRecords()
        {
            InitializeComponent();
        }

        private void GunsmithReturnRecords_Load(object sender, EventArgs e)
        {
            // Filling the grid in Load means it is populated before the form first appears.
            ReloadData();
        }

        private void ReloadData()
        {
            // The start index comes from application settings. Each call binds a fresh table, so
            // any unsaved edits in the grid are dropped when a reopen reloads it.
            dt = ReturnSQL.GetGunsmithReturnRecords(conn, AppSetting.Default.BeginNumericIndex_GunsmithReturn);
            ExtentionMethod.Data(dt, "RETURNLOG");
            dataGridViewX1.DataSource = dt;
        }

        private void GunsmithReturnRecords_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region Save and cancel
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The grid's DataSource is only ever set to a DataTable in ReloadData, so this cast
            // matches the bound table.
            dt = (DataTable)dataGridViewX1.DataSource;
            // This writes the edited table back through the same DBConnect used to load it. The
            // result is not checked.
            bool uplied = conn.SqlUpdateDataTable(dt);
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // If nothing is selected, SelectedRows[0] throws. That exception, and any failure from
            // the query, is swallowed by the empty catch, so the user sees no message.
            try
            {
                // Cells[1] is bound to RV_SERNUM (the hidden ID column is index 0). The selected
                // row comes from the right-click handler, so it is the row under the cursor.
                int serial = dataGridViewX1.Rows[dataGridViewX1.SelectedRows[0].Index].Cells[1].Value.ToIntSafe();
                // Cells[2] is bound to RV_DATE, so the confirmation shows the return date of the
                // chosen row.
                if (MessageBox.Show("兵工註銷重開：" + dataGridViewX1.Rows[dataGridViewX1.SelectedRows[0].Index].Cells[2].Value, "兵工註銷重開", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Clears the cancellation reason and sent date and marks SENT as 'N' for every
                    // row with this RV_SERNUM, so the record is submitted again. Only the first
                    // value is used, bound as @para_1.
                    conn.DoQuery("UPDATE RETURNLOG SET REASON_FF = '' ,DATESENT = '' , SENT = 'N' WHERE RV_SERNUM = @para_1 ", serial, 0, "", "", "", "");
                    // Counts the records reopened while this form is open and is passed to each
                    // alert.
                    amt += 1;
                    // The alert reads Cells[2] before ReloadData rebinds the grid, so it names the
                    // same row that was shown in the confirmation.
                    new Alert("重開完成：" + dataGridViewX1.Rows[dataGridViewX1.SelectedRows[0].Index].Cells[2].Value, amt, 2500, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Warning, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    ReloadData();
                }
            }
            catch {; }
        }

        private void dataGridViewX1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button changes selection here, and left clicks keep the grid's normal
            // behavior.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = dataGridViewX1.HitTest(e.X, e.Y);
                // A right-click on a header or empty area clears the selection and selects
                // nothing, so the menu action then fails and is ignored.
                dataGridViewX1.ClearSelection();
                // HitTest gives RowIndex -1 for headers and empty space, so only a real data row
                // is selected.
                if (hitTestInfo.RowIndex >= 0)
                    dataGridViewX1.Rows[hitTestInfo.RowIndex].Selected = true;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1, before the base form
        /// cleanup.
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
        /// The order of the columns added here fixes the Cells indices used in buttonX2_Click. The
        /// ID column is hidden and read-only, and the menu item's Click is routed to
        /// buttonX2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GunsmithReturnRecords));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.panelEx1 = new PanelEx();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelX1 = new LabelX();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.buttonX1 = new ButtonX();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.idColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.serialNumberColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.dateColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.itemColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.gunSerialColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.reasonColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.dateSentColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.sentColumn = new DataGridViewUpperCaseTextBoxColumn();
            this.panelEx1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(984, 561);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewX1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonX1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new Size(984, 561);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Dock = DockStyle.Fill;
            this.labelX1.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
            this.labelX1.Location = new Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(978, 34);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "兵工退回記錄";
            this.labelX1.TextAlignment = StringAlignment.Center;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(181, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(180, 22);
            this.toolStripMenuItem1.Text = "兵工註銷重開";
            this.toolStripMenuItem1.Click += new EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX1.Dock = DockStyle.Fill;
            this.buttonX1.Location = new Point(3, 524);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(978, 34);
            this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 2;
            this.buttonX1.Text = "儲存";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            this.dataGridViewX1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Regular, GraphicsUnit.Point, 136);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] {
            this.idColumn,
            this.serialNumberColumn,
            this.dateColumn,
            this.itemColumn,
            this.gunSerialColumn,
            this.reasonColumn,
            this.dateSentColumn,
            this.sentColumn});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Regular, GraphicsUnit.Point, 136);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.Dock = DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
            this.dataGridViewX1.Location = new Point(3, 43);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.PaintEnhancedSelection = false;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft JhengHei", 10F, FontStyle.Regular, GraphicsUnit.Point, 136);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewX1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new Size(978, 475);
            this.dataGridViewX1.TabIndex = 1;
            this.dataGridViewX1.UseCustomBackgroundColor = true;
            this.dataGridViewX1.MouseDown += new MouseEventHandler(this.dataGridViewX1_MouseDown);
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "ID";
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "ID";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // serialNumberColumn
            // 
            this.serialNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.serialNumberColumn.DataPropertyName = "RV_SERNUM";
            this.serialNumberColumn.HeaderText = "序號";
            this.serialNumberColumn.MinimumWidth = 60;
            this.serialNumberColumn.Name = "serialNumberColumn";
            this.serialNumberColumn.Width = 60;
            // 
            // dateColumn
            // 
            this.dateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dateColumn.DataPropertyName = "RV_DATE";
            this.dateColumn.HeaderText = "退回日期";
            this.dateColumn.MinimumWidth = 80;
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Width = 80;
            // 
            // itemColumn
            // 
            this.itemColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.itemColumn.DataPropertyName = "RV_ITEM";
            this.itemColumn.HeaderText = "品項";
            this.itemColumn.MinimumWidth = 120;
            this.itemColumn.Name = "itemColumn";
            // 
            // gunSerialColumn
            // 
            this.gunSerialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.gunSerialColumn.DataPropertyName = "RV_SERIAL";
            this.gunSerialColumn.HeaderText = "槍號";
            this.gunSerialColumn.MinimumWidth = 80;
            this.gunSerialColumn.Name = "gunSerialColumn";
            this.gunSerialColumn.Width = 80;
            // 
            // reasonColumn
            // 
            this.reasonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.reasonColumn.DataPropertyName = "REASON_FF";
            this.reasonColumn.HeaderText = "註銷原因";
            this.reasonColumn.MinimumWidth = 80;
            this.reasonColumn.Name = "註銷原因";
            this.reasonColumn.Width = 80;
            // 
            // dateSentColumn
            // 
            this.dateSentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dateSentColumn.DataPropertyName = "DATESENT";
            this.dateSentColumn.HeaderText = "回傳日期";
            this.dateSentColumn.MinimumWidth = 80;
            this.dateSentColumn.Name = "回傳日期";
            this.dateSentColumn.Width = 80;
            // 
            // sentColumn
            // 
            this.sentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.sentColumn.DataPropertyName = "SENT";
            this.sentColumn.HeaderText = "已回傳";
            this.sentColumn.MinimumWidth = 60;
            this.sentColumn.Name = "sentColumn";
            this.sentColumn.Width = 60;
            // 
            // GunsmithReturnRecords
            // 
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GunsmithReturnRecords";
            this.Text = "兵工退回記錄";
            this.Load += new EventHandler(this.GunsmithReturnRecords_Load);
            this.Shown += new EventHandler(this.GunsmithReturnRecords_Shown);
            this.panelEx1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
