namespace Singletons
{
    /// <summary>
    /// Sets a switch's value.
    /// </summary>
    internal static partial class SingletonHolder0705
    {
        public static void Invoke(TelvoLio.Controls.SwitchBoxBase box, bool value) { box.Value = value; }
    }
}
