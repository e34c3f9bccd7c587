// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder082
    {
        // AddQBVendor: the blank choice is added only when the list's first value is not already the blank marker, as the
        // readable copies of the same step do (AddQBCustomer, AddQBInvCustomer: Rows[..][..].ToString() != marker).
        public static bool Matches(string a0, string a1) { return a0 != a1; }
    }
}
