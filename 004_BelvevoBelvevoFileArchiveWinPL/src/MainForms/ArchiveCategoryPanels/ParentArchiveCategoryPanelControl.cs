/*
 * Reports design mode for the panel, true when it or any ancestor control is sited in a designer.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels
{
    [ToolboxItem(true)]
    public class ParentArchiveCategoryPanelControl : BaseParentArchiveCategoryPanelControl
    {
        protected override bool IsInDesignMode
        {
            get
            {
                if (DesignMode)
                    return true;

                Control c = Parent;

                // Walks up the parents, because the panel's own DesignMode can be false while it
                // sits inside a control being designed.
                while (c != null)
                {
                    if (c.Site != null && c.Site.DesignMode)
                        return true;

                    c = c.Parent;
                }

                return false;
            }
        }
    }
}
