namespace Singletons
{
    /// <summary>
    /// Shows the wait mask over its window.
    /// </summary>
    internal static partial class StaticHolder050
    {
        public static void Invoke(TelvoLio.FMask mask, System.Windows.Forms.Form owner) { mask.Show(owner); }
    }
}
