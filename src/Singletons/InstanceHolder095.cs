// helper call class: its calls in QBOptions/QBOptionsUC*.cs, written from the call sites (argument and result types)
// and the readable copies of the same steps in that window (connection.GetSetting / SaveSetting, new DBConnect(catalog)).
namespace Singletons
{
    internal static partial class InstanceHolder095
    {
        public static bool Save(TelvoLio.DBConnect a0, string a1, string a2) { return a0.SaveSetting(a1, a2); }
    }
}
