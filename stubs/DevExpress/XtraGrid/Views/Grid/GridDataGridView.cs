// Part of the stand-in for the DevExpress GridView, built on System.Windows.Forms.DataGridView: the DataGridView
// that shows a GridView, its cell (display text from the column's ColumnEdit) and the editing control that hosts
// the ColumnEdit's own editor (RepositoryItem.CreateEditor) in the cell being edited.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal class GridDataGridView : DataGridView
    {
        private readonly GridView view;

        public GridDataGridView(GridView view)
        {
            this.view = view;
            AutoGenerateColumns = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
        }

        private BindingSource boundSource;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (boundSource != null)
            {
                boundSource.DataSourceChanged -= BoundSource_DataSourceChanged;
            }
            boundSource = DataSource as BindingSource;
            if (boundSource != null)
            {
                boundSource.DataSourceChanged += BoundSource_DataSourceChanged;
            }
            base.OnDataSourceChanged(e);
        }

        // Mono's DataGridView finds each column's member only when bound (a list change just reloads the rows), so
        // a BindingSource given another list (a design-time Type replaced by a real one) is bound again.
        private void BoundSource_DataSourceChanged(object sender, EventArgs e)
        {
            object source = DataSource;
            if (source != null && !IsDisposed)
            {
                DataSource = null;
                DataSource = source;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundSource != null)
            {
                boundSource.DataSourceChanged -= BoundSource_DataSourceChanged;
                boundSource = null;
            }
            base.Dispose(disposing);
        }

        private int settingCurrentCell;
        private bool settling;
        private bool newRowAdded;

        /// <summary>Set by the editing control when the user changes a value (Mono's grid keeps no dirty state).</summary>
        internal bool newRowEdited;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress,
            bool validateCurrentCell, bool throughMouseClick)
        {
            settingCurrentCell++;
            try
            {
                if (settingCurrentCell == 1 && CurrentCell != null && rowIndex != CurrentCell.RowIndex)
                {
                    SettleAddedRow();
                }
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            finally
            {
                settingCurrentCell--;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono ends the edit before it moves the current cell to the cell clicked, and ending it on the
            // new-item row moves the current cell by itself; that move adds no object.
            HitTestInfo hit = HitTest(e.X, e.Y);
            settling = true;
            try
            {
                if (CurrentCell != null && hit.RowIndex >= 0 && hit.RowIndex != CurrentCell.RowIndex)
                {
                    SettleAddedRow();
                }
                EndEdit();
            }
            finally
            {
                settling = false;
            }
            base.OnMouseDown(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return base.ProcessDataGridViewKey(e);
            }
            // Escape while editing on the new-item row cancels the object added there, and Mono then moves the
            // current cell back onto that row by itself; that move adds no object.
            if (IsCurrentCellInEditMode && CurrentCell.RowIndex == NewRowIndex)
            {
                newRowAdded = false;
            }
            settling = true;
            try
            {
                return base.ProcessDataGridViewKey(e);
            }
            finally
            {
                settling = false;
            }
        }

        /// <summary>
        /// The row of the object added on the new-item row is being left: the object is cancelled unless the user
        /// edited it, as in the grid this stands in for. Mono would keep it, and add another.
        /// </summary>
        private void SettleAddedRow()
        {
            if (!newRowAdded)
            {
                return;
            }
            newRowAdded = false;
            bool wasSettling = settling;
            settling = true;
            try
            {
                if (newRowEdited)
                {
                    EndEdit();
                }
                else if (CurrentCell.RowIndex == NewRowIndex)
                {
                    CancelEdit();
                }
            }
            finally
            {
                settling = wasSettling;
            }
        }

        // Mono's DataGridView adds an object whenever the current cell lands on the new-item row, also while it
        // moves the current cell itself; only the user's own move onto that row adds one.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (settingCurrentCell <= 1 && !settling && !newRowAdded)
            {
                base.OnUserAddedRow(e);
                newRowAdded = true;
                newRowEdited = false;
            }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            view.OnUserResizedColumn(e.Column);
        }

        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            // EditorShowMode.MouseUp: a click opens the cell's editor at once.
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0
                && view.OptionsBehavior.EditorShowMode == EditorShowMode.MouseUp && !IsCurrentCellInEditMode
                && CurrentCell != null && CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex
                && !CurrentCell.ReadOnly)
            {
                BeginEdit(true);
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.RowIndex != NewRowIndex && view.GridControl != null)
            {
                view.GridControl.RaiseDoubleClick();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (view.GridControl != null)
            {
                view.GridControl.RaiseKeyDown(e);
            }
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0
                && e.Exception != null)
            {
                // The value was refused (by the row or by conversion): say why and keep the editor open.
                e.Cancel = true;
                Exception shown = e.Exception.InnerException ?? e.Exception;
                MessageBox.Show(FindForm(), shown.Message, "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            base.OnDataError(false, e);
        }
    }

    /// <summary>A cell showing, and editing through, its column's ColumnEdit.</summary>
    internal class RepositoryItemCell : DataGridViewCell
    {
        private const TextFormatFlags TextFlags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter
            | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;

        internal GridColumn Column
        {
            get { return OwningColumn != null ? OwningColumn.Tag as GridColumn : null; }
        }

        public override Type EditType
        {
            get { return typeof(GridEditorHost); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        /// <summary>A printable key starts editing (with EditOnKeystrokeOrF2).</summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.Control || e.Alt)
            {
                return false;
            }
            Keys key = e.KeyCode;
            return (key >= Keys.A && key <= Keys.Z) || (key >= Keys.D0 && key <= Keys.D9)
                || (key >= Keys.NumPad0 && key <= Keys.Divide) || (key >= Keys.OemSemicolon && key <= Keys.Oem102)
                || key == Keys.Space || key == Keys.F4;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            GridColumn column = Column;
            if (DataGridView != null && rowIndex == DataGridView.NewRowIndex)
            {
                return string.Empty;
            }
            if (column != null && column.ColumnEdit != null)
            {
                return column.ColumnEdit.GetDisplayText(value);
            }
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            if (DataGridView == null || rowIndex < 0)
            {
                return new Size(-1, -1);
            }
            DataGridViewCellStyle style = cellStyle;
            string text = GetFormattedValue(GetValue(rowIndex), rowIndex, ref style, null, null,
                DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize) as string;
            Size size = TextRenderer.MeasureText(graphics, string.IsNullOrEmpty(text) ? " " : text, cellStyle.Font, Size.Empty, TextFlags);
            return new Size(size.Width + 8, size.Height + 6);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            Rectangle borders = BorderWidths(advancedBorderStyle);
            Rectangle inner = new Rectangle(cellBounds.X + borders.X, cellBounds.Y + borders.Y,
                cellBounds.Width - borders.X - borders.Width, cellBounds.Height - borders.Y - borders.Height);
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            if ((paintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground)) != 0)
            {
                Color back = selected && (paintParts & DataGridViewPaintParts.SelectionBackground) != 0
                    ? cellStyle.SelectionBackColor
                    : cellStyle.BackColor;
                using (SolidBrush brush = new SolidBrush(back))
                {
                    graphics.FillRectangle(brush, inner);
                }
            }
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                string text = formattedValue as string;
                if (!string.IsNullOrEmpty(text))
                {
                    Rectangle textBounds = Rectangle.Inflate(inner, -2, 0);
                    TextRenderer.DrawText(graphics, text, cellStyle.Font, textBounds,
                        selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFlags);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Focus) != 0 && DataGridView != null && DataGridView.Focused
                && DataGridView.CurrentCell != null && DataGridView.CurrentCell.RowIndex == rowIndex
                && DataGridView.CurrentCell.ColumnIndex == ColumnIndex)
            {
                ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(inner, -1, -1));
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            GridEditorHost host = DataGridView != null ? DataGridView.EditingControl as GridEditorHost : null;
            if (host != null && host.Editor != null)
            {
                // An editor the user did not change gives back the cell's own value, so ending an
                // edit never writes what the editor merely showed.
                return host.EditingControlValueChanged ? ConvertToValueType(host.Editor.EditValue) : GetValue(RowIndex);
            }
            return ConvertToValueType(formattedValue);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            GridEditorHost host = DataGridView.EditingControl as GridEditorHost;
            if (host != null)
            {
                GridColumn column = Column;
                object value = rowIndex >= 0 && rowIndex != DataGridView.NewRowIndex ? GetValue(rowIndex) : null;
                host.Attach(column != null ? column.ColumnEdit : null, value, column != null && column.OptionsColumn.ReadOnly);
            }
        }

        private object ConvertToValueType(object value)
        {
            Type type = ValueType;
            if (value == null || value == DBNull.Value)
            {
                return type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (object)DBNull.Value : null;
            }
            if (type == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            string text = value as string;
            if (text != null && text.Length == 0 && Nullable.GetUnderlyingType(type) != null)
            {
                return null;
            }
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (converter != null && converter.CanConvertFrom(value.GetType()))
            {
                return converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            }
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    /// <summary>The DataGridView editing control: it hosts the ColumnEdit's editor, filling the cell.</summary>
    internal class GridEditorHost : Control, IDataGridViewEditingControl
    {
        private readonly Dictionary<RepositoryItem, BaseEdit> editors = new Dictionary<RepositoryItem, BaseEdit>();
        private readonly RepositoryItemTextEdit plainText = new RepositoryItemTextEdit();
        private BaseEdit editor;
        private bool loading;

        public GridEditorHost()
        {
            TabStop = false;
        }

        public BaseEdit Editor
        {
            get { return editor; }
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return editor != null ? editor.GetDisplayText() : string.Empty; }
            set { }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>Shows the editor for an item (a plain text editor when null) with the cell's value.</summary>
        public void Attach(RepositoryItem item, object value, bool readOnly)
        {
            RepositoryItem key = item ?? plainText;
            BaseEdit next;
            if (!editors.TryGetValue(key, out next))
            {
                next = key.CreateEditor() ?? new TextEdit();
                next.SetProperties(key);
                next.Dock = DockStyle.Fill;
                next.Visible = false;
                next.EditValueChanged += Editor_EditValueChanged;
                editors.Add(key, next);
                Controls.Add(next);
            }
            if (editor != null && editor != next)
            {
                editor.Visible = false;
            }
            editor = next;
            loading = true;
            try
            {
                editor.ReadOnlyOverride = readOnly;
                editor.EditValue = value;
            }
            finally
            {
                loading = false;
            }
            editor.Visible = true;
            EditingControlValueChanged = false;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                case Keys.Back:
                    return true;
                case Keys.Up:
                case Keys.Down:
                    return editor is LookUpEdit;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // The editor takes the typing, as Mono's own editing controls do.
            if (editor != null && editor.CanFocus)
            {
                editor.Focus();
            }
            TextEdit textEdit = editor as TextEdit;
            if (textEdit != null && selectAll)
            {
                textEdit.SelectAll();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (editor != null && editor.CanFocus)
            {
                editor.Focus();
            }
        }

        private void Editor_EditValueChanged(object sender, EventArgs e)
        {
            if (loading || sender != editor)
            {
                return;
            }
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
                ((GridDataGridView)EditingControlDataGridView).newRowEdited = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseEdit each in editors.Values)
                {
                    each.EditValueChanged -= Editor_EditValueChanged;
                }
                plainText.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
