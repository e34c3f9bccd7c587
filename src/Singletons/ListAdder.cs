// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class ListAdder
    {
        public static void Call(System.Collections.Generic.List<string> a0, string a1) { a0.Add(a1); }
    }
}
