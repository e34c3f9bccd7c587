namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferForm3Dispose()
        {
            Offer(radioButtonForm3, () => new Form3Dispose());
        }
    }
}
