using System;
using System.Windows.Forms;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// Base of the search forms: hosts the derived form's search control below a toolbar with
    /// Find, Clear and Open. Open hands the selected identifiers to OnEntityObjectSelectionEvent,
    /// which the derived form overrides to open them in the main window.
    /// </summary>
    public class EntitySearchForm : Form
    {
        protected DevExpress.Utils.ImageCollection imageCollection;

        public EntitySearchForm()
        {
            imageCollection = new DevExpress.Utils.ImageCollection();
            Controls.Add(new EntitySearchToolStrip(delegate { return EntitySearchControl; }));
        }

        public virtual EntitySearchControl EntitySearchControl
        {
            get { return null; }
        }

        /// <summary>
        /// Runs after the derived InitializeComponent has created the search control.
        /// </summary>
        protected void BaseInitializeComponent()
        {
            EntitySearchControl.Mode = SearchControlMode.FormSearch;
            EntitySearchControl.EntityObjectSelectionEvent += delegate(object sender, EntityObjectSelectionEventArgs e)
            {
                OnEntityObjectSelectionEvent(e);
            };
        }

        /// <summary>
        /// Fills the search control's pick lists before the form is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            EntitySearchControl.RefreshDomainLists();
            base.OnLoad(e);
        }

        protected virtual void OnEntityObjectSelectionEvent(EntityObjectSelectionEventArgs e) { }
    }
}
