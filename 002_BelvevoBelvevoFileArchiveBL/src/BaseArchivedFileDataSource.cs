using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
  /// <summary>
  /// The abstract base class <c>BaseArchivedFileDataSource</c> implements the so-called Bridge design pattern on the side of the
  /// abstraction. Together with the <c>IBusinessObject</c> implementation <c>ArchivedFile</c> it implements the data source component
  /// in the sense of a data source and data consumer architecture.
  /// </summary>
  public abstract class BaseArchivedFileDataSource : IDisposable
  {
    /// <summary>
    /// Set once the first Dispose call completes, so later calls to Dispose or Close do nothing.
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Constructs a <c>BaseArchivedFileDataSource</c> instance.
    /// </summary>
    public BaseArchivedFileDataSource()
    {
    }

    /// <summary>
    /// Destructs a <c>BaseArchivedFileDataSource</c> instance.
    /// </summary>
    ~BaseArchivedFileDataSource()
    {
      // The finalizer passes false, so the repository is left alone here because it is a managed
      // object that may already have been finalized.
      Dispose(false);
    }

    /// <summary>
    /// Releases all resources used by this <c>BaseArchivedFileDataSource</c> instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // After an explicit dispose the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases the unmanaged resources used by this <c>BaseArchivedFileDataSource</c> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">specifies whether to release only unmanaged resources</param>
    protected virtual void Dispose( bool disposing )
    {
      if ( !disposed )
      {
        // If disposing equals true, dispose all managed and unmanaged resources.
        if ( disposing )
        {
          // Release the managed resources you added in this derived class here.
          // NOTE: Do not change or add Dispose pattern calls in this method!

          if ( repository != null )
          {
            // The repository is closed only when Settings.SingletonRepository is false. Otherwise
            // this instance drops its reference and leaves the repository open.
            if ( !Settings.SingletonRepository )
              repository.Close();
            // Clearing the field means a later read of Repository gets a new repository from the
            // class factory, even after Dispose.
            repository = null;
          }
        }

        disposed = true;
      }
    }

    /// <summary>
    /// Releases all managed and unmanaged resources used by this <c>BaseArchivedFileDataSource</c>.
    /// This is just an alias for the <c>Dispose()</c> method.
    /// </summary>
    public void Close()
    {
      Dispose();
    }


    #region Properties

    private Repository repository = null;

    /// <summary>
    /// Gets the current data repository.
    /// </summary>
    public Repository Repository
    {
      // The repository is created on first use, so constructing a data source opens nothing.
      get
      {
        // Returns the current repository ...
        if ( repository == null )
          // ... either assigned to the reference
          repository = Global.ClassFactory.GetDALRepository();
        return repository;
      }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Count() returns -1 until a Select overload runs on this instance. After that it holds the
    /// size of the last list returned, including one loaded through a SelectIList or
    /// SelectDataTable overload.
    /// </summary>
    private int count = -1;

    /// <summary>
    /// Gets the total ArchivedFile record count. This method must be called after a Select method has been called.
    /// </summary>
    /// <returns>total object record count</returns>
    public int Count()
    {
      // Returns the count of all archivedFile objects matching the SearchCondition settings above
      return count;
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects.
    /// </summary>
    /// <returns>list of all matching archivedFile objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, true )]  // Primary method
    public virtual ArchivedFileList Select()
    {
      // Passes -1 and two nulls unchanged to FindArchivedFile. Per the parameter docs below, the
      // nulls mean no filter and no sorting.
      return Select( -1, null, null );
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects.
    /// </summary>
    /// <returns>list of all matching archivedFile objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]  // Secondary method
    public virtual IList<ArchivedFile> SelectIList()
    {
      return Select( -1, null, null );
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects as a table.
    /// </summary>
    /// <returns>list of all matching archivedFile objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable()
    {
      return ExportToDataTable( Select() );
    }

    /// <summary>
    /// Gets a matching ArchivedFile object.
    /// </summary>
    /// <param name="objectId">unique identifier of the matching object</param>
    /// <returns>single matching archivedFile object from the database if found, null otherwise</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual ArchivedFileList Select(
      ArchivedFileIdentifier objectId )
    {
      // The list comes from the factory, so an id that is not found gives an empty list rather
      // than null. Count() then reports 0, or 1 when the record is found.
      ArchivedFileList archivedFileList = (ArchivedFileList)Global.ClassFactory.GetEntityListObject( EntityClass.ArchivedFile );
      ArchivedFile archivedFile = (ArchivedFile)Repository.GetArchivedFile( objectId );
      if ( archivedFile != null )
        archivedFileList.Add( archivedFile );
      count = archivedFileList.Count;
      return archivedFileList;
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects.
    /// </summary>
    /// <returns>list of all matching archivedFile objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual IList<ArchivedFile> SelectIList(
      ArchivedFileIdentifier objectId )
    {
      return Select( objectId );
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects as a table.
    /// </summary>
    /// <returns>list of all matching archivedFile objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable(
      ArchivedFileIdentifier objectId )
    {
      return ExportToDataTable( Select( objectId ) );
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects.
    /// </summary>
    /// <param name="maxCount">The maximum number of retrieved ArchivedFile objects</param>
    /// <param name="searchCondition">specified ArchivedFile SearchCondition object or null when all ArchivedFile objects shall be returned</param>
    /// <param name="sortSpecification">specified ArchivedFile SortSpecification object or null when no sorting is required</param>
    /// <returns>list of all matching archivedFile objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual ArchivedFileList Select(
      int maxCount,
      SearchCondition searchCondition,
      SortSpecification sortSpecification )
    {
      // The repository result is cast to ArchivedFileList, so any other list type throws
      // InvalidCastException here.
      ArchivedFileList archivedFileList = (ArchivedFileList)Repository.FindArchivedFile( maxCount, searchCondition, sortSpecification );
      count = archivedFileList.Count;
      return archivedFileList;
    }

    /// <summary>
    /// Gets all matching ArchivedFile objects as a table.
    /// </summary>
    /// <param name="maxCount">The maximum number of retrieved ArchivedFile objects</param>
    /// <param name="searchCondition">specified ArchivedFile SearchCondition object or null when all ArchivedFile objects shall be returned</param>
    /// <param name="sortSpecification">specified ArchivedFile SortSpecification object or null when no sorting is required</param>
    /// <returns>list of all matching archivedFile objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable(
      int maxCount,
      SearchCondition searchCondition,
      SortSpecification sortSpecification )
    {
      return ExportToDataTable( Select( maxCount, searchCondition, sortSpecification ) );
    }

    /// <summary>
    /// Inserts a new ArchivedFile object with the new data.
    /// </summary>
    /// <param name="archivedFile">new ArchivedFile object</param>
    /// <returns>unique identifier of the inserted object</returns>
    [DataObjectMethod( DataObjectMethodType.Insert, true )]  // Primary method
    public virtual ArchivedFileIdentifier Insert(
      ArchivedFile archivedFile )
    {
      // Only an object whose ObjectStatus is New is accepted. Sync copies its fields onto a
      // new factory object, so only the two parent ids, Description and FileAttachment reach
      // SaveArchivedFile. The returned identifier is read from that new object after the save.
      if ( !( archivedFile.ObjectStatus == ObjectStatus.New ) )
        throw new InvalidOperationException( "Only new entity objects can be added." );

      // Create a target entity object ...
      ArchivedFile archivedFile_New = (ArchivedFile)Global.ClassFactory.GetEntityObject( EntityClass.ArchivedFile );

      // Sync source and target entity object with target update ...
      Sync( archivedFile, archivedFile_New, DataSourceOperation.Create );

      // Request insert on target entity object ...
      Repository.SaveArchivedFile( archivedFile_New );

      // Returns the identification of the new object ...
      return archivedFile_New.ObjectId.Value;
    }

    /// <summary>
    /// Updates a already existing ArchivedFile object with the new data.
    /// </summary>
    /// <param name="archivedFile">updated ArchivedFile object</param>
    /// <returns>number of updated objects: 0 = optimistic concurrency error, 1 = ok</returns>
    [DataObjectMethod( DataObjectMethodType.Update, true )]  // Primary method
    public int Update(
      ArchivedFile archivedFile )
    {
      // The stored record is loaded and Sync copies only the editable fields onto it. The caller's
      // id and audit fields are never copied onto that record; its UpdateId is, so that an edit
      // of an older version is refused as a collision.
      if ( !archivedFile.ObjectId.HasValue )
        throw new InvalidOperationException( "Only preexisting entity objects can be updated." );

      // Get current target entity object ...
      ArchivedFile archivedFile_Target = (ArchivedFile)Repository.GetArchivedFile( archivedFile.ObjectId.Value );
      // An unknown id raises an exception here instead of returning 0.
      if ( archivedFile_Target == null )
        throw new InvalidOperationException( "Entity object not found." );

      // Sync source and target entity object with target update ...
      Sync( archivedFile, archivedFile_Target, DataSourceOperation.Update );

      archivedFile_Target.UpdateId = archivedFile.UpdateId;

      // Request update on target entity object ...
      try
      {
        Repository.SaveArchivedFile( archivedFile_Target );
      }
      catch ( SingleCollisionException )
      {
        return 0;
      }

      // Returns the number of updated objects ...
      return 1;
    }

    /// <summary>
    /// Deletes an already existing ArchivedFile object.
    /// </summary>
    /// <param name="archivedFile">ArchivedFile object to delete - only the identifier is relevant</param>
    /// <returns>number of deleted objects: 0 = optimistic concurrency error, 1 = ok</returns>
    [DataObjectMethod( DataObjectMethodType.Delete, true )]  // Primary method
    public virtual int Delete(
      ArchivedFile archivedFile )
    {
      // Only the presence of an id is checked, but the whole object is passed to
      // DeleteArchivedFile.
      if ( !archivedFile.ObjectId.HasValue )
        throw new InvalidOperationException( "Only preexisting entity objects can be deleted." );

      // Request delete of entity object ...
      Repository.DeleteArchivedFile( archivedFile );

      // Returns the number of deleted objects ...
      return 1;
    }

    /// <summary>
    /// Exports the ArchivedFile object data to a <c>DataTable</c> object.
    /// </summary>
    /// <param name="archivedFileList">the list containing the reference to the objects to export to the <c>DataTable</c> object</param>
    /// <returns>a <c>DataTable</c> object containing exported object data</returns>
    public static DataTable ExportToDataTable( ArchivedFileList archivedFileList )
    {
      DataTable dataTable = new DataTable();

      // The table has nine columns. FileAttachment appears in the CSV header but has no column
      // here.
      dataTable.Columns.Add( new DataColumn( "ArchiveCategoryId", typeof( System.Guid ) ) );
      dataTable.Columns.Add( new DataColumn( "ArchivedFileId", typeof( System.Guid ) ) );
      dataTable.Columns.Add( new DataColumn( "CreateTimestamp", typeof( System.DateTime ) ) );
      dataTable.Columns.Add( new DataColumn( "CreateUser", typeof( string ) ) );
      dataTable.Columns.Add( new DataColumn( "Description", typeof( string ) ) );
      dataTable.Columns.Add( new DataColumn( "LastUpdateTimestamp", typeof( System.DateTime ) ) );
      dataTable.Columns.Add( new DataColumn( "UpdateId", typeof( int ) ) );
      dataTable.Columns.Add( new DataColumn( "LastUpdateUser", typeof( string ) ) );
      dataTable.Columns.Add( new DataColumn( "WatchedFolderId", typeof( System.Guid ) ) );

      foreach ( ArchivedFile archivedFile in archivedFileList )
      {
        // Each row takes the _DBObjectValue form of each property. An empty list gives a table
        // with columns and no rows.
        DataRow dataRow = dataTable.NewRow();

        dataRow[ "ArchiveCategoryId" ] = archivedFile.ArchiveCategoryId_DBObjectValue;
        dataRow[ "ArchivedFileId" ] = archivedFile.ArchivedFileId_DBObjectValue;
        dataRow[ "CreateTimestamp" ] = archivedFile.CreateTimestamp_DBObjectValue;
        dataRow[ "CreateUser" ] = archivedFile.CreateUser_DBObjectValue;
        dataRow[ "Description" ] = archivedFile.Description_DBObjectValue;
        dataRow[ "LastUpdateTimestamp" ] = archivedFile.LastUpdateTimestamp_DBObjectValue;
        dataRow[ "UpdateId" ] = archivedFile.UpdateId_DBObjectValue;
        dataRow[ "LastUpdateUser" ] = archivedFile.LastUpdateUser_DBObjectValue;
        dataRow[ "WatchedFolderId" ] = archivedFile.WatchedFolderId_DBObjectValue;

        dataTable.Rows.Add( dataRow );
      }
      return dataTable;
    }

    /// <summary>
    /// Exports the ArchivedFile object data to an array object. The array is a <c>StringCollection</c> object the content of which represents the serialized object data in the realms of CSV.
    /// </summary>
    /// <param name="archivedFileList">the list containing the reference to the objects to export to the <c>StringCollection</c> object</param>
    /// <returns>a <c>StringCollection</c> object containing exported object data</returns>
    public static StringCollection ExportToCSV( ArchivedFileList archivedFileList )
    {
      StringCollection stringCollection = new StringCollection();

      // The header lists ten fields, so each row carries nine separators. The header is added
      // first, so an empty list still returns one line.
      stringCollection.Add("ArchiveCategoryId,ArchivedFileId,CreateTimestamp,CreateUser,Description,FileAttachment,LastUpdateTimestamp,UpdateId,LastUpdateUser,WatchedFolderId");

      StringBuilder sb = new StringBuilder();

      foreach ( ArchivedFile archivedFile in archivedFileList )
      {
        // One builder is reused for every row, and setting its length to zero clears the previous
        // row.
        sb.Length = 0;

        // Values are not quoted, so every comma inside a value becomes a space to keep the field
        // count fixed. For example, "Scan, page 2" is written as "Scan  page 2". A missing value
        // leaves an empty field between two separators.
        if ( archivedFile.ArchiveCategoryId.HasValue )
          sb.Append( Convert.ToString( archivedFile.ArchiveCategoryId, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archivedFile.ArchivedFileId.HasValue )
          sb.Append( Convert.ToString( archivedFile.ArchivedFileId, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        // InvariantCulture keeps the timestamp text the same whatever culture the server runs
        // under.
        if ( archivedFile.CreateTimestamp.HasValue )
          sb.Append( Convert.ToString( archivedFile.CreateTimestamp, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archivedFile.CreateUser != null )
          sb.Append( archivedFile.CreateUser.Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archivedFile.Description != null )
          sb.Append( archivedFile.Description.Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archivedFile.FileAttachment != null )
          sb.Append( Convert.ToString( archivedFile.FileAttachment, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archivedFile.LastUpdateTimestamp.HasValue )
          sb.Append( Convert.ToString( archivedFile.LastUpdateTimestamp, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        // UpdateId has no null check, so it is written for every row.
        sb.Append( Convert.ToString(archivedFile.UpdateId, System.Globalization.CultureInfo.InvariantCulture).Replace(',', ' ') );
        sb.Append( "," );

        if ( archivedFile.LastUpdateUser != null )
          sb.Append( archivedFile.LastUpdateUser.Replace( ',', ' ' ) );
        sb.Append( "," );

        // WatchedFolderId is the last field and gets no trailing comma.
        if ( archivedFile.WatchedFolderId.HasValue )
          sb.Append( Convert.ToString( archivedFile.WatchedFolderId, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );

        stringCollection.Add( sb.ToString() );
      }
      return stringCollection;
    }

    #endregion


    #region Methods - Syncing

    /// <summary>
    /// Sync is called after an update from either the web presentation layer, or an import of data, ...
    /// </summary>
    protected virtual void Sync( ArchivedFile sourceArchivedFile, ArchivedFile targetArchivedFile, DataSourceOperation dataSourceOperation )
    {
      // Parent relationships - check, if some update is necessary ...
      targetArchivedFile.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue = sourceArchivedFile.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue;
      // Both parent references are copied for Create and Update alike, because dataSourceOperation
      // is not consulted. A null parent id on the caller's object is therefore written to the
      // target as well.
      targetArchivedFile.ParentRelatedWatchedFolderEntityObjectId_DBObjectValue = sourceArchivedFile.ParentRelatedWatchedFolderEntityObjectId_DBObjectValue;

      // Scalar attributes ...
      targetArchivedFile.Description_DBObjectValue = sourceArchivedFile.Description_DBObjectValue;
      // FileAttachment is copied together with Description. These two and the parent ids are the
      // only fields that move from the caller's object.
      targetArchivedFile.FileAttachment_DBObjectValue = sourceArchivedFile.FileAttachment_DBObjectValue;
    }

    #endregion

  }
}
