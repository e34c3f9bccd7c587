using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether a radio button is checked.
    internal static class SingletonHolder31
    {
        public static bool Invoke(RadioButton button) => button.Checked;
        public static bool IsChecked(RadioButton button) => button.Checked;
        public static bool Run(RadioButton button) => button.Checked;
    }
}
