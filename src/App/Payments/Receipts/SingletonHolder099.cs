namespace App.Payments.Receipts
{
    // Helper call: adds a control to a control collection.
    internal static partial class SingletonHolder099
    {
        public static void Invoke(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) => controls.Add(control);
    }
}
