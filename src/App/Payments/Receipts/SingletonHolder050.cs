namespace App.Payments.Receipts
{
    // Helper call: the format an image was read in.
    internal static partial class SingletonHolder050
    {
        public static System.Drawing.Imaging.ImageFormat Invoke(System.Drawing.Image image) => image.RawFormat;
    }
}
