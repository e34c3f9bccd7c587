namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferGSReturn()
        {
            Offer(radioButtonGSReturn, () => new GSReturn());
        }
    }
}
