namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferGunsmithReturn()
        {
            Offer(radioButtonGunSmith, () => new GunsmithReturn());
        }
    }
}
