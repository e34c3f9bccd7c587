// Stand-in for DevComponents DotNetBar (not served by any registry): items (buttons and labels on bars, ribbons and menus) and the command.
// Each item is shown through a Windows Forms ToolStripItem that it keeps in step with its properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item shown on a bar: text, image, click and sub-items.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component
    {
        private readonly ToolStripItem view;
        private bool visible = true;
        private string tooltip = "";
        private Command command;

        public BaseItem()
        {
            view = CreateView();
            view.Click += (s, e) => OnClick(e);
            SubItems = new SubItemsCollection(this);
        }

        public BaseItem(string name) : this() { Name = name; }
        public BaseItem(string name, string text) : this() { Name = name; Text = text; }

        /// <summary>The ToolStripItem that shows this item.</summary>
        internal ToolStripItem View { get { return view; } }

        protected virtual ToolStripItem CreateView()
        {
            return new ToolStripMenuItem();
        }

        /// <summary>A copy of the item for a context menu (a ToolStripItem has one owner at a time).</summary>
        internal ToolStripItem ToMenuItem()
        {
            var m = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, Visible = visible, Name = Name };
            m.Click += (s, e) => OnClick(e);
            foreach (BaseItem sub in SubItems) m.DropDownItems.Add(sub.ToMenuItem());
            return m;
        }

        public string Name
        {
            get { return view.Name; }
            set { view.Name = value; }
        }

        public virtual string Text
        {
            get { return view.Text; }
            set { view.Text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; view.Available = value; }
        }

        public bool Enabled
        {
            get { return view.Enabled; }
            set { view.Enabled = value; }
        }

        public Image Image
        {
            get { return view.Image; }
            set { view.Image = value; }
        }

        public Color ForeColor
        {
            get { return view.ForeColor; }
            set { view.ForeColor = value; }
        }

        public object Tag { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; } = true;
        public string Category { get; set; } = "";
        public eItemAlignment ItemAlignment { get; set; }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; view.ToolTipText = tooltip; }
        }

        public virtual bool Checked
        {
            get { var m = view as ToolStripMenuItem; return m != null && m.Checked; }
            set { var m = view as ToolStripMenuItem; if (m != null) m.Checked = value; }
        }

        public Command Command
        {
            get { return command; }
            set { command = value; if (command != null) command.Bind(this); }
        }

        /// <summary>Items shown in this item's drop-down.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection SubItems { get; }

        public BaseItem Parent { get; internal set; }

        public bool Expanded
        {
            get { var m = view as ToolStripDropDownItem; return m != null && m.DropDown.Visible; }
            set { var m = view as ToolStripDropDownItem; if (m != null) { if (value) m.ShowDropDown(); else m.HideDropDown(); } }
        }

        public event EventHandler Click;

        public void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
            if (command != null) command.Execute(this);
        }

        public void Refresh()
        {
            view.Invalidate();
        }

        internal void AddSubView(BaseItem child)
        {
            var m = view as ToolStripDropDownItem;
            if (m != null) m.DropDownItems.Add(child.View);
        }

        internal void RemoveSubView(BaseItem child)
        {
            var m = view as ToolStripDropDownItem;
            if (m != null) m.DropDownItems.Remove(child.View);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The items of a bar or of an item's drop-down; adding an item shows it.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem owner;
        internal Action<BaseItem> Added;
        internal Action<BaseItem> Removed;

        public SubItemsCollection(BaseItem owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (var i in items) Add(i);
        }

        public BaseItem this[string name]
        {
            get
            {
                foreach (var i in this) if (i.Name == name) return i;
                return null;
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            if (owner != null) owner.AddSubView(item);
            Added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (owner != null) owner.RemoveSubView(item);
            Removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public class ButtonItem : BaseItem
    {
        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public eButtonStyle ButtonStyle
        {
            get { return View.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText ? eButtonStyle.ImageAndText : eButtonStyle.Default; }
            set { View.DisplayStyle = value == eButtonStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText; }
        }

        public eImagePosition ImagePosition
        {
            get { return View.TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : eImagePosition.Left; }
            set { View.TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : TextImageRelation.ImageBeforeText; }
        }

        public Size ImageFixedSize { get; set; }
        public eButtonColor ColorTable { get; set; }
        public Point NotificationMarkOffset { get; set; }
        public eNotificationMarkPosition NotificationMarkPosition { get; set; }

        /// <summary>When false, the item's sub-items are not offered as a drop-down.</summary>
        public bool ShowSubItems { get; set; } = true;

        public event EventHandler ExpandChange;
        public event EventHandler PopupClose;

        protected override ToolStripItem CreateView()
        {
            var m = new ToolStripMenuItem();
            m.DropDownOpening += (s, e) => { if (!ShowSubItems) m.DropDown.Close(); ExpandChange?.Invoke(this, EventArgs.Empty); };
            m.DropDownClosed += (s, e) => { ExpandChange?.Invoke(this, EventArgs.Empty); PopupClose?.Invoke(this, EventArgs.Empty); };
            return m;
        }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool SubItemsExpandWidth { get; set; }

        /// <summary>Buttons sharing an option group act as radio buttons: checking one clears the others.</summary>
        public string OptionGroup { get; set; } = "";

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                {
                    foreach (BaseItem other in Parent.SubItems)
                    {
                        var b = other as ButtonItem;
                        if (b != null && b != this && b.OptionGroup == OptionGroup) b.Checked = false;
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!string.IsNullOrEmpty(OptionGroup)) Checked = true;
            base.OnClick(e);
        }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name, string text) : base(name, text) { }

        protected override ToolStripItem CreateView()
        {
            return new ToolStripLabel();
        }

        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public int PaddingLeft { get { return View.Padding.Left; } set { View.Padding = new Padding(value, View.Padding.Top, View.Padding.Right, View.Padding.Bottom); } }
        public int PaddingRight { get { return View.Padding.Right; } set { View.Padding = new Padding(View.Padding.Left, View.Padding.Top, value, View.Padding.Bottom); } }
        public int PaddingTop { get { return View.Padding.Top; } set { View.Padding = new Padding(View.Padding.Left, value, View.Padding.Right, View.Padding.Bottom); } }
        public int PaddingBottom { get { return View.Padding.Bottom; } set { View.Padding = new Padding(View.Padding.Left, View.Padding.Top, View.Padding.Right, value); } }
        public Font Font { get { return View.Font; } set { View.Font = value; } }
        public eBorderSide BorderSide { get; set; }
        public int Width { get; set; }
        public bool WordWrap { get; set; }
        public eImagePosition ImagePosition { get; set; }
    }

    public class ApplicationButton : ButtonItem
    {
        /// <summary>The ribbon tab to show once the application menu closes.</summary>
        public int SelectedRibbonTabIndex { get; set; }
    }

    /// <summary>The drop-down at the end of the quick access toolbar.</summary>
    public class QatCustomizeItem : BaseItem
    {
        public QatCustomizeItem()
        {
            Visible = false;
        }
    }

    /// <summary>A step of a ProgressSteps bar: text with a progress value.</summary>
    public class StepItem : BaseItem
    {
        private int value;

        public StepItem() { }
        public StepItem(string name, string text) : base(name, text) { }

        protected override ToolStripItem CreateView()
        {
            return new ToolStripLabel();
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;

        public int Value
        {
            get { return value; }
            set { this.value = value; View.ToolTipText = Text + " " + value + "%"; View.ForeColor = value >= Maximum ? Color.Green : SystemColors.ControlText; }
        }

        public bool HotTracking { get; set; }
        public Size MinimumSize { get; set; }
        public ItemPadding Padding { get; } = new ItemPadding();
        public Color[] ProgressColors { get; set; }
        public float SymbolSize { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
    }

    /// <summary>Space around an item's content.</summary>
    public class ItemPadding
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class CircularProgressItem : BaseItem
    {
        protected override ToolStripItem CreateView()
        {
            return new ToolStripControlHost(new Controls.CircularProgress { Size = new Size(32, 32) });
        }

        private Controls.CircularProgress Progress { get { return (Controls.CircularProgress)((ToolStripControlHost)View).Control; } }

        public int Diameter
        {
            get { return Progress.Width; }
            set { Progress.Size = new Size(value, value); }
        }
        public int Maximum
        {
            get { return Progress.Maximum; }
            set { Progress.Maximum = value; }
        }
        public int Value
        {
            get { return Progress.Value; }
            set { Progress.Value = value; }
        }
        public bool IsRunning
        {
            get { return Progress.IsRunning; }
            set { Progress.IsRunning = value; }
        }
        public eCircularProgressType ProgressBarType
        {
            get { return Progress.ProgressBarType; }
            set { Progress.ProgressBarType = value; }
        }
        public string ProgressText
        {
            get { return Progress.ProgressText; }
            set { Progress.ProgressText = value; }
        }
        public bool ProgressTextVisible
        {
            get { return Progress.ProgressTextVisible; }
            set { Progress.ProgressTextVisible = value; }
        }
    }

    /// <summary>A button with a drop-down colour chooser.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        private Color selectedColor = Color.Empty;

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;

        protected override void OnClick(EventArgs e)
        {
            using (var dlg = new ColorDialog { Color = selectedColor.IsEmpty ? Color.White : selectedColor })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ColorPreview?.Invoke(this, new ColorPreviewEventArgs(dlg.Color));
                    SelectedColor = dlg.Color;
                }
            }
            base.OnClick(e);
        }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    /// <summary>A command shared by buttons and items: executing it raises Executed; Enabled/Text/Image pass on to them.</summary>
    public class Command : Component
    {
        private readonly List<object> bound = new List<object>();
        private bool enabled = true;
        private string text = "";
        private Image image;

        public Command() { }
        public Command(IContainer container) { if (container != null) container.Add(this); }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool Checked { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; foreach (var b in bound) SetEnabled(b, value); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        public event EventHandler Executed;

        internal void Bind(object target)
        {
            if (!bound.Contains(target)) bound.Add(target);
            SetEnabled(target, enabled);
        }

        private static void SetEnabled(object target, bool value)
        {
            var c = target as Control;
            if (c != null) c.Enabled = value;
            var i = target as BaseItem;
            if (i != null) i.Enabled = value;
        }

        /// <summary>Runs the command on behalf of a button or item.</summary>
        public void Execute(object source)
        {
            Executed?.Invoke(source ?? this, EventArgs.Empty);
        }

        public void Execute()
        {
            Execute(this);
        }
    }

    public class DotNetBarManager : Component
    {
    }
}
