namespace App.Payments.Receipts
{
    // Helper call: a new label (DispositionManual4473's designer).
    internal static partial class SingletonHolder123
    {
        public static DevComponents.DotNetBar.LabelX Run() => new DevComponents.DotNetBar.LabelX();
    }
}
