// Stand-in for the DevExpress EditorButton (and its collection and click arguments), built for WinForms: the
// description of one button of a ButtonEdit-style editor. The editor shows it as a System.Windows.Forms.Button
// and raises ButtonClick with it.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of an editor button: what it shows (Glyph shows Image or Caption).</summary>
    public enum ButtonPredefines
    {
        Combo,
        Ellipsis,
        Plus,
        Delete,
        Glyph
    }

    public class EditorButton
    {
        private ButtonPredefines kind;
        private string caption = string.Empty;
        private bool enabled = true;
        private bool visible = true;
        private Image image;

        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Width = -1;
            ImageAlignment = HorzAlignment.Center;
            Shortcut = new KeyShortcut(System.Windows.Forms.Keys.None);
        }

        /// <param name="width">-1 for the default width.</param>
        /// <param name="isLeft">true to show the button at the left of the text.</param>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            HorzAlignment imageAlignment, Image image, KeyShortcut shortcut, string toolTip, object tag)
            : this(kind)
        {
            this.caption = caption ?? string.Empty;
            Width = width;
            this.enabled = enabled;
            this.visible = visible;
            IsLeft = isLeft;
            ImageAlignment = imageAlignment;
            this.image = image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
        }

        /// <summary>Raised when a shown property changes, so the editor showing the button updates it.</summary>
        public event EventHandler Changed;

        public ButtonPredefines Kind
        {
            get { return kind; }
            set { kind = value; OnChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public int Width { get; set; }
        public bool IsLeft { get; set; }
        public HorzAlignment ImageAlignment { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The index of the button in its collection.</summary>
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        internal EditorButtonCollection Collection { get; set; }

        protected virtual void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        /// <summary>Raised when buttons are added or removed, or one of them changes.</summary>
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Attach(item);
            OnCollectionChanged();
        }

        private void Attach(EditorButton button)
        {
            button.Collection = this;
            button.Changed += Button_Changed;
        }

        private void Button_Changed(object sender, EventArgs e)
        {
            OnCollectionChanged();
        }

        protected virtual void OnCollectionChanged()
        {
            EventHandler handler = CollectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
