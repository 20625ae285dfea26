// Part of the stand-in for the DevExpress GridView, built on System.Windows.Forms.DataGridView: the DataGridView
// that shows a GridView, its cell (display text from the column's ColumnEdit) and the editing control that hosts
// the ColumnEdit's own editor (RepositoryItem.CreateEditor) in the cell being edited.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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
                boundSource.CurrencyManager.MetaDataChanged -= CurrencyManager_MetaDataChanged;
            }
            boundSource = DataSource as BindingSource;
            if (boundSource != null)
            {
                boundSource.DataSourceChanged += BoundSource_DataSourceChanged;
                boundSource.CurrencyManager.MetaDataChanged += CurrencyManager_MetaDataChanged;
            }
            base.OnDataSourceChanged(e);
        }

        // Mono keeps the old position through a list swap and reloads the rows at it, which a shorter list may
        // not have: the new list is shown from its first object (none when empty), as in the grid this stands
        // in for. Refresh first brings the position within the new list.
        private void CurrencyManager_MetaDataChanged(object sender, EventArgs e)
        {
            CurrencyManager manager = (CurrencyManager)sender;
            manager.Refresh();
            manager.Position = 0;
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
                boundSource.CurrencyManager.MetaDataChanged -= CurrencyManager_MetaDataChanged;
                boundSource = null;
            }
            base.Dispose(disposing);
        }

        // The object added on the new-item row while its row is current, the list it went to, and whether a value
        // was written to it.
        private object addedItem;
        private IList addedList;
        private bool addedItemEdited;

        /// <summary>
        /// Mono's grid adds an object whenever the current cell lands on the new-item row; here that row holds
        /// none until an editor opens on it (BeginEdit).
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// An editor opening on the new-item row first adds the object, on a row of its own above the new-item
        /// row (Mono puts a row added to the list after the new-item row while that row is there), and opens there.
        /// </summary>
        public override bool BeginEdit(bool selectAll)
        {
            if (CurrentCell != null && CurrentCell.RowIndex == NewRowIndex && !CurrentCell.ReadOnly && boundSource != null)
            {
                int column = CurrentCell.ColumnIndex;
                AllowUserToAddRows = false;
                addedList = boundSource.List;
                addedItem = boundSource.AddNew();
                addedItemEdited = false;
                AllowUserToAddRows = true;
                CurrentCell = Rows[addedList.IndexOf(addedItem)].Cells[column];
            }
            return base.BeginEdit(selectAll);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            addedItemEdited = true;
            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Ends the edit; the object added on the new-item row is dropped unless a value was written to it, as in
        /// the grid this stands in for. False while the editor holds a refused value.
        /// </summary>
        internal bool SettleAddedItem(DataGridViewDataErrorContexts context)
        {
            if (!EndEdit(context))
            {
                return false;
            }
            ReleaseAddedItem()();
            return true;
        }

        /// <summary>Forgets the object added on the new-item row; the action returned drops it if it was not edited.</summary>
        private MethodInvoker ReleaseAddedItem()
        {
            object item = addedItem;
            IList list = addedList;
            bool drop = item != null && !addedItemEdited;
            addedItem = null;
            return delegate
            {
                if (drop)
                {
                    list.Remove(item);
                    // Mono keeps the current cell's old row index when a row above it goes.
                    if (CurrentCell != null)
                    {
                        CurrentCell = CurrentCell;
                    }
                }
            };
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress,
            bool validateCurrentCell, bool throughMouseClick)
        {
            bool leavingAddedItem = addedItem != null && CurrentCell != null && rowIndex != CurrentCell.RowIndex
                && CurrentCell.OwningRow.DataBoundItem == addedItem;
            if (!base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
            {
                return false;
            }
            if (leavingAddedItem)
            {
                // Mono's move goes on with the row indexes it has, so the row goes once the move has ended.
                BeginInvoke(ReleaseAddedItem());
            }
            return true;
        }

        protected override void OnLeave(EventArgs e)
        {
            SettleAddedItem(DataGridViewDataErrorContexts.LeaveControl);
            base.OnLeave(e);
        }

        /// <summary>Escape closes the editor, and the grid takes the keys again (Mono leaves them to the hidden editor).</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool processed = base.ProcessDataGridViewKey(e);
            if (processed && e.KeyCode == Keys.Escape)
            {
                Focus();
            }
            return processed;
        }

        /// <summary>A click on a row's header makes that row current, as a click on one of its cells does.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
            {
                CurrentCell = Rows[hit.RowIndex].Cells[Math.Max(0, CurrentCellAddress.X)];
            }
            base.OnMouseDown(e);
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

        /// <summary>A closed editor is hidden (Mono leaves that to the cell).</summary>
        public override void DetachEditingControl()
        {
            if (DataGridView != null && DataGridView.EditingControl != null)
            {
                DataGridView.EditingControl.Visible = false;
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

        /// <summary>Mono hands the key that opened the editor to this control: it is typed into the editor's text box.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            TextBox box = editor != null ? editor.Controls.OfType<TextBox>().FirstOrDefault() : null;
            if (box != null && !box.ReadOnly && !char.IsControl(e.KeyChar))
            {
                box.SelectedText = e.KeyChar.ToString();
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
