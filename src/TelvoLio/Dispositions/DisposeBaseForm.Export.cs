namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferExport()
        {
            Offer(radioButtonExport, () => new Export());
        }
    }
}
