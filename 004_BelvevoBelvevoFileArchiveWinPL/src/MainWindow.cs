using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL.MainForms;
using Belvevo.BelvevoFileArchive.WinPL.SearchForms;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The program's main window: an MDI parent whose Find menu opens the search forms, whose New
    /// menu opens an entity's main form with no objects, and which opens an entity's main form on
    /// the objects a search form or a lookup hands it.
    /// </summary>
    public class MainWindow : Form, IMainForm
    {
        public MainWindow()
        {
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem find = new ToolStripMenuItem("&Find");
            find.DropDownItems.Add("Activity Log", null, delegate { OpenChild(new ActivityLogSearchForm()); });
            find.DropDownItems.Add("Archive Category", null, delegate { OpenChild(new ArchiveCategorySearchForm()); });
            find.DropDownItems.Add("Archived File", null, delegate { OpenChild(new ArchivedFileSearchForm()); });
            find.DropDownItems.Add("Watched Folder", null, delegate { OpenChild(new WatchedFolderSearchForm()); });
            menu.Items.Add(find);
            ToolStripMenuItem create = new ToolStripMenuItem("&New");
            create.DropDownItems.Add("Activity Log", null, delegate { OpenEmpty(EntityClass.ActivityLog); });
            create.DropDownItems.Add("Archive Category", null, delegate { OpenEmpty(EntityClass.ArchiveCategory); });
            create.DropDownItems.Add("Archived File", null, delegate { OpenEmpty(EntityClass.ArchivedFile); });
            create.DropDownItems.Add("Watched Folder", null, delegate { OpenEmpty(EntityClass.WatchedFolder); });
            menu.Items.Add(create);
            MainMenuStrip = menu;
            Controls.Add(menu);
            IsMdiContainer = true;
            ClientSize = new System.Drawing.Size(1024, 720);
            Text = "Belvevo File Archive";
        }

        public void OpenMainForm(EntityClass entityClass, IEntityList entityList)
        {
            EntityMainForm form;
            switch (entityClass)
            {
                case EntityClass.ActivityLog: form = new ActivityLogMainForm(); break;
                case EntityClass.ArchiveCategory: form = new ArchiveCategoryMainForm(); break;
                case EntityClass.ArchivedFile: form = new ArchivedFileMainForm(); break;
                default: form = new WatchedFolderMainForm(); break;
            }
            form.rootPanelControl.bindingSource.DataSource = entityList;
            OpenChild(form);
        }

        /// <summary>Opens the entity's main form with no objects; its navigator appends the first.</summary>
        private void OpenEmpty(EntityClass entityClass)
        {
            OpenMainForm(entityClass, Global.ClassFactory.GetEntityListObject(entityClass));
        }

        private void OpenChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }
    }
}
