// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder1337
    {
        public static bool Call(object a0) { return System.Convert.ToBoolean(a0); }
    }
}
