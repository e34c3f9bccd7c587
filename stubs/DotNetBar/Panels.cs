// Stand-in for DevComponents DotNetBar (not served by any registry): wizard, navigation pane, expandable panel and splitter,
// super tooltips and the side navigation control, built on Windows Forms panels, buttons and ToolTip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTriState { Default, True, False }

    public class ClickEventArgs : EventArgs
    {
    }
    public enum eWizardPageChangeSource { BackButton, NextButton, Code }

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source)
        {
            NewPage = newPage;
            OldPage = oldPage;
            PageChangeSource = source;
        }

        public WizardPage NewPage { get; set; }
        public WizardPage OldPage { get; }
        public eWizardPageChangeSource PageChangeSource { get; }
    }

    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source) : base(newPage, oldPage, source) { }
        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    /// <summary>A page of a Wizard: its title, description and the state of the wizard's buttons while it shows.</summary>
    [ToolboxItem(false)]
    public class WizardPage : Panel
    {
        public WizardPage()
        {
            Style = new ElementStyle(this);
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public ElementStyle Style { get; }
        public ElementStyle StyleMouseDown { get; }
        public ElementStyle StyleMouseOver { get; }
        public bool AntiAlias { get; set; }
        public bool InteriorPage { get; set; } = true;
        public string PageTitle { get; set; } = "";
        public string PageDescription { get; set; } = "";

        private eWizardButtonState back, next, finish, cancel, help, backVisible, nextVisible, finishVisible, cancelVisible, helpVisible;
        public eWizardButtonState BackButtonEnabled { get { return back; } set { back = value; Changed(); } }
        public eWizardButtonState NextButtonEnabled { get { return next; } set { next = value; Changed(); } }
        public eWizardButtonState FinishButtonEnabled { get { return finish; } set { finish = value; Changed(); } }
        public eWizardButtonState CancelButtonEnabled { get { return cancel; } set { cancel = value; Changed(); } }
        public eWizardButtonState HelpButtonEnabled { get { return help; } set { help = value; Changed(); } }
        public eWizardButtonState BackButtonVisible { get { return backVisible; } set { backVisible = value; Changed(); } }
        public eWizardButtonState NextButtonVisible { get { return nextVisible; } set { nextVisible = value; Changed(); } }
        public eWizardButtonState FinishButtonVisible { get { return finishVisible; } set { finishVisible = value; Changed(); } }
        public eWizardButtonState CancelButtonVisible { get { return cancelVisible; } set { cancelVisible = value; Changed(); } }
        public eWizardButtonState HelpButtonVisible { get { return helpVisible; } set { helpVisible = value; Changed(); } }

        public event WizardPageChangeEventHandler BeforePageDisplayed;
        public event WizardPageChangeEventHandler AfterPageDisplayed;
        public event WizardPageChangeEventHandler AfterPageHidden;
        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        internal Wizard Wizard { get; set; }

        private void Changed()
        {
            if (Wizard != null) Wizard.UpdateButtons();
        }

        internal void RaiseBeforeDisplayed(WizardPageChangeEventArgs e) { BeforePageDisplayed?.Invoke(this, e); }
        internal void RaiseAfterDisplayed(WizardPageChangeEventArgs e) { AfterPageDisplayed?.Invoke(this, e); }
        internal void RaiseAfterHidden(WizardPageChangeEventArgs e) { AfterPageHidden?.Invoke(this, e); }
        internal bool RaiseBack() { var e = new CancelEventArgs(); BackButtonClick?.Invoke(this, e); return e.Cancel; }
        internal bool RaiseNext() { var e = new CancelEventArgs(); NextButtonClick?.Invoke(this, e); return e.Cancel; }
        internal bool RaiseFinish() { var e = new CancelEventArgs(); FinishButtonClick?.Invoke(this, e); return e.Cancel; }
        internal bool RaiseCancel() { var e = new CancelEventArgs(); CancelButtonClick?.Invoke(this, e); return e.Cancel; }
        internal void RaiseHelp() { HelpButtonClick?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The pages of a wizard.</summary>
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard owner;
        internal WizardPageCollection(Wizard owner) { this.owner = owner; }

        public void AddRange(WizardPage[] pages)
        {
            foreach (var p in pages) Add(p);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            owner.PageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var p = this[index];
            base.RemoveItem(index);
            owner.Controls.Remove(p);
        }
    }

    /// <summary>A wizard: a header with the page's title, one page at a time, and Back / Next / Finish / Cancel / Help buttons.</summary>
    public class Wizard : UserControl
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 60 };
        private readonly Label caption = new Label { Location = new Point(10, 6), AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { Location = new Point(20, 28), AutoSize = true };
        private readonly PictureBox headerPicture = new PictureBox { Dock = DockStyle.Right, Width = 60, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private readonly Button backButton = new Button { Text = "< Back", AutoSize = true };
        private readonly Button nextButton = new Button { Text = "Next >", AutoSize = true };
        private readonly Button finishButton = new Button { Text = "Finish", AutoSize = true };
        private readonly Button cancelButton = new Button { Text = "Cancel", AutoSize = true };
        private readonly Button helpButton = new Button { Text = "Help", AutoSize = true, Visible = false };
        private int selectedIndex = -1;
        private eTriState nextEnabled;

        public Wizard()
        {
            header.Controls.Add(caption);
            header.Controls.Add(description);
            header.Controls.Add(headerPicture);
            footer.Controls.AddRange(new Control[] { helpButton, cancelButton, finishButton, nextButton, backButton });
            Controls.Add(body);
            Controls.Add(footer);
            Controls.Add(header);
            WizardPages = new WizardPageCollection(this);
            HeaderStyle = new ElementStyle(header);
            FooterStyle = new ElementStyle(footer);
            backButton.Click += (s, e) => GoBack();
            nextButton.Click += (s, e) => GoNext();
            finishButton.Click += (s, e) => Finish();
            cancelButton.Click += (s, e) => DoCancel();
            helpButton.Click += (s, e) => { if (SelectedPage != null) SelectedPage.RaiseHelp(); HelpButtonClick?.Invoke(this, EventArgs.Empty); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardPageCollection WizardPages { get; }
        public ElementStyle HeaderStyle { get; }
        public ElementStyle FooterStyle { get; }
        public Font HeaderCaptionFont { get { return caption.Font; } set { caption.Font = value; } }
        public Font HeaderDescriptionFont { get { return description.Font; } set { description.Font = value; } }
        public int HeaderDescriptionIndent { get { return description.Left; } set { description.Left = value; } }
        public Image HeaderImage { get { return headerPicture.Image; } set { headerPicture.Image = value; } }
        public string BackButtonText { get { return backButton.Text; } set { backButton.Text = value; } }
        public string CancelButtonText { get { return cancelButton.Text; } set { cancelButton.Text = value; } }
        public string HelpButtonText { get { return helpButton.Text; } set { helpButton.Text = value; } }
        public int FinishButtonTabIndex { get { return finishButton.TabIndex; } set { finishButton.TabIndex = value; } }
        public eWizardFormAcceptButton FormAcceptButton { get; set; }
        public string LicenseKey { get; set; } = "";

        /// <summary>Next button state for the whole wizard (Default: as the page says).</summary>
        public eTriState NextButtonEnabled
        {
            get { return nextEnabled; }
            set { nextEnabled = value; UpdateButtons(); }
        }

        public event WizardCancelPageChangeEventHandler WizardPageChanging;
        public event WizardPageChangeEventHandler WizardPageChanged;
        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public WizardPage SelectedPage
        {
            get { return selectedIndex >= 0 && selectedIndex < WizardPages.Count ? WizardPages[selectedIndex] : null; }
            set { int i = WizardPages.IndexOf(value); if (i >= 0) ChangePage(i, eWizardPageChangeSource.Code); }
        }

        public int SelectedPageIndex
        {
            get { return selectedIndex; }
            set { if (value >= 0 && value < WizardPages.Count) ChangePage(value, eWizardPageChangeSource.Code); }
        }

        internal void PageAdded(WizardPage page)
        {
            page.Wizard = this;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            body.Controls.Add(page);
            if (selectedIndex < 0) ChangePage(0, eWizardPageChangeSource.Code);
        }

        private void ChangePage(int index, eWizardPageChangeSource source)
        {
            var old = SelectedPage;
            var target = WizardPages[index];
            var e = new WizardCancelPageChangeEventArgs(target, old, source);
            WizardPageChanging?.Invoke(this, e);
            if (e.Cancel || e.NewPage == null) return;
            index = WizardPages.IndexOf(e.NewPage);
            if (index < 0) return;
            var args = new WizardPageChangeEventArgs(e.NewPage, old, source);
            e.NewPage.RaiseBeforeDisplayed(args);
            if (old != null) { old.Visible = false; old.RaiseAfterHidden(args); }
            selectedIndex = index;
            e.NewPage.Visible = true;
            e.NewPage.BringToFront();
            caption.Text = e.NewPage.PageTitle;
            description.Text = e.NewPage.PageDescription;
            header.Visible = e.NewPage.InteriorPage;
            UpdateButtons();
            e.NewPage.RaiseAfterDisplayed(args);
            WizardPageChanged?.Invoke(this, args);
        }

        private static bool State(eWizardButtonState s, bool auto)
        {
            return s == eWizardButtonState.True || (s == eWizardButtonState.Auto && auto);
        }

        internal void UpdateButtons()
        {
            var p = SelectedPage;
            if (p == null) return;
            bool last = selectedIndex == WizardPages.Count - 1;
            backButton.Enabled = State(p.BackButtonEnabled, selectedIndex > 0);
            nextButton.Enabled = nextEnabled == eTriState.Default ? State(p.NextButtonEnabled, !last) : nextEnabled == eTriState.True;
            finishButton.Enabled = State(p.FinishButtonEnabled, last) || p.FinishButtonEnabled == eWizardButtonState.Finish;
            cancelButton.Enabled = State(p.CancelButtonEnabled, true);
            helpButton.Enabled = State(p.HelpButtonEnabled, true);
            backButton.Visible = State(p.BackButtonVisible, true);
            nextButton.Visible = State(p.NextButtonVisible, true);
            finishButton.Visible = State(p.FinishButtonVisible, true);
            cancelButton.Visible = State(p.CancelButtonVisible, true);
            helpButton.Visible = State(p.HelpButtonVisible, false);
            var form = FindForm();
            if (form != null && FormAcceptButton != eWizardFormAcceptButton.None)
                form.AcceptButton = FormAcceptButton == eWizardFormAcceptButton.Finish || (FormAcceptButton == eWizardFormAcceptButton.Auto && last) ? finishButton : nextButton;
        }

        private bool Raise(CancelEventHandler h)
        {
            var e = new CancelEventArgs();
            h?.Invoke(this, e);
            return e.Cancel;
        }

        public void GoBack()
        {
            var p = SelectedPage;
            if (p == null || p.RaiseBack() || Raise(BackButtonClick)) return;
            if (selectedIndex > 0) ChangePage(selectedIndex - 1, eWizardPageChangeSource.BackButton);
        }

        public void GoNext()
        {
            var p = SelectedPage;
            if (p == null || p.RaiseNext() || Raise(NextButtonClick)) return;
            if (selectedIndex < WizardPages.Count - 1) ChangePage(selectedIndex + 1, eWizardPageChangeSource.NextButton);
        }

        private void Finish()
        {
            var p = SelectedPage;
            if (p != null && p.RaiseFinish()) return;
            Raise(FinishButtonClick);
        }

        private void DoCancel()
        {
            var p = SelectedPage;
            if (p != null && p.RaiseCancel()) return;
            Raise(CancelButtonClick);
        }
    }

    /// <summary>A navigation pane: a title, the selected button's panel, and the buttons at the bottom.</summary>
    public class NavigationPane : Panel
    {
        private readonly ToolStrip buttons = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, AutoSize = true };

        public NavigationPane()
        {
            TitlePanel = new PanelEx { Dock = DockStyle.Top, Height = 24 };
            Controls.Add(buttons);
            Controls.Add(TitlePanel);
            Items = new SubItemsCollection(null);
            Items.Added = i =>
            {
                buttons.Items.Add(i.View);
                i.Click += (s, e) => Select((BaseItem)s);
                var b = i as ButtonItem;
                if (b != null && (b.Checked || SelectedPanel == null)) Select(b);
            };
            Items.Removed = i => buttons.Items.Remove(i.View);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get; }
        public PanelEx TitlePanel { get; }
        public bool CanCollapse { get; set; }
        private bool expanded = true;
        private int expandedWidth;

        /// <summary>Collapsed, the pane shrinks to its button strip's width.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (!value) { expandedWidth = Width; Width = Math.Max(32, buttons.PreferredSize.Width); }
                else if (expandedWidth > 0) Width = expandedWidth;
                if (SelectedPanel != null) SelectedPanel.Visible = value;
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(eEventSource.Code, value));
            }
        }
        public event ExpandChangeEventHandler ExpandedChanged;
        public int ItemPaddingBottom { get; set; }
        public int ItemPaddingTop { get; set; }
        public int NavigationBarHeight { get { return buttons.Height; } set { buttons.AutoSize = false; buttons.Height = value; } }
        public eDotNetBarStyle Style { get; set; }
        public NavigationPanePanel SelectedPanel { get; private set; }

        private void Select(BaseItem item)
        {
            NavigationPanePanel target = null;
            foreach (Control c in Controls)
            {
                var p = c as NavigationPanePanel;
                if (p == null) continue;
                bool show = p.ParentItem == item;
                p.Visible = show;
                if (show) target = p;
            }
            foreach (BaseItem i in Items) { var b = i as ButtonItem; if (b != null) b.Checked = b == item; }
            if (target != null)
            {
                SelectedPanel = target;
                target.BringToFront();
                TitlePanel.Text = item.Text;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPanePanel) e.Control.Dock = DockStyle.Fill;
        }
    }

    public class NavigationPanePanel : PanelEx
    {
        public BaseItem ParentItem { get; set; }
    }

    /// <summary>A panel with a title bar whose button collapses the panel to its title.</summary>
    public class ExpandablePanel : PanelEx
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button expandButton = new Button { Dock = DockStyle.Right, Width = 26, Text = "\u25B2", FlatStyle = FlatStyle.Flat };
        private bool expanded = true;
        private int expandedHeight;

        public ExpandablePanel()
        {
            title.Controls.Add(expandButton);
            Controls.Add(title);
            TitleStyle = new ItemStyle(title);
            TitleStyleMouseOver = new ItemStyle();
            expandButton.Click += (s, e) => Expanded = !Expanded;
        }

        public ItemStyle TitleStyle { get; }
        public ItemStyle TitleStyleMouseOver { get; }
        public string TitleText { get { return title.Text; } set { title.Text = value; } }
        public bool ExpandButtonVisible { get { return expandButton.Visible; } set { expandButton.Visible = value; } }
        public event ExpandChangeEventHandler ExpandedChanged;
        public event ExpandChangeEventHandler ExpandedChanging;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                var e = new ExpandedChangeEventArgs(eEventSource.Code, value);
                ExpandedChanging?.Invoke(this, e);
                if (e.Cancel) return;
                expanded = value;
                if (!value) { expandedHeight = Height; Height = title.Height; }
                else if (expandedHeight > 0) Height = expandedHeight;
                expandButton.Text = value ? "\u25B2" : "\u25BC";
                foreach (Control c in Controls) if (c != title) c.Visible = value;
                ExpandedChanged?.Invoke(this, e);
            }
        }
    }

    public enum eCollapseDirection { BottomToTop, TopToBottom, LeftToRight, RightToLeft }
    public enum eEventSource { Code, Mouse, Keyboard }

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(eEventSource source, bool newExpandedValue)
        {
            EventSource = source;
            NewExpandedValue = newExpandedValue;
        }

        public eEventSource EventSource { get; }
        public bool NewExpandedValue { get; }
        public bool Cancel { get; set; }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    /// <summary>A splitter that collapses the control it splits off when clicked.</summary>
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;

        public Control ExpandableControl { get; set; }
        public event ExpandChangeEventHandler ExpandedChanged;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (ExpandableControl != null) ExpandableControl.Visible = value;
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(eEventSource.Code, value));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Expanded = !Expanded;
        }

        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }
    }

    /// <summary>The text of a super tooltip: header, body, footer and images.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color)
        {
            HeaderVisible = headerVisible;
            FooterVisible = footerVisible;
            CustomSize = customSize;
        }

        public string HeaderText { get; set; } = "";
        public string BodyText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; } = true;
        public bool FooterVisible { get; set; } = true;
        public Size CustomSize { get; set; }

        internal string ToText()
        {
            var parts = new List<string>();
            if (HeaderVisible && !string.IsNullOrEmpty(HeaderText)) parts.Add(HeaderText);
            if (!string.IsNullOrEmpty(BodyText)) parts.Add(BodyText);
            if (FooterVisible && !string.IsNullOrEmpty(FooterText)) parts.Add(FooterText);
            return string.Join(Environment.NewLine, parts);
        }
    }

    /// <summary>Tooltips with a header, body and footer, shown through a Windows Forms ToolTip.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<object, SuperTooltipInfo> infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip() { }
        public SuperTooltip(IContainer container) : this() { if (container != null) container.Add(this); }

        public SuperTooltipInfo DefaultTooltipSettings { get; set; } = new SuperTooltipInfo();
        public string LicenseKey { get; set; } = "";
        public bool PositionBelowMouse { get; set; }
        public bool Enabled { get { return tip.Active; } set { tip.Active = value; } }

        /// <summary>How long, in seconds, a tooltip stays.</summary>
        public int TooltipDuration
        {
            get { return tip.AutoPopDelay / 1000; }
            set { tip.AutoPopDelay = Math.Max(1, value) * 1000; }
        }

        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            if (info == null) infos.Remove(target); else infos[target] = info;
            var c = target as Control;
            if (c != null)
            {
                tip.SetToolTip(c, info == null ? null : info.ToText());
                return;
            }
            var item = target as BaseItem;
            if (item != null) item.Tooltip = info == null ? "" : info.ToText();
        }

        public SuperTooltipInfo GetSuperTooltip(object target)
        {
            SuperTooltipInfo info;
            return infos.TryGetValue(target, out info) ? info : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Describes a rounded-rectangle button shape.</summary>
    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }
        public RoundRectangleShapeDescriptor(int cornerSize) { TopLeft = TopRight = BottomLeft = BottomRight = cornerSize; }
        public RoundRectangleShapeDescriptor(int topLeft, int topRight, int bottomLeft, int bottomRight)
        {
            TopLeft = topLeft; TopRight = topRight; BottomLeft = bottomLeft; BottomRight = bottomRight;
        }

        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomLeft { get; set; }
        public int BottomRight { get; set; }
    }

    /// <summary>One stop of a background gradient.</summary>
    public class BackgroundColorBlend
    {
        public BackgroundColorBlend() { }
        public BackgroundColorBlend(Color color, float position) { Color = color; Position = position; }
        public Color Color { get; set; }
        public float Position { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Side navigation: item buttons on the left, the selected item's panel on the right.</summary>
    public class SideNav : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Left, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow };

        public SideNav()
        {
            Controls.Add(strip);
            Items = new DevComponents.DotNetBar.SubItemsCollection(null);
            Items.Added = i =>
            {
                strip.Items.Add(i.View);
                var n = i as SideNavItem;
                if (n != null) { n.Nav = this; if (n.Checked) Select(n); }
            };
            Items.Removed = i => strip.Items.Remove(i.View);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevComponents.DotNetBar.SubItemsCollection Items { get; }
        public SideNavItem SelectedItem { get; private set; }

        internal void Select(SideNavItem item)
        {
            SelectedItem = item;
            foreach (DevComponents.DotNetBar.BaseItem i in Items)
            {
                var n = i as SideNavItem;
                if (n == null) continue;
                if (n != item && n.Checked) n.SetChecked(false);
                if (n.Panel != null) n.Panel.Visible = n == item;
            }
            if (item.Panel != null) { item.Panel.Dock = DockStyle.Fill; item.Panel.BringToFront(); }
        }
    }

    public class SideNavItem : DevComponents.DotNetBar.ButtonItem
    {
        internal SideNav Nav { get; set; }
        public SideNavPanel Panel { get; set; }

        internal void SetChecked(bool value)
        {
            base.Checked = value;
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set { base.Checked = value; if (value && Nav != null) Nav.Select(this); }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }
    }

    public class SideNavPanel : Panel
    {
    }
}
