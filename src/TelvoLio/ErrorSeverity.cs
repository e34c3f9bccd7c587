namespace TelvoLio
{
    /// <summary>
    /// How grave an error shown to the user is.
    /// </summary>
    public enum ErrorSeverity
    {
        ApplicationWillContinue = 0,
        ApplicationWillClose = 1
    }
}
