using System;
using System.Collections;

namespace Belvevo.BelvevoFileArchive.DAL
{
	/// <summary>
	/// BaseRepository class is an abstract class that serves as
	/// a starting point for all repositories used for accessing
	/// objects stored in data storages. BaseRepository defines common
	/// Close, Get, Save, Delete, and Find methods for all repository implementations.
	/// </summary>
	public abstract class BaseRepository
	{
		/// <summary>
		/// This field stores a reference to another IClassFactory 
		/// object used by repository implementation for producing new 
		/// entity objects.
		/// </summary>
		protected IClassFactory classFactory;
 
		/// <summary>
		/// A flag govorning the repository behavior, whether it
		/// should ignore or not the collisions. Collisions occur
		/// when two users obtains the same entity object from
		/// the database, then one user updated the data and the
		/// second one tries to update data using the stale
		/// copy of the entity object. Most of the methods
		/// of the repository have a counterpart that accepts
		/// ignoreCollision boolean parameter.
		/// </summary>
		protected bool ignoreCollision;

		/// <summary>
		/// User property getter.
		/// </summary>
		public string User
		{ 
			// No validation is done here, so null or empty values are stored unchanged. The
			// default value is "undefined".
			get { return user; } 
			set { user = value; } 
		}
 
		/// <summary>
		/// IgnoreCollision property getter.
		/// </summary>
		public bool IgnoreCollision
		{ 
			// The value is read on every call that takes no explicit flag, so changing it affects
			// later operations that run on this repository.
			get { return ignoreCollision; } 
			set { ignoreCollision = value; }
		}

		/// <summary>
		/// This protected field stores last successfully authenticated 
		/// user name.
		/// </summary>
		protected string user = "undefined";		
 
		/// <summary>
		/// This protected field is used to specify command timeout.
		/// </summary>
		protected int commandTimeout = 30;

		/// <summary>
		/// ClassFactory property getter.
		/// </summary>
		public IClassFactory ClassFactory
		{ 
			// The value is not checked for null here. Implementations that create entities depend
			// on it being set first.
			get { return classFactory; } 
			set { classFactory = value; }
		}

		/// <summary>
		/// CommandTimeout property. You should set this
		/// property to maximum number of seconds repository
		/// allows before it fails to write an object to 
		/// the database.
		/// </summary>
		public virtual int CommandTimeout
		{ 
			// The value is stored without a range check. The default is 30. Derived classes may
			// override this property.
			get { return commandTimeout; } 
			set { commandTimeout = value; }
		}

		/// <summary>
		/// The method closes the repository's connection to
		/// the data storage.
		/// </summary>
		public abstract void Close();


		/// <summary>
		/// The method gets one ActivityLog entity object from the
		/// repository using the passed ActivityLog ID.
		/// </summary>
		public abstract IActivityLog GetActivityLog(ActivityLogIdentifier objectId);


		/// <summary>
		/// The method gets one ActivityLog entity object from the
		/// repository using passed ActivityLog ID and entity
		/// object context.
		/// </summary>
		public abstract IActivityLog GetActivityLog(ActivityLogIdentifier objectId, IEntityObjectContext context);


		/// <summary>
		/// The method gets one ArchiveCategory entity object from the
		/// repository using the passed ArchiveCategory ID.
		/// </summary>
		public abstract IArchiveCategory GetArchiveCategory(ArchiveCategoryIdentifier objectId);


		/// <summary>
		/// The method gets one ArchiveCategory entity object from the
		/// repository using passed ArchiveCategory ID and entity
		/// object context.
		/// </summary>
		public abstract IArchiveCategory GetArchiveCategory(ArchiveCategoryIdentifier objectId, IEntityObjectContext context);


		/// <summary>
		/// The method gets one ArchivedFile entity object from the
		/// repository using the passed ArchivedFile ID.
		/// </summary>
		public abstract IArchivedFile GetArchivedFile(ArchivedFileIdentifier objectId);


		/// <summary>
		/// The method gets one ArchivedFile entity object from the
		/// repository using passed ArchivedFile ID and entity
		/// object context.
		/// </summary>
		public abstract IArchivedFile GetArchivedFile(ArchivedFileIdentifier objectId, IEntityObjectContext context);


		/// <summary>
		/// The method gets one WatchedFolder entity object from the
		/// repository using the passed WatchedFolder ID.
		/// </summary>
		public abstract IWatchedFolder GetWatchedFolder(WatchedFolderIdentifier objectId);


		/// <summary>
		/// The method gets one WatchedFolder entity object from the
		/// repository using passed WatchedFolder ID and entity
		/// object context.
		/// </summary>
		public abstract IWatchedFolder GetWatchedFolder(WatchedFolderIdentifier objectId, IEntityObjectContext context);


		/// <summary>
		/// The method gets a Serializable column from the ActivityLog
		/// entity class by its ID and column name. It uses the DAL ignoreCollision
		/// flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetActivityLogBLOB(ActivityLogIdentifier objectId,
			int updateId, string columnName);


		/// <summary>
		/// The method gets a Serializable column from the ActivityLog
		/// entity class by its ID and column name. It uses the passed 
		/// ignoreCollision flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetActivityLogBLOB(ActivityLogIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// This abstract method has to be implemented in derived classes
		/// to perform data access upon passed ids.
		/// </summary>
		protected abstract byte[] GetActivityLogBLOBCore(ActivityLogIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// The method gets a Serializable column from the ArchiveCategory
		/// entity class by its ID and column name. It uses the DAL ignoreCollision
		/// flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetArchiveCategoryBLOB(ArchiveCategoryIdentifier objectId,
			int updateId, string columnName);


		/// <summary>
		/// The method gets a Serializable column from the ArchiveCategory
		/// entity class by its ID and column name. It uses the passed 
		/// ignoreCollision flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetArchiveCategoryBLOB(ArchiveCategoryIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// This abstract method has to be implemented in derived classes
		/// to perform data access upon passed ids.
		/// </summary>
		protected abstract byte[] GetArchiveCategoryBLOBCore(ArchiveCategoryIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// The method gets a Serializable column from the ArchivedFile
		/// entity class by its ID and column name. It uses the DAL ignoreCollision
		/// flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetArchivedFileBLOB(ArchivedFileIdentifier objectId,
			int updateId, string columnName);


		/// <summary>
		/// The method gets a Serializable column from the ArchivedFile
		/// entity class by its ID and column name. It uses the passed 
		/// ignoreCollision flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetArchivedFileBLOB(ArchivedFileIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// This abstract method has to be implemented in derived classes
		/// to perform data access upon passed ids.
		/// </summary>
		protected abstract byte[] GetArchivedFileBLOBCore(ArchivedFileIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// The method gets a Serializable column from the WatchedFolder
		/// entity class by its ID and column name. It uses the DAL ignoreCollision
		/// flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetWatchedFolderBLOB(WatchedFolderIdentifier objectId,
			int updateId, string columnName);


		/// <summary>
		/// The method gets a Serializable column from the WatchedFolder
		/// entity class by its ID and column name. It uses the passed 
		/// ignoreCollision flag to identify how to treat deletion/update collisions.
		/// </summary>
		public abstract byte[] GetWatchedFolderBLOB(WatchedFolderIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);


		/// <summary>
		/// This abstract method has to be implemented in derived classes
		/// to perform data access upon passed ids.
		/// </summary>
		protected abstract byte[] GetWatchedFolderBLOBCore(WatchedFolderIdentifier objectId, 
			int updateId, string columnName, bool ignoreCollision);




		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ActivityLog object from the repository
		/// without updating it in memory. Uses DAL-scoped value for
		/// ignoreCollision flag.
		/// </summary>
		public abstract void DeleteActivityLog(IActivityLog activityLog);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ActivityLog object from the repository
		/// without updating it in memory.
		/// </summary>
		public abstract void DeleteActivityLog(IActivityLog activityLog, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from DeleteActivityLog public
		/// method when the operation does not involve other deletions,
		/// and no saveLog is required.
		/// </summary>
		protected abstract void DeleteActivityLogCore(IActivityLog activityLog, bool ignoreCollision);


		/// <summary>
		/// This protected method is called from DeleteActivityLog public
		/// method when the operation passes engine's saveLog to the method.
		/// </summary>
		protected abstract void DeleteActivityLogCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteActivityLogCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteActivityLogEntityObjectCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ActivityLog object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteActivityLog(ActivityLogIdentifier objectId, int updateId);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ActivityLog object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteActivityLog(ActivityLogIdentifier objectId, int updateId, bool ignoreCollision);
 

		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteActivityLogCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteActivityLogCore(ActivityLogIdentifier objectId, int updateId, bool ignoreCollision);


		/// <summary>
		/// This abstract method is to be implemented to delete
		/// ActivityLog objects that satisfy the search condition.
		/// </summary>
		protected abstract void DeleteActivityLog(SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchiveCategory object from the repository
		/// without updating it in memory. Uses DAL-scoped value for
		/// ignoreCollision flag.
		/// </summary>
		public abstract void DeleteArchiveCategory(IArchiveCategory archiveCategory);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchiveCategory object from the repository
		/// without updating it in memory.
		/// </summary>
		public abstract void DeleteArchiveCategory(IArchiveCategory archiveCategory, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from DeleteArchiveCategory public
		/// method when the operation does not involve other deletions,
		/// and no saveLog is required.
		/// </summary>
		protected abstract void DeleteArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision);


		/// <summary>
		/// This protected method is called from DeleteArchiveCategory public
		/// method when the operation passes engine's saveLog to the method.
		/// </summary>
		protected abstract void DeleteArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteArchiveCategoryCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteArchiveCategoryEntityObjectCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchiveCategory object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteArchiveCategory(ArchiveCategoryIdentifier objectId, int updateId);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchiveCategory object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteArchiveCategory(ArchiveCategoryIdentifier objectId, int updateId, bool ignoreCollision);
 

		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteArchiveCategoryCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteArchiveCategoryCore(ArchiveCategoryIdentifier objectId, int updateId, bool ignoreCollision);


		/// <summary>
		/// This abstract method is to be implemented to delete
		/// ArchiveCategory objects that satisfy the search condition.
		/// </summary>
		protected abstract void DeleteArchiveCategory(SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchivedFile object from the repository
		/// without updating it in memory. Uses DAL-scoped value for
		/// ignoreCollision flag.
		/// </summary>
		public abstract void DeleteArchivedFile(IArchivedFile archivedFile);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchivedFile object from the repository
		/// without updating it in memory.
		/// </summary>
		public abstract void DeleteArchivedFile(IArchivedFile archivedFile, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from DeleteArchivedFile public
		/// method when the operation does not involve other deletions,
		/// and no saveLog is required.
		/// </summary>
		protected abstract void DeleteArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision);


		/// <summary>
		/// This protected method is called from DeleteArchivedFile public
		/// method when the operation passes engine's saveLog to the method.
		/// </summary>
		protected abstract void DeleteArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteArchivedFileCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteArchivedFileEntityObjectCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchivedFile object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteArchivedFile(ArchivedFileIdentifier objectId, int updateId);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes ArchivedFile object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteArchivedFile(ArchivedFileIdentifier objectId, int updateId, bool ignoreCollision);
 

		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteArchivedFileCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteArchivedFileCore(ArchivedFileIdentifier objectId, int updateId, bool ignoreCollision);


		/// <summary>
		/// This abstract method is to be implemented to delete
		/// ArchivedFile objects that satisfy the search condition.
		/// </summary>
		protected abstract void DeleteArchivedFile(SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes WatchedFolder object from the repository
		/// without updating it in memory. Uses DAL-scoped value for
		/// ignoreCollision flag.
		/// </summary>
		public abstract void DeleteWatchedFolder(IWatchedFolder watchedFolder);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes WatchedFolder object from the repository
		/// without updating it in memory.
		/// </summary>
		public abstract void DeleteWatchedFolder(IWatchedFolder watchedFolder, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from DeleteWatchedFolder public
		/// method when the operation does not involve other deletions,
		/// and no saveLog is required.
		/// </summary>
		protected abstract void DeleteWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision);


		/// <summary>
		/// This protected method is called from DeleteWatchedFolder public
		/// method when the operation passes engine's saveLog to the method.
		/// </summary>
		protected abstract void DeleteWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteWatchedFolderCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteWatchedFolderEntityObjectCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes WatchedFolder object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteWatchedFolder(WatchedFolderIdentifier objectId, int updateId);


		/// <summary>
		/// Type-specific overloaded version of Delete method. This 
		/// method deletes WatchedFolder object from the repository,
		/// given the object type, key, and update id.
		/// </summary>
		public abstract void DeleteWatchedFolder(WatchedFolderIdentifier objectId, int updateId, bool ignoreCollision);
 

		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the DeleteWatchedFolderCore method 
		/// that deletes the entity object.
		/// </summary>
		protected abstract void DeleteWatchedFolderCore(WatchedFolderIdentifier objectId, int updateId, bool ignoreCollision);


		/// <summary>
		/// This abstract method is to be implemented to delete
		/// WatchedFolder objects that satisfy the search condition.
		/// </summary>
		protected abstract void DeleteWatchedFolder(SearchCondition searchCondition);




		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ActivityLog object's member data to the repository 
		/// without updating it in memory using DAL-scoped ignoreCollision flag.
		/// </summary>
		public abstract void SaveActivityLog(IActivityLog activityLog);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ActivityLog object's member data to the repository 
		/// without updating it in memory using passed ignoreCollision flag.
		/// </summary>
		public abstract void SaveActivityLog(IActivityLog activityLog, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from SaveActivityLog 
		/// public method after all necessary validations have been 
		/// made for the ActivityLog to save. It is assumed that the 
		/// operation does not involve other saves and no saveLog 
		/// is required.
		/// </summary>
		protected abstract void SaveActivityLogCore(IActivityLog activityLog, bool ignoreCollision);


		/// <summary>
		/// This protected method may be called from SaveActivityLog 
		/// public method after all necessary validations have been 
		/// made for the object to save. It is assumed that the operation 
		/// do involve other saves, and saveLog is passed in
		/// to the method.
		/// </summary>
		protected abstract void SaveActivityLogCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog);
		


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the SaveActivityLogCore method that creates
		/// or updates the entity object. This method must avoid null passed in 
		/// entity object with passed in ignoreCollision flag preference.
		/// </summary>
		protected abstract bool SaveActivityLogEntityObjectCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ArchiveCategory object's member data to the repository 
		/// without updating it in memory using DAL-scoped ignoreCollision flag.
		/// </summary>
		public abstract void SaveArchiveCategory(IArchiveCategory archiveCategory);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ArchiveCategory object's member data to the repository 
		/// without updating it in memory using passed ignoreCollision flag.
		/// </summary>
		public abstract void SaveArchiveCategory(IArchiveCategory archiveCategory, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from SaveArchiveCategory 
		/// public method after all necessary validations have been 
		/// made for the ArchiveCategory to save. It is assumed that the 
		/// operation does not involve other saves and no saveLog 
		/// is required.
		/// </summary>
		protected abstract void SaveArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision);


		/// <summary>
		/// This protected method may be called from SaveArchiveCategory 
		/// public method after all necessary validations have been 
		/// made for the object to save. It is assumed that the operation 
		/// do involve other saves, and saveLog is passed in
		/// to the method.
		/// </summary>
		protected abstract void SaveArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog);
		


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the SaveArchiveCategoryCore method that creates
		/// or updates the entity object. This method must avoid null passed in 
		/// entity object with passed in ignoreCollision flag preference.
		/// </summary>
		protected abstract bool SaveArchiveCategoryEntityObjectCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ArchivedFile object's member data to the repository 
		/// without updating it in memory using DAL-scoped ignoreCollision flag.
		/// </summary>
		public abstract void SaveArchivedFile(IArchivedFile archivedFile);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves ArchivedFile object's member data to the repository 
		/// without updating it in memory using passed ignoreCollision flag.
		/// </summary>
		public abstract void SaveArchivedFile(IArchivedFile archivedFile, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from SaveArchivedFile 
		/// public method after all necessary validations have been 
		/// made for the ArchivedFile to save. It is assumed that the 
		/// operation does not involve other saves and no saveLog 
		/// is required.
		/// </summary>
		protected abstract void SaveArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision);


		/// <summary>
		/// This protected method may be called from SaveArchivedFile 
		/// public method after all necessary validations have been 
		/// made for the object to save. It is assumed that the operation 
		/// do involve other saves, and saveLog is passed in
		/// to the method.
		/// </summary>
		protected abstract void SaveArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog);
		


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the SaveArchivedFileCore method that creates
		/// or updates the entity object. This method must avoid null passed in 
		/// entity object with passed in ignoreCollision flag preference.
		/// </summary>
		protected abstract bool SaveArchivedFileEntityObjectCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves WatchedFolder object's member data to the repository 
		/// without updating it in memory using DAL-scoped ignoreCollision flag.
		/// </summary>
		public abstract void SaveWatchedFolder(IWatchedFolder watchedFolder);


		/// <summary>
		/// Type-specific overloaded version of Save method. This 
		/// method saves WatchedFolder object's member data to the repository 
		/// without updating it in memory using passed ignoreCollision flag.
		/// </summary>
		public abstract void SaveWatchedFolder(IWatchedFolder watchedFolder, bool ignoreCollision);
 

		/// <summary>
		/// This protected method may be called from SaveWatchedFolder 
		/// public method after all necessary validations have been 
		/// made for the WatchedFolder to save. It is assumed that the 
		/// operation does not involve other saves and no saveLog 
		/// is required.
		/// </summary>
		protected abstract void SaveWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision);


		/// <summary>
		/// This protected method may be called from SaveWatchedFolder 
		/// public method after all necessary validations have been 
		/// made for the object to save. It is assumed that the operation 
		/// do involve other saves, and saveLog is passed in
		/// to the method.
		/// </summary>
		protected abstract void SaveWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog);
		


		/// <summary>
		/// This method has to be implemented by derived classes to process
		/// the main portion of the SaveWatchedFolderCore method that creates
		/// or updates the entity object. This method must avoid null passed in 
		/// entity object with passed in ignoreCollision flag preference.
		/// </summary>
		protected abstract bool SaveWatchedFolderEntityObjectCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ActivityLog objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ActivityLog objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ActivityLog objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, 
			IEntityObjectContext context);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ActivityLog objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification, IEntityObjectContext context);


		/// <summary>
		/// This method has to be implemented in derived classes; it finds
		/// the list of ActivityLog IDs that matches specified 
		/// value in an ActivityLog type-specific property.
		/// It takes ActivityLog type-specific property name and the value
		/// as the parameters to use in the search.
		/// </summary>
		public abstract ArrayList GetAssociatedActivityLogIds(
			int maxCount, ActivityLogPropertyName activityLogPropertyName, object value);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchiveCategory objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchiveCategory objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchiveCategory objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, 
			IEntityObjectContext context);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchiveCategory objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification, IEntityObjectContext context);


		/// <summary>
		/// This method has to be implemented in derived classes; it finds
		/// the list of ArchiveCategory IDs that matches specified 
		/// value in an ArchiveCategory type-specific property.
		/// It takes ArchiveCategory type-specific property name and the value
		/// as the parameters to use in the search.
		/// </summary>
		public abstract ArrayList GetAssociatedArchiveCategoryIds(
			int maxCount, ArchiveCategoryPropertyName archiveCategoryPropertyName, object value);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchivedFile objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchivedFile objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchivedFile objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, 
			IEntityObjectContext context);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount ArchivedFile objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification, IEntityObjectContext context);


		/// <summary>
		/// This method has to be implemented in derived classes; it finds
		/// the list of ArchivedFile IDs that matches specified 
		/// value in an ArchivedFile type-specific property.
		/// It takes ArchivedFile type-specific property name and the value
		/// as the parameters to use in the search.
		/// </summary>
		public abstract ArrayList GetAssociatedArchivedFileIds(
			int maxCount, ArchivedFilePropertyName archivedFilePropertyName, object value);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount WatchedFolder objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount WatchedFolder objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount WatchedFolder objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, 
			IEntityObjectContext context);


		/// <summary>
		/// Type-specific overloaded version of Find method. Finds 
		/// a maximum of maxCount WatchedFolder objects that match 
		/// the given search condition. Sorts the matching objects 
		/// according to the given sort specification.
		/// </summary>
		public abstract IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, 
			SortSpecification sortSpecification, IEntityObjectContext context);


		/// <summary>
		/// This method has to be implemented in derived classes; it finds
		/// the list of WatchedFolder IDs that matches specified 
		/// value in an WatchedFolder type-specific property.
		/// It takes WatchedFolder type-specific property name and the value
		/// as the parameters to use in the search.
		/// </summary>
		public abstract ArrayList GetAssociatedWatchedFolderIds(
			int maxCount, WatchedFolderPropertyName watchedFolderPropertyName, object value);




		/// <summary>
		/// The method returns an entity object by using its class
		/// name and ID. This is a non-type-specific generic method
		/// to create an entity object.
		/// </summary>
		public virtual IEntityObject Get(EntityClass entityClass, IIdentifier objectId)
		{			
			// The cast to IEntityObjectContext selects the overload that takes a context, so this
			// call dispatches with a null context instead of recursing into itself.
			return Get(entityClass, objectId, (IEntityObjectContext)null);
		}


		/// <summary>
		/// The method returns an entity object by using its class
		/// name and ID. This is a non-type-specific generic method
		/// to create an entity object.
		/// </summary>
		public virtual IEntityObject Get(EntityClass entityClass, IIdentifier objectId, IEntityObjectContext context)
		{
			// The identifier is cast to the identifier type that matches entityClass. A mismatched
			// pair, such as ActivityLog with an ArchivedFileIdentifier, throws
			// InvalidCastException rather than DALException. An unsupported class throws
			// DALException.
			if (entityClass == EntityClass.ActivityLog)
				return GetActivityLog((ActivityLogIdentifier)objectId, context);
			else if (entityClass == EntityClass.ArchiveCategory)
				return GetArchiveCategory((ArchiveCategoryIdentifier)objectId, context);
			else if (entityClass == EntityClass.ArchivedFile)
				return GetArchivedFile((ArchivedFileIdentifier)objectId, context);
			else if (entityClass == EntityClass.WatchedFolder)
				return GetWatchedFolder((WatchedFolderIdentifier)objectId, context);
			else throw new DALException(RepositoryExceptionMessage.EntityClassNotSupported);
		}

		/// <summary>
		/// This method deletes an entity object from
		/// the repository without updating it in memory,
		/// using the repository level ignoreCollision flag.
		/// </summary>
		public virtual void Delete(IEntityObject obj)
		{
			// The repository-level flag is read when the call is made, so changing IgnoreCollision
			// later does not affect a delete already in progress.
			DeleteCore(obj, ignoreCollision);
 		}

		/// <summary>
		/// This method deletes an entity object from
		/// the repository without updating it in memory,
		/// using the passed ignoreCollision flag.
		/// </summary>
		public virtual void Delete(IEntityObject obj, bool ignoreCollision)
		{
			// The parameter hides the ignoreCollision field within this method, so the passed
			// value is used and the repository setting is not.
			DeleteCore(obj, ignoreCollision);
		}


		/// <summary>
		/// This protected method is used internally for cascade deletes.
		/// It determines the exact subclass of the entity object and
		/// calls the matching type-specific delete method.
		/// </summary>
		protected virtual void DeleteCore(IEntityObject obj, bool ignoreCollision)
		{
			// we need this to be specific about which objects
			// are deleted
			if (obj == null) throw new DALException(RepositoryExceptionMessage.NotBaseEntityObjectCompatible);

			// Dispatch is based on the EntityClass property, not on the runtime type. An object
			// whose EntityClass disagrees with the interface it implements throws
			// InvalidCastException at the cast.
			if (obj.EntityClass == EntityClass.ActivityLog)
				DeleteActivityLog((IActivityLog)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.ArchiveCategory)
				DeleteArchiveCategory((IArchiveCategory)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.ArchivedFile)
				DeleteArchivedFile((IArchivedFile)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.WatchedFolder)
				DeleteWatchedFolder((IWatchedFolder)obj, ignoreCollision);
			else throw new DALException(RepositoryExceptionMessage.EntityClassNotSupported);
		}

		/// <summary>
		/// This method deletes an entity object from
		/// the repository that has the specified ID and class name.
		/// The method deletes data member values for the
		/// entity object from the data storage.
		/// </summary>
		public virtual void Delete(EntityClass entityClass, IIdentifier objectId, int updateId)
		{
			// This forwards the repository-level flag to the overload that takes an explicit flag.
			// Overriding that overload therefore changes both entry points.
			Delete(entityClass, objectId, updateId, ignoreCollision);
 		}
 
		/// <summary>
		/// This method deletes an entity object from
		/// the repository that has the specified ID and class name.
		/// The method deletes data member values for the
		/// entity object from the data storage.
		/// </summary>
		public virtual void Delete(EntityClass entityClass, IIdentifier objectId, int updateId, bool ignoreCollision)
	{
			// The identifier cast must match entityClass, otherwise InvalidCastException is
			// thrown. The updateId is passed unchanged to the type-specific delete.
			if (entityClass == EntityClass.ActivityLog)
				DeleteActivityLog((ActivityLogIdentifier)objectId, updateId, ignoreCollision);
			else if (entityClass == EntityClass.ArchiveCategory)
				DeleteArchiveCategory((ArchiveCategoryIdentifier)objectId, updateId, ignoreCollision);
			else if (entityClass == EntityClass.ArchivedFile)
				DeleteArchivedFile((ArchivedFileIdentifier)objectId, updateId, ignoreCollision);
			else if (entityClass == EntityClass.WatchedFolder)
				DeleteWatchedFolder((WatchedFolderIdentifier)objectId, updateId, ignoreCollision);
			else throw new DALException(RepositoryExceptionMessage.EntityClassNotSupported);
		}

		/// <summary>
		/// This method deletes all entity objects from
		/// the repository that are passed in as a collection,
		/// using the repository level ignoreCollision flag.
		/// </summary>
		public virtual void Delete(IList list)
		{
			// The delete uses the flag's value when it is called. See DeleteCore for the rules
			// that apply to partial completion.
			DeleteCore(list, ignoreCollision);
		}


		/// <summary>
		/// This method deletes all entity objects from
		/// the repository that are passed in as a collection,
		/// using the passed ignoreCollision flag.
		/// </summary>
		public virtual void Delete(IList list, bool ignoreCollision)
		{
			// The passed flag hides the repository field for this batch only and does not change
			// IgnoreCollision.
			DeleteCore(list, ignoreCollision);
		}

 
		/// <summary>
		/// This protected method is used internally for cascade deletes.
		/// It deletes each entity object in the list and, unless collisions
		/// are ignored, collects the collisions and reports them together.
		/// </summary>
		protected virtual void DeleteCore(IList list, bool ignoreCollision)
		{
			// The list stays null until the first collision, so a run with no collisions allocates
			// nothing and the null check after the loop decides whether to throw. Every entity in
			// the list is attempted even after a collision, so deletes that succeeded before or
			// after a failing one stay in effect; the batch is not all-or-none.
			CollisionList collisionList = null;
 
			// an exception will be thrown if one of the entity
			// objects being deleted is already deleted from
			// the data storage by another user
			foreach (object obj in list)
			{
				// Elements that are not IEntityObject are skipped silently rather than rejected. A
				// null element fails the type test and is also skipped, so a list holding nulls
				// never reaches the null check in the single-object DeleteCore.
				if (obj is IEntityObject)
				{ 
					// With collisions ignored, each delete is passed true and no try block is
					// used. Any exception, including a collision one, then stops the loop at that
					// element, and the elements after it are not processed.
					if (ignoreCollision)
					{
						Delete((IEntityObject)obj, true);
					}
					else 
					{
						try
						{
							// Only SingleCollisionException is caught here. Any other exception
							// propagates at once and abandons both the remaining elements and any
							// collisions gathered so far.
							Delete((IEntityObject)obj, false);
						}
						catch (SingleCollisionException e)
						{
							// collisions can happen
							// only during deletes
							if (collisionList == null) collisionList = new CollisionList();
							// Each collision is gathered so that the caller receives one
							// MultipleCollisionException listing all of them. For example, if the
							// second and fifth of six objects collide, the other four are still
							// deleted and the exception carries two collisions.
							collisionList.Add(e.Collision);
						}
					}
				}
			}
 
			// check if collisions occurred and throw an exception
			if (collisionList != null)
				throw new MultipleCollisionException(RepositoryExceptionMessage.MultipleCollisionsDetected,collisionList);
		}

		/// <summary>
		/// This method saves entity object data in the repository. Once the method is called, the
		/// object is persisted, that means both member data and data member links to relatives in the 
		/// data storage are updated in memory. In addition, the changes will also be written down
		/// in the data storage. This method uses the ignoreCollision Repository level
		/// property to decide whether to process or not concurrency collisions.
		/// </summary>
		public virtual void Save(IEntityObject obj)
		{
			// This routes through the virtual Save overload that takes a flag, so a derived
			// override of that overload also applies to this entry point.
			Save(obj, ignoreCollision);
		}


		/// <summary>
		/// This method saves entity object data in the repository. Once the method is called, the
		/// object is persisted, that means both member data and data member links to relatives in the 
		/// data storage are updated in memory. In addition, the changes will also be written down
		/// in the data storage.
		/// </summary>
		public virtual void Save(IEntityObject obj, bool ignoreCollision)
		{				
			// A null object reaches SaveCore and is rejected there with DALException. It is not
			// rejected with ArgumentNullException.
			SaveCore(obj, ignoreCollision);
		}


		/// <summary>
		/// This method determines exact subclass of the entity object and 
		/// processes the save operation.
		/// </summary>
		protected virtual void SaveCore(IEntityObject obj, bool ignoreCollision)
		{
			// we need this to be specific about which objects
			// are saved
			if (obj == null) throw new DALException(RepositoryExceptionMessage.NotBaseEntityObjectCompatible);

			// As with delete, the branch is chosen by EntityClass. A mismatch between the class
			// and the implemented interface throws InvalidCastException.
			if (obj.EntityClass == EntityClass.ActivityLog)
				SaveActivityLog((IActivityLog)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.ArchiveCategory)
				SaveArchiveCategory((IArchiveCategory)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.ArchivedFile)
				SaveArchivedFile((IArchivedFile)obj, ignoreCollision);
			else if (obj.EntityClass == EntityClass.WatchedFolder)
				SaveWatchedFolder((IWatchedFolder)obj, ignoreCollision);
			else throw new DALException(RepositoryExceptionMessage.EntityClassNotSupported);
		}
		/// <summary>
		/// This method saves multiple entity objects in the repository, the
		/// objects are passed in as array parameter. The method is not an all-or-none deal,
		/// meaning that elements of the array could be persisted independently. This mode
		/// is more apparent when the ignoreCollision is false
		/// (therefore, we can not make this method transactional).
		/// </summary>
		public virtual void Save(IList list)
		{
			// The repository-level flag is forwarded here. Partial persistence on collision is
			// described in SaveCore.
			Save(list, ignoreCollision);
		}


		/// <summary>
		/// This method saves multiple entity objects in the repository, the
		/// objects are passed in as array parameter. The method is not an all-or-none deal,
		/// meaning that elements of the array could be persisted independently. This mode
		/// is more apparent when the ignoreCollision is false
		/// (therefore, we can not make this method transactional).
		/// </summary>
		public virtual void Save(IList list, bool ignoreCollision)
		{
			// The passed flag applies to every element in the list.
			SaveCore(list, ignoreCollision);
		}


		/// <summary>
		/// This protected method executes the array operation and determines
		/// which concurrency mode is to be use, depending on the
		/// value of the ignoreCollision parameter passed in.
		/// </summary>
		protected virtual void SaveCore(IList list, bool ignoreCollision)
		{
			// The same lazy allocation is used as in the list delete: null means no collision was
			// seen. The save is not transactional. Objects saved before or after a colliding one
			// remain persisted when the MultipleCollisionException is thrown.
			CollisionList collisionList = null;
 
			// an exception will be thrown if one of the entity objects has already been updated
			// in the data storage by another user
			foreach (object obj in list)
			{
				// The as-cast yields null both for a null element and for a non-entity element, so
				// both are skipped without error.
				IEntityObject entityObj = obj as IEntityObject;
				// Objects without uncommitted changes are skipped, so they cause no write and no
				// collision check. Saving an unchanged list is a no-op that never throws a
				// collision exception.
				if (entityObj != null && entityObj.HasUncommittedChanges)
				{
					// With collisions ignored, no try block wraps the save, so an exception stops
					// the loop at that element and later elements are left unsaved.
					if (ignoreCollision)
					{
						Save((IEntityObject)obj, true);
					}
					else 
					{
						try
						{
							// Only SingleCollisionException is absorbed. Any other failure ends
							// the batch immediately and drops any collisions gathered so far.
							Save((IEntityObject)obj, false);
						}
						catch (SingleCollisionException e)
						{
							// collisions can happen
							// only during updates
							if (collisionList == null) collisionList = new CollisionList();
							// Every collision is recorded and reported together after the loop.
							// For example, three changed objects with one stale copy give two
							// saved objects and an exception that holds one collision.
							collisionList.Add(e.Collision);
						}
					}
				}
			}
 
			// check if collisions occurred and throw an exception
			if (collisionList != null)
				throw new MultipleCollisionException(RepositoryExceptionMessage.MultipleCollisionsDetected,collisionList);
		}

		/// <summary>
		/// The method finds a maximum of maxCount entity objects that correspond to
		/// the given search condition. Sorting is not supported in this method. This method
		/// serves as a generic base to all Find methods in the repository.
		/// </summary>
		public virtual IList Find(EntityClass entityClass, int maxCount, SearchCondition searchCondition)
		{
			// Passing null for both the sort specification and the context yields unsorted results
			// with no external context.
			return Find(entityClass, maxCount, searchCondition, null, null);
		}
		
		/// <summary>
		/// The method finds a maximum of maxCount entity objects that correspond to
		/// the given search condition. In addition, a sort specification is passed in
		/// to order entity objects in the resulting collection.
		/// </summary>
		public virtual IList Find(EntityClass entityClass, int maxCount, 
			SearchCondition searchCondition, SortSpecification sortSpecification)
		{
			// A null context lets the type-specific Find use its own context.
			return Find(entityClass, maxCount, searchCondition, sortSpecification, null);
		}

		/// <summary>
		/// The method finds a maximum of maxCount entity objects that correspond to
		/// the given search condition. In addition, a sort specification is passed in
		/// to order entity objects in the resulting collection.
		/// The operation uses entityObjectContext created outside the repository.
		/// </summary>
		public virtual IList Find(EntityClass entityClass, int maxCount, 
			SearchCondition searchCondition, SortSpecification sortSpecification, IEntityObjectContext context)
		{
			// An entity class that none of the branches below matches leaves the list null. This
			// method therefore returns null instead of throwing, which differs from Get, Delete
			// and Save, which all throw DALException for an unsupported class.
			IList list = null;

			// The type-specific Find methods return typed list interfaces. Assigning them to IList
			// relies on those interfaces being IList-compatible. The sort specification and
			// context are passed through even when they are null.
			if (entityClass == EntityClass.ActivityLog)
				list = FindActivityLog (maxCount, searchCondition, sortSpecification, context);
			else if (entityClass == EntityClass.ArchiveCategory)
				list = FindArchiveCategory (maxCount, searchCondition, sortSpecification, context);
			else if (entityClass == EntityClass.ArchivedFile)
				list = FindArchivedFile (maxCount, searchCondition, sortSpecification, context);
			else if (entityClass == EntityClass.WatchedFolder)
				list = FindWatchedFolder (maxCount, searchCondition, sortSpecification, context);

			// Callers must handle a null result for an unsupported entity class.
			return list;
		}
	}
}
