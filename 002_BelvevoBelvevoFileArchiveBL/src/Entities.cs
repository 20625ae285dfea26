/*
 * Four entity classes, each adding to its base only a parameterless constructor and one that takes
 * an instance Guid.
 */
using System;

namespace Belvevo.BelvevoFileArchive.BL
{
    /// <summary>
    /// The concrete entities, with all the base behaviour; override their virtual members to
    /// customise.
    /// </summary>
    public class ActivityLog : BaseActivityLog
    {
        public ActivityLog()
        {
        }

        /// <summary>
        /// Hands the given Guid to the base constructor unchanged, for callers that choose the
        /// object's instance id themselves.
        /// </summary>
        public ActivityLog(Guid instanceId) : base(instanceId)
        {
        }
    }

    public class ArchiveCategory : BaseArchiveCategory
    {
        public ArchiveCategory()
        {
        }

        public ArchiveCategory(Guid instanceId) : base(instanceId)
        {
        }
    }

    public class ArchivedFile : BaseArchivedFile
    {
        public ArchivedFile()
        {
        }

        public ArchivedFile(Guid instanceId) : base(instanceId)
        {
        }
    }

    public class WatchedFolder : BaseWatchedFolder
    {
        public WatchedFolder()
        {
        }

        public WatchedFolder(Guid instanceId) : base(instanceId)
        {
        }
    }
}
