namespace Singletons
{
    /// <summary>
    /// Loads the label printer tab of the options window.
    /// </summary>
    internal static partial class SingletonHolder1355
    {
        public static void Invoke(TelvoLio.Option.OptionsForm form) { form.PopulateDymoInfo(); }
    }
}
