// Stand-in for the Topaz signature pad software's helpers (ASDK: is the pad software installed, signature image to
// text) and its badge licence check. The pad software is Windows-only and not installed here, and the licence
// check refuses: no badge licence is active.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Topaz
{
    public static class ASDK
    {
        /// <summary>Whether the SigPlus 1.1 pad software is installed: it is not.</summary>
        public static bool IsSigPlus11Installed()
        {
            return false;
        }

        /// <summary>The signature image as text, for a record's signature field: the image as PNG in Base64.</summary>
        public static string BitmapToSignatureString(Image image)
        {
            if (image == null) return string.Empty;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }

    public static class Badge
    {
        /// <summary>Whether the badge licence of this product is activated: the stand-in refuses.</summary>
        public static bool IsBadgeLicenseActivated(string product)
        {
            return false;
        }
    }
}
