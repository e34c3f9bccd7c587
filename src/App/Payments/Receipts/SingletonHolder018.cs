namespace App.Payments.Receipts
{
    // Helper call: resumes a control's layout.
    internal static partial class SingletonHolder018
    {
        public static void Run(System.Windows.Forms.Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }
}
