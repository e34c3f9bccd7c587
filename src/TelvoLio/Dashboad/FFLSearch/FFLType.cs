namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>Where a dealer record came from: Local is a licence checked and recorded from this program.</summary>
    public enum FFLType
    {
        Local
    }
}
