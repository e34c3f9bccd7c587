// Part of the stand-in for the native Debenu PDF Library DLL (Windows-only vendor DLL, not served): the form
// fields of the selected document, handed on to PDFsharp's document objects. Fields are the terminal fields of
// the AcroForm in document order, numbered from 1; a field's title is its full name (parent names joined by ".").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace DebenuPDFLibrary.StandIn
{
    public sealed partial class Session
    {
        private const int HiddenFlag = 2;
        private const int RadioFlag = 1 << 15;
        private const int PushButtonFlag = 1 << 16;

        public int FormFieldCount
        {
            get { return Fields().Count; }
        }

        public string GetFormFieldTitle(int index)
        {
            FormField field = FieldAt(index);
            return field == null ? string.Empty : field.Title;
        }

        public int SetFormFieldValueByTitle(string title, string value)
        {
            List<FormField> fields = Fields();
            FormField field = fields.FirstOrDefault(f => f.Title == title)
                ?? fields.FirstOrDefault(f => string.Equals(f.Title, title, StringComparison.OrdinalIgnoreCase));
            if (field == null)
                return 0;
            SetValue(field, value ?? string.Empty);
            return 1;
        }

        public int SetFormFieldVisible(int index, int visible)
        {
            FormField field = FieldAt(index);
            if (field == null)
                return 0;
            foreach (PdfDictionary widget in field.Widgets)
            {
                int flags = widget.Elements.GetInteger("/F");
                widget.Elements.SetInteger("/F", visible != 0 ? flags & ~HiddenFlag : flags | HiddenFlag);
            }
            return 1;
        }

        /// <summary>Sets the text colour (/DA), border colour (/MK /BC) or background colour (/MK /BG).</summary>
        public int SetFormFieldColor(int index, string which, double red, double green, double blue)
        {
            FormField field = FieldAt(index);
            if (field == null)
                return 0;
            string rgb = string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###}", red, green, blue);
            foreach (PdfDictionary widget in field.Widgets)
            {
                if (which == "/DA")
                {
                    string da = Inherited(widget, "/DA") ?? Inherited(field.Dictionary, "/DA") ?? "/Helv 0 Tf";
                    da = Regex.Replace(da, @"[-\d.]+\s+[-\d.]+\s+[-\d.]+\s+rg|[-\d.]+\s+g", string.Empty).Trim();
                    widget.Elements.SetString("/DA", da + " " + rgb + " rg");
                }
                else
                {
                    PdfDictionary mk = widget.Elements.GetDictionary("/MK");
                    if (mk == null)
                    {
                        mk = new PdfDictionary(Document);
                        widget.Elements["/MK"] = mk;
                    }
                    mk.Elements[which] = new PdfArray(Document, new PdfReal(red), new PdfReal(green), new PdfReal(blue));
                }
                widget.Elements.Remove("/AP");
            }
            NeedAppearances();
            return 1;
        }

        /// <summary>Draws the field's value into its page and removes the field, so it can no longer be changed.</summary>
        public int FlattenFormField(int index)
        {
            FormField field = FieldAt(index);
            if (field == null)
                return 0;
            string type = Inherited(field.Dictionary, "/FT");
            string value = ValueText(field);
            foreach (PdfDictionary widget in field.Widgets)
            {
                PdfPage page = PageOf(widget);
                if (page == null)
                    continue;
                bool hidden = (widget.Elements.GetInteger("/F") & HiddenFlag) != 0;
                if (!hidden)
                    DrawWidgetValue(page, widget, type, value);
                RemoveFrom(page.Elements.GetArray("/Annots"), widget);
            }
            RemoveFrom(field.Owner, field.Dictionary);
            return 1;
        }

        private void SetValue(FormField field, string value)
        {
            string type = Inherited(field.Dictionary, "/FT");
            int flags = IntInherited(field.Dictionary, "/Ff");
            if (type == "/Btn" && (flags & PushButtonFlag) == 0)
            {
                bool radio = (flags & RadioFlag) != 0;
                string chosen = null;
                foreach (PdfDictionary widget in field.Widgets)
                {
                    string on = OnState(widget);
                    bool pick = on != null && (radio
                        ? string.Equals(on.TrimStart('/'), value, StringComparison.OrdinalIgnoreCase)
                        : IsTrue(value) || string.Equals(on.TrimStart('/'), value, StringComparison.OrdinalIgnoreCase));
                    if (pick && chosen == null)
                        chosen = on;
                    widget.Elements.SetName("/AS", pick && (!radio || chosen == on) ? on : "/Off");
                }
                field.Dictionary.Elements.SetName("/V", chosen ?? "/Off");
                return;
            }
            field.Dictionary.Elements["/V"] = new PdfString(value, IsAscii(value) ? PdfStringEncoding.PDFDocEncoding : PdfStringEncoding.Unicode);
            // The old appearance shows the old value; without it viewers draw the new value (NeedAppearances).
            foreach (PdfDictionary widget in field.Widgets)
                widget.Elements.Remove("/AP");
            NeedAppearances();
        }

        private void DrawWidgetValue(PdfPage page, PdfDictionary widget, string type, string value)
        {
            PdfRectangle rect = widget.Elements.GetRectangle("/Rect");
            double height = page.Height.Point;
            XRect box = new XRect(Math.Min(rect.X1, rect.X2), height - Math.Max(rect.Y1, rect.Y2), Math.Abs(rect.X2 - rect.X1), Math.Abs(rect.Y2 - rect.Y1));
            using (XGraphics graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                if (type == "/Btn")
                {
                    if (widget.Elements.GetName("/AS") != "/Off" && !string.IsNullOrEmpty(widget.Elements.GetName("/AS")))
                    {
                        XPen pen = new XPen(XColors.Black, Math.Max(0.8, box.Height / 12));
                        graphics.DrawLine(pen, box.Left + box.Width * 0.2, box.Top + box.Height * 0.2, box.Right - box.Width * 0.2, box.Bottom - box.Height * 0.2);
                        graphics.DrawLine(pen, box.Left + box.Width * 0.2, box.Bottom - box.Height * 0.2, box.Right - box.Width * 0.2, box.Top + box.Height * 0.2);
                    }
                    return;
                }
                if (string.IsNullOrEmpty(value))
                    return;
                SystemFontResolver.EnsureInstalled();
                string da = Inherited(widget, "/DA") ?? string.Empty;
                Match size = Regex.Match(da, @"([\d.]+)\s+Tf");
                double fontSize = size.Success ? double.Parse(size.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
                if (fontSize <= 0)
                    fontSize = Math.Max(4, Math.Min(12, box.Height * 0.7));
                XFont font = new XFont("Arial", fontSize);
                while (fontSize > 4 && graphics.MeasureString(value, font).Width > box.Width - 2)
                {
                    fontSize -= 0.5;
                    font = new XFont("Arial", fontSize);
                }
                XRect inner = new XRect(box.X + 2, box.Y, Math.Max(0, box.Width - 4), box.Height);
                graphics.DrawString(value, font, XBrushes.Black, inner, XStringFormats.CenterLeft);
            }
        }

        private string ValueText(FormField field)
        {
            PdfItem value = field.Dictionary.Elements["/V"];
            if (value is PdfReference reference)
                value = reference.Value;
            if (value is PdfString text)
                return text.Value;
            if (value is PdfName name)
                return name.Value.TrimStart('/');
            return value == null ? string.Empty : value.ToString();
        }

        private FormField FieldAt(int index)
        {
            List<FormField> fields = Fields();
            return index >= 1 && index <= fields.Count ? fields[index - 1] : null;
        }

        private List<FormField> Fields()
        {
            List<FormField> list = new List<FormField>();
            PdfDictionary acroForm = Document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            PdfArray fields = acroForm == null ? null : acroForm.Elements.GetArray("/Fields");
            if (fields == null)
                return list;
            for (int i = 0; i < fields.Elements.Count; i++)
            {
                PdfDictionary field = fields.Elements.GetDictionary(i);
                if (field != null)
                    Walk(fields, field, null, list);
            }
            return list;
        }

        private static void Walk(PdfArray owner, PdfDictionary field, string parentTitle, List<FormField> list)
        {
            string partial = field.Elements.GetString("/T");
            string title = parentTitle == null ? partial : (string.IsNullOrEmpty(partial) ? parentTitle : parentTitle + "." + partial);
            PdfArray kids = field.Elements.GetArray("/Kids");
            List<PdfDictionary> widgets = new List<PdfDictionary>();
            bool hasKidFields = false;
            if (kids != null)
            {
                for (int i = 0; i < kids.Elements.Count; i++)
                {
                    PdfDictionary kid = kids.Elements.GetDictionary(i);
                    if (kid == null)
                        continue;
                    if (kid.Elements.ContainsKey("/T"))
                    {
                        hasKidFields = true;
                        Walk(kids, kid, title, list);
                    }
                    else
                    {
                        widgets.Add(kid);
                    }
                }
            }
            if (hasKidFields)
                return;
            if (widgets.Count == 0)
                widgets.Add(field);
            list.Add(new FormField(owner, field, title ?? string.Empty, widgets));
        }

        private PdfPage PageOf(PdfDictionary widget)
        {
            foreach (PdfPage page in Document.Pages)
            {
                PdfArray annots = page.Elements.GetArray("/Annots");
                if (annots != null && IndexIn(annots, widget) >= 0)
                    return page;
            }
            return null;
        }

        private static int IndexIn(PdfArray array, PdfDictionary item)
        {
            for (int i = 0; i < array.Elements.Count; i++)
            {
                PdfItem element = array.Elements[i];
                if (ReferenceEquals(element, item) || (element is PdfReference reference && ReferenceEquals(reference.Value, item)))
                    return i;
            }
            return -1;
        }

        private static void RemoveFrom(PdfArray array, PdfDictionary item)
        {
            if (array == null)
                return;
            int at = IndexIn(array, item);
            if (at >= 0)
                array.Elements.RemoveAt(at);
        }

        private void NeedAppearances()
        {
            PdfDictionary acroForm = Document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            if (acroForm != null)
                acroForm.Elements.SetBoolean("/NeedAppearances", true);
        }

        private static string OnState(PdfDictionary widget)
        {
            PdfDictionary appearance = widget.Elements.GetDictionary("/AP");
            PdfDictionary normal = appearance == null ? null : appearance.Elements.GetDictionary("/N");
            if (normal != null)
            {
                string on = normal.Elements.Keys.FirstOrDefault(k => k != "/Off");
                if (on != null)
                    return on;
            }
            return "/Yes";
        }

        private static string Inherited(PdfDictionary field, string key)
        {
            for (PdfDictionary d = field; d != null; d = d.Elements.GetDictionary("/Parent"))
            {
                if (d.Elements.ContainsKey(key))
                {
                    PdfItem item = d.Elements[key];
                    if (item is PdfReference reference)
                        item = reference.Value;
                    if (item is PdfName name)
                        return name.Value;
                    if (item is PdfString text)
                        return text.Value;
                    return item.ToString();
                }
            }
            return null;
        }

        private static int IntInherited(PdfDictionary field, string key)
        {
            for (PdfDictionary d = field; d != null; d = d.Elements.GetDictionary("/Parent"))
            {
                if (d.Elements.ContainsKey(key))
                    return d.Elements.GetInteger(key);
            }
            return 0;
        }

        private static bool IsTrue(string value)
        {
            switch ((value ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "1":
                case "yes":
                case "true":
                case "on":
                case "x":
                case "checked":
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsAscii(string value)
        {
            return value.All(c => c < 128);
        }

        private sealed class FormField
        {
            public FormField(PdfArray owner, PdfDictionary dictionary, string title, List<PdfDictionary> widgets)
            {
                Owner = owner;
                Dictionary = dictionary;
                Title = title;
                Widgets = widgets;
            }

            /// <summary>The /Fields or /Kids array that holds the field.</summary>
            public PdfArray Owner { get; private set; }

            public PdfDictionary Dictionary { get; private set; }

            public string Title { get; private set; }

            public List<PdfDictionary> Widgets { get; private set; }
        }
    }
}
