using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.FireamEdit
{
    // The window's layout (its designer part was not shipped): the SKU description grid, the save and clear-filter
    // buttons, and the four boxes whose text the copy buttons put into the selected cells of their column.
    public partial class ManSKUDescEdit
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx2 = new PanelEx();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClearFilters = new ButtonX();
            this.buttonX2 = new ButtonX();
            this.panel1 = new Panel();
            this.txtKitSKU = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearchKitSKU = new ButtonX();
            this.panel2 = new Panel();
            this.txtNDCNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnFindNDC = new ButtonX();
            this.panelEx4 = new PanelEx();
            this.txtKitSKU2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearchKitSKU2 = new ButtonX();
            this.panelEx3 = new PanelEx();
            this.txtNDCNo2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnFindNDC2 = new ButtonX();
            this.panelEx1 = new PanelEx();
            this.grdSKUDesc = new SuperGridControl();
            this.SuspendLayout();

            this.btnClearFilters.Text = "Clear Filters";
            this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
            this.buttonX2.Text = "Save";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            CopyBox(this.panel1, this.txtKitSKU, this.btnSearchKitSKU, "SKU2", this.btnSearchKitSKU_Click);
            CopyBox(this.panel2, this.txtNDCNo, this.btnFindNDC, "NDCNo", this.btnFindNDC_Click);
            CopyBox(this.panelEx4, this.txtKitSKU2, this.btnSearchKitSKU2, "MDSKU", this.BtnSearchKitSKU2_Click);
            CopyBox(this.panelEx3, this.txtNDCNo2, this.btnFindNDC2, "NDC", this.btnFindNDC2_Click);

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.buttonX2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClearFilters, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx3, 5, 0);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Height = 40;
            this.panelEx2.Controls.Add(this.tableLayoutPanel1);

            this.grdSKUDesc.Name = "grdSKUDesc";
            this.grdSKUDesc.Dock = DockStyle.Fill;
            this.grdSKUDesc.PlayingSound += new System.EventHandler<GridPlayingSoundEventArgs>(this.grdSKUDesc_PlayingSound);
            // SuperGridControl1_FilterPopupOpening stays unwired: its body is empty.
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Controls.Add(this.grdSKUDesc);

            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Name = "ManSKUDescEdit";
            this.Text = "SKU Description";
            this.Load += new System.EventHandler(this.ManSKUDescEdit_Load);
            this.ResumeLayout(false);
        }

        private static void CopyBox(Panel panel, TextBox box, ButtonX button, string column, System.EventHandler click)
        {
            box.Dock = DockStyle.Fill;
            button.Dock = DockStyle.Right;
            button.Width = 90;
            button.Text = "Copy to " + column;
            button.Click += click;
            panel.Dock = DockStyle.Fill;
            panel.Controls.Add(box);
            panel.Controls.Add(button);
        }
    }
}
