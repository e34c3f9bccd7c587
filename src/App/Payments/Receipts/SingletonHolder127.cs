namespace App.Payments.Receipts
{
    // Helper call: the controls of a control.
    internal static partial class SingletonHolder127
    {
        public static System.Windows.Forms.Control.ControlCollection Run(System.Windows.Forms.Control control) => control.Controls;
    }
}
