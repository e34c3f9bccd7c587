/*
 * A SuperGrid image cell editor nested in ConsignmentManager, which takes its image list and image
 * sizing mode from the caller when it is constructed.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager : OfficeForm
    {
        private class SuperGridImageEditor : GridImageEditControl
        {
            public SuperGridImageEditor(
                ImageList images,
                ImageSizeMode sizeMode)
            {
                ImageList = images;
                ImageSizeMode = sizeMode;
            }
        }
	}
}
