using System; 
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Collections.Specialized;

using Belvevo.BelvevoFileArchive;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.BL 
{
	/// <summary>
	/// Represents the base data source associated with the WatchedFolder business object.
	/// </summary>
	/// <remarks>
	/// This class is marked abstract so it cannot be instantiated.
	/// </remarks>
	public abstract class BaseWatchedFolderDataSource : IDisposable
	{
		#region fields
		private bool disposed = false;
		
		private Repository repository = null;
		/// <summary>
		/// -1 means no Select has run yet. After a Select it holds the length of the list last
		/// returned, e.g. 0 or 1 for a lookup by identifier.
		/// </summary>
		private int count = -1;
		#endregion

		#region constructors
        /// <summary>
        /// Initializes a new instance of the BaseWatchedFolderDataSource class.
        /// </summary>
		public BaseWatchedFolderDataSource() {}
		#endregion

        #region cleaning up
		/// <summary>
		/// Finalizer, called by the framework during garbage collection.
		/// </summary>
        ~BaseWatchedFolderDataSource()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// Disposes the WatchedFolder business object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the WatchedFolder business object.
        /// </summary>
        /// <param name="disposing">True when called from Dispose; false when called from the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Managed objects are touched only on the Dispose path. From the finalizer the
                // repository may already have been finalized, so nothing is done with it there.
                if (disposing)
                {
                    if (repository != null)
                    {
                        // The repository is closed only when each data source owns its own. With a
                        // singleton repository, closing it would break every other user, so the
                        // reference is just dropped.
                        if (!Settings.SingletonRepository)
                            repository.Close();
                        repository = null;
                    }
                }
            }
            // Setting the flag outside the check keeps repeat calls harmless. A second Dispose or
            // Close finds disposed true and skips the close.
            disposed = true;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <remarks>This method is identical to <see cref="Dispose()"/>.</remarks>
        public void Close()
        {
            Dispose();
        }
		#endregion
        
        #region repository property        
        /// <summary>
        /// Gets the current <see cref="Repository"/>.
        /// </summary>
        public Repository Repository
        {
            get
            {
                // The repository is created lazily from the class factory on first use and reused
                // by every later call on this instance. After Dispose clears it, the next access
                // creates a new one.
                if (repository == null)
                    repository = Global.ClassFactory.GetDALRepository();
                return repository;
            }
        }        
        #endregion
        
		#region public methods

        /// <summary>
        /// Counts the number of objects loaded the last time the returned list was loaded.
        /// </summary>
        /// <returns>The number of objects.</returns>
        /// <remarks>Note that this value may be different than <see cref="WatchedFolderList.Count"/> because the query
        /// may have been limited by the maxCount parameter of the Select method.</remarks>
        public int Count()
        {
            return count;
        }


/// <summary>
/// Selects all WatchedFolders.
/// </summary> 
/// <returns>Typed as WatchedFolderList.</returns>
/// <remarks>An empty list is returned if the entity does not exist.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, true)]
public virtual WatchedFolderList Select() 
{ 
	// A maxCount of -1 with no condition and no sort is what this class passes when it wants every
	// WatchedFolder.
	return Select(-1, null, null); 
}

/// <summary>
/// Selects all WatchedFolders, using the internal IList interface.
/// </summary> 
/// <returns>Typed as IList&lt;WatchedFolder&gt;.</returns>
/// <remarks>An empty list is returned if the entity does not exist.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual IList<WatchedFolder> SelectIList()
{ 
	return Select(-1, null, null); 
}

/// <summary>
/// Selects all WatchedFolders, returning a DataTable to allow convenient access from a visual programming tool,
/// which can call this method via reflection.
/// </summary>
/// <returns>A DataTable containing selected WatchedFolders.</returns>
/// <remarks>If no rows are selected, the DataTable will have columns but no rows.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual DataTable SelectDataTable()
{
	return ExportToDataTable(Select());
}


/// <summary>
/// Selects an object based on its identifier.
/// </summary> 
/// <returns>Typed as WatchedFolderList.</returns>
/// <remarks>An empty list is returned if the entity does not exist.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual WatchedFolderList Select(WatchedFolderIdentifier objectId)
{ 
    // The list comes from the class factory rather than a constructor, so a registered subclass of
    // WatchedFolderList can be returned.
    WatchedFolderList watchedFolderList = (WatchedFolderList)Global.ClassFactory.GetEntityListObject(EntityClass.WatchedFolder); 
    WatchedFolder watchedFolder = (WatchedFolder)this.Repository.GetWatchedFolder(objectId);
    if (watchedFolder != null)
        watchedFolderList.Add(watchedFolder);
    
    count = watchedFolderList.Count;
    
	return watchedFolderList; 
}

/// <summary>
/// Selects an object based on its identifier, using the internal IList interface.
/// </summary> 
/// <returns>Typed as IList&lt;WatchedFolder&gt;.</returns>
/// <remarks>An empty list is returned if the entity does not exist.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual IList<WatchedFolder> SelectIList(WatchedFolderIdentifier objectId)
{ 
	return Select(objectId); 
}

/// <summary>
/// Selects an object based on its identifier, returning a DataTable to allow convenient access 
/// from a visual programming tool, which can call this method via reflection.
/// </summary>
/// <returns>A DataTable containing the entity, or no rows if the entity is not found.</returns>
/// <remarks>If the row is not found, the DataTable will have columns but no rows.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual DataTable SelectDataTable(WatchedFolderIdentifier objectId)
{
	return ExportToDataTable(Select(objectId));
}


/// <summary>
/// Finds WatchedFolders based on properties corresponding to columns.
/// </summary>
/// <remarks>
/// <para>Conditions across different properties are implicitly combined with AND operators.</para>
/// <para>Within a multivalued parameter, conditions are combined with OR operators.</para>
/// <para><b>Note</b> that the maximum number of objects returned can be limited by the value of the maxCount parameter.</para>
/// </remarks>
/// <returns>Typed as WatchedFolderList.</returns>
/// <remarks>An empty list is returned if no objects are found meeting the supplied criteria.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual WatchedFolderList Select(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
{ 
    WatchedFolderList watchedFolderList = (WatchedFolderList)this.Repository.FindWatchedFolder(maxCount, searchCondition, sortSpecification);
    
    // This is the length of the returned list, so when maxCount cuts the result it is at most
    // maxCount rather than the number of matching rows.
    count = watchedFolderList.Count; // set the count of total objects 
	return watchedFolderList; 
}

/// <summary>
/// Finds WatchedFolders based on properties corresponding to columns, returning a DataTable to allow convenient access 
/// from a visual programming tool, which can call this method via reflection.
/// </summary>
/// <remarks>
/// <para>Conditions across different properties are implicitly combined with AND operators.</para>
/// <para>Within a multivalued parameter, conditions are combined with OR operators.</para>
/// <para><b>Note</b> that the maximum number of objects returned can be limited by the value of the maxCount parameter.</para>
/// </remarks>
/// <returns>A DataTable containing the objects satisfying the given criteria.</returns>
/// <remarks>If no objects are selected, the DataTable will have columns but no rows.</remarks>
[DataObjectMethod(DataObjectMethodType.Select, false)]
public virtual DataTable SelectDataTable(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
{
	return ExportToDataTable(Select(maxCount, searchCondition, sortSpecification));
}



			
/// <summary>
/// Inserts a WatchedFolder.
/// </summary>
/// <remarks>
/// The watchedFolder must be a new business object.
/// </remarks>
/// <returns>The primary key of the new watchedFolder.</returns>
[DataObjectMethod(DataObjectMethodType.Insert, true)]
public virtual WatchedFolderIdentifier Insert(WatchedFolder watchedFolder)
{
    // Only objects still in the New state are accepted, so an already persisted object cannot be
    // inserted a second time.
    if (watchedFolder.ObjectStatus != ObjectStatus.New)
        throw new InvalidOperationException("Only new entity objects can be added.");
        
    // create a new persistent edit object
    WatchedFolder newWatchedFolder = (WatchedFolder)Global.ClassFactory.GetEntityObject(EntityClass.WatchedFolder);
    
    // The caller's object is not saved itself. Only the fields Sync copies move into a fresh
    // persistent object, and that object is the one stored.
    Sync(watchedFolder, newWatchedFolder, DataSourceOperation.Create);
    
    this.Repository.SaveWatchedFolder(newWatchedFolder);
        
	// The identifier is read from the saved copy, not from the argument. Value throws if the save
	// left ObjectId unset.
	return newWatchedFolder.ObjectId.Value;
}

/// <summary>
/// Updates a WatchedFolder.
/// </summary>
/// <remarks>
/// The watchedFolder must be an existing business object.
/// </remarks>
/// <returns>The number of objects updated: 0 when the caller's version is outdated, else 1.</returns>
[DataObjectMethod(DataObjectMethodType.Update, true)]
public int Update(WatchedFolder watchedFolder)
{
    if (watchedFolder.ObjectId == null)
        throw new InvalidOperationException("Only preexisting entity objects can be updated.");

    // The stored record is loaded first so that fields Sync does not copy keep their stored values
    // rather than the caller's. These include the audit fields; the caller's UpdateId is taken,
    // so that an edit of an older version is refused as a collision.
    WatchedFolder existingWatchedFolder = (WatchedFolder)this.Repository.GetWatchedFolder(watchedFolder.ObjectId.Value);

    // A missing record is an error here rather than an insert, so Update never creates rows.
    if (existingWatchedFolder == null)
        throw new InvalidOperationException("Entity object not found.");
        
    Sync(watchedFolder, existingWatchedFolder, DataSourceOperation.Update);

    existingWatchedFolder.UpdateId = watchedFolder.UpdateId;

    try
    {
        this.Repository.SaveWatchedFolder(existingWatchedFolder);
    }
    catch (SingleCollisionException)
    {
        return 0;
    }
    
	return 1; // 1 object updated
}

/// <summary>
/// Deletes a WatchedFolder.
/// </summary>
/// <remarks>
/// The watchedFolder must be an existing business object.
/// </remarks>
/// <returns>The number of objects deleted. Always 1.</returns>
[DataObjectMethod(DataObjectMethodType.Delete, true)]
public virtual int Delete(WatchedFolder watchedFolder)
{
    if (watchedFolder.ObjectId == null)
        throw new InvalidOperationException("Only preexisting entity objects can be deleted.");

    // The caller's object is passed straight to the repository with no prior lookup. The return
    // value is 1 whatever the repository does.
    this.Repository.DeleteWatchedFolder(watchedFolder);
    
	return 1; // 1 object deleted
}

		#region Export to DataTable
/// <summary>
/// Exports the WatchedFolderList to a DataTable.
/// </summary>
public static DataTable ExportToDataTable(WatchedFolderList watchedFolderList)
{
	// An empty list yields a table with all nine columns and no rows, so bound controls still see
	// the schema.
	DataTable t = new DataTable();
	// The column order matches the CSV header in ExportToCSV. Keep the two in step when adding a
	// field.
	t.Columns.Add(new DataColumn("ArchiveCategoryId", typeof(Guid)));
	t.Columns.Add(new DataColumn("CreateTimestamp", typeof(DateTime)));
	t.Columns.Add(new DataColumn("CreateUser", typeof(String)));
	t.Columns.Add(new DataColumn("Description", typeof(String)));
	t.Columns.Add(new DataColumn("UncOrLocalFolder", typeof(String)));
	t.Columns.Add(new DataColumn("LastUpdateTimestamp", typeof(DateTime)));
	t.Columns.Add(new DataColumn("UpdateId", typeof(Int32)));
	t.Columns.Add(new DataColumn("LastUpdateUser", typeof(String)));
	t.Columns.Add(new DataColumn("WatchedFolderId", typeof(Guid)));
	
	DataRow r;
	foreach (WatchedFolder watchedFolder in watchedFolderList)
	{
		r = t.NewRow();
		r["ArchiveCategoryId"] = watchedFolder.ArchiveCategoryId_DBObjectValue; 
		r["CreateTimestamp"] = watchedFolder.CreateTimestamp_DBObjectValue; 
		r["CreateUser"] = watchedFolder.CreateUser_DBObjectValue; 
		r["Description"] = watchedFolder.Description_DBObjectValue; 
		r["UncOrLocalFolder"] = watchedFolder.UncOrLocalFolder_DBObjectValue; 
		r["LastUpdateTimestamp"] = watchedFolder.LastUpdateTimestamp_DBObjectValue; 
		r["UpdateId"] = watchedFolder.UpdateId_DBObjectValue; 
		r["LastUpdateUser"] = watchedFolder.LastUpdateUser_DBObjectValue; 
		r["WatchedFolderId"] = watchedFolder.WatchedFolderId_DBObjectValue; 
		t.Rows.Add(r);
	}
	
	return t;
}

/// <summary>
/// Exports the content of the WatchedFolderList to a collection of comma-separated strings.
/// </summary>
public static StringCollection ExportToCSV(WatchedFolderList watchedFolderList)
{
	StringCollection result = new StringCollection();
	// The header and every data line must hold the same nine fields in this order.
	result.Add("ArchiveCategoryId,CreateTimestamp,CreateUser,Description,UncOrLocalFolder,LastUpdateTimestamp,UpdateId,LastUpdateUser,WatchedFolderId");
	StringBuilder s = new StringBuilder();
	foreach (WatchedFolder watchedFolder in watchedFolderList)
	{
		// The builder is cleared and reused for each row instead of allocating a new one per
		// WatchedFolder.
		s.Length = 0;
		// A null value leaves the field empty but the separator is still appended, so each line
		// keeps exactly eight commas.
		if (watchedFolder.ArchiveCategoryId != null)
			s.Append(Convert.ToString(watchedFolder.ArchiveCategoryId, CultureInfo.InvariantCulture).Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.CreateTimestamp != null)
			s.Append(Convert.ToString(watchedFolder.CreateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.CreateUser != null)
			s.Append(watchedFolder.CreateUser.Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.Description != null)
			s.Append(watchedFolder.Description.Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.UncOrLocalFolder != null)
			s.Append(watchedFolder.UncOrLocalFolder.Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.LastUpdateTimestamp != null)
			s.Append(Convert.ToString(watchedFolder.LastUpdateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
		s.Append(",");
		// UpdateId has no null check and is always written.
		s.Append(Convert.ToString(watchedFolder.UpdateId, CultureInfo.InvariantCulture).Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.LastUpdateUser != null)
			s.Append(watchedFolder.LastUpdateUser.Replace(',', ' '));
		s.Append(",");
		if (watchedFolder.WatchedFolderId != null)
			s.Append(Convert.ToString(watchedFolder.WatchedFolderId, CultureInfo.InvariantCulture).Replace(',', ' '));
		result.Add(s.ToString());
	}
	
	return result;
}
		#endregion
        #endregion

		#region non-public methods
/// <summary>
/// Copies all properties from a <see cref="WatchedFolder"/> business object to a persistent <see cref="WatchedFolder"/> object.
/// </summary>
/// <param name="sourceWatchedFolder">The business object to be copied from.</param>
/// <param name="targetWatchedFolder">The persistent object to be copied to.</param>
/// <param name="dataSourceOperation">The database operation being performed.</param>
protected virtual void Sync(WatchedFolder sourceWatchedFolder, WatchedFolder targetWatchedFolder, DataSourceOperation dataSourceOperation)
{
	// Only the parent category link, description and folder path are copied. This is the same for
	// Create and Update, so the create and update fields and UpdateId are not taken from the
	// caller here; Update takes the caller's UpdateId itself.
	targetWatchedFolder.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue = sourceWatchedFolder.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue;
	targetWatchedFolder.Description_DBObjectValue = sourceWatchedFolder.Description_DBObjectValue;
	targetWatchedFolder.UncOrLocalFolder_DBObjectValue = sourceWatchedFolder.UncOrLocalFolder_DBObjectValue;
}

		#endregion
	}
}
