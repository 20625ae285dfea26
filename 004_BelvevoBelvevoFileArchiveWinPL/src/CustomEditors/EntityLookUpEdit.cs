/*
 * Provides a DevExpress lookup editor whose button tagged "Open" raises OpenEntityObject with the
 * configured EntityClass and the editor's value as an identifier. The repository item creates
 * EntityLookUpEdit, and that editor creates the repository item, so they stay paired.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;

namespace DevExpress.CustomEditors
{
    /// <summary>
    /// A lookup over a loaded list of entity objects. Its "Open" button (known by its tag) raises
    /// OpenEntityObject with the EntityClass and the id the editor holds.
    /// </summary>
    public class RepositoryItemEntityLookUpEdit : RepositoryItemLookUpEdit
    {
        private EntityClass entityClass;

        public event OpenEntityObjectEventHandler OpenEntityObject;

        public RepositoryItemEntityLookUpEdit()
        {
            ButtonClick += RepositoryItemEntityLookUpEdit_ButtonClick;
        }

        public EntityClass EntityClass
        {
            get { return entityClass; }
            set { entityClass = value; }
        }

        public override BaseEdit CreateEditor()
        {
            return new EntityLookUpEdit();
        }

        private void RepositoryItemEntityLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads the value from the editor that raised the click, so in a grid it is that
            // cell's value. A value that is not an IIdentifier gives null, and nothing is raised.
            IIdentifier objectId = ((BaseEdit)sender).EditValue as IIdentifier;
            // Copying the handler to a local keeps the null check and the call on the same
            // delegate.
            OpenEntityObjectEventHandler handler = OpenEntityObject;
            if ("Open".Equals(e.Button.Tag) && objectId != null && handler != null)
            {
                handler(sender, new OpenEntityObjectEventArgs(entityClass, objectId));
            }
        }
    }

    public class EntityLookUpEdit : LookUpEdit
    {
        public new RepositoryItemEntityLookUpEdit Properties
        {
            // The cast holds because CreateRepositoryItem below always supplies this type.
            get { return (RepositoryItemEntityLookUpEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemEntityLookUpEdit();
        }
    }
}
