// Stand-in for the DevExpress GridView, built on System.Windows.Forms.DataGridView: the rows of the GridControl's
// BindingSource with one DataGridView column per visible GridColumn (FieldName, Caption, VisibleIndex order,
// Width/MinWidth). A cell shows its ColumnEdit's display text and is edited in that repository item's own
// editor (text, memo, lookup, ...), unless OptionsColumn.AllowEdit is false; OptionsColumn.ReadOnly opens the
// editor read-only. The current row follows the BindingSource; OptionsSelection.MultiSelect allows selecting
// several rows. NewItemRowPosition other than None shows the DataGridView's new-row line; an object is added
// there when an editor opens on it, and dropped when its row or the grid is left, or CloseEditor is called, with
// no value written to it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public enum GroupFooterShowMode
    {
        Hidden
    }

    public class GridView : ColumnView
    {
        private readonly GridOptionsView optionsView;
        private readonly GridOptionsSelection optionsSelection;
        private GridDataGridView dataGridView;
        private bool rebuilding;

        public GridView()
            : base(new GridOptionsBehavior())
        {
            optionsView = new GridOptionsView(this);
            optionsSelection = new GridOptionsSelection(this);
            BestFitMaxRowCount = -1;
        }

        public new GridOptionsBehavior OptionsBehavior
        {
            get { return (GridOptionsBehavior)base.OptionsBehavior; }
        }

        public GridOptionsView OptionsView
        {
            get { return optionsView; }
        }

        public GridOptionsSelection OptionsSelection
        {
            get { return optionsSelection; }
        }

        /// <summary>Stored only: the stand-in does not group.</summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        /// <summary>How many rows BestFitColumns measures at most (-1: all).</summary>
        public int BestFitMaxRowCount { get; set; }

        /// <summary>The DataGridView that shows the view.</summary>
        public DataGridView DataGridView
        {
            get
            {
                if (dataGridView == null)
                {
                    dataGridView = new GridDataGridView(this);
                    dataGridView.VisibleChanged += delegate { Bind(); };
                    dataGridView.HandleCreated += delegate { Bind(); };
                    ApplyOptions();
                    RebuildColumns();
                }
                return dataGridView;
            }
        }

        protected internal override Control ViewControl
        {
            get { return DataGridView; }
        }

        public override int FocusedRowHandle
        {
            get
            {
                if (dataGridView != null && IsActive && dataGridView.CurrentCell != null
                    && dataGridView.CurrentCell.RowIndex == dataGridView.NewRowIndex)
                {
                    return GridControl.InvalidRowHandle;
                }
                return base.FocusedRowHandle;
            }
            set { base.FocusedRowHandle = value; }
        }

        /// <summary>The selected rows in ascending order; the focused row when none is selected.</summary>
        public override int[] GetSelectedRows()
        {
            if (dataGridView == null || !IsActive)
            {
                return base.GetSelectedRows();
            }
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
            {
                if (cell.RowIndex >= 0 && cell.RowIndex != dataGridView.NewRowIndex)
                {
                    rows.Add(cell.RowIndex);
                }
            }
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                if (row.Index >= 0 && row.Index != dataGridView.NewRowIndex)
                {
                    rows.Add(row.Index);
                }
            }
            if (rows.Count == 0)
            {
                return base.GetSelectedRows();
            }
            return new List<int>(rows).ToArray();
        }

        /// <summary>Sizes the columns to their content (BestFitMaxRowCount rows at most), not below MinWidth.</summary>
        public void BestFitColumns()
        {
            DataGridView grid = DataGridView;
            if (grid.Columns.Count == 0)
            {
                return;
            }
            DataGridViewAutoSizeColumnMode mode = BestFitMaxRowCount >= 0 && grid.RowCount > BestFitMaxRowCount
                ? DataGridViewAutoSizeColumnMode.DisplayedCells
                : DataGridViewAutoSizeColumnMode.AllCells;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                grid.AutoResizeColumn(gridColumn.Index, mode);
                GridColumn column = gridColumn.Tag as GridColumn;
                if (column != null)
                {
                    column.SetWidthFromView(gridColumn.Width);
                }
            }
        }

        /// <summary>
        /// Writes the value being edited to its row and closes the editor; an object added on the new-item row stays
        /// only when a value was written to it.
        /// </summary>
        public void CloseEditor()
        {
            if (dataGridView != null)
            {
                dataGridView.SettleAddedItem(DataGridViewDataErrorContexts.Commit);
            }
        }

        public override void RefreshData()
        {
            if (dataGridView != null)
            {
                dataGridView.Invalidate();
            }
        }

        protected internal override void OnDataSourceChanged()
        {
            Bind();
        }

        protected internal override void OnActiveChanged()
        {
            Bind();
        }

        protected internal override void OnColumnChanged(GridColumn column)
        {
            if (!IsInitializing && !rebuilding)
            {
                RebuildColumns();
            }
        }

        protected internal override void OnColumnOptionsChanged(GridColumn column)
        {
            if (IsInitializing || rebuilding || dataGridView == null)
            {
                return;
            }
            foreach (DataGridViewColumn gridColumn in dataGridView.Columns)
            {
                if (gridColumn.Tag == column)
                {
                    ApplyColumn(column, gridColumn, CanSort());
                }
            }
        }

        protected override void OnEndInit()
        {
            ApplyOptions();
            RebuildColumns();
            Bind();
        }

        internal void OnOptionsChanged()
        {
            if (!IsInitializing)
            {
                ApplyOptions();
            }
        }

        private void Bind()
        {
            if (dataGridView == null)
            {
                return;
            }
            // Bound only while shown: the rows are read when the grid appears, and a hidden grid
            // does not follow list changes.
            object wanted = IsActive && GridControl.Source != null && dataGridView.Visible && dataGridView.IsHandleCreated
                ? GridControl.Source
                : null;
            if (dataGridView.DataSource != wanted)
            {
                if (dataGridView.DataSource != null)
                {
                    dataGridView.DataSource = null;
                }
                if (wanted != null)
                {
                    PopulateColumnsIfNeeded();
                }
                ApplyOptions();
                RebuildColumns();
                dataGridView.DataSource = wanted;
            }
        }

        private void ApplyOptions()
        {
            if (dataGridView == null)
            {
                return;
            }
            dataGridView.MultiSelect = optionsSelection.MultiSelect;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dataGridView.AllowUserToAddRows = optionsView.NewItemRowPosition != NewItemRowPosition.None;
            dataGridView.AutoSizeColumnsMode = optionsView.ColumnAutoWidth
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.None;
        }

        private void RebuildColumns()
        {
            if (dataGridView == null)
            {
                return;
            }
            rebuilding = true;
            try
            {
                if (dataGridView.IsCurrentCellInEditMode)
                {
                    dataGridView.CancelEdit();
                    dataGridView.EndEdit();
                }
                bool canSort = CanSort();
                // The columns change only while unbound, so no current cell refers to a removed column.
                object dataSource = dataGridView.DataSource;
                if (dataSource != null)
                {
                    dataGridView.DataSource = null;
                }
                dataGridView.Columns.Clear();
                foreach (GridColumn column in VisibleColumns)
                {
                    DataGridViewColumn gridColumn = new DataGridViewColumn(new RepositoryItemCell());
                    gridColumn.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                    gridColumn.DataPropertyName = column.FieldName;
                    gridColumn.Tag = column;
                    ApplyColumn(column, gridColumn, canSort);
                    dataGridView.Columns.Add(gridColumn);
                }
                if (dataSource != null)
                {
                    dataGridView.DataSource = dataSource;
                }
            }
            finally
            {
                rebuilding = false;
            }
        }

        private void ApplyColumn(GridColumn column, DataGridViewColumn gridColumn, bool canSort)
        {
            bool wasRebuilding = rebuilding;
            rebuilding = true;
            try
            {
                gridColumn.HeaderText = column.Caption;
                gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                gridColumn.SortMode = canSort && column.OptionsColumn.AllowSort != DefaultBoolean.False
                    ? DataGridViewColumnSortMode.Automatic
                    : DataGridViewColumnSortMode.NotSortable;
            }
            finally
            {
                rebuilding = wasRebuilding;
            }
        }

        private bool CanSort()
        {
            return GridControl != null && GridControl.Source != null && GridControl.Source.SupportsSorting;
        }

        internal void OnUserResizedColumn(DataGridViewColumn gridColumn)
        {
            GridColumn column = gridColumn.Tag as GridColumn;
            if (column != null && !rebuilding)
            {
                column.SetWidthFromView(gridColumn.Width);
            }
        }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true;
        private NewItemRowPosition newItemRowPosition = NewItemRowPosition.None;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        /// <summary>True: the columns share the grid's width; false: they keep their widths (horizontal scrolling).</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; view.OnOptionsChanged(); }
        }

        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set { newItemRowPosition = value; view.OnOptionsChanged(); }
        }

        /// <summary>Stored only: the stand-in has no filter row.</summary>
        public bool ShowAutoFilterRow { get; set; }

        /// <summary>Stored only: the stand-in has no filter panel.</summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        /// <summary>True: several rows can be selected (Ctrl/Shift+click); GetSelectedRows returns them.</summary>
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; view.OnOptionsChanged(); }
        }
    }
}
