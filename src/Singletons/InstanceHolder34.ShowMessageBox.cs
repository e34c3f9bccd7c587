// helper call class: its call in Inquire/InquiryDetail.RegenForm.cs (exception text, caption, buttons, icon: a message box), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder34
    {
        public static void Call(string a0, string a1, System.Windows.Forms.MessageBoxButtons a2, System.Windows.Forms.MessageBoxIcon a3) { System.Windows.Forms.MessageBox.Show(a0, a1, a2, a3); }
    }
}
