// Stand-in for DevComponents DotNetBar (not served by any registry): the enumerations the program names.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded, Diagonal, Rectangle }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, BarFloatingBorder, ItemText, ItemPressedBackground,
        PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemHotBackground, ItemCheckedBackground
    }
    public enum eDotNetBarStyle { OfficeXP, Office2000, VS2005, Office2003, Office2007, Windows7, Office2010, Metro, VS2010, OfficeMobile2014, Office2016, StyleManagerControlled }
    public enum eButtonColor
    {
        Orange, OrangeWithBackground, Blue, BlueWithBackground, Magenta, MagentaWithBackground, Office2007WithBackground,
        Flat, BlueOrb, Yellow
    }
    public enum eBorderType { None, SingleLine, DoubleLine, Bump, Etched, RaisedInner, Raised, Sunken, Etched2, BottomLine }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Sunken }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eStyleBackgroundImage { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight, TopCenter, BottomCenter }
    public enum eGradientType { Linear, Radial }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eShortcut { None, AltDown, AltUp, AltLeft, AltRight, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, CtrlA, CtrlC, CtrlS, CtrlV, CtrlX, Del, Ins }
    public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Magenta, BlackMist, Silver, Lemon, Apple, Office2003, System, Gray }
    public enum eWizardButtonState { Auto, True, False, Finish }
    public enum eWizardFormAcceptButton { Auto, Next, Finish, None }
    public enum eTaskDialogButton { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32, YesNo = Yes | No, YesNoCancel = Yes | No | Cancel, OkCancel = Ok | Cancel }
    public enum eTaskDialogIcon { None, Information, Help, Exclamation, Stop, Shield, ShieldOk, ShieldHelp, ShieldStop, ShieldWarning, Warning, CheckMark1, CheckMark2, Hand, BlueStop }
    public enum eTaskDialogBackgroundColor { Default, Blue, Silver, Tan, DarkBlue, Red, Green, Purple, Orange, Yellow, Aqua }
    public enum eTaskDialogResult { None, Ok, Yes, No, Cancel, Retry, Close, Custom1, Custom2, Custom3 }
    public enum eToastGlowColor { None, Red, Blue, Green, Orange }
    public enum eToastPosition { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum eStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2007VistaGlass, Office2010Silver, Office2010Blue, Office2010Black, Windows7Blue, VisualStudio2010Blue, Office2013, Metro, VisualStudio2012Light, VisualStudio2012Dark, Office2016, OfficeMobile2014 }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCheckBoxPosition { Left, Right, Top, Bottom }
    public enum eProgressBarItemColor { Normal, Paused, Error }
    public enum eCircularProgressType { Line, Dot, Donut, Spoke, Pie }
    public enum eHotTrackingStyle { Default, Color, Image, None }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Far, Center }
    public enum eMessageBoxButtons { OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel }
    public enum eNotificationMarkPosition { TopRight, TopLeft, BottomRight, BottomLeft }
    public enum eSplitterStyle { Default, Office2003, Office2007, Mozilla }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2008Dock, VisualStudio2008Document, WinMediaPlayer12, OfficeMobile2014 }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultiLine, MultiLineFit }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, Office2007Document, Office2007Dock, SimulatedTheme, Metro }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eButtonTextAlignment { Center, Left, Right }
    public enum eToolTipIcon { None, Info, Warning, Error }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eAlertPosition { TopLeft, Top, TopRight, Right, BottomRight, BottomMiddle, BottomCenter = BottomMiddle, BottomLeft, Left, Center }
    public enum eDesktopAlertColor
    {
        Default, Normal = Default, Blue, DarkBlue, Green, DarkGreen, Lime, Red, DarkRed, Orange, DarkOrange, Yellow,
        Magenta, Purple, Teal, Gray, White, Warning
    }
    public enum AlertButtons { None, OK, OKCancel, YesNo }
    public enum eSlideSide { Left, Right, Top, Bottom }
}

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Center, Right }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eDateTimeSelectorVisibility { DateSelector, TimeSelector, Both }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue, Green, Orange, Custom }
}
