using System;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.WinPL.SearchControls;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// Popup content that hosts a ArchivedFileSearchControl in SelectEntityObject mode, with the Find,
    /// Clear and Open commands above it, and passes the control's selection on.
    /// </summary>
    public class BaseArchivedFileSearchPopupContainerContentControl : UserControl
    {
        public ArchivedFileSearchControl entitySearchControl;

        /// <summary>
        /// Raised with the identifiers the user opened in the search control.
        /// </summary>
        public event EventHandler<EntityObjectSelectionEventArgs> EntityObjectSelectionEvent;

        public BaseArchivedFileSearchPopupContainerContentControl()
        {
            entitySearchControl = new ArchivedFileSearchControl();
            entitySearchControl.Mode = SearchControlMode.SelectEntityObject;
            entitySearchControl.Dock = DockStyle.Fill;
            entitySearchControl.EntityObjectSelectionEvent += delegate(object sender, EntityObjectSelectionEventArgs e)
            {
                if (EntityObjectSelectionEvent != null)
                    EntityObjectSelectionEvent(this, e);
            };
            Controls.Add(entitySearchControl);
            Controls.Add(new EntitySearchToolStrip(delegate { return entitySearchControl; }));
        }

        protected override void OnLoad(EventArgs e)
        {
            entitySearchControl.RefreshDomainLists();
            base.OnLoad(e);
        }
    }
}
