/*
 * Builds a flat, non-wrapping toolbar of action buttons, each tagged with the name of its action,
 * and raises every button click again as the panel's own ToolBarButtonClick. The handler receives
 * the panel as sender and the toolbar's event args unchanged.
 */
using System.Windows.Forms;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The container every entity panel is: a toolbar on top whose button clicks the panel raises
    /// as ToolBarButtonClick for its main form to act on. A button's Tag names its action.
    /// </summary>
    public class PanelControl : UserControl
    {
        public ToolBar toolBar;

        public event ToolBarButtonClickEventHandler ToolBarButtonClick;

        public PanelControl()
        {
            toolBar = new ToolBar();
            toolBar.Appearance = ToolBarAppearance.Flat;
            toolBar.TextAlign = ToolBarTextAlign.Right;
            toolBar.Wrappable = false;
            // Handlers recognise buttons by their tags, not their texts; the entity panel enables
            // Save and Delete by matching these tags.
            toolBar.Buttons.Add(CreateButton("Save", "Save"));
            toolBar.Buttons.Add(CreateButton("Delete", "Delete"));
            toolBar.Buttons.Add(CreateButton("Refresh", "Refresh"));
            ToolBarButton separator = new ToolBarButton();
            separator.Style = ToolBarButtonStyle.Separator;
            toolBar.Buttons.Add(separator);
            // These tags spell the ViewMode member names.
            toolBar.Buttons.Add(CreateButton("Form", "FormView"));
            toolBar.Buttons.Add(CreateButton("Grid", "GridView"));
            toolBar.Buttons.Add(CreateButton("Card", "CardView"));
            toolBar.ButtonClick += toolBar_ButtonClick;
            Controls.Add(toolBar);
        }

        private static ToolBarButton CreateButton(string text, string tag)
        {
            ToolBarButton button = new ToolBarButton(text);
            button.Tag = tag;
            return button;
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot make the call fail.
            ToolBarButtonClickEventHandler handler = ToolBarButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
