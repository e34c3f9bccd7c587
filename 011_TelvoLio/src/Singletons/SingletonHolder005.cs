// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder005
    {
        public static System.Text.RegularExpressions.MatchCollection AreEqual(string a0, string a1) { return System.Text.RegularExpressions.Regex.Matches(a0, a1); }
        public static System.Text.RegularExpressions.MatchCollection Invoke(string a0, string a1) { return System.Text.RegularExpressions.Regex.Matches(a0, a1); }
        public static System.Text.RegularExpressions.MatchCollection Matches(string a0, string a1) { return System.Text.RegularExpressions.Regex.Matches(a0, a1); }
    }
}
