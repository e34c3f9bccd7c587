namespace TelvoLio.Dispositions
{
    public partial class DisposeBaseForm
    {
        partial void OfferElectronic4473()
        {
            Offer(radioButton4473, () => new Electronic4473());
        }
    }
}
