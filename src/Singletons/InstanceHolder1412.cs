// helper call class: its calls in QBOptions/QBOptionsUC*.cs, written from the call sites (argument and result types)
// and the readable copies of the same steps in that window (connection.GetSetting / SaveSetting, new DBConnect(catalog)).
namespace Singletons
{
    internal static partial class InstanceHolder1412
    {
        public static void Apply(TelvoLio.DBConnect a0, string a1) { TelvoLio.QBOptions.Queries.Queries.LoadSettings(a0, a1); }
    }
}
