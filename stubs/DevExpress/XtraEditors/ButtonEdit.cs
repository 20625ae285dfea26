// Stand-in for the DevExpress ButtonEdit, built on a System.Windows.Forms.TextBox with a
// System.Windows.Forms.Button for each visible EditorButton of its Properties.Buttons. A click raises
// ButtonClick here and on the Properties (RepositoryItemButtonEdit.ButtonClick, sender = this editor).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private const int DefaultButtonWidth = 22;
        private readonly Panel rightPanel = new Panel();
        private readonly Panel leftPanel = new Panel();
        private readonly ToolTip toolTip = new ToolTip();

        public ButtonEdit()
        {
            rightPanel.Dock = DockStyle.Right;
            leftPanel.Dock = DockStyle.Left;
            rightPanel.Width = 0;
            leftPanel.Width = 0;
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            // The inner control is docked Fill, so it must be laid out last: front of the z-order.
            InnerControl.BringToFront();
            OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        /// <summary>Whether an editor button gets a WinForms button (LookUpEdit leaves out Combo: its list has one).</summary>
        protected virtual bool IsButtonShown(EditorButton button)
        {
            return button.Visible;
        }

        /// <summary>Raises ButtonClick on this editor and then on its Properties.</summary>
        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonPressedEventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
            RepositoryItemButtonEdit item = base.Properties as RepositoryItemButtonEdit;
            if (item != null)
            {
                item.RaiseButtonClick(this, e);
            }
        }

        /// <summary>Clicks an editor button from code, as if the user clicked it.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button != null)
            {
                OnButtonClick(new ButtonPressedEventArgs(button));
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (rightPanel == null)
            {
                return;
            }
            RebuildButtons();
        }

        private void RebuildButtons()
        {
            RemoveButtons(rightPanel);
            RemoveButtons(leftPanel);
            RepositoryItemButtonEdit item = base.Properties as RepositoryItemButtonEdit;
            List<EditorButton> buttons = new List<EditorButton>();
            if (item != null)
            {
                buttons.AddRange(item.Buttons);
            }
            int rightWidth = 0;
            int leftWidth = 0;
            // Docked Right in reverse order, so the first button is leftmost.
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButton editorButton = buttons[i];
                if (!IsButtonShown(editorButton) || editorButton.IsLeft)
                {
                    continue;
                }
                Button button = CreateButton(editorButton);
                button.Dock = DockStyle.Left;
                rightPanel.Controls.Add(button);
                rightWidth += button.Width;
            }
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButton editorButton = buttons[i];
                if (!IsButtonShown(editorButton) || !editorButton.IsLeft)
                {
                    continue;
                }
                Button button = CreateButton(editorButton);
                button.Dock = DockStyle.Left;
                leftPanel.Controls.Add(button);
                leftWidth += button.Width;
            }
            rightPanel.Width = rightWidth;
            leftPanel.Width = leftWidth;
        }

        /// <summary>
        /// Predefined kinds show a plain text sign here (v, ..., +, x), where DevExpress draws its
        /// own glyphs. The EditorButton's Shortcut is not used, although in DevExpress that key
        /// presses the button.
        /// </summary>
        private Button CreateButton(EditorButton editorButton)
        {
            GlyphButton button = new GlyphButton();
            button.TabStop = false;
            button.Width = editorButton.Width > 0 ? editorButton.Width : DefaultButtonWidth;
            button.Enabled = editorButton.Enabled && Enabled;
            button.Tag = editorButton;
            button.Padding = Padding.Empty;
            button.Margin = Padding.Empty;
            if (editorButton.Kind == ButtonPredefines.Glyph && editorButton.Image != null)
            {
                button.Image = editorButton.Image;
            }
            else
            {
                button.Glyph = GetGlyphText(editorButton);
                if (editorButton.Kind == ButtonPredefines.Glyph)
                {
                    int textWidth = TextRenderer.MeasureText(button.Glyph, button.Font).Width + 10;
                    button.Width = Math.Max(button.Width, textWidth);
                }
            }
            string tip = !string.IsNullOrEmpty(editorButton.ToolTip) ? editorButton.ToolTip : editorButton.Caption;
            if (!string.IsNullOrEmpty(tip))
            {
                toolTip.SetToolTip(button, tip);
            }
            button.Click += Button_Click;
            return button;
        }

        private static string GetGlyphText(EditorButton button)
        {
            switch (button.Kind)
            {
                case ButtonPredefines.Combo:
                    return "v";
                case ButtonPredefines.Ellipsis:
                    return "...";
                case ButtonPredefines.Plus:
                    return "+";
                case ButtonPredefines.Delete:
                    return "x";
                default:
                    return button.Caption;
            }
        }

        private void RemoveButtons(Panel panel)
        {
            while (panel.Controls.Count > 0)
            {
                Control control = panel.Controls[0];
                panel.Controls.RemoveAt(0);
                control.Click -= Button_Click;
                control.Dispose();
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            EditorButton editorButton = ((Control)sender).Tag as EditorButton;
            if (editorButton != null && editorButton.Enabled)
            {
                OnButtonClick(new ButtonPressedEventArgs(editorButton));
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (rightPanel != null)
            {
                RebuildButtons();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A button that paints its own text, so it shows even when shorter than a standard button.</summary>
        private sealed class GlyphButton : Button
        {
            public string Glyph { get; set; }

            protected override void OnPaint(PaintEventArgs pevent)
            {
                base.OnPaint(pevent);
                if (!string.IsNullOrEmpty(Glyph))
                {
                    TextRenderer.DrawText(pevent.Graphics, Glyph, Font, ClientRectangle,
                        Enabled ? ForeColor : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                        | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
                }
            }
        }
    }
}
