/*
 * Defines a private grid cell editor, nested in the form, that shows images from a given
 * ImageList; its constructor only assigns the list and size mode to inherited properties.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.ManInventory
{
    public partial class ManInteractiveInventory : DevComponents.DotNetBar.OfficeForm
    {
        #region imagegriddown
        private sealed class ImageListEditor : GridImageEditControl
        {
            public ImageListEditor(ImageList imageList, ImageSizeMode sizeMode)
            {
                this.ImageList = imageList;
                this.ImageSizeMode = sizeMode;
            }
        }

        #endregion
    }
}
