/*
 * Contracts between the business layer and the repository: the members a repository reads and
 * writes on each entity, the objects and lists it asks a class factory to make, and an identity
 * map. Each entity interface pairs a nullable ObjectId with a Guid getter and has a _DBObjectValue
 * getter for each string property, like the audit ones in BaseEntityObject, which give
 * DBNull.Value for null. Parent links are a parent identifier plus the list that holds the object,
 * and the business-layer lists set that list on insert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// What a repository reads and writes on every entity object. BeginEdit is called before the
    /// repository writes the key and audit fields back after a save; SaveLog.ApplySaveLog ends
    /// that edit.
    /// </summary>
    public interface IEntityObject : IEditableObject
    {
        EntityClass EntityClass { get; }
        ObjectStatus ObjectStatus { get; set; }
        /// <summary>
        /// Cleared by SaveLog.ApplySaveLog for each logged object except one left Outdated, which
        /// keeps its changes pending.
        /// </summary>
        bool HasUncommittedChanges { get; set; }
        /// <summary>
        /// In BaseEntityObject this is true while its delete count is above zero.
        /// </summary>
        bool MarkedForDeletion { get; }
        int UpdateId { get; set; }
        DateTime? CreateTimestamp { get; set; }
        string CreateUser { get; set; }
        DateTime? LastUpdateTimestamp { get; set; }
        string LastUpdateUser { get; set; }
        /// <summary>
        /// The objects deleted together with this one; null when it owns none.
        /// </summary>
        IList<IEntityObject> GetOwnedObjects(bool loaded, IList<IEntityObject> list);
    }

    /// <summary>
    /// A list of entity objects, as the class factory makes them for Find results.
    /// </summary>
    public interface IEntityList : IList
    {
    }

    /// <summary>
    /// Makes the entity objects and lists a repository fills, and the repositories themselves.
    /// </summary>
    public interface IClassFactory
    {
        Repository GetDALRepository();
        IEntityObject GetEntityObject(EntityClass entityClass);
        /// <summary>
        /// Takes a caller-chosen instance Guid; each entity class has a constructor that accepts
        /// one.
        /// </summary>
        IEntityObject GetEntityObject(EntityClass entityClass, Guid instanceId);
        IEntityList GetEntityListObject(EntityClass entityClass);
    }

    /// <summary>
    /// An identity map: Get returns the object already held for a key, or null.
    /// </summary>
    public interface IEntityObjectContext
    {
        IEntityObject Get(IIdentifier key);
        void Add(IEntityObject entityObject);
    }

    public interface IActivityLog : IEntityObject
    {
        ActivityLogIdentifier? ObjectId { get; set; }
        Guid? ActivityLogId { get; }
        string ActivityDetails { get; set; }
        object ActivityDetails_DBObjectValue { get; }
        string ActivityType { get; set; }
        object ActivityType_DBObjectValue { get; }
        IActivityLog Copy(bool recurse);
    }

    public interface IArchiveCategory : IEntityObject
    {
        ArchiveCategoryIdentifier? ObjectId { get; set; }
        Guid? ArchiveCategoryId { get; }
        string CategoryName { get; set; }
        object CategoryName_DBObjectValue { get; }
        LoadStatus ChildRelatedArchivedFileListLoadStatus { get; }
        IArchivedFileList ChildRelatedArchivedFileList { get; }
        IArchivedFileList LoadChildRelatedArchivedFileList(IArchivedFile archivedFile);
        IArchivedFileList LoadChildRelatedArchivedFileList();
        LoadStatus ChildRelatedWatchedFolderListLoadStatus { get; }
        IWatchedFolderList ChildRelatedWatchedFolderList { get; }
        IWatchedFolderList LoadChildRelatedWatchedFolderList(IWatchedFolder watchedFolder);
        IWatchedFolderList LoadChildRelatedWatchedFolderList();
        IArchiveCategory Copy(bool recurse);
    }

    public interface IArchivedFile : IEntityObject
    {
        ArchivedFileIdentifier? ObjectId { get; set; }
        Guid? ArchivedFileId { get; }
        /// <summary>
        /// An ArchivedFile has two parent links, one to a category and one to a watched folder,
        /// each a nullable identifier.
        /// </summary>
        ArchiveCategoryIdentifier? ParentRelatedArchiveCategoryEntityObjectId { get; set; }
        WatchedFolderIdentifier? ParentRelatedWatchedFolderEntityObjectId { get; set; }
        /// <summary>
        /// Read-only here; the interface changes a parent only through the identifier properties
        /// above.
        /// </summary>
        Guid? ArchiveCategoryId { get; }
        Guid? WatchedFolderId { get; }
        string Description { get; set; }
        object Description_DBObjectValue { get; }
        /// <summary>
        /// A FileAttachment read from the repository fetches its bytes on the first Data read.
        /// FileAttachment_Load has the PropertyLoad signature, with no arguments and no result, so
        /// it can serve as that loader.
        /// </summary>
        FileAttachment FileAttachment { get; set; }
        void FileAttachment_Load();
        /// <summary>
        /// Set by ArchivedFileList.InsertItem when the file is added to a list that has a Parent
        /// and the ChildRelatedArchivedFileList CollectionName; this interface carries only the
        /// getter.
        /// </summary>
        IArchivedFileList ParentRelatedArchiveCategory_ArchivedFileList { get; }
        IArchiveCategory ParentRelatedArchiveCategoryEntityObject { get; }
        /// <summary>
        /// Set the same way for a watched folder's list, whose CollectionName is
        /// WatchedFolder_Children.
        /// </summary>
        IArchivedFileList ParentRelatedWatchedFolder_ArchivedFileList { get; }
        IWatchedFolder ParentRelatedWatchedFolderEntityObject { get; }
        IArchivedFile Copy(bool recurse);
    }

    public interface IWatchedFolder : IEntityObject
    {
        WatchedFolderIdentifier? ObjectId { get; set; }
        Guid? WatchedFolderId { get; }
        ArchiveCategoryIdentifier? ParentRelatedArchiveCategoryEntityObjectId { get; set; }
        Guid? ArchiveCategoryId { get; }
        string Description { get; set; }
        object Description_DBObjectValue { get; }
        string UncOrLocalFolder { get; set; }
        object UncOrLocalFolder_DBObjectValue { get; }
        LoadStatus ChildRelatedArchivedFileListLoadStatus { get; }
        IArchivedFileList ChildRelatedArchivedFileList { get; }
        IArchivedFileList LoadChildRelatedArchivedFileList(IArchivedFile archivedFile);
        IArchivedFileList LoadChildRelatedArchivedFileList();
        /// <summary>
        /// Set by WatchedFolderList.InsertItem when the folder joins a category's list that has
        /// Parent set.
        /// </summary>
        IWatchedFolderList ParentRelatedArchiveCategory_WatchedFolderList { get; }
        IArchiveCategory ParentRelatedArchiveCategoryEntityObject { get; }
        IWatchedFolder Copy(bool recurse);
    }

    /// <summary>
    /// Adds no members to IEntityList; the business layer's ActivityLogList implements it.
    /// </summary>
    public interface IActivityLogList : IEntityList
    {
    }

    public interface IArchiveCategoryList : IEntityList
    {
    }

    public interface IArchivedFileList : IEntityList
    {
    }

    public interface IWatchedFolderList : IEntityList
    {
    }
}
