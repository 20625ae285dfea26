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
  /// The abstract base class <c>BaseArchiveCategoryDataSource</c> implements the so-called Bridge design pattern on the side of the
  /// abstraction. Together with the <c>IBusinessObject</c> implementation <c>ArchiveCategory</c> it implements the data source component
  /// in the sense of a data source and data consumer architecture.
  /// </summary>
  public abstract class BaseArchiveCategoryDataSource : IDisposable
  {
    /// <summary>
    /// Set once the first Dispose call completes, so later calls to Dispose or Close do nothing.
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Constructs a <c>BaseArchiveCategoryDataSource</c> instance.
    /// </summary>
    public BaseArchiveCategoryDataSource()
    {
    }

    /// <summary>
    /// Destructs a <c>BaseArchiveCategoryDataSource</c> instance.
    /// </summary>
    ~BaseArchiveCategoryDataSource()
    {
      // The finalizer passes false, so the repository is left alone here because it is a managed
      // object that may already have been finalized.
      Dispose(false);
    }

    /// <summary>
    /// Releases all resources used by this <c>BaseArchiveCategoryDataSource</c> instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // After an explicit dispose the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases the unmanaged resources used by this <c>BaseArchiveCategoryDataSource</c> and optionally releases the managed resources.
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
    /// Releases all managed and unmanaged resources used by this <c>BaseArchiveCategoryDataSource</c>.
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
    /// Gets the total ArchiveCategory record count. This method must be called after a Select method has been called.
    /// </summary>
    /// <returns>total object record count</returns>
    public int Count()
    {
      // Returns the count of all archiveCategory objects matching the SearchCondition settings above
      return count;
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects.
    /// </summary>
    /// <returns>list of all matching archiveCategory objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, true )]  // Primary method
    public virtual ArchiveCategoryList Select()
    {
      // Passes -1 and two nulls unchanged to FindArchiveCategory. Per the parameter docs below,
      // the nulls mean no filter and no sorting.
      return Select( -1, null, null );
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects.
    /// </summary>
    /// <returns>list of all matching archiveCategory objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]  // Secondary method
    public virtual IList<ArchiveCategory> SelectIList()
    {
      return Select( -1, null, null );
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects as a table.
    /// </summary>
    /// <returns>list of all matching archiveCategory objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable()
    {
      return ExportToDataTable( Select() );
    }

    /// <summary>
    /// Gets a matching ArchiveCategory object.
    /// </summary>
    /// <param name="objectId">unique identifier of the matching object</param>
    /// <returns>single matching archiveCategory object from the database if found, null otherwise</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual ArchiveCategoryList Select(
      ArchiveCategoryIdentifier objectId )
    {
      // The list comes from the factory, so an id that is not found gives an empty list rather
      // than null. Count() then reports 0, or 1 when the record is found.
      ArchiveCategoryList archiveCategoryList = (ArchiveCategoryList)Global.ClassFactory.GetEntityListObject( EntityClass.ArchiveCategory );
      ArchiveCategory archiveCategory = (ArchiveCategory)Repository.GetArchiveCategory( objectId );
      if ( archiveCategory != null )
        archiveCategoryList.Add( archiveCategory );
      count = archiveCategoryList.Count;
      return archiveCategoryList;
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects.
    /// </summary>
    /// <returns>list of all matching archiveCategory objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual IList<ArchiveCategory> SelectIList(
      ArchiveCategoryIdentifier objectId )
    {
      return Select( objectId );
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects as a table.
    /// </summary>
    /// <returns>list of all matching archiveCategory objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable(
      ArchiveCategoryIdentifier objectId )
    {
      return ExportToDataTable( Select( objectId ) );
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects.
    /// </summary>
    /// <param name="maxCount">The maximum number of retrieved ArchiveCategory objects</param>
    /// <param name="searchCondition">specified ArchiveCategory SearchCondition object or null when all ArchiveCategory objects shall be returned</param>
    /// <param name="sortSpecification">specified ArchiveCategory SortSpecification object or null when no sorting is required</param>
    /// <returns>list of all matching archiveCategory objects</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual ArchiveCategoryList Select(
      int maxCount,
      SearchCondition searchCondition,
      SortSpecification sortSpecification )
    {
      // The repository result is cast to ArchiveCategoryList, so any other list type throws
      // InvalidCastException here.
      ArchiveCategoryList archiveCategoryList = (ArchiveCategoryList)Repository.FindArchiveCategory( maxCount, searchCondition, sortSpecification );
      count = archiveCategoryList.Count;
      return archiveCategoryList;
    }

    /// <summary>
    /// Gets all matching ArchiveCategory objects as a table.
    /// </summary>
    /// <param name="maxCount">The maximum number of retrieved ArchiveCategory objects</param>
    /// <param name="searchCondition">specified ArchiveCategory SearchCondition object or null when all ArchiveCategory objects shall be returned</param>
    /// <param name="sortSpecification">specified ArchiveCategory SortSpecification object or null when no sorting is required</param>
    /// <returns>list of all matching archiveCategory objects in a table</returns>
    [DataObjectMethod( DataObjectMethodType.Select, false )]
    public virtual DataTable SelectDataTable(
      int maxCount,
      SearchCondition searchCondition,
      SortSpecification sortSpecification )
    {
      return ExportToDataTable( Select( maxCount, searchCondition, sortSpecification ) );
    }

    /// <summary>
    /// Inserts a new ArchiveCategory object with the new data.
    /// </summary>
    /// <param name="archiveCategory">new ArchiveCategory object</param>
    /// <returns>unique identifier of the inserted object</returns>
    [DataObjectMethod( DataObjectMethodType.Insert, true )]  // Primary method
    public virtual ArchiveCategoryIdentifier Insert(
      ArchiveCategory archiveCategory )
    {
      // Only an object whose ObjectStatus is New is accepted. Sync copies its fields onto a
      // new factory object, so only the fields Sync copies (here CategoryName) reach
      // SaveArchiveCategory. The returned identifier is read from that new object after the save,
      // not from the caller's object.
      if ( !( archiveCategory.ObjectStatus == ObjectStatus.New ) )
        throw new InvalidOperationException( "Only new entity objects can be added." );

      // Create a target entity object ...
      ArchiveCategory archiveCategory_New = (ArchiveCategory)Global.ClassFactory.GetEntityObject( EntityClass.ArchiveCategory );

      // Sync source and target entity object with target update ...
      Sync( archiveCategory, archiveCategory_New, DataSourceOperation.Create );

      // Request insert on target entity object ...
      Repository.SaveArchiveCategory( archiveCategory_New );

      // Returns the identification of the new object ...
      return archiveCategory_New.ObjectId.Value;
    }

    /// <summary>
    /// Updates a already existing ArchiveCategory object with the new data.
    /// </summary>
    /// <param name="archiveCategory">updated ArchiveCategory object</param>
    /// <returns>number of updated objects: 0 = optimistic concurrency error, 1 = ok</returns>
    [DataObjectMethod( DataObjectMethodType.Update, true )]  // Primary method
    public int Update(
      ArchiveCategory archiveCategory )
    {
      // The stored record is loaded and Sync copies only CategoryName onto it. The caller's id
      // and audit fields are never copied onto that record; its UpdateId is, so that an edit of
      // an older version is refused as a collision.
      if ( !archiveCategory.ObjectId.HasValue )
        throw new InvalidOperationException( "Only preexisting entity objects can be updated." );

      // Get current target entity object ...
      ArchiveCategory archiveCategory_Target = (ArchiveCategory)Repository.GetArchiveCategory( archiveCategory.ObjectId.Value );
      // An unknown id raises an exception here instead of returning 0.
      if ( archiveCategory_Target == null )
        throw new InvalidOperationException( "Entity object not found." );

      // Sync source and target entity object with target update ...
      Sync( archiveCategory, archiveCategory_Target, DataSourceOperation.Update );

      archiveCategory_Target.UpdateId = archiveCategory.UpdateId;

      // Request update on target entity object ...
      try
      {
        Repository.SaveArchiveCategory( archiveCategory_Target );
      }
      catch ( SingleCollisionException )
      {
        return 0;
      }

      // Returns the number of updated objects ...
      return 1;
    }

    /// <summary>
    /// Deletes an already existing ArchiveCategory object.
    /// </summary>
    /// <param name="archiveCategory">ArchiveCategory object to delete - only the identifier is relevant</param>
    /// <returns>number of deleted objects: 0 = optimistic concurrency error, 1 = ok</returns>
    [DataObjectMethod( DataObjectMethodType.Delete, true )]  // Primary method
    public virtual int Delete(
      ArchiveCategory archiveCategory )
    {
      // Only the presence of an id is checked, but the whole object is passed to
      // DeleteArchiveCategory.
      if ( !archiveCategory.ObjectId.HasValue )
        throw new InvalidOperationException( "Only preexisting entity objects can be deleted." );

      // Request delete of entity object ...
      Repository.DeleteArchiveCategory( archiveCategory );

      // Returns the number of deleted objects ...
      return 1;
    }

    /// <summary>
    /// Exports the ArchiveCategory object data to a <c>DataTable</c> object.
    /// </summary>
    /// <param name="archiveCategoryList">the list containing the reference to the objects to export to the <c>DataTable</c> object</param>
    /// <returns>a <c>DataTable</c> object containing exported object data</returns>
    public static DataTable ExportToDataTable( ArchiveCategoryList archiveCategoryList )
    {
      // The column names, order and types match the CSV fields. Rows take the _DBObjectValue form
      // of each property. An empty list gives a table with columns and no rows.
      DataTable dataTable = new DataTable();

      dataTable.Columns.Add( new DataColumn( "ArchiveCategoryId", typeof( System.Guid ) ) );
      dataTable.Columns.Add( new DataColumn( "CategoryName", typeof( string ) ) );
      dataTable.Columns.Add( new DataColumn( "CreateTimestamp", typeof( System.DateTime ) ) );
      dataTable.Columns.Add( new DataColumn( "CreateUser", typeof( string ) ) );
      dataTable.Columns.Add( new DataColumn( "LastUpdateTimestamp", typeof( System.DateTime ) ) );
      dataTable.Columns.Add( new DataColumn( "UpdateId", typeof( int ) ) );
      dataTable.Columns.Add( new DataColumn( "LastUpdateUser", typeof( string ) ) );

      foreach ( ArchiveCategory archiveCategory in archiveCategoryList )
      {
        DataRow dataRow = dataTable.NewRow();

        dataRow[ "ArchiveCategoryId" ] = archiveCategory.ArchiveCategoryId_DBObjectValue;
        dataRow[ "CategoryName" ] = archiveCategory.CategoryName_DBObjectValue;
        dataRow[ "CreateTimestamp" ] = archiveCategory.CreateTimestamp_DBObjectValue;
        dataRow[ "CreateUser" ] = archiveCategory.CreateUser_DBObjectValue;
        dataRow[ "LastUpdateTimestamp" ] = archiveCategory.LastUpdateTimestamp_DBObjectValue;
        dataRow[ "UpdateId" ] = archiveCategory.UpdateId_DBObjectValue;
        dataRow[ "LastUpdateUser" ] = archiveCategory.LastUpdateUser_DBObjectValue;

        dataTable.Rows.Add( dataRow );
      }
      return dataTable;
    }

    /// <summary>
    /// Exports the ArchiveCategory object data to an array object. The array is a <c>StringCollection</c> object the content of which represents the serialized object data in the realms of CSV.
    /// </summary>
    /// <param name="archiveCategoryList">the list containing the reference to the objects to export to the <c>StringCollection</c> object</param>
    /// <returns>a <c>StringCollection</c> object containing exported object data</returns>
    public static StringCollection ExportToCSV( ArchiveCategoryList archiveCategoryList )
    {
      StringCollection stringCollection = new StringCollection();

      // The header is added first, so an empty list still returns one line.
      stringCollection.Add("ArchiveCategoryId,CategoryName,CreateTimestamp,CreateUser,LastUpdateTimestamp,UpdateId,LastUpdateUser");

      StringBuilder sb = new StringBuilder();

      foreach ( ArchiveCategory archiveCategory in archiveCategoryList )
      {
        // One builder is reused for every row, and setting its length to zero clears the previous
        // row.
        sb.Length = 0;

        // Values are not quoted, so every comma inside a value becomes a space to keep seven
        // fields per row. For example, "Letters, Incoming" is written as "Letters  Incoming". A
        // missing value leaves an empty field between two separators.
        if ( archiveCategory.ArchiveCategoryId.HasValue )
          sb.Append( Convert.ToString( archiveCategory.ArchiveCategoryId, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archiveCategory.CategoryName != null )
          sb.Append( archiveCategory.CategoryName.Replace( ',', ' ' ) );
        sb.Append( "," );

        // InvariantCulture keeps the timestamp text the same whatever culture the server runs
        // under.
        if ( archiveCategory.CreateTimestamp.HasValue )
          sb.Append( Convert.ToString( archiveCategory.CreateTimestamp, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archiveCategory.CreateUser != null )
          sb.Append( archiveCategory.CreateUser.Replace( ',', ' ' ) );
        sb.Append( "," );

        if ( archiveCategory.LastUpdateTimestamp.HasValue )
          sb.Append( Convert.ToString( archiveCategory.LastUpdateTimestamp, System.Globalization.CultureInfo.InvariantCulture ).Replace( ',', ' ' ) );
        sb.Append( "," );

        // UpdateId has no null check, so it is written for every row.
        sb.Append( Convert.ToString(archiveCategory.UpdateId, System.Globalization.CultureInfo.InvariantCulture).Replace(',', ' ') );
        sb.Append( "," );

        // The last field has no trailing comma, so each row has six separators.
        if ( archiveCategory.LastUpdateUser != null )
          sb.Append( archiveCategory.LastUpdateUser.Replace( ',', ' ' ) );

        stringCollection.Add( sb.ToString() );
      }
      return stringCollection;
    }

    #endregion


    #region Methods - Syncing

    /// <summary>
    /// Sync is called after an update from either the web presentation layer, or an import of data, ...
    /// </summary>
    protected virtual void Sync( ArchiveCategory sourceArchiveCategory, ArchiveCategory targetArchiveCategory, DataSourceOperation dataSourceOperation )
    {
      // Scalar attributes ...
      targetArchiveCategory.CategoryName_DBObjectValue = sourceArchiveCategory.CategoryName_DBObjectValue;
    }

    #endregion

  }
}
