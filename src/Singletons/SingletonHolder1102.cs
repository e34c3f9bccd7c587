// helper call class: its calls in QBOptions/QBOptionsUC*.cs, written from the call sites (argument and result types)
// and the readable copies of the same steps in that window (connection.GetSetting / SaveSetting, new DBConnect(catalog)).
namespace Singletons
{
    internal static partial class SingletonHolder1102
    {
        public static TelvoLio.DBConnect Open(string a0) { return new TelvoLio.DBConnect(a0); }
    }
}
