// Stand-in for the DevExpress grid view bases (BaseView, ColumnView), built for the WinForms GridControl: a view
// shows the GridControl's rows in its own WinForms control (a DataGridView for GridView, painted cards for
// CardView) while it is the GridControl's MainView. Row handles are the row indexes of the GridControl's
// BindingSource (0 .. RowCount-1); GridControl.InvalidRowHandle means no row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }

        /// <summary>The grid the view belongs to; setting it adds the view to the grid's ViewCollection.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                {
                    value.ViewCollection.Add(this);
                }
                OnDataSourceChanged();
            }
        }

        /// <summary>True while the view is its grid's MainView.</summary>
        public bool IsActive
        {
            get { return gridControl != null && gridControl.MainView == this; }
        }

        /// <summary>The WinForms control that shows the view.</summary>
        protected internal abstract Control ViewControl { get; }

        /// <summary>Called when the grid's data source (or the view's grid) changes.</summary>
        protected internal virtual void OnDataSourceChanged()
        {
        }

        /// <summary>Called when the view becomes, or stops being, the MainView.</summary>
        protected internal virtual void OnActiveChanged()
        {
        }

        /// <summary>Shows the current data of the rows again.</summary>
        public virtual void RefreshData()
        {
            if (ViewControl != null)
            {
                ViewControl.Invalidate();
            }
        }

        public virtual void BeginInit()
        {
            initCount++;
        }

        /// <summary>Also accepted without a BeginInit.</summary>
        public virtual void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                OnEndInit();
            }
        }

        protected bool IsInitializing
        {
            get { return initCount > 0; }
        }

        protected virtual void OnEndInit()
        {
        }
    }

    public abstract class ColumnView : BaseView
    {
        private readonly GridColumnCollection columns;
        private readonly ColumnViewOptionsBehavior optionsBehavior;

        protected ColumnView(ColumnViewOptionsBehavior optionsBehavior)
        {
            columns = new GridColumnCollection(this);
            this.optionsBehavior = optionsBehavior;
        }

        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        public ColumnViewOptionsBehavior OptionsBehavior
        {
            get { return optionsBehavior; }
        }

        /// <summary>The visible columns in VisibleIndex order.</summary>
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> visible = new List<GridColumn>();
                foreach (GridColumn column in columns)
                {
                    if (column.Visible)
                    {
                        visible.Add(column);
                    }
                }
                // Stable: equal indexes keep the collection order.
                List<GridColumn> ordered = new List<GridColumn>();
                while (visible.Count > 0)
                {
                    GridColumn least = visible[0];
                    foreach (GridColumn column in visible)
                    {
                        if (column.VisibleIndex < least.VisibleIndex)
                        {
                            least = column;
                        }
                    }
                    visible.Remove(least);
                    ordered.Add(least);
                }
                return ordered;
            }
        }

        /// <summary>The number of rows.</summary>
        public int RowCount
        {
            get
            {
                BindingSource source = Source;
                return source != null ? source.Count : 0;
            }
        }

        /// <summary>The current row (the BindingSource's Position); GridControl.InvalidRowHandle when there is none.</summary>
        public virtual int FocusedRowHandle
        {
            get
            {
                BindingSource source = Source;
                return source != null && source.Count > 0 && source.Position >= 0 ? source.Position : GridControl.InvalidRowHandle;
            }
            set
            {
                BindingSource source = Source;
                if (source != null && value >= 0 && value < source.Count)
                {
                    source.Position = value;
                }
            }
        }

        /// <summary>The row object of a handle, or null for an invalid handle.</summary>
        public virtual object GetRow(int rowHandle)
        {
            BindingSource source = Source;
            if (source == null || rowHandle < 0 || rowHandle >= source.Count)
            {
                return null;
            }
            return source[rowHandle];
        }

        /// <summary>The value of a column's member in a row, or null.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return null;
            }
            PropertyDescriptor property = FindProperty(column.FieldName);
            return property != null ? property.GetValue(row) : null;
        }

        /// <summary>The selected row handles, ascending; the focused row when nothing else is selected.</summary>
        public virtual int[] GetSelectedRows()
        {
            int focused = FocusedRowHandle;
            return focused >= 0 ? new int[] { focused } : new int[0];
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>The grid's BindingSource, or null.</summary>
        protected BindingSource Source
        {
            get { return GridControl != null ? GridControl.Source : null; }
        }

        protected PropertyDescriptor FindProperty(string fieldName)
        {
            BindingSource source = Source;
            if (source == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            return source.GetItemProperties(null).Find(fieldName, true);
        }

        /// <summary>The text shown for a row's cell: the column's ColumnEdit display text.</summary>
        protected string GetDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit.GetDisplayText(value);
            }
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>Called when a column is added, removed or changed.</summary>
        protected internal abstract void OnColumnChanged(GridColumn column);

        /// <summary>Called when a column's caption, width or options change.</summary>
        protected internal virtual void OnColumnOptionsChanged(GridColumn column)
        {
            OnColumnChanged(column);
        }

        /// <summary>Fills Columns from the rows' members when AutoPopulateColumns is on and there are none (called
        /// when the view is first shown with data, after the set-up code has run).</summary>
        protected void PopulateColumnsIfNeeded()
        {
            BindingSource source = Source;
            if (!optionsBehavior.AutoPopulateColumns || columns.Count > 0 || source == null || IsInitializing)
            {
                return;
            }
            PropertyDescriptorCollection properties = source.GetItemProperties(null);
            if (properties == null || properties.Count == 0)
            {
                return;
            }
            foreach (PropertyDescriptor property in properties)
            {
                GridColumn column = new GridColumn();
                column.FieldName = property.Name;
                column.Caption = property.DisplayName;
                column.Name = "col" + property.Name;
                columns.Add(column);
                column.Visible = true;
            }
        }
    }

    public class ColumnViewOptionsBehavior
    {
        public ColumnViewOptionsBehavior()
        {
            AutoPopulateColumns = true;
        }

        /// <summary>True: a view without columns gets one per member of the rows.</summary>
        public bool AutoPopulateColumns { get; set; }

        public EditorShowMode EditorShowMode { get; set; }
    }
}
