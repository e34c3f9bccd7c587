namespace TelvoLio.Form4473
{
    /// <summary>Keys of the translated texts Manual4473 shows (read through LANG.GetString).</summary>
    internal enum Languages
    {
        NoDealerMatch,
        Error
    }
}
