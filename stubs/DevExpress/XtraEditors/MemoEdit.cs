// Stand-in for the DevExpress MemoEdit, built on a multi-line System.Windows.Forms.TextBox: a TextEdit for
// long text, with a vertical scroll bar.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Size = new Size(100, 96);
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override TextBox CreateTextBox()
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.WordWrap = true;
            box.ScrollBars = ScrollBars.Vertical;
            return box;
        }
    }
}
