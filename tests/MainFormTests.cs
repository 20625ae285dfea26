/*
 * Drives the main forms the way a user would and checks the results in the database. Each test
 * runs inside OnScreen and creates its rows through the repository. It then opens a form with
 * Open, which sets the root panel's binding source to the list and shows the form. Helpers act on
 * the form: Type sets a focused editor's inner text box, Pick sets a lookup's combo index, Append
 * clicks the navigator, and Tool raises a toolbar button click by reflection. Each helper ends
 * with Pump so that queued messages run before the next step. Modal message boxes and file dialogs
 * are answered by a WinForms timer, whose ticks run inside the modal loop.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;
using Belvevo.BelvevoFileArchive.WinPL.MainForms;
using DevExpress.XtraEditors;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.Helpers;
using static Belvevo.BelvevoFileArchive.Tests.RepositoryTests;
using WinPLPanelControl = Belvevo.BelvevoFileArchive.WinPL.PanelControl;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The main forms opened on lists from the repository, as the main window opens them, and
    /// driven through their editors, navigators and toolbars; the results checked in the database.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void CategoryFormAppendsANamedCategoryAndSavesIt()
        {
            // Forms need the STA thread that OnScreen provides. An assertion failing inside the
            // lambda is rethrown by OnScreen after the forms are closed.
            OnScreen(() =>
            {
                string name = Unique("category");
                // The form is given the result of a category search with no condition, as its
                // starting list.
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), Repository().FindArchiveCategory(-1, null));
                var panel = form.parentArchiveCategoryPanelControl;
                // Append adds a new row that the editors then show. The typed name goes into that
                // row, and Save stores it.
                Append(panel);
                Type(panel.categoryName_LtbTextEdit, name);
                Tool(panel, "Save");

                // After the save, the form's selected item carries the ObjectId it was stored
                // under, and the list box shows its name.
                Assert.Equal(name, Repository().GetArchiveCategory(form.SelectedItem.ObjectId.Value).CategoryName);
                Assert.Equal(name, form.objectListListBox.GetItemText(form.objectListListBox.SelectedItem));
            });
        }

        [Fact]
        public void CategoryFormRenamesACategory()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));
                // Type replaces the whole text of the editor, so the new name is the old one plus
                // " renamed".
                Type(form.parentArchiveCategoryPanelControl.categoryName_LtbTextEdit, category.CategoryName + " renamed");
                Tool(form.parentArchiveCategoryPanelControl, "Save");

                Assert.Equal(category.CategoryName + " renamed", Repository().GetArchiveCategory(category.ObjectId.Value).CategoryName);
            });
        }

        [Fact]
        public void CategoryFormDeletesACategory()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));
                Tool(form.parentArchiveCategoryPanelControl, "Delete");

                Assert.Null(Repository().GetArchiveCategory(category.ObjectId.Value));
                // The form's list held only this category, so the list box is empty after the
                // delete.
                Assert.Empty(form.objectListListBox.Items);
            });
        }

        [Fact]
        public void ARefusedDeleteIsShownAndKeepsTheCategory()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                // A folder that refers to the category makes the delete fail with a foreign key
                // error.
                NewFolder(category);
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));

                // The error is shown in a modal message box that would block Tool, so
                // CloseMessageBox closes the box and returns its text.
                Assert.Contains("foreign key", CloseMessageBox(() => Tool(form.parentArchiveCategoryPanelControl, "Delete")));
                Assert.NotNull(Repository().GetArchiveCategory(category.ObjectId.Value));
                Assert.Single(form.objectListListBox.Items);
            });
        }

        [Fact]
        public void CategoryFormSavesAWatchedFolderAddedOnItsTabWithTheCategorysId()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));
                // The folder tab is selected and the queued events are let run before its panel is
                // used.
                form.archiveCategory_XtraTabControl.SelectedTabPage = form.watchedFolder_XtraTabPage;
                Pump();
                var panel = form.childRelatedWatchedFolderPanelControl;
                Append(panel);
                Type(panel.description_LtbMemoEdit, "scanner");
                Type(panel.uncOrLocalFolder_LtbMemoEdit, "/srv/scan");
                Tool(panel, "Save");

                // The binding source's current item is the appended folder, which the save has
                // given an ObjectId. The folder must carry the id of the category the form shows.
                WatchedFolder folder = (WatchedFolder)Repository().GetWatchedFolder(((WatchedFolder)panel.bindingSource.Current).ObjectId.Value);
                Assert.Equal("/srv/scan", folder.UncOrLocalFolder);
                Assert.Equal(category.ArchiveCategoryId, folder.ArchiveCategoryId);
            });
        }

        [Fact]
        public void CategoryFormShowsItsArchivedFilesReadOnly()
        {
            OnScreen(() =>
            {
                ArchivedFile file = NewFile(NewCategory(Unique("category")), null);
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(file.ParentRelatedArchiveCategoryEntityObject.CategoryName));
                var panel = form.childRelatedArchivedFilePanelControl;
                // The file panel is read-only, so the Append adds no row: the binding source still
                // holds only the saved file.
                Append(panel);

                Assert.Equal(new object[] { file.ObjectId }, panel.bindingSource.Cast<ArchivedFile>().Select(f => (object)f.ObjectId).ToArray());
                Assert.True(panel.description_LtbMemoEdit.Properties.ReadOnly);
                Assert.True(panel.description_GridColumn.OptionsColumn.ReadOnly);
            });
        }

        [Fact]
        public void MovingToACategoryWithFewerFilesShowsItsFirstFile()
        {
            OnScreen(() =>
            {
                string name = Unique("category");
                // "a" gets two files and "b" one, and the common prefix lets FindCategories list
                // both.
                ArchiveCategory longer = NewCategory(name + " a"), shorter = NewCategory(name + " b");
                NewFile(longer, null);
                NewFile(longer, null);
                ArchivedFile first = NewFile(shorter, null);
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategories(name));
                var panel = form.childRelatedArchivedFilePanelControl;
                Select(form, longer);
                // Next moves the file navigator to position 1 in "a". "b" has only one file, so
                // after the switch, position 1 does not exist and the panel must show position 0.
                panel.dataNavigator.PerformClick(panel.dataNavigator.Buttons.Next);
                Select(form, shorter);

                Assert.Equal(0, panel.bindingSource.Position);
                Assert.Equal(first.ObjectId, ((ArchivedFile)panel.bindingSource.Current).ObjectId);
            });
        }

        [Fact]
        public void ACategoryWithoutFilesOrFoldersShowsEmptyFileEditorsAndAnEmptyFolderGrid()
        {
            OnScreen(() =>
            {
                string name = Unique("category");
                ArchiveCategory full = NewCategory(name + " a"), empty = NewCategory(name + " b");
                NewFile(full, null);
                NewFolder(full);
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategories(name));
                form.archiveCategory_XtraTabControl.SelectedTabPage = form.watchedFolder_XtraTabPage;
                // The folder panel is switched to its grid view. This way, the empty category is
                // checked against a grid that showed a row for the full one.
                Tool(form.childRelatedWatchedFolderPanelControl, "GridView");
                Select(form, full);
                Select(form, empty);

                // When moving from "full" to "empty", the file editors must be cleared and not
                // keep the last file, and the folder grid must have no rows.
                Assert.Null(form.childRelatedArchivedFilePanelControl.description_LtbMemoEdit.EditValue);
                Assert.Equal(0, form.childRelatedWatchedFolderPanelControl.GridView.RowCount);
            });
        }

        [Fact]
        public void RefreshShowsANameChangedInTheDatabase()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));
                // The name is changed through the repository, behind the form; only Refresh makes
                // the form show it.
                category.CategoryName += " renamed";
                Repository().SaveArchiveCategory(category);
                Tool(form.parentArchiveCategoryPanelControl, "Refresh");

                Assert.Equal(category.CategoryName, form.parentArchiveCategoryPanelControl.categoryName_LtbTextEdit.EditValue);
                Assert.Equal(category.CategoryName, form.objectListListBox.GetItemText(form.objectListListBox.Items[0]));
            });
        }

        [Fact]
        public void EachViewModeShowsTheSameRows()
        {
            OnScreen(() =>
            {
                // Two categories share the prefix, so the Like search with "%" returns exactly
                // these two.
                string name = Unique("category");
                NewCategory(name + " a");
                NewCategory(name + " b");
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), Repository().FindArchiveCategory(-1, new SearchCondition()
                    .AppendSearchCondition(ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Like, name + "%")));
                var panel = form.parentArchiveCategoryPanelControl;
                Tool(panel, "GridView");
                string[] grid = Rows(panel.GridView, panel.categoryName_GridColumn);
                Tool(panel, "CardView");
                string[] cards = Rows(panel.CardView, panel.categoryName_GridColumn1);

                // The grid rows are sorted only for the first comparison. The card rows and the
                // binding source must match the grid in the same order.
                Assert.Equal(new[] { name + " a", name + " b" }, grid.OrderBy(s => s).ToArray());
                Assert.Equal(grid, cards);
                Assert.Equal(grid, panel.bindingSource.Cast<ArchiveCategory>().Select(c => c.CategoryName).ToArray());
            });
        }

        [Fact]
        public void ACategorySavedWithABlankNameIsListedAsBlank()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                ArchiveCategoryMainForm form = Open(new ArchiveCategoryMainForm(), FindCategory(category.CategoryName));
                // A name of spaces only is saved, and after Refresh, the list box shows it as
                // "<blank>".
                Type(form.parentArchiveCategoryPanelControl.categoryName_LtbTextEdit, "   ");
                Tool(form.parentArchiveCategoryPanelControl, "Save");
                Tool(form.parentArchiveCategoryPanelControl, "Refresh");

                Assert.Equal("<blank>", form.objectListListBox.GetItemText(form.objectListListBox.Items[0]));
                // Unlike the other tests, this one deletes its category, so no blank-named
                // category stays in the database.
                Repository().DeleteArchiveCategory(form.SelectedItem);
            });
        }

        [Fact]
        public void ArchivedFileFormSavesItsDescriptionAndTheCategoryAndFolderPickedInTheLookups()
        {
            OnScreen(() =>
            {
                // The folder belongs to this category, while the file starts in another one, so
                // both lookups must change for the assertions to pass.
                ArchiveCategory category = NewCategory(Unique("category"));
                WatchedFolder folder = NewFolder(category);
                ArchivedFile file = NewFile(NewCategory(Unique("category")), null);
                ArchivedFileMainForm form = Open(new ArchivedFileMainForm(), FindFile(file));
                var panel = form.parentArchivedFilePanelControl;
                Type(panel.description_LtbMemoEdit, "described");
                Pick(panel.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit, category.ObjectId);
                Pick(panel.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit, folder.ObjectId);
                Tool(panel, "Save");

                ArchivedFile saved = (ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value);
                Assert.Equal("described", saved.Description);
                Assert.Equal(category.ArchiveCategoryId, saved.ArchiveCategoryId);
                Assert.Equal(folder.WatchedFolderId, saved.WatchedFolderId);
            });
        }

        [Fact]
        public void ALookupMovedByAKeySavesTheRowItMovedTo()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                NewFolder(category);
                // The category has one folder and the file has none, so the lookup starts with no
                // row chosen.
                ArchivedFile file = NewFile(category, null);
                ArchivedFileMainForm form = Open(new ArchivedFileMainForm(), FindFile(file));
                var panel = form.parentArchivedFilePanelControl;
                LookUpEdit lookup = panel.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit;
                ComboBox combo = lookup.Controls.OfType<ComboBox>().First();
                combo.Focus();
                // The protected Control.OnKeyDown is called by reflection to send the Up key to
                // the lookup's combo box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(combo, new object[] { new KeyEventArgs(Keys.Up) });
                Tool(panel, "Save");

                // The test does not fix which row the key reaches. It checks that the saved folder
                // is the row at the combo's resulting index.
                WatchedFolder moved = (WatchedFolder)((IList)lookup.Properties.DataSource)[combo.SelectedIndex];
                Assert.Equal(moved.WatchedFolderId, ((ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value)).WatchedFolderId);
            });
        }

        [Fact]
        public void ArchivedFileFormAttachesAFileAndSavesItBackToAFile()
        {
            // Spaces are replaced in the unique name to form a temporary file name. The file is
            // written before OnScreen, and the saved copy is read after it.
            string attached = Path.Combine(Path.GetTempPath(), Unique("attach").Replace(' ', '_') + ".txt");
            string savedBack = attached + ".back";
            File.WriteAllBytes(attached, new byte[] { 7, 8, 9 });
            OnScreen(() =>
            {
                ArchivedFile file = NewFile(NewCategory(Unique("category")), null);
                ArchivedFileMainForm form = Open(new ArchivedFileMainForm(), FindFile(file));
                var edit = form.parentArchivedFilePanelControl.fileAttachment_FaeFileAttachmentEdit;
                // With no attachment yet, the editor's Save button is disabled.
                Assert.False(edit.Properties.Buttons.First(b => "Save".Equals(b.Tag)).Enabled);
                // Attach opens a file dialog, and ClickThroughFileDialog types the path into it
                // and presses Open.
                ClickThroughFileDialog(edit, "Attach", attached);
                Tool(form.parentArchivedFilePanelControl, "Save");

                ArchivedFile saved = (ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value);
                Assert.Equal(Path.GetFileName(attached), saved.FileAttachment.FileName);
                Assert.Equal(new byte[] { 7, 8, 9 }, saved.FileAttachment.Data);

                // The form is opened again on a fresh copy from the repository, so the attachment
                // saved back comes from the database.
                form = Open(new ArchivedFileMainForm(), FindFile(file));
                ClickThroughFileDialog(form.parentArchivedFilePanelControl.fileAttachment_FaeFileAttachmentEdit, "Save", savedBack);
            });
            // The copy is read only after OnScreen returns, by which point the dialog's save has
            // finished on the screen thread.
            Assert.Equal(new byte[] { 7, 8, 9 }, File.ReadAllBytes(savedBack));
            File.Delete(attached);
            File.Delete(savedBack);
        }

        [Fact]
        public void ArchivedFileFormDeletesAFile()
        {
            OnScreen(() =>
            {
                ArchivedFile file = NewFile(NewCategory(Unique("category")), null);
                ArchivedFileMainForm form = Open(new ArchivedFileMainForm(), FindFile(file));
                Tool(form.parentArchivedFilePanelControl, "Delete");

                Assert.Null(Repository().GetArchivedFile(file.ObjectId.Value));
            });
        }

        [Fact]
        public void WatchedFolderFormSavesPathDescriptionAndPickedCategoryAndShowsItsFiles()
        {
            OnScreen(() =>
            {
                ArchiveCategory category = NewCategory(Unique("category"));
                // The folder belongs to a second category. Picking the first category is therefore
                // a real change, and the file made in it with this folder should appear in the
                // folder's file panel.
                WatchedFolder folder = NewFolder(NewCategory(Unique("category")));
                ArchivedFile file = NewFile(category, folder);
                WatchedFolderMainForm form = Open(new WatchedFolderMainForm(), Repository().FindWatchedFolder(-1, new SearchCondition()
                    .AppendSearchCondition(WatchedFolderPropertyName.UncOrLocalFolder, SearchConditionExpressionOperator.Equal, folder.UncOrLocalFolder)));
                var panel = form.parentWatchedFolderPanelControl;
                Type(panel.uncOrLocalFolder_LtbMemoEdit, folder.UncOrLocalFolder + "/moved");
                Type(panel.description_LtbMemoEdit, "moved");
                Pick(panel.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit, category.ObjectId);
                Tool(panel, "Save");

                WatchedFolder saved = (WatchedFolder)Repository().GetWatchedFolder(folder.ObjectId.Value);
                Assert.Equal(folder.UncOrLocalFolder + "/moved", saved.UncOrLocalFolder);
                Assert.Equal("moved", saved.Description);
                Assert.Equal(category.ArchiveCategoryId, saved.ArchiveCategoryId);
                Assert.Equal(new object[] { file.ObjectId },
                    form.childRelatedArchivedFilePanelControl.bindingSource.Cast<ArchivedFile>().Select(f => (object)f.ObjectId).ToArray());
            });
        }

        [Fact]
        public void ActivityLogFormBrowsesEditsAndSaves()
        {
            OnScreen(() =>
            {
                string type = Unique("type");
                // Both logs have the same type, so the search lists exactly these two.
                ActivityLog first = NewLog(type), second = NewLog(type);
                ActivityLogMainForm form = Open(new ActivityLogMainForm(), Repository().FindActivityLog(-1, new SearchCondition()
                    .AppendSearchCondition(ActivityLogPropertyName.ActivityType, SearchConditionExpressionOperator.Equal, type)));
                var panel = form.parentActivityLogPanelControl;
                panel.dataNavigator.PerformClick(panel.dataNavigator.Buttons.Next);
                Pump();
                ActivityLog shown = (ActivityLog)panel.bindingSource.Current;
                // Moving with the navigator also moves the list box's selection, to index 1.
                Assert.Equal(1, form.objectListListBox.SelectedIndex);
                Type(panel.activityDetails_LtbMemoEdit, "edited");
                Tool(panel, "Save");

                Assert.Equal("edited", ((ActivityLog)Repository().GetActivityLog(shown.ObjectId.Value)).ActivityDetails);
                // The order of the two logs is not fixed, so only membership is checked for the
                // one shown.
                Assert.Contains(shown.ObjectId, new[] { first.ObjectId, second.ObjectId });
            });
        }

        [Fact]
        public void TheGridsNewItemRowKeepsOnlyAnEditedRowAndSaveStoresIt()
        {
            OnScreen(() =>
            {
                string type = Unique("type");
                // OpenLogGrid saves one log, so the grid has a row 0 besides its new-item row.
                var panel = OpenLogGrid(type).parentActivityLogPanelControl;
                DataGridView grid = panel.GridView.DataGridView;
                // An editor is opened on the new-item row and left without typing. Moving back
                // onto the new-item row must not keep a row, so the binding source still holds
                // only the saved log.
                EditNewItemRow(grid, null);
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                Pump();
                Assert.Single(panel.bindingSource);

                // This time the type is typed into the first cell before moving to row 0. After
                // Save, two logs of the type exist, which shows that the typed row was stored with
                // it.
                EditNewItemRow(grid, type);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Pump();
                Tool(panel, "Save");
                Assert.Equal(2, FindLogs(type).Count);
            });
        }

        [Fact]
        public void LeavingTheGridFromItsNewItemRowOrSavingThereStoresOnlyATypedRow()
        {
            OnScreen(() =>
            {
                string type = Unique("type");
                ActivityLogMainForm form = OpenLogGrid(type);
                var panel = form.parentActivityLogPanelControl;
                DataGridView grid = panel.GridView.DataGridView;
                grid.Focus();
                EditNewItemRow(grid, null);
                // Focus moves from the untouched new-item row to the list box, and Save must not
                // store an empty row.
                form.objectListListBox.Focus();
                Pump();
                Tool(panel, "Save");
                Assert.Single(FindLogs(type));

                // A row typed and saved while still on the new-item row is stored: two logs.
                EditNewItemRow(grid, type);
                Tool(panel, "Save");
                Assert.Equal(2, FindLogs(type).Count);
            });
        }

        /// <summary>A log of the type, shown in its main form's grid view.</summary>
        private static ActivityLogMainForm OpenLogGrid(string type)
        {
            // The saved log gives the grid a row 0 that the tests can move to.
            NewLog(type);
            ActivityLogMainForm form = Open(new ActivityLogMainForm(), FindLogs(type));
            Tool(form.parentActivityLogPanelControl, "GridView");
            return form;
        }

        /// <summary>Opens an editor on the grid's new-item row and types the text into it, if one is given.</summary>
        private static void EditNewItemRow(DataGridView grid, string text)
        {
            // BeginEdit(true) opens the cell's editor with its text selected.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            grid.BeginEdit(true);
            if (text != null)
            {
                // The editing control holds child controls, and the text box of the first visible
                // one takes the typed text.
                grid.EditingControl.Controls.Cast<Control>().First(c => c.Visible).Controls.OfType<TextBox>().First().Text = text;
            }
            Pump();
        }

        private static IEntityList FindLogs(string type)
        {
            return Repository().FindActivityLog(-1, new SearchCondition()
                .AppendSearchCondition(ActivityLogPropertyName.ActivityType, SearchConditionExpressionOperator.Equal, type));
        }

        private static IEntityList FindCategory(string name)
        {
            return Repository().FindArchiveCategory(-1, new SearchCondition()
                .AppendSearchCondition(ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Equal, name));
        }

        private static IEntityList FindCategories(string prefix)
        {
            return Repository().FindArchiveCategory(-1, new SearchCondition()
                .AppendSearchCondition(ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Like, prefix + "%"));
        }

        internal static IEntityList FindFile(ArchivedFile file)
        {
            // The list holds a fresh copy from the repository, so the form edits an object
            // separate from the test's own.
            IEntityList list = Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);
            list.Add(Repository().GetArchivedFile(file.ObjectId.Value));
            return list;
        }

        internal static ArchivedFile NewFile(ArchiveCategory category, WatchedFolder folder)
        {
            // AddNew on the category's child list ties the file to the category. Adding it to the
            // folder's list ties it to the folder before the single save.
            ArchivedFile file = category.ChildRelatedArchivedFileList.AddNew();
            file.Description = Unique("scan");
            if (folder != null)
            {
                folder.ChildRelatedArchivedFileList.Add(file);
            }
            Repository().SaveArchivedFile(file);
            return file;
        }

        internal static ActivityLog NewLog(string type)
        {
            // The log is made through the class factory and has only its type set before it is
            // saved.
            ActivityLog log = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);
            log.ActivityType = type;
            Repository().SaveActivityLog(log);
            return log;
        }

        /// <summary>Gives the form its list as the main window does, and shows it.</summary>
        private static T Open<T>(T form, IEntityList list) where T : EntityMainForm
        {
            form.rootPanelControl.bindingSource.DataSource = list;
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Clicks the category in the form's list.</summary>
        private static void Select(EntityMainForm form, ArchiveCategory category)
        {
            // FindIndex gives -1 for a category that is not listed. That value clears the list
            // box's selection instead of throwing.
            form.objectListListBox.SelectedIndex = form.rootPanelControl.bindingSource.Cast<ArchiveCategory>().ToList().FindIndex(c => c.ObjectId == category.ObjectId);
            Pump();
        }

        internal static void Append(EntityPanelControl panel)
        {
            panel.dataNavigator.PerformClick(panel.dataNavigator.Buttons.Append);
            Pump();
        }

        /// <summary>Types into the editor's text box.</summary>
        internal static void Type(TextEdit edit, string text)
        {
            // The editor's inner text box is focused first, so the text is set in the focused
            // editor as when typed.
            TextBox box = edit.Controls.OfType<TextBox>().First();
            box.Focus();
            box.Text = text;
            Pump();
        }

        /// <summary>Picks the row of the lookup's list whose ObjectId is objectId, as a user does in its drop-down.</summary>
        private static void Pick(LookUpEdit edit, object objectId)
        {
            ComboBox combo = edit.Controls.OfType<ComboBox>().First();
            IList rows = (IList)edit.Properties.DataSource;
            combo.Focus();
            // The lookup rows are read through reflection on ObjectId, since the lookups list
            // different entity types. If no row matches, FindIndex gives -1.
            combo.SelectedIndex = rows.Cast<object>().ToList().FindIndex(row => objectId.Equals(row.GetType().GetProperty("ObjectId").GetValue(row)));
            Pump();
        }

        /// <summary>Clicks the panel's toolbar button with that tag.</summary>
        internal static void Tool(WinPLPanelControl panel, string tag)
        {
            // The protected ToolBar.OnButtonClick is called by reflection, which raises the
            // ButtonClick event for the tagged button. A button whose Tag is not equal to the
            // given tag is never matched.
            ToolBarButton button = panel.toolBar.Buttons.Cast<ToolBarButton>().First(b => tag.Equals(b.Tag));
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(panel.toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
            Pump();
        }

        /// <summary>Does the action and closes the message box it shows; the box's text, null when none was shown.</summary>
        private static string CloseMessageBox(Action action)
        {
            string shown = null;
            // The WinForms timer ticks on this screen thread. While the action waits in the
            // message box's modal loop, that loop runs the ticks, every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // The message box is taken to be the first open form that is modal and visible.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box != null)
                {
                    // The text is read by reflection from a non-public field of the box's form,
                    // and then the box is closed so that the action can return.
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            action();
            // The timer is stopped once the action returns. If no box appeared, shown stays null.
            timer.Stop();
            return shown;
        }

        private static string[] Rows(DevExpress.XtraGrid.Views.Base.ColumnView view, DevExpress.XtraGrid.Columns.GridColumn column)
        {
            Pump();
            // Pump lets the view lay out its rows before RowCount is read. Each cell of the column
            // is cast to string.
            return Enumerable.Range(0, view.RowCount).Select(row => (string)view.GetRowCellValue(row, column)).ToArray();
        }

        /// <summary>
        /// Clicks the editor's button and, in the file dialog it opens, types the path and
        /// presses the dialog's Open or Save button.
        /// </summary>
        private static void ClickThroughFileDialog(ButtonEdit edit, string tag, string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            // Ticks arrive while the editor's click waits in the file dialog. A tick returns
            // without acting until a visible form other than a main form contains a DropDown-style
            // combo box, which is taken as the dialog's file name box.
            timer.Tick += delegate
            {
                ComboBox fileName = Application.OpenForms.Cast<Form>().Where(f => !(f is EntityMainForm) && f.Visible)
                    .SelectMany(Descendants).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName == null)
                {
                    return;
                }
                // The timer is stopped before the path is typed, so later ticks cannot act on the
                // same dialog again.
                timer.Stop();
                Form dialog = fileName.FindForm();
                fileName.Text = path;
                // "&" is removed from button texts before they are compared. Attach presses Open,
                // and any other tag presses Save.
                Descendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == (tag == "Attach" ? "Open" : "Save")).PerformClick();
            };
            timer.Start();
            // The editor button with the tag opens the dialog, and this call returns once the
            // timer's tick has pressed the dialog's button.
            edit.PerformClick(edit.Properties.Buttons.First(b => tag.Equals(b.Tag)));
            Pump();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // Walks the control tree depth first, yielding each child before its own descendants.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
