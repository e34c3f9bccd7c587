/*
 * A fixed-size tool window that lets the user pick one row from a database query. It centers
 * itself on the point given to the constructor and fills the grid on load. Double-clicking a cell
 * copies two columns of the bound row into the public fields and closes the form. Callers read
 * name and id after the form closes; they stay null if it is closed without a pick.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Singletons;

namespace TelvoLio.QBOptions
{
/// <summary>
/// Summary description for RepPick.
/// </summary>
public class RepPick : OfficeForm
{
    /// <summary>
    /// The point given to the constructor, used only in F_Load to center the form.
    /// </summary>
    int dialogLocationX = 0;
    int dialogLocationY = 0;
    public string name;
    public string id;

    private System.ComponentModel.IContainer components;

    public RepPick(int X, int Y)
    {
        dialogLocationX = X;
        dialogLocationY = Y;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    private void F_Load(object sender, EventArgs e)
    {
        // Centers screen to middle or whatever XY location we pass through
        Utility.U.CenterFormToPoint(this, new Point(dialogLocationX, dialogLocationY));

        //LINK
        DBConnect QBConnection = DBLink.DBLink.SetQBLink(StringResources.GetString(16745));
        Queries.Queries.LoadSettings(QBConnection, StringResources.GetString(22726));

        //CONNECTION

        string selectCommand = StringResources.GetString(36128);

        // The returned table's column names must match the DataPropertyName of both grid columns,
        // or the grid shows empty cells.
        System.Data.DataTable Results = Queries.Queries.ExecuteMultiRowQuery(QBConnection, selectCommand, IntConstants.GetIndex(9520), IntConstants.GetIndex(9524), "", "", "", IntConstants.GetIndex(9528) != 0);
        dgv_rep.DataSource = Results;
    }

    private void fillRep(DataRow rowLink)
    {
        // These column keys are the same ones bound in InitializeComponent. The second column is
        // hidden but still present in the row.
        name = rowLink[StringResources.GetString(36470)].ToString();
        id = rowLink[StringResources.GetString(8811)].ToString();

        this.Close();
    }
    
    private void cell_doubleClick(object sender, MouseEventArgs e)
    {
        // Double-clicks on empty grid space are ignored. The first click of a double-click selects
        // the cell, so CurrentCell gives the clicked row.
        if (dgv_rep.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.Cell)
        {
            DataRow r = ((DataRowView)(dgv_rep.Rows[dgv_rep.CurrentCell.RowIndex].DataBoundItem)).Row;
            fillRep(r);
        }
    }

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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        this.dgv_rep = new DevComponents.DotNetBar.Controls.DataGridViewX();
        this.Account_FullName = new DataGridViewTextBoxColumn();
        this.Account_SortOrder = new DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dgv_rep)).BeginInit();
        this.SuspendLayout();
        // 
        // dgv_rep
        // 
        this.dgv_rep.AllowUserToAddRows = false;
        this.dgv_rep.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.dgv_rep.BackgroundColor = SystemColors.Window;
        this.dgv_rep.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv_rep.ColumnHeadersVisible = false;
        this.dgv_rep.Columns.AddRange(new DataGridViewColumn[] {
            this.Account_FullName,
            this.Account_SortOrder});
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(StringResources.GetString(18912), 9F, FontStyle.Regular, GraphicsUnit.World, 0);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.dgv_rep.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgv_rep.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgv_rep.GridColor = Color.FromArgb(208, 215, 229);
        this.dgv_rep.HighlightSelectedColumnHeaders = false;
        this.dgv_rep.Location = new Point(0, 0);
        this.dgv_rep.MultiSelect = false;
        this.dgv_rep.Name = StringResources.GetString(36523);
        this.dgv_rep.RowHeadersVisible = false;
        this.dgv_rep.Size = new Size(300, 300);
        this.dgv_rep.TabIndex = 0;
        this.dgv_rep.UseCustomBackgroundColor = true;
        this.dgv_rep.MouseDoubleClick += this.cell_doubleClick;
        // 
        // Account_FullName
        // 
        this.Account_FullName.DataPropertyName = StringResources.GetString(36470);
        this.Account_FullName.HeaderText = StringResources.GetString(36564);
        this.Account_FullName.Name = StringResources.GetString(36564);
        // 
        // Account_SortOrder
        // 
        this.Account_SortOrder.DataPropertyName = StringResources.GetString(8811);
        this.Account_SortOrder.HeaderText = StringResources.GetString(36585);
        this.Account_SortOrder.Name = StringResources.GetString(36585);
        this.Account_SortOrder.Visible = false;
        // 
        // RepPick
        // 
        this.ClientSize = new Size(300, 300);
        this.Controls.Add(this.dgv_rep);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = StringResources.GetString(36600);
        this.Text = StringResources.GetString(36600);
        this.Load += this.F_Load;
        ((System.ComponentModel.ISupportInitialize)(this.dgv_rep)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    private DevComponents.DotNetBar.Controls.DataGridViewX dgv_rep;
    private DataGridViewTextBoxColumn Account_FullName;
    private DataGridViewTextBoxColumn Account_SortOrder;
}
}
