using System.Drawing;
using System.Drawing.Drawing2D;

namespace TelvoLio.Utility.Properties
{
    /// <summary>
    /// The button images the windows take from TelvoLio.Utility's resources. The image files are not
    /// shipped, so each is drawn: Expand a plus box, Collapse a minus box, VerifyFfl a check mark.
    /// </summary>
    public static class Resources
    {
        public static Bitmap Expand
        {
            get { return DrawBox(true); }
        }

        public static Bitmap Collapse
        {
            get { return DrawBox(false); }
        }

        public static Bitmap VerifyFfl
        {
            get
            {
                var bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                using (var pen = new Pen(Color.ForestGreen, 2.5f))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawLines(pen, new[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
                }
                return bmp;
            }
        }

        private static Bitmap DrawBox(bool plus)
        {
            var bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.DimGray, 1f))
            using (var sign = new Pen(Color.Black, 2f))
            {
                g.DrawRectangle(pen, 2, 2, 11, 11);
                g.DrawLine(sign, 5, 8, 11, 8);
                if (plus) g.DrawLine(sign, 8, 5, 8, 11);
            }
            return bmp;
        }
    }
}
