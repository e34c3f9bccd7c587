// Stand-in for DevComponents DotNetBar (not served by any registry): tab controls (SuperTabControl, TabControl, TabStrip) and their panels.
// Tabs are buttons on a ToolStrip; selecting one shows the panel attached to it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class SuperTabStripSelectedTabChangingEventArgs : CancelEventArgs
    {
        public SuperTabStripSelectedTabChangingEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    /// <summary>A tab: a button that shows its attached panel.</summary>
    public class SuperTabItem : BaseItem
    {
        private SuperTabControlPanel attached;

        protected override ToolStripItem CreateView()
        {
            return new ToolStripButton();
        }

        public override bool Checked
        {
            get { return ((ToolStripButton)View).Checked; }
            set { ((ToolStripButton)View).Checked = value; }
        }

        public SuperTabControlPanel AttachedControl
        {
            get { return attached; }
            set { attached = value; if (value != null && value.TabItem != this) value.TabItem = this; }
        }

        public Color TextColor { get { return ForeColor; } set { ForeColor = value; } }
        public bool CloseButtonVisible { get; set; }
        public bool IsSelected { get { return Checked; } }
        internal SuperTabControl Owner { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (Owner != null) Owner.SelectedTab = this;
            base.OnClick(e);
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem MenuBox { get; } = new BaseItem();
        public BaseItem CloseBox { get; } = new BaseItem();
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabControl SuperTabControl { get; set; }

        private SuperTabItem tabItem;

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set { tabItem = value; if (value != null && value.AttachedControl != this) value.AttachedControl = this; }
        }
    }

    /// <summary>Tabs on a strip over the selected tab's panel.</summary>
    public class SuperTabControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private SuperTabItem selected;
        private Font tabFont, selectedTabFont;

        public SuperTabControl()
        {
            Controls.Add(strip);
            Tabs = new SubItemsCollection(null);
            Tabs.Added = t =>
            {
                strip.Items.Add(t.View);
                var tab = t as SuperTabItem;
                if (tab != null)
                {
                    tab.Owner = this;
                    if (tab.AttachedControl != null) tab.AttachedControl.Visible = false;
                    if (selected == null) SelectedTab = tab;
                }
            };
            Tabs.Removed = t => strip.Items.Remove(t.View);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Tabs { get; }
        public bool ReorderTabsEnabled { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public eSuperTabStyle Style { get; set; }

        /// <summary>The menu and close boxes at the end of the tab strip.</summary>
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public string LicenseKey { get; set; } = "";

        public eTabStripAlignment TabAlignment
        {
            get { return strip.Dock == DockStyle.Bottom ? eTabStripAlignment.Bottom : strip.Dock == DockStyle.Left ? eTabStripAlignment.Left : strip.Dock == DockStyle.Right ? eTabStripAlignment.Right : eTabStripAlignment.Top; }
            set { strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : value == eTabStripAlignment.Left ? DockStyle.Left : value == eTabStripAlignment.Right ? DockStyle.Right : DockStyle.Top; }
        }

        public Font TabFont
        {
            get { return tabFont ?? Font; }
            set { tabFont = value; strip.Font = value; }
        }

        public Font SelectedTabFont
        {
            get { return selectedTabFont ?? TabFont; }
            set { selectedTabFont = value; }
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        public event EventHandler<SuperTabStripSelectedTabChangingEventArgs> SelectedTabChanging;

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                var changing = new SuperTabStripSelectedTabChangingEventArgs(selected, value);
                SelectedTabChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                var old = selected;
                selected = value;
                foreach (BaseItem t in Tabs)
                {
                    var tab = t as SuperTabItem;
                    if (tab == null) continue;
                    tab.Checked = tab == value;
                    tab.View.Font = tab == value && selectedTabFont != null ? selectedTabFont : TabFont;
                    if (tab.AttachedControl != null) tab.AttachedControl.Visible = tab == value;
                }
                if (value != null && value.AttachedControl != null)
                {
                    value.AttachedControl.Dock = DockStyle.Fill;
                    value.AttachedControl.BringToFront();
                }
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, value));
            }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value] as SuperTabItem; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as SuperTabControlPanel;
            if (p != null) p.Visible = p.TabItem != null && p.TabItem == selected;
        }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source)
        {
            OldTab = oldTab;
            NewTab = newTab;
            EventSource = source;
        }

        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }

    public delegate void TabStripTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

    /// <summary>A tab of a TabControl or TabStrip.</summary>
    public class TabItem : Component
    {
        internal readonly ToolStripButton View = new ToolStripButton();
        private bool visible = true;

        public TabItem()
        {
            View.Click += (s, e) => { if (Owner != null) Owner.SelectedTab = this; Click?.Invoke(this, EventArgs.Empty); };
        }

        public TabItem(IContainer container) : this() { if (container != null) container.Add(this); }

        public string Name { get { return View.Name; } set { View.Name = value; } }
        public string Text { get { return View.Text; } set { View.Text = value; } }
        public Image Image { get { return View.Image; } set { View.Image = value; } }
        public object Tag { get; set; }
        public TabControlPanel AttachedControl { get; set; }
        public event EventHandler Click;
        internal TabControl Owner { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View.Available = value; }
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        internal Action<TabItem> Added;
        internal Action<TabItem> Removed;

        public void AddRange(TabItem[] tabs)
        {
            foreach (var t in tabs) Add(t);
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            var t = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(t);
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>Tabs on a strip over the selected tab's panel.</summary>
    public class TabControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private TabItem selected;

        public TabControl()
        {
            Controls.Add(strip);
            Tabs = new TabsCollection();
            Tabs.Added = t =>
            {
                strip.Items.Add(t.View);
                t.Owner = this;
                if (t.AttachedControl != null) t.AttachedControl.Visible = false;
                if (selected == null) SelectedTab = t;
            };
            Tabs.Removed = t => strip.Items.Remove(t.View);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabsCollection Tabs { get; }
        public bool CanReorderTabs { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool ThemeAware { get; set; }
        public bool CloseButtonVisible { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public Image TabCloseButtonNormal { get; set; }
        public Image TabCloseButtonHot { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public event TabStripTabChangedEventHandler SelectedTabChanged;

        public TabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                var old = selected;
                selected = value;
                foreach (var t in Tabs)
                {
                    t.View.Checked = t == value;
                    if (t.AttachedControl != null) t.AttachedControl.Visible = t == value;
                }
                if (value != null && value.AttachedControl != null)
                {
                    value.AttachedControl.Dock = DockStyle.Fill;
                    value.AttachedControl.BringToFront();
                }
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, value, eEventSource.Code));
            }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value]; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as TabControlPanel;
            if (p != null) p.Visible = p.TabItem != null && p.TabItem == selected;
        }
    }

    /// <summary>A strip of tabs; with MdiTabbedDocuments on, one tab per MDI child of MdiForm, activating it on click.</summary>
    public class TabStrip : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        private Form mdiForm;

        public TabStrip()
        {
            Controls.Add(strip);
            Height = 26;
        }

        public bool MdiTabbedDocuments { get; set; }
        public bool AutoSelectAttachedControl { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonVisible { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public bool ThemeAware { get; set; }
        public Image TabCloseButtonNormal { get; set; }
        public Image TabCloseButtonHot { get; set; }

        public Form MdiForm
        {
            get { return mdiForm; }
            set
            {
                if (mdiForm != null) mdiForm.MdiChildActivate -= OnMdiChildActivate;
                mdiForm = value;
                if (mdiForm != null) mdiForm.MdiChildActivate += OnMdiChildActivate;
            }
        }

        public ToolStripItem SelectedTab
        {
            get
            {
                foreach (ToolStripItem i in strip.Items) if (((ToolStripButton)i).Checked) return i;
                return null;
            }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            if (!MdiTabbedDocuments || mdiForm == null) return;
            strip.Items.Clear();
            foreach (Form child in mdiForm.MdiChildren)
            {
                var f = child;
                var b = new ToolStripButton(f.Text) { Checked = f == mdiForm.ActiveMdiChild, Tag = f };
                b.Click += (s, a) => f.Activate();
                strip.Items.Add(b);
            }
        }
    }
}
