using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Sets up the eForm 4 window for its user.
    /// </summary>
    internal static class FormCustom
    {
        /// <summary>
        /// Starts the refresh countdown of the window's timer panel for the user who opened it.
        /// </summary>
        public static void SetSystemButton(TimerControl refreshControl, int user_id)
        {
            refreshControl.Tag = user_id;
            refreshControl.Start();
        }
    }
}
