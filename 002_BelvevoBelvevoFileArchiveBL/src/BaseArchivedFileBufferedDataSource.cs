namespace Belvevo.BelvevoFileArchive.BL
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;

	using Belvevo.BelvevoFileArchive.DAL;

/// <summary>
/// Base class of the buffered data source for ArchivedFile entities. The method names follow the ADO.NET conventions of 
/// Fill, Insert, Update and Delete.
/// </summary>
	public abstract class BaseArchivedFileBufferedDataSource : IDisposable
	{
      private Repository repository;
      private bool disposed = false;
      private ArchivedFileList archivedFileList = new ArchivedFileList();
      private bool autoCommit = true;

      /// <summary>
      /// Default constructor for BaseArchivedFileBufferedDataSource
      /// </summary>
		public BaseArchivedFileBufferedDataSource()
		{
		}

		~BaseArchivedFileBufferedDataSource()
		{
			// With disposing false, the finalizer never touches the repository.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			// Disposal is already done, so the finalizer does not need to run.
			GC.SuppressFinalize(this);
		}

      protected virtual void Dispose(bool disposing)
      {
         // A second Dispose or Close does nothing.
         if (!disposed)
         {
            if (disposing)
            {
               if (repository != null)
               {
                  // A singleton repository is shared, so it is not closed here. The reference is
                  // dropped in both cases, and the next Repository access asks the factory for a
                  // new one.
                  if (!Settings.SingletonRepository)
                     repository.Close();
         
                    repository = null;
               }
            }
            
            disposed = true;                        
      	}
      }
      
      public void Close()
		{
			Dispose();
		}

		public Repository Repository
		{
			get
			{
                // The repository is created on first use and kept until Dispose.
                if (repository == null)
                    repository = Global.ClassFactory.GetDALRepository();

				return repository;
			}
		}

		/// <summary>
		/// Returns the current internal cached list of ArchivedFile entities.
		/// </summary>
		public virtual ArchivedFileList ArchivedFileList
		{
			get
			{
                return this.archivedFileList;
			}
		}

		/// <summary>
		/// Controls whether structural changes to the cached list are automatically commited 
		/// or not.
		/// </summary>
		public virtual bool AutoCommit
		{
			get
			{
				return autoCommit;
			}
			set
			{
				autoCommit = value;
			}
		}

		/// <summary>
		/// Clears the internal list of the data source.
		/// </summary>
		public virtual void Clear()
		{
            // The entries are dropped without saving, so any pending changes are lost.
            archivedFileList.Clear();
		}
		/// <summary>
		/// Commits pending changes stored in the internal cached list to persistent 
		/// storage by calling Repository.Save(list). Deleted entities are detached from the 
		/// list after a successful commit.
		/// </summary>
		public virtual void Commit()
		{
			// Save runs before any entry is detached. If Save throws, the list is left as it was
			// and entries marked Deleted stay in it.
			Repository.Save(archivedFileList);

			// Entries to detach are gathered first so the list is not changed while it is being
			// enumerated.
			IList<ArchivedFile> deletedEntityObjectList = new List<ArchivedFile>();

			foreach (ArchivedFile archivedFile in this.archivedFileList)
			{
				// Only entries whose status is Deleted after Save are removed. Everything else
				// stays cached.
				if (archivedFile.ObjectStatus == ObjectStatus.Deleted)
					deletedEntityObjectList.Add(archivedFile);
			}

			foreach (ArchivedFile archivedFile in deletedEntityObjectList)
				this.archivedFileList.Remove(archivedFile);
		}

		/// <summary>
		/// Retreives the number of entities in the internal cached list.
		/// </summary>
		public int Count()
		{
               // The count includes entries that are marked for deletion, which Select leaves out.
               return archivedFileList.Count;
		}

		/// <summary>
		/// Returns all not-deleted entities from the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual ArchivedFileList Select()
		{
			// Select returns a new list that holds the same entity objects, so edits to its items
			// change the cache. Marked entries are left out but stay cached until Commit.
			ArchivedFileList archivedFileList = (ArchivedFileList) Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);

			foreach (ArchivedFile archivedFile in this.archivedFileList)
				if (!archivedFile.MarkedForDeletion)
					archivedFileList.Add(archivedFile);

			return archivedFileList;
		}

		/// <summary>
		/// Returns all not-deleted entities from the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DataTable SelectDataTable()
        {
            // The table has no FileAttachment column.
            return ExportToDataTable(Select());
        }

		/// <summary>
		/// Returns the first not-deleted entity from the internal list that has the supplied identifier.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual ArchivedFileList Select(ArchivedFileIdentifier objectId)
        {
            ArchivedFileList archivedFileList = (ArchivedFileList)Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);

			foreach (ArchivedFile archivedFile in this.archivedFileList)
                if (!archivedFile.MarkedForDeletion && archivedFile.ObjectId == objectId)
				{
					archivedFileList.Add(archivedFile);
					// The result holds at most one entity and is empty when nothing matches.
					break;
				}

			return archivedFileList;
		}

		/// <summary>
		/// Returns the first not-deleted entity from the internal list that has the supplied identifier.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual DataTable SelectDataTable(ArchivedFileIdentifier objectId)
        {
            return ExportToDataTable(Select(objectId));
        }

		/// <summary>
		/// Creates a new ArchivedFile entity with the supplied archivedFile values and adds it to the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual Guid Insert(ArchivedFile archivedFile)
		{
            ArchivedFile newArchivedFile = (ArchivedFile) Global.ClassFactory.GetEntityObject(EntityClass.ArchivedFile);
            // The caller's instance Guid is kept, so IndexOf can find the new entry and the
            // returned Guid matches the caller's.
            newArchivedFile.ObjectInstanceId = archivedFile.ObjectInstanceId;
            // Only the values copied by Sync carry over. ObjectId, timestamps, users and UpdateId
            // come from the factory object, not from the argument.
            Sync(archivedFile, newArchivedFile, DataSourceOperation.Create);
            this.archivedFileList.Add(newArchivedFile);
			
			// With AutoCommit on, each Insert, Update or Delete saves the whole list at once. With
			// it off, changes stay pending until Commit.
			if (autoCommit)
				Commit();

            return newArchivedFile.ObjectInstanceId;
		}

		/// <summary>
		/// Creates a new ArchivedFile entity and adds it to the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual Guid Insert()
		{
			// A blank factory entity is passed on, so its own instance Guid becomes the new
			// entry's Guid.
			return Insert((ArchivedFile) Global.ClassFactory.GetEntityObject(EntityClass.ArchivedFile));
        }

		/// <summary>
		/// Updates an existing entity with the supplied archivedFile values in the internal list.
		/// An InvalidOperationException is thrown if the entity to be updated is not found 
		/// in the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
		public int Update(ArchivedFile archivedFile)
		{
			// The entity must already be in the list, placed there by Find or Insert. Otherwise
			// the method throws.
			int index = IndexOf(archivedFile, this.archivedFileList);

			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");

			Sync(archivedFile, this.archivedFileList[index],
				DataSourceOperation.Update);

			if (autoCommit)
				Commit();
 
			// The method always returns 1 when it does not throw.
			return 1; // return the count of updated rows
		}
        
		/// <summary>
		/// Toggles the deletion mark of an existing entity in the internal list.
		/// An InvalidOperationException is thrown if the entity to be deleted is not found 
		/// in the internal list.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
		public virtual int Delete(ArchivedFile archivedFile)
		{
			int index = IndexOf(archivedFile, this.archivedFileList);

			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");

			// Delete toggles the mark, so calling it twice on the same entity undoes the first
			// call.
			if (this.archivedFileList[index].MarkedForDeletion)
				 this.archivedFileList[index].DecrementDeleteCount();
            else
				this.archivedFileList[index].IncrementDeleteCount();

			if (autoCommit)
				Commit();

			return 1; // return the count of deleted rows
		}

		/// <summary>
		/// Delegates the call to Find(objectId, false).
		/// NOTE: The internal list is replaced by the result of the Find operation.
		/// </summary>
		public void Find(ArchivedFileIdentifier objectId)
		{
			// Append is false, so the cached list is replaced.
			Find(objectId, false);
		}

		/// <summary>
		/// Retrieves the entity with the supplied identifier from storage and either appends it
		/// to the internal list or replaces the internal list with it, depending on the val of the append argument.
		/// If append is set to true, the entity is appended to the internal list unless already present.
		/// If append is set to false, the internal list is replaced by a new list holding only the entity.
		/// </summary>
		/// <param name="objectId">unique identifier of the ArchivedFile instance (mapped to the primary key of the entity)</param>
		/// <param name="append">whether to replace the internal list or append</param>
		/// <seealso cref = "Find(ArchivedFileIdentifier)"/>
		public virtual void Find(ArchivedFileIdentifier objectId, bool append)
		{
			ArchivedFile archivedFile = (ArchivedFile)Repository.GetArchivedFile(objectId);

			if (append)
			{
				// Duplicates are detected by IndexOf, so an entity that is already cached is not
				// added a second time.
				if (IndexOf(archivedFile, this.archivedFileList) == -1)
					this.archivedFileList.Add(archivedFile);
			}
			else
			{
				// A fresh list replaces the field. A list obtained earlier from ArchivedFileList
				// no longer follows later changes.
				this.archivedFileList = (ArchivedFileList) Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);
				this.archivedFileList.Add(archivedFile);
			}
		}

		/// <summary>
		/// Delegates the call to Find(maxCount, searchCondition, false).
		/// NOTE: The internal list is replaced by the result of the Find operation.
		/// </summary>
		public void Find(int maxCount, SearchCondition searchCondition)
		{
			// Append is false, so the cached list is replaced by the search result.
			Find(maxCount, searchCondition, false);
		}

		/// <summary>
		/// Retrieves entities meeting the input criteria from storage and either appends them
		/// to the internal list or replaces the internal list, depending on the val of the append argument.
		/// If append is set to true, entities not yet present are appended to the internal list.
		/// If append is set to false, the internal list is replaced by the retrieved entities.
		/// </summary>
		/// <param name="searchCondition">search condition</param>
		/// <param name="append">whether to replace the internal list or append</param>
		/// <seealso cref = "Find(int, SearchCondition)"/>
        public void Find(int maxCount, SearchCondition searchCondition, bool append)
		{
			Find(maxCount, searchCondition, null, append);
		}

		/// <summary>
		/// Retrieves entities meeting the input criteria from storage and either appends them
		/// to the internal list or replaces the internal list, depending on the val of the append argument.
		/// If append is set to true, entities not yet present are appended to the internal list.
		/// If append is set to false, the internal list is replaced by the retrieved entities.
		/// </summary>
		/// <param name="searchCondition">search condition</param>
		/// <param name="sortSpecification">sort criteria</param>
		/// <param name="append">whether to replace the internal list or append</param>
		/// <seealso cref = "Find(int, SearchCondition)"/>
		/// <seealso cref = "Find(int, SearchCondition, bool)"/>
        public virtual void Find(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, bool append)
		{
            // maxCount, the condition and the sort are passed to the repository unchanged.
            ArchivedFileList archivedFileList = (ArchivedFileList)Repository.FindArchivedFile(maxCount, searchCondition,
				sortSpecification);
         
			if (append)
			{
				foreach (ArchivedFile archivedFile in archivedFileList)
				{
					if (IndexOf(archivedFile, this.archivedFileList) == -1)
						this.archivedFileList.Add(archivedFile);
				}
			}
			else
			{
				// The repository's list becomes the internal list itself. With append true, only
				// entries that IndexOf does not find are added.
				this.archivedFileList = archivedFileList;
			}
		}

        /// <summary>
        /// Exports the supplied ArchivedFileList to a System.Data.DataTable object
        /// </summary>
        public static DataTable ExportToDataTable(ArchivedFileList archivedFileList)
        {
            // The nine columns are typed, and the values come from the entity's _DBObjectValue
            // properties.
            DataTable dataTable = new DataTable();
            
            dataTable.Columns.Add(new DataColumn("ArchiveCategoryId", typeof(Guid)));
            dataTable.Columns.Add(new DataColumn("ArchivedFileId", typeof(Guid)));
            dataTable.Columns.Add(new DataColumn("CreateTimestamp", typeof(DateTime)));
            dataTable.Columns.Add(new DataColumn("CreateUser", typeof(string)));
            dataTable.Columns.Add(new DataColumn("Description", typeof(string)));
            dataTable.Columns.Add(new DataColumn("LastUpdateTimestamp", typeof(DateTime)));
            dataTable.Columns.Add(new DataColumn("UpdateId", typeof(int)));
            dataTable.Columns.Add(new DataColumn("LastUpdateUser", typeof(string)));
            dataTable.Columns.Add(new DataColumn("WatchedFolderId", typeof(Guid)));

            DataRow dataRow;

            foreach (ArchivedFile archivedFile in archivedFileList) 
            {
                dataRow = dataTable.NewRow();

                dataRow["ArchiveCategoryId"] = archivedFile.ArchiveCategoryId_DBObjectValue;
                dataRow["ArchivedFileId"] = archivedFile.ArchivedFileId_DBObjectValue;
                dataRow["CreateTimestamp"] = archivedFile.CreateTimestamp_DBObjectValue;
                dataRow["CreateUser"] = archivedFile.CreateUser_DBObjectValue;
                dataRow["Description"] = archivedFile.Description_DBObjectValue;
                dataRow["LastUpdateTimestamp"] = archivedFile.LastUpdateTimestamp_DBObjectValue;
                dataRow["UpdateId"] = archivedFile.UpdateId_DBObjectValue;
                dataRow["LastUpdateUser"] = archivedFile.LastUpdateUser_DBObjectValue;
                dataRow["WatchedFolderId"] = archivedFile.WatchedFolderId_DBObjectValue;

                dataTable.Rows.Add(dataRow);
            }
                        
            return dataTable;
        }

        /// <summary>
        /// Exports the supplied ArchivedFileList to StringCollection containing CSV data.
        /// </summary>
        public static StringCollection ExportToCSV(ArchivedFileList archivedFileList)
        {    
            // The header has ten fields in the order they are appended below. It includes
            // FileAttachment, which ExportToDataTable has no column for.
            const string HEADER = "ArchiveCategoryId,ArchivedFileId,CreateTimestamp,CreateUser,Description,FileAttachment,LastUpdateTimestamp,UpdateId,LastUpdateUser,WatchedFolderId";
            
            StringCollection collection = new StringCollection();
            collection.Add(HEADER);
            
            // allocate once outside of the loop to eliminate shortlived heap allocs
			StringBuilder record = new StringBuilder();

			foreach (ArchivedFile archivedFile in archivedFileList) 
			{
				// Setting the length to zero empties the reused builder before each record.
				record.Length = 0;

				// Fields are not quoted, so commas inside a value become spaces. For example,
				// "a,b" is written as "a b". A null value leaves an empty field between two
				// commas.
				if (archivedFile.ArchiveCategoryId != null) 
					record.Append(Convert.ToString(archivedFile.ArchiveCategoryId, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				record.Append(",");

				if (archivedFile.ArchivedFileId != null) 
					record.Append(Convert.ToString(archivedFile.ArchivedFileId, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				record.Append(",");

				if (archivedFile.CreateTimestamp != null) 
					record.Append(Convert.ToString(archivedFile.CreateTimestamp, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				record.Append(",");

				if (archivedFile.CreateUser != null) 
					record.Append(archivedFile.CreateUser.Replace(',', ' '));

				record.Append(",");

				if (archivedFile.Description != null) 
					record.Append(archivedFile.Description.Replace(',', ' '));

				record.Append(",");

				if (archivedFile.FileAttachment != null) 
					record.Append(Convert.ToString(archivedFile.FileAttachment, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				record.Append(",");

				if (archivedFile.LastUpdateTimestamp != null) 
					record.Append(Convert.ToString(archivedFile.LastUpdateTimestamp, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				record.Append(",");

				// UpdateId is written with no null check, so this field is never empty.
				record.Append(Convert.ToString(archivedFile.UpdateId, 
					CultureInfo.InvariantCulture).Replace(',', ' '));

								record.Append(",");

				if (archivedFile.LastUpdateUser != null) 
					record.Append(archivedFile.LastUpdateUser.Replace(',', ' '));

				record.Append(",");

				if (archivedFile.WatchedFolderId != null) 
					record.Append(Convert.ToString(archivedFile.WatchedFolderId, 
						CultureInfo.InvariantCulture).Replace(',', ' '));

				// The last field has no trailing comma, so each record has ten fields and nine
				// commas.
				collection.Add(record.ToString());
			}

            return collection;
        }

        /// <summary>
        /// Syncs up the modfied values from sourceArchivedFile to targetArchivedFile.
        /// </summary>
     	protected virtual void Sync(ArchivedFile sourceArchivedFile, 
			ArchivedFile targetArchivedFile, DataSourceOperation dataSourceOperation) 
		{	
			// Only the two parent references, Description and FileAttachment are taken from the
			// source. Audit fields and UpdateId are left as they are on the target.
			targetArchivedFile.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue =
				sourceArchivedFile.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue;
			targetArchivedFile.ParentRelatedWatchedFolderEntityObjectId_DBObjectValue =
				sourceArchivedFile.ParentRelatedWatchedFolderEntityObjectId_DBObjectValue;
			targetArchivedFile.Description_DBObjectValue =
				sourceArchivedFile.Description_DBObjectValue;
			targetArchivedFile.FileAttachment_DBObjectValue =
				sourceArchivedFile.FileAttachment_DBObjectValue;
		}

		/// <summary>
		/// Retreives the index in the internal list of the ArchivedFile entity 
		/// with the supplied objectInstanceId.
		/// </summary>
		/// <param name="objectInstanceId"></param>
		/// <returns>int (index of -1 is returned if entity is not found)</returns>
		public int IndexOf(Guid objectInstanceId)
		{
			// Only the instance Guid is compared here. ObjectId is ignored.
			for (int index = 0; index < archivedFileList.Count; index++)
			{
				if (archivedFileList[index].ObjectInstanceId == objectInstanceId)
					return index;
			}
			
			return -1;
		}

		/// <summary>
		/// Retreives the index in the internal list of the entity instance 
		/// supplied.
		/// </summary>
		/// <param name="archivedFile"></param>
		/// <returns>int (index of -1 is returned if entity is not found)</returns>
		public int IndexOf(ArchivedFile archivedFile)
		{
			return IndexOf(archivedFile, this.archivedFileList);
		}

		private int IndexOf(ArchivedFile archivedFile, ArchivedFileList archivedFileList)
		{
		    // Entities with an ObjectId are matched on it. Entities without one, such as those not
		    // yet saved, are matched on their instance Guid.
		    if (archivedFile.ObjectId != null)
            {
                ArchivedFileIdentifier objectId = (ArchivedFileIdentifier) archivedFile.ObjectId;
               
                for (int index = 0; index < archivedFileList.Count; index++) 
                    if (archivedFileList[index].ObjectId == objectId)
                        return index;
            }
            else 
            {
                Guid objectInstanceId = archivedFile.ObjectInstanceId;
               
                for (int index = 0; index < archivedFileList.Count; index++) 
                    if (archivedFileList[index].ObjectInstanceId == objectInstanceId)
                        return index;
            }


			return -1;
		}
    }
}
