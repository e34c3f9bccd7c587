// helper call class: its calls in Inquire/InquiryDetail.RegenForm.cs (the character of a name at a position), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder0062
    {
        public static char Call(string a0, int a1) { return a0[a1]; }
    }
}
