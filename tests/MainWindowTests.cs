/*
 * Drives the program's MainWindow on the screen thread and checks what OpenMainForm and the New
 * menu put among its MDI children. Each test builds its entities through the shared helpers and
 * shows a fresh window. It then opens a form and reads ActiveMdiChild to find the form just
 * opened, so each open is followed by Pump before the active child is inspected. Opens wraps one
 * entity in a new list from Global.ClassFactory, asks the window to open it, and checks both the
 * form type and the bound object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;
using Belvevo.BelvevoFileArchive.WinPL.MainForms;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.Helpers;
using static Belvevo.BelvevoFileArchive.Tests.MainFormTests;
using static Belvevo.BelvevoFileArchive.Tests.RepositoryTests;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The program's main window opening the main forms, as the search forms and lookups ask it to.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void OpenMainFormOpensEachEntitysMainFormOnTheList()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                // The folder is made under the same category so the archived file opened below can
                // carry both parents.
                WatchedFolder folder = NewFolder(category);
                MainWindow window = new MainWindow();
                window.Show();

                // Each call adds one MDI child for a different entity class, so the count of four
                // checked at the end fails if an open reused or replaced an earlier child.
                Opens(window, EntityClass.ActivityLog, NewLog(Unique("type")), typeof(ActivityLogMainForm));
                Opens(window, EntityClass.ArchiveCategory, category, typeof(ArchiveCategoryMainForm));
                Opens(window, EntityClass.ArchivedFile, NewFile(category, folder), typeof(ArchivedFileMainForm));
                Opens(window, EntityClass.WatchedFolder, folder, typeof(WatchedFolderMainForm));
                Assert.Equal(4, window.MdiChildren.Length);
            });
        }

        [Fact]
        public void ALookupsOpenButtonOpensTheLookedUpObjectsMainForm()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                // The file has a category but no folder, so the category lookup is the one with an
                // object to open.
                ArchivedFile file = NewFile(category, null);
                MainWindow window = new MainWindow();
                window.Show();
                window.OpenMainForm(EntityClass.ArchivedFile, FindFile(file));
                Pump();

                // The nested panel and its category lookup are reached through their fields
                // directly, from the form that OpenMainForm just made active.
                DevExpress.CustomEditors.EntityLookUpEdit lookup = ((ArchivedFileMainForm)window.ActiveMdiChild)
                    .parentArchivedFilePanelControl.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit;
                // The Open button is picked by its Tag rather than its position, so the order of
                // the lookup's buttons does not matter; First throws if no button carries that
                // tag.
                lookup.PerformClick(lookup.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().First(b => "Open".Equals(b.Tag)));
                Pump();

                // The category form opened by the click must become the active child and show the
                // file's category as its first bound object.
                ArchiveCategoryMainForm opened = Assert.IsType<ArchiveCategoryMainForm>(window.ActiveMdiChild);
                Assert.Equal(category.ObjectId, ((ArchiveCategory)opened.rootPanelControl.bindingSource[0]).ObjectId);
            });
        }

        [Fact]
        public void AFormShowingAFileWithoutAttachmentCloses()
        {
            OnScreen(() =>
            {
                MainWindow window = new MainWindow();
                window.Show();
                window.OpenMainForm(EntityClass.ArchivedFile, FindFile(NewFile(NewCategory(Unique("category")), null)));
                Pump();
                Form form = window.ActiveMdiChild;
                // IsDisposed is checked after the pump because a form whose close was cancelled
                // stays undisposed.
                form.Close();
                Pump();

                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void NewOpensAnEmptyCategoryFormThatAppendsAndSavesTheFirstCategory()
        {
            OnScreen(() =>
            {
                string name = Unique("category");
                MainWindow window = new MainWindow();
                window.Show();
                // ClickMenu finds the entries by caption, the ampersand being the access-key mark
                // in the New menu's text.
                ClickMenu(window, "&New", "Archive Category");
                ArchiveCategoryMainForm form = Assert.IsType<ArchiveCategoryMainForm>(window.ActiveMdiChild);
                // A form opened from New starts with no bound objects, so Append is needed before
                // there is a row to type into.
                Assert.Empty(form.rootPanelControl.bindingSource);
                Append(form.parentArchiveCategoryPanelControl);
                Type(form.parentArchiveCategoryPanelControl.categoryName_LtbTextEdit, name);
                Tool(form.parentArchiveCategoryPanelControl, "Save");

                // The check goes to the repository rather than the form, proving the Save reached
                // the database; the unique name lets Single match only this category.
                Assert.Single(Repository().FindArchiveCategory(-1, new SearchCondition()
                    .AppendSearchCondition(ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Equal, name)));
            });
        }

        private static void Opens(MainWindow window, EntityClass entityClass, IEntityObject entityObject, Type formType)
        {
            // A new list per call, so each form gets just the one object passed in.
            IEntityList list = Global.ClassFactory.GetEntityListObject(entityClass);
            list.Add(entityObject);
            window.OpenMainForm(entityClass, list);
            Pump();
            EntityMainForm form = (EntityMainForm)window.ActiveMdiChild;
            Assert.IsType(formType, form);
            // Same checks identity, not equality: the form must be positioned on the very object
            // passed in, not on a reloaded copy.
            Assert.Same(entityObject, form.rootPanelControl.bindingSource.Current);
        }
    }
}
