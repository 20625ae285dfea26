using System;
using System.Collections.Generic;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL {
    public abstract class BaseArchivedFile :
            EntityObject,
            IArchivedFile {

        #region Constructors

        public BaseArchivedFile() : base() {
            Initialize_BaseArchivedFile();
        }

        public BaseArchivedFile(Guid instanceId) : base(instanceId) {
            Initialize_BaseArchivedFile();
        }

        /// <summary>
        /// Subclasses hook in through PostInitialize_BaseArchivedFile, which runs after the base
        /// constructor in both constructors.
        /// </summary>
        private void Initialize_BaseArchivedFile() { PostInitialize_BaseArchivedFile(); }

        /// <override>
        protected virtual void PostInitialize_BaseArchivedFile() { }
        /// </override>

        #endregion




        #region IEntityObject Overrides
        /// <value>Gets the entity type. Always returns <tt>EntityType.Master</tt> in a <tt>BaseArchivedFile</tt> object.</value>
        public override EntityType EntityType => EntityType.Master;

        /// <value>Gets the entity class. Always returns <tt>EntityClass.ArchivedFile</tt> in a <tt>BaseArchivedFile</tt> object.</value>
        public override EntityClass EntityClass => EntityClass.ArchivedFile;

        /// <summary>
        /// The context key is the object identifier, so reading it before ObjectId is set throws an
        /// invalid operation exception.
        /// </summary>
        public override IIdentifier ContextKey => objectData.ObjectId.Value;
        #endregion

        #region Object Properties Overrides

        /// <value><para>Gets the first "identifying" property of the <tt>BaseArchivedFile</tt> object, <tt>Description</tt>,
        ///         that is possibly used as the description of the object.</para>
        ///         <para>The remaining identifying properties, if available, may then individually be used either appended to this first identifying property
        ///               or as an individual representation of the object depending on how each property is set to be used by the application.
        ///               All identifying properties are listed in the <tt>IdentifyingProperties</tt> property maintained by the base class,
        ///               which is a list of the names of the read-only properties.</para>
        ///         <para>This read-only property is used as the most succinct description or a representation of the object</para></value>
        public override string ObjectPrimaryDescriptor {
            get {
                string result = null;

                // Use the value of the Description property.
                if (this.Description != null) {
                    result = this.Description.ToString();
                }

                // If we didn't use the value of the Description property, but the ObjectStatus
                //    property is affirmed or otherwise blank or null, we'll use a stub.

                if (result == null) {
                    // A null Description gives "<new>" for new objects and "<undefined>"
                    // otherwise.
                    if (this.ObjectStatus == ObjectStatus.New) result = "<new>";
                    else result = "<undefined>";
                }

                // If the Description is assigned a value but is blank or only spaces,
                //    we'll use a stub to indicate that the description is intentional but blank.

                else {

                    // Whitespace-only text such as "   " shows as "<blank>", so it stays apart
                    // from a missing description.
                    if (result.Trim() == "") {
                        result = "<blank>";
                    }
                }

                return result;
            }
        }
        #endregion

        #region Scalar Properties

        #region ObjectId Property

        private struct ObjectData {
            public Nullable<ArchivedFileIdentifier> ObjectId;
            public Nullable<ArchiveCategoryIdentifier> ParentRelatedArchiveCategoryEntityObjectId;
            public Nullable<WatchedFolderIdentifier> ParentRelatedWatchedFolderEntityObjectId;
            public string Description;
            public FileAttachment FileAttachment;
        }

        private ObjectData objectData;
        private ObjectData objectDataBackup;
        private ObjectData objectDataToCopy;

        private struct ObjectDataChanges {
            public bool ObjectIdPropertyChanged;
            public bool ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged;
            public bool ParentRelatedWatchedFolderEntityObjectIdPropertyChanged;
            public bool DescriptionPropertyChanged;
            public bool FileAttachmentPropertyChanged;
        }

        private ObjectDataChanges objectDataChanges;

        /// <value><para>Gets and sets the native object <tt>ObjectId</tt> of type <tt>Nullable&lt;ArchivedFileIdentifier&gt;</tt>.</para>
        ///         <para>Use the <tt>ArchivedFileId</tt> property to access a <tt>ArchivedFileId</tt> ID rather than the native <tt>ArchivedFileIdentifier</tt> ID.</para>
        ///         <para>This is the primary key object identifier, as opposed to the <tt>ArchivedFileId</tt> database identifier,
        ///               which is a true (Global) Unique Identifier (GUID/UUID).</para></value>
        public Nullable<ArchivedFileIdentifier> ObjectId {
            get { return objectData.ObjectId; }
            set {
                if (objectData.ObjectId != value) {
                    objectData.ObjectId = value;
                    this.NotifyPropertyChanged("ObjectId");
                }
            }
        }

        /// <value><para>Gets or sets the ADO.NET-supported <tt>ObjectId</tt> value</para>
        ///         <para>In case the property getter will return <tt>DBNull.Value</tt> in place of a null CSharp value, and
        ///         the property has an accessible setter, then do not attempt to assign the <tt>DbNull</tt> value to simply use
        ///         a null-equivalent value.</para></value>
        public virtual object ObjectId_DBObjectValue {
            get {
                return (this.ObjectId.HasValue ? (object) this.ObjectId.Value : DBNull.Value);
            }
            set {
                // Null and DBNull both map to a null identifier, so reading data rows needs no
                // special case for missing keys.
                if (value != null && value != DBNull.Value) ObjectId = (ArchivedFileIdentifier) value;
                else ObjectId = null;
            }
        }
        #endregion

        #region ArchivedFileId Property

        /// <value><para>Gets the archived_file ID GUID.</para></value>
        public virtual Nullable<Guid> ArchivedFileId {
            get {
                // With no ObjectId this gives null, not an empty Guid.
                return (objectData.ObjectId.HasValue ? objectData.ObjectId.Value.ArchivedFileId : (Nullable<Guid>) null);
            }
        }

        /// <value>Gets the ADO.NET-supported <tt>ArchivedFileId</tt> value</value>
        public virtual object ArchivedFileId_DBObjectValue {
            get {
                return (objectData.ObjectId.HasValue ? (object) objectData.ObjectId.Value.ArchivedFileId : DBNull.Value);
            }
        }
        #endregion

        #region Description Property

        /// <value><para>Gets and sets the nullable database value of type <tt>string</tt>. May be <tt>null</tt>.</para></value>
        public virtual string Description {
            get { return objectData.Description; }
            set {
                if (objectData.Description != value) {
                    objectData.Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        /// <value><para>Gets or sets the ADO.NET-supported <tt>Description</tt> value</para>
        ///         <para>In case the property getter will return <tt>DBNull.Value</tt> in place of a null CSharp value, and
        ///         the property has an accessible setter, then do not attempt to assign the <tt>DbNull</tt> value to simply use
        ///         a null-equivalent value.</para></value>
        public virtual object Description_DBObjectValue {
            get {
                return (this.Description != null ? (object) this.Description : DBNull.Value);
            }
            set {
                if (value != null && value != DBNull.Value) Description = (string) value;
                else Description = null;
            }
        }
        #endregion

        #region FileAttachment Property

        /// <value><para>Gets and sets the database value of type <tt>FileAttachment</tt>.</para></value>
        public virtual FileAttachment FileAttachment {
            get { return objectData.FileAttachment; }
            set {
                if (!AreEqual(objectData.FileAttachment, value)) {
                    // Only a different value marks the attachment it replaces as loaded; the same
                    // attachment assigned again stays as it is, so bytes never read are not claimed.
                    FileAttachment_IsLoaded = true;
                    objectData.FileAttachment = value;
                    NotifyPropertyChanged("FileAttachment");
                }
            }
        }

        /// <value><para>Gets or sets the ADO.NET-supported <tt>FileAttachment</tt> value</para>
        ///         <para>In case the property getter will return <tt>DBNull.Value</tt> in place of a null CSharp value, and
        ///         the property has an accessible setter, then do not attempt to assign the <tt>DbNull</tt> value to simply use
        ///         a null-equivalent value.</para></value>
        public virtual object FileAttachment_DBObjectValue {
            get {
                return (this.FileAttachment != null ? (object) this.FileAttachment : DBNull.Value);
            }
            set {
                if (value != null && value != DBNull.Value) FileAttachment = (FileAttachment) value;
                else FileAttachment = null;
            }
        }

        /// <value>Checks the load status of the BLOB.</value>
        public virtual bool FileAttachment_IsLoaded {
            get {
                // With no attachment there is nothing to fetch, so a null attachment counts as
                // loaded.
                return ((objectData.FileAttachment == null) ? true : objectData.FileAttachment.BlobAssigned);
            }
            set {
                // The flag only moves one way: setting false is ignored, and with no attachment
                // nothing is recorded.
                if (objectData.FileAttachment != null) objectData.FileAttachment.BlobAssigned = true;
            }
        }

        /// <summary>
        ///  Loads the BLOB.
        /// </summary>
        public virtual void FileAttachment_Load() {
            if (!FileAttachment_IsLoaded) {
                try {
                    // BLOB content is fetched only when the object has an identifier; an object
                    // without one is still marked loaded, so later calls never query the
                    // repository.
                    if (ObjectId.HasValue) objectData.FileAttachment.Data = Global.ClassFactory.GetDALRepository().GetArchivedFileBLOB(ObjectId.Value, this.UpdateId, "file_attachment");
                    // Marking loaded here, not before the fetch, means a failed fetch leaves the
                    // flag unset and a later call retries the load.
                    FileAttachment_IsLoaded = true; 
                }
                catch (SingleCollisionException ex) {
                    // A collision records what happened to the stored row in ObjectStatus before
                    // the exception is rethrown, so callers see the changed status as well as the
                    // error.
                    switch (ex.Collision.CollisionType) {
                        case CollisionType.Delete: ObjectStatus = ObjectStatus.Deleted; break;
                        case CollisionType.Update: ObjectStatus = ObjectStatus.Outdated; break;
                    }
                    throw;
                }
            }
        }
        #endregion
        #endregion

        #region Parent-related, Where Property (ParentRelatedArchiveCategory)

        #region ParentRelatedArchiveCategoryEntityObjectId Property

        /// <value><para>Gets and sets the value of the Parent-related property <tt>ParentRelatedArchiveCategoryEntityObjectId</tt>,
        ///         of type <tt>ArchiveCategory</tt>, taken from the parent object when it is loaded in memory.</para></value>
        /// <seealso cref="ParentRelatedArchiveCategoryEntityObject"/>
        private ArchivedFileList parentRelatedArchiveCategory_ArchivedFileList;
        private bool parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted = false;
        public Nullable<ArchiveCategoryIdentifier> ParentRelatedArchiveCategoryEntityObjectId {
            get {
                // Once the parent list is loaded the parent's identifier wins over the stored one,
                // so the getter follows the parent object rather than the field.
                if (this.parentRelatedArchiveCategory_ArchivedFileList == null) return objectData.ParentRelatedArchiveCategoryEntityObjectId;
                else return ((ArchiveCategory) this.parentRelatedArchiveCategory_ArchivedFileList.Parent).ObjectId;
            }
            set {
                if (this.parentRelatedArchiveCategory_ArchivedFileList == null) {
                    bool parentChanged = false;
                    // A load attempt that found no parent left only the attempt flag set; clearing
                    // it lets the next read load again with the new identifier instead of
                    // returning the stale null.
                    if (parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted) UnloadParentRelatedArchiveCategory_ArchivedFileList();
                    if (objectData.ParentRelatedArchiveCategoryEntityObjectId != value) {
                        objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
                        parentChanged = true;
                    }
                    if (parentChanged) NotifyPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
                }
                else {
                    // Moving to a different category drops the loaded list first, so the getter
                    // falls back to the new stored identifier until the next load.
                    if (((ArchiveCategory) this.parentRelatedArchiveCategory_ArchivedFileList.Parent).ObjectId != value) {
                        UnloadParentRelatedArchiveCategory_ArchivedFileList();
                        objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
                        NotifyPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
                    }
                    else objectData.ParentRelatedArchiveCategoryEntityObjectId = value;
                }
            }
        }

        /// <value><para>Gets or sets the ADO.NET-supported <tt>ParentRelatedArchiveCategoryEntityObjectId</tt> value</para>
        ///         <para>In case the property getter will return <tt>DBNull.Value</tt> in place of a null CSharp value, and
        ///         the property has an accessible setter, then do not attempt to assign the <tt>DbNull</tt> value to simply use
        ///         a null-equivalent value.</para></value>
        public virtual object ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue {
            get {
                return (this.ParentRelatedArchiveCategoryEntityObjectId.HasValue ? (object) this.ParentRelatedArchiveCategoryEntityObjectId.Value : DBNull.Value);
            }
            set {
                if (value != null && value != DBNull.Value) ParentRelatedArchiveCategoryEntityObjectId = (ArchiveCategoryIdentifier) value;
                else ParentRelatedArchiveCategoryEntityObjectId = null;
            }
        }
        #endregion

        #region ArchiveCategoryId Property

        /// <value><para>Gets the value from the parent-related <tt>ArchiveCategoryId</tt> object identifier, which is a Globally Unquie
        ///         Identifier (GUID/UUID).</para></value>
        public virtual Nullable<Guid> ArchiveCategoryId {
            get {
                Nullable<ArchiveCategoryIdentifier> parentId = ParentRelatedArchiveCategoryEntityObjectId;
                return (parentId.HasValue ? parentId.Value.ArchiveCategoryId : (Nullable<Guid>) null);
            }
        }

        /// <value>Gets the ADO.NET-supported <tt>ArchiveCategoryId</tt> value</value>
        public virtual object ArchiveCategoryId_DBObjectValue {
            get {
                Nullable<ArchiveCategoryIdentifier> parentId = ParentRelatedArchiveCategoryEntityObjectId;
                return (parentId.HasValue ? (object) parentId.Value.ArchiveCategoryId : DBNull.Value);
            }
        }
        #endregion

        #endregion

        #region Parent-related, Where Property (ParentRelatedWatchedFolder)

        #region ParentRelatedWatchedFolderEntityObjectId Property

        /// <value><para>Gets and sets the value of the Parent-related property <tt>ParentRelatedWatchedFolderEntityObjectId</tt>,
        ///         of type <tt>WatchedFolder</tt>, taken from the parent object when it is loaded in memory.</para></value>
        /// <seealso cref="ParentRelatedWatchedFolderEntityObject"/>
        private ArchivedFileList parentRelatedWatchedFolder_ArchivedFileList;
        private bool parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted = false;
        public Nullable<WatchedFolderIdentifier> ParentRelatedWatchedFolderEntityObjectId {
            get {
                if (this.parentRelatedWatchedFolder_ArchivedFileList == null) return objectData.ParentRelatedWatchedFolderEntityObjectId;
                else return ((WatchedFolder) this.parentRelatedWatchedFolder_ArchivedFileList.Parent).ObjectId;
            }
            set {
                if (this.parentRelatedWatchedFolder_ArchivedFileList == null) {
                    bool parentChanged = false;
                    // A load attempt that found no parent left only the attempt flag set; clearing
                    // it lets the next read load again with the new identifier instead of
                    // returning the stale null.
                    if (parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted) UnloadParentRelatedWatchedFolder_ArchivedFileList();
                    if (objectData.ParentRelatedWatchedFolderEntityObjectId != value) {
                        objectData.ParentRelatedWatchedFolderEntityObjectId = value;
                        parentChanged = true;
                    }
                    if (parentChanged) NotifyPropertyChanged("ParentRelatedWatchedFolderEntityObjectId");
                }
                else {
                    // Moving to a different folder drops the loaded list first, so the getter
                    // falls back to the new stored identifier until the next load.
                    if (((WatchedFolder) this.parentRelatedWatchedFolder_ArchivedFileList.Parent).ObjectId != value) {
                        UnloadParentRelatedWatchedFolder_ArchivedFileList();
                        objectData.ParentRelatedWatchedFolderEntityObjectId = value;
                        NotifyPropertyChanged("ParentRelatedWatchedFolderEntityObjectId");
                    }
                    else objectData.ParentRelatedWatchedFolderEntityObjectId = value;
                }
            }
        }

        /// <value><para>Gets or sets the ADO.NET-supported <tt>ParentRelatedWatchedFolderEntityObjectId</tt> value</para>
        ///         <para>In case the property getter will return <tt>DBNull.Value</tt> in place of a null CSharp value, and
        ///         the property has an accessible setter, then do not attempt to assign the <tt>DbNull</tt> value to simply use
        ///         a null-equivalent value.</para></value>
        public virtual object ParentRelatedWatchedFolderEntityObjectId_DBObjectValue {
            get {
                return (this.ParentRelatedWatchedFolderEntityObjectId.HasValue ? (object) this.ParentRelatedWatchedFolderEntityObjectId.Value : DBNull.Value);
            }
            set {
                if (value != null && value != DBNull.Value) ParentRelatedWatchedFolderEntityObjectId = (WatchedFolderIdentifier) value;
                else ParentRelatedWatchedFolderEntityObjectId = null;
            }
        }
        #endregion

        #region WatchedFolderId Property

        /// <value><para>Gets the value from the parent-related <tt>WatchedFolderId</tt> object identifier, which is a Globally Unquie
        ///         Identifier (GUID/UUID).</para></value>
        public virtual Nullable<Guid> WatchedFolderId {
            get {
                Nullable<WatchedFolderIdentifier> parentId = ParentRelatedWatchedFolderEntityObjectId;
                return (parentId.HasValue ? parentId.Value.WatchedFolderId : (Nullable<Guid>) null);
            }
        }

        /// <value>Gets the ADO.NET-supported <tt>WatchedFolderId</tt> value</value>
        public virtual object WatchedFolderId_DBObjectValue {
            get {
                Nullable<WatchedFolderIdentifier> parentId = ParentRelatedWatchedFolderEntityObjectId;
                return (parentId.HasValue ? (object) parentId.Value.WatchedFolderId : DBNull.Value);
            }
        }
        #endregion

        #endregion

        #region SameAs, BackupObjectData, RestoreObjectData, PopulateFrom
        /// <summary>
        ///     Checks if the parameter object is a <tt>BaseArchivedFile</tt> object including only those properties which make up
        ///     the Identifying properties. Other properties are ignored.
        /// </summary>
        /// <param name="obj">An object to compare against. This can be any <tt>object</tt>.</param>
        /// <returns>True if the objects are the same based on an Identifying property, otherwise false.</returns>
        /// <seealso cref="PopulateFrom(IEntityObject)"/>
        public override bool SameAs(IEntityObject obj) {
            // The argument must be an ArchivedFile; any other type throws an invalid cast
            // exception here instead of returning false.
            ArchivedFile sourceObject = ((ArchivedFile) obj);
            if (base.SameAs(obj) &&
                    this.objectData.ObjectId == sourceObject.objectData.ObjectId &&
                    this.ParentRelatedArchiveCategoryEntityObjectId == sourceObject.ParentRelatedArchiveCategoryEntityObjectId &&
                    this.ParentRelatedWatchedFolderEntityObjectId == sourceObject.ParentRelatedWatchedFolderEntityObjectId &&
                    this.objectData.Description == sourceObject.objectData.Description &&
                    this.objectData.FileAttachment == sourceObject.objectData.FileAttachment) return true;
            return false;
        }

        /// <summary>
        ///     Checks if the parameter object is a <tt>BaseArchivedFile</tt> object including only those properties which make up the data fields in the
        ///     underlying table that this object represents. Other properties are ignored.
        /// </summary>
        /// <param name="obj">An object to compare against. This must be an <tt>BaseArchivedFile</tt> object.</param>
        /// <returns>True if the objects are the same based on an Identifying property, otherwise false.</returns>
        public bool SameAs(IArchivedFile obj) { return SameAs((IEntityObject) obj); }

        protected override void BackupObjectData() {
            base.BackupObjectData();
            // ObjectData is a struct, so this copies the identifiers and the description, but the
            // FileAttachment reference is shared with the backup, not duplicated.
            this.objectDataBackup = this.objectData;
        }

        protected override void RestoreObjectData() {
            base.RestoreObjectData();
            // Restores all five fields at once; the loaded parent lists are not part of ObjectData
            // and are not restored.
            this.objectData = this.objectDataBackup;
        }

        public override void PopulateFrom(IEntityObject source) {
            // The source data is staged before the base call because the base is expected to call
            // CopySourceObjectDataToActive, which reads this staged copy.
            this.objectDataToCopy = ((ArchivedFile) source).objectData;
            base.PopulateFrom(source);
        }

        protected override void CopySourceObjectDataToActive() {
            base.CopySourceObjectDataToActive();
            this.objectData = this.objectDataToCopy;
        }

        /// <summary>
        /// Active means nothing is compared, so every flag is cleared; any other set is compared
        /// field by field against the active data.
        /// </summary>
        protected override void CompareObjectData(ObjectDataSet objectDataSet) {
            base.CompareObjectData(objectDataSet);
            if (objectDataSet == ObjectDataSet.Active) {
                objectDataChanges.ObjectIdPropertyChanged = false;
                objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged = false;
                objectDataChanges.ParentRelatedWatchedFolderEntityObjectIdPropertyChanged = false;
                objectDataChanges.DescriptionPropertyChanged = false;
                objectDataChanges.FileAttachmentPropertyChanged = false;
            } else {
                ObjectData objectDataOther;
                switch (objectDataSet) {
                    case ObjectDataSet.Backup: objectDataOther = this.objectDataBackup; break;
                    // Every set other than Backup is compared against the data staged by
                    // PopulateFrom.
                    default: objectDataOther = this.objectDataToCopy; break;
                }
                this.objectDataChanges.ObjectIdPropertyChanged = objectDataOther.ObjectId != this.objectData.ObjectId;
                this.objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged = objectDataOther.ParentRelatedArchiveCategoryEntityObjectId != this.objectData.ParentRelatedArchiveCategoryEntityObjectId;
                this.objectDataChanges.ParentRelatedWatchedFolderEntityObjectIdPropertyChanged = objectDataOther.ParentRelatedWatchedFolderEntityObjectId != this.objectData.ParentRelatedWatchedFolderEntityObjectId;
                this.objectDataChanges.DescriptionPropertyChanged = objectDataOther.Description != this.objectData.Description;
                // The attachment is compared by reference here, unlike the setter, which uses
                // AreEqual.
                this.objectDataChanges.FileAttachmentPropertyChanged = objectDataOther.FileAttachment != this.objectData.FileAttachment;
            }
        }

        /// <summary>
        ///     Sends a property change notification for each property that <tt>CompareObjectData</tt> found changed.
        /// </summary>
        protected override void SendPropertyChangeNotifications() {
            base.SendPropertyChangeNotifications();
            if (this.objectDataChanges.ObjectIdPropertyChanged) OnPropertyChanged("ObjectId");
            if (this.objectDataChanges.ParentRelatedArchiveCategoryEntityObjectIdPropertyChanged) OnPropertyChanged("ParentRelatedArchiveCategoryEntityObjectId");
            if (this.objectDataChanges.ParentRelatedWatchedFolderEntityObjectIdPropertyChanged) OnPropertyChanged("ParentRelatedWatchedFolderEntityObjectId");
            if (this.objectDataChanges.DescriptionPropertyChanged) OnPropertyChanged("Description");
            if (this.objectDataChanges.FileAttachmentPropertyChanged) OnPropertyChanged("FileAttachment");
        }

        /// <override>
        protected override void NotifyPropertyChanged(string propertyName) {
            base.NotifyPropertyChanged(propertyName);
            // ObjectPrimaryDescriptor is built from Description, so binders showing it must be
            // told when Description changes.
            if (propertyName == "Description") {  // Property is used in ObjectPrimaryDescriptor property, so need to notify that also.
                base.NotifyPropertyChanged("ObjectPrimaryDescriptor");
            }
        }
        /// </override>

        #endregion

        #region Related, 1:Many Property (ParentRelatedArchiveCategory)

        /// <summary>
        ///     Returns a flag that specifies whether or not the related <tt>ParentRelatedArchiveCategory_ArchivedFileList</tt> property was partially loaded,
        ///     meaning that the object exists but does not contain data in all its properties.
        /// </summary>
        public bool ParentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted {
            get {
                // A loaded list always counts as attempted, even when the private flag was never
                // set because the list was assigned directly.
                if (this.parentRelatedArchiveCategory_ArchivedFileList == null) return parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted;
                else return true;
            }
        }

        /// <summary>
        ///     Fetches the value of the related 1:Many <tt>ParentRelatedArchiveCategory_ArchivedFileList</tt> property by loading the collection from the database if necessary. Inter-related
        ///     objects in object graphs, along with all their properties, are never loaded simultaneously.
        /// </summary>
        /// <value><para>Gets and sets the value of type <tt>ArchivedFileList</tt></para></value>
        public ArchivedFileList ParentRelatedArchiveCategory_ArchivedFileList {
            get {
                LoadParentRelatedArchiveCategory_ArchivedFileList();
                return parentRelatedArchiveCategory_ArchivedFileList;
            }
            internal set { parentRelatedArchiveCategory_ArchivedFileList = value; }
        }

        IArchivedFileList IArchivedFile.ParentRelatedArchiveCategory_ArchivedFileList {
            get { return ParentRelatedArchiveCategory_ArchivedFileList; }
        }

        /// <summary>
        ///     Loads the collection represented by the related 1:Many <tt>ParentRelatedArchiveCategory_ArchivedFileList</tt> property,
        ///     unless a load was already attempted.
        /// </summary>
        public void LoadParentRelatedArchiveCategory_ArchivedFileList() {
            // Loading runs at most once until the list is unloaded; a lookup that finds no parent
            // still counts as an attempt and is not repeated.
            if (!ParentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted) {
                if (this.objectData.ParentRelatedArchiveCategoryEntityObjectId.HasValue) {
                    ArchiveCategory parentRelatedArchiveCategoryEntityObject = (ArchiveCategory)
                            Global.ClassFactory.GetDALRepository().GetArchiveCategory(this.objectData.ParentRelatedArchiveCategoryEntityObjectId.Value, Context);
                    // A parent identifier that no longer matches a stored category leaves the list
                    // null, so ParentRelatedArchiveCategoryEntityObject returns null.
                    if (parentRelatedArchiveCategoryEntityObject == null) ParentRelatedArchiveCategory_ArchivedFileList = null;
                    else ParentRelatedArchiveCategory_ArchivedFileList = parentRelatedArchiveCategoryEntityObject.LoadChildRelatedArchivedFileList((ArchivedFile) this);
                } else {
                    ParentRelatedArchiveCategory_ArchivedFileList = null;
                }
                parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted = true;
                // Parent-derived properties such as the category name may have changed, so
                // overrides are told after every load.
                NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged();
            }
        }

        /// <summary>
        ///     Forcibly UNloads the collection represented by the related 1:Many <tt>ParentRelatedArchiveCategory_ArchivedFileList</tt> property.
        /// </summary>
        public void UnloadParentRelatedArchiveCategory_ArchivedFileList() {
            ParentRelatedArchiveCategory_ArchivedFileList = null;
            // Clearing the attempt flag makes the next read of the list or parent query the
            // repository again.
            parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted = false;
            NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged();
        }

        /// <value><para>Gets the parent of the related 1:Many <tt>ParentRelatedArchiveCategory_ArchivedFileList</tt> property,
        ///         If, not loaded then it is loaded if possible.</para></value>
        public ArchiveCategory ParentRelatedArchiveCategoryEntityObject {
            get {
                LoadParentRelatedArchiveCategory_ArchivedFileList();
                if (parentRelatedArchiveCategory_ArchivedFileList == null) return null;
                else return (ArchiveCategory) parentRelatedArchiveCategory_ArchivedFileList.Parent;
            }
        }

        IArchiveCategory IArchivedFile.ParentRelatedArchiveCategoryEntityObject {
            get { return ParentRelatedArchiveCategoryEntityObject; }
        }

        /// <returns><para>True on finding a loaded, non-null instance of the parent-related property <tt>ParentRelatedArchiveCategoryEntityObject</tt>,
        ///             false if the parent-related property is loaded and null, and otherwise whether its object identifier is non-null
        ///             when no load was attempted.</para></returns>
        /// <param name="inMemoryOnly">If true then only a parent-related object currently in memory is checked; an unloaded property
        ///         returns false. No parent-related object is loaded in either case.</param>
        /// <seealso cref="ParentRelatedArchiveCategoryEntityObject"/>
        public bool HasParentRelatedArchiveCategoryObject(bool inMemoryOnly) {
            if (inMemoryOnly) {
                if (this.parentRelatedArchiveCategory_ArchivedFileList == null) return false;
                else return (this.parentRelatedArchiveCategory_ArchivedFileList.Parent == null ? false : true);
            }
            else {
                if (this.parentRelatedArchiveCategory_ArchivedFileList == null) {
                    // A finished attempt with no list means the parent was not found, so the
                    // stored identifier is no longer trusted.
                    if (parentRelatedArchiveCategory_ArchivedFileListPartialLoadAttempted) return false;
                    else return objectData.ParentRelatedArchiveCategoryEntityObjectId.HasValue;
                }
                else return (this.parentRelatedArchiveCategory_ArchivedFileList.Parent == null ? false : true);
            }
        }
        #endregion

        #region Related, 1:Many Property (ParentRelatedWatchedFolder)

        /// <summary>
        ///     Returns a flag that specifies whether or not the related <tt>ParentRelatedWatchedFolder_ArchivedFileList</tt> property was partially loaded,
        ///     meaning that the object exists but does not contain data in all its properties.
        /// </summary>
        public bool ParentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted {
            get {
                // A loaded list always counts as attempted, even when the private flag was never
                // set because the list was assigned directly.
                if (this.parentRelatedWatchedFolder_ArchivedFileList == null) return parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted;
                else return true;
            }
        }

        /// <summary>
        ///     Fetches the value of the related 1:Many <tt>ParentRelatedWatchedFolder_ArchivedFileList</tt> property by loading the collection from the database if necessary. Inter-related
        ///     objects in object graphs, along with all their properties, are never loaded simultaneously.
        /// </summary>
        /// <value><para>Gets and sets the value of type <tt>ArchivedFileList</tt></para></value>
        public ArchivedFileList ParentRelatedWatchedFolder_ArchivedFileList {
            get {
                LoadParentRelatedWatchedFolder_ArchivedFileList();
                return parentRelatedWatchedFolder_ArchivedFileList;
            }
            internal set { parentRelatedWatchedFolder_ArchivedFileList = value; }
        }

        IArchivedFileList IArchivedFile.ParentRelatedWatchedFolder_ArchivedFileList {
            get { return ParentRelatedWatchedFolder_ArchivedFileList; }
        }

        /// <summary>
        ///     Loads the collection represented by the related 1:Many <tt>ParentRelatedWatchedFolder_ArchivedFileList</tt> property,
        ///     unless a load was already attempted.
        /// </summary>
        public void LoadParentRelatedWatchedFolder_ArchivedFileList() {
            // Loading runs at most once until the list is unloaded; a lookup that finds no parent
            // still counts as an attempt and is not repeated.
            if (!ParentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted) {
                if (this.objectData.ParentRelatedWatchedFolderEntityObjectId.HasValue) {
                    WatchedFolder parentRelatedWatchedFolderEntityObject = (WatchedFolder)
                            Global.ClassFactory.GetDALRepository().GetWatchedFolder(this.objectData.ParentRelatedWatchedFolderEntityObjectId.Value, Context);
                    // A parent identifier that no longer matches a stored folder leaves the list
                    // null, so ParentRelatedWatchedFolderEntityObject returns null.
                    if (parentRelatedWatchedFolderEntityObject == null) ParentRelatedWatchedFolder_ArchivedFileList = null;
                    else ParentRelatedWatchedFolder_ArchivedFileList = parentRelatedWatchedFolderEntityObject.LoadChildRelatedArchivedFileList((ArchivedFile) this);
                } else {
                    ParentRelatedWatchedFolder_ArchivedFileList = null;
                }
                parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted = true;
                // Parent-derived properties such as the folder description may have changed, so
                // overrides are told after every load.
                NotifyAll_ParentRelatedWatchedFolderEntityObject_PropertiesChanged();
            }
        }

        /// <summary>
        ///     Forcibly UNloads the collection represented by the related 1:Many <tt>ParentRelatedWatchedFolder_ArchivedFileList</tt> property.
        /// </summary>
        public void UnloadParentRelatedWatchedFolder_ArchivedFileList() {
            ParentRelatedWatchedFolder_ArchivedFileList = null;
            // Clearing the attempt flag makes the next read of the list or parent query the
            // repository again.
            parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted = false;
            NotifyAll_ParentRelatedWatchedFolderEntityObject_PropertiesChanged();
        }

        /// <value><para>Gets the parent of the related 1:Many <tt>ParentRelatedWatchedFolder_ArchivedFileList</tt> property,
        ///         If, not loaded then it is loaded if possible.</para></value>
        public WatchedFolder ParentRelatedWatchedFolderEntityObject {
            get {
                LoadParentRelatedWatchedFolder_ArchivedFileList();
                if (parentRelatedWatchedFolder_ArchivedFileList == null) return null;
                else return (WatchedFolder) parentRelatedWatchedFolder_ArchivedFileList.Parent;
            }
        }

        IWatchedFolder IArchivedFile.ParentRelatedWatchedFolderEntityObject {
            get { return ParentRelatedWatchedFolderEntityObject; }
        }

        /// <returns><para>True on finding a loaded, non-null instance of the parent-related property <tt>ParentRelatedWatchedFolderEntityObject</tt>,
        ///             false if the parent-related property is loaded and null, and otherwise whether its object identifier is non-null
        ///             when no load was attempted.</para></returns>
        /// <param name="inMemoryOnly">If true then only a parent-related object currently in memory is checked; an unloaded property
        ///         returns false. No parent-related object is loaded in either case.</param>
        /// <seealso cref="ParentRelatedWatchedFolderEntityObject"/>
        public bool HasParentRelatedWatchedFolderObject(bool inMemoryOnly) {
            if (inMemoryOnly) {
                if (this.parentRelatedWatchedFolder_ArchivedFileList == null) return false;
                else return (this.parentRelatedWatchedFolder_ArchivedFileList.Parent == null ? false : true);
            }
            else {
                if (this.parentRelatedWatchedFolder_ArchivedFileList == null) {
                    // A finished attempt with no list means the parent was not found, so the
                    // stored identifier is no longer trusted.
                    if (parentRelatedWatchedFolder_ArchivedFileListPartialLoadAttempted) return false;
                    else return objectData.ParentRelatedWatchedFolderEntityObjectId.HasValue;
                }
                else return (this.parentRelatedWatchedFolder_ArchivedFileList.Parent == null ? false : true);
            }
        }
        #endregion
        #region Related, 1:Many Property Loading

        /// <summary>
        /// The record owns no child collections, so loading and listing owned objects do nothing
        /// here and GetOwnedObjects returns null, not an empty list.
        /// </summary>
        public override void Load(bool recurse) { }

        public override IList<IEntityObject> GetOwnedObjects(bool loaded, IList<IEntityObject> list) {
            return null;
        }

        /// <summary>
        ///     Copies the properties from this object, returning a new object that is not connected to the same data identity.
        /// </summary>
        /// <param name="recurse">Not used.</param>
        /// <returns>A new copy of this object.</returns>
        public ArchivedFile Copy(bool recurse) { return CopyImpl(recurse); }

        IArchivedFile IArchivedFile.Copy(bool recurse) { return CopyImpl(recurse); }

        protected ArchivedFile CopyImpl(bool recurse) {
            // The copy comes from the class factory, so a registered subclass of ArchivedFile is
            // produced instead of this base type.
            ArchivedFile copyObject = (ArchivedFile) Global.ClassFactory.GetEntityObject(EntityClass.ArchivedFile);
            copyObject.PopulateFrom(this);
            // Clearing the identifier separates the copy from the source's stored row, so saving
            // it is treated as a new record; parent links and attachment are kept.
            copyObject.ObjectId = null;
            return copyObject;
        }
        #endregion

        #region Inherited, Related Property Accessors (ParentRelatedArchiveCategoryEntityObject_CategoryName etc.)
        /// <value><para>Gets an inherited, relatedly derived value</para></value>
        public virtual string ParentRelatedArchiveCategoryEntityObject_CategoryName {
            get {
                // Reading this loads the parent category if no load has been attempted yet.
                IArchiveCategory related = ParentRelatedArchiveCategoryEntityObject;
                return (related != null ? related.CategoryName : null);
            }
        }

        /// <summary>
        ///     Overridable method to allow notifications on all inherited, relatedly derived ParentRelatedArchiveCategoryEntityObject properties to be sent
        ///     when the underlying ParentRelatedArchiveCategoryEntityObject is changed, added, or removed.
        /// </summary>
        protected virtual void NotifyAll_ParentRelatedArchiveCategoryEntityObject_PropertiesChanged() { }
        /// <value><para>Gets an inherited, relatedly derived value</para></value>
        public virtual Nullable<Guid> ParentRelatedWatchedFolderEntityObject_ArchiveCategoryId {
            get {
                // Reading this loads the parent folder if no load has been attempted yet.
                IWatchedFolder related = ParentRelatedWatchedFolderEntityObject;
                return (related != null ? related.ArchiveCategoryId : (Nullable<Guid>) null);
            }
        }

        /// <value><para>Gets an inherited, relatedly derived value</para></value>
        public virtual string ParentRelatedWatchedFolderEntityObject_Description {
            get {
                IWatchedFolder related = ParentRelatedWatchedFolderEntityObject;
                return (related != null ? related.Description : null);
            }
        }

        /// <value><para>Gets an inherited, relatedly derived value</para></value>
        public virtual string ParentRelatedWatchedFolderEntityObject_UncOrLocalFolder {
            get {
                IWatchedFolder related = ParentRelatedWatchedFolderEntityObject;
                return (related != null ? related.UncOrLocalFolder : null);
            }
        }

        /// <summary>
        ///     Overridable method to allow notifications on all inherited, relatedly derived ParentRelatedWatchedFolderEntityObject properties to be sent
        ///     when the underlying ParentRelatedWatchedFolderEntityObject is changed, added, or removed.
        /// </summary>
        protected virtual void NotifyAll_ParentRelatedWatchedFolderEntityObject_PropertiesChanged() { }
        #endregion
    }
}
