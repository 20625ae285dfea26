/*
 * Implements an archive category entity that keeps its identifier and name in a small value-type
 * record. Edits raise change notifications, and whole copies of the record serve as a backup, a
 * restore source and a source for population from another instance. Two child lists, archived
 * files and watched folders, are fetched from the repository by querying on this category's
 * identifier. Single children can be attached before a full load, and a later full load merges the
 * stored children in without duplicating the attached ones. The overridden backup, restore,
 * compare and notification hooks cover each field of ObjectData, so a new field must be added to
 * all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
	public abstract class BaseArchiveCategory : EntityObject, IArchiveCategory
	{
		#region Construction
		
		#region Constructors
		
		/// <summary>
		/// Both constructors run the same initialization chain, which ends in the overridable
		/// PostInitialize_BaseArchiveCategory hook.
		/// </summary>
		public BaseArchiveCategory()
		{
			Initialize_BaseArchiveCategory();
		}
		
		public BaseArchiveCategory(Guid instanceId) : base(instanceId)
		{
			Initialize_BaseArchiveCategory();
		}

		#endregion
		
		#region Initialization
		
		private void Initialize_BaseArchiveCategory()
		{
			PostInitialize_BaseArchiveCategory();
		}
		
		/// <summary>
		/// Called from the base constructor, so a derived override runs before the derived class's
		/// own constructor body has executed.
		/// </summary>
		protected virtual void PostInitialize_BaseArchiveCategory()
		{
		}
		
		#endregion
		
		#endregion
		
		#region Basic Properties
		
		public override EntityType EntityType
		{
			get { return EntityType.ArchiveCategory; }
		}
		public override EntityClass EntityClass
		{
			get { return EntityClass.ArchiveCategory; }
		}

		public override IIdentifier ContextKey
		{
			// Unwraps the nullable identifier with .Value, so this requires ObjectId to be set; on
			// a category without an identifier the read throws InvalidOperationException.
			get { return objectData.ObjectId.Value; }
		}
		
		public ArchiveCategoryIdentifier? ObjectId
		{
			get { return objectData.ObjectId; }
			set
			{ 
				// Writes and notifies only on a real change, so assigning the current identifier
				// again raises no event.
				if (objectData.ObjectId != value)
				{
					objectData.ObjectId = value;
					NotifyPropertyChanged("ObjectId");
				}
			}
		}
		
		public virtual object ObjectId_DBObjectValue
		{
			// Maps a null identifier to DBNull.Value for database parameters; the setter treats
			// both null and DBNull as null and casts anything else, which throws if the value is
			// not an ArchiveCategoryIdentifier.
			get { return ObjectId != null ? (object)(ObjectId) : (object)DBNull.Value; }
			set { ObjectId = (value != null && value != DBNull.Value) ? (ArchiveCategoryIdentifier)value : (ArchiveCategoryIdentifier?)null; }
		}
		
		public virtual Guid? ArchiveCategoryId
		{
			// Returns the Guid inside the identifier, or null when the category has no identifier
			// yet.
			get { return objectData.ObjectId == null ? (Guid?)null : objectData.ObjectId.Value.ArchiveCategoryId; }
		}
		
		public virtual object ArchiveCategoryId_DBObjectValue
		{
			get { return objectData.ObjectId != null ? (object)objectData.ObjectId.Value.ArchiveCategoryId : (object)DBNull.Value; }
		}
		
		public override string ObjectPrimaryDescriptor
		{
			get
			{
				// Chooses a display text from CategoryName: "Invoices" stays "Invoices", "   "
				// becomes "<blank>", and null becomes "<new>" for a new object or "<undefined>"
				// otherwise.
				string primaryDescriptor = null;
				if (CategoryName != null)
				{
					primaryDescriptor = CategoryName.ToString();
				}
				if (primaryDescriptor == null)
				{
					if (ObjectStatus == ObjectStatus.New)
						primaryDescriptor = "<new>";
					else
						primaryDescriptor = "<undefined>";
				}
				else
				{
					if (primaryDescriptor.Trim() == "")
					{
						primaryDescriptor = "<blank>";
					}
				}
				return primaryDescriptor;
			}
		}

		public virtual string CategoryName
		{
			get { return objectData.CategoryName; }
			set
			{ 
				// As with ObjectId, the event fires only when the name actually differs;
				// NotifyPropertyChanged below also announces ObjectPrimaryDescriptor.
				if (objectData.CategoryName != value)
				{
					objectData.CategoryName = value;
					NotifyPropertyChanged("CategoryName");
				}
			}
		}
		
		public virtual object CategoryName_DBObjectValue
		{
			get { return CategoryName != null ? (object)(CategoryName) : (object)DBNull.Value; }
			set { CategoryName = (value != null && value != DBNull.Value) ? (string)value : (string)null; }
		}
		
		#endregion
		
		#region Type Specific Operations
		
		public override bool SameAs(IEntityObject obj)
		{
			// The argument must be an ArchiveCategory, because the cast is unchecked; equality
			// needs the base comparison plus an equal identifier and name.
			ArchiveCategory typedObj = (ArchiveCategory)obj;
			return
				base.SameAs(obj)
				&& typedObj.ObjectId == objectData.ObjectId
				&& objectData.CategoryName == typedObj.objectData.CategoryName
				;
		}
		
		public bool SameAs(IArchiveCategory obj)
		{
			return this.SameAs((IEntityObject)obj);
		}
		
		#endregion
		
		#region Internal Implementation
		
		protected override void BackupObjectData()
		{
			base.BackupObjectData();
			// ObjectData is a struct, so this assignment copies both fields and later edits to
			// objectData leave the backup untouched.
			objectDataBackup = objectData;
		}

		protected override void RestoreObjectData()
		{
			base.RestoreObjectData();
			objectData = objectDataBackup;
		}

		public override void PopulateFrom(IEntityObject source)
		{
			// The source record is stored before base.PopulateFrom so that it is ready for
			// CopySourceObjectDataToActive, which copies objectDataToCopy into the active record.
			objectDataToCopy = ((ArchiveCategory)source).objectData;
			base.PopulateFrom(source);
		}
		
		protected override void CopySourceObjectDataToActive()
		{
			base.CopySourceObjectDataToActive();
			objectData = objectDataToCopy;
		}

		protected override void CompareObjectData(ObjectDataSet objectDataSet)
		{
			base.CompareObjectData(objectDataSet);
			// Comparing the active record with itself yields no changes, so both flags are
			// cleared; any other set is compared field by field against the backup or, by default,
			// the copy source.
			if (objectDataSet == ObjectDataSet.Active)
			{
				objectDataChanges.ObjectIdPropertyChanged = false;
				objectDataChanges.CategoryNamePropertyChanged = false;
			}
			else
			{
				ObjectData comparedObjectData;
				switch(objectDataSet)
				{
					case ObjectDataSet.Backup:
						comparedObjectData = objectDataBackup;
						break;
					default:
						comparedObjectData = objectDataToCopy;
						break;
				}
				objectDataChanges.ObjectIdPropertyChanged = comparedObjectData.ObjectId != objectData.ObjectId;
				objectDataChanges.CategoryNamePropertyChanged = comparedObjectData.CategoryName != objectData.CategoryName;
			}
		}
		
		protected override void SendPropertyChangeNotifications()
		{
			// Raises events only for fields flagged by the last CompareObjectData call, so the
			// comparison must run before this.
			base.SendPropertyChangeNotifications();
			if (objectDataChanges.ObjectIdPropertyChanged)
				OnPropertyChanged("ObjectId");
			if (objectDataChanges.CategoryNamePropertyChanged)
				OnPropertyChanged("CategoryName");
		}

		protected override void NotifyPropertyChanged(string propertyName)
		{
			base.NotifyPropertyChanged(propertyName);
			// The descriptor is derived from CategoryName, so a name change announces both
			// properties.
			if (propertyName == "CategoryName")
				base.NotifyPropertyChanged("ObjectPrimaryDescriptor");
		}

		#endregion
		
		#region Child Operations

		//- ArchiveCategory.ArchivedFile

		private LoadStatus childRelatedArchivedFileListLoadStatus = LoadStatus.NotLoaded;
		private ArchivedFileList childRelatedArchivedFileList = null;

		public LoadStatus ChildRelatedArchivedFileListLoadStatus
		{
			get { return childRelatedArchivedFileListLoadStatus; }
		}
		LoadStatus IArchiveCategory.ChildRelatedArchivedFileListLoadStatus
		{
			get { return this.ChildRelatedArchivedFileListLoadStatus; }
		}
		public ArchivedFileList ChildRelatedArchivedFileList
		{
			get
			{
				// Lazy load on the first access before a full load, also when single files were
				// added. Afterwards the cached list is returned even if stored data changes.
				if (childRelatedArchivedFileListLoadStatus != LoadStatus.Loaded)
					LoadChildRelatedArchivedFileList();
				return childRelatedArchivedFileList;
			}
		}
		IArchivedFileList IArchiveCategory.ChildRelatedArchivedFileList
		{
			get { return this.ChildRelatedArchivedFileList; }
		}
		/// <summary>
		/// Attaches one file without a full load. If the list has not been loaded, it first creates
		/// an empty list. A category with an identifier is marked ModifiedInMemoryOnly so that a
		/// later full load still merges in the stored files, and one without an identifier is
		/// marked Loaded because nothing can be stored for it. The file is then added unless the
		/// same instance, or a child with the same non-null ObjectId, is already present.
		/// </summary>
		public ArchivedFileList LoadChildRelatedArchivedFileList(ArchivedFile archivedFile)
		{
			if (childRelatedArchivedFileListLoadStatus == LoadStatus.NotLoaded)
			{
				SetupChildRelatedArchivedFileList(null);
				if (ObjectId != null)
					childRelatedArchivedFileListLoadStatus = LoadStatus.ModifiedInMemoryOnly;
				else
					childRelatedArchivedFileListLoadStatus = LoadStatus.Loaded;
			}
			
			if (archivedFile != null && !childRelatedArchivedFileList.Contains(archivedFile))
			{
				bool found = false;
				foreach(ArchivedFile child in childRelatedArchivedFileList)
				{
					if (child.ObjectId != null && child.ObjectId == archivedFile.ObjectId)
					{
						found = true;
						break;
					}
				}
				if (!found)
					childRelatedArchivedFileList.Add(archivedFile);
			}
			
			return childRelatedArchivedFileList;
		}
		IArchivedFileList IArchiveCategory.LoadChildRelatedArchivedFileList(IArchivedFile archivedFile)
		{
			return this.LoadChildRelatedArchivedFileList((ArchivedFile)archivedFile);
		}
		public ArchivedFileList LoadChildRelatedArchivedFileList()
		{
			// Merge path, used after single files were attached: query the stored files for this
			// category and append the ones not already attached.
			if (childRelatedArchivedFileListLoadStatus == LoadStatus.ModifiedInMemoryOnly)
			{
				if (ObjectId != null)
				{
					ArchivedFileList tempList = (ArchivedFileList)(Global.ClassFactory.GetDALRepository().
						FindArchivedFile(-1,
							new SearchCondition().
								AppendSearchCondition(
									ArchivedFilePropertyName.ArchiveCategoryId,
									SearchConditionExpressionOperator.Equal,
									ObjectId
								)
							, Context
					));
					// The count is captured before appending, so stored rows are checked only
					// against the children attached earlier. For example, with [A, unsaved]
					// attached and stored [A, B], only B is added, giving [A, unsaved, B].
					int count = childRelatedArchivedFileList.Count;
					foreach (ArchivedFile entityObject in tempList)
					{
						bool found = false;
						int i = 0;
						while (i < count)
						{
							if (childRelatedArchivedFileList[i].ObjectId != null &&
								childRelatedArchivedFileList[i].ObjectId == entityObject.ObjectId)
							{
								found = true;
								break;
							}
							i++;
						}
						if (!found)
							childRelatedArchivedFileList.Add(entityObject);
					}
				}
			}
			// No list exists yet: the query result becomes the list, or an empty list when the
			// category has no identifier to query by.
			if (childRelatedArchivedFileListLoadStatus == LoadStatus.NotLoaded)
			{
				if (ObjectId != null)
				{
					ArchivedFileList list = (ArchivedFileList)(Global.ClassFactory.GetDALRepository().
						FindArchivedFile(-1,
							new SearchCondition().
								AppendSearchCondition(
									ArchivedFilePropertyName.ArchiveCategoryId,
									SearchConditionExpressionOperator.Equal,
									ObjectId
								)
							, Context
					));
					SetupChildRelatedArchivedFileList(list);
				}
				else
				{
					SetupChildRelatedArchivedFileList(null);
				}
			}

			// Every path ends as Loaded; when the status was already Loaded, no query runs and the
			// cached list is returned.
			childRelatedArchivedFileListLoadStatus = LoadStatus.Loaded;
			return childRelatedArchivedFileList;
		}
		IArchivedFileList IArchiveCategory.LoadChildRelatedArchivedFileList()
		{
			return this.LoadChildRelatedArchivedFileList();
		}
		private void SetupChildRelatedArchivedFileList(ArchivedFileList list)
		{
			// Uses the given list, or a new empty list from the class factory, and tags it with
			// this owner and its collection name before storing it.
			ArchivedFileList newValue = list != null ? list : (ArchivedFileList)(Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile));
			newValue.Parent = this;
			newValue.CollectionName = CollectionName.ChildRelatedArchivedFileList;
			childRelatedArchivedFileList = newValue;
		}

        /// <summary>
        /// Detaches the list from this owner and resets the status, so the next access queries the
        /// repository again.
        /// </summary>
        public void UnloadChildRelatedArchivedFileList()
		{
			if (childRelatedArchivedFileList != null)
				childRelatedArchivedFileList.Parent = null;
			childRelatedArchivedFileList = null;
			childRelatedArchivedFileListLoadStatus = LoadStatus.NotLoaded;
		}
		
		public bool HasChildRelatedArchivedFileObjects(bool inMemoryOnly)
		{
			// Reports only what is in memory; an unloaded list yields false without querying.
			if (childRelatedArchivedFileList == null) 
				return false;
			return (childRelatedArchivedFileList.Count > 0);
		}

		//- ArchiveCategory.WatchedFolder

		private LoadStatus childRelatedWatchedFolderListLoadStatus = LoadStatus.NotLoaded;
		private WatchedFolderList childRelatedWatchedFolderList = null;

		public LoadStatus ChildRelatedWatchedFolderListLoadStatus
		{
			get { return childRelatedWatchedFolderListLoadStatus; }
		}
		LoadStatus IArchiveCategory.ChildRelatedWatchedFolderListLoadStatus
		{
			get { return this.ChildRelatedWatchedFolderListLoadStatus; }
		}
		public WatchedFolderList ChildRelatedWatchedFolderList
		{
			get
			{
				// Same lazy load as the archived file list: any status other than Loaded triggers
				// a load, and the cached list is returned afterwards.
				if (childRelatedWatchedFolderListLoadStatus != LoadStatus.Loaded)
					LoadChildRelatedWatchedFolderList();
				return childRelatedWatchedFolderList;
			}
		}
		IWatchedFolderList IArchiveCategory.ChildRelatedWatchedFolderList
		{
			get { return this.ChildRelatedWatchedFolderList; }
		}
		/// <summary>
		/// Mirrors the archived file version: it sets up an empty list on first use with
		/// ModifiedInMemoryOnly or Loaded, and it skips duplicates by instance or by equal non-null
		/// ObjectId.
		/// </summary>
		public WatchedFolderList LoadChildRelatedWatchedFolderList(WatchedFolder watchedFolder)
		{
			if (childRelatedWatchedFolderListLoadStatus == LoadStatus.NotLoaded)
			{
				SetupChildRelatedWatchedFolderList(null);
				if (ObjectId != null)
					childRelatedWatchedFolderListLoadStatus = LoadStatus.ModifiedInMemoryOnly;
				else
					childRelatedWatchedFolderListLoadStatus = LoadStatus.Loaded;
			}
			
			if (watchedFolder != null && !childRelatedWatchedFolderList.Contains(watchedFolder))
			{
				bool found = false;
				foreach(WatchedFolder child in childRelatedWatchedFolderList)
				{
					if (child.ObjectId != null && child.ObjectId == watchedFolder.ObjectId)
					{
						found = true;
						break;
					}
				}
				if (!found)
					childRelatedWatchedFolderList.Add(watchedFolder);
			}
			
			return childRelatedWatchedFolderList;
		}
		IWatchedFolderList IArchiveCategory.LoadChildRelatedWatchedFolderList(IWatchedFolder watchedFolder)
		{
			return this.LoadChildRelatedWatchedFolderList((WatchedFolder)watchedFolder);
		}
		public WatchedFolderList LoadChildRelatedWatchedFolderList()
		{
			// Merges stored watched folders, queried by WatchedFolderArchiveCategoryId, into the
			// folders attached beforehand, checking only the first count entries for duplicates.
			if (childRelatedWatchedFolderListLoadStatus == LoadStatus.ModifiedInMemoryOnly)
			{
				if (ObjectId != null)
				{
					WatchedFolderList tempList = (WatchedFolderList)(Global.ClassFactory.GetDALRepository().
						FindWatchedFolder(-1,
							new SearchCondition().
								AppendSearchCondition(
									WatchedFolderPropertyName.WatchedFolderArchiveCategoryId,
									SearchConditionExpressionOperator.Equal,
									ObjectId
								)
							, Context
					));
					int count = childRelatedWatchedFolderList.Count;
					foreach (WatchedFolder entityObject in tempList)
					{
						bool found = false;
						int i = 0;
						while (i < count)
						{
							if (childRelatedWatchedFolderList[i].ObjectId != null &&
								childRelatedWatchedFolderList[i].ObjectId == entityObject.ObjectId)
							{
								found = true;
								break;
							}
							i++;
						}
						if (!found)
							childRelatedWatchedFolderList.Add(entityObject);
					}
				}
			}
			// First full load replaces the list with the query result, or with an empty list when
			// the category has no identifier.
			if (childRelatedWatchedFolderListLoadStatus == LoadStatus.NotLoaded)
			{
				if (ObjectId != null)
				{
					WatchedFolderList list = (WatchedFolderList)(Global.ClassFactory.GetDALRepository().
						FindWatchedFolder(-1,
							new SearchCondition().
								AppendSearchCondition(
									WatchedFolderPropertyName.WatchedFolderArchiveCategoryId,
									SearchConditionExpressionOperator.Equal,
									ObjectId
								)
							, Context
					));
					SetupChildRelatedWatchedFolderList(list);
				}
				else
				{
					SetupChildRelatedWatchedFolderList(null);
				}
			}

			childRelatedWatchedFolderListLoadStatus = LoadStatus.Loaded;
			return childRelatedWatchedFolderList;
		}
		IWatchedFolderList IArchiveCategory.LoadChildRelatedWatchedFolderList()
		{
			return this.LoadChildRelatedWatchedFolderList();
		}
		private void SetupChildRelatedWatchedFolderList(WatchedFolderList list)
		{
			// Takes the given list or a new empty one from the class factory, and sets Parent and
			// CollectionName before storing it.
			WatchedFolderList newValue = list != null ? list : (WatchedFolderList)(Global.ClassFactory.GetEntityListObject(EntityClass.WatchedFolder));
			newValue.Parent = this;
			newValue.CollectionName = CollectionName.ChildRelatedWatchedFolderList;
			childRelatedWatchedFolderList = newValue;
		}

        /// <summary>
        /// Clears the parent link and the status, so the next access reloads from the repository.
        /// </summary>
        public void UnloadChildRelatedWatchedFolderList()
		{
			if (childRelatedWatchedFolderList != null)
				childRelatedWatchedFolderList.Parent = null;
			childRelatedWatchedFolderList = null;
			childRelatedWatchedFolderListLoadStatus = LoadStatus.NotLoaded;
		}
		
		public bool HasChildRelatedWatchedFolderObjects(bool inMemoryOnly)
		{
			if (childRelatedWatchedFolderList == null) 
				return false;
			return (childRelatedWatchedFolderList.Count > 0);
		}

		#endregion
		
		#region Load Operations
		
		public override void Load(bool recurse)
		{
		}
		
		#endregion
		
		#region Owned Object Operations
		
		public override IList<IEntityObject> GetOwnedObjects(bool loaded, IList<IEntityObject> list)
		{
			return null;
		}
		
		#endregion

		#region Copying
		
		public ArchiveCategory Copy(bool recurse) { return CopyImpl(recurse); }
		IArchiveCategory IArchiveCategory.Copy(bool recurse) { return CopyImpl(recurse); }
		/// <summary>
		/// Builds the copy through the class factory and populates it from this instance. The
		/// identifier is then cleared, so the copy carries the name but not the identity of the
		/// source.
		/// </summary>
		protected ArchiveCategory CopyImpl(bool recurse)
		{
			ArchiveCategory newObj = (ArchiveCategory)Global.ClassFactory.GetEntityObject(EntityClass.ArchiveCategory);
			newObj.PopulateFrom(this);
			newObj.ObjectId = null;
			return newObj;
		}
		
		#endregion

		#region Data
		
		/// <summary>
		/// Being a struct, each assignment between the active, backup and copy-source records
		/// duplicates both fields.
		/// </summary>
		private struct ObjectData
		{
			public ArchiveCategoryIdentifier? ObjectId;
			public string CategoryName;
		}
		/// <summary>
		/// Set by CompareObjectData and read by SendPropertyChangeNotifications.
		/// </summary>
		private struct ObjectDataChanges
		{
			public bool ObjectIdPropertyChanged;
			public bool CategoryNamePropertyChanged;
		}
		
		/// <summary>
		/// Active values that the properties read and write.
		/// </summary>
		private ObjectData objectData;
		/// <summary>
		/// Snapshot taken by BackupObjectData and put back by RestoreObjectData.
		/// </summary>
		private ObjectData objectDataBackup;
		/// <summary>
		/// Record from the last PopulateFrom source, applied by CopySourceObjectDataToActive.
		/// </summary>
		private ObjectData objectDataToCopy;
		private ObjectDataChanges objectDataChanges;
		
		#endregion
	}
}
