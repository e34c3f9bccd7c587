using System.Collections;

namespace Singletons
{
    /// <summary>
    /// The current item of an enumerator. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class EnumeratorCurrent2
    {
        public static object Invoke(IEnumerator enumerator)
        {
            return enumerator.Current;
        }

        public static object Call(IEnumerator enumerator)
        {
            return enumerator.Current;
        }
    }
}
