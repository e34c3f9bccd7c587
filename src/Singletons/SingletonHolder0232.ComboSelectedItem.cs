namespace Singletons
{
    /// <summary>
    /// The chosen entry of a combo.
    /// </summary>
    internal static partial class SingletonHolder0232
    {
        public static object Call(System.Windows.Forms.ComboBox combo) { return combo.SelectedItem; }
    }
}
