// Stand-in for the DevExpress layout items (BaseLayoutItem, LayoutControlItem, LayoutControlGroup,
// TabbedControlGroup), built for the WinForms LayoutControl, which places them: a LayoutControlItem is a control
// with its Text as a label, a LayoutControlGroup stacks its Items top to bottom (in Location.Y order), and a
// TabbedControlGroup shows one of its TabPages (groups) at a time, chosen by SelectedTabPageIndex.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = string.Empty;
        private bool textVisible = true;
        private Utils.Padding padding = new Utils.Padding(5);
        private Utils.Padding spacing = new Utils.Padding(0);

        public string Name { get; set; }

        /// <summary>Stored only.</summary>
        public string CustomizationFormText { get; set; }

        /// <summary>Only the Y matters: items are stacked in Location.Y order.</summary>
        public Point Location { get; set; }

        /// <summary>Stored only: the LayoutControl sizes the items (see MinSize).</summary>
        public Size Size { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; RequestLayout(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; RequestLayout(); }
        }

        public Utils.Padding Padding
        {
            get { return padding; }
            set { padding = value; RequestLayout(); }
        }

        public Utils.Padding Spacing
        {
            get { return spacing; }
            set { spacing = value; RequestLayout(); }
        }

        /// <summary>The group or tabbed group that holds this item (null for a root).</summary>
        public BaseLayoutItem Parent { get; internal set; }

        /// <summary>The LayoutControl whose Root this item is under, or null.</summary>
        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem item = this;
                while (item.Parent != null)
                {
                    item = item.Parent;
                }
                LayoutControlGroup root = item as LayoutControlGroup;
                return root != null ? root.RootOwner : null;
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            RequestLayout();
        }

        protected void RequestLayout()
        {
            LayoutControl owner = Owner;
            if (owner != null)
            {
                owner.PerformLayout();
                owner.Invalidate();
            }
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private Locations textLocation = Locations.Default;
        private int textToControlDistance = 5;

        /// <summary>The control placed by this item; it is added to the LayoutControl if it has no parent yet.</summary>
        public Control Control
        {
            get { return control; }
            set { control = value; RequestLayout(); }
        }

        /// <summary>The least height of an item whose control stretches (grid, memo, panel); 60 when not set.</summary>
        public Size MinSize { get; set; }

        /// <summary>Stored only.</summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }

        /// <summary>Left (the default) or Top.</summary>
        public Locations TextLocation
        {
            get { return textLocation; }
            set { textLocation = value; RequestLayout(); }
        }

        /// <summary>The label's width (for Left) is TextSize.Width when set.</summary>
        public Size TextSize { get; set; }

        public int TextToControlDistance
        {
            get { return textToControlDistance; }
            set { textToControlDistance = value; RequestLayout(); }
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly LayoutItemCollection items;

        public LayoutControlGroup()
        {
            items = new LayoutItemCollection(this);
        }

        public LayoutItemCollection Items
        {
            get { return items; }
        }

        internal LayoutControl RootOwner { get; set; }

        internal void OnItemsChanged()
        {
            RequestLayout();
        }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        private readonly LayoutGroupCollection tabPages;
        private int selectedTabPageIndex;

        public TabbedControlGroup()
        {
            tabPages = new LayoutGroupCollection(this);
        }

        public LayoutGroupCollection TabPages
        {
            get { return tabPages; }
        }

        /// <summary>The index of the shown page; may be set before the pages are added.</summary>
        public int SelectedTabPageIndex
        {
            get { return selectedTabPageIndex; }
            set
            {
                if (selectedTabPageIndex == value)
                {
                    return;
                }
                selectedTabPageIndex = value;
                RequestLayout();
            }
        }

        public LayoutControlGroup SelectedTabPage
        {
            get
            {
                return selectedTabPageIndex >= 0 && selectedTabPageIndex < tabPages.Count
                    ? tabPages[selectedTabPageIndex]
                    : null;
            }
            set
            {
                int index = tabPages.IndexOf(value);
                if (index >= 0)
                {
                    SelectedTabPageIndex = index;
                }
            }
        }

        internal void OnPagesChanged()
        {
            RequestLayout();
        }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup owner;

        internal LayoutItemCollection(LayoutControlGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.OnItemsChanged();
        }
    }

    /// <summary>The pages of a TabbedControlGroup.</summary>
    public class LayoutGroupCollection : Collection<LayoutControlGroup>
    {
        private readonly TabbedControlGroup owner;

        internal LayoutGroupCollection(TabbedControlGroup owner)
        {
            this.owner = owner;
        }

        /// <summary>Each item must be a LayoutControlGroup.</summary>
        public void AddRange(BaseLayoutItem[] groups)
        {
            foreach (BaseLayoutItem group in groups)
            {
                Add((LayoutControlGroup)group);
            }
        }

        protected override void InsertItem(int index, LayoutControlGroup item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.OnPagesChanged();
        }
    }
}
