using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Notifications;

namespace TelvoLio.Core.UI
{
    /// <summary>Small steps of the main window's commands (written from their callers in RibbonFormMainUI).</summary>
    public static class Helpers
    {
        /// <summary>Switches the signature pad (the seller form's capture device) to a state: 1 on, 0 off.</summary>
        public static void ActivateAdapter(int tabletState)
        {
            using (Topaz.SigPlusNET pad = new Topaz.SigPlusNET())
            {
                pad.SetTabletState(tabletState);
            }
        }

        /// <summary>Shows the program's information window over a window, at a size.</summary>
        public static void ActivateAdapter(Form owner, int width, int height)
        {
            ProductInfo info = new ProductInfo();
            info.Size = new Size(width, height);
            info.StartPosition = FormStartPosition.CenterParent;
            info.ShowDialog(owner);
        }

        /// <summary>Takes the plain labels off a window.</summary>
        public static void RemoveLabels(Form form)
        {
            foreach (Label label in form.Controls.OfType<Label>().ToList())
            {
                form.Controls.Remove(label);
                label.Dispose();
            }
        }

        public static void SetRibbonBarVisisble(RibbonBar bar, bool visible)
        {
            bar.Visible = visible;
        }
    }
}
