using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Utility
{
    /// <summary>What window controls do on their events: clearing values, remembering a picked date.</summary>
    public static class FormEvents
    {
        /// <summary>Puts the value back into the control, dropping what the user typed.</summary>
        public static void RemoveNewValue(Control control, string value)
        {
            if (control != null) control.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Keeps the date picked in the input as the user's setting named after the window and the
        /// input ("" when the input is empty), so the window can offer it again.
        /// </summary>
        public static void SaveDateTimeNull(DateTimeInput input, int userId)
        {
            if (input == null) return;
            Form form = input.FindForm();
            string setting = (form != null ? form.Name + "." : string.Empty) + input.Name;
            string value = input.IsEmpty ? string.Empty : input.Value.ToString("yyyy-MM-dd");
            using (var db = new DBConnect())
            {
                db.GetUserSetting(userId, setting, value, true);
                db.UpdateUserSetting(userId, setting, value);
            }
        }
    }
}
