/*
 * Main opens three data sources in nested using blocks, so each is disposed even if a step throws.
 * The identifier returned by inserting the category becomes the folder's parent and the value of
 * one search condition, which is then reused for listing, for the CSV export and for the buffered
 * find. The buffered source has auto-commit switched off before its delete, so the delete waits
 * for Commit.
 */
using System;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.Examples
{
    /// <summary>
    /// Uses the BL data sources as a caller would: inserts a category and a watched folder, lists
    /// them, renames the category, prints the CSV exports, then marks the folder for deletion and
    /// commits through a buffered source. The renamed category is left in the database.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // A console program reads its settings from App.config, not web.config.
            Settings.WebApplication = false;
            // The timestamp keeps each run's category name distinct, since earlier runs leave
            // their renamed categories in the database.
            string tag = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            using (ArchiveCategoryDataSource categories = new ArchiveCategoryDataSource())
            using (WatchedFolderDataSource folders = new WatchedFolderDataSource())
            using (WatchedFolderBufferedDataSource buffer = new WatchedFolderBufferedDataSource())
            {
                ArchiveCategory category = new ArchiveCategory();
                category.CategoryName = "Invoices " + tag;
                // Insert returns the new row's identifier, and the later steps use it to select,
                // link and filter.
                ArchiveCategoryIdentifier categoryId = categories.Insert(category);
                Console.WriteLine("inserted category  {0}  {1}", categoryId.ArchiveCategoryId, category.CategoryName);

                WatchedFolder folder = new WatchedFolder();
                folder.ParentRelatedArchiveCategoryEntityObjectId = categoryId;
                folder.UncOrLocalFolder = "/srv/scans/invoices";
                folder.Description = "Scanner";
                WatchedFolderIdentifier folderId = folders.Insert(folder);
                Console.WriteLine("inserted folder    {0}  {1}", folderId.WatchedFolderId, folder.UncOrLocalFolder);

                // The condition matches only folders whose category is the one just inserted, so
                // the listings below show this run's folder and not folders left from other runs.
                SearchCondition inCategory = new SearchCondition().AppendSearchCondition(
                    WatchedFolderPropertyName.WatchedFolderArchiveCategoryId, SearchConditionExpressionOperator.Equal, categoryId);
                foreach (ArchiveCategory c in categories.Select(categoryId))
                    Console.WriteLine("listed category    {0}  {1}", c.ArchiveCategoryId, c.CategoryName);
                foreach (WatchedFolder f in folders.Select(-1, inCategory, null))
                    Console.WriteLine("listed folder      {0}  {1} ({2})", f.WatchedFolderId, f.UncOrLocalFolder, f.Description);

                // Indexing [0] assumes that selecting by the new identifier returns its row; an
                // empty result would throw here.
                ArchiveCategory stored = categories.Select(categoryId)[0];
                stored.CategoryName = "Paid invoices " + tag;
                categories.Update(stored);
                // The name is read back through a fresh Select, so the output shows the stored
                // value and not just the edited object.
                Console.WriteLine("updated category   {0}  {1}", categoryId.ArchiveCategoryId, categories.Select(categoryId)[0].CategoryName);

                Console.WriteLine("CSV export:");
                foreach (string line in ArchiveCategoryDataSource.ExportToCSV(categories.Select(categoryId)))
                    Console.WriteLine("  " + line);
                foreach (string line in WatchedFolderDataSource.ExportToCSV(folders.Select(-1, inCategory, null)))
                    Console.WriteLine("  " + line);

                buffer.AutoCommit = false;
                buffer.Find(-1, inCategory);
                buffer.Delete(buffer.Select()[0]);
                // These counts are printed before Commit, while the deletion is still pending in
                // the buffer.
                Console.WriteLine("marked folder      {0}  buffered {1}, selected {2}", folderId.WatchedFolderId, buffer.Count(), buffer.Select().Count);
                buffer.Commit();
                // The count comes from the plain folder source, so it shows what Commit wrote and
                // not the buffer's view.
                Console.WriteLine("committed          buffered {0}; folders left in the category: {1}", buffer.Count(), folders.Select(-1, inCategory, null).Count);
            }
        }
    }
}
