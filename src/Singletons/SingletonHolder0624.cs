namespace Singletons
{
    /// <summary>
    /// Shows the options window's transaction number fields for the session's settings.
    /// </summary>
    internal static partial class SingletonHolder0624
    {
        public static void Call(TelvoLio.Option.OptionsForm form) { form.SetTransNumberDisplay(); }
    }
}
