namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferFFLDispose()
        {
            Offer(radioButtonFFL, () => new FFLDispose());
        }
    }
}
