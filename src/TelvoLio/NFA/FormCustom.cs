using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Sets up the eForm 4 window's refresh countdown for its user and starts it (TimerControl.SetTimer, as
    /// the pistol sales window starts its own).
    /// </summary>
    internal static class FormCustom
    {
        public static void SetSystemButton(TimerControl refreshControl, int user_id)
        {
            refreshControl.SetTimer(user_id);
        }
    }
}
