// The control fields this window's InitializeComponent creates; the file that declared them is not in the project.
namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform
    {
        private DevComponents.DotNetBar.SuperGrid.GridColumn addressColumn;
        private DevComponents.DotNetBar.LabelX addressLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX addressTextBox;
        private DevComponents.DotNetBar.SuperGrid.GridColumn cityColumn;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        private DevComponents.DotNetBar.LabelX countLabel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn countyColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn distanceColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn expirationColumn;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private DevComponents.DotNetBar.LabelX hintLabel;
        private System.Windows.Forms.ImageList iconList;
        private DevComponents.DotNetBar.SuperGrid.GridColumn issuedColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn lastUpdatedColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn latitudeColumn;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private DevComponents.DotNetBar.Controls.SlidePanel leftSlidePanel;
        private DevComponents.DotNetBar.SuperGrid.GridColumn licenseColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn longitudeColumn;
        private GMap.NET.WindowsForms.GMapControl mapControl;
        private System.Windows.Forms.Button mapTypeButton;
        private DevComponents.DotNetBar.SuperGrid.GridColumn nameColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn notesColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn ownerColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn phoneColumn;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button refreshButton;
        private DevComponents.DotNetBar.Controls.TextBoxX resultBox;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl resultGrid;
        private DevComponents.DotNetBar.Controls.SlidePanel rightSlidePanel;
        private System.Windows.Forms.Button searchButton;
        private DevComponents.DotNetBar.SuperGrid.GridColumn stateColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn statusColumn;
        private DevComponents.DotNetBar.LabelX statusLabel;
        private System.Windows.Forms.PictureBox statusPicture;
        private DevComponents.DotNetBar.SuperGrid.GridColumn storeIdColumn;
        private DevComponents.DotNetBar.LabelX titleLabel;
        private DevComponents.DotNetBar.SuperTooltip tooltip;
        private DevComponents.DotNetBar.SuperGrid.GridColumn typeColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn zipColumn;
        private System.Windows.Forms.Button zoomInButton;
        private System.Windows.Forms.Button zoomOutButton;
    }
}
