namespace App.Payments.Receipts
{
    // Helper call: writes an image to a stream in a format.
    internal static partial class SingletonHolder016
    {
        public static void Invoke(System.Drawing.Image image, System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format) => image.Save(stream, format);
    }
}
