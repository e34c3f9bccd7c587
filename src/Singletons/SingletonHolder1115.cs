using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Number of open windows.
    /// </summary>
    internal static class SingletonHolder1115
    {
        public static int Invoke(FormCollection forms)
        {
            return forms.Count;
        }
    }
}
