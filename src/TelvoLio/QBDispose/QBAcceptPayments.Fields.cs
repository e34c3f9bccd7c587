// The control fields this window's InitializeComponent creates; the file that declared them is not in the project.
namespace TelvoLio.QBDispose
{
    public partial class QBAcceptPayments
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn amountColumn;
        private System.Windows.Forms.TableLayoutPanel bottomLayout;
        private DevComponents.DotNetBar.LabelX checkNumberLabel;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn comboColumn;
        private DevComponents.DotNetBar.LabelX dateLabel;
        private DevComponents.DotNetBar.LabelX entryLabel;
        private DevComponents.DotNetBar.PanelEx entryPanel;
        private DevComponents.DotNetBar.Controls.TextBoxX entryTextBox;
        private DevComponents.DotNetBar.ButtonX extraButton;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyColumn;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private DevComponents.DotNetBar.LabelX notesLabel;
        private DevComponents.DotNetBar.ButtonX okButton;
        private System.Windows.Forms.Panel statusPanel;
        private DevComponents.DotNetBar.LabelX totalsCaption1;
        private DevComponents.DotNetBar.LabelX totalsCaption2;
        private DevComponents.DotNetBar.LabelX totalsCaption3;
        private DevComponents.DotNetBar.LabelX totalsCaption4;
        private System.Windows.Forms.TableLayoutPanel totalsLayout;
        private DevComponents.DotNetBar.LabelX totalsValueLabel;
    }
}
