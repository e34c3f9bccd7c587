namespace Singletons
{
    /// <summary>
    /// The stored QuickBooks POS choice, applied to the program's QuickBooks setting.
    /// </summary>
    internal static partial class SingletonHolder0744
    {
        public static void Apply(bool enabled) { TelvoLio.Properties.Settings.Default.QuickBooks = enabled; }
    }
}
