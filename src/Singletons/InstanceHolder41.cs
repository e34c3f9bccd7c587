// helper call class: its calls in Inquire/InquiryDetail.RegenForm.cs (label, object name, text: the label object's text), written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder41
    {
        public static void Invoke(DYMO.Label.Framework.ILabel a0, string a1, string a2) { a0.SetObjectText(a1, a2); }
    }
}
