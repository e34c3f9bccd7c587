using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether sounds are on (Global._Sound): the sound argument of AssemblyAcquire.BaseForm and AssemblyDisposition.
    /// </summary>
    internal static partial class InstanceHolder0610
    {
        public static bool Get()
        {
            return Global._Sound;
        }
        public static bool IsEnabled() { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect("")) { return db.Option(StringResources.GetString(197194)); } }
    }
}
