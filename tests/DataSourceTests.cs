/*
 * Runs the generated data sources (plain and buffered) against the database, with categories,
 * files and folders made through the RepositoryTests helpers and NewFolder. Each test changes rows
 * through a data source and reads them back through the same source or the repository. Plain
 * sources return the number of rows affected: 1 when a change is applied, 0 when an update is made
 * from a copy read before a newer edit. A buffered source with AutoCommit off holds inserts,
 * updates and delete marks until Commit. The class also checks the static DataTable and CSV
 * exports and Insert's refusal of stored objects.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.Helpers;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The data sources used as their callers use them, against the private database.
    /// </summary>
    public class DataSourceTests
    {
        /// <summary>
        /// Insert returns the new row's identifier, and Select(id) returns a list whose first item
        /// is that row. After Delete, the same Select gives an empty list rather than throwing.
        /// </summary>
        [Fact]
        public void PlainSourceInsertsSelectsUpdatesAndDeletes()
        {
            ArchiveCategory category = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            WatchedFolderDataSource folders = new WatchedFolderDataSource();
            // The folder is made with save false, so this Insert is what stores it; an object that
            // is already stored would make Insert throw, as the last test shows.
            WatchedFolderIdentifier id = folders.Insert(NewFolder(category, "/srv/in", false));

            WatchedFolder stored = folders.Select(id)[0];
            Assert.Equal(category.ArchiveCategoryId, stored.ArchiveCategoryId);
            stored.Description = "scanner";
            Assert.Equal(1, folders.Update(stored));
            // Selecting again reads the row back from the database, so the assertion checks the
            // stored description and not the edited object.
            stored = folders.Select(id)[0];
            Assert.Equal("scanner", stored.Description);

            Assert.Equal(1, folders.Delete(stored));
            Assert.Empty(folders.Select(id));
        }

        /// <summary>
        /// The same check is made for three sources: a copy is selected before a newer edit is
        /// saved, then changed and updated. The update returns 0 and the newer value stays stored.
        /// </summary>
        [Fact]
        public void PlainUpdateOfAnOutdatedCopyReturnsZeroAndKeepsTheNewerEdit()
        {
            ArchiveCategory category = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            ArchiveCategoryDataSource categories = new ArchiveCategoryDataSource();
            // The category was saved by NewCategory, so its ObjectId has a value that serves as
            // the identifier for Select.
            ArchiveCategoryIdentifier categoryId = category.ObjectId.Value;
            ArchiveCategory stale = categories.Select(categoryId)[0];
            category.CategoryName = "newer";
            Assert.Equal(1, categories.Update(category));
            stale.CategoryName = "older";
            Assert.Equal(0, categories.Update(stale));
            Assert.Equal("newer", categories.Select(categoryId)[0].CategoryName);

            // The file is saved through the repository first, so the data source only selects and
            // updates it.
            ArchivedFile file = category.ChildRelatedArchivedFileList.AddNew();
            RepositoryTests.Repository().SaveArchivedFile(file);
            ArchivedFileDataSource files = new ArchivedFileDataSource();
            ArchivedFile staleFile = files.Select(file.ObjectId.Value)[0];
            file.Description = "newer";
            Assert.Equal(1, files.Update(file));
            staleFile.Description = "older";
            Assert.Equal(0, files.Update(staleFile));
            Assert.Equal("newer", files.Select(file.ObjectId.Value)[0].Description);

            // NewFolder saves by default, so the folder already has an ObjectId to select by.
            WatchedFolder folder = NewFolder(category);
            WatchedFolderDataSource folders = new WatchedFolderDataSource();
            WatchedFolder staleFolder = folders.Select(folder.ObjectId.Value)[0];
            folder.Description = "newer";
            Assert.Equal(1, folders.Update(folder));
            staleFolder.Description = "older";
            Assert.Equal(0, folders.Update(staleFolder));
            Assert.Equal("newer", folders.Select(folder.ObjectId.Value)[0].Description);
        }

        [Fact]
        public void BufferedSourceCommitsInsertsUpdatesAndDeleteMarks()
        {
            ArchiveCategory category = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            WatchedFolderBufferedDataSource buffer = new WatchedFolderBufferedDataSource();
            // With AutoCommit off, both inserts stay in the buffer until the Commit below.
            buffer.AutoCommit = false;
            buffer.Insert(NewFolder(category, "/srv/kept", false));
            buffer.Insert(NewFolder(category, "/srv/dropped", false));
            buffer.Commit();

            // The assertions rely on Select returning the folders in insertion order: index 0 is
            // "/srv/kept" and index 1 is "/srv/dropped".
            WatchedFolderList selected = buffer.Select();
            selected[0].Description = "changed";
            buffer.Update(selected[0]);
            buffer.Delete(selected[1]);
            buffer.Commit();

            // After the second Commit, the delete mark has removed one folder from the buffer,
            // leaving 1.
            Assert.Equal(1, buffer.Count());
            // Searching by the category's id, which is unique to this test, returns only this
            // test's folders. The one left must be the kept folder with the changed description.
            WatchedFolderList stored = (WatchedFolderList)RepositoryTests.Repository().FindWatchedFolder(-1, new SearchCondition().AppendSearchCondition(
                WatchedFolderPropertyName.WatchedFolderArchiveCategoryId, SearchConditionExpressionOperator.Equal, category.ObjectId));
            Assert.Single(stored);
            Assert.Equal("/srv/kept", stored[0].UncOrLocalFolder);
            Assert.Equal("changed", stored[0].Description);
        }

        [Fact]
        public void BufferedUpdateOfADescriptionKeepsTheStoredAttachment()
        {
            ArchivedFile file = RepositoryTests.NewCategory(RepositoryTests.Unique("category")).ChildRelatedArchivedFileList.AddNew();
            file.FileAttachment = new FileAttachment("scan.pdf", new byte[] { 1, 2, 3 });
            RepositoryTests.Repository().SaveArchivedFile(file);
            // AutoCommit keeps its default and no Commit is called, so the test expects Update to
            // reach the database at once.
            ArchivedFileBufferedDataSource buffer = new ArchivedFileBufferedDataSource();
            // Find loads the file by its identifier into the buffer, so Select()[0] is that file.
            buffer.Find((ArchivedFileIdentifier)file.ObjectId);

            ArchivedFile selected = buffer.Select()[0];
            selected.Description = "described";
            buffer.Update(selected);

            ArchivedFile stored = (ArchivedFile)RepositoryTests.Repository().GetArchivedFile(file.ObjectId.Value);
            Assert.Equal("described", stored.Description);
            // Only the description is changed, and the stored attachment bytes must survive the
            // update unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, stored.FileAttachment.Data);
        }

        [Fact]
        public void ExportsToDataTableAndCsv()
        {
            // The unique name makes the Equal search below match exactly one category.
            string name = RepositoryTests.Unique("category");
            ArchiveCategory category = RepositoryTests.NewCategory(name);
            ArchiveCategoryList found = new ArchiveCategoryDataSource().Select(-1, new SearchCondition().AppendSearchCondition(
                ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Equal, name), null);

            // The DataTable's columns are named after the entity's properties, as the indexers
            // below read them.
            DataTable table = ArchiveCategoryDataSource.ExportToDataTable(found);
            Assert.Single(table.Rows);
            Assert.Equal(category.ArchiveCategoryId, table.Rows[0]["ArchiveCategoryId"]);
            Assert.Equal(name, table.Rows[0]["CategoryName"]);

            StringCollection csv = ArchiveCategoryDataSource.ExportToCSV(found);
            // There is one header line and then one line per entity, so one category gives 2
            // lines.
            Assert.Equal(2, csv.Count);
            Assert.Equal("ArchiveCategoryId,CategoryName,CreateTimestamp,CreateUser,LastUpdateTimestamp,UpdateId,LastUpdateUser", csv[0]);
            string[] fields = csv[1].Split(',');
            // Fields 2 and 4 are timestamps and are skipped. Field 3 and field 6 are the create
            // and update users, and field 5 is the UpdateId, which is 1 after a single save.
            Assert.Equal(new[] { category.ArchiveCategoryId.ToString(), name, "tests", "1", "tests" }, new[] { fields[0], fields[1], fields[3], fields[5], fields[6] });
        }

        [Fact]
        public void InsertRefusesAnObjectThatIsNotNew()
        {
            ArchiveCategory stored = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            // An object that has already been saved is not new, so Insert throws
            // InvalidOperationException with this exact message.
            InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => new ArchiveCategoryDataSource().Insert(stored));
            Assert.Equal("Only new entity objects can be added.", error.Message);
        }
    }
}
