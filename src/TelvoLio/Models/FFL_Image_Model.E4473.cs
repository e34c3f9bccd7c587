namespace TelvoLio.Models
{
    /// <summary>The image under the name the transfer receipt (CreatePDF.createTransferReceipt) reads.</summary>
    public partial class FFL_Image_Model
    {
        public byte[] Image { get { return image; } set { image = value; } }
    }
}
