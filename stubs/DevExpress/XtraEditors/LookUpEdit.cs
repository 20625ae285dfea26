// Stand-in for the DevExpress LookUpEdit, built on a System.Windows.Forms.ComboBox (drop-down list): it lists
// the rows of Properties.DataSource by their DisplayMember, and its EditValue is the picked row's ValueMember.
// A value with no matching row is kept (shown as its text); null shows Properties.NullText. Buttons other than
// Combo are shown beside the list and raise ButtonClick, as in ButtonEdit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ButtonEdit
    {
        private readonly ComboBox comboBox = new ComboBox();
        private readonly List<object> values = new List<object>();
        private bool showing;

        public LookUpEdit()
        {
            // The list is DropDownList, so nothing can be typed into the edit part, unlike
            // DevExpress, whose LookUpEdit accepts typed text to search its rows.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox.Dock = DockStyle.Fill;
            comboBox.DrawItem += ComboBox_DrawItem;
            comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            comboBox.KeyDown += ComboBox_KeyDown;
            comboBox.Validated += ComboBox_Validated;
            TextBox.Visible = false;
            Controls.Add(comboBox);
            comboBox.BringToFront();
            Height = comboBox.PreferredSize.Height;
            OnPropertiesChanged();
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        /// <summary>The inner drop-down list.</summary>
        protected ComboBox ComboBox
        {
            get { return comboBox; }
        }

        protected override Control InnerControl
        {
            get { return comboBox; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, comboBox.PreferredSize.Height);
        }

        protected override bool IsButtonShown(EditorButton button)
        {
            // The Combo button is hidden because the ComboBox draws its own drop-down arrow,
            // unlike DevExpress, where the Combo button is that arrow.
            return base.IsButtonShown(button) && button.Kind != ButtonPredefines.Combo;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (comboBox == null || values == null)
            {
                return;
            }
            comboBox.Enabled = !IsReadOnly;
            FillList();
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            if (comboBox == null || values == null)
            {
                return;
            }
            int index = IndexOfValue(EditValue);
            if (comboBox.SelectedIndex != index)
            {
                showing = true;
                try
                {
                    comboBox.SelectedIndex = index;
                }
                finally
                {
                    showing = false;
                }
            }
            comboBox.Invalidate();
        }

        private void FillList()
        {
            RepositoryItemLookUpEdit item = base.Properties as RepositoryItemLookUpEdit;
            showing = true;
            try
            {
                comboBox.BeginUpdate();
                comboBox.Items.Clear();
                values.Clear();
                if (item != null)
                {
                    foreach (object row in item.GetListItems())
                    {
                        values.Add(item.GetItemValue(row));
                        // Each row shows only its DisplayMember text, and Properties.Columns goes
                        // unused, unlike DevExpress, whose drop-down shows one column for each
                        // entry of Columns.
                        comboBox.Items.Add(item.GetItemText(row));
                    }
                }
                comboBox.EndUpdate();
            }
            finally
            {
                showing = false;
            }
            UpdateDisplay();
        }

        private int IndexOfValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // A row whose value is null (a blank "any" row) stands for null.
                return values.IndexOf(null);
            }
            for (int i = 0; i < values.Count; i++)
            {
                if (object.Equals(values[i], value))
                {
                    return i;
                }
            }
            return -1;
        }

        // A row picked by the mouse or the keys (Mono commits only a mouse pick); not one only shown.
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (showing || IsReadOnly)
            {
                return;
            }
            int index = comboBox.SelectedIndex;
            SetEditValueByUser(index >= 0 && index < values.Count ? values[index] : null);
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            DefaultBoolean allowNull = base.Properties.AllowNullInput;
            // Backspace clears here as well as Delete, with Ctrl when AllowNullInput is Default,
            // and Ctrl+0 does nothing, unlike DevExpress, where Ctrl+0 also clears.
            bool clear = (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !IsReadOnly
                && (allowNull == DefaultBoolean.True || (allowNull == DefaultBoolean.Default && e.Control));
            if (clear)
            {
                SetEditValueByUser(null);
                e.Handled = true;
            }
        }

        private void ComboBox_Validated(object sender, EventArgs e)
        {
            WriteEditValueBindings();
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            string text;
            Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : comboBox.ForeColor;
            if (e.Index >= 0 && e.Index < comboBox.Items.Count)
            {
                text = (string)comboBox.Items[e.Index];
            }
            else
            {
                // The edit part with no matching row: the kept value, or the NullText.
                text = GetDisplayText();
                if (EditValue == null || EditValue == DBNull.Value)
                {
                    color = SystemColors.GrayText;
                }
            }
            if (!comboBox.Enabled)
            {
                color = SystemColors.GrayText;
            }
            TextRenderer.DrawText(e.Graphics, text, comboBox.Font, e.Bounds, color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
        }
    }
}
