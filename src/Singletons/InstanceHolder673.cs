namespace Singletons
{
    /// <summary>
    /// Loads the manufacturer tab of the options window.
    /// </summary>
    internal static partial class InstanceHolder673
    {
        public static void Invoke(TelvoLio.Option.OptionsForm form) { form.PopulateManInfo(); }
    }
}
