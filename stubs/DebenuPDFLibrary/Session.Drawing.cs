// Part of the stand-in for the native Debenu PDF Library DLL (Windows-only vendor DLL, not served): drawing the
// selected image and boxes on the selected page, and encrypting the selected document when it is saved. The work
// is handed on to PDFsharp.
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;

namespace DebenuPDFLibrary.StandIn
{
    public sealed partial class Session
    {
        // The owner password each encrypted document was given, so SaveToFile can open the saved copy again.
        private readonly Dictionary<int, string> ownerPasswords = new Dictionary<int, string>();

        /// <summary>
        /// Packs the eight switches (non-zero allows) into the PDF permission bits: print (bit 3), change (4),
        /// copy (5), add notes (6), fill fields (9), copy for accessibility (10), assemble (11), full-quality print
        /// (12); the bits the PDF format reserves are set.
        /// </summary>
        public static int EncodePermissions(int print, int change, int copy, int notes, int fill, int access, int assemble, int printFull)
        {
            int bits = unchecked((int)0xFFFFF0C0);
            bits |= print != 0 ? 1 << 2 : 0;
            bits |= change != 0 ? 1 << 3 : 0;
            bits |= copy != 0 ? 1 << 4 : 0;
            bits |= notes != 0 ? 1 << 5 : 0;
            bits |= fill != 0 ? 1 << 8 : 0;
            bits |= access != 0 ? 1 << 9 : 0;
            bits |= assemble != 0 ? 1 << 10 : 0;
            bits |= printFull != 0 ? 1 << 11 : 0;
            return bits;
        }

        /// <summary>
        /// Sets the selected document to be encrypted when saved. Strength 0: 40-bit RC4, 1: 128-bit RC4,
        /// 2: 128-bit AES, 3 and above: 256-bit AES. With no owner password a random one is used, so the
        /// permissions apply to everyone who opens the file.
        /// </summary>
        public int Encrypt(string owner, string user, int strength, int permissions)
        {
            if (string.IsNullOrEmpty(owner))
                owner = Guid.NewGuid().ToString("N");
            PdfSecuritySettings settings = Document.SecuritySettings;
            settings.OwnerPassword = owner;
            settings.UserPassword = user ?? string.Empty;
            settings.PermitPrint = (permissions & (1 << 2)) != 0;
            settings.PermitModifyDocument = (permissions & (1 << 3)) != 0;
            settings.PermitExtractContent = (permissions & (1 << 4)) != 0;
            settings.PermitAnnotations = (permissions & (1 << 5)) != 0;
            settings.PermitFormsFill = (permissions & (1 << 8)) != 0;
            settings.PermitAssembleDocument = (permissions & (1 << 10)) != 0;
            settings.PermitFullQualityPrint = (permissions & (1 << 11)) != 0;
            PdfStandardSecurityHandler handler = Document.SecurityHandler;
            if (strength <= 0)
                handler.SetEncryptionToV1();
            else if (strength == 1)
                handler.SetEncryptionToV2With128Bits();
            else if (strength == 2)
                handler.SetEncryptionToV4UsingAES();
            else
                handler.SetEncryptionToV5();
            ownerPasswords[selectedDocument] = owner;
            return 1;
        }

        /// <summary>Draws the selected image with its top left corner at left, top (see SetOrigin).</summary>
        public int DrawImage(double left, double top, double width, double height)
        {
            if (selectedImage == 0)
                return 0;
            using (XGraphics graphics = XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Append))
                graphics.DrawImage(images[selectedImage], left, FromTop(top), width, height);
            return 1;
        }

        /// <summary>Draws a box with its top left corner at left, top: options 0 outline, 1 fill, 2 fill and outline.</summary>
        public int DrawBox(double left, double top, double width, double height, int options)
        {
            XPen pen = options == 1 ? null : new XPen(LineColor, LineWidth);
            XBrush brush = options == 1 || options == 2 ? XBrushes.Black : null;
            using (XGraphics graphics = XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Append))
            {
                if (brush != null && pen != null)
                    graphics.DrawRectangle(pen, brush, left, FromTop(top), width, height);
                else if (brush != null)
                    graphics.DrawRectangle(brush, left, FromTop(top), width, height);
                else
                    graphics.DrawRectangle(pen, left, FromTop(top), width, height);
            }
            return 1;
        }

        /// <summary>The password SaveToFile opens the saved copy with: the owner password of an encrypted document.</summary>
        private string ReopenPassword()
        {
            string owner;
            return ownerPasswords.TryGetValue(selectedDocument, out owner) ? owner : null;
        }

        // The distance of a point from the top of the page: Top is measured from the top when the origin is the
        // top left (SetOrigin 1), otherwise from the bottom as in PDF.
        private double FromTop(double top)
        {
            return Origin == 1 ? top : Page.Height.Point - top;
        }
    }
}
