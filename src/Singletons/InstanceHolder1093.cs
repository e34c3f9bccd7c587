using System.Collections;

namespace Singletons
{
    /// <summary>
    /// Moves an enumerator on. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder1093
    {
        public static bool Invoke(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        public static bool Call(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }
    }
}
