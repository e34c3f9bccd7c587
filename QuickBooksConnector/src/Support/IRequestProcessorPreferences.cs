namespace QuickBooksConnector
{
    /// <summary>Authorization preferences: auth flags, read-only, unattended mode, personal data.</summary>
    internal interface IRequestProcessorPreferences : IRequestProcessorOptions
    {
        void D(int authFlags);
        void h(bool readOnly);
        void M(UnattendedModePref value);
        void V(PersonalDataPref value);
    }
}
