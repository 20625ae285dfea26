// Stand-in for the DevExpress DataNavigator, built on System.Windows.Forms buttons over a
// System.Windows.Forms.BindingSource: buttons that move through the DataSource (First, Prev, Next, Last), add
// (Append) and remove (Remove) records and end or cancel the current edit, and a "Record n of m" text. Each
// click raises ButtonClick first; unless a handler sets Handled, the button's default action follows
// (Append = BindingSource.AddNew(), Remove = RemoveCurrent(), EndEdit = EndEdit(), CancelEdit = CancelEdit()).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Unlike the DevExpress enum, this one has no PrevPage, NextPage or Custom, so the navigator
    /// has no page-step or custom buttons.
    /// </summary>
    public enum NavigatorButtonType
    {
        First,
        Prev,
        Next,
        Last,
        Append,
        Remove,
        Edit,
        EndEdit,
        CancelEdit
    }

    public class NavigatorButton
    {
        private bool enabled = true;
        private bool visible = true;

        internal NavigatorButton(NavigatorButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        internal event EventHandler Changed;

        public NavigatorButtonType ButtonType { get; private set; }

        /// <summary>False disables the button whatever the position.</summary>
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

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class NavigatorButtons
    {
        private readonly List<NavigatorButton> all = new List<NavigatorButton>();

        internal NavigatorButtons()
        {
            First = Add(NavigatorButtonType.First);
            Prev = Add(NavigatorButtonType.Prev);
            Next = Add(NavigatorButtonType.Next);
            Last = Add(NavigatorButtonType.Last);
            Append = Add(NavigatorButtonType.Append);
            Remove = Add(NavigatorButtonType.Remove);
            Edit = Add(NavigatorButtonType.Edit);
            EndEdit = Add(NavigatorButtonType.EndEdit);
            CancelEdit = Add(NavigatorButtonType.CancelEdit);
        }

        public NavigatorButton First { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton Edit { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }

        /// <summary>All buttons, in display order.</summary>
        public IList<NavigatorButton> ButtonCollection
        {
            get { return all.AsReadOnly(); }
        }

        private NavigatorButton Add(NavigatorButtonType type)
        {
            NavigatorButton button = new NavigatorButton(type);
            all.Add(button);
            return button;
        }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button)
        {
            Button = button;
        }

        public NavigatorButton Button { get; private set; }

        /// <summary>Set by a handler that did the button's work itself: the default action is skipped.</summary>
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class DataNavigator : Control, ISupportInitialize
    {
        private readonly NavigatorButtons buttons = new NavigatorButtons();
        private readonly Dictionary<NavigatorButton, Button> buttonControls = new Dictionary<NavigatorButton, Button>();
        private readonly Label positionLabel = new Label();
        private object dataSource;
        private BindingSource source;
        private bool ownsSource;

        public DataNavigator()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            SuspendLayout();
            foreach (NavigatorButton navigatorButton in buttons.ButtonCollection)
            {
                Button button = new Button();
                button.TabStop = false;
                button.Text = GetGlyphText(navigatorButton.ButtonType);
                button.Tag = navigatorButton;
                button.Click += Button_Click;
                navigatorButton.Changed += delegate { UpdateState(); };
                buttonControls.Add(navigatorButton, button);
                Controls.Add(button);
            }
            positionLabel.AutoSize = false;
            positionLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(positionLabel);
            Size = new Size(320, 24);
            ResumeLayout(false);
            UpdateState();
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        public NavigatorButtons Buttons
        {
            get { return buttons; }
        }

        /// <summary>A BindingSource (used as it is) or a list (wrapped in a BindingSource of its own).</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (source != null)
                {
                    source.ListChanged -= Source_Changed;
                    source.PositionChanged -= Source_Changed;
                    source.DataSourceChanged -= Source_Changed;
                    if (ownsSource)
                    {
                        source.Dispose();
                    }
                }
                dataSource = value;
                source = value as BindingSource;
                ownsSource = source == null && value != null;
                if (ownsSource)
                {
                    source = new BindingSource(value, string.Empty);
                }
                if (source != null)
                {
                    source.ListChanged += Source_Changed;
                    source.PositionChanged += Source_Changed;
                    source.DataSourceChanged += Source_Changed;
                }
                UpdateState();
            }
        }

        /// <summary>The BindingSource the buttons work on; null without a DataSource.</summary>
        public BindingSource BindingSource
        {
            get { return source; }
        }

        /// <summary>Does what a click on the button does: ButtonClick, then the default action unless Handled.</summary>
        public void PerformClick(NavigatorButton button)
        {
            NavigatorButtonClickEventArgs e = new NavigatorButtonClickEventArgs(button);
            OnButtonClick(e);
            if (!e.Handled)
            {
                DoDefaultAction(button.ButtonType);
            }
            UpdateState();
        }

        protected virtual void OnButtonClick(NavigatorButtonClickEventArgs e)
        {
            NavigatorButtonClickEventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>The default action of a button on the BindingSource.</summary>
        protected virtual void DoDefaultAction(NavigatorButtonType type)
        {
            if (source == null)
            {
                return;
            }
            switch (type)
            {
                case NavigatorButtonType.First:
                    source.MoveFirst();
                    break;
                case NavigatorButtonType.Prev:
                    source.MovePrevious();
                    break;
                case NavigatorButtonType.Next:
                    source.MoveNext();
                    break;
                case NavigatorButtonType.Last:
                    source.MoveLast();
                    break;
                case NavigatorButtonType.Append:
                    object added = source.AddNew();
                    int index = source.IndexOf(added);
                    if (index >= 0 && source.Position != index)
                    {
                        source.Position = index;
                    }
                    break;
                case NavigatorButtonType.Remove:
                    if (source.Count > 0 && source.Position >= 0)
                    {
                        source.RemoveCurrent();
                    }
                    break;
                case NavigatorButtonType.EndEdit:
                    source.EndEdit();
                    break;
                case NavigatorButtonType.CancelEdit:
                    int position = source.Position;
                    source.CancelEdit();
                    // Drops a row just appended and not yet ended (a no-op where CancelEdit did it).
                    ((ICancelAddNew)source).CancelNew(position);
                    break;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdateState();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 0;
            int size = Math.Max(16, ClientSize.Height);
            foreach (NavigatorButton navigatorButton in buttons.ButtonCollection)
            {
                Button button;
                if (!buttonControls.TryGetValue(navigatorButton, out button) || !navigatorButton.Visible)
                {
                    continue;
                }
                int width = Math.Max(size, TextRenderer.MeasureText(button.Text, button.Font).Width + 8);
                button.SetBounds(x, 0, width, size);
                x += width;
            }
            positionLabel.SetBounds(x + 4, 0, Math.Max(0, ClientSize.Width - x - 4), size);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DataSource = null;
            }
            base.Dispose(disposing);
        }

        private void UpdateState()
        {
            int count = source != null ? source.Count : 0;
            int position = source != null ? source.Position : -1;
            bool hasSource = source != null;
            foreach (KeyValuePair<NavigatorButton, Button> pair in buttonControls)
            {
                NavigatorButton navigatorButton = pair.Key;
                bool possible;
                switch (navigatorButton.ButtonType)
                {
                    case NavigatorButtonType.First:
                    case NavigatorButtonType.Prev:
                        possible = position > 0;
                        break;
                    case NavigatorButtonType.Next:
                    case NavigatorButtonType.Last:
                        possible = position >= 0 && position < count - 1;
                        break;
                    case NavigatorButtonType.Append:
                        possible = hasSource && source.AllowNew;
                        break;
                    case NavigatorButtonType.Remove:
                        possible = hasSource && count > 0 && position >= 0 && source.AllowRemove;
                        break;
                    default:
                        possible = hasSource && count > 0;
                        break;
                }
                pair.Value.Visible = navigatorButton.Visible;
                pair.Value.Enabled = navigatorButton.Enabled && possible;
            }
            positionLabel.Text = count > 0 && position >= 0
                ? string.Format("Record {0} of {1}", position + 1, count)
                : string.Empty;
            PerformLayout();
        }

        /// <summary>
        /// The navigator buttons show these text signs in this stub, where the DevExpress navigator
        /// draws images.
        /// </summary>
        private static string GetGlyphText(NavigatorButtonType type)
        {
            switch (type)
            {
                case NavigatorButtonType.First:
                    return "|<";
                case NavigatorButtonType.Prev:
                    return "<";
                case NavigatorButtonType.Next:
                    return ">";
                case NavigatorButtonType.Last:
                    return ">|";
                case NavigatorButtonType.Append:
                    return "+";
                case NavigatorButtonType.Remove:
                    return "-";
                case NavigatorButtonType.Edit:
                    return "Edit";
                case NavigatorButtonType.EndEdit:
                    return "OK";
                default:
                    return "Cancel";
            }
        }

        private void Source_Changed(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            NavigatorButton navigatorButton = (NavigatorButton)((Control)sender).Tag;
            PerformClick(navigatorButton);
        }
    }
}
