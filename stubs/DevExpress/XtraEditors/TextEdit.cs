// Stand-in for the DevExpress TextEdit, built on System.Windows.Forms.TextBox: a one-line text editor whose
// EditValue becomes the typed text (what was set, e.g. a date, stays until the user types).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private TextBox textBox;
        private bool showing;

        public TextEdit()
        {
            textBox = CreateTextBox();
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += TextBox_TextChanged;
            textBox.Validated += TextBox_Validated;
            Controls.Add(textBox);
            Size = new Size(100, textBox.PreferredHeight);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        /// <summary>The inner text box.</summary>
        protected TextBox TextBox
        {
            get { return textBox; }
        }

        protected override Control InnerControl
        {
            get { return textBox; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        /// <summary>False keeps the text box read-only (an editor whose value is set only through its buttons).</summary>
        protected virtual bool AllowTextInput
        {
            get { return true; }
        }

        protected virtual TextBox CreateTextBox()
        {
            return new TextBox();
        }

        /// <summary>One text line high (a multi-line box keeps its height).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, textBox.Multiline ? Height : textBox.PreferredHeight);
        }

        /// <summary>Selects the whole text (the grid does this when a cell editor opens).</summary>
        public void SelectAll()
        {
            textBox.SelectAll();
        }

        protected override void OnPropertiesChanged()
        {
            if (textBox != null)
            {
                RepositoryItemTextEdit item = base.Properties as RepositoryItemTextEdit;
                textBox.MaxLength = item != null && item.MaxLength > 0 ? item.MaxLength : 32767;
                textBox.ReadOnly = IsReadOnly || !AllowTextInput;
            }
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplay()
        {
            if (textBox == null)
            {
                return;
            }
            string text = GetDisplayText();
            if (textBox.Text != text)
            {
                showing = true;
                try
                {
                    textBox.Text = text;
                }
                finally
                {
                    showing = false;
                }
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!showing)
            {
                SetEditValueByUser(textBox.Text);
            }
        }

        private void TextBox_Validated(object sender, EventArgs e)
        {
            WriteEditValueBindings();
        }
    }
}
