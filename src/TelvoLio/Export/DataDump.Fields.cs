// The control fields this window's InitializeComponent creates; the file that declared them is not in the project.
namespace TelvoLio.Export
{
    public partial class DataDump
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn previewColumn8;
        private DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn previewDateColumn1;
        private DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn previewDateColumn2;
    }
}
