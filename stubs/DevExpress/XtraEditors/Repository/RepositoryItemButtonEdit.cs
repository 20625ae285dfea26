// Stand-in for the DevExpress RepositoryItemButtonEdit, built for WinForms: text editor settings plus the editor
// buttons. A click on a button of any editor using this item raises ButtonClick here (sender = that editor).
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public RepositoryItemButtonEdit()
        {
            buttons.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Called by the editor whose button was clicked; sender is that editor.</summary>
        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressedEventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public override BaseEdit CreateEditor()
        {
            return new ButtonEdit();
        }
    }

    /// <summary>A memo edited in a pop-up window opened by the Combo button.</summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        /// <summary>Stored only.</summary>
        public bool ShowIcon { get; set; }

        public override BaseEdit CreateEditor()
        {
            return new MemoExEdit();
        }
    }
}
