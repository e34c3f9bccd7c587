// Stand-in for DevComponents DotNetBar (not served by any registry): the form classes and the style manager (style state only).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
        private string titleText = "";

        /// <summary>
        /// The stub stores these four settings but never reads them. The library's form paints its
        /// own caption and frame using them, but here the window keeps the standard Windows Forms
        /// frame whatever values are set.
        /// </summary>
        public bool EnableGlass { get; set; } = true;
        public int TopLeftCornerSize { get; set; }
        public int TopRightCornerSize { get; set; }
        public bool DoubleClickEnabled { get; set; } = true;

        /// <summary>The caption text; when set it is the window's title.</summary>
        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; if (titleText.Length > 0) Text = titleText; }
        }
    }

    public class Office2007Form : OfficeForm
    {
    }

    public class RibbonForm : OfficeForm
    {
    }

    /// <summary>Keeps the application's chosen visual style; the stand-in draws with the system look whatever style is chosen.</summary>
    public class StyleManager : Component
    {
        private static eStyle style = eStyle.Office2010Blue;

        public StyleManager() { }
        public StyleManager(IContainer container) { if (container != null) container.Add(this); }

        public static eStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        public static Color ColorTint { get; set; } = Color.Empty;
        public static MetroColorGeneratorParameters MetroColorGeneratorParameters { get; set; } = MetroColorGeneratorParameters.Default;

        /// <summary>
        /// Only the two static values change here. The library's call also restyles the forms and
        /// controls already open, which nothing in this stub does.
        /// </summary>
        public static void ChangeStyle(eStyle newStyle, Color blendColor)
        {
            style = newStyle;
            ColorTint = blendColor;
        }

        public static bool IsMetro(eStyle s)
        {
            return s == eStyle.Metro || s == eStyle.Office2013 || s == eStyle.Office2016 || s == eStyle.OfficeMobile2014
                || s == eStyle.VisualStudio2012Dark || s == eStyle.VisualStudio2012Light;
        }

        public eStyle ManagerStyle
        {
            get { return style; }
            set { style = value; }
        }

        public Color ManagerColorTint
        {
            get { return ColorTint; }
            set { ColorTint = value; }
        }

        public MetroColorGeneratorParameters MetroColorParameters
        {
            get { return MetroColorGeneratorParameters; }
            set { MetroColorGeneratorParameters = value; }
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : DevComponents.DotNetBar.OfficeForm
    {
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>The two colours a Metro colour scheme is made from.</summary>
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }

        public static MetroColorGeneratorParameters Default
        {
            get { return new MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154)); }
        }
    }
}
