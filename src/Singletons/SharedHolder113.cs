namespace Singletons
{
    // Helper call: whether the box holds a licence number of the format the program demands.
    internal static partial class SharedHolder113
    {
        public static bool Invoke(TelvoLio.Controls.TextBoxFFLValidator box) => box.ValidFFL(box.Text);
    }
}
