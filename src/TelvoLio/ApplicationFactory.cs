using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>The program's window helpers the sign-in prompt calls (ApplicationFactory.Caption.CheckCaptionText).</summary>
    public static class ApplicationFactory
    {
        public static class Caption
        {
            /// <summary>A window without a caption of its own shows the program's name.</summary>
            public static void CheckCaptionText(Form form)
            {
                if (string.IsNullOrWhiteSpace(form.Text))
                    form.Text = Application.ProductName;
            }
        }
    }
}
