namespace TelvoLio.NFAReportStandard
{
    /// <summary>
    /// Licence checks of the NFA report window.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Whether the premium licence is held. No licence is shipped with this build and none is
        /// made, so the check never passes.
        /// </summary>
        public static bool IsAPremium()
        {
            return false;
        }
    }
}
