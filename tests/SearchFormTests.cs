/*
 * Opens each entity's search form from the MainWindow Find menu and drives it through its filter
 * editors and toolbar, checking the rows that Find puts in the grid and the main forms that Open
 * creates. Each test first saves its own rows with Unique values, so a filtered Find can be
 * checked by exact counts. Toolbar presses are followed by DoEvents so their effects show before
 * assertions. Row selection is set directly on the grid's DataGridView, and the opened main form
 * is read back through its binding source, comparing the bound objects' ObjectIds as a set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;
using Belvevo.BelvevoFileArchive.WinPL.MainForms;
using Belvevo.BelvevoFileArchive.WinPL.SearchForms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.Helpers;
using static Belvevo.BelvevoFileArchive.Tests.RepositoryTests;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The search forms as the program shows them: opened from the main window's Find menu, driven
    /// through the toolbar's Find, Clear and Open against the private database, opening main forms.
    /// Needs a display (Xvfb).
    /// </summary>
    public class SearchFormTests
    {
        // Opens the search form from the program's main window's Find menu, on the screen thread.
        private static void InMainWindow(string findEntry, Action<MainWindow, EntitySearchForm> body)
        {
            OnScreen(() =>
            {
                MainWindow main = new MainWindow();
                main.Show();
                ClickMenu(main, "&Find", findEntry);
                // The search form is taken to be the active MDI child, so the menu click must
                // leave the form it opened active.
                body(main, (EntitySearchForm)main.ActiveMdiChild);
            });
        }

        // The ids of the objects of the one main form of that type that Open opened.
        private static HashSet<object> Opened<T>(MainWindow main) where T : EntityMainForm
        {
            // Assert.Single both picks the form and checks that Open made exactly one form of that
            // type for the whole selection, not one per row.
            T form = Assert.Single(main.MdiChildren.OfType<T>());
            // ObjectId is read by reflection because the binding source is untyped and the entity
            // classes differ; boxed ids compare by value in the set.
            return new HashSet<object>(form.rootPanelControl.bindingSource.Cast<object>()
                .Select(entityObject => entityObject.GetType().GetProperty("ObjectId").GetValue(entityObject)));
        }

        private static void Click(EntitySearchForm form, string command)
        {
            foreach (Control control in form.Controls)
            {
                // Items is indexed by name, which gives null for a command no item carries, so a
                // misspelt command throws on the click.
                if (control is ToolStrip)
                    ((ToolStrip)control).Items[command].PerformClick();
            }
            // DoEvents lets messages queued by the click run before the caller checks the grid or
            // the MDI children.
            Application.DoEvents();
        }

        /// <summary>
        /// Copies the grid's row objects by index so assertions can use collection checks such as
        /// Single and NotEmpty.
        /// </summary>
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
            // Clearing first and then setting each row's Selected from the predicate leaves
            // exactly the matching rows selected, whatever the grid selected before.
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

            InMainWindow("Activity Log", (main, form) =>
            {
                var control = ((ActivityLogSearchForm)form).entitySearchControl;
                // The first Find has no filter; a non-empty grid shows that an empty filter lists
                // rows rather than none.
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                // The filter is the unique type without the upload suffix, and it still finds both
                // logs because text without a wildcard matches anywhere in the value.
                control.activityType_LftbTextEdit.EditValue = type;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                // Selecting every row and pressing Open must bring up one activity log form
                // holding both logs.
                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(new HashSet<object>(ids), Opened<ActivityLogMainForm>(main));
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
                // Both folders share one description but sit under different categories, so only
                // the category pick list can tell them apart.
                folder.Description = description;
                Repository().SaveWatchedFolder(folder);
                ids.Add(folder.ObjectId);
            }

            InMainWindow("Watched Folder", (main, form) =>
            {
                var control = ((WatchedFolderSearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.description_LftbTextEdit.EditValue = description;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                // The pick list's value is the category's id; with the description still set, only
                // the folder under the second category remains.
                control.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = categories[1].ObjectId.Value;
                Click(form, "Find");
                Assert.Equal(ids[1], ((WatchedFolder)Assert.Single(Rows(control.mainGridView))).ObjectId);

                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(new HashSet<object> { ids[1] }, Opened<WatchedFolderMainForm>(main));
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

            InMainWindow("Archived File", (main, form) =>
            {
                var control = ((ArchivedFileSearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.description_LftbTextEdit.EditValue = description;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                // Narrowing to the first category leaves only its file, so Open below can only
                // carry that one id.
                control.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = categories[0].ObjectId.Value;
                Click(form, "Find");
                Assert.Equal(ids[0], ((ArchivedFile)Assert.Single(Rows(control.mainGridView))).ObjectId);

                OpenRows(form, control.mainGridView, row => true);
                Assert.Equal(new HashSet<object> { ids[0] }, Opened<ArchivedFileMainForm>(main));

                // Clear empties both filter editors and the grid rather than running an unfiltered
                // Find.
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

            InMainWindow("Archive Category", (main, form) =>
            {
                var control = ((ArchiveCategorySearchForm)form).entitySearchControl;
                Click(form, "Find");
                Assert.NotEmpty(Rows(control.mainGridView));

                control.categoryName_LftbTextEdit.EditValue = name;
                Click(form, "Find");
                Assert.Equal(2, control.mainGridView.RowCount);

                // Only the row ending in " b" is selected, so Open must carry the selection alone,
                // not every row found.
                OpenRows(form, control.mainGridView, row => ((ArchiveCategory)row).CategoryName == name + " b");
                Assert.Equal(new HashSet<object> { categories[1].ObjectId }, Opened<ArchiveCategoryMainForm>(main));
            });
        }

        [Fact]
        public void AFindWithFewerResultsThanTheCurrentRowShowsThemFromTheFirst()
        {
            string name = Unique("category");
            NewCategory(name);
            NewCategory(Unique("category"));
            NewCategory(Unique("category"));

            InMainWindow("Archive Category", (main, form) =>
            {
                var control = ((ArchiveCategorySearchForm)form).entitySearchControl;
                Click(form, "Find");
                DataGridView grid = control.mainGridView.DataGridView;
                // The unfiltered Find returns at least the three saved categories, so putting the
                // current cell on its last row leaves it past the end of the single-row result
                // that follows.
                grid.CurrentCell = grid.Rows[control.mainGridView.RowCount - 1].Cells[0];

                control.categoryName_LftbTextEdit.EditValue = name;
                Click(form, "Find");
                Assert.Equal(name, ((ArchiveCategory)Assert.Single(Rows(control.mainGridView))).CategoryName);
                // With one row left, the current row must fall back to index 0 instead of staying
                // on a row that no longer exists.
                Assert.Equal(0, grid.CurrentCell.RowIndex);
            });
        }

        [Fact]
        public void TextWithoutAWildcardIsFoundAnywhereAndAPatternIsTakenAsTyped()
        {
            // GetTextFilterValue: "scan" becomes "%scan%"; "tax%" stays a starts-with pattern.
            string word = Unique("tax").Replace(" ", "");
            NewCategory(word + " first");
            // This name has a character before the word, so the plain word finds it anywhere while
            // the starts-with pattern leaves it out.
            NewCategory("x" + word + " second");

            InMainWindow("Archive Category", (main, form) =>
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
            InMainWindow("Watched Folder", (main, form) =>
            {
                bool raised = false;
                // The handler only records whether the selection event fired.
                form.EntitySearchControl.EntityObjectSelectionEvent += delegate { raised = true; };
                ((WatchedFolderSearchForm)form).entitySearchControl.description_LftbTextEdit.EditValue = Unique("nothing");
                // A unique description finds no folders, so Open is pressed with no row to select.
                Click(form, "Find");
                Click(form, "Open");
                // Neither a selection event nor any main form may follow an Open with an empty
                // selection.
                Assert.False(raised);
                Assert.Empty(main.MdiChildren.OfType<EntityMainForm>());
            });
        }
    }
}
