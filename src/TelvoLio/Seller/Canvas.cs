using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Builds the desktop alerts of the 4473 seller window (TelvoLio.DesktopAlertMessage).</summary>
    internal static class Canvas
    {
        public static DesktopAlertMessage Alert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }
    }
}
