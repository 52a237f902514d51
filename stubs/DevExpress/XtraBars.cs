// Stand-in for the DevExpress WinForms library (not served by any registry): the bars, popup
// menus and the navigation bar of DevExpress.XtraBars that SelneRia.UI uses, written from its
// callers. Bars become plain ToolStrips, popup menus plain ContextMenuStrips, and the navigation
// bar draws its items as a row of plain text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Bottom }
    public enum BarCanDockStyle { Bottom }

    /// <summary>
    /// This stub carries no data, unlike DevExpress, whose ItemClickEventArgs gives handlers the
    /// clicked item and its link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class QueryShowPopupMenuEventArgs : CancelEventArgs
    {
        internal QueryShowPopupMenuEventArgs(Control control) { Control = control; }

        public Control Control { get; private set; }
    }

    public delegate void QueryShowPopupMenuEventHandler(object sender, QueryShowPopupMenuEventArgs e);

    public class BarItem : Component
    {
        private string caption;

        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return caption; } set { caption = value; } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        internal ToolStripItem CreateToolStripItem()
        {
            ToolStripItem item = new ToolStripMenuItem(caption ?? Name);
            item.Click += (sender, e) => ItemClick?.Invoke(this, new ItemClickEventArgs());
            return item;
        }
    }

    public class BarButtonItem : BarItem { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal BarItem Item { get; private set; }
        internal bool BeginGroup { get; private set; }

        internal static void Fill(ToolStripItemCollection items, IEnumerable<LinkPersistInfo> links)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(link.Item.CreateToolStripItem());
            }
        }
    }

    public class BarOptions
    {
        public bool AllowDelete { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo = new List<LinkPersistInfo>();
            OptionsBar = new BarOptions();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarOptions OptionsBar { get; private set; }
    }

    /// <summary>Where bars dock on the form; the bars themselves are ToolStrips that the manager adds.</summary>
    public class BarDockControl : Control { }

    /// <summary>
    /// Puts each bar that has items on its form as a ToolStrip, and opens popup menus over the
    /// controls they are set on, asking QueryShowPopupMenu first.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
            Bars = new List<Bar>();
            DockControls = new List<BarDockControl>();
            Items = new List<BarItem>();
        }

        public event QueryShowPopupMenuEventHandler QueryShowPopupMenu;

        public List<Bar> Bars { get; private set; }
        public List<BarDockControl> DockControls { get; private set; }
        public List<BarItem> Items { get; private set; }
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Opening += (sender, e) =>
            {
                QueryShowPopupMenuEventArgs args = new QueryShowPopupMenuEventArgs(control);
                QueryShowPopupMenu?.Invoke(this, args);
                e.Cancel = args.Cancel;
                strip.Items.Clear();
                LinkPersistInfo.Fill(strip.Items, menu.LinksPersistInfo);
            };
            strip.Items.Add(new ToolStripSeparator()); // an empty strip would not open
            control.ContextMenuStrip = strip;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (Form == null)
                return;
            foreach (Bar bar in Bars)
            {
                if (bar.LinksPersistInfo.Count == 0)
                    continue;
                // DockRow, DockCol, OptionsBar and the DockControls are not read here: each bar
                // becomes its own ToolStrip docked at the top or bottom of Form. DevExpress
                // instead places bars in its dock controls by row and column and applies the bar
                // options.
                ToolStrip strip = new ToolStrip { Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                LinkPersistInfo.Fill(strip.Items, bar.LinksPersistInfo);
                Form.Controls.Add(strip);
            }
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
            LinksPersistInfo = new List<LinkPersistInfo>();
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum CustomizationButtonVisibility { Hidden }

    public class NavigationBarItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        internal Rectangle Bounds;
    }

    public class NavigationBarItemEventArgs : EventArgs
    {
        internal NavigationBarItemEventArgs(NavigationBarItem item) { Item = item; }

        public NavigationBarItem Item { get; private set; }
    }

    public delegate void NavigationBarItemClickEventHandler(object sender, NavigationBarItemEventArgs e);

    public class NavigationBarItemAppearances
    {
        internal NavigationBarItemAppearances(Action changed)
        {
            Normal = new AppearanceObject(changed);
            Hovered = new AppearanceObject(changed);
            Pressed = new AppearanceObject(changed);
            Selected = new AppearanceObject(changed);
        }

        public AppearanceObject Normal { get; private set; }
        public AppearanceObject Hovered { get; private set; }
        public AppearanceObject Pressed { get; private set; }
        public AppearanceObject Selected { get; private set; }
    }

    public class NavigationBarItemCollection : Collection<NavigationBarItem>
    {
        private readonly OfficeNavigationBar owner;

        internal NavigationBarItemCollection(OfficeNavigationBar owner) { this.owner = owner; }

        public void AddRange(NavigationBarItem[] items)
        {
            foreach (NavigationBarItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, NavigationBarItem item) { base.InsertItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }

    /// <summary>
    /// A row of items: it draws their texts plainly, the selected one in its selected colour,
    /// and selects an item on a click, raising SelectedItemChanged.
    /// </summary>
    public class OfficeNavigationBar : Control, ISupportInitialize
    {
        private NavigationBarItem selected, hovered;

        public OfficeNavigationBar()
        {
            Items = new NavigationBarItemCollection(this);
            AppearanceItem = new NavigationBarItemAppearances(Invalidate);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event NavigationBarItemClickEventHandler SelectedItemChanged;

        public NavigationBarItemCollection Items { get; private set; }
        public NavigationBarItemAppearances AppearanceItem { get; private set; }
        public bool AutoSizeInLayoutControl { get; set; }
        public CustomizationButtonVisibility CustomizationButtonVisibility { get; set; }
        public Padding ItemPadding { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }

        public NavigationBarItem SelectedItem
        {
            get { return selected; }
            set
            {
                if (selected == value)
                    return;
                selected = value;
                Invalidate();
                SelectedItemChanged?.Invoke(this, new NavigationBarItemEventArgs(value));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Font font = AppearanceItem.Normal.GetFont(Font) ?? Font;
            int x = 0;
            if (HorizontalContentAlignment == HorzAlignment.Center || HorizontalContentAlignment == HorzAlignment.Far)
            {
                int total = 0;
                foreach (NavigationBarItem item in Items)
                    total += TextRenderer.MeasureText(e.Graphics, item.Text ?? string.Empty, font).Width + 16 + ItemPadding.Horizontal;
                x = Math.Max(0, HorizontalContentAlignment == HorzAlignment.Center ? (Width - total) / 2 : Width - total);
            }
            foreach (NavigationBarItem item in Items)
            {
                Size size = TextRenderer.MeasureText(e.Graphics, item.Text ?? string.Empty, font);
                item.Bounds = new Rectangle(x, 0, size.Width + 16 + ItemPadding.Horizontal, Height);
                x = item.Bounds.Right;
                // Only the fore colour of the selected or hovered appearance is used, the font
                // always comes from Normal, and Pressed is never chosen; DevExpress draws each
                // state with its own appearance, Pressed included.
                AppearanceObject a = item == selected ? AppearanceItem.Selected : item == hovered ? AppearanceItem.Hovered : AppearanceItem.Normal;
                Color color = !Enabled ? SystemColors.GrayText
                    : !a.ForeColor.IsEmpty ? a.ForeColor : !AppearanceItem.Normal.ForeColor.IsEmpty ? AppearanceItem.Normal.ForeColor : ForeColor;
                TextRenderer.DrawText(e.Graphics, item.Text, font, item.Bounds, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                if (item == selected)
                    using (Brush brush = new SolidBrush(color))
                        e.Graphics.FillRectangle(brush, item.Bounds.Left + 4, item.Bounds.Bottom - 3, item.Bounds.Width - 8, 2);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavigationBarItem item = ItemAt(e.Location);
            if (item != hovered)
            {
                hovered = item;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            NavigationBarItem item = ItemAt(e.Location);
            if (item != null)
                SelectedItem = item;
        }

        private NavigationBarItem ItemAt(Point p)
        {
            foreach (NavigationBarItem item in Items)
                if (item.Bounds.Contains(p))
                    return item;
            return null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
