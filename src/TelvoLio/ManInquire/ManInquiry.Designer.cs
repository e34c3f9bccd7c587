#pragma warning disable CA1416 // Validate platform compatibility
namespace TelvoLio.ManInquire
{
    partial class ManInquiry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevComponents.DotNetBar.SuperGrid.SuperGridControl gridManInq;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.LabelX lblCount;
        private DevComponents.DotNetBar.PanelEx pnlMain;
        private DevComponents.DotNetBar.ButtonX btnSaveTextFile;
        private System.Windows.Forms.SaveFileDialog sfdSaveTextFile;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.RadioButton Rb1;
        private System.Windows.Forms.RadioButton Rb2;
        private System.Windows.Forms.RadioButton Rdb1;
        private DevComponents.DotNetBar.LabelX LabelX2;
        private DevComponents.DotNetBar.Controls.SwitchButton SwitchButton1;
        private DevComponents.DotNetBar.LabelX LabelX3;
        private System.Windows.Forms.RadioButton rdb3;
        private System.Windows.Forms.Timer timer;
        private DevComponents.DotNetBar.ButtonX btnGenFiles;
        private System.Windows.Forms.RadioButton RB_LSISummaryPunch;
    }
}
#pragma warning restore CA1416 // Validate platform compatibility
