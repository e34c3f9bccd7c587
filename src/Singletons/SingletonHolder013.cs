using System.Collections;
using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// An enumerator over the open windows. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class SingletonHolder013
    {
        public static IEnumerator Invoke(FormCollection forms)
        {
            return forms.GetEnumerator();
        }

        public static IEnumerator Call(FormCollection forms)
        {
            return forms.GetEnumerator();
        }
    }
}
