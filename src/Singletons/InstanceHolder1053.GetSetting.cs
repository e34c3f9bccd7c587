// helper call class: its calls in QBOptions/QBOptionsUC*.cs, written from the call sites (argument and result types)
// and the readable copies of the same steps in that window (connection.GetSetting / SaveSetting, new DBConnect(catalog)).
namespace Singletons
{
    internal static partial class InstanceHolder1053
    {
        public static string Read(TelvoLio.DBConnect a0, string a1) { return a0.GetSetting(a1); }
    }
}
