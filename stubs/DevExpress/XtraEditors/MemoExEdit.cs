// Stand-in for the DevExpress MemoExEdit, built on a System.Windows.Forms.TextBox: one line of text, and its
// Combo button opens the whole text in a pop-up window (MemoExPopupForm) for editing; other buttons raise
// ButtonClick as in ButtonEdit.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoExEdit : ButtonEdit
    {
        public new RepositoryItemMemoExEdit Properties
        {
            get { return (RepositoryItemMemoExEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoExEdit();
        }

        /// <summary>Opens the pop-up; OK puts its text into EditValue.</summary>
        public void ShowPopup()
        {
            RepositoryItemTextEdit item = base.Properties as RepositoryItemTextEdit;
            using (MemoExPopupForm popup = new MemoExPopupForm())
            {
                popup.EditText = TextBox.Text;
                popup.MaxLength = item != null ? item.MaxLength : 0;
                popup.ReadOnly = IsReadOnly;
                popup.ShowUnder(this);
                if (popup.DialogResult == DialogResult.OK && !IsReadOnly && popup.EditText != TextBox.Text)
                {
                    TextBox.Text = popup.EditText;
                }
            }
            if (CanFocus)
            {
                Focus();
            }
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Combo)
            {
                ShowPopup();
                return;
            }
            base.OnButtonClick(e);
        }
    }
}
