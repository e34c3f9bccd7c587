using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// The open window at an index.
    /// </summary>
    internal static class SharedInstanceHolder25
    {
        public static Form Invoke(FormCollection forms, int index)
        {
            return forms[index];
        }
    }
}
