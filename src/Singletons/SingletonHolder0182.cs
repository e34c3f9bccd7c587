namespace Singletons
{
    // Helper call: checks the licence number in the box (TextBoxFFLValidator.CheckFFL).
    internal static partial class SingletonHolder0182
    {
        public static void Invoke(TelvoLio.Controls.TextBoxFFLValidator box) => box.CheckFFL();
    }
}
