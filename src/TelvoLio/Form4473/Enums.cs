namespace TelvoLio.Form4473
{
    /// <summary>States of a 4473 record the manual 4473 window filters on. The stored numbers are not shipped; only the name is used.</summary>
    internal static class Enums
    {
        public enum Form4473Status
        {
            Manual
        }
    }
}
