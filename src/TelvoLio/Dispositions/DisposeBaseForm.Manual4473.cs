namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferManual4473()
        {
            Offer(radioButtonManual4473, () => new Manual4473());
        }
    }
}
