namespace TelvoLio
{
    /// <summary>Licensed features the options window asks about (OptionsForm.Constructor).</summary>
    public enum LicenseFeatureEnum
    {
        AcquisitionReceiptNumber,
        ComplexManufacturingNumber,
        NfaTracking,
        PackingSlip,
        TopazDevice,
        Auction
    }
}
