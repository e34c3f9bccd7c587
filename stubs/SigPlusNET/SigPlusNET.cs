// Stand-in for Topaz.SigPlusNET (the Topaz signature pad control; its driver is Windows-only and not served). It
// stands for a pad that is not attached: SetTabletState(1) finds no tablet, so TabletState stays 0 and no pen
// points arrive. The signature window, image size and pen settings are kept, GetSigImage draws the captured
// points (none) at that size, and the LCD text measures use the given font.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Topaz
{
    public class SigPlusNET : Control
    {
        private readonly List<Point[]> strokes = new List<Point[]>();
        private readonly List<Rectangle> hotSpots = new List<Rectangle>();
        private int imageXSize = 500;
        private int imageYSize = 100;
        private int imagePenWidth = 1;

        public SigPlusNET()
        {
            BackColor = Color.White;
        }

        /// <summary>Raised when the pen leaves the pad; never raised while no pad is attached.</summary>
        public event EventHandler PenUp;

        /// <summary>1 while a tablet is open, else 0.</summary>
        public int TabletState { get; private set; }

        public string FilePath { get; set; }

        public int JustifyMode { get; private set; }

        public int LCDCaptureMode { get; private set; }

        public bool TranslateBitmapEnable { get; private set; }

        /// <summary>Opening (1) needs an attached pad; there is none, so the tablet stays closed.</summary>
        public void SetTabletState(int state)
        {
            TabletState = 0;
        }

        public int GetTabletModelNumber()
        {
            return 0;
        }

        public int GetTabletModelType()
        {
            return 0;
        }

        /// <summary>The pad's LCD size (width in the low word, height in the high word); 0 with no pad.</summary>
        public uint GetLCDSize()
        {
            return 0;
        }

        public int NumberOfTabletPoints()
        {
            int count = 0;
            foreach (Point[] stroke in strokes)
                count += stroke.Length;
            return count;
        }

        public void ClearTablet()
        {
            strokes.Clear();
            Invalidate();
        }

        public void SetSigWindow(short coords, short xPos, short yPos, short xSize, short ySize)
        {
        }

        public void ClearSigWindow(short location)
        {
            strokes.Clear();
            Invalidate();
        }

        public void SetImageXSize(int size)
        {
            imageXSize = Math.Max(1, size);
        }

        public void SetImageYSize(int size)
        {
            imageYSize = Math.Max(1, size);
        }

        public void SetImagePenWidth(int width)
        {
            imagePenWidth = Math.Max(1, width);
        }

        public void SetJustifyMode(int mode)
        {
            JustifyMode = mode;
        }

        public void SetTranslateBitmapEnable(bool enable)
        {
            TranslateBitmapEnable = enable;
        }

        public void SetLCDCaptureMode(int mode)
        {
            LCDCaptureMode = mode;
        }

        /// <summary>The captured signature drawn in black on white at the image size set.</summary>
        public Image GetSigImage()
        {
            Bitmap image = new Bitmap(imageXSize, imageYSize);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(Color.Black, imagePenWidth))
            {
                g.Clear(Color.White);
                foreach (Point[] stroke in strokes)
                {
                    if (stroke.Length > 1)
                        g.DrawLines(pen, stroke);
                }
            }
            return image;
        }

        // The pad's LCD and keypad: with no pad attached nothing is shown and no hotspot is ever tapped.
        public void LCDRefresh(byte mode, int xPos, int yPos, int xSize, int ySize)
        {
        }

        public void LCDSetWindow(int xPos, int yPos, int xSize, int ySize)
        {
        }

        public void LCDSendGraphic(int destination, byte mode, int xPos, int yPos, Image image)
        {
        }

        public void LCDWriteString(int destination, int mode, int xPos, int yPos, Font font, string text)
        {
        }

        public int LCDStringWidth(Font font, string text)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font).Width;
        }

        public int LCDStringHeight(Font font, string text)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font).Height;
        }

        public void KeyPadClearHotSpotList()
        {
            hotSpots.Clear();
        }

        public void KeyPadAddHotSpot(short number, short coords, short xPos, short yPos, short xSize, short ySize)
        {
            hotSpots.Add(new Rectangle(xPos, yPos, xSize, ySize));
        }

        /// <summary>How often the hotspot was tapped since the last clear: never, with no pad.</summary>
        public int KeyPadQueryHotSpot(int number)
        {
            return 0;
        }

        protected virtual void OnPenUp(EventArgs e)
        {
            PenUp?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor, imagePenWidth))
            {
                foreach (Point[] stroke in strokes)
                {
                    if (stroke.Length > 1)
                        e.Graphics.DrawLines(pen, stroke);
                }
            }
        }
    }
}
