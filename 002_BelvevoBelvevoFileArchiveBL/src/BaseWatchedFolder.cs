using System;
using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL {

  #pragma warning disable 1591

  /// <summary>
  /// BaseWatchedFolder class.
  /// </summary>
  /// <remarks>
  /// This is the abstract base class from which the WatchedFolder class is derived.
  /// This class could be used as the base class for creating custom implementations
  /// of the <see cref="IWatchedFolder"/> interface.
  /// </remarks>
  /// <threadsafety static="true" instance="false"/>
  public abstract class BaseWatchedFolder
    : EntityObject, IWatchedFolder
  {
    #region Constructors

    /// <summary>
    /// Public constructor. Defines a new instance of BaseWatchedFolder with a freshly assigned instance id.
    /// </summary>
    public BaseWatchedFolder()
    {
      Initialize_BaseWatchedFolder();
    }

    /// <summary>
    /// Public constructor. Defines a new instance of BaseWatchedFolder with the supplied instance id.
    /// </summary>
    /// <param name="instanceId">
    /// The instance id for the object.
    /// </param>
    /// <remarks>
    /// This should never be called unless someone is deliberately trying
    /// to recreate an object that has been previously serialized,
    /// because it would result in multiple object instances having the same object id.
    /// </remarks>
    public BaseWatchedFolder(Guid instanceId)
      : base(instanceId)
    {
      Initialize_BaseWatchedFolder();
    }

    #endregion

    #region Private Fields

    private ObjectData objectData;
    private ObjectData objectDataBackup;
    private ObjectData objectDataToCopy;
    private ObjectDataChanges objectDataChanges;

    /// <summary>
    /// This is non-null only while the folder is attached to its category's folder list. Its Parent
    /// is then that ArchiveCategory.
    /// </summary>
    private WatchedFolderList parentRelatedArchiveCategory_WatchedFolderList;

    #endregion

    #region Private Struct ObjectData

    /// <summary>
    /// All four fields live in one struct, so backup, restore and copy each take a single
    /// assignment.
    /// </summary>
    private struct ObjectData
    {
      public WatchedFolderIdentifier? ObjectId;
      public ArchiveCategoryIdentifier? ParentRelatedArchiveCategoryEntityObjectId;
      public string Description;
      public string UncOrLocalFolder;
    }

    /// <summary>
    /// These flags are filled by CompareObjectData and read by SendPropertyChangeNotifications.
    /// </summary>
    private struct ObjectDataChanges
    {
      public bool ObjectIdPropertyChanged;
      public bool ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged;
      public bool DescriptionPropertyChanged;
      public bool UncOrLocalFolderPropertyChanged;
    }

    #endregion

    #region BaseWatchedFolder Methods

    /// <summary>
    /// Both constructors route through here, so derived initialization runs once per instance.
    /// </summary>
    private void Initialize_BaseWatchedFolder()
    {
      PostInitialize_BaseWatchedFolder();
    }

    /// <summary>
    /// Allows the derived WatchedFolder class to perform
    /// additional initialization actions after construction.
    /// </summary>
    protected virtual void PostInitialize_BaseWatchedFolder()
    {
    }

    #endregion

    #region EntityObject Base Class Override Properties And Methods

    /// <summary>
    /// Gets the EntityType value for this object.
    /// </summary>
    public override EntityType EntityType
    {
      get { return EntityType.WatchedFolder; }
    }

    /// <summary>
    /// Gets the EntityClass value for this object.
    /// </summary>
    public override EntityClass EntityClass
    {
      get { return EntityClass.WatchedFolder; }
    }

    /// <summary>
    /// Gets the context key for this object.
    /// </summary>
    public override IIdentifier ContextKey
    {
      // This requires ObjectId to be set; a null ObjectId throws InvalidOperationException.
      get { return objectData.ObjectId.Value; }
    }

    #endregion

    #region Public Properties And Methods

    //--//

    /// <summary>
    /// Gets or sets the ObjectId property value for this object. This refers to the unique identifier for the object.
    /// </summary>
    /// <value>
    /// The ObjectId property value as a object of type <see cref="WatchedFolderIdentifier"/>.
    /// </value>
    /// <remarks>
    /// This field is mapped to the WatchedFolder.WatchedFolderId column.
    /// </remarks>
    public WatchedFolderIdentifier? ObjectId
    {
      get
      {
        return objectData.ObjectId;
      }
      set
      {
        // Assigning the same value raises no notification.
        if (objectData.ObjectId != value)
        {
          objectData.ObjectId = value;
          NotifyPropertyChanged("ObjectId");
        }
      }
    }

    /// <summary>
    /// Gets or sets the ObjectId property value for the current object
    /// in the form of an object containing the underlying database value rather
    /// than the publically exposed object value.
    /// </summary>
    /// <remarks>
    /// Not normally used. Useful for some advanced coding scenarios, but otherwise
    /// should be avoided in favour of the public object value properties.
    /// </remarks>
    public virtual object ObjectId_DBObjectValue
    {
      // A null id is exposed as DBNull for the data layer.
      get { return ObjectId.HasValue ? (object)(ObjectId.Value) : System.DBNull.Value; }
      // Both null and DBNull clear the id. Any other value must be a WatchedFolderIdentifier or
      // the cast throws.
      set { if ((value == null) || (value == System.DBNull.Value)) ObjectId = null; else ObjectId = (WatchedFolderIdentifier)value; }
    }

    /// <summary>
    /// Gets or sets the underlying table identifier for the ObjectId property.
    /// </summary>
    /// <value>
    /// The identifier value as an object of type <see cref="Guid"/>.
    /// </value>
    public virtual System.Guid? WatchedFolderId
    {
      // Returns null when no ObjectId is set.
      get { return objectData.ObjectId.HasValue ? (System.Guid?)(objectData.ObjectId.Value.WatchedFolderId) : null; }
    }

    public virtual object WatchedFolderId_DBObjectValue
    {
      get { return objectData.ObjectId.HasValue ? (object)(objectData.ObjectId.Value.WatchedFolderId) : System.DBNull.Value; }
    }

    /// <summary>
    /// Overrides the base class to return a primary identifying
    /// property value for the current object.
    /// </summary>
    /// <remarks>
    /// Used when exceptions are thrown by the Back End Framework.
    /// </remarks>
    public override string ObjectPrimaryDescriptor
    {
      get
      {
        string primaryDescriptor = null;
        // Examples: a null Description gives "<new>" for a new object and "<undefined>" otherwise.
        // A value of "   " gives "<blank>". Any other text is returned as is.
        if (Description != null)
        {
          primaryDescriptor = Description.ToString();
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

    //--//

    /// <summary>
    /// Gets or sets the Description property value for the current object.
    /// </summary>
    /// <value>
    /// The Description property value as an object of type <see cref="String"/>.
    /// </value>
    /// <remarks>
    /// This field is mapped to the <see cref="T:DALDataSource.WatchedFolderDataTable.DescriptionColumn" /> column.
    /// </remarks>
    public virtual string Description
    {
      get { return objectData.Description; }
      set
      {
        if (objectData.Description != value)
        {
          objectData.Description = value;
          NotifyPropertyChanged("Description");
        }
      }
    }

    /// <summary>
    /// Gets or sets the Description property value for the current object
    /// in the form of an object containing the underlying database value rather
    /// than the publically exposed object value.
    /// </summary>
    /// <remarks>
    /// Not normally used. Useful for some advanced coding scenarios, but otherwise
    /// should be avoided in favour of the public object value properties.
    /// </remarks>
    public virtual object Description_DBObjectValue
    {
      // A null string maps to DBNull, while an empty string is kept as is.
      get { object result; if (Description != null) result = Description; else result = System.DBNull.Value; return result; }
      set { if ((value == null) || (value == System.DBNull.Value)) Description = null; else Description = (string)value; }
    }

    //--//

    /// <summary>
    /// Gets or sets the UncOrLocalFolder property value for the current object.
    /// </summary>
    /// <value>
    /// The UncOrLocalFolder property value as an object of type <see cref="String"/>.
    /// </value>
    /// <remarks>
    /// This field is mapped to the <see cref="T:DALDataSource.WatchedFolderDataTable.UncOrLocalFolderColumn" /> column.
    /// </remarks>
    public virtual string UncOrLocalFolder
    {
      get { return objectData.UncOrLocalFolder; }
      set
      {
        if (objectData.UncOrLocalFolder != value)
        {
          objectData.UncOrLocalFolder = value;
          NotifyPropertyChanged("UncOrLocalFolder");
        }
      }
    }

    /// <summary>
    /// Gets or sets the UncOrLocalFolder property value for the current object
    /// in the form of an object containing the underlying database value rather
    /// than the publically exposed object value.
    /// </summary>
    /// <remarks>
    /// Not normally used. Useful for some advanced coding scenarios, but otherwise
    /// should be avoided in favour of the public object value properties.
    /// </remarks>
    public virtual object UncOrLocalFolder_DBObjectValue
    {
      get { object result; if (UncOrLocalFolder != null) result = UncOrLocalFolder; else result = System.DBNull.Value; return result; }
      // A value that is neither null nor DBNull must be a string or the cast throws.
      set { if ((value == null) || (value == System.DBNull.Value)) UncOrLocalFolder = null; else UncOrLocalFolder = (string)value; }
    }

    //--//

    /// <summary>
    /// Gets or sets the ParentRelatedArchiveCategoryEntityObjectId property for this object.
    /// </summary>
    /// <value>
    /// The ParentRelatedArchiveCategoryEntityObjectId property value as an object of type <see cref="ArchiveCategoryIdentifier" />.
    /// </value>
    public ArchiveCategoryIdentifier? ParentRelatedArchiveCategoryEntityObjectId
    {
      get
      {
        if (parentRelatedArchiveCategory_WatchedFolderList != null)
          return ((ArchiveCategory)parentRelatedArchiveCategory_WatchedFolderList.Parent).ObjectId;
        else
          return objectData.ParentRelatedArchiveCategoryEntityObjectId;
      }
      set
      {
        if (parentRelatedArchiveCategory_WatchedFolderList == null)
        {
          bool notifyIfChanged = false;
          // A load that was tried but found no category leaves the list null with the attempted
          // flag set. Unloading clears the flag, so the next read of the category loads it again
          // using the new id.
          if (parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted) UnloadParentRelatedArchiveCategory_WatchedFolderList();
          if (
            (objectData.ParentRelatedArchiveCategoryEntityObjectId != value)
          )
          {
            objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
            notifyIfChanged = true;
          }
          // Only a real change of the stored id raises a notification; the unload above raises its
          // own.
          if (notifyIfChanged) NotifyPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
        }
        else
        {
          // The folder is attached and the new id names a different category. It is detached
          // first, so the getter falls back to the stored id that is written next.
          if (((ArchiveCategory)parentRelatedArchiveCategory_WatchedFolderList.Parent).ObjectId != value)
          {
            UnloadParentRelatedArchiveCategory_WatchedFolderList();
            objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
            NotifyPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
          }
          else
          {
            // The id matches the attached parent, so only the stored copy is synced. The list
            // stays attached and no notification is raised.
            objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the ParentRelatedArchiveCategoryEntityObjectId property value
    /// for the current object in the form of an object containing the underlying
    /// database value rather than the publically exposed object value.
    /// </summary>
    /// <remarks>
    /// Not normally used. Useful for some advanced coding scenarios, but otherwise
    /// should be avoided in favour of the public object value properties.
    /// </remarks>
    public virtual object ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue
    {
      // This reads through the property, so an attached parent's id is used.
      get { return ParentRelatedArchiveCategoryEntityObjectId.HasValue ? (object)(ParentRelatedArchiveCategoryEntityObjectId.Value) : System.DBNull.Value; }
      set { if ((value == null) || (value == System.DBNull.Value)) ParentRelatedArchiveCategoryEntityObjectId = null; else ParentRelatedArchiveCategoryEntityObjectId = (ArchiveCategoryIdentifier)value; }
    }

    /// <summary>
    /// Gets or sets the underlying table identifier for the ParentRelatedArchiveCategoryEntityObjectId property.
    /// </summary>
    /// <value>
    /// The identifier value as an object of type <see cref="Guid"/>.
    /// </value>
    public virtual System.Guid? ArchiveCategoryId
    {
      // This also comes from the resolved property, not only from the stored field.
      get { return ParentRelatedArchiveCategoryEntityObjectId.HasValue ? (System.Guid?)(ParentRelatedArchiveCategoryEntityObjectId.Value.ArchiveCategoryId) : null; }
    }

    public virtual object ArchiveCategoryId_DBObjectValue
    {
      get { return ParentRelatedArchiveCategoryEntityObjectId.HasValue ? (object)(ParentRelatedArchiveCategoryEntityObjectId.Value.ArchiveCategoryId) : System.DBNull.Value; }
    }

    //--//

    /// <summary>
    /// Used to test if another object is equivalent to the current object.
    /// </summary>
    public override bool SameAs(IEntityObject obj)
    {
      // obj must be a WatchedFolder or the cast throws.
      WatchedFolder compareObject = (WatchedFolder)obj;
      return
        (
          base.SameAs(obj)
          && (compareObject.ObjectId == objectData.ObjectId)
          && (ParentRelatedArchiveCategoryEntityObjectId == compareObject.ParentRelatedArchiveCategoryEntityObjectId)
          && (objectData.Description == compareObject.objectData.Description)
          && (objectData.UncOrLocalFolder == compareObject.objectData.UncOrLocalFolder)
        );
    }

    /// <summary>
    /// Used to test if another object is equivalent to the current object.
    /// </summary>
    public bool SameAs(IWatchedFolder obj)
    {
      return SameAs((IEntityObject)obj);
    }

    #endregion

    #region EntityObject Methods

    /// <summary>
    /// Backs up the object's current (original) data.
    /// </summary>
    protected override void BackupObjectData()
    {
      base.BackupObjectData();
      // ObjectData is a struct, so this copies all fields by value. Later edits to objectData
      // leave the backup unchanged.
      this.objectDataBackup = this.objectData;
    }

    /// <summary>
    /// Restores the object's original data.
    /// </summary>
    protected override void RestoreObjectData()
    {
      base.RestoreObjectData();
      // This replaces the whole active set with the backup copy.
      this.objectData = this.objectDataBackup;
    }

    /// <summary>
    /// Copies the source object's data fields to the target object.
    /// </summary>
    /// <param name="source">
    /// The source object from which to copy the data. i.e. the user has selected
    /// a source object whose data fields match the current object being created, which
    /// the user wishes to replicate. The user sees the replicated data
    /// he requested and then makes any changes he wishes to create a new
    /// object from the existing one. i.e. he's already 80% of the way to the new
    /// object he wants to create and only needs to make relatively minor changes
    /// rather than start completely from scratch.
    /// </param>
    /// <remarks>Associated/Child objects are not copied.</remarks>
    public override void PopulateFrom(IEntityObject source)
    {
      // The source data is stored before the base call, so it is ready when
      // CopySourceObjectDataToActive runs. The source must be a WatchedFolder or the cast throws.
      objectDataToCopy = ((WatchedFolder)source).objectData;
      base.PopulateFrom(source);
    }

    /// <summary>
    /// Copies the objects 'to-copy' data set to the object's active data set.
    /// </summary>
    protected override void CopySourceObjectDataToActive()
    {
      base.CopySourceObjectDataToActive();
      // All four fields are replaced at once, including ObjectId and the category id.
      this.objectData = this.objectDataToCopy;
    }

    //--//

    /// <summary>
    /// Compares the object's current (active) data set with
    /// the specified data set and tabulates which fields/properties
    /// have changed.
    /// </summary>
    protected override void CompareObjectData(ObjectDataSet objectDataSet)
    {
      base.CompareObjectData(objectDataSet);

      // The active set compared with itself has no changes, so every flag is cleared.
      if (objectDataSet == ObjectDataSet.Active)
      {
        this.objectDataChanges.ObjectIdPropertyChanged = false;
        this.objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged = false;
        this.objectDataChanges.DescriptionPropertyChanged = false;
        this.objectDataChanges.UncOrLocalFolderPropertyChanged = false;
      }
      else
      {
        ObjectData baseObjectData;
        switch (objectDataSet)
        {
          case ObjectDataSet.Backup:
            baseObjectData = this.objectDataBackup;
            break;
          default:
            // Any set other than Active or Backup is compared against the to-copy data.
            baseObjectData = this.objectDataToCopy;
            break;
        }

        // Each flag is true when the field differs between the chosen set and the active set.
        this.objectDataChanges.ObjectIdPropertyChanged = (baseObjectData.ObjectId != this.objectData.ObjectId);
        this.objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged = (baseObjectData.ParentRelatedArchiveCategoryEntityObjectId != this.objectData.ParentRelatedArchiveCategoryEntityObjectId);
        this.objectDataChanges.DescriptionPropertyChanged = (baseObjectData.Description != this.objectData.Description);
        this.objectDataChanges.UncOrLocalFolderPropertyChanged = (baseObjectData.UncOrLocalFolder != this.objectData.UncOrLocalFolder);
      }
    }

    /// <summary>
    /// Sends property change notification(s).
    /// </summary>
    protected override void SendPropertyChangeNotifications()
    {
      base.SendPropertyChangeNotifications();

      // These flags come from the last CompareObjectData call, so that call must run first.
      if (this.objectDataChanges.ObjectIdPropertyChanged) OnPropertyChanged("ObjectId");
      if (this.objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged) OnPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
      if (this.objectDataChanges.DescriptionPropertyChanged) OnPropertyChanged("Description");
      if (this.objectDataChanges.UncOrLocalFolderPropertyChanged) OnPropertyChanged("UncOrLocalFolder");
    }

    /// <summary>
    /// Notifies that a single property has changed.
    /// </summary>
    /// <param name="propertyName">
    /// The name of the property that has changed.
    /// </param>
    protected override void NotifyPropertyChanged(string propertyName)
    {
      base.NotifyPropertyChanged(propertyName);

      // ObjectPrimaryDescriptor is derived from Description, so binders of it are told too.
      if (propertyName == "Description")
        base.NotifyPropertyChanged("ObjectPrimaryDescriptor");
    }

    #endregion

    #region ChildRelatedArchivedFileList

    /// <summary>
    /// The status moves from NotLoaded to ModifiedInMemoryOnly or Loaded, and only
    /// UnloadChildRelatedArchivedFileList sets it back to NotLoaded.
    /// </summary>
    private LoadStatus childRelatedArchivedFileListLoadStatus = LoadStatus.NotLoaded;

    private ArchivedFileList childRelatedArchivedFileList = null;

    /// <summary>
    /// Gets a value indicating the loaded status of the ChildRelatedArchivedFileList property
    /// specifying whether it is loaded and if so whether partially or fully.
    /// </summary>
    public LoadStatus ChildRelatedArchivedFileListLoadStatus
    {
      get { return childRelatedArchivedFileListLoadStatus; }
    }

    LoadStatus IWatchedFolder.ChildRelatedArchivedFileListLoadStatus
    {
      get { return this.ChildRelatedArchivedFileListLoadStatus; }
    }

    /// <summary>
    /// Gets the fully loaded <see cref="ArchivedFileList"/>.
    /// </summary>
    public ArchivedFileList ChildRelatedArchivedFileList
    {
      get
      {
        // A read before a full load (none yet, or only single files added) loads the stored
        // files; after that the list is returned as it is.
        if (childRelatedArchivedFileListLoadStatus != LoadStatus.Loaded) LoadChildRelatedArchivedFileList();
        return childRelatedArchivedFileList;
      }
    }

    IArchivedFileList IWatchedFolder.ChildRelatedArchivedFileList
    {
      get { return this.ChildRelatedArchivedFileList; }
    }

    /// <summary>
    /// Partially loads, if required, and returns the <see cref="ArchivedFileList"/> collection
    /// containing objects related to the current object.
    /// <para>
    /// If all arguments are null or blank, then the child objects are not loaded and
    /// partially loading status is marked if not already set appropriately.
    /// </para>
    /// <para>
    /// The child object identified by the supplied arguments is added to the child collection and returned, if not already added.
    /// The list can contain more than one child object if the identifying arguments are not specific enough i.e.
    /// define a unique child object.
    /// </para>
    /// </summary>
    public ArchivedFileList LoadChildRelatedArchivedFileList(ArchivedFile archivedFile)
    {
      if (childRelatedArchivedFileListLoadStatus == LoadStatus.NotLoaded)
      {
        // The list is created empty here. A folder without an ObjectId cannot have stored
        // children, so it counts as fully loaded. A saved folder is only partially loaded, so a
        // later full load still queries the database.
        SetupChildRelatedArchivedFileList(null);
        if (ObjectId != null)
          childRelatedArchivedFileListLoadStatus = LoadStatus.ModifiedInMemoryOnly;
        else
          childRelatedArchivedFileListLoadStatus = LoadStatus.Loaded;
      }

      if (archivedFile != null)
      {
        // An instance already in the list is skipped before the loop compares ids.
        if (!childRelatedArchivedFileList.Contains(archivedFile))
        {
          bool listItemFound = false;
          foreach (ArchivedFile child in childRelatedArchivedFileList)
          {
            // Matching is by ObjectId. A child with a null id never matches, so two distinct
            // unsaved files are both added.
            if (
              (child.ObjectId != null)
              && (child.ObjectId == archivedFile.ObjectId)
            )
            {
              listItemFound = true;
              break;
            }
          }

          if (!listItemFound)
            childRelatedArchivedFileList.Add(archivedFile);
        }
      }

      return childRelatedArchivedFileList;
    }

    IArchivedFileList IWatchedFolder.LoadChildRelatedArchivedFileList(IArchivedFile archivedFile)
    {
      return LoadChildRelatedArchivedFileList((ArchivedFile)archivedFile);
    }

    /// <summary>
    /// Fully loads, if required, and returns the <see cref="ArchivedFileList"/> collection
    /// containing objects related to the current object.
    /// </summary>
    public ArchivedFileList LoadChildRelatedArchivedFileList()
    {
      if (childRelatedArchivedFileListLoadStatus == LoadStatus.ModifiedInMemoryOnly)
      {
        if (ObjectId != null)
        {
          ArchivedFileList loadedList = (ArchivedFileList)Global.ClassFactory.GetDALRepository().FindArchivedFile(-1, new SearchCondition()
            .AppendSearchCondition(ArchivedFilePropertyName.WatchedFolderEntityObjectId, SearchConditionExpressionOperator.Equal, ObjectId)
            , Context);

          // The count is taken before any adds, so only items that were already in memory are
          // checked as duplicates. Rows from the query are not compared with each other.
          int count = childRelatedArchivedFileList.Count;
          foreach (ArchivedFile obj in loadedList)
          {
            bool objAlreadyExists = false;
            for (int i = 0; i < count; i++)
            {
              ArchivedFileIdentifier? identifier;
              // Unsaved in-memory children have a null id and never block a loaded row.
              if ((identifier = childRelatedArchivedFileList[i].ObjectId) != null)
              {
                if (identifier == obj.ObjectId)
                {
                  objAlreadyExists = true;
                  break;
                }
              }
            }
            if (!objAlreadyExists) childRelatedArchivedFileList.Add(obj);
          }
        }
      }
      else if (childRelatedArchivedFileListLoadStatus == LoadStatus.NotLoaded)
      {
        if (ObjectId != null)
        {
          // A full load from the unloaded state takes the query result as the list itself, so no
          // merge is needed.
          SetupChildRelatedArchivedFileList((ArchivedFileList)Global.ClassFactory.GetDALRepository().FindArchivedFile(-1, new SearchCondition()
            .AppendSearchCondition(ArchivedFilePropertyName.WatchedFolderEntityObjectId, SearchConditionExpressionOperator.Equal, ObjectId)
            , Context));
        }
        else
        {
          SetupChildRelatedArchivedFileList(null);
        }
      }

      // This is set on every path, including when the list was already full. A partially loaded
      // folder with no ObjectId ends up fully loaded with only its in-memory items.
      childRelatedArchivedFileListLoadStatus = LoadStatus.Loaded;
      return childRelatedArchivedFileList;
    }

    IArchivedFileList IWatchedFolder.LoadChildRelatedArchivedFileList()
    {
      return LoadChildRelatedArchivedFileList();
    }

    private void SetupChildRelatedArchivedFileList(ArchivedFileList list)
    {
      ArchivedFileList processingList;
      // If no list is supplied, an empty one comes from the class factory. Either way it is tied
      // to this folder as its parent under the children collection name.
      if ((processingList = list) == null) processingList =
        (ArchivedFileList)Global.ClassFactory
        .GetEntityListObject(EntityClass.ArchivedFile);
      processingList.Parent = this;
      processingList.CollectionName = CollectionName.WatchedFolder_Children;
      this.childRelatedArchivedFileList = processingList;
    }

    /// <summary>
    /// Unloads the ChildRelatedArchivedFileList collection,
    /// allowing it to be reloaded from the database if needed again.
    /// </summary>
    public void UnloadChildRelatedArchivedFileList()
    {
      // The parent link is cleared so the dropped list no longer refers back to this folder.
      if (childRelatedArchivedFileList != null)
        childRelatedArchivedFileList.Parent = null;

      childRelatedArchivedFileList = null;
      this.childRelatedArchivedFileListLoadStatus = LoadStatus.NotLoaded;
    }

    /// <summary>
    /// Indicates whether the <see cref="ArchivedFileList"/> child collection contains any items or not.
    /// </summary>
    /// <param name="inMemoryOnly">
    /// Not used; only child objects already in memory are checked.
    /// </param>
    /// <returns>
    /// True if collection contains items, otherwise false.
    /// </returns>
    public bool HasChildRelatedArchivedFileObjects(bool inMemoryOnly)
    {
      // Only memory is checked: an unloaded list reports false even if stored children exist.
      if (childRelatedArchivedFileList == null)
        return false; // it's not loaded in memory so there can't possibly be any child objects
      else
        return (childRelatedArchivedFileList.Count > 0);
    }

    #endregion
    #region ParentRelatedArchiveCategory_WatchedFolderList

    /// <summary>
    /// This flag records a tried load even when no category was found. It is cleared only by an
    /// unload.
    /// </summary>
    private bool parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted = false;

    public bool ParentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted
    {
      get
      {
        // An attached list counts as an attempted load. Setting the list through the internal
        // setter therefore stops the load below from running.
        if (parentRelatedArchiveCategory_WatchedFolderList != null)
          return true;
        else
          return this.parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted;
      }
    }

    /// <summary>
    /// Gets the <see cref="WatchedFolderList" /> owned by the parent <see cref="ArchiveCategory"/> object.
    /// </summary>
    public WatchedFolderList ParentRelatedArchiveCategory_WatchedFolderList
    {
      get
      {
        LoadParentRelatedArchiveCategory_WatchedFolderList();
        return this.parentRelatedArchiveCategory_WatchedFolderList;
      }

      internal set
      {
        this.parentRelatedArchiveCategory_WatchedFolderList = value;
      }
    }

    IWatchedFolderList IWatchedFolder.ParentRelatedArchiveCategory_WatchedFolderList
    {
      get { return this.ParentRelatedArchiveCategory_WatchedFolderList; }
    }

    /// <summary>
    /// Loads the entity object collection containing objects related to the owning <see cref="ArchiveCategory"/> entity object.
    /// </summary>
    /// <remarks>
    /// This method simply calls the <see cref="O:ArchiveCategory.LoadChildRelatedWatchedFolderList(...)"/> method to ensure
    /// the collection is appropriately loaded, according to configuration settings.
    /// </remarks>
    public void LoadParentRelatedArchiveCategory_WatchedFolderList()
    {
      // The load runs at most once until UnloadParentRelatedArchiveCategory_WatchedFolderList
      // resets the flag.
      if (!ParentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted)
      {
        if (objectData.ParentRelatedArchiveCategoryEntityObjectId != null)
        {
          ArchiveCategory archiveCategory = (ArchiveCategory)Global.ClassFactory.GetDALRepository()
            .GetArchiveCategory(
              (ArchiveCategoryIdentifier)objectData.ParentRelatedArchiveCategoryEntityObjectId,
              this.Context
            );

          // The category id points at no stored category, so the folder stays detached.
          if (archiveCategory == null)
            ParentRelatedArchiveCategory_WatchedFolderList = null;
          else
            ParentRelatedArchiveCategory_WatchedFolderList = archiveCategory.LoadChildRelatedWatchedFolderList((WatchedFolder)this);
        }
        else
        {
          ParentRelatedArchiveCategory_WatchedFolderList = null;
        }

        // The flag is set even when no category was found. A missing category is then not queried
        // again on every access.
        this.parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted = true;

        // The notification comes after the flag is set, so handlers that read the category
        // properties do not start the load again.
        NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged();
      }
    }

    /// <summary>
    /// Initialises the owned <see cref="WatchedFolderList" /> object, allowing it to be reloaded from
    /// the database when needed again.
    /// </summary>
    public void UnloadParentRelatedArchiveCategory_WatchedFolderList()
    {
      // This goes through the property setter, which only assigns the field and does not load.
      ParentRelatedArchiveCategory_WatchedFolderList = null;
      this.parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted = false;
      NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged();
    }

    /// <summary>
    /// Gets the associated <see cref="ArchiveCategory"/> from the back-end database, if any,
    /// rather than from any 'owning' in-memory collection object(s).
    /// </summary>
    public ArchiveCategory ParentRelatedArchiveCategoryEntityObject
    {
      get
      {
        // Reading the category may hit the repository the first time.
        this.LoadParentRelatedArchiveCategory_WatchedFolderList();

        if (parentRelatedArchiveCategory_WatchedFolderList == null)
          return null;
        else
          return (ArchiveCategory)parentRelatedArchiveCategory_WatchedFolderList.Parent;
      }
    }

    IArchiveCategory IWatchedFolder.ParentRelatedArchiveCategoryEntityObject
    {
      get { return this.ParentRelatedArchiveCategoryEntityObject; }
    }

    /// <summary>
    /// Indicates whether there is an associated <see cref="ArchiveCategory"/> object,
    /// or the potential to load one via OR reference property.
    /// </summary>
    /// <param name="inMemoryOnly">
    /// If true, only check child objects in memory i.e. if
    /// child collection is not loaded, return false.
    /// If false, and collection is not loaded, report whether
    /// a reference to a parent object exists that has not yet been loaded.
    /// </param>
    /// <returns>
    /// True if associated <see cref="ArchiveCategory"/> object (the actual object or a reference to one) exists, otherwise false.
    /// </returns>
    public bool HasParentRelatedArchiveCategoryObject(bool inMemoryOnly)
    {
      if (!inMemoryOnly)
      {
        // If a load was tried and nothing is attached, no category was found. An untried load
        // reports whether an id is still waiting to be loaded.
        if (parentRelatedArchiveCategory_WatchedFolderList == null)
        {
          if (parentRelatedArchiveCategory_WatchedFolderListPartialLoadAttempted)
            return false;
          else
            return (objectData.ParentRelatedArchiveCategoryEntityObjectId != null);
        }
        else
        {
          return (parentRelatedArchiveCategory_WatchedFolderList.Parent != null);
        }
      }
      else
      {
        // In-memory mode ignores a stored id that has not been loaded.
        if (parentRelatedArchiveCategory_WatchedFolderList == null)
          return false;
        else
          return (parentRelatedArchiveCategory_WatchedFolderList.Parent != null);
      }
    }

    #endregion
    #region IEntityObject members

    /// <summary>
    /// Overrides the base class; this object has no child collections to load.
    /// </summary>
    /// <param name="recurse">
    /// Option to also recursively load any child objects.
    /// </param>
    public override void Load(bool recurse)
    {
      return;
    }

    /// <summary>
    /// Overrides the base class; no owned (i.e. related child) objects are returned for this object.
    /// </summary>
    /// <param name="loaded">
    /// If true, returns an IEntityObject list of all owner (i.e. related child) objects
    /// that are currently loaded/attached to the current object.
    /// </param>
    /// <param name="list">The list to add objects to if not null...otherwise creates and returns a new list.</param>
    /// <returns>Always null.</returns>
    public override System.Collections.Generic.IList<IEntityObject> GetOwnedObjects(bool loaded, System.Collections.Generic.IList<IEntityObject> list)
    {
      return null;
    }

    #endregion
    #region IWatchedFolder members

    /// <summary>
    /// Makes a partial or complete copy of the current object by creating
    /// a new distinct object with all data properties copied from the current object.
    /// </summary>
    /// <returns>
    /// An exact copy i.e. clone of the current object but with a new object identifier
    /// and no associations with the parent object's owned collection.
    /// </returns>
    /// <param name="recurse">
    /// Option to recursively copy the current object's child objects to
    /// create independent copies of the same child objects, which in
    /// turn belong to the new copied object.
    /// </param>
    public WatchedFolder Copy(bool recurse)
    {
      return this.CopyImpl(recurse);
    }

    IWatchedFolder IWatchedFolder.Copy(bool recurse)
    {
      return this.CopyImpl(recurse);
    }

    /// <summary>
    /// Performs the copy operation
    /// </summary>
    protected WatchedFolder CopyImpl(bool recurse)
    {
      // The copy is built through the class factory so that the derived type is created.
      WatchedFolder copyOfObject =
        (WatchedFolder)Global.ClassFactory.GetEntityObject(EntityClass.WatchedFolder);

      // Only the data fields come across; the child and parent lists are not part of ObjectData.
      copyOfObject.PopulateFrom(this);

      // The ObjectId is cleared so the copy is not identified as the source. The category id stays
      // copied.
      copyOfObject.ObjectId = null;

      return copyOfObject;
    }

    #endregion
    #region Derived Properties

    public virtual string ParentRelatedArchiveCategoryEntityObject_CategoryName
    {
      get
      {
        // Reading this may load the parent category.
        IArchiveCategory parentRelatedArchiveCategoryEntityObject = this.ParentRelatedArchiveCategoryEntityObject;
        if (parentRelatedArchiveCategoryEntityObject == null)
          return null;
        else
          return parentRelatedArchiveCategoryEntityObject.CategoryName;
      }
    }

    /// <summary>
    /// This hook is called after every load attempt and every unload of the parent list. It is
    /// empty here.
    /// </summary>
    protected virtual void NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged()
    {
    }

    #endregion
  }
}
