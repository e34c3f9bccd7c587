/*
 * Frees the form's component container only on explicit disposal, then always lets the base form
 * dispose itself.
 */
using DevComponents.DotNetBar;

namespace TelvoLio.NFA
{
    public partial class NFAManager : OfficeForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (componentContainer != null))
            {
                componentContainer.Dispose();
            }

            // Runs on both paths, so base cleanup happens even when nothing was created.
            base.Dispose(disposing);
        }

    }
}
