// Designer part of ReferenceReport: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.VendorReport
{
    partial class ReferenceReport
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.panelEx1 = new global::DevComponents.DotNetBar.PanelEx();
            this.superGridControl1 = new global::DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.txtTotalPrice = new global::DevComponents.DotNetBar.LabelX();
            this.btnReciept = new global::DevComponents.DotNetBar.ButtonX();
            this.btnSaveTest = new global::DevComponents.DotNetBar.ButtonX();
            this.btnExpandGroups = new global::DevComponents.DotNetBar.ButtonX();
            this.btnExpandCusts = new global::DevComponents.DotNetBar.ButtonX();
            this.btnExpandAll = new global::DevComponents.DotNetBar.ButtonX();
            this.btnCollapseAll = new global::DevComponents.DotNetBar.ButtonX();
            this.btnTrace = new global::DevComponents.DotNetBar.ButtonX();
            this.btnSale = new global::DevComponents.DotNetBar.ButtonX();
            this.saveFileDialog1 = new global::System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // panelEx1
            this.panelEx1.Name = "panelEx1";
            // superGridControl1
            this.superGridControl1.Name = "superGridControl1";
            // timer1
            // txtTotalPrice
            this.txtTotalPrice.Name = "txtTotalPrice";
            this.txtTotalPrice.Text = "Total Price";
            // btnReciept
            this.btnReciept.Name = "btnReciept";
            this.btnReciept.Text = "Reciept";
            // btnSaveTest
            this.btnSaveTest.Name = "btnSaveTest";
            this.btnSaveTest.Text = "Save Test";
            // btnExpandGroups
            this.btnExpandGroups.Name = "btnExpandGroups";
            this.btnExpandGroups.Text = "By Salesman";
            // btnExpandCusts
            this.btnExpandCusts.Name = "btnExpandCusts";
            this.btnExpandCusts.Text = "Expand Custs";
            // btnExpandAll
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Text = "Expand All";
            // btnCollapseAll
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Text = "Collapse All";
            // btnTrace
            this.btnTrace.Name = "btnTrace";
            this.btnTrace.Text = "Trace";
            // btnSale
            this.btnSale.Name = "btnSale";
            this.btnSale.Text = "Total Sales";
            // saveFileDialog1
            this.panelEx1.Location = new global::System.Drawing.Point(12, 12);
            this.panelEx1.Size = new global::System.Drawing.Size(380, 60);
            this.superGridControl1.Location = new global::System.Drawing.Point(12, 78);
            this.superGridControl1.Size = new global::System.Drawing.Size(796, 220);
            this.txtTotalPrice.Location = new global::System.Drawing.Point(12, 304);
            this.txtTotalPrice.Size = new global::System.Drawing.Size(160, 23);
            this.btnReciept.Location = new global::System.Drawing.Point(178, 304);
            this.btnReciept.Size = new global::System.Drawing.Size(110, 28);
            this.btnSaveTest.Location = new global::System.Drawing.Point(294, 304);
            this.btnSaveTest.Size = new global::System.Drawing.Size(110, 28);
            this.btnExpandGroups.Location = new global::System.Drawing.Point(410, 304);
            this.btnExpandGroups.Size = new global::System.Drawing.Size(110, 28);
            this.btnExpandCusts.Location = new global::System.Drawing.Point(526, 304);
            this.btnExpandCusts.Size = new global::System.Drawing.Size(110, 28);
            this.btnExpandAll.Location = new global::System.Drawing.Point(642, 304);
            this.btnExpandAll.Size = new global::System.Drawing.Size(110, 28);
            this.btnCollapseAll.Location = new global::System.Drawing.Point(12, 338);
            this.btnCollapseAll.Size = new global::System.Drawing.Size(110, 28);
            this.btnTrace.Location = new global::System.Drawing.Point(128, 338);
            this.btnTrace.Size = new global::System.Drawing.Size(110, 28);
            this.btnSale.Location = new global::System.Drawing.Point(244, 338);
            this.btnSale.Size = new global::System.Drawing.Size(110, 28);
            this.btnSaveTest.Click += new global::System.EventHandler(this.btnSendInvoice_Click);
            this.btnSale.Click += new global::System.EventHandler(this.btnTotalSales_Click);
            this.superGridControl1.CellClick += new global::System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.superGridControl1_GridCellSelectionChanged);
            this.superGridControl1.DataFilteringComplete += new global::System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridDataFilteringCompleteEventArgs>(this.superGridControl1_GridDataFilteringComplete);
            this.Load += new global::System.EventHandler(this.ReferenceReport_Load);
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.ReferenceReport_FormClosed);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.ReferenceReport_HelpRequested);
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            this.saveFileDialog1.FileOk += new global::System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            this.btnExpandCusts.Click += new global::System.EventHandler(this.btnExpandCusts_Click);
            this.btnExpandAll.Click += new global::System.EventHandler(this.btnExpandAll_Click);
            this.superGridControl1.GetGroupDetailRows += new global::System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridGetGroupDetailRowsEventArgs>(this.superGridControl1_GetGroupDetailRows);
            this.btnTrace.Click += new global::System.EventHandler(this.btnTrace_Click);
            this.btnReciept.Click += new global::System.EventHandler(this.btnPrintInvoice_Click);
            this.btnExpandGroups.Click += new global::System.EventHandler(this.btnTotalProfit_Click);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.superGridControl1);
            this.Controls.Add(this.txtTotalPrice);
            this.Controls.Add(this.btnReciept);
            this.Controls.Add(this.btnSaveTest);
            this.Controls.Add(this.btnExpandGroups);
            this.Controls.Add(this.btnExpandCusts);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.btnCollapseAll);
            this.Controls.Add(this.btnTrace);
            this.Controls.Add(this.btnSale);
            // ReferenceReport
            this.AutoScroll = true;
            this.Name = "ReferenceReport";
            this.ClientSize = new global::System.Drawing.Size(820, 378);
            this.Text = "Reference Report";
            this.ResumeLayout(false);
        }
    }
}
