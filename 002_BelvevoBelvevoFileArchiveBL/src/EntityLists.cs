using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
    /// <summary>
    /// A bindable list of entity objects. A child list has its parent object in Parent and
    /// its place in the parent in CollectionName.
    /// </summary>
    public abstract class EntityList<T> : BindingList<T>, IEntityList
    {
        private object parent;
        private CollectionName collectionName;

        public object Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public CollectionName CollectionName
        {
            get { return collectionName; }
            set { collectionName = value; }
        }

        /// <summary>
        /// Adds a new empty item, committed at once when commit is true: pick lists add such
        /// an item with AddNew(true) as the blank row that stands for no value.
        /// </summary>
        public T AddNew(bool commit)
        {
            T item = AddNew();
            if (commit)
                EndNew(IndexOf(item));
            return item;
        }
    }

    public class ActivityLogList : EntityList<ActivityLog>, IActivityLogList
    {
    }

    public class ArchiveCategoryList : EntityList<ArchiveCategory>, IArchiveCategoryList
    {
    }

    /// <summary>
    /// A file added to a category's or a folder's list points back at that list, and through
    /// it at the parent whose id it is saved with.
    /// </summary>
    public class ArchivedFileList : EntityList<ArchivedFile>, IArchivedFileList
    {
        protected override void InsertItem(int index, ArchivedFile item)
        {
            base.InsertItem(index, item);
            if (Parent == null) return;
            if (CollectionName == CollectionName.ChildRelatedArchivedFileList)
                item.ParentRelatedArchiveCategory_ArchivedFileList = this;
            else if (CollectionName == CollectionName.WatchedFolder_Children)
                item.ParentRelatedWatchedFolder_ArchivedFileList = this;
        }
    }

    /// <summary>
    /// A folder added to a category's list points back at that list, and through it at the
    /// category whose id it is saved with.
    /// </summary>
    public class WatchedFolderList : EntityList<WatchedFolder>, IWatchedFolderList
    {
        protected override void InsertItem(int index, WatchedFolder item)
        {
            base.InsertItem(index, item);
            if (Parent != null && CollectionName == CollectionName.ChildRelatedWatchedFolderList)
                item.ParentRelatedArchiveCategory_WatchedFolderList = this;
        }
    }
}
