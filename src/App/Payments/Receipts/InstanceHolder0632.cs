namespace App.Payments.Receipts
{
    // Helper call: the bytes of an image, as the export window stores them (Export.ImageToByteArray).
    internal static partial class InstanceHolder0632
    {
        public static byte[] Invoke(TelvoLio.Dispositions.Export owner, System.Drawing.Image image) => owner.ImageToByteArray(image);
    }
}
