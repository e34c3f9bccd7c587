using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Makes a window a child of the main window. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class SingletonHolder0752
    {
        public static void Invoke(Form child, Form parent)
        {
            child.MdiParent = parent;
        }

        public static void Call(Form child, Form parent)
        {
            child.MdiParent = parent;
        }
    }
}
