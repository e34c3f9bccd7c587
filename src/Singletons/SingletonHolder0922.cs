using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether DROS is used (Global._UseDROS): the dros argument of AssemblyAcquire.BaseForm and the UseDROS argument of ManInquiry.
    /// </summary>
    internal static partial class SingletonHolder0922
    {
        public static bool Get()
        {
            return Global._UseDROS;
        }

        public static bool Invoke()
        {
            return Global._UseDROS;
        }
        public static bool IsEnabled() { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect("")) { return db.Option("switchButtonPulloutPermit"); } }
        public static bool Execute() { return TelvoLio.Global._UseDROS; }
        public static bool Call() { return TelvoLio.Global._UseDROS; }
    }
}
