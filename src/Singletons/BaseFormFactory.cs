
namespace Singletons
{
    /// <summary>
    /// Makes the acquisition window.
    /// </summary>
    internal static class BaseFormFactory
    {
        public static TelvoLio.Acquire.BaseForm Run()
        {
            return new TelvoLio.Acquire.BaseForm();
        }
    }
}
