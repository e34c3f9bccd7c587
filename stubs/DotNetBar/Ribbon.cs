// Stand-in for DevComponents DotNetBar (not served by any registry): the ribbon (RibbonControl, tabs, panels, bars) and other item bars.
// A bar shows its items on a ToolStrip; the ribbon shows its tabs and items on a strip and the selected tab's panel below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows a list of items on a ToolStrip.</summary>
    public class ItemBarControl : Control
    {
        protected readonly ToolStrip Strip;

        public ItemBarControl()
        {
            Strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
            Controls.Add(Strip);
            Items = new SubItemsCollection(null);
            Items.Added = i => { Strip.Items.Add(i.View); OnItemAdded(i); };
            Items.Removed = i => Strip.Items.Remove(i.View);
            BackgroundStyle = new ElementStyle(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get; }

        public ElementStyle BackgroundStyle { get; }
        public eDotNetBarStyle Style { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; } = "";

        protected virtual void OnItemAdded(BaseItem item) { }

        public void RecalcLayout()
        {
            PerformLayout();
            Invalidate(true);
        }
    }

    /// <summary>A group of items on a ribbon panel, with its title under the items.</summary>
    public class RibbonBar : ItemBarControl
    {
        private readonly Label title = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };

        public RibbonBar()
        {
            Controls.Add(title);
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            BackgroundMouseOverStyle = new ElementStyle();
            TitleStyle = new ElementStyle(title);
            TitleStyleMouseOver = new ElementStyle();
            Width = 100;
        }

        protected override void OnItemAdded(BaseItem item)
        {
            item.View.TextImageRelation = TextImageRelation.ImageAboveText;
            item.View.ImageScaling = ToolStripItemImageScaling.None;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            title.Text = Text;
        }

        public ElementStyle BackgroundMouseOverStyle { get; }
        public ElementStyle TitleStyle { get; }
        public ElementStyle TitleStyleMouseOver { get; }
        public bool AutoOverflowEnabled { get; set; }
        public bool TitleVisible
        {
            get { return title.Visible; }
            set { title.Visible = value; }
        }
    }

    /// <summary>The page of a ribbon tab; holds the tab's ribbon bars.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            Style = new ElementStyle(this);
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public ElementStyle Style { get; }
        public ElementStyle StyleMouseDown { get; }
        public ElementStyle StyleMouseOver { get; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public RibbonTabItem RibbonTabItem { get; set; }
    }

    /// <summary>A ribbon tab: selecting it shows its panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;

        public RibbonPanel Panel
        {
            get { return panel; }
            set { panel = value; if (panel != null) panel.RibbonTabItem = this; }
        }

        internal RibbonControl Ribbon { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (Ribbon != null) Ribbon.SelectedRibbonTabItem = this;
            base.OnClick(e);
        }
    }

    /// <summary>Texts of the ribbon's own menus.</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; } = "";
        public string MinimizeRibbonText { get; set; } = "";
        public string QatAddItemText { get; set; } = "";
        public string QatCustomizeMenuLabel { get; set; } = "";
        public string QatCustomizeText { get; set; } = "";
        public string QatDialogAddButton { get; set; } = "";
        public string QatDialogCancelButton { get; set; } = "";
        public string QatDialogCaption { get; set; } = "";
        public string QatDialogCategoriesLabel { get; set; } = "";
        public string QatDialogOkButton { get; set; } = "";
        public string QatDialogPlacementCheckbox { get; set; } = "";
        public string QatDialogRemoveButton { get; set; } = "";
        public string QatPlaceAboveRibbonText { get; set; } = "";
        public string QatPlaceBelowRibbonText { get; set; } = "";
        public string QatRemoveItemText { get; set; } = "";
    }

    /// <summary>The ribbon: a strip with the quick access items, the tabs and other items, over the selected tab's panel.</summary>
    public class RibbonControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private RibbonTabItem selected;

        public RibbonControl()
        {
            Controls.Add(strip);
            Items = new SubItemsCollection(null);
            Items.Added = i =>
            {
                strip.Items.Add(i.View);
                var tab = i as RibbonTabItem;
                if (tab != null)
                {
                    tab.Ribbon = this;
                    if (selected == null) SelectedRibbonTabItem = tab;
                }
            };
            Items.Removed = i => strip.Items.Remove(i.View);
            QuickToolbarItems = new SubItemsCollection(null);
            QuickToolbarItems.Added = i => strip.Items.Insert(0, i.View);
            QuickToolbarItems.Removed = i => strip.Items.Remove(i.View);
            BackgroundStyle = new ElementStyle(this);
            SystemText = new RibbonSystemText();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection QuickToolbarItems { get; }
        public ElementStyle BackgroundStyle { get; }
        public RibbonSystemText SystemText { get; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool Expanded { get; set; } = true;
        public string LicenseKey { get; set; } = "";

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
            set
            {
                selected = value;
                foreach (BaseItem i in Items)
                {
                    var tab = i as RibbonTabItem;
                    if (tab == null) continue;
                    tab.Checked = tab == value;
                    if (tab.Panel != null) tab.Panel.Visible = tab == value;
                }
                if (value != null && value.Panel != null) value.Panel.BringToFront();
            }
        }

        public void RecalcLayout()
        {
            PerformLayout();
            Invalidate(true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel)
            {
                var p = (RibbonPanel)e.Control;
                p.Visible = selected != null && selected.Panel == p;
            }
        }
    }

    /// <summary>A row of steps showing progress through a task.</summary>
    public class ProgressSteps : ItemBarControl
    {
    }

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class BubbleButton : ButtonItem
    {
        /// <summary>Raised when the button is clicked; bubble buttons pass ClickEventArgs.</summary>
        public new event ClickEventHandler Click;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Click?.Invoke(this, new ClickEventArgs());
        }
    }

    public class BubbleBarTab : BaseItem
    {
        public BubbleBarTab() { Buttons = new SubItemsCollection(null); }
        public BubbleBarTab(IContainer container) : this() { }
        public SubItemsCollection Buttons { get; }
    }

    public class BubbleBar : ItemBarControl
    {
        public BubbleBar()
        {
            Tabs = new SubItemsCollection(null);
            Tabs.Added = t =>
            {
                var tab = (BubbleBarTab)t;
                foreach (BaseItem b in tab.Buttons) Items.Add(b);
                tab.Buttons.Added = b => Items.Add(b);
            };
        }

        public SubItemsCollection Tabs { get; }
    }
}
