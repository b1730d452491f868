// Stand-in for the commercial ComponentOwl BetterListView control: the members the program uses, on WinForms' ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ComponentOwl.BetterListView
{
    public enum BetterListViewCheckBoxes { Hide, CheckBox, TwoState = CheckBox, List = CheckBox, Enabled = CheckBox }
    public enum BetterListViewView { Detail }
    [Flags] public enum BetterListViewGridLines { None = 0, Horizontal = 1, Vertical = 2, Both = 3 }
    public enum BetterListViewHeaderStyle { Sortable, Nonclickable }
    public enum BetterListViewHideSelectionMode { Disable, HideWhenFocusLost, HideSubItemSelectionAlways }
    public enum BetterListViewHotTracking { None }
    public enum BetterListViewColumnReorderMode { Default, Full }
    public enum BetterListViewSubItemFocusBehavior { Select }

    public class BetterListViewColumnClickedEventArgs : EventArgs { public BetterListViewColumnHeader ColumnHeader { get; internal set; } }
    public class BetterListViewColumnReorderedEventArgs : EventArgs { public BetterListViewColumnHeader ColumnHeader { get; internal set; } }
    public class BetterListViewColumnWidthChangedEventArgs : EventArgs { public BetterListViewColumnHeader ColumnHeader { get; internal set; } }
    public class BetterListViewItemCheckedEventArgs : EventArgs { public BetterListViewItem Item { get; internal set; } }
    public class BetterListViewItemSelectionChangedEventArgs : EventArgs { public BetterListViewItem Item { get; internal set; } }
    public delegate void BetterListViewColumnClickedEventHandler(object sender, BetterListViewColumnClickedEventArgs eventArgs);
    public delegate void BetterListViewColumnReorderedEventHandler(object sender, BetterListViewColumnReorderedEventArgs eventArgs);
    public delegate void BetterListViewColumnWidthChangedEventHandler(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs);
    public delegate void BetterListViewItemCheckedEventHandler(object sender, BetterListViewItemCheckedEventArgs eventArgs);
    public delegate void BetterListViewItemSelectionChangedEventHandler(object sender, BetterListViewItemSelectionChangedEventArgs eventArgs);

    public class BetterListViewSortInfo
    {
        public int ColumnIndex { get; internal set; }
        public bool OrderAscending { get; internal set; }
    }

    public class BetterListViewColumnHeader : ColumnHeader { }

    public class BetterListViewSubItem : ListViewItem.ListViewSubItem
    {
        public BetterListViewSubItem(string text) { Text = text; }
        public Image Image { get; set; }
    }

    public class BetterListViewItem : ListViewItem
    {
        private BetterListViewGroup group;
        private Image image;
        public BetterListViewItem() : this(string.Empty) { }
        public BetterListViewItem(string text) : base(new ListViewSubItem[] { new BetterListViewSubItem(text) }, -1) { SubItems = new BetterListViewSubItemCollection(this); }
        public new BetterListViewSubItemCollection SubItems { get; }
        public Image Image { get => image; set { image = value; ListView?.Invalidate(); } }
        public new BetterListViewGroup Group { get => group; set { group = value; base.Group = value?.Inner; } }
        internal ListViewSubItemCollection BaseSubItems => base.SubItems;
    }

    public class BetterListViewSubItemCollection
    {
        private readonly BetterListViewItem item;
        internal BetterListViewSubItemCollection(BetterListViewItem item) { this.item = item; }
        public int Count => item.BaseSubItems.Count;
        public BetterListViewSubItem this[int index] => (BetterListViewSubItem)item.BaseSubItems[index];
        public void Add(BetterListViewSubItem subItem) => item.BaseSubItems.Add(subItem);
        public void Add(string text) => Add(new BetterListViewSubItem(text));
        public void Add(object value) => Add(Convert.ToString(value, CultureInfo.CurrentCulture));
        public void Add(Image image, string text) => Add(new BetterListViewSubItem(text) { Image = image });
    }

    public class BetterListViewGroup
    {
        internal readonly ListViewGroup Inner = new ListViewGroup();
        internal BetterListView ListView;
        public BetterListViewGroup() { Inner.Tag = this; }
        public BetterListViewGroup(string header) : this() { Header = header; }
        public string Header { get => Inner.Header; set => Inner.Header = value; }
        public string Name { get => Inner.Name; set => Inner.Name = value; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// IsExpanded and Image are stored only: groups in this stub never collapse and draw no
        /// header image, while the real control collapses groups and shows their images.
        /// </summary>
        public bool IsExpanded { get; set; } = true;
        public int Index => ListView == null ? -1 : ListView.BaseGroups.IndexOf(Inner);
        // Clearing a group's items takes them out of the list.
        public BetterListViewItemCollection Items => new BetterListViewItemCollection(Inner.Items, true);
        public void Remove() { ListView?.BaseGroups.Remove(Inner); ListView = null; }
    }

    public class BetterListViewItemCollection : IEnumerable
    {
        private readonly IList list;
        private readonly bool removeEach;
        internal BetterListViewItemCollection(IList list, bool removeEach) { this.list = list; this.removeEach = removeEach; }
        public int Count => list.Count;
        public BetterListViewItem this[int index] => (BetterListViewItem)list[index];
        public void Add(BetterListViewItem item) => list.Add(item);
        public void Remove(BetterListViewItem item) => list.Remove(item);
        public void Clear()
        {
            if (!removeEach) { list.Clear(); return; }
            foreach (ListViewItem item in new ArrayList(list)) item.Remove();
        }
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class BetterListViewColumnHeaderCollection : IEnumerable
    {
        private readonly ListView.ColumnHeaderCollection list;
        internal BetterListViewColumnHeaderCollection(ListView.ColumnHeaderCollection list) { this.list = list; }
        public int Count => list.Count;
        public BetterListViewColumnHeader this[int index] => (BetterListViewColumnHeader)list[index];
        public void Add(BetterListViewColumnHeader column) => list.Add(column);
        public void AddRange(IEnumerable<BetterListViewColumnHeader> columns) { foreach (var c in columns) list.Add(c); }
        public void Clear() => list.Clear();
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class BetterListViewGroupCollection : IEnumerable
    {
        private readonly BetterListView owner;
        internal BetterListViewGroupCollection(BetterListView owner) { this.owner = owner; }
        public BetterListViewGroup this[string name]
        {
            get { foreach (BetterListViewGroup g in this) if (g.Name == name) return g; return null; }
        }
        public void Add(BetterListViewGroup group) { owner.BaseGroups.Add(group.Inner); group.ListView = owner; }
        public void Clear()
        {
            foreach (BetterListViewGroup g in this) g.ListView = null;
            owner.BaseGroups.Clear();
        }
        public IEnumerator GetEnumerator() { foreach (ListViewGroup g in owner.BaseGroups) yield return g.Tag; }
    }

    public class BetterListView : ListView, ISupportInitialize
    {
        private BetterListViewCheckBoxes checkBoxes;
        private BetterListViewHeaderStyle headerStyle;
        private BetterListViewHideSelectionMode hideSelectionMode;
        private BetterListViewGridLines gridLines;
        private bool columnsVisible = true;

        public BetterListView()
        {
            base.View = System.Windows.Forms.View.Details;
            OwnerDraw = true;
            AllowColumnReorder = true;
            FullRowSelect = true;
            base.HideSelection = false;
            SmallImageList = new ImageList { ImageSize = new Size(1, 18) }; // row height for 16 px images
            Items = new BetterListViewItemCollection(base.Items, false);
            SelectedItems = new BetterListViewItemCollection(base.SelectedItems, false);
            Columns = new BetterListViewColumnHeaderCollection(base.Columns);
            Groups = new BetterListViewGroupCollection(this);
            base.ColumnReordered += ListViewColumnReordered;
        }

        public new BetterListViewItemCollection Items { get; }
        public new BetterListViewItemCollection SelectedItems { get; }
        public new BetterListViewColumnHeaderCollection Columns { get; }
        public new BetterListViewGroupCollection Groups { get; }
        internal ListViewGroupCollection BaseGroups => base.Groups;
        public List<BetterListViewSortInfo> SortList { get; } = new List<BetterListViewSortInfo>();

        public new BetterListViewCheckBoxes CheckBoxes
        {
            get => checkBoxes;
            set { checkBoxes = value; base.CheckBoxes = value != BetterListViewCheckBoxes.Hide; }
        }
        /// <summary>
        /// Stored only: this stub always shows the details view set in its constructor, whatever
        /// value is assigned, while the real control lays out its items by this value.
        /// </summary>
        public new BetterListViewView View { get; set; }
        public new BetterListViewGridLines GridLines
        {
            get => gridLines;
            set { gridLines = value; base.GridLines = value != BetterListViewGridLines.None; }
        }
        public new BetterListViewHeaderStyle HeaderStyle
        {
            get => headerStyle;
            set { headerStyle = value; UpdateHeader(); }
        }
        public bool ColumnsVisible
        {
            get => columnsVisible;
            set { columnsVisible = value; UpdateHeader(); }
        }
        public BetterListViewHideSelectionMode HideSelectionMode
        {
            get => hideSelectionMode;
            set { hideSelectionMode = value; HideSelection = value == BetterListViewHideSelectionMode.HideWhenFocusLost; }
        }
        /// <summary>
        /// HotTracking, ColumnReorderMode, SubItemFocusBehavior, HScrollBarHeight and
        /// ForeColorGroups are stored and never read in this stub, so setting them changes nothing
        /// on screen, while the real control applies them to its drawing and behaviour.
        /// </summary>
        public new BetterListViewHotTracking HotTracking { get; set; }
        public BetterListViewColumnReorderMode ColumnReorderMode { get; set; }
        public BetterListViewSubItemFocusBehavior SubItemFocusBehavior { get; set; }
        public int HScrollBarHeight { get; set; }
        public Color ForeColorColumns { get; set; } = SystemColors.ControlText;
        public Color ForeColorGroups { get; set; } = SystemColors.ControlText;
        public Color ForeColorItems { get; set; } = SystemColors.WindowText;
        public Font FontColumns { get; set; }

        public event BetterListViewColumnClickedEventHandler ColumnClicked;
        public event BetterListViewColumnReorderedEventHandler ColumnReordered;
        public new event BetterListViewColumnWidthChangedEventHandler ColumnWidthChanged;
        public new event BetterListViewItemCheckedEventHandler ItemChecked;
        public new event BetterListViewItemSelectionChangedEventHandler ItemSelectionChanged;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private void UpdateHeader()
        {
            base.HeaderStyle = !columnsVisible ? ColumnHeaderStyle.None
                : headerStyle == BetterListViewHeaderStyle.Nonclickable ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.Clickable;
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (headerStyle == BetterListViewHeaderStyle.Sortable)
            {
                bool ascending = SortList.Count == 0 || SortList[0].ColumnIndex != e.Column || !SortList[0].OrderAscending;
                SortList.Clear();
                SortList.Add(new BetterListViewSortInfo { ColumnIndex = e.Column, OrderAscending = ascending });
                if (ListViewItemSorter == null) ListViewItemSorter = new Sorter(this); else Sort();
            }
            ColumnClicked?.Invoke(this, new BetterListViewColumnClickedEventArgs { ColumnHeader = Columns[e.Column] });
        }

        // Mono's ListView raises its event without OnColumnReordered, so the event itself is listened to.
        private void ListViewColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // ListView reports before the display indexes change; callers read the new order.
            var args = new BetterListViewColumnReorderedEventArgs { ColumnHeader = e.Header as BetterListViewColumnHeader };
            if (IsHandleCreated) BeginInvoke((Action)(() => ColumnReordered?.Invoke(this, args)));
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ColumnWidthChanged?.Invoke(this, new BetterListViewColumnWidthChangedEventArgs { ColumnHeader = Columns[e.ColumnIndex] });
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            ItemChecked?.Invoke(this, new BetterListViewItemCheckedEventArgs { Item = e.Item as BetterListViewItem });
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            base.OnItemSelectionChanged(e);
            ItemSelectionChanged?.Invoke(this, new BetterListViewItemSelectionChangedEventArgs { Item = e.Item as BetterListViewItem });
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, FontColumns ?? Font, Rectangle.Inflate(e.Bounds, -3, 0), ForeColorColumns,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e) { }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var item = (BetterListViewItem)e.Item;
            Rectangle r = e.Bounds;
            if (e.ColumnIndex == 0) r.Width = base.Columns[0].Width; // ListView gives the whole row for column 0
            bool selected = item.Selected && (Focused || !HideSelection);
            using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor)) e.Graphics.FillRectangle(back, r);
            if (e.ColumnIndex == 0 && base.CheckBoxes)
            {
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(r.X + 3, r.Y + (r.Height - 13) / 2),
                    item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                r.X += 19; r.Width -= 19;
            }
            Image image = e.ColumnIndex == 0 ? item.Image : (e.SubItem as BetterListViewSubItem)?.Image;
            if (image != null)
            {
                e.Graphics.DrawImage(image, r.X + 2, r.Y + (r.Height - 16) / 2, 16, 16);
                r.X += 20; r.Width -= 20;
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, r, selected ? SystemColors.HighlightText : ForeColorItems,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        // Sorts by the text of the sorted column; numbers compare as numbers.
        private class Sorter : IComparer
        {
            private readonly BetterListView owner;
            public Sorter(BetterListView owner) { this.owner = owner; }
            public int Compare(object x, object y)
            {
                var info = owner.SortList[0];
                string a = Cell((ListViewItem)x, info.ColumnIndex), b = Cell((ListViewItem)y, info.ColumnIndex);
                int result = double.TryParse(a, out double da) && double.TryParse(b, out double db) ? da.CompareTo(db)
                    : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                return info.OrderAscending ? result : -result;
            }
            private static string Cell(ListViewItem item, int column) => column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
        }
    }
}
