/*
 * Runs the ProcessWatchedFolders service's elapsed-timer handler directly through a small
 * subclass, so each poll happens once and on the test's thread. The tests make real directories
 * under the temp path, register them as watched folders in new categories, poll, and then check
 * the disk, the archived files and the activity log the poll wrote. One test replaces
 * Global.ClassFactory with a factory whose repository request throws, and restores it in finally,
 * because every repository call in these tests goes through that shared factory.
 */
using System;
using System.IO;
using System.Linq;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using ProcessWatchedFolders;
using Xunit;
using static Belvevo.BelvevoFileArchive.Tests.Helpers;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>
    /// A poll of the service, run the way its timer runs it.
    /// </summary>
    public class ServiceTests
    {
        private class PollingService : ProcessWatchedFoldersService
        {
            public void Poll()
            {
                // Calling the elapsed handler with the service as sender and no event arguments
                // runs one poll synchronously.
                OnElapsedTimeTimer1(this, null);
            }
        }

        private class UnreachableDatabaseFactory : ClassFactory
        {
            public override Repository GetDALRepository()
            {
                // Every repository request fails at once, so a poll cannot reach the database at
                // all.
                throw new InvalidOperationException("no database");
            }
        }

        private static ActivityLogList LogEntries(string start)
        {
            // Like with a trailing % matches log details that start with the given text; the
            // unique paths keep the counts to this test's entries.
            return (ActivityLogList)RepositoryTests.Repository().FindActivityLog(-1, new SearchCondition().AppendSearchCondition(
                ActivityLogPropertyName.ActivityDetails, SearchConditionExpressionOperator.Like, start + "%"));
        }

        [Fact]
        public void PollArchivesEveryFileInAndUnderAFolderIntoItsCategoryAndDeletesThem()
        {
            // Spaces from Unique become hyphens in the directory name.
            string path = Path.Combine(Path.GetTempPath(), RepositoryTests.Unique("inbox").Replace(' ', '-'));
            Directory.CreateDirectory(Path.Combine(path, "sub"));
            File.WriteAllBytes(Path.Combine(path, "scan.pdf"), new byte[] { 37, 80, 68, 70 });
            // A file in a subdirectory checks that the poll reaches below the watched folder's top
            // level.
            File.WriteAllBytes(Path.Combine(path, "sub", "note.txt"), new byte[] { 104, 105 });
            ArchiveCategory category = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            WatchedFolder folder = NewFolder(category, path);

            new PollingService().Poll();

            // Every file, the one in sub included, must be deleted once archived.
            Assert.Empty(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
            ArchivedFileList files = (ArchivedFileList)RepositoryTests.Repository().FindArchivedFile(-1, new SearchCondition().AppendSearchCondition(
                ArchivedFilePropertyName.WatchedFolderEntityObjectId, SearchConditionExpressionOperator.Equal, folder.ObjectId));
            // Descriptions are the upper-cased file names without their directories, so the file
            // from sub is listed as NOTE.TXT.
            Assert.Equal(new[] { "NOTE.TXT", "SCAN.PDF" }, files.Select(f => f.Description).OrderBy(d => d));
            ArchivedFile scan = files.Single(f => f.Description == "SCAN.PDF");
            Assert.Equal(category.ArchiveCategoryId, scan.ArchiveCategoryId);
            Assert.Equal("SCAN.PDF", scan.FileAttachment.FileName);
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, scan.FileAttachment.Data);
            // Exactly one success entry names the file's full source path.
            Assert.Single(LogEntries("Sucessfully archived file " + Path.Combine(path, "scan.pdf")));
        }

        [Fact]
        public void PollLogsAFolderItCannotReadAndGoesOnWithTheNext()
        {
            ArchiveCategory category = RepositoryTests.NewCategory(RepositoryTests.Unique("category"));
            // The folder is registered under a root path expected to be absent, so reading it
            // fails.
            string missing = "/nonexistent/" + RepositoryTests.Unique("inbox").Replace(' ', '-');
            NewFolder(category, missing);
            string path = Path.Combine(Path.GetTempPath(), RepositoryTests.Unique("inbox").Replace(' ', '-'));
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "after.txt"), "x");
            NewFolder(category, path);

            new PollingService().Poll();

            Assert.Single(LogEntries("Error reading from folder " + missing));
            // The failure is logged once and the poll still reaches the second folder, whose file
            // is archived and deleted.
            Assert.False(File.Exists(Path.Combine(path, "after.txt")));
        }

        [Fact]
        public void APollThatFailsLeavesTheNextPollToRun()
        {
            string path = Path.Combine(Path.GetTempPath(), RepositoryTests.Unique("inbox").Replace(' ', '-'));
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "later.txt"), "x");
            NewFolder(RepositoryTests.NewCategory(RepositoryTests.Unique("category")), path);
            PollingService service = new PollingService();
            IClassFactory factory = Global.ClassFactory;
            Global.ClassFactory = new UnreachableDatabaseFactory();
            try
            {
                // With the repository unreachable the poll ends in a NullReferenceException;
                // ThrowsAny also accepts subtypes of it.
                Assert.ThrowsAny<NullReferenceException>(() => service.Poll());
            }
            finally
            {
                Global.ClassFactory = factory;
            }

            // The same service object polls again with the real factory back; the deleted file
            // shows the failed poll did not stop the next one.
            service.Poll();

            Assert.False(File.Exists(Path.Combine(path, "later.txt")));
        }
    }
}
