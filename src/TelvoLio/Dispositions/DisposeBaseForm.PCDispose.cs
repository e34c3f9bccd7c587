namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferPCDispose()
        {
            Offer(radioButtonPC, () => new PCDispose());
        }
    }
}
