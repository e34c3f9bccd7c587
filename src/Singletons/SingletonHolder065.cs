namespace Singletons
{
    /// <summary>
    /// The hand cursor (over a data point).
    /// </summary>
    internal static partial class SingletonHolder065
    {
        public static System.Windows.Forms.Cursor Call() { return System.Windows.Forms.Cursors.Hand; }
    }
}
