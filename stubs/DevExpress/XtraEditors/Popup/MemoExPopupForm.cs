// Stand-in for the DevExpress memo pop-up (namespace DevExpress.XtraEditors.Popup), built on a
// System.Windows.Forms.Form: a multi-line TextBox with OK and Cancel, opened by MemoExEdit below the editor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    public class MemoExPopupForm : Form
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public MemoExPopupForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(320, 180);
            Text = string.Empty;

            textBox.Multiline = true;
            textBox.AcceptsReturn = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Dock = DockStyle.Fill;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 30;
            buttons.Width = ClientSize.Width;
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            okButton.SetBounds(ClientSize.Width - 162, 3, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            cancelButton.SetBounds(ClientSize.Width - 82, 3, 75, 24);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);

            Controls.Add(textBox);
            Controls.Add(buttons);
            textBox.BringToFront();
            AcceptButton = null;
            CancelButton = cancelButton;
        }

        public string EditText
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? string.Empty; }
        }

        /// <summary>0 for no limit.</summary>
        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value > 0 ? value : 32767; }
        }

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set
            {
                textBox.ReadOnly = value;
                okButton.Enabled = !value;
            }
        }

        /// <summary>Shows the window modally just below the owner control.</summary>
        public DialogResult ShowUnder(Control owner)
        {
            Point location = owner.PointToScreen(new Point(0, owner.Height));
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            Width = Math.Max(Width, owner.Width);
            location.X = Math.Max(screen.Left, Math.Min(location.X, screen.Right - Width));
            if (location.Y + Height > screen.Bottom)
            {
                location.Y = Math.Max(screen.Top, owner.PointToScreen(Point.Empty).Y - Height);
            }
            Location = location;
            // The window is modal, so ShowUnder returns only after OK, Cancel or closing. This
            // differs from a DevExpress pop-up, which also closes when the user clicks outside it.
            return ShowDialog(owner.FindForm());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            textBox.Focus();
            textBox.SelectionStart = textBox.TextLength;
        }
    }
}
