/*
 * Keeps an in-memory buffer of WatchedFolder entities that is filled from the repository by the
 * Find overloads and read, extended, changed and marked for deletion by the Select, Insert, Update
 * and Delete methods. Changes reach storage only through Commit, which saves the whole buffer via
 * Repository.Save and then drops entries whose status is Deleted. Insert, Update and Delete each
 * call Commit right away while AutoCommit is true, which is its initial value; with AutoCommit
 * off, changes pile up until Commit is called. Buffered entries are matched by ObjectId when it is
 * set, otherwise by ObjectInstanceId. Static helpers turn any list into a DataTable or CSV lines.
 */
using System;
using System.Data;
using System.Text;
using System.Globalization;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
	/// <summary>
	/// BaseWatchedFolderBufferedDataSource class.
	/// This class is the base class for any <b>WatchedFolderBufferedDataSource</b> class in the
	/// Belvevo.BelvevoFileArchive.BL namespace. It exposes methods for all
	/// the tasks commonly performed for entities, such as create, retrieve, update and
	/// delete.
	/// </summary>
	public abstract class BaseWatchedFolderBufferedDataSource: IDisposable
	{
		#region Private Members
			/// <summary>
			/// Created lazily by the Repository property, and set back to null by Dispose(true).
			/// </summary>
			private Repository repository = null;
			private bool disposed = false;
			/// <summary>
			/// The working buffer. The Find overloads with append set to false replace this
			/// reference, so a list obtained earlier from WatchedFolderList is no longer the buffer
			/// after such a call.
			/// </summary>
			private WatchedFolderList watchedFolderList = new WatchedFolderList();
			/// <summary>
			/// When true, each Insert, Update and Delete commits immediately; when false, callers
			/// must call Commit themselves.
			/// </summary>
			private bool autoCommit = true;
		#endregion
	
		#region Constructor
            public BaseWatchedFolderBufferedDataSource()
			{
			}		

			/// <summary>
			/// The finalizer passes false, so only the disposed flag is set and the repository is
			/// left alone.
			/// </summary>
			~BaseWatchedFolderBufferedDataSource()
			{
				Dispose(false);
			}

            /// <summary>
			/// Releases the resources used by this instance of the 
            /// BaseWatchedFolderBufferedDataSource class. 
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // The finalizer is suppressed because managed cleanup has already run here.
                GC.SuppressFinalize(this);
            }

			/// <summary>
			/// This method will completely clean up the resources used. 
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
				// The flag makes repeated Dispose or Close calls no-ops after the first one.
				if (!this.disposed)
                {
					if (disposing)
                    {
						if (null != this.repository)
						{
							// When Settings.SingletonRepository is true the repository is shared,
							// so it is not closed here and only this instance's reference is
							// dropped.
							if (!Belvevo.BelvevoFileArchive.BL.Settings.SingletonRepository) this.repository.Close();
							this.repository = null;
						}
					}
					this.disposed = true;
				}
			}

            /// <summary>
            /// Closes this instance of the 
            /// BaseWatchedFolderBufferedDataSource class. 
            /// </summary>
            public void Close()
            {
                Dispose();
            }
		#endregion

		#region Public Properties
            public Repository Repository
            {
                get
                {
                    // No disposed check is made, so reading this after Dispose gets a new
                    // repository from the ClassFactory.
                    if (null == this.repository) this.repository = Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository();
                    return this.repository;
                }
            }

			/// <summary>
			/// WatchedFolders associated with the current BaseWatchedFolderBufferedDataSource instance. 
            /// </summary>
			public virtual WatchedFolderList WatchedFolderList
			{
				get { return this.watchedFolderList; }
			}

            public virtual bool AutoCommit
            {
                get { return this.autoCommit; } set { this.autoCommit = value; }
            }
		#endregion
	
		#region Public Methods
            /// <summary>
            /// Clears all WatchedFolders.
            /// </summary>
            public virtual void Clear()
            {
				// Only the buffer is emptied and nothing is sent to the repository, so uncommitted
				// changes on the removed entries are not saved by a later Commit.
				this.watchedFolderList.Clear();
			}

            /// <summary>
            /// Commits the changes.
            /// </summary>
            public virtual void Commit()
            {
				// The whole buffer is saved, including unchanged entries and entries marked for
				// deletion. Deleted entries are first collected in a separate list so the buffer
				// is not changed while it is being enumerated.
				this.Repository.Save(this.watchedFolderList);
				IList<WatchedFolder> deletedItems = new List<WatchedFolder>();
				foreach (WatchedFolder watchedFolder in this.watchedFolderList)
				{
					if (watchedFolder.ObjectStatus == ObjectStatus.Deleted) deletedItems.Add(watchedFolder);
				}
				foreach (WatchedFolder watchedFolder in deletedItems)
				{
					this.watchedFolderList.Remove(watchedFolder);
				}
            }

            /// <summary>
            /// Counts every buffered entry, including those marked for deletion, so the result can
            /// be larger than Select().Count.
            /// </summary>
            public int Count()
            {
				return this.watchedFolderList.Count;
            }

            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
            public virtual WatchedFolderList Select()
            {
				// Builds a new list from the ClassFactory that holds the same entity references as
				// the buffer, minus any entries marked for deletion. Editing a returned entity
				// therefore edits the buffered one.
				WatchedFolderList watchedFolderList = (WatchedFolderList )Global.ClassFactory.GetEntityListObject(EntityClass.WatchedFolder);
				foreach (WatchedFolder watchedFolder in this.watchedFolderList)
				{
                    if (!watchedFolder.MarkedForDeletion) watchedFolderList.Add(watchedFolder);
				}
				return watchedFolderList;
            }

            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
            public virtual DataTable SelectDataTable()
            {
                return BaseWatchedFolderBufferedDataSource.ExportToDataTable(this.Select());
            }
				
            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
            public virtual WatchedFolderList Select(WatchedFolderIdentifier objectId)
            {
				// Returns at most one entity, because the loop breaks at the first match that is
				// not marked for deletion. An empty list means no match.
				WatchedFolderList watchedFolderList = (WatchedFolderList )Global.ClassFactory.GetEntityListObject(EntityClass.WatchedFolder);
				foreach (WatchedFolder watchedFolder in this.watchedFolderList)
				{
					if (!watchedFolder.MarkedForDeletion && watchedFolder.ObjectId == objectId)
					{
						watchedFolderList.Add(watchedFolder);
						break;
					}
				}
				return watchedFolderList;
			}

            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
            public virtual DataTable SelectDataTable(WatchedFolderIdentifier objectId)
            {
                return BaseWatchedFolderBufferedDataSource.ExportToDataTable(this.Select(objectId));
			}

            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, true)]
            public virtual Guid Insert(WatchedFolder watchedFolder)
            {
				// The argument is never added to the buffer. A fresh entity takes its
				// ObjectInstanceId and the fields copied by Sync, and the returned Guid lets
				// callers find it later with IndexOf(Guid).
				WatchedFolder newWatchedFolder = (WatchedFolder )Global.ClassFactory.GetEntityObject(EntityClass.WatchedFolder);
                // Copy original ObjectInstanceId from source into target.
                // ObjectInstanceId is the "temporary" identifier for entity objects in buffered data sources.
                newWatchedFolder.ObjectInstanceId = watchedFolder.ObjectInstanceId;

                // Synchronizing all properties.
                this.Sync(watchedFolder, newWatchedFolder, DataSourceOperation.Create);
				this.watchedFolderList.Add(newWatchedFolder);
                if (this.autoCommit) this.Commit();
				return newWatchedFolder.ObjectInstanceId;
            }

            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
            public virtual Guid Insert()
            {
                // Inserts an entity that has the factory's default values and its own new
                // ObjectInstanceId.
                return Insert((WatchedFolder )Global.ClassFactory.GetEntityObject(EntityClass.WatchedFolder));
            }

			[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, true)]
            public int Update(WatchedFolder watchedFolder)
            {
				// Matches by ObjectId, or by ObjectInstanceId for unsaved entries, and throws if
				// the entity is not buffered. Sync then copies into the buffered instance, not the
				// argument. The return value is always 1.
				int index = this.IndexOf(watchedFolder, this.watchedFolderList);
				if (index == -1) throw new InvalidOperationException("Entity object not found.");
				this.Sync(watchedFolder, this.watchedFolderList[index], DataSourceOperation.Update);
				if (this.autoCommit) this.Commit();
				return 1;
			}
				
            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, true)]
            public virtual int Delete(WatchedFolder watchedFolder)
            {
				int index = this.IndexOf(watchedFolder, this.watchedFolderList);
				if (index == -1) throw new InvalidOperationException("Entity object not found.");
				// Delete toggles the delete count: if the entry is already marked for deletion,
				// the count goes down rather than up again.
				if (this.watchedFolderList[index].MarkedForDeletion)
				{
					this.watchedFolderList[index].DecrementDeleteCount();
				}
				else
				{
					this.watchedFolderList[index].IncrementDeleteCount();
				}
                if (this.autoCommit) this.Commit();
				return 1;
			}

            /// <summary>
            /// Finds a WatchedFolder by object key.
            /// </summary>
            /// <param name="objectId"></param>
			public void Find(WatchedFolderIdentifier objectId)
            {
				this.Find(objectId, false);
			}

            /// <summary>
            /// Find by primary key.
            /// Appends the result if append = true or clears the collection first and the appends. 
            /// </summary>
            /// <param name="objectId"></param>
            /// <param name="append"></param>
			public virtual void Find(WatchedFolderIdentifier objectId, bool append)
            {
			    // Fetches one entity from the repository by key. With append set, it is added only
			    // if no buffered entry has the same identity, so an existing buffered instance and
			    // its uncommitted edits are kept.
			    WatchedFolder watchedFolder = (WatchedFolder )this.Repository.GetWatchedFolder(objectId);
				if (append)
                {
                    if (this.IndexOf(watchedFolder, this.watchedFolderList) == -1) this.watchedFolderList.Add(watchedFolder);
                }
				else
                {
                    // A new list replaces the buffer, so uncommitted changes in the old buffer are
                    // dropped without being saved.
                    this.watchedFolderList = (WatchedFolderList )Global.ClassFactory.GetEntityListObject(EntityClass.WatchedFolder);
                    this.watchedFolderList.Add(watchedFolder);
                }
			}
            /// <summary>
            /// Find by SearchCondition.
            /// Clears the collection and appends the result.
            /// </summary>
            /// <param name="maxCount">Maximum row count to return</param>
            /// <param name="searchCondition">Query Definition</param>
			public void Find(int maxCount, SearchCondition searchCondition)
            {
				this.Find(maxCount, searchCondition, false);
            }

            /// <summary>
            /// Find by SearchCondition.
            /// Appends the result if append = true or clears the collection first and then appends. 
            /// </summary>
            /// <param name="maxCount">Maximum row count to return</param>
            /// <param name="searchCondition">Query Definition</param>
			/// <param name="append"></param>
			public void Find(int maxCount, SearchCondition searchCondition, bool append)
            {
				this.Find(maxCount, searchCondition, null, append);
            }

            /// <summary>
            /// Find by SearchCondition.
            /// Appends the result if append = true or clears the collection first and then appends. 
            /// </summary>
            /// <param name="maxCount">Maximum row count to return</param>
            /// <param name="searchCondition">Query Definition</param>
            /// <param name="sortSpecification"></param>
			/// <param name="append"></param>
			public virtual void Find(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, bool append)
            {
				// maxCount and sortSpecification go straight to the repository. The overloads
				// without a sort pass null.
				WatchedFolderList watchedFolderList = (WatchedFolderList) this.Repository.FindWatchedFolder(maxCount, searchCondition, sortSpecification);
                if (append)
                {
					foreach (WatchedFolder watchedFolder in watchedFolderList)
					{
                        // Fetched entities whose identity is already buffered are skipped, so the
                        // buffered instance and its pending edits win over the freshly loaded
                        // values.
                        if (this.IndexOf(watchedFolder, this.watchedFolderList) == -1) this.watchedFolderList.Add(watchedFolder);
                    }
                }
                else
                {
                    // The repository's list object becomes the buffer itself, so it is not copied.
                    this.watchedFolderList = watchedFolderList;
                }
            }
			#endregion

			#region Public Conversion Methods
            public static DataTable ExportToDataTable(WatchedFolderList watchedFolderList)
            {
                // The nine columns are in the same order as the ExportToCSV header. The
                // *_DBObjectValue properties are used so each cell gets the entity's database-form
                // value.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(new DataColumn("ArchiveCategoryId", typeof(Guid)));
				dataTable.Columns.Add(new DataColumn("CreateTimestamp", typeof(DateTime)));
                dataTable.Columns.Add(new DataColumn("CreateUser", typeof(string)));
                dataTable.Columns.Add(new DataColumn("Description", typeof(string)));
                dataTable.Columns.Add(new DataColumn("UncOrLocalFolder", typeof(string)));
				dataTable.Columns.Add(new DataColumn("LastUpdateTimestamp", typeof(DateTime)));
				dataTable.Columns.Add(new DataColumn("UpdateId", typeof(Int32)));
				dataTable.Columns.Add(new DataColumn("LastUpdateUser", typeof(string)));
                dataTable.Columns.Add(new DataColumn("WatchedFolderId", typeof(Guid)));
                DataRow dataRow;
                foreach (WatchedFolder watchedFolder in watchedFolderList)
                {
                    dataRow = dataTable.NewRow();
                    dataRow["ArchiveCategoryId"] = watchedFolder.ArchiveCategoryId_DBObjectValue;
					dataRow["CreateTimestamp"] = watchedFolder.CreateTimestamp_DBObjectValue;
                    dataRow["CreateUser"] = watchedFolder.CreateUser_DBObjectValue;
                    dataRow["Description"] = watchedFolder.Description_DBObjectValue;
                    dataRow["UncOrLocalFolder"] = watchedFolder.UncOrLocalFolder_DBObjectValue;
					dataRow["LastUpdateTimestamp"] = watchedFolder.LastUpdateTimestamp_DBObjectValue;
					dataRow["UpdateId"] = watchedFolder.UpdateId_DBObjectValue;
					dataRow["LastUpdateUser"] = watchedFolder.LastUpdateUser_DBObjectValue;
                    dataRow["WatchedFolderId"] = watchedFolder.WatchedFolderId_DBObjectValue;
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
			
            public static StringCollection ExportToCSV(WatchedFolderList watchedFolderList)
            {
                StringCollection stringCollection = new StringCollection();
                stringCollection.Add(
                    "ArchiveCategoryId,CreateTimestamp,CreateUser,Description,UncOrLocalFolder,LastUpdateTimestamp,UpdateId,LastUpdateUser,WatchedFolderId");
                StringBuilder stringBuilder = new StringBuilder();
                foreach (WatchedFolder watchedFolder in watchedFolderList)
                {
                    // The builder is reused, so it is reset before each entity to keep rows from
                    // running together.
                    stringBuilder.Length = 0;
                    #region ArchiveCategoryId    
                    
                    if (watchedFolder.ArchiveCategoryId != null)
                    {
                        // Commas are replaced by spaces instead of being quoted, so a value cannot
                        // shift later columns. For example, a Description of "a,b" is written as
                        // "a b". The invariant culture keeps the formatting the same on every
                        // machine.
                        stringBuilder.Append(Convert.ToString(watchedFolder.ArchiveCategoryId, CultureInfo.InvariantCulture).Replace(',', ' '));
                    }

                    #endregion
					// The separator is appended even when the preceding value is null, so an empty
					// field shows up as adjacent commas and every line keeps nine fields.
					stringBuilder.Append(",");  
					#region CreateTimestamp    
                    
                    if (watchedFolder.CreateTimestamp != null)
                    {
                        stringBuilder.Append(Convert.ToString(watchedFolder.CreateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region CreateUser    
                    
                    if (watchedFolder.CreateUser != null)
                    {
                        stringBuilder.Append(watchedFolder.CreateUser.Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region Description    
                    
                    if (watchedFolder.Description != null)
                    {
                        stringBuilder.Append(watchedFolder.Description.Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region UncOrLocalFolder    
                    
                    if (watchedFolder.UncOrLocalFolder != null)
                    {
                        stringBuilder.Append(watchedFolder.UncOrLocalFolder.Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region LastUpdateTimestamp    
                    
                    if (watchedFolder.LastUpdateTimestamp != null)
                    {
                        stringBuilder.Append(Convert.ToString(watchedFolder.LastUpdateTimestamp, CultureInfo.InvariantCulture).Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region UpdateId    
                    
					// UpdateId is appended without a null check, unlike the other fields.
					stringBuilder.Append(Convert.ToString(watchedFolder.UpdateId, CultureInfo.InvariantCulture).Replace(',', ' '));

					#endregion
					stringBuilder.Append(",");  
					#region LastUpdateUser    
                    
                    if (watchedFolder.LastUpdateUser != null)
                    {
                        stringBuilder.Append(watchedFolder.LastUpdateUser.Replace(',', ' '));
                    }

                    #endregion
					stringBuilder.Append(",");  
					#region WatchedFolderId    
                    
                    if (watchedFolder.WatchedFolderId != null)
                    {
                        stringBuilder.Append(Convert.ToString(watchedFolder.WatchedFolderId, CultureInfo.InvariantCulture).Replace(',', ' '));
                    }

                    #endregion

                    // Each entity adds one line after the header, so an empty list yields only the
                    // header line.
                    stringCollection.Add(stringBuilder.ToString());
                }
                return stringCollection;
            }
			#endregion

			#region Protected Methods
                /// <summary>
                /// Only the parent archive category id, Description and UncOrLocalFolder are
                /// copied. Identifiers, audit fields and UpdateId stay as they are on the target.
                /// This base ignores dataSourceOperation, but overrides receive it.
                /// </summary>
                protected virtual void Sync(WatchedFolder sourceWatchedFolder, WatchedFolder targetWatchedFolder, DataSourceOperation dataSourceOperation)
                {
					targetWatchedFolder.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue = sourceWatchedFolder.ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue;
					targetWatchedFolder.Description_DBObjectValue = sourceWatchedFolder.Description_DBObjectValue;
					targetWatchedFolder.UncOrLocalFolder_DBObjectValue = sourceWatchedFolder.UncOrLocalFolder_DBObjectValue;
				}

                /// <summary>
                /// Matches only on ObjectInstanceId and returns the first matching position, or -1.
                /// This is how the Guid returned by Insert is resolved back to a buffer position.
                /// </summary>
                public int IndexOf(Guid objectInstanceId)
                {
                    for (int index = 0; index < watchedFolderList.Count; index++)
                    {
                        if (watchedFolderList[index].ObjectInstanceId == objectInstanceId) return index;
                    }
                    return -1;
                }

                public int IndexOf(WatchedFolder watchedFolder)
                {
                    return this.IndexOf(watchedFolder, this.watchedFolderList);
                }

                private int IndexOf(WatchedFolder watchedFolder, WatchedFolderList watchedFolderList)
                {
					// When ObjectId has a value, only ObjectId is compared. A different instance
					// that carries the same key, such as one rebuilt from a bound grid row, still
					// resolves to the buffered entry.
					if (watchedFolder.ObjectId != null)
                    {
						WatchedFolderIdentifier objectId = watchedFolder.ObjectId.Value;
                        for (int index = 0; index < watchedFolderList.Count; index++)
                        {
                            if (watchedFolderList[index].ObjectId == objectId) return index;
                        }
					}
                    else
                    {
                        // Fallback to ObjectInstanceId. This applies to new entities added to the data source.
                        Guid objectInstanceId = watchedFolder.ObjectInstanceId;
                        for (int index = 0; index < watchedFolderList.Count; index++)
                        {
                            if (watchedFolderList[index].ObjectInstanceId == objectInstanceId) return index;
                        }
                    }
					// -1 means no match, and Update and Delete turn that into an
					// InvalidOperationException.
					return -1;
				}
			#endregion
		}	
}
