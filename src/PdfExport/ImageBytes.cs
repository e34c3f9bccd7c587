using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PdfExport
{
    /// <summary>Image data for the PDF library's AddImageFromString.</summary>
    internal static class ImageBytes
    {
        public static byte[] Png(Bitmap image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
