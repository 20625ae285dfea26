/*
 * Keeps an activity log's identifier, details and type in one private struct and exposes them as
 * properties that raise change events only when a value actually differs, plus DBNull-mapped twins
 * for database binding. Backup, restore and populate hooks swap whole struct values, and because
 * ObjectData is a value type each assignment copies all three fields at once. CompareObjectData
 * sets change flags against a chosen snapshot, which SendPropertyChangeNotifications then reads.
 * Copy builds a fresh instance through the class factory, fills it from this one and clears its
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
    public abstract partial class BaseActivityLog : EntityObject, IActivityLog
    {
        /// <summary>
        /// Live field values; every property reads and writes through this struct.
        /// </summary>
        private ObjectData objectData;
        /// <summary>
        /// Snapshot taken by BackupObjectData; being a struct copy, later edits to objectData leave
        /// it unchanged, so RestoreObjectData can roll them back.
        /// </summary>
        private ObjectData objectDataBackup;
        /// <summary>
        /// Source values stashed by PopulateFrom; CopySourceObjectDataToActive installs them, and
        /// CompareObjectData compares against them for any set other than Active or Backup.
        /// </summary>
        private ObjectData objectDataToCopy;
        /// <summary>
        /// Written by CompareObjectData and read by SendPropertyChangeNotifications, so a
        /// comparison must precede sending or stale flags are used.
        /// </summary>
        private ObjectDataChanges objectDataChanges;

        public BaseActivityLog()
        {
            Initialize_BaseActivityLog();
        }

        public BaseActivityLog(Guid instanceId)
            : base(instanceId)
        {
            Initialize_BaseActivityLog();
        }

        private void Initialize_BaseActivityLog()
        {
            // Both constructors end here, giving subclasses one hook that runs after either path.
            PostInitialize_BaseActivityLog();
        }

        protected virtual void PostInitialize_BaseActivityLog()
        {
        }

        public override EntityType EntityType
        {
            get { return EntityType.DataObject; }
        }

        public override EntityClass EntityClass
        {
            get { return EntityClass.ActivityLog; }
        }

        public override IIdentifier ContextKey
        {
            // Requires ObjectId to have a value; with a null ObjectId, reading .Value throws
            // InvalidOperationException.
            get { return objectData.ObjectId.Value; }
        }

        public ActivityLogIdentifier? ObjectId
        {
            get { return objectData.ObjectId; }
            set
            {
                // Lifted nullable comparison: null to null counts as unchanged, so no event is
                // raised.
                if (objectData.ObjectId != value)
                {
                    objectData.ObjectId = value;
                    NotifyPropertyChanged("ObjectId");
                }
            }
        }

        public virtual object ObjectId_DBObjectValue
        {
            get
            {
                // Boxes the identifier or yields DBNull.Value so a database parameter never
                // receives a C# null.
                return (ObjectId.HasValue) ? (object)(ObjectId.Value) : DBNull.Value;
            }
            set
            {
                // Both null and DBNull clear the property; any other value must be an
                // ActivityLogIdentifier or the cast throws InvalidCastException.
                if ((value == null) || (value == DBNull.Value))
                    ObjectId = null;
                else
                    ObjectId = (ActivityLogIdentifier)value;
            }
        }

        public virtual Guid? ActivityLogId
        {
            // Derived from the identifier, with no storage of its own; null whenever no identifier
            // is set.
            get { return (!(objectData.ObjectId.HasValue) ? (Guid?)(null) : (objectData.ObjectId.Value.ActivityLogId)); }
        }

        public virtual object ActivityLogId_DBObjectValue
        {
            get { return ((objectData.ObjectId.HasValue) ? ((object)(objectData.ObjectId.Value.ActivityLogId)) : (DBNull.Value)); }
        }

        public override string ObjectPrimaryDescriptor
        {
            get
            {
                string s = null;

                // Start editing here to add any desired UI concatenation of fields as primary descriptor.

                if ((ActivityType) != null)
                {
                    s = ActivityType.ToString();
                }

                // Fallbacks: ActivityType null on a New object gives "<new>", null otherwise gives
                // "<undefined>", and "  " trims to empty and gives "<blank>"; "Upload" is returned
                // as is.
                if (s == null)
                {
                    if (ObjectStatus == ObjectStatus.New)
                        s = "<new>";
                    else
                        s = "<undefined>";
                }
                else
                {
                    if (s.Trim() == "")
                    {
                        s = "<blank>";
                    }
                }

                return s;

                // Stop editing here to retain functionality of the above code.
            }
        }

        public virtual string ActivityDetails
        {
            get { return objectData.ActivityDetails; }
            set
            {
                if (objectData.ActivityDetails != value)
                {
                    objectData.ActivityDetails = value;
                    NotifyPropertyChanged("ActivityDetails");
                }
            }
        }

        public virtual object ActivityDetails_DBObjectValue
        {
            get
            {
                return (ActivityDetails != null) ? ActivityDetails : (object)DBNull.Value;
            }
            set
            {
                // Same null and DBNull mapping as the identifier; non-string values throw on the
                // cast.
                if ((value == null) || (value == DBNull.Value))
                    ActivityDetails = null;
                else
                    ActivityDetails = (string)value;
            }
        }

        public virtual string ActivityType
        {
            get { return objectData.ActivityType; }
            set
            {
                if (objectData.ActivityType != value)
                {
                    objectData.ActivityType = value;
                    NotifyPropertyChanged("ActivityType");
                }
            }
        }

        public virtual object ActivityType_DBObjectValue
        {
            get
            {
                return (ActivityType != null) ? ActivityType : (object)DBNull.Value;
            }
            set
            {
                if ((value == null) || (value == DBNull.Value))
                    ActivityType = null;
                else
                    ActivityType = (string)value;
            }
        }

        public override bool SameAs(IEntityObject obj)
        {
            // The cast assumes obj is an ActivityLog; any other IEntityObject throws
            // InvalidCastException before base.SameAs is reached.
            ActivityLog ao = (ActivityLog)obj;

            return (base.SameAs(obj) &&
                ao.ObjectId == objectData.ObjectId &&
                objectData.ActivityDetails == ao.objectData.ActivityDetails &&
                objectData.ActivityType == ao.objectData.ActivityType
                );
        }

        public bool SameAs(IActivityLog obj)
        {
            return SameAs((IEntityObject)obj);
        }

        protected override void BackupObjectData()
        {
            base.BackupObjectData();

            objectDataBackup = objectData;
        }

        protected override void RestoreObjectData()
        {
            base.RestoreObjectData();

            // Replaces all three fields in one assignment, discarding edits made since the last
            // backup.
            objectData = objectDataBackup;
        }

        public override void PopulateFrom(IEntityObject source)
        {
            // Stashed before base.PopulateFrom so the source values are already in place when the
            // base's copy and compare steps run.
            objectDataToCopy = ((ActivityLog)source).objectData;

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

            // Active compared with itself cannot differ, so all flags are simply cleared.
            if (objectDataSet == ObjectDataSet.Active)
            {
                objectDataChanges.ObjectIdPropertyChanged = false;
                objectDataChanges.ActivityDetailsPropertyChanged = false;
                objectDataChanges.ActivityTypePropertyChanged = false;
            }
            else
            {
                ObjectData o;

                switch (objectDataSet)
                {
                    case ObjectDataSet.Backup:
                        o = objectDataBackup;
                        break;
                    // Any set other than Active and Backup is compared against the stash taken by
                    // PopulateFrom.
                    default:
                        o = objectDataToCopy;
                        break;
                }

                // Example: if the backup holds ActivityType "Upload" and the live value is
                // "Delete", only ActivityTypePropertyChanged becomes true.
                objectDataChanges.ObjectIdPropertyChanged = (o.ObjectId != objectData.ObjectId);
                objectDataChanges.ActivityDetailsPropertyChanged = (o.ActivityDetails != objectData.ActivityDetails);
                objectDataChanges.ActivityTypePropertyChanged = (o.ActivityType != objectData.ActivityType);
            }
        }

        protected override void SendPropertyChangeNotifications()
        {
            base.SendPropertyChangeNotifications();

            // Only flagged properties raise events, so swapping in identical values stays silent.
            if (objectDataChanges.ObjectIdPropertyChanged) OnPropertyChanged("ObjectId");
            if (objectDataChanges.ActivityDetailsPropertyChanged) OnPropertyChanged("ActivityDetails");
            if (objectDataChanges.ActivityTypePropertyChanged) OnPropertyChanged("ActivityType");
        }

        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);

            // ObjectPrimaryDescriptor is computed from ActivityType, so bindings to it must
            // refresh whenever ActivityType changes.
            if (propertyName == "ActivityType") base.NotifyPropertyChanged("ObjectPrimaryDescriptor");
        }

        public override void Load(bool recurse)
        {
        }

        /// <summary>
        /// Plain value struct; copying it duplicates the identifier and both strings' references in
        /// one step.
        /// </summary>
        private struct ObjectData
        {
            public ActivityLogIdentifier? ObjectId;
            public string ActivityDetails;
            public string ActivityType;
        }

        private struct ObjectDataChanges
        {
            public bool ObjectIdPropertyChanged;
            public bool ActivityDetailsPropertyChanged;
            public bool ActivityTypePropertyChanged;
        }

        public override IList<IEntityObject> GetOwnedObjects(bool loaded, IList<IEntityObject> list)
        {
            // Owns no child objects; returns null whatever the arguments.
            return null;
        }

        public ActivityLog Copy(bool recurse)
        {
            return (CopyImpl(recurse));
        }

        IActivityLog IActivityLog.Copy(bool recurse)
        {
            return (CopyImpl(recurse));
        }

        protected ActivityLog CopyImpl(bool recurse)
        {
            // Instance comes from the class factory, so its concrete type is whatever the factory
            // maps to EntityClass.ActivityLog.
            ActivityLog l = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);
           
            l.PopulateFrom(this);
            
            // Cleared after populating so the copy takes none of the source's identity; the setter
            // raises ObjectId change events when the source had an identifier.
            l.ObjectId = null;

            return (l);
        }
    }
}
