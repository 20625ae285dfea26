using System.Collections.Generic;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// One object written, or failed to be written, in a unit of work, with the status it is to
    /// have once the unit of work is applied.
    /// </summary>
    public class SaveLogEntry
    {
        public IEntityObject EntityObject;
        public ObjectStatus PreSaveObjectStatus;
        public ObjectStatus PostSaveObjectStatus;
        public RepositoryUpdateOperation RepositoryUpdateOperation;
    }

    /// <summary>
    /// The unit of work of one save or delete. ApplySaveLog gives each logged object its
    /// post-save status, ends the edit the repository began on it, and marks it saved unless
    /// it became Outdated.
    /// </summary>
    public class SaveLog
    {
        private List<SaveLogEntry> entries = new List<SaveLogEntry>();

        public void Add(SaveLogEntry saveLogEntry)
        {
            entries.Add(saveLogEntry);
        }

        public void ApplySaveLog()
        {
            foreach (SaveLogEntry entry in entries)
            {
                entry.EntityObject.ObjectStatus = entry.PostSaveObjectStatus;
                entry.EntityObject.EndEdit();
                if (entry.PostSaveObjectStatus != ObjectStatus.Outdated)
                    entry.EntityObject.HasUncommittedChanges = false;
            }
            entries.Clear();
        }

        /// <summary>
        /// Logs the objects owned by a deleted object as deleted with it.
        /// </summary>
        public void UpdateSaveLogForCascadeDelete(IEntityObject entityObject)
        {
            IList<IEntityObject> ownedObjects = entityObject.GetOwnedObjects(true, new List<IEntityObject>());
            if (ownedObjects == null) return;
            foreach (IEntityObject ownedObject in ownedObjects)
            {
                SaveLogEntry entry = new SaveLogEntry();
                entry.EntityObject = ownedObject;
                entry.PreSaveObjectStatus = ownedObject.ObjectStatus;
                entry.PostSaveObjectStatus = ObjectStatus.Deleted;
                entry.RepositoryUpdateOperation = RepositoryUpdateOperation.Delete;
                Add(entry);
                UpdateSaveLogForCascadeDelete(ownedObject);
            }
        }
    }
}
