// helper call class: its calls in QBOptions/QBOptionsUC*.cs, written from the call sites (argument and result types)
// and the readable copies of the same steps in that window (connection.GetSetting / SaveSetting, new DBConnect(catalog)).
namespace Singletons
{
    internal static partial class SingletonHolder33
    {
        public static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control a0) { return a0.Controls; }
    }
}
