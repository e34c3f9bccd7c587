using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// The wait cursor (Cursors.WaitCursor), handed to SingletonHolder0852 at the start of the
    /// holder-style handlers, as the readable handlers set Cursor.Current = Cursors.WaitCursor.
    /// </summary>
    internal static class CurrentSession
    {
        public static Cursor Invoke()
        {
            return Cursors.WaitCursor;
        }

        public static Cursor Call()
        {
            return Cursors.WaitCursor;
        }

        public static Cursor Get()
        {
            return Cursors.WaitCursor;
        }

        public static Cursor Run()
        {
            return Cursors.WaitCursor;
        }
    }
}
