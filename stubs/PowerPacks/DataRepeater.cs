// Stand-in for the DataRepeater control of Visual Basic PowerPacks (assembly
// Microsoft.VisualBasic.PowerPacks), which no registry serves and Mono lacks. Written for this
// project from its callers (FormNode.InitializeComponent.cs / FormNode.DocumentsAndSFTP.cs / FormNode.Designer.cs: the SFTP list;
// FormBasisConfig.ScanFilters.cs). A scrollable panel that shows one DataRepeaterItem per row of its
// DataSource (a BindingSource or DataTable), one below the other. Each item is a copy of
// ItemTemplate: its child controls are copied with their properties and their event handlers, and
// their data bindings to the DataSource are re-bound to that item's row. The items are built when
// the control's handle is created, and again whenever the list changes; ItemCloned is raised for
// each new item before it shows its row. Clicking or focusing an item makes it the current item and
// moves the data source's position to its row. A bool column bound to a check box's CheckState is
// converted here, as Mono's Binding does not. Adding or deleting items by keyboard is not offered.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public delegate void DataRepeaterItemEventHandler(object sender, DataRepeaterItemEventArgs e);

    public class DataRepeaterItemEventArgs : EventArgs
    {
        public DataRepeaterItemEventArgs(DataRepeaterItem dataRepeaterItem) { DataRepeaterItem = dataRepeaterItem; }
        public DataRepeaterItem DataRepeaterItem { get; }
    }

    /// <summary>One row of a DataRepeater (and the ItemTemplate the rows are copied from).</summary>
    public class DataRepeaterItem : Panel
    {
        /// <summary>The row of the data source this item shows; -1 for the ItemTemplate.</summary>
        public int ItemIndex { get; internal set; } = -1;
    }

    public class DataRepeater : Panel
    {
        private static readonly PropertyInfo EventsProperty = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly DataRepeaterItem itemTemplate = new DataRepeaterItem();
        private readonly List<DataRepeaterItem> items = new List<DataRepeaterItem>();
        private object dataSource;
        private CurrencyManager manager;
        private IBindingList boundList;
        private int currentIndex = -1;
        private int itemHeaderSize = 15;
        private bool layingOut;
        // Own scroll bars: Mono counts its AutoScroll bars into ClientSize, so the width left for
        // the items could not be told from it.
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = 20 };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, SmallChange = 20 };

        public DataRepeater()
        {
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            vScroll.ValueChanged += (s, e) => PerformLayout();
            hScroll.ValueChanged += (s, e) => PerformLayout();
        }

        public event DataRepeaterItemEventHandler ItemCloned;
        public event EventHandler CurrentItemIndexChanged;

        public DataRepeaterItem ItemTemplate { get { return itemTemplate; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; DataBind(); }
        }

        /// <summary>Width of the header strip left of each item, which marks the current item.</summary>
        public int ItemHeaderSize
        {
            get { return itemHeaderSize; }
            set { itemHeaderSize = value; PerformLayout(); Invalidate(); }
        }

        public bool AllowUserToAddItems { get; set; }
        public bool AllowUserToDeleteItems { get; set; }

        public DataRepeaterItem CurrentItem
        {
            get { return currentIndex >= 0 && currentIndex < items.Count ? items[currentIndex] : null; }
        }

        private void MakeCurrent(int index)
        {
            if (manager != null && index >= 0 && index < manager.Count) manager.Position = index;
            SetCurrent(manager != null ? manager.Position : -1);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DataBind();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            DataBind();
        }

        // Items are built only once the control exists, so that the designer code has filled the
        // ItemTemplate and the form has attached its ItemCloned handler by then; they are built
        // again when the list behind the DataSource changes.
        private void DataBind()
        {
            CurrencyManager next = IsHandleCreated && !IsDisposed && dataSource != null && BindingContext != null
                ? (CurrencyManager)BindingContext[dataSource] : null;
            if (next == manager) return;
            if (manager != null)
            {
                boundList.ListChanged -= List_ListChanged;
                manager.PositionChanged -= Manager_PositionChanged;
            }
            manager = next;
            boundList = next == null ? null : (IBindingList)next.List;
            if (manager != null)
            {
                boundList.ListChanged += List_ListChanged;
                manager.PositionChanged += Manager_PositionChanged;
            }
            CreateItems();
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A changed row only re-reads its item's values; any other change rebuilds the items.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < items.Count)
                ReadValues(items[e.NewIndex]);
            else
                CreateItems();
        }

        private void Manager_PositionChanged(object sender, EventArgs e)
        {
            SetCurrent(manager.Position);
        }

        private void SetCurrent(int index)
        {
            if (index >= items.Count) index = items.Count - 1;
            if (index == currentIndex) return;
            currentIndex = index;
            Invalidate();
            CurrentItemIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void CreateItems()
        {
            SuspendLayout();
            foreach (DataRepeaterItem old in items)
            {
                Controls.Remove(old);
                // The old item may be the one whose button handler changed the list; it is
                // disposed after that handler has returned.
                if (IsHandleCreated) BeginInvoke(new Action(old.Dispose)); else old.Dispose();
            }
            items.Clear();
            int count = manager == null ? 0 : manager.Count;
            for (int i = 0; i < count; i++)
            {
                object row = manager.List[i];
                DataRepeaterItem item = (DataRepeaterItem)CopyControl(itemTemplate);
                item.ItemIndex = i;
                item.Bounds = new Rectangle(itemHeaderSize, i * itemTemplate.Height, Math.Max(ClientSize.Width - itemHeaderSize, itemTemplate.Width), itemTemplate.Height);
                item.BindingContext = new BindingContext();
                items.Add(item);
                Controls.Add(item);
                // as the real control: ItemCloned comes before the item shows its row's values, so
                // the handlers it attaches see them arrive
                ItemCloned?.Invoke(this, new DataRepeaterItemEventArgs(item));
                Bind(itemTemplate, item, row);
                Track(item, item);
            }
            currentIndex = -1;
            SetCurrent(count == 0 ? -1 : manager.Position);
            ResumeLayout(true);
            Invalidate();
        }

        // The items lie one below the other beside the header strip. They fill the width, but are
        // never narrower than the ItemTemplate (a narrower repeater scrolls sideways): an item shrunk
        // below the template's layout would lose the places of its anchored controls.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (layingOut) return;
            layingOut = true;
            try
            {
                int width = itemHeaderSize + itemTemplate.Width, height = items.Count * itemTemplate.Height;
                bool v = height > ClientSize.Height, h = width > ClientSize.Width - (v ? vScroll.Width : 0);
                if (h && !v) v = height > ClientSize.Height - hScroll.Height;
                int viewWidth = ClientSize.Width - (v ? vScroll.Width : 0), viewHeight = ClientSize.Height - (h ? hScroll.Height : 0);
                SetScrollBar(vScroll, v, height, viewHeight);
                SetScrollBar(hScroll, h, width, viewWidth);
                int itemWidth = Math.Max(viewWidth - itemHeaderSize, itemTemplate.Width);
                for (int i = 0; i < items.Count; i++)
                    items[i].Bounds = new Rectangle(itemHeaderSize - hScroll.Value, i * itemTemplate.Height - vScroll.Value, itemWidth, itemTemplate.Height);
                base.OnLayout(levent);
            }
            finally { layingOut = false; }
            Invalidate();
        }

        private static void SetScrollBar(ScrollBar bar, bool visible, int total, int view)
        {
            bar.Visible = visible;
            if (visible)
            {
                bar.Maximum = total - 1;
                bar.LargeChange = Math.Max(view, 1);
            }
            bar.Value = visible ? Math.Min(bar.Value, Math.Max(total - view, 0)) : 0;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vScroll.Visible) ScrollTo(vScroll.Value - e.Delta / 120 * 3 * vScroll.SmallChange);
        }

        private void ScrollTo(int value)
        {
            vScroll.Value = Math.Max(0, Math.Min(value, vScroll.Maximum - vScroll.LargeChange + 1));
        }

        // The header strip of each item; the current item's header carries a triangle.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (DataRepeaterItem item in items)
            {
                Rectangle header = new Rectangle(0, item.Top, itemHeaderSize, item.Height);
                e.Graphics.FillRectangle(SystemBrushes.Control, header);
                ControlPaint.DrawBorder(e.Graphics, header, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                if (item.ItemIndex == currentIndex && itemHeaderSize > 6)
                {
                    int x = header.Left + 3, y = header.Top + 10, h = Math.Min(itemHeaderSize - 6, 10);
                    e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + h / 2 + 1, y + h / 2), new Point(x, y + h) });
                }
            }
        }

        // A click into an item, or focus on one of its controls, makes it the current item; focus
        // also scrolls the item into view.
        private void Track(Control control, DataRepeaterItem item)
        {
            control.MouseDown += (s, e) => MakeCurrent(item.ItemIndex);
            control.GotFocus += (s, e) =>
            {
                MakeCurrent(item.ItemIndex);
                int viewHeight = ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0);
                if (vScroll.Visible && (item.Top < 0 || item.Bottom > viewHeight))
                    ScrollTo(vScroll.Value + (item.Top < 0 ? item.Top : Math.Min(item.Top, item.Bottom - viewHeight)));
            };
            foreach (Control child in control.Controls) Track(child, item);
        }

        // A copy of the control and its children: the properties the designer would write, the
        // name, tag and visibility, and the event handlers the program attached to the original.
        private static Control CopyControl(Control source)
        {
            Control copy = (Control)Activator.CreateInstance(source.GetType());
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(source))
            {
                if (property.IsReadOnly || property.SerializationVisibility != DesignerSerializationVisibility.Visible
                    || !property.ShouldSerializeValue(source))
                    continue;
                property.SetValue(copy, property.GetValue(source));
            }
            copy.Name = source.Name;
            copy.Tag = source.Tag;
            copy.Visible = source.Visible;
            CopyEventHandlers(source, copy);
            foreach (Control child in source.Controls) copy.Controls.Add(CopyControl(child));
            return copy;
        }

        // Control keeps its handlers in the Events list under static key objects; every handler
        // that does not belong to Windows Forms itself (e.g. a binding's) is added to the copy.
        private static void CopyEventHandlers(Control source, Control copy)
        {
            EventHandlerList from = (EventHandlerList)EventsProperty.GetValue(source);
            EventHandlerList to = (EventHandlerList)EventsProperty.GetValue(copy);
            for (Type type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType != typeof(object) || field.IsLiteral) continue;
                    object key = field.GetValue(null);
                    Delegate handlers = key == null ? null : from[key];
                    if (handlers == null) continue;
                    foreach (Delegate handler in handlers.GetInvocationList())
                        if (handler.Method.DeclaringType == null || handler.Method.DeclaringType.Assembly != typeof(Control).Assembly)
                            to.AddHandler(key, handler);
                }
        }

        // The copy gets the bindings of the original; those to the DataSource now point at the row.
        private void Bind(Control source, Control copy, object row)
        {
            foreach (Binding b in source.DataBindings)
            {
                bool toRow = b.DataSource == dataSource || (manager != null && b.DataSource == manager.List);
                var binding = new Binding(b.PropertyName, toRow ? row : b.DataSource,
                    toRow ? b.BindingMemberInfo.BindingField : b.BindingMemberInfo.BindingMember,
                    b.FormattingEnabled, b.DataSourceUpdateMode, b.NullValue, b.FormatString, b.FormatInfo);
                if (b.PropertyName == "CheckState")
                {
                    binding.Format += FormatCheckState;
                    binding.Parse += ParseCheckState;
                }
                copy.DataBindings.Add(binding);
            }
            for (int i = 0; i < source.Controls.Count; i++) Bind(source.Controls[i], copy.Controls[i], row);
        }

        // A bool column bound to CheckState, as the designer writes it for check boxes: Mono's
        // Binding does not convert between the two by itself.
        private static void FormatCheckState(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(CheckState) && !(e.Value is CheckState))
                e.Value = e.Value is bool ? ((bool)e.Value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        }

        private static void ParseCheckState(object sender, ConvertEventArgs e)
        {
            if (e.Value is CheckState && e.DesiredType == typeof(bool))
                e.Value = (CheckState)e.Value == CheckState.Indeterminate ? (object)DBNull.Value : (CheckState)e.Value == CheckState.Checked;
        }

        private static void ReadValues(Control control)
        {
            foreach (Binding b in control.DataBindings) b.ReadValue();
            foreach (Control child in control.Controls) ReadValues(child);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (boundList != null) boundList.ListChanged -= List_ListChanged;
                if (manager != null) manager.PositionChanged -= Manager_PositionChanged;
                itemTemplate.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
