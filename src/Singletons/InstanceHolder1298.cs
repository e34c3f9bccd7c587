
namespace Singletons
{
    /// <summary>
    /// Makes the disposition window.
    /// </summary>
    internal static class InstanceHolder1298
    {
        public static TelvoLio.Dispositions.DisposeBaseForm Invoke()
        {
            return new TelvoLio.Dispositions.DisposeBaseForm();
        }
    }
}
