// helper call class: its calls in QBDispose/QBFFLInvoice*.cs (walking a grid's rows; the collection's GetEnumerator is an explicit interface member), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0142
    {
        public static System.Collections.IEnumerator GetEnumerator(System.Windows.Forms.DataGridViewRowCollection a0) { return ((System.Collections.IEnumerable)a0).GetEnumerator(); }
        public static System.Collections.IEnumerator Invoke(System.Windows.Forms.DataGridViewRowCollection a0) { return ((System.Collections.IEnumerable)a0).GetEnumerator(); }
    }
}
