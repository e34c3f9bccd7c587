namespace App.Payments.Receipts
{
    // Helper call: sets the dimensions a form was designed at (AutoScaleDimensions).
    internal static partial class Holder076
    {
        public static void Run(System.Windows.Forms.ContainerControl form, System.Drawing.SizeF dimensions) => form.AutoScaleDimensions = dimensions;
    }
}
