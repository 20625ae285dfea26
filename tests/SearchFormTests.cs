using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;
using Belvevo.BelvevoFileArchive.WinPL.SearchForms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.RepositoryTests;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The search forms as the program shows them: an MDI child of a main window that implements
    /// IMainForm, driven through the toolbar's Find, Clear and Open against the private database.
    /// Needs a display (Xvfb).
    /// </summary>
    public class SearchFormTests
    {
        /// <summary>
        /// Stands in for the program's main window: records what it is asked to open.
        /// </summary>
        private class MainWindow : Form, IMainForm
        {
            public readonly List<EntityClass> OpenedClasses = new List<EntityClass>();
            public readonly List<object> OpenedIds = new List<object>();

            public MainWindow()
            {
                IsMdiContainer = true;
                Size = new System.Drawing.Size(900, 700);
            }

            public void OpenMainForm(EntityClass entityClass, IEntityList entityList)
            {
                OpenedClasses.Add(entityClass);
                foreach (object entityObject in (System.Collections.IEnumerable)entityList)
                    OpenedIds.Add(entityObject.GetType().GetProperty("ObjectId").GetValue(entityObject));
            }
        }

        // Shows the search form in a main window on an STA thread, runs the test body, and
        // rethrows what it threw.
        private static void InMainWindow(Func<EntitySearchForm> newForm, Action<MainWindow, EntitySearchForm> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (MainWindow main = new MainWindow())
                    {
                        EntitySearchForm form = newForm();
                        form.MdiParent = main;
                        main.Show();
                        form.Show();
                        Application.DoEvents();
                        body(main, form);
                    }
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("in the form thread", error);
        }

        private static void Click(EntitySearchForm form, string command)
        {
            foreach (Control control in form.Controls)
            {
                if (control is ToolStrip)
                    ((ToolStrip)control).Items[command].PerformClick();
            }
            Application.DoEvents();
        }

        private static List<object> Rows(GridView view)
        {
            List<object> rows = new List<object>();
            for (int i = 0; i < view.RowCount; i++)
                rows.Add(view.GetRow(i));
            return rows;
        }

        // Selects the rows whose objects match, as ctrl-clicks would, and clicks Open.
        private static void OpenRows(EntitySearchForm form, GridView view, Predicate<object> which)
        {
            view.DataGridView.ClearSelection();
            for (int i = 0; i < view.RowCount; i++)
                view.DataGridView.Rows[i].Selected = which(view.GetRow(i));
            Click(form, "Open");
        }

        [Fact]
        public void ActivityLogSearchFormFindsByTypeAndOpensTheSelection()
        {
            string type = Unique("type");
            List<object> ids = new List<object>();
            for (int i = 0; i < 2; i++)
            {
                ActivityLog log = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);
                log.ActivityType = type + " upload " + i;
                Repository().SaveActivityLog(log);
                ids.Add(log.ObjectId);
            }

            InMainWindow(() => new ActivityLogSearchForm(), (main, form) =>
            {
                var control = ((ActivityLogSearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.activityType_LftbTextEdit.EditValue = type;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(EntityClass.ActivityLog, Assert.Single(main.OpenedClasses));
                Assert.Equal(new HashSet<object>(ids), new HashSet<object>(main.OpenedIds));
            });
        }

        [Fact]
        public void WatchedFolderSearchFormIsNarrowedByTheCategoryPickList()
        {
            string description = Unique("folder");
            ArchiveCategory[] categories = { NewCategory(Unique("category")), NewCategory(Unique("category")) };
            List<object> ids = new List<object>();
            foreach (ArchiveCategory category in categories)
            {
                WatchedFolder folder = category.ChildRelatedWatchedFolderList.AddNew();
                folder.Description = description;
                Repository().SaveWatchedFolder(folder);
                ids.Add(folder.ObjectId);
            }

            InMainWindow(() => new WatchedFolderSearchForm(), (main, form) =>
            {
                var control = ((WatchedFolderSearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.description_LftbTextEdit.EditValue = description;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                control.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = categories[1].ObjectId.Value;
                Click(form, "Find");
                Assert.Equal(ids[1], ((WatchedFolder)Assert.Single(Rows(control.mainGridView))).ObjectId);

                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(EntityClass.WatchedFolder, Assert.Single(main.OpenedClasses));
                Assert.Equal(new[] { ids[1] }, main.OpenedIds);
            });
        }

        [Fact]
        public void ArchivedFileSearchFormFindsByCategoryOpensTheSelectionAndClears()
        {
            string description = Unique("scan");
            ArchiveCategory[] categories = { NewCategory(Unique("category")), NewCategory(Unique("category")) };
            List<object> ids = new List<object>();
            foreach (ArchiveCategory category in categories)
            {
                ArchivedFile file = category.ChildRelatedArchivedFileList.AddNew();
                file.Description = description;
                file.FileAttachment = new FileAttachment("SCAN.PDF", new byte[] { 1 });
                Repository().SaveArchivedFile(file);
                ids.Add(file.ObjectId);
            }

            InMainWindow(() => new ArchivedFileSearchForm(), (main, form) =>
            {
                var control = ((ArchivedFileSearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.description_LftbTextEdit.EditValue = description;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                control.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = categories[0].ObjectId.Value;
                Click(form, "Find");
                Assert.Equal(ids[0], ((ArchivedFile)Assert.Single(Rows(control.mainGridView))).ObjectId);

                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(EntityClass.ArchivedFile, Assert.Single(main.OpenedClasses));
                Assert.Equal(new[] { ids[0] }, main.OpenedIds);

                Click(form, "Clear");
                Assert.Null(control.description_LftbTextEdit.EditValue);
                Assert.Null(control.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue);
                Assert.Equal(0, control.mainGridView.RowCount);
            });
        }

        [Fact]
        public void ArchiveCategorySearchFormFindsByNameAndOpensTheSelection()
        {
            string name = Unique("category");
            ArchiveCategory[] categories = { NewCategory(name + " a"), NewCategory(name + " b") };

            InMainWindow(() => new ArchiveCategorySearchForm(), (main, form) =>
            {
                var control = ((ArchiveCategorySearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.categoryName_LftbTextEdit.EditValue = name;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                OpenRows(form, control.mainGridView, row => ((ArchiveCategory)row).CategoryName == name + " b");
                Assert.Equal(EntityClass.ArchiveCategory, Assert.Single(main.OpenedClasses));
                Assert.Equal(new object[] { categories[1].ObjectId }, main.OpenedIds);
            });
        }

        [Fact]
        public void TextWithoutAWildcardIsFoundAnywhereAndAPatternIsTakenAsTyped()
        {
            // GetTextFilterValue: "scan" becomes "%scan%"; "tax%" stays a starts-with pattern.
            string word = Unique("tax").Replace(" ", "");
            NewCategory(word + " first");
            NewCategory("x" + word + " second");

            InMainWindow(() => new ArchiveCategorySearchForm(), (main, form) =>
            {
                var control = ((ArchiveCategorySearchForm)form).entitySearchControl;
                control.categoryName_LftbTextEdit.EditValue = word;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                control.categoryName_LftbTextEdit.EditValue = word + "%";
                Click(form, "Find");
                Assert.Equal(word + " first", ((ArchiveCategory)Assert.Single(Rows(control.mainGridView))).CategoryName);
            });
        }

        [Fact]
        public void OpenWithNothingSelectedRaisesNoSelection()
        {
            InMainWindow(() => new WatchedFolderSearchForm(), (main, form) =>
            {
                bool raised = false;
                form.EntitySearchControl.EntityObjectSelectionEvent += delegate { raised = true; };
                ((WatchedFolderSearchForm)form).entitySearchControl.description_LftbTextEdit.EditValue = Unique("nothing");
                Click(form, "Find");
                Click(form, "Open");
                Assert.False(raised);
                Assert.Empty(main.OpenedClasses);
            });
        }
    }
}
