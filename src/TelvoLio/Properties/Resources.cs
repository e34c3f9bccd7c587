namespace TelvoLio.Properties
{
    /// <summary>
    /// The program's named images, sounds and texts (TelvoLio.Properties.Resources). Each member is looked
    /// up by its name in the "TelvoLio.Properties.Resources" resources; the resource file itself is not
    /// shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static object Get(string name)
        {
            try { return ResourceManager.GetObject(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static string AppName => (string)Get("AppName");
        internal static global::System.Drawing.Bitmap Cancel => (global::System.Drawing.Bitmap)Get("Cancel");
        internal static global::System.Drawing.Bitmap CardType1Image => (global::System.Drawing.Bitmap)Get("CardType1Image");
        internal static global::System.Drawing.Bitmap CardType2Image => (global::System.Drawing.Bitmap)Get("CardType2Image");
        internal static global::System.Drawing.Bitmap CardType3Image => (global::System.Drawing.Bitmap)Get("CardType3Image");
        internal static global::System.Drawing.Bitmap CardTypeUnknownImage => (global::System.Drawing.Bitmap)Get("CardTypeUnknownImage");
        internal static global::System.Drawing.Bitmap CheckAll => (global::System.Drawing.Bitmap)Get("CheckAll");
        internal static string DefinedMaterial => (string)Get("DefinedMaterial");
        internal static string FirearmValidate => (string)Get("FirearmValidate");
        internal static global::System.IO.UnmanagedMemoryStream ErrorSound => (global::System.IO.UnmanagedMemoryStream)Get("ErrorSound");
        internal static global::System.IO.UnmanagedMemoryStream ItemFound => (global::System.IO.UnmanagedMemoryStream)Get("ItemFound");
        internal static global::System.IO.UnmanagedMemoryStream ItemNotFound => (global::System.IO.UnmanagedMemoryStream)Get("ItemNotFound");
        internal static global::System.Drawing.Bitmap LcdClearButton => (global::System.Drawing.Bitmap)Get("LcdClearButton");
        internal static global::System.Drawing.Bitmap LcdOkButton => (global::System.Drawing.Bitmap)Get("LcdOkButton");
        internal static global::System.Drawing.Bitmap LcdPleaseSign => (global::System.Drawing.Bitmap)Get("LcdPleaseSign");
        internal static global::System.Drawing.Bitmap LcdSignScreen => (global::System.Drawing.Bitmap)Get("LcdSignScreen");
        internal static global::System.Drawing.Bitmap LicenseFooter => (global::System.Drawing.Bitmap)Get("LicenseFooter");
        internal static string MSG_4473_NOT_AVAILABLE => (string)Get("MSG_4473_NOT_AVAILABLE");
        internal static global::System.Drawing.Bitmap ProductImage01 => (global::System.Drawing.Bitmap)Get("ProductImage01");
        internal static global::System.Drawing.Bitmap ProductImage02 => (global::System.Drawing.Bitmap)Get("ProductImage02");
        internal static global::System.Drawing.Bitmap ProductImage03 => (global::System.Drawing.Bitmap)Get("ProductImage03");
        internal static global::System.Drawing.Bitmap ProductImage04 => (global::System.Drawing.Bitmap)Get("ProductImage04");
        internal static global::System.Drawing.Bitmap ProductImage05 => (global::System.Drawing.Bitmap)Get("ProductImage05");
        internal static global::System.Drawing.Bitmap ProductImage06 => (global::System.Drawing.Bitmap)Get("ProductImage06");
        internal static global::System.Drawing.Bitmap ProductImage07 => (global::System.Drawing.Bitmap)Get("ProductImage07");
        internal static global::System.Drawing.Bitmap ProductImage08 => (global::System.Drawing.Bitmap)Get("ProductImage08");
        internal static global::System.Drawing.Bitmap ProductImage09 => (global::System.Drawing.Bitmap)Get("ProductImage09");
        internal static global::System.Drawing.Bitmap ProductImage10 => (global::System.Drawing.Bitmap)Get("ProductImage10");
        internal static global::System.Drawing.Bitmap ProductImage11 => (global::System.Drawing.Bitmap)Get("ProductImage11");
        internal static global::System.Drawing.Bitmap ProductImage12 => (global::System.Drawing.Bitmap)Get("ProductImage12");
        internal static global::System.Drawing.Bitmap ProductImage13 => (global::System.Drawing.Bitmap)Get("ProductImage13");
        internal static global::System.Drawing.Bitmap ProductImage14 => (global::System.Drawing.Bitmap)Get("ProductImage14");
        internal static global::System.Drawing.Bitmap ProductImage15 => (global::System.Drawing.Bitmap)Get("ProductImage15");
        internal static global::System.Drawing.Bitmap ProductImageDefault => (global::System.Drawing.Bitmap)Get("ProductImageDefault");
        internal static global::System.IO.UnmanagedMemoryStream ScanAccepted => (global::System.IO.UnmanagedMemoryStream)Get("ScanAccepted");
        internal static global::System.IO.UnmanagedMemoryStream ScanRejected => (global::System.IO.UnmanagedMemoryStream)Get("ScanRejected");
        internal static global::System.IO.UnmanagedMemoryStream ScanSound => (global::System.IO.UnmanagedMemoryStream)Get("ScanSound");
        internal static global::System.Drawing.Bitmap ScannedImageLight => (global::System.Drawing.Bitmap)Get("ScannedImageLight");
        internal static global::System.Drawing.Bitmap ScannedImage_1 => (global::System.Drawing.Bitmap)Get("ScannedImage_1");
        internal static global::System.Drawing.Bitmap UncheckAll => (global::System.Drawing.Bitmap)Get("UncheckAll");
        internal static global::System.Drawing.Bitmap accept => (global::System.Drawing.Bitmap)Get("accept");
        internal static global::System.Drawing.Bitmap ack_clear => (global::System.Drawing.Bitmap)Get("ack_clear");
        internal static global::System.Drawing.Bitmap ack_flagged => (global::System.Drawing.Bitmap)Get("ack_flagged");
        internal static global::System.Drawing.Bitmap blue_verified_sign => (global::System.Drawing.Bitmap)Get("blue_verified_sign");
        internal static global::System.Drawing.Bitmap bullet_ball_glass_blue => (global::System.Drawing.Bitmap)Get("bullet_ball_glass_blue");
        internal static global::System.Drawing.Bitmap check => (global::System.Drawing.Bitmap)Get("check");
        internal static global::System.Drawing.Bitmap exclamation_button => (global::System.Drawing.Bitmap)Get("exclamation_button");
        internal static global::System.Drawing.Bitmap invalid => (global::System.Drawing.Bitmap)Get("invalid");
        internal static global::System.Drawing.Bitmap mainicon => (global::System.Drawing.Bitmap)Get("mainicon");
        internal static global::System.Drawing.Bitmap marker => (global::System.Drawing.Bitmap)Get("marker");
        internal static global::System.Drawing.Bitmap newsavailable => (global::System.Drawing.Bitmap)Get("newsavailable");
        internal static global::System.Drawing.Bitmap nonewsavailable => (global::System.Drawing.Bitmap)Get("nonewsavailable");
        internal static global::System.Drawing.Bitmap question => (global::System.Drawing.Bitmap)Get("question");
        internal static global::System.Drawing.Bitmap red_cancel_sign => (global::System.Drawing.Bitmap)Get("red_cancel_sign");
        internal static global::System.Drawing.Bitmap refresh => (global::System.Drawing.Bitmap)Get("refresh");
        internal static global::System.Drawing.Bitmap response_first => (global::System.Drawing.Bitmap)Get("response_first");
        internal static global::System.Drawing.Bitmap response_other => (global::System.Drawing.Bitmap)Get("response_other");
        internal static global::System.Drawing.Bitmap response_second => (global::System.Drawing.Bitmap)Get("response_second");
        internal static global::System.Drawing.Bitmap search => (global::System.Drawing.Bitmap)Get("search");
        internal static global::System.Drawing.Bitmap valid => (global::System.Drawing.Bitmap)Get("valid");
        internal static global::System.Drawing.Bitmap warning => (global::System.Drawing.Bitmap)Get("warning");
    }
}
