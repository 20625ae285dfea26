// Stand-in for the DevExpress LayoutControl, built on System.Windows.Forms.Panel: it places the control of each
// LayoutControlItem under its Root, top to bottom, with the item's Text painted as a label (left of the control,
// or above it for TextLocation Top). One-line editors keep their height; the rest (grids, memos, panels) share
// the remaining height. A nested group with TextVisible gets a captioned frame; a TabbedControlGroup gets a row
// of tabs and shows only its selected page (the controls of the other pages are hidden). Controls stay children
// of the LayoutControl; their tab order follows the layout. It also serves as an editor's StyleController.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private const int GroupCaptionHeight = 20;
        private const int TabHeaderHeight = 24;
        private readonly LayoutAppearance appearance = new LayoutAppearance();
        private readonly List<PaintedText> texts = new List<PaintedText>();
        private readonly List<Rectangle> frames = new List<Rectangle>();
        private readonly List<TabHeader> tabHeaders = new List<TabHeader>();
        private readonly HashSet<Control> hiddenByLayout = new HashSet<Control>();
        private LayoutControlGroup root;
        private int initCount;
        private bool arranging;
        private int tabIndex;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Root = new LayoutControlGroup();
            Root.TextVisible = false;
        }

        /// <summary>The group holding all items.</summary>
        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null)
                {
                    root.RootOwner = null;
                }
                root = value ?? new LayoutControlGroup();
                root.RootOwner = this;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>Stored only.</summary>
        public LayoutAppearance Appearance
        {
            get { return appearance; }
        }

        public void BeginInit()
        {
            initCount++;
        }

        /// <summary>Also accepted without a BeginInit.</summary>
        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                PerformLayout();
                Invalidate();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point offset = AutoScrollPosition;
            foreach (Rectangle frame in frames)
            {
                Rectangle r = frame;
                r.Offset(offset);
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
            foreach (TabHeader header in tabHeaders)
            {
                Rectangle r = header.Bounds;
                r.Offset(offset);
                using (Brush brush = new SolidBrush(header.Selected ? SystemColors.Window : SystemColors.Control))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                TextRenderer.DrawText(e.Graphics, header.Text, Font, r, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            foreach (PaintedText text in texts)
            {
                Rectangle r = text.Bounds;
                r.Offset(offset);
                TextRenderer.DrawText(e.Graphics, text.Text, Font, r, text.Enabled ? ForeColor : SystemColors.GrayText,
                    text.Flags | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Point point = e.Location;
            point.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            foreach (TabHeader header in tabHeaders)
            {
                if (header.Bounds.Contains(point))
                {
                    header.Group.SelectedTabPageIndex = header.Index;
                    return;
                }
            }
        }

        /// <summary>Places every item's control again.</summary>
        protected virtual void Arrange()
        {
            if (arranging || initCount > 0 || root == null)
            {
                return;
            }
            arranging = true;
            try
            {
                texts.Clear();
                frames.Clear();
                tabHeaders.Clear();
                tabIndex = 0;
                HashSet<Control> placed = new HashSet<Control>();
                int width = ClientSize.Width;
                int needed = Measure(root, true);
                int height = Math.Max(ClientSize.Height, needed);
                Size minSize = needed > ClientSize.Height ? new Size(0, needed) : Size.Empty;
                if (AutoScrollMinSize != minSize)
                {
                    AutoScrollMinSize = minSize;
                    width = ClientSize.Width;
                }
                ArrangeGroupContent(root, new Rectangle(0, 0, width, height), placed);
                foreach (LayoutControlItem item in EnumerateItems(root))
                {
                    Control control = item.Control;
                    if (control != null && !placed.Contains(control) && control.Visible)
                    {
                        hiddenByLayout.Add(control);
                        control.Visible = false;
                    }
                }
            }
            finally
            {
                arranging = false;
            }
            Invalidate();
        }

        private static IEnumerable<LayoutControlItem> EnumerateItems(BaseLayoutItem item)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null)
            {
                yield return controlItem;
            }
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                foreach (BaseLayoutItem child in group.Items)
                {
                    foreach (LayoutControlItem found in EnumerateItems(child))
                    {
                        yield return found;
                    }
                }
            }
            TabbedControlGroup tabbed = item as TabbedControlGroup;
            if (tabbed != null)
            {
                foreach (LayoutControlGroup page in tabbed.TabPages)
                {
                    foreach (LayoutControlItem found in EnumerateItems(page))
                    {
                        yield return found;
                    }
                }
            }
        }

        /// <summary>
        /// Items are ordered by Location.Y alone, and Location.X and item widths are ignored: every
        /// item is stacked across the full width. The DevExpress LayoutControl, by contrast, can
        /// place items side by side in one row.
        /// </summary>
        private static List<BaseLayoutItem> Ordered(LayoutControlGroup group)
        {
            List<BaseLayoutItem> items = new List<BaseLayoutItem>(group.Items);
            // A stable sort on Location.Y: items with equal Y keep their order.
            List<KeyValuePair<int, BaseLayoutItem>> keyed = new List<KeyValuePair<int, BaseLayoutItem>>();
            for (int i = 0; i < items.Count; i++)
            {
                keyed.Add(new KeyValuePair<int, BaseLayoutItem>(i, items[i]));
            }
            keyed.Sort(delegate (KeyValuePair<int, BaseLayoutItem> a, KeyValuePair<int, BaseLayoutItem> b)
            {
                int byY = a.Value.Location.Y.CompareTo(b.Value.Location.Y);
                return byY != 0 ? byY : a.Key.CompareTo(b.Key);
            });
            items.Clear();
            foreach (KeyValuePair<int, BaseLayoutItem> pair in keyed)
            {
                items.Add(pair.Value);
            }
            return items;
        }

        /// <summary>Whether the control keeps its own height (one-line editors and the like).</summary>
        protected virtual bool IsFixedHeight(Control control)
        {
            if (control is MemoEdit)
            {
                return false;
            }
            if (control is BaseEdit || control is ComboBox || control is ButtonBase || control is Label
                || control is DateTimePicker || control is NumericUpDown)
            {
                return true;
            }
            TextBoxBase textBox = control as TextBoxBase;
            return textBox != null && !textBox.Multiline;
        }

        private bool IsExpandable(BaseLayoutItem item)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null)
            {
                return controlItem.Control != null && !IsFixedHeight(controlItem.Control);
            }
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                foreach (BaseLayoutItem child in group.Items)
                {
                    if (IsExpandable(child))
                    {
                        return true;
                    }
                }
                return false;
            }
            return item is TabbedControlGroup;
        }

        private int TextHeight
        {
            get { return Font.Height + 2; }
        }

        private int Measure(BaseLayoutItem item, bool isRoot)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null)
            {
                int padding = controlItem.Padding.Top + controlItem.Padding.Bottom;
                int textTop = HasLabel(controlItem) && controlItem.TextLocation == Locations.Top ? TextHeight : 0;
                Control control = controlItem.Control;
                int controlHeight;
                if (control == null)
                {
                    controlHeight = 0;
                }
                else if (IsFixedHeight(control))
                {
                    controlHeight = control.GetPreferredSize(Size.Empty).Height;
                }
                else if (controlItem.MinSize.Height > 0)
                {
                    controlHeight = Math.Max(20, controlItem.MinSize.Height - padding - textTop);
                }
                else
                {
                    controlHeight = 60;
                }
                return padding + textTop + controlHeight;
            }
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                int sum = HasFrame(group, isRoot) ? GroupCaptionHeight + 4 : 0;
                foreach (BaseLayoutItem child in group.Items)
                {
                    sum += Measure(child, false);
                }
                return sum;
            }
            TabbedControlGroup tabbed = item as TabbedControlGroup;
            if (tabbed != null)
            {
                LayoutControlGroup page = tabbed.SelectedTabPage;
                return TabHeaderHeight + 4 + (page != null ? Measure(page, true) : 0);
            }
            return 0;
        }

        private static bool HasLabel(LayoutControlItem item)
        {
            return item.TextVisible && !string.IsNullOrEmpty(item.Text);
        }

        private static bool HasFrame(LayoutControlGroup group, bool isRoot)
        {
            return !isRoot && group.TextVisible;
        }

        private void ArrangeGroupContent(LayoutControlGroup group, Rectangle bounds, HashSet<Control> placed)
        {
            List<BaseLayoutItem> items = Ordered(group);
            int[] heights = new int[items.Count];
            int total = 0;
            int expandable = 0;
            for (int i = 0; i < items.Count; i++)
            {
                heights[i] = Measure(items[i], false);
                total += heights[i];
                if (IsExpandable(items[i]))
                {
                    expandable++;
                }
            }
            int extra = bounds.Height - total;
            int y = bounds.Y;
            for (int i = 0; i < items.Count; i++)
            {
                int height = heights[i];
                if (extra > 0 && expandable > 0 && IsExpandable(items[i]))
                {
                    int share = extra / expandable;
                    height += share;
                    extra -= share;
                    expandable--;
                }
                ArrangeItem(items[i], new Rectangle(bounds.X, y, bounds.Width, height), placed);
                y += height;
            }
        }

        private void ArrangeItem(BaseLayoutItem item, Rectangle bounds, HashSet<Control> placed)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null)
            {
                ArrangeControlItem(controlItem, bounds, placed);
                return;
            }
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                if (HasFrame(group, false))
                {
                    texts.Add(new PaintedText(new Rectangle(bounds.X + 4, bounds.Y, bounds.Width - 8, GroupCaptionHeight),
                        group.Text, true, TextFormatFlags.Left | TextFormatFlags.VerticalCenter));
                    Rectangle frame = new Rectangle(bounds.X + 1, bounds.Y + GroupCaptionHeight, bounds.Width - 2,
                        bounds.Height - GroupCaptionHeight - 1);
                    frames.Add(frame);
                    bounds = Rectangle.Inflate(frame, -2, -2);
                }
                ArrangeGroupContent(group, bounds, placed);
                return;
            }
            TabbedControlGroup tabbed = item as TabbedControlGroup;
            if (tabbed != null)
            {
                int x = bounds.X + 2;
                for (int i = 0; i < tabbed.TabPages.Count; i++)
                {
                    string text = tabbed.TabPages[i].Text;
                    int width = TextRenderer.MeasureText(text.Length > 0 ? text : " ", Font).Width + 20;
                    tabHeaders.Add(new TabHeader(tabbed, i, text, new Rectangle(x, bounds.Y + 2, width, TabHeaderHeight - 2),
                        i == tabbed.SelectedTabPageIndex));
                    x += width;
                }
                Rectangle frame = new Rectangle(bounds.X + 1, bounds.Y + TabHeaderHeight, bounds.Width - 2,
                    bounds.Height - TabHeaderHeight - 1);
                frames.Add(frame);
                LayoutControlGroup page = tabbed.SelectedTabPage;
                if (page != null)
                {
                    ArrangeGroupContent(page, Rectangle.Inflate(frame, -2, -2), placed);
                }
            }
        }

        private void ArrangeControlItem(LayoutControlItem item, Rectangle bounds, HashSet<Control> placed)
        {
            Rectangle inner = new Rectangle(bounds.X + item.Padding.Left, bounds.Y + item.Padding.Top,
                Math.Max(0, bounds.Width - item.Padding.Left - item.Padding.Right),
                Math.Max(0, bounds.Height - item.Padding.Top - item.Padding.Bottom));
            Control control = item.Control;
            bool enabled = control == null || control.Enabled;
            Rectangle controlBounds = inner;
            if (HasLabel(item))
            {
                if (item.TextLocation == Locations.Top)
                {
                    texts.Add(new PaintedText(new Rectangle(inner.X, inner.Y, inner.Width, TextHeight), item.Text, enabled,
                        TextFormatFlags.Left | TextFormatFlags.Bottom));
                    controlBounds = new Rectangle(inner.X, inner.Y + TextHeight, inner.Width, Math.Max(0, inner.Height - TextHeight));
                }
                else
                {
                    int labelWidth = item.TextSize.Width > 0
                        ? item.TextSize.Width
                        : TextRenderer.MeasureText(item.Text, Font).Width + 2;
                    int left = labelWidth + Math.Max(0, item.TextToControlDistance);
                    controlBounds = new Rectangle(inner.X + left, inner.Y, Math.Max(0, inner.Width - left), inner.Height);
                    int labelHeight = control != null && IsFixedHeight(control)
                        ? control.GetPreferredSize(Size.Empty).Height
                        : TextHeight;
                    texts.Add(new PaintedText(new Rectangle(inner.X, inner.Y, labelWidth, labelHeight), item.Text, enabled,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter));
                }
            }
            if (control == null)
            {
                return;
            }
            if (IsFixedHeight(control))
            {
                controlBounds.Height = Math.Min(controlBounds.Height, control.GetPreferredSize(Size.Empty).Height);
            }
            if (control.Parent == null)
            {
                Controls.Add(control);
            }
            if (control.Dock != DockStyle.None)
            {
                control.Dock = DockStyle.None;
            }
            Point offset = AutoScrollPosition;
            controlBounds.Offset(offset);
            control.Bounds = controlBounds;
            control.TabIndex = tabIndex++;
            if (hiddenByLayout.Remove(control))
            {
                control.Visible = true;
            }
            placed.Add(control);
        }

        private struct PaintedText
        {
            public PaintedText(Rectangle bounds, string text, bool enabled, TextFormatFlags flags)
            {
                Bounds = bounds;
                Text = text;
                Enabled = enabled;
                Flags = flags;
            }

            public readonly Rectangle Bounds;
            public readonly string Text;
            public readonly bool Enabled;
            public readonly TextFormatFlags Flags;
        }

        private sealed class TabHeader
        {
            public TabHeader(TabbedControlGroup group, int index, string text, Rectangle bounds, bool selected)
            {
                Group = group;
                Index = index;
                Text = text;
                Bounds = bounds;
                Selected = selected;
            }

            public readonly TabbedControlGroup Group;
            public readonly int Index;
            public readonly string Text;
            public readonly Rectangle Bounds;
            public readonly bool Selected;
        }
    }

    /// <summary>The appearances a LayoutControl keeps (stored only).</summary>
    public class LayoutAppearance
    {
        private readonly AppearanceObject disabledLayoutGroupCaption = new AppearanceObject();
        private readonly AppearanceObject disabledLayoutItem = new AppearanceObject();

        public AppearanceObject DisabledLayoutGroupCaption
        {
            get { return disabledLayoutGroupCaption; }
        }

        public AppearanceObject DisabledLayoutItem
        {
            get { return disabledLayoutItem; }
        }
    }
}
