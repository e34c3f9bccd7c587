using System;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Utility
{
    /// <summary>Desktop alerts made in two steps (CreateInfo, then ShowDesktopAlert) and small value checks.</summary>
    public static partial class Utilities
    {
        public static Balloon CreateInfo(string text, long alertId, int seconds, int milliseconds, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Balloon(text, alertId, seconds, milliseconds, color, position);
        }

        public static void ShowDesktopAlert(Balloon info)
        {
            if (info != null) info.Show();
        }

        /// <summary>Text to a number; empty or unreadable text is 0.</summary>
        public static double CDbl(string text)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value)) return value;
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value)) return value;
            return 0d;
        }

        /// <summary>True for null, DBNull and values whose text is empty.</summary>
        public static bool IsNullOrEmpty(object value)
        {
            return value == null || value is DBNull || string.IsNullOrEmpty(value.ToString());
        }

        /// <summary>True when the combo box shows no text and has nothing selected.</summary>
        public static bool isComboBoxEditorEmpty(Control comboBox)
        {
            if (comboBox == null) return true;
            var combo = comboBox as ComboBox;
            if (combo != null) return combo.SelectedIndex < 0 && string.IsNullOrWhiteSpace(combo.Text);
            return string.IsNullOrWhiteSpace(comboBox.Text);
        }

        /// <summary>Shows a mode on a button (its text).</summary>
        public static void AssignButton(DevComponents.DotNetBar.ButtonItem button, string mode)
        {
            button.Text = mode ?? string.Empty;
        }

        /// <summary>True when a network connection is up.</summary>
        public static bool CheckInternetConnection()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
