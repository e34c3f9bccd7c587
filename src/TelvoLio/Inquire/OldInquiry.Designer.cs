using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Validator;

namespace TelvoLio.Inquire
{
    // Designer part of OldInquiry (its designer file was not shipped): the controls the class declares,
    // laid out plainly, and its events wired to the handlers it holds. The grid's 35 designed columns
    // (gridColumn1..35) are not made: their names and bindings were in the lost file; the grid makes its
    // columns from the data it is given.
    public partial class OldInquiry
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superGridControl1 = new SuperGridControl();
            this.styleManager1 = new StyleManager(this.components);
            this.btnRefresh = new ButtonX();
            this.btnClearFilters = new ButtonX();
            this.button1 = new System.Windows.Forms.Button();
            this.btnExpand = new ButtonX();
            this.btnExport = new ButtonX();
            this.btnExportExcel = new ButtonX();
            this.lblItemCount = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.panelEx1 = new PanelEx();
            this.saveFileDialog1 = new SaveFileDialog();
            this.saveFileDialog2 = new SaveFileDialog();
            this.highlighter1 = new Highlighter();
            this.rbAll = new RadioButton();
            this.rbFilter1 = new RadioButton();
            this.rbFilter2 = new RadioButton();
            this.rbFilter3 = new RadioButton();
            this.rbFilter4 = new RadioButton();
            this.switchButton1 = new SwitchButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.superTooltip1 = new SuperTooltip(this.components);
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            //
            // tool row
            //
            FlowLayoutPanel toolRow = new FlowLayoutPanel();
            toolRow.Dock = DockStyle.Fill;
            toolRow.WrapContents = true;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            toolRow.Controls.Add(this.btnRefresh);
            this.btnClearFilters.Name = "btnClearFilters";
            this.btnClearFilters.AutoSize = true;
            this.btnClearFilters.Text = "Clear Filters";
            this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
            toolRow.Controls.Add(this.btnClearFilters);
            this.button1.Name = "button1";
            this.button1.AutoSize = true;
            this.button1.Text = "Clear Column Filters";
            this.button1.Click += new System.EventHandler(this.btnClearColumnFilters_Click);
            toolRow.Controls.Add(this.button1);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.AutoSize = true;
            this.btnExpand.Text = "Expand";
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            toolRow.Controls.Add(this.btnExpand);
            this.btnExport.Name = "btnExport";
            this.btnExport.AutoSize = true;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            toolRow.Controls.Add(this.btnExport);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.AutoSize = true;
            this.btnExportExcel.Text = "Export to Excel";
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            toolRow.Controls.Add(this.btnExportExcel);
            this.labelX2.AutoSize = true;
            this.labelX2.Text = "Show:";
            toolRow.Controls.Add(this.labelX2);
            this.rbAll.Name = "rbAll";
            this.rbAll.AutoSize = true;
            this.rbAll.Text = "All";
            this.rbAll.Checked = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            toolRow.Controls.Add(this.rbAll);
            this.rbFilter1.Name = "rbFilter1";
            this.rbFilter1.AutoSize = true;
            this.rbFilter1.Text = "Filter 1";
            this.rbFilter1.CheckedChanged += new System.EventHandler(this.rbFilter1_CheckedChanged);
            toolRow.Controls.Add(this.rbFilter1);
            this.rbFilter2.Name = "rbFilter2";
            this.rbFilter2.AutoSize = true;
            this.rbFilter2.Text = "Filter 2";
            this.rbFilter2.CheckedChanged += new System.EventHandler(this.rbFilter2_CheckedChanged);
            toolRow.Controls.Add(this.rbFilter2);
            this.rbFilter3.Name = "rbFilter3";
            this.rbFilter3.AutoSize = true;
            this.rbFilter3.Text = "Filter 3";
            this.rbFilter3.CheckedChanged += new System.EventHandler(this.rbFilter3_CheckedChanged);
            toolRow.Controls.Add(this.rbFilter3);
            this.rbFilter4.Name = "rbFilter4";
            this.rbFilter4.AutoSize = true;
            this.rbFilter4.Text = "Filter 4";
            this.rbFilter4.CheckedChanged += new System.EventHandler(this.rbFilter4_CheckedChanged);
            toolRow.Controls.Add(this.rbFilter4);
            this.labelX3.AutoSize = true;
            this.labelX3.Text = "Column:";
            toolRow.Controls.Add(this.labelX3);
            this.switchButton1.Name = "switchButton1";
            this.switchButton1.AutoSize = true;
            this.switchButton1.ValueChanged += new System.EventHandler(this.switchButton1_ValueChanged);
            toolRow.Controls.Add(this.switchButton1);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.AutoSize = true;
            toolRow.Controls.Add(this.lblItemCount);
            //
            // panelEx1
            //
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Height = 64;
            this.panelEx1.Controls.Add(toolRow);
            //
            // superGridControl1
            //
            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.Dock = DockStyle.Fill;
            this.superGridControl1.DataFilteringComplete += new System.EventHandler<GridDataFilteringCompleteEventArgs>(this.superGridControl1_DataFilteringComplete);
            this.superGridControl1.CompareElements += new System.EventHandler<GridCompareElementsEventArgs>(this.superGridControl1_CompareElements);
            this.superGridControl1.MouseDoubleClick += new MouseEventHandler(this.superGridControl1_MouseDoubleClick);
            //
            // dialogs and timer
            //
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            this.saveFileDialog2.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            this.saveFileDialog2.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog2_FileOk);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // OldInquiry
            //
            this.ClientSize = new Size(1100, 680);
            this.Controls.Add(this.superGridControl1);
            this.Controls.Add(this.panelEx1);
            this.Name = "OldInquiry";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inquiry";
            this.Load += new System.EventHandler(this.OldInquiry_Load);
            this.Shown += new System.EventHandler(this.OldInquiry_Shown);
            this.HelpRequested += new HelpEventHandler(this.OldInquiry_HelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
