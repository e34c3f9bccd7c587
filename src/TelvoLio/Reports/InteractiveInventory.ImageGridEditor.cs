/*
 * A SuperGrid image editor control, nested in the InteractiveInventory form, that is given its
 * image list and image sizing mode once, at construction.
 */
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.Reports
{
    public partial class InteractiveInventory : DevComponents.DotNetBar.OfficeForm
    {
        private class ImageGridEditor : GridImageEditControl
        {
            public ImageGridEditor(ImageList imageList, ImageSizeMode mode)
            {
                this.ImageList = imageList;
                this.ImageSizeMode = mode;
            }
        }
    }
}
