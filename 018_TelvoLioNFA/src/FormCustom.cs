using System;
using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Sets up the eForm 4 window's system button for its user. What it sets is not known from its
    /// callers, so it says so when called.
    /// </summary>
    internal static class FormCustom
    {
        public static void SetSystemButton(TimerControl refreshControl, int user_id)
        {
            throw new NotSupportedException("FormCustom.SetSystemButton: what it sets is not known from its callers");
        }
    }
}
