namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// The entity classes a repository stores.
    /// </summary>
    public enum EntityClass
    {
        ActivityLog,
        ArchiveCategory,
        ArchivedFile,
        WatchedFolder
    }

    /// <summary>
    /// Where an entity object stands against its stored row: New until its first save,
    /// Existing once read or saved, Deleted once its row is gone, Outdated when another user
    /// changed the row after it was read.
    /// </summary>
    public enum ObjectStatus
    {
        New,
        Existing,
        Deleted,
        Outdated
    }

    /// <summary>
    /// Load state of a child list: not loaded, holding in-memory additions only, or loaded.
    /// </summary>
    public enum LoadStatus
    {
        NotLoaded,
        ModifiedInMemoryOnly,
        Loaded
    }

    /// <summary>
    /// Update: another user changed the row; Delete: the row is gone.
    /// </summary>
    public enum CollisionType
    {
        Update,
        Delete
    }

    public enum RepositoryUpdateOperation
    {
        Insert,
        Update,
        Delete
    }

    public enum RepositoryExceptionMessage
    {
        UnexpectedExceptionDetected,
        UpdateCollisionDetected,
        DeleteCollisionDetected,
        MultipleCollisionsDetected,
        NonEmptySearchConditionRequired,
        EntityClassNotSupported,
        NotBaseEntityObjectCompatible
    }

    /// <summary>
    /// Joins two conditions of a SearchCondition.
    /// </summary>
    public enum SearchConditionOperator
    {
        And
    }

    /// <summary>
    /// Compares a column with a value: Equal as "=", Like as "LIKE" with the value as the pattern.
    /// </summary>
    public enum SearchConditionExpressionOperator
    {
        Equal,
        Like
    }

    /// <summary>
    /// The ActivityLog properties a SearchCondition can test.
    /// </summary>
    public enum ActivityLogPropertyName
    {
        ActivityDetails,
        ActivityType
    }

    /// <summary>
    /// The ArchiveCategory properties a SearchCondition can test.
    /// </summary>
    public enum ArchiveCategoryPropertyName
    {
        CategoryName
    }

    /// <summary>
    /// The ArchivedFile properties a SearchCondition can test.
    /// </summary>
    public enum ArchivedFilePropertyName
    {
        ArchiveCategoryId,
        WatchedFolderEntityObjectId,
        Description
    }

    /// <summary>
    /// The WatchedFolder properties a SearchCondition can test.
    /// </summary>
    public enum WatchedFolderPropertyName
    {
        Description,
        UncOrLocalFolder,
        WatchedFolderArchiveCategoryId
    }
}
