/*
 * Exercises the DAL repository from Global.ClassFactory against the database: saves, loads, finds
 * and deletes for each entity class, collisions between copies, lazily fetched file bytes, and
 * navigation between parents and children. Each test makes its own rows with Unique names, so its
 * searches match only what it created even when rows from other tests or runs remain. An object's
 * status moves from New to Existing on save and to Deleted on delete, and a stale copy turns
 * Outdated when its save is refused. Repository, Unique and NewCategory are shared with the other
 * test classes through using static.
 */
using System;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Xunit;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// The entities saved, loaded, found and deleted through BL and the DAL against the private
    /// database, as the programs join them.
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Each call asks the factory again, so every repository use follows whatever
        /// Global.ClassFactory holds at that moment, which ServiceTests replaces for one poll.
        /// </summary>
        internal static Repository Repository()
        {
            return Global.ClassFactory.GetDALRepository();
        }

        internal static string Unique(string prefix)
        {
            // Format N gives 32 hex digits without hyphens, of which the first 12 are kept, so
            // Unique("tag") looks like "tag 0123456789ab"; callers that need a path or a single
            // word replace or remove the space.
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        internal static ArchiveCategory NewCategory(string name)
        {
            // The factory hands out an unsaved entity; the save assigns its ObjectId, which
            // callers read straight after this returns.
            ArchiveCategory category = (ArchiveCategory)Global.ClassFactory.GetEntityObject(EntityClass.ArchiveCategory);
            category.CategoryName = name;
            Repository().SaveArchiveCategory(category);
            return category;
        }

        [Fact]
        public void ActivityLogInsertsLoadsUpdatesIsFoundAndDeletes()
        {
            ActivityLog log = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);
            Assert.Equal(ObjectStatus.New, log.ObjectStatus);
            string type = Unique("type");
            log.ActivityType = type;
            log.ActivityDetails = "details";
            // Setting properties marks uncommitted changes; a successful save clears them, assigns
            // the id and moves the status to Existing.
            Assert.True(log.HasUncommittedChanges);
            Repository().SaveActivityLog(log);
            Assert.True(log.ObjectId.HasValue);
            Assert.Equal(ObjectStatus.Existing, log.ObjectStatus);
            Assert.False(log.HasUncommittedChanges);

            ActivityLog loaded = (ActivityLog)Repository().GetActivityLog(log.ObjectId.Value);
            Assert.Equal("details", loaded.ActivityDetails);
            // CreateUser is never set by the test, so the value checked here is filled in on the
            // save path.
            Assert.Equal("tests", loaded.CreateUser);
            loaded.ActivityDetails = "changed";
            Repository().SaveActivityLog(loaded);
            // The loaded copy started from the stored row, so saving one update must leave its
            // UpdateId exactly one above the first save's.
            Assert.Equal(log.UpdateId + 1, loaded.UpdateId);

            // Searching by the unique type returns a single row holding the changed details,
            // showing the update rewrote the row instead of adding a second one.
            ActivityLogList found = (ActivityLogList)Repository().FindActivityLog(-1, new SearchCondition().AppendSearchCondition(
                ActivityLogPropertyName.ActivityType, SearchConditionExpressionOperator.Equal, type));
            Assert.Single(found);
            Assert.Equal("changed", found[0].ActivityDetails);

            Repository().DeleteActivityLog(found[0]);
            Assert.Equal(ObjectStatus.Deleted, found[0].ObjectStatus);
            // After the delete the in-memory object is marked Deleted, and loading the old id
            // returns null rather than throwing.
            Assert.Null(Repository().GetActivityLog(log.ObjectId.Value));
        }

        [Fact]
        public void ArchiveCategoryInsertsLoadsUpdatesIsFoundAndDeletes()
        {
            string name = Unique("category");
            ArchiveCategory category = NewCategory(name);

            ArchiveCategory loaded = (ArchiveCategory)Repository().GetArchiveCategory(category.ObjectId.Value);
            Assert.Equal(name, loaded.CategoryName);
            loaded.CategoryName = name + " renamed";
            Repository().SaveArchiveCategory(loaded);

            // The search uses the new name, so a hit shows the rename was stored; the matching
            // ObjectId shows it is the same row.
            ArchiveCategoryList found = (ArchiveCategoryList)Repository().FindArchiveCategory(-1, new SearchCondition().AppendSearchCondition(
                ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Equal, name + " renamed"));
            Assert.Single(found);
            Assert.Equal(category.ObjectId, found[0].ObjectId);

            Repository().DeleteArchiveCategory(found[0]);
            Assert.Null(Repository().GetArchiveCategory(category.ObjectId.Value));
        }

        [Fact]
        public void WatchedFolderInsertsWithItsCategoryLoadsUpdatesIsFoundAndDeletes()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            // AddNew on the category's child list gives a folder already tied to that category,
            // which is why the loaded copy's category id and parent match without being set.
            WatchedFolder folder = category.ChildRelatedWatchedFolderList.AddNew();
            folder.UncOrLocalFolder = "/srv/" + Unique("in");
            folder.Description = "scanner";
            Repository().SaveWatchedFolder(folder);

            WatchedFolder loaded = (WatchedFolder)Repository().GetWatchedFolder(folder.ObjectId.Value);
            Assert.Equal(folder.UncOrLocalFolder, loaded.UncOrLocalFolder);
            Assert.Equal(category.ArchiveCategoryId, loaded.ArchiveCategoryId);
            // The loaded folder reaches its category through the parent property without a
            // separate load by the test.
            Assert.Equal(category.CategoryName, loaded.ParentRelatedArchiveCategoryEntityObject.CategoryName);
            loaded.Description = "scanner 2";
            Repository().SaveWatchedFolder(loaded);

            // The category is new, so searching folders by its id can only return the one folder
            // saved under it.
            WatchedFolderList found = (WatchedFolderList)Repository().FindWatchedFolder(-1, new SearchCondition().AppendSearchCondition(
                WatchedFolderPropertyName.WatchedFolderArchiveCategoryId, SearchConditionExpressionOperator.Equal, category.ObjectId));
            Assert.Single(found);
            Assert.Equal("scanner 2", found[0].Description);

            Repository().DeleteWatchedFolder(found[0]);
            Assert.Null(Repository().GetWatchedFolder(folder.ObjectId.Value));
        }

        [Fact]
        public void ArchivedFileKeepsItsBytesFetchesThemOnlyWhenReadAndListsUnderItsCategory()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            ArchivedFile file = category.ChildRelatedArchivedFileList.AddNew();
            file.Description = Unique("scan");
            file.FileAttachment = new FileAttachment("SCAN.PDF", new byte[] { 1, 2, 3 });
            Repository().SaveArchivedFile(file);

            ArchivedFile loaded = (ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value);
            // Loading brings the file name but not the bytes: FileAttachment_IsLoaded stays false
            // until Data is read, and reading Data fetches them and sets the flag.
            Assert.Equal("SCAN.PDF", loaded.FileAttachment.FileName);
            Assert.False(loaded.FileAttachment_IsLoaded);
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.FileAttachment.Data);
            Assert.True(loaded.FileAttachment_IsLoaded);

            // An update that never read the bytes keeps the stored ones.
            loaded = (ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value);
            loaded.Description = "renamed";
            Repository().SaveArchivedFile(loaded);
            // Reading the bytes from yet another copy shows that saving the copy whose Data was
            // never read left them in place.
            Assert.Equal(new byte[] { 1, 2, 3 }, ((ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value)).FileAttachment.Data);

            // Reloading the category fills its child list from the database, where the one file
            // saved under it must appear.
            ArchiveCategory reloaded = (ArchiveCategory)Repository().GetArchiveCategory(category.ObjectId.Value);
            Assert.Single(reloaded.ChildRelatedArchivedFileList);
            Assert.Equal(file.ObjectId, reloaded.ChildRelatedArchivedFileList[0].ObjectId);

            // The delete goes through loaded, the copy that was saved last.
            Repository().DeleteArchivedFile(loaded);
            Assert.Null(Repository().GetArchivedFile(file.ObjectId.Value));
        }

        [Fact]
        public void SavingOrDeletingAStaleCopyRaisesACollision()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            ArchiveCategory first = (ArchiveCategory)Repository().GetArchiveCategory(category.ObjectId.Value);
            // Both copies are loaded before either changes, so once first is saved, stale still
            // holds the earlier version.
            ArchiveCategory stale = (ArchiveCategory)Repository().GetArchiveCategory(category.ObjectId.Value);
            first.CategoryName = "first";
            Repository().SaveArchiveCategory(first);

            stale.CategoryName = "second";
            // Saving stale is refused with an Update collision whose message names the category's
            // id; stale becomes Outdated with its edits still uncommitted.
            SingleCollisionException update = Assert.Throws<SingleCollisionException>(() => Repository().SaveArchiveCategory(stale));
            Assert.Equal(CollisionType.Update, update.Collision.CollisionType);
            Assert.Contains(category.ArchiveCategoryId.ToString(), update.Message);
            Assert.Equal(ObjectStatus.Outdated, stale.ObjectStatus);
            Assert.True(stale.HasUncommittedChanges);

            Repository().DeleteArchiveCategory(first);
            // With the row gone, saving the same stale copy reports a Delete collision instead and
            // marks it Deleted, so the collision type tells an edited row from a vanished one.
            SingleCollisionException delete = Assert.Throws<SingleCollisionException>(() => Repository().SaveArchiveCategory(stale));
            Assert.Equal(CollisionType.Delete, delete.Collision.CollisionType);
            Assert.Equal(ObjectStatus.Deleted, stale.ObjectStatus);
        }

        [Fact]
        public void CopiesOfAFolderOrFileAreTheSameOnlyUnderTheSameParents()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            WatchedFolder folder = Helpers.NewFolder(category);
            WatchedFolder folderCopy = (WatchedFolder)Repository().GetWatchedFolder(folder.ObjectId.Value);
            // SameAs holds between the saved folder and its reloaded copy while both have the same
            // parents.
            Assert.True(folder.SameAs(folderCopy));
            ArchivedFile file = category.ChildRelatedArchivedFileList.AddNew();
            // Adding the file to the folder's list as well gives it both a category and a folder
            // before it is saved.
            folder.ChildRelatedArchivedFileList.Add(file);
            Repository().SaveArchivedFile(file);
            ArchivedFile fileCopy = (ArchivedFile)Repository().GetArchivedFile(file.ObjectId.Value);
            Assert.True(file.SameAs(fileCopy));

            // Moving both copies under another category turns SameAs false, so the parent ids
            // count in the comparison.
            folderCopy.ParentRelatedArchiveCategoryEntityObjectId = NewCategory(Unique("other")).ObjectId;
            fileCopy.ParentRelatedArchiveCategoryEntityObjectId = folderCopy.ParentRelatedArchiveCategoryEntityObjectId;
            Assert.False(folder.SameAs(folderCopy));
            Assert.False(file.SameAs(fileCopy));
        }

        [Fact]
        public void AFolderReachedFromOneOfItsFilesListsAllItsFiles()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            WatchedFolder folder = Helpers.NewFolder(category);
            ArchivedFile[] files = { category.ChildRelatedArchivedFileList.AddNew(), category.ChildRelatedArchivedFileList.AddNew() };
            foreach (ArchivedFile file in files)
            {
                folder.ChildRelatedArchivedFileList.Add(file);
                Repository().SaveArchivedFile(file);
            }

            // Only the second file is loaded; walking up to its folder and its category must load
            // each parent's whole child list, the two files, not just the file the walk started
            // from.
            ArchivedFile loaded = (ArchivedFile)Repository().GetArchivedFile(files[1].ObjectId.Value);
            Assert.Equal(2, loaded.ParentRelatedWatchedFolderEntityObject.ChildRelatedArchivedFileList.Count);
            Assert.Equal(2, loaded.ParentRelatedArchiveCategoryEntityObject.ChildRelatedArchivedFileList.Count);
        }

        [Fact]
        public void LikeConditionFindsOnlyMatchingRows()
        {
            string tag = Unique("tag");
            NewCategory(tag + " invoices");
            NewCategory(tag + " receipts");
            // The third name contains the tag but does not start with it, so the pattern of tag
            // followed by % must return exactly the first two.
            NewCategory("other " + tag);

            ArchiveCategoryList found = (ArchiveCategoryList)Repository().FindArchiveCategory(-1, new SearchCondition().AppendSearchCondition(
                ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Like, tag + "%"));
            Assert.Equal(2, found.Count);
            Assert.All(found, c => Assert.StartsWith(tag, c.CategoryName));
        }

        [Fact]
        public void DatabaseErrorsComeAsDALException()
        {
            ArchiveCategory category = NewCategory(Unique("category"));
            WatchedFolder folder = category.ChildRelatedWatchedFolderList.AddNew();
            // The folder is saved under the category before the category's delete is attempted.
            Repository().SaveWatchedFolder(folder);

            // The folder still points at the category, so the plain foreign key refuses.
            DALException error = Assert.Throws<DALException>(() => Repository().DeleteArchiveCategory(category));
            // The DAL wraps the database's error, so the message is the enum member's name rather
            // than the database's own text.
            Assert.Equal(RepositoryExceptionMessage.UnexpectedExceptionDetected.ToString(), error.Message);
        }
    }
}
