namespace Belvevo.BelvevoFileArchive.BL
{
    /// <summary>
    /// The entity's data sets: the active data, the backup taken by BeginEdit, and the source
    /// data staged by PopulateFrom.
    /// </summary>
    public enum ObjectDataSet
    {
        Active,
        Backup,
        Source
    }

    /// <summary>
    /// Which child list of its parent a list is; it tells the list which back-reference to set
    /// on the items added to it.
    /// </summary>
    public enum CollectionName
    {
        ChildRelatedArchivedFileList,
        ChildRelatedWatchedFolderList,
        WatchedFolder_Children
    }

    public enum EntityType
    {
        DataObject,
        Master,
        ArchiveCategory,
        WatchedFolder
    }

    /// <summary>
    /// Why a data source copies one object's fields onto another.
    /// </summary>
    public enum DataSourceOperation
    {
        Create,
        Update
    }
}
