// Stand-in for DevComponents DotNetBar (not served by any registry): visual style objects (ElementStyle, ItemStyle, ColorEx).
// Colours set on a style are handed to the control that owns it, so windows keep their colours.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Maps a colour-scheme part to a system colour.</summary>
    internal static class SchemeColors
    {
        public static Color Get(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.BarBackground:
                case eColorSchemePart.BarBackground2:
                case eColorSchemePart.PanelBackground:
                case eColorSchemePart.PanelBackground2:
                    return SystemColors.Control;
                case eColorSchemePart.ItemText:
                case eColorSchemePart.PanelText:
                    return SystemColors.ControlText;
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.BarFloatingBorder:
                case eColorSchemePart.PanelBorder:
                    return SystemColors.ControlDark;
                case eColorSchemePart.ItemPressedBackground:
                case eColorSchemePart.ItemCheckedBackground:
                case eColorSchemePart.ItemHotBackground:
                    return SystemColors.Highlight;
                default:
                    return Color.Empty;
            }
        }
    }

    /// <summary>Style of a control's background, border and text.</summary>
    public class ElementStyle
    {
        private readonly Control owner;
        private Color backColor = Color.Empty;
        private Color textColor = Color.Empty;
        private Font font;

        public ElementStyle() { }
        public ElementStyle(Control owner) { this.owner = owner; }

        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (owner != null && !value.IsEmpty) owner.BackColor = value; }
        }
        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart
        {
            get; set;
        }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public BackgroundColorBlendCollection BackColorBlend { get; } = new BackgroundColorBlendCollection();
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public byte BackgroundImageAlpha { get; set; } = 255;
        public eStyleBorderType Border { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BorderWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderTopColor { get; set; } = Color.Empty;
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; if (owner != null && !value.IsEmpty) owner.ForeColor = value; }
        }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextShadowColorSchemePart { get; set; }
        public Point TextShadowOffset { get; set; }
        public bool WordWrap { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public Font Font
        {
            get { return font; }
            set { font = value; if (owner != null && value != null) owner.Font = value; }
        }
    }

    /// <summary>A gradient stop list of an ElementStyle.</summary>
    public class BackgroundColorBlendCollection : System.Collections.Generic.List<BackgroundColorBlend>
    {
    }

    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        private readonly Action<Color> apply;
        private Color color = Color.Empty;
        private eColorSchemePart part;

        public ColorEx() { }
        internal ColorEx(Action<Color> apply) { this.apply = apply; }

        public Color Color
        {
            get { return color; }
            set { color = value; if (apply != null && !value.IsEmpty) apply(value); }
        }
        public eColorSchemePart ColorSchemePart
        {
            get { return part; }
            set { part = value; var c = SchemeColors.Get(value); if (apply != null && !c.IsEmpty) apply(c); }
        }
        public int Alpha { get; set; } = 255;
    }

    /// <summary>Style of panels (PanelEx, ExpandablePanel, NavigationPanePanel): colours, border and text alignment.</summary>
    public class ItemStyle
    {
        public ItemStyle() : this(null) { }
        public ItemStyle(Control owner)
        {
            BackColor1 = new ColorEx(c => { if (owner != null) owner.BackColor = c; });
            BackColor2 = new ColorEx();
            ForeColor = new ColorEx(c => { if (owner != null) owner.ForeColor = c; });
            BorderColor = new ColorEx();
        }

        public ColorEx BackColor1 { get; }
        public ColorEx BackColor2 { get; }
        public ColorEx ForeColor { get; }
        public ColorEx BorderColor { get; }
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public int MarginLeft { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public byte BackgroundImageAlpha { get; set; } = 255;
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
    }
}
