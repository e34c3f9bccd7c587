namespace QuickBooksConnector
{
    /// <summary>Whether the application asks for access to personal data (request processor preference).</summary>
    internal enum PersonalDataPref
    {
        Optional = 0,
        Required = 1,
        NotNeeded = 2
    }
}
