/*
 * Shows a stored image in a dialog's picture box and lets the user resize it or close the dialog.
 * On load, a registry value read through the designer's database connection picks the path: if it
 * is set, the folder is checked and the image saved locally before one is shown; if it is empty,
 * the stored image is loaded directly. The resize button rewrites the stored image at a fixed size
 * and reloads it. CropImage is a static helper that uses no form state and scales a file to fill a
 * given size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Option
{
    public partial class ImportFFLImage : OfficeForm
    {
        public ImportFFLImage()
        {
            InitializeComponent();
            Misc.LoadFormSettings(this, Misc.GetConfigSection(this));
        }

        private void ImportFFLImage_Load(object sender, EventArgs e)
        {
            string appPath = Misc.ReadRegistry(dbConnect, "D52928B8BADE4E9995D0");
            if (!string.IsNullOrEmpty(appPath))
            {
                Misc.FolderCheck(dbConnect, "D52928B8BADE4E9995D0");
                TelvoLio.GraphicsDB.ImageClass image =
                    TelvoLio.GraphicsDB.ImageData.GetImage(StringResources.GetString(10613));
                // The picture box is only set when the local save succeeds, so on failure it stays
                // empty.
                if (FilesIOHelper.SaveImageToLocalDirectory(image, IntConstants.GetFlag(32692),
                        string.Concat(StringResources.GetString(130980), appPath),
                        TelvoLio.GraphicsDB.ImageTypeEnum.Small))
                {
                    // Only this exact value shows the stored image; any other non-empty value
                    // shows the library's default picture.
                    if (appPath == "D53944F2C035")
                        pbFFLImage.Image = TelvoLio.GraphicsDB.ImageData.LoadImage(image, IntConstants.GetFlag(32700),
                            TelvoLio.GraphicsDB.ImageTypeEnum.Small);
                    else
                        pbFFLImage.Image = global::FFLibrary.Images.Default;
                }
            }
            else
            {
                // With no registry value there is no folder check or local save; the stored image
                // is shown straight away.
                TelvoLio.GraphicsDB.ImageClass image =
                    TelvoLio.GraphicsDB.ImageData.GetImage(StringResources.GetString(10613));
                pbFFLImage.Image = TelvoLio.GraphicsDB.ImageData.LoadImage(image, IntConstants.GetFlag(32708),
                    TelvoLio.GraphicsDB.ImageTypeEnum.Small);
            }
        }

        /// <summary>
        /// The picture box is reloaded after the resize whatever ResizeImage returns.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            TelvoLio.GraphicsDB.ImageClass image =
                TelvoLio.GraphicsDB.ImageData.GetImage(StringResources.GetString(10613));
            Size sz = new Size(IntConstants.GetFlag(32716), IntConstants.GetFlag(32720));
            bool ret = TelvoLio.GraphicsDB.ImageData.ResizeImage(image, IntConstants.GetFlag(32724),
                sz, TelvoLio.GraphicsDB.ImageTypeEnum.Small);
            pbFFLImage.Image = TelvoLio.GraphicsDB.ImageData.LoadImage(image, IntConstants.GetFlag(32732),
                TelvoLio.GraphicsDB.ImageTypeEnum.Small);
        }

        public static void CropImage(int Width, int Height, string sourceFilePath, string saveFilePath)
        {
            float option = 0f;
            float ratio = 0f;
            int left = 0;
            int top = 0;
            int destX = 0;
            int destY = 0;

            // Load a bitmap
            Bitmap bmpImg = new Bitmap(sourceFilePath);
            int sourceWidth = bmpImg.Width;
            int sourceHeight = bmpImg.Height;

            // The larger of the width and height ratios is used, so the scaled image covers the
            // whole target. For example, a 400x200 source with a 100x100 target gives ratios 0.25
            // and 0.5, so option is 0.5 and the image is drawn at 200x100.
            ratio = Width / (float)sourceWidth;
            option = Height / (float)sourceHeight >= ratio
                        ? Height / (float)sourceHeight
                        : ratio;

            // Loading the Calculated Height and Width.
            int destWidth = (int)(sourceWidth * option);
            int destHeight = (int)(sourceHeight * option);

            // The canvas is exactly the target size and drawing starts at its top-left, so any
            // overflow is cut from the right or bottom edge.
            Bitmap bmPhoto = new Bitmap(Width, Height);
            try
            {
                bmPhoto.SetResolution(bmpImg.HorizontalResolution, bmpImg.VerticalResolution);
                using (Graphics gfx = Graphics.FromImage(bmPhoto))
                {
                    // Set the Smooth Mode
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;
                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // The white fill shows through transparent pixels or any edge strip left
                    // uncovered when the scaled size is truncated to int.
                    gfx.Clear(Color.White);

                    // Draw and Save the image.
                    gfx.DrawImage(bmpImg, new Rectangle(destX, destY, destWidth, destHeight),
                                  new Rectangle(left, top, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
                    bmPhoto.Save(saveFilePath, ImageFormat.Png);
                }
            }
            finally
            {
                // Both bitmaps are disposed even if drawing or saving throws.
                if (bmPhoto != null)
                    bmPhoto.Dispose();
                bmpImg.Dispose();
            }
        }

        /// <summary>
        /// The form has no control box, so this button is the dialog's own way to close.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
