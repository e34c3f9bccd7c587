using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace App.Payments.Receipts
{
    // Helper call: a blank signature image, for the signatures an export form has none of. It is
    // read back from PNG, so it keeps a format (RawFormat) it can be saved in again.
    internal static partial class BirchMirror
    {
        public static Image Invoke()
        {
            using (var blank = new Bitmap(300, 60))
            using (var png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(blank))
                {
                    g.Clear(Color.White);
                }
                blank.Save(png, ImageFormat.Png);
                // Image.FromStream needs its stream for the image's lifetime: it gets a stream of its own.
                return Image.FromStream(new MemoryStream(png.ToArray()));
            }
        }
    }
}
