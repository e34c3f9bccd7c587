namespace Singletons
{
    /// <summary>
    /// Whether the renewal window's fields are complete (its FormValid).
    /// </summary>
    internal static partial class InstanceHolder0724
    {
        public static bool Invoke(TelvoLio.License.RenewSubscription form) { return form.FormValid(); }
    }
}
