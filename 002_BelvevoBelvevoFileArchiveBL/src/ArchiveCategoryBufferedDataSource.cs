/*
 * Holds archive-category entities in a memory buffer that sits between a repository and data-bound
 * callers such as ObjectDataSource. Find fills or extends the buffer from the repository, and
 * Select and the DataTable methods read the entries not marked for deletion. Insert, Update and
 * Delete work on the buffered objects and trigger Commit at once while AutoCommit is true. Commit
 * saves the full list through the repository and then removes entries whose status has become
 * Deleted. The repository is fetched from the class factory on first use and closed on Dispose
 * unless Settings.SingletonRepository is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
	public abstract class BaseArchiveCategoryBufferedDataSource : IDisposable
	{
		/// <summary>
		/// Set once disposal has run so the repository is not closed twice.
		/// </summary>
		private bool disposed = false;
		private Repository repository;
		/// <summary>
		/// The buffer every method works on; Find may swap in a new list object, so references
		/// taken earlier from the ArchiveCategoryList property can go stale.
		/// </summary>
		private ArchiveCategoryList archiveCategoryList = new ArchiveCategoryList();
		/// <summary>
		/// Defaults to true, making each change write through immediately; set it to false to
		/// collect several changes and call Commit once.
		/// </summary>
		private bool autoCommit = true;
		#region Constructors/Destructors/Finalizers

		public BaseArchiveCategoryBufferedDataSource()
		{
		}

		/// <summary>
		/// Only reached if Dispose was skipped; passing false keeps finalization from touching the
		/// repository.
		/// </summary>
		~BaseArchiveCategoryBufferedDataSource()
		{
			Dispose(false);
		}
		#endregion

		#region IDisposable Implementation
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// When called with true, closes the repository unless the singleton setting is on, in
		/// which case the reference is just cleared and that instance is left open.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					if (repository != null)
					{
						if (!Settings.SingletonRepository)
						{ 
							repository.Close();
						}
						repository = null;
					}
				}
				this.disposed = true;
			}
		}

		#endregion
		
		#region Methods		

		public void Close()
		{
			Dispose();
		}

		#endregion

		#region Properties

		public Repository Repository
		{
			get 
			{ 
				// Lazy creation through the class factory; because Dispose clears the field,
				// reading this after Dispose obtains a new repository.
				if (repository == null)
					repository = Global.ClassFactory.GetDALRepository();
			
				return repository;
			}
		}
			
		public virtual ArchiveCategoryList ArchiveCategoryList
		{
			get 
			{ 
				return archiveCategoryList;
			}
		}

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

		#endregion

		#region Load, delete and save data

		/// <summary>
		/// Clears the local buffer only; the repository is not told.
		/// </summary>
		public virtual void Clear()
		{
			archiveCategoryList.Clear();
		}

		/// <summary>
		/// Every buffered entity is passed to Save, marked-for-deletion ones included; those whose
		/// status the save set to Deleted are then removed from the buffer.
		/// </summary>
		public virtual void Commit()
		{	
			Repository.Save(archiveCategoryList);
		
			// Delete marked-for-deletion objects
			IList<ArchiveCategory> deleteArchiveCategoryList = new List<ArchiveCategory>();
			// Gathering the entries first keeps the list from changing while it is being
			// enumerated.
			foreach (ArchiveCategory archiveCategory in archiveCategoryList)
				if (archiveCategory.ObjectStatus == ObjectStatus.Deleted)
					deleteArchiveCategoryList.Add(archiveCategory);

			foreach (ArchiveCategory archiveCategory in deleteArchiveCategoryList)
				archiveCategoryList.Remove(archiveCategory);
		}		

		/// <summary>
		/// Includes entries marked for deletion, so it can exceed the number Select returns.
		/// </summary>
		public int Count()
		{
			return archiveCategoryList.Count;
		}

		#endregion

		#region Typed DataSet methods

		/// <summary>
		/// The DataObjectMethod attributes expose these methods to ObjectDataSource designers; true
		/// marks the default method of each kind.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual ArchiveCategoryList Select()
		{
			// The result is a separate factory-made list holding the same entity objects, so
			// adding to or removing from it leaves the buffer unchanged.
			ArchiveCategoryList selectedArchiveCategoryList = (ArchiveCategoryList)Global.ClassFactory.GetEntityListObject(EntityClass.ArchiveCategory);
			foreach (ArchiveCategory archiveCategory in archiveCategoryList)
			{
				if (!archiveCategory.MarkedForDeletion)
					selectedArchiveCategoryList.Add(archiveCategory);
			}
			
			return selectedArchiveCategoryList;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DataTable SelectDataTable()
		{
			return ExportToDataTable(Select());
		}

		/// <summary>
		/// Yields zero or one entity: it stops at the first entity not marked for deletion whose
		/// ObjectId matches.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ArchiveCategoryList Select(ArchiveCategoryIdentifier objectId)
		{
			ArchiveCategoryList selectedArchiveCategoryList = (ArchiveCategoryList)Global.ClassFactory.GetEntityListObject(EntityClass.ArchiveCategory);
			foreach (ArchiveCategory archiveCategory in archiveCategoryList)
			{
				if (! archiveCategory.MarkedForDeletion && archiveCategory.ObjectId == objectId)
				{
					selectedArchiveCategoryList.Add(archiveCategory);
					break;
				}
			}
			return selectedArchiveCategoryList;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DataTable SelectDataTable(ArchiveCategoryIdentifier objectId)
		{
			return ExportToDataTable(Select(objectId));
		}

		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public virtual Guid Insert(ArchiveCategory archiveCategory)
		{	
			// A new factory entity is buffered instead of the caller's object; it takes the
			// caller's ObjectInstanceId so IndexOf by that id can locate it later.
			ArchiveCategory newArchiveCategory = (ArchiveCategory)Global.ClassFactory.GetEntityObject(EntityClass.ArchiveCategory);	
			newArchiveCategory.ObjectInstanceId = archiveCategory.ObjectInstanceId;
			// Sync copies only CategoryName, so the caller's timestamps, users and UpdateId are
			// not carried into the new entity.
			Sync(archiveCategory, newArchiveCategory, DataSourceOperation.Create);
			archiveCategoryList.Add(newArchiveCategory);
			if (autoCommit)
				Commit();
			return newArchiveCategory.ObjectInstanceId;
		}

		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual Guid Insert()
		{	
			// Inserts a factory default entity, so the new record's instance id and values are the
			// factory defaults.
			return Insert((ArchiveCategory)Global.ClassFactory.GetEntityObject(EntityClass.ArchiveCategory));
		}

		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public int Update(ArchiveCategory archiveCategory)
		{
			// An entity not already in the buffer throws instead of being added; the return value
			// is always 1, the affected-row count expected by data binding.
			int index = IndexOf(archiveCategory, archiveCategoryList);
			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");
			Sync(archiveCategory, archiveCategoryList[index], DataSourceOperation.Update);
			if (autoCommit)
				Commit();
			return 1;
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public virtual int Delete(ArchiveCategory archiveCategory)
		{
			int index = IndexOf(archiveCategory , archiveCategoryList);
			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");
			// Toggles the deletion mark: an entity already marked has its delete count
			// decremented, any other has it incremented.
			if (archiveCategoryList[index].MarkedForDeletion)
				archiveCategoryList[index].DecrementDeleteCount();
			else
				archiveCategoryList[index].IncrementDeleteCount();
			
			if (autoCommit)
				Commit();
			return 1;
		}

		#endregion

		#region Find Methods

		public void Find(ArchiveCategoryIdentifier objectId)
		{
			Find(objectId, false);
		}

		public virtual void Find(ArchiveCategoryIdentifier objectId, bool append)
		{
			// Non-append mode replaces the buffer with a new list containing only this entity;
			// append mode adds it only if IndexOf finds no existing match.
			ArchiveCategory archiveCategory = (ArchiveCategory)Repository.GetArchiveCategory(objectId);

			if (append)
			{
				if (IndexOf(archiveCategory, archiveCategoryList) == -1)
					archiveCategoryList.Add(archiveCategory);
			}
			else
			{
				archiveCategoryList = (ArchiveCategoryList)Global.ClassFactory.GetEntityListObject(EntityClass.ArchiveCategory);
				archiveCategoryList.Add(archiveCategory);
			}
		}

		public void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition)
		{
			Find(maxCount, searchCondition, false);
		}

		public void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition, bool append)
		{
			// Null sort specification leaves the ordering to the repository.
			Find(maxCount, searchCondition, null, append);
		}
		
		/// <summary>
		/// Append mode merges the results one at a time, skipping entities already buffered;
		/// otherwise the list returned by the repository becomes the buffer directly.
		/// </summary>
		public virtual void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition, SortSpecification sortSpecification, bool append)
		{
			ArchiveCategoryList foundArchiveCategoryList = (ArchiveCategoryList)Repository.FindArchiveCategory(maxCount, searchCondition, sortSpecification);

			if (append)
			{
				foreach (ArchiveCategory archiveCategory in foundArchiveCategoryList)
				{
					if (IndexOf(archiveCategory, archiveCategoryList) == -1)
						archiveCategoryList.Add(archiveCategory);
				}
			}
			else
			{
				archiveCategoryList = foundArchiveCategoryList;
			}
		}

		#endregion
		
		#region Export methods

		/// <summary>
		/// Static and unfiltered: it writes every entity in the list it receives, so pass the
		/// Select result to leave out entities marked for deletion.
		/// </summary>
		public static DataTable ExportToDataTable(ArchiveCategoryList archiveCategoryList)
		{
			DataTable dataTable = new DataTable();

			dataTable.Columns.Add(new DataColumn("ArchiveCategoryId", typeof(System.Guid)));
			dataTable.Columns.Add(new DataColumn("CategoryName", typeof(System.String)));
			dataTable.Columns.Add(new DataColumn("CreateTimestamp", typeof(System.DateTime)));
			dataTable.Columns.Add(new DataColumn("CreateUser", typeof(System.String)));
			dataTable.Columns.Add(new DataColumn("LastUpdateTimestamp", typeof(System.DateTime)));
			dataTable.Columns.Add(new DataColumn("UpdateId", typeof(System.Int32)));
			dataTable.Columns.Add(new DataColumn("LastUpdateUser", typeof(System.String)));

			DataRow dataRow;

			foreach (ArchiveCategory archiveCategory in archiveCategoryList)
			{
				dataRow = dataTable.NewRow();
				dataRow["ArchiveCategoryId"] = archiveCategory.ArchiveCategoryId_DBObjectValue;
				dataRow["CategoryName"] = archiveCategory.CategoryName_DBObjectValue;
				dataRow["CreateTimestamp"] = archiveCategory.CreateTimestamp_DBObjectValue;
				dataRow["CreateUser"] = archiveCategory.CreateUser_DBObjectValue;
				dataRow["LastUpdateTimestamp"] = archiveCategory.LastUpdateTimestamp_DBObjectValue;
				dataRow["UpdateId"] = archiveCategory.UpdateId_DBObjectValue;
				dataRow["LastUpdateUser"] = archiveCategory.LastUpdateUser_DBObjectValue;

				dataTable.Rows.Add(dataRow);
			}

			return dataTable;
		}

		public static StringCollection ExportToCSV(ArchiveCategoryList archiveCategoryList)
		{
			StringCollection stringCollection = new StringCollection();
			// The seven header names follow the order in which fields are appended for each row.
			stringCollection.Add("ArchiveCategoryId,CategoryName,CreateTimestamp,CreateUser,LastUpdateTimestamp,UpdateId,LastUpdateUser");

			StringBuilder stringBuilder = new StringBuilder();				
			foreach (ArchiveCategory archiveCategory in archiveCategoryList)
			{
				// Clears the reused builder before each row.
				stringBuilder.Length = 0;
				// Commas in values are replaced by spaces so each row keeps seven fields; a
				// category named "Tax, 2020" is written as "Tax  2020", and a null value leaves an
				// empty field.
				if (archiveCategory.ArchiveCategoryId != null)
					stringBuilder.Append(Convert.ToString(archiveCategory.ArchiveCategoryId, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (archiveCategory.CategoryName != null)
					stringBuilder.Append(archiveCategory.CategoryName.Replace(',', ' '));
				stringBuilder.Append(",");

				// Invariant culture keeps timestamp and id text independent of the server locale.
				if (archiveCategory.CreateTimestamp != null)
					stringBuilder.Append(Convert.ToString(archiveCategory.CreateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (archiveCategory.CreateUser != null)
					stringBuilder.Append(archiveCategory.CreateUser.Replace(',', ' '));
				stringBuilder.Append(",");

				if (archiveCategory.LastUpdateTimestamp != null)
					stringBuilder.Append(Convert.ToString(archiveCategory.LastUpdateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				// UpdateId has no null check before it is appended.
				stringBuilder.Append(Convert.ToString(archiveCategory.UpdateId, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (archiveCategory.LastUpdateUser != null)
					stringBuilder.Append(archiveCategory.LastUpdateUser.Replace(',', ' '));

				stringCollection.Add(stringBuilder.ToString());
			}

			return stringCollection;
		}

		#endregion
		
		#region Utility methods - not intended to be called by the table's programmatic interface

		/// <summary>
		/// Copies only CategoryName from source to target; this is the one caller value that Insert
		/// and Update apply to the buffered entity.
		/// </summary>
		protected virtual void Sync(ArchiveCategory sourceArchiveCategory, ArchiveCategory targetArchiveCategory, DataSourceOperation dataSourceOperation)
		{
			targetArchiveCategory.CategoryName_DBObjectValue = sourceArchiveCategory.CategoryName_DBObjectValue;
		}


		/// <summary>
		/// Scans the buffer for the instance id and returns -1 if none matches.
		/// </summary>
		public int IndexOf(Guid objectInstanceId)
		{
			for (int i=0; i<archiveCategoryList.Count; i++)
			{ 
				if (archiveCategoryList[i].ObjectInstanceId == objectInstanceId)
					return i;
			}	
			return -1; // not found
		}

		public int IndexOf(ArchiveCategory archiveCategory)
		{
			return IndexOf(archiveCategory, archiveCategoryList);
		}
		
		/// <summary>
		/// Uses ObjectId when the probe has one and ObjectInstanceId otherwise; the two keys are
		/// not combined, so a probe with an ObjectId never matches on instance id alone.
		/// </summary>
		private int IndexOf(ArchiveCategory archiveCategory, ArchiveCategoryList archiveCategoryList)
		{
			if (archiveCategory.ObjectId != null)
			{
				ArchiveCategoryIdentifier objectId = archiveCategory.ObjectId.Value;
				for (int i=0; i<archiveCategoryList.Count; i++)
				{
					if (archiveCategoryList[i].ObjectId == objectId)
						return i;
				}
			}
			else
			{
				Guid objectInstanceId = archiveCategory.ObjectInstanceId;
				for (int i=0; i<archiveCategoryList.Count; i++)
				{
					if (archiveCategoryList[i].ObjectInstanceId == objectInstanceId)
						return i;
				}
			}
			return -1;
		}
		#endregion

	}

	/// <summary>
	/// Empty subclass of the base; the DataObject attribute lets ObjectDataSource designers list it
	/// as a data source.
	/// </summary>
	[DataObject]
	public class ArchiveCategoryBufferedDataSource : BaseArchiveCategoryBufferedDataSource
	{
		#region Constructors/Destructors/Finalizers

		public ArchiveCategoryBufferedDataSource() : base()
		{
		}

		#endregion

	}
	
}
