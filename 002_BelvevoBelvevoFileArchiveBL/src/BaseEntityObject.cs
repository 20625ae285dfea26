using System;
using System.Collections.Generic;
using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
    /// <summary>
    /// Base of every entity object: its status against the stored row, the audit fields the
    /// repository writes, change notification and the edit protocol. A new object has
    /// ObjectStatus.New; any property change sets HasUncommittedChanges. BeginEdit keeps a
    /// backup of the entity's data, CancelEdit restores it and EndEdit drops it.
    /// </summary>
    public abstract class BaseEntityObject : IEntityObject, INotifyPropertyChanged
    {
        private Guid objectInstanceId;
        private ObjectStatus objectStatus = ObjectStatus.New;
        private bool hasUncommittedChanges;
        private int deleteCount;
        private bool editing;

        public event PropertyChangedEventHandler PropertyChanged;

        protected BaseEntityObject()
            : this(Guid.NewGuid())
        {
        }

        protected BaseEntityObject(Guid instanceId)
        {
            objectInstanceId = instanceId;
        }

        public abstract EntityType EntityType { get; }
        public abstract EntityClass EntityClass { get; }
        public abstract IIdentifier ContextKey { get; }
        public abstract string ObjectPrimaryDescriptor { get; }
        public abstract void Load(bool recurse);
        public abstract IList<IEntityObject> GetOwnedObjects(bool loaded, IList<IEntityObject> list);

        /// <summary>
        /// The temporary key of an object, also before it is stored.
        /// </summary>
        public Guid ObjectInstanceId
        {
            get { return objectInstanceId; }
            set { objectInstanceId = value; }
        }

        public ObjectStatus ObjectStatus
        {
            get { return objectStatus; }
            set { objectStatus = value; }
        }

        public bool HasUncommittedChanges
        {
            get { return hasUncommittedChanges; }
            set { hasUncommittedChanges = value; }
        }

        /// <summary>
        /// The identity map the object loads its related objects into; none is kept, so every
        /// load reads the repository.
        /// </summary>
        public IEntityObjectContext Context
        {
            get { return null; }
        }

        public bool MarkedForDeletion
        {
            get { return deleteCount > 0; }
        }

        /// <summary>
        /// Marks the object for deletion by its next save. A new object has no row to delete,
        /// so marking it leaves nothing to save.
        /// </summary>
        public void IncrementDeleteCount()
        {
            deleteCount++;
            hasUncommittedChanges = (objectStatus != ObjectStatus.New);
        }

        public void DecrementDeleteCount()
        {
            if (deleteCount > 0) deleteCount--;
            hasUncommittedChanges = true;
        }

        public DateTime? CreateTimestamp { get; set; }
        public string CreateUser { get; set; }
        public DateTime? LastUpdateTimestamp { get; set; }
        public string LastUpdateUser { get; set; }
        public int UpdateId { get; set; }

        public object CreateTimestamp_DBObjectValue
        {
            get { return CreateTimestamp.HasValue ? (object)CreateTimestamp.Value : DBNull.Value; }
        }

        public object CreateUser_DBObjectValue
        {
            get { return CreateUser != null ? (object)CreateUser : DBNull.Value; }
        }

        public object LastUpdateTimestamp_DBObjectValue
        {
            get { return LastUpdateTimestamp.HasValue ? (object)LastUpdateTimestamp.Value : DBNull.Value; }
        }

        public object LastUpdateUser_DBObjectValue
        {
            get { return LastUpdateUser != null ? (object)LastUpdateUser : DBNull.Value; }
        }

        public object UpdateId_DBObjectValue
        {
            get { return UpdateId; }
        }

        public virtual bool SameAs(IEntityObject obj)
        {
            return obj != null && obj.EntityClass == EntityClass;
        }

        /// <summary>
        /// Copies the source's entity data onto this object, raising a change notification for
        /// each property that differs. Each entity stages the source's data before calling this.
        /// </summary>
        public virtual void PopulateFrom(IEntityObject source)
        {
            CompareObjectData(ObjectDataSet.Source);
            CopySourceObjectDataToActive();
            SendPropertyChangeNotifications();
            hasUncommittedChanges = true;
        }

        /// <summary>
        /// The audit fields are written by the repository only, so there is no base-level data
        /// to back up, restore, copy or compare.
        /// </summary>
        protected virtual void BackupObjectData()
        {
        }

        protected virtual void RestoreObjectData()
        {
        }

        protected virtual void CopySourceObjectDataToActive()
        {
        }

        protected virtual void CompareObjectData(ObjectDataSet objectDataSet)
        {
        }

        protected virtual void SendPropertyChangeNotifications()
        {
        }

        /// <summary>
        /// Called by the setters on a real change.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            hasUncommittedChanges = true;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected static bool AreEqual(object a, object b)
        {
            return object.Equals(a, b);
        }

        public void BeginEdit()
        {
            if (editing) return;
            BackupObjectData();
            editing = true;
        }

        public void EndEdit()
        {
            editing = false;
        }

        public void CancelEdit()
        {
            if (!editing) return;
            CompareObjectData(ObjectDataSet.Backup);
            RestoreObjectData();
            SendPropertyChangeNotifications();
            editing = false;
        }
    }
}
