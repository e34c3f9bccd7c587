using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// The window that shows the WA pistol page (Page3.Events shows its messages over it).
    /// </summary>
    internal sealed class PageHost
    {
        public PageHost(Form form)
        {
            Form = form;
        }

        public Form Form { get; }
    }
}
