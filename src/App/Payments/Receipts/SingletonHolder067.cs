namespace App.Payments.Receipts
{
    // Helper call: suspends a control's layout (the designer's first step).
    internal static partial class SingletonHolder067
    {
        public static void Run(System.Windows.Forms.Control control) => control.SuspendLayout();
    }
}
