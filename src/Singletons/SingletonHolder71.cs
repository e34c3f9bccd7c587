// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder71
    {
        public static void Report(string a0, System.Exception a1) { System.Windows.Forms.MessageBox.Show(a0 + a1.Message); }
        public static void Apply(string a0, string a1) { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect()) db.UpdateSettingsInfo(a0, a1); }
        public static void Invoke(string a0, string a1) { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect()) db.UpdateSettingsInfo(a0, a1); }
    }
}
