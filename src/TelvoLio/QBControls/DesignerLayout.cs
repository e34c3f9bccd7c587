using System.Windows.Forms;

namespace TelvoLio.QBControls
{
    /// <summary>
    /// Placement for the designer parts written for the QuickBooks windows whose InitializeComponent stands in no file of
    /// the tree: captions and boxes on lines of a panel.
    /// </summary>
    internal static class DesignerLayout
    {
        public const int LineHeight = 28;

        /// <summary>Each caption (null for none) and its box on its own line, from the panel's top; the panel grows to hold them.</summary>
        public static void Lines(Control panel, params Control[] captionsAndBoxes)
        {
            int top = 4;
            for (int i = 0; i + 1 < captionsAndBoxes.Length; i += 2)
            {
                Control caption = captionsAndBoxes[i];
                Control box = captionsAndBoxes[i + 1];
                if (caption != null)
                {
                    caption.SetBounds(6, top + 2, 120, 22);
                    panel.Controls.Add(caption);
                }
                box.SetBounds(130, top, 320, box is RichTextBox || box is DataGridView ? 66 : 22);
                panel.Controls.Add(box);
                top += box.Height + 6;
            }
            panel.Height = top + 4;
        }

        /// <summary>A caption control with its text.</summary>
        public static T Caption<T>(T caption, string text) where T : Control
        {
            caption.Text = text;
            return caption;
        }
    }
}
