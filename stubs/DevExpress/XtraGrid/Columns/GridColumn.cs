// Stand-in for the DevExpress GridColumn (with its OptionsColumn and collection), built for the WinForms grid
// views: which member of a row a view shows (FieldName), under which Caption, in which order (VisibleIndex;
// -1 = hidden), how wide, and edited through which repository item (ColumnEdit).
using System;
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly OptionsColumn optionsColumn;
        private string caption;
        private string fieldName = string.Empty;
        private RepositoryItem columnEdit;
        private int minWidth = 20;
        private int width = 75;
        private int visibleIndex = -1;

        public GridColumn()
        {
            optionsColumn = new OptionsColumn(this);
        }

        public string Name { get; set; }

        /// <summary>The header text; the FieldName when not set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
            set { caption = value; OnOptionsChanged(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>The repository item whose editor edits, and whose display text shows, the cells; null = plain text.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnChanged(); }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; OnChanged(); }
        }

        /// <summary>The width shown (follows the user's resizing).</summary>
        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                OnOptionsChanged();
            }
        }

        /// <summary>Setting true gives the column the next free VisibleIndex; false sets it to -1.</summary>
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                if (value)
                {
                    int next = 0;
                    if (View != null)
                    {
                        foreach (GridColumn column in View.Columns)
                        {
                            if (column.visibleIndex >= next)
                            {
                                next = column.visibleIndex + 1;
                            }
                        }
                    }
                    visibleIndex = next;
                }
                else
                {
                    visibleIndex = -1;
                }
                OnChanged();
            }
        }

        /// <summary>The order among the visible columns (only the order matters); -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                OnChanged();
            }
        }

        public OptionsColumn OptionsColumn
        {
            get { return optionsColumn; }
        }

        /// <summary>The view holding the column.</summary>
        public ColumnView View { get; internal set; }

        /// <summary>Sets the width without telling the view (the view reports the user's resizing this way).</summary>
        internal void SetWidthFromView(int value)
        {
            width = value;
        }

        /// <summary>A change of what the view shows (member, editor, visibility, order).</summary>
        internal void OnChanged()
        {
            if (View != null)
            {
                View.OnColumnChanged(this);
            }
        }

        /// <summary>A change the view can apply to the shown column in place (caption, width, options).</summary>
        internal void OnOptionsChanged()
        {
            if (View != null)
            {
                View.OnColumnOptionsChanged(this);
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true;
        private bool readOnly;
        private DefaultBoolean allowGroup = DefaultBoolean.Default;
        private DefaultBoolean allowSort = DefaultBoolean.Default;

        internal OptionsColumn(GridColumn column)
        {
            this.column = column;
        }

        /// <summary>False: no editor opens in the column's cells.</summary>
        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; column.OnOptionsChanged(); }
        }

        /// <summary>True: the editor opens but its value cannot be changed (its buttons still work).</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; column.OnOptionsChanged(); }
        }

        /// <summary>Stored only: the stand-in does not group.</summary>
        public DefaultBoolean AllowGroup
        {
            get { return allowGroup; }
            set { allowGroup = value; }
        }

        /// <summary>False turns off sorting by a click on the header (sorting needs a list that can sort).</summary>
        public DefaultBoolean AllowSort
        {
            get { return allowSort; }
            set { allowSort = value; column.OnOptionsChanged(); }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnChanged(item);
        }
    }
}
