namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferScrap()
        {
            Offer(radioButtonScrap, () => new Scrap());
        }
    }
}
