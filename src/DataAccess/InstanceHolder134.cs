namespace DataAccess
{
    // Helper call: whether the serial number box holds a serial already entered (TextBoxSNValidator.IsDuplicate).
    internal static class InstanceHolder134
    {
        public static bool Invoke(TelvoLio.AssemblyAcquire.TextBoxSNValidator validator) => validator.IsDuplicate;
    }
}
