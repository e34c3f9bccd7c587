using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Sets the current cursor (Cursor.Current = cursor); the readable handlers open with
    /// Cursor.Current = Cursors.WaitCursor where the holder-style ones call this.
    /// </summary>
    internal static class SingletonHolder0852
    {
        public static void Invoke(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        public static void Call(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        public static void Get(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        public static void Run(Cursor cursor)
        {
            Cursor.Current = cursor;
        }
    }
}
