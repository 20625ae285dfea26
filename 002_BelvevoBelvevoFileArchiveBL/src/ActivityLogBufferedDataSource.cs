/*
 * Keeps archive-category entities in an in-memory buffer between a data repository and data-bound
 * callers such as ObjectDataSource. Find loads or appends entities from the repository. Select and
 * the DataTable variants read the entities not marked for deletion. Insert, Update and Delete
 * change the buffered objects and commit right away unless AutoCommit is off. Commit saves the
 * whole list through the repository, then drops the entries whose status has become Deleted, and
 * the repository is created lazily and closed on Dispose unless the settings mark it as a
 * singleton.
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
	public abstract class BaseActivityLogBufferedDataSource : IDisposable
	{
		/// <summary>
		/// Makes Dispose release the repository at most once.
		/// </summary>
		private bool disposed = false;
		private Repository repository;
		/// <summary>
		/// The working buffer; Find can replace this instance, so a list fetched earlier from the
		/// ActivityLogList property may no longer be the buffer.
		/// </summary>
		private ActivityLogList activityLogList = new ActivityLogList();
		/// <summary>
		/// True by default, so every Insert, Update and Delete writes through at once; set it to
		/// false to batch changes and call Commit yourself.
		/// </summary>
		private bool autoCommit = true;
		#region Constructors/Destructors/Finalizers

		public BaseActivityLogBufferedDataSource()
		{
		}

		/// <summary>
		/// Runs only when Dispose was never called; passes false so the repository, a managed
		/// object, is not touched during finalization.
		/// </summary>
		~BaseActivityLogBufferedDataSource()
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
		/// With disposing true the repository is closed, unless Settings.SingletonRepository is
		/// set, in which case only the reference is dropped and that instance stays open.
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
				// Created on first access through the class factory; since Dispose nulls the
				// field, a later access yields a fresh repository.
				if (repository == null)
					repository = Global.ClassFactory.GetDALRepository();
			
				return repository;
			}
		}
			
		public virtual ActivityLogList ActivityLogList
		{
			get 
			{ 
				return activityLogList;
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
		/// Empties the buffer only; nothing is sent to the repository.
		/// </summary>
		public virtual void Clear()
		{
			activityLogList.Clear();
		}

		/// <summary>
		/// Saves every buffered entity, including those marked for deletion, then prunes the ones
		/// the save left with ObjectStatus Deleted.
		/// </summary>
		public virtual void Commit()
		{	
			Repository.Save(activityLogList);
		
			// Delete marked-for-deletion objects
			IList<ActivityLog> deleteActivityLogList = new List<ActivityLog>();
			// Collecting first and removing afterwards avoids changing the list while it is being
			// enumerated.
			foreach (ActivityLog activityLog in activityLogList)
				if (activityLog.ObjectStatus == ObjectStatus.Deleted)
					deleteActivityLogList.Add(activityLog);

			foreach (ActivityLog activityLog in deleteActivityLogList)
				activityLogList.Remove(activityLog);
		}		

		/// <summary>
		/// Counts all buffered entries, including those marked for deletion that Select hides.
		/// </summary>
		public int Count()
		{
			return activityLogList.Count;
		}

		#endregion

		#region Typed DataSet methods

		/// <summary>
		/// The DataObjectMethod attributes let ObjectDataSource designers find these methods; true
		/// marks the default method for each operation.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual ActivityLogList Select()
		{
			// A new list from the factory is returned, so the caller gets the same entity objects
			// but cannot add to or remove from the buffer through it.
			ActivityLogList selectedActivityLogList = (ActivityLogList)Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
			foreach (ActivityLog activityLog in activityLogList)
			{
				if (!activityLog.MarkedForDeletion)
					selectedActivityLogList.Add(activityLog);
			}
			
			return selectedActivityLogList;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DataTable SelectDataTable()
		{
			return ExportToDataTable(Select());
		}

		/// <summary>
		/// Returns at most one entity: the loop stops at the first match on ObjectId that is not
		/// marked for deletion, and the list is empty when none matches.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ActivityLogList Select(ActivityLogIdentifier objectId)
		{
			ActivityLogList selectedActivityLogList = (ActivityLogList)Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
			foreach (ActivityLog activityLog in activityLogList)
			{
				if (! activityLog.MarkedForDeletion && activityLog.ObjectId == objectId)
				{
					selectedActivityLogList.Add(activityLog);
					break;
				}
			}
			return selectedActivityLogList;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DataTable SelectDataTable(ActivityLogIdentifier objectId)
		{
			return ExportToDataTable(Select(objectId));
		}

		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public virtual Guid Insert(ActivityLog activityLog)
		{	
			// The buffer stores a new factory-made entity, not the caller's object; copying the
			// caller's ObjectInstanceId lets later IndexOf lookups by that id find it.
			ActivityLog newActivityLog = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);	
			newActivityLog.ObjectInstanceId = activityLog.ObjectInstanceId;
			// Only the fields Sync copies reach the new entity; audit timestamps, users and
			// UpdateId are not taken from the argument.
			Sync(activityLog, newActivityLog, DataSourceOperation.Create);
			activityLogList.Add(newActivityLog);
			if (autoCommit)
				Commit();
			return newActivityLog.ObjectInstanceId;
		}

		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual Guid Insert()
		{	
			// Inserts a blank factory entity, so the new record's instance id and field values are
			// the factory defaults.
			return Insert((ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog));
		}

		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public int Update(ActivityLog activityLog)
		{
			// Throws rather than inserting when the entity is not buffered, so Find or Insert must
			// have brought it in first; returns 1 as the affected-row count.
			int index = IndexOf(activityLog, activityLogList);
			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");
			Sync(activityLog, activityLogList[index], DataSourceOperation.Update);
			if (autoCommit)
				Commit();
			return 1;
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public virtual int Delete(ActivityLog activityLog)
		{
			int index = IndexOf(activityLog , activityLogList);
			if (index == -1)
				throw new InvalidOperationException("Entity object not found.");
			// Delete toggles the mark: on an entity already marked for deletion it decrements the
			// delete count, otherwise it increments it.
			if (activityLogList[index].MarkedForDeletion)
				activityLogList[index].DecrementDeleteCount();
			else
				activityLogList[index].IncrementDeleteCount();
			
			if (autoCommit)
				Commit();
			return 1;
		}

		#endregion

		#region Find Methods

		public void Find(ActivityLogIdentifier objectId)
		{
			Find(objectId, false);
		}

		public virtual void Find(ActivityLogIdentifier objectId, bool append)
		{
			// Without append the buffer is replaced by a fresh list holding only this entity; with
			// append the entity is added only if IndexOf finds no match.
			ActivityLog activityLog = (ActivityLog)Repository.GetActivityLog(objectId);

			if (append)
			{
				if (IndexOf(activityLog, activityLogList) == -1)
					activityLogList.Add(activityLog);
			}
			else
			{
				activityLogList = (ActivityLogList)Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
				activityLogList.Add(activityLog);
			}
		}

		public void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition)
		{
			Find(maxCount, searchCondition, false);
		}

		public void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition, bool append)
		{
			// Passes a null sort specification, leaving the order to the repository.
			Find(maxCount, searchCondition, null, append);
		}
		
		/// <summary>
		/// With append, found entities are merged one by one, skipping any already buffered;
		/// without it, the repository's list object becomes the buffer itself.
		/// </summary>
		public virtual void Find(int maxCount, Belvevo.BelvevoFileArchive.DAL.SearchCondition searchCondition, SortSpecification sortSpecification, bool append)
		{
			ActivityLogList foundActivityLogList = (ActivityLogList)Repository.FindActivityLog(maxCount, searchCondition, sortSpecification);

			if (append)
			{
				foreach (ActivityLog activityLog in foundActivityLogList)
				{
					if (IndexOf(activityLog, activityLogList) == -1)
						activityLogList.Add(activityLog);
				}
			}
			else
			{
				activityLogList = foundActivityLogList;
			}
		}

		#endregion
		
		#region Export methods

		/// <summary>
		/// Static, so it exports whatever list it is given, including entities marked for deletion;
		/// SelectDataTable hands it the filtered Select result.
		/// </summary>
		public static DataTable ExportToDataTable(ActivityLogList activityLogList)
		{
			DataTable dataTable = new DataTable();

			dataTable.Columns.Add(new DataColumn("ActivityDetails", typeof(System.String)));
			dataTable.Columns.Add(new DataColumn("ActivityLogId", typeof(System.Guid)));
			dataTable.Columns.Add(new DataColumn("ActivityType", typeof(System.String)));
			dataTable.Columns.Add(new DataColumn("CreateTimestamp", typeof(System.DateTime)));
			dataTable.Columns.Add(new DataColumn("CreateUser", typeof(System.String)));
			dataTable.Columns.Add(new DataColumn("LastUpdateTimestamp", typeof(System.DateTime)));
			dataTable.Columns.Add(new DataColumn("UpdateId", typeof(System.Int32)));
			dataTable.Columns.Add(new DataColumn("LastUpdateUser", typeof(System.String)));

			DataRow dataRow;

			foreach (ActivityLog activityLog in activityLogList)
			{
				dataRow = dataTable.NewRow();
				dataRow["ActivityDetails"] = activityLog.ActivityDetails_DBObjectValue;
				dataRow["ActivityLogId"] = activityLog.ActivityLogId_DBObjectValue;
				dataRow["ActivityType"] = activityLog.ActivityType_DBObjectValue;
				dataRow["CreateTimestamp"] = activityLog.CreateTimestamp_DBObjectValue;
				dataRow["CreateUser"] = activityLog.CreateUser_DBObjectValue;
				dataRow["LastUpdateTimestamp"] = activityLog.LastUpdateTimestamp_DBObjectValue;
				dataRow["UpdateId"] = activityLog.UpdateId_DBObjectValue;
				dataRow["LastUpdateUser"] = activityLog.LastUpdateUser_DBObjectValue;

				dataTable.Rows.Add(dataRow);
			}

			return dataTable;
		}

		public static StringCollection ExportToCSV(ActivityLogList activityLogList)
		{
			StringCollection stringCollection = new StringCollection();
			// The header order matches the order in which the eight fields are appended below.
			stringCollection.Add("ActivityDetails,ActivityLogId,ActivityType,CreateTimestamp,CreateUser,LastUpdateTimestamp,UpdateId,LastUpdateUser");

			StringBuilder stringBuilder = new StringBuilder();				
			foreach (ActivityLog activityLog in activityLogList)
			{
				// Resets the shared builder for each row.
				stringBuilder.Length = 0;
				// Commas inside values become spaces so each row keeps exactly eight fields, e.g.
				// details "Login, ok" are written as "Login  ok"; a null value leaves an empty
				// field between commas.
				if (activityLog.ActivityDetails != null)
					stringBuilder.Append(activityLog.ActivityDetails.Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.ActivityLogId != null)
					stringBuilder.Append(Convert.ToString(activityLog.ActivityLogId, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.ActivityType != null)
					stringBuilder.Append(activityLog.ActivityType.Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.CreateTimestamp != null)
					stringBuilder.Append(Convert.ToString(activityLog.CreateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.CreateUser != null)
					stringBuilder.Append(activityLog.CreateUser.Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.LastUpdateTimestamp != null)
					stringBuilder.Append(Convert.ToString(activityLog.LastUpdateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				// UpdateId is appended with no null check, unlike the other fields.
				stringBuilder.Append(Convert.ToString(activityLog.UpdateId, CultureInfo.InvariantCulture).Replace(',', ' '));
				stringBuilder.Append(",");

				if (activityLog.LastUpdateUser != null)
					stringBuilder.Append(activityLog.LastUpdateUser.Replace(',', ' '));

				stringCollection.Add(stringBuilder.ToString());
			}

			return stringCollection;
		}

		#endregion
		
		#region Utility methods - not intended to be called by the table's programmatic interface

		/// <summary>
		/// Copies only ActivityDetails and ActivityType from source to target; these are the only
		/// caller values Insert and Update carry into the buffer.
		/// </summary>
		protected virtual void Sync(ActivityLog sourceActivityLog, ActivityLog targetActivityLog, DataSourceOperation dataSourceOperation)
		{
			targetActivityLog.ActivityDetails_DBObjectValue = sourceActivityLog.ActivityDetails_DBObjectValue;
			targetActivityLog.ActivityType_DBObjectValue = sourceActivityLog.ActivityType_DBObjectValue;
		}


		/// <summary>
		/// Linear search by instance id; returns -1 when absent.
		/// </summary>
		public int IndexOf(Guid objectInstanceId)
		{
			for (int i=0; i<activityLogList.Count; i++)
			{ 
				if (activityLogList[i].ObjectInstanceId == objectInstanceId)
					return i;
			}	
			return -1; // not found
		}

		public int IndexOf(ActivityLog activityLog)
		{
			return IndexOf(activityLog, activityLogList);
		}
		
		/// <summary>
		/// Matches on ObjectId when the probe has one, otherwise on ObjectInstanceId; a probe with
		/// an ObjectId is never matched by instance id.
		/// </summary>
		private int IndexOf(ActivityLog activityLog, ActivityLogList activityLogList)
		{
			if (activityLog.ObjectId != null)
			{
				ActivityLogIdentifier objectId = activityLog.ObjectId.Value;
				for (int i=0; i<activityLogList.Count; i++)
				{
					if (activityLogList[i].ObjectId == objectId)
						return i;
				}
			}
			else
			{
				Guid objectInstanceId = activityLog.ObjectInstanceId;
				for (int i=0; i<activityLogList.Count; i++)
				{
					if (activityLogList[i].ObjectInstanceId == objectInstanceId)
						return i;
				}
			}
			return -1;
		}
		#endregion

	}

	/// <summary>
	/// Adds nothing to the base class; the DataObject attribute makes it visible to
	/// ObjectDataSource designers.
	/// </summary>
	[DataObject]
	public class ActivityLogBufferedDataSource : BaseActivityLogBufferedDataSource
	{
		#region Constructors/Destructors/Finalizers

		public ActivityLogBufferedDataSource() : base()
		{
		}

		#endregion

	}
	
}
