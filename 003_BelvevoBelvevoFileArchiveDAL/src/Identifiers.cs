using System;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// Common type of the entity identifiers, so that an identifier of any entity class can be
    /// passed where the entity class is chosen at run time.
    /// </summary>
    public interface IIdentifier
    {
    }

    /// <summary>
    /// Identifies one stored ActivityLog. Two identifiers are equal when their Guids are.
    /// </summary>
    public struct ActivityLogIdentifier : IIdentifier
    {
        public Guid ActivityLogId;

        public static bool operator ==(ActivityLogIdentifier a, ActivityLogIdentifier b) { return a.ActivityLogId == b.ActivityLogId; }
        public static bool operator !=(ActivityLogIdentifier a, ActivityLogIdentifier b) { return a.ActivityLogId != b.ActivityLogId; }
        public override bool Equals(object obj) { return obj is ActivityLogIdentifier && this == (ActivityLogIdentifier)obj; }
        public override int GetHashCode() { return ActivityLogId.GetHashCode(); }
        public override string ToString() { return ActivityLogId.ToString(); }
    }

    /// <summary>
    /// Identifies one stored ArchiveCategory. Two identifiers are equal when their Guids are.
    /// </summary>
    public struct ArchiveCategoryIdentifier : IIdentifier
    {
        public Guid ArchiveCategoryId;

        public static bool operator ==(ArchiveCategoryIdentifier a, ArchiveCategoryIdentifier b) { return a.ArchiveCategoryId == b.ArchiveCategoryId; }
        public static bool operator !=(ArchiveCategoryIdentifier a, ArchiveCategoryIdentifier b) { return a.ArchiveCategoryId != b.ArchiveCategoryId; }
        public override bool Equals(object obj) { return obj is ArchiveCategoryIdentifier && this == (ArchiveCategoryIdentifier)obj; }
        public override int GetHashCode() { return ArchiveCategoryId.GetHashCode(); }
        public override string ToString() { return ArchiveCategoryId.ToString(); }
    }

    /// <summary>
    /// Identifies one stored ArchivedFile. Two identifiers are equal when their Guids are.
    /// </summary>
    public struct ArchivedFileIdentifier : IIdentifier
    {
        public Guid ArchivedFileId;

        public static bool operator ==(ArchivedFileIdentifier a, ArchivedFileIdentifier b) { return a.ArchivedFileId == b.ArchivedFileId; }
        public static bool operator !=(ArchivedFileIdentifier a, ArchivedFileIdentifier b) { return a.ArchivedFileId != b.ArchivedFileId; }
        public override bool Equals(object obj) { return obj is ArchivedFileIdentifier && this == (ArchivedFileIdentifier)obj; }
        public override int GetHashCode() { return ArchivedFileId.GetHashCode(); }
        public override string ToString() { return ArchivedFileId.ToString(); }
    }

    /// <summary>
    /// Identifies one stored WatchedFolder. Two identifiers are equal when their Guids are.
    /// </summary>
    public struct WatchedFolderIdentifier : IIdentifier
    {
        public Guid WatchedFolderId;

        public static bool operator ==(WatchedFolderIdentifier a, WatchedFolderIdentifier b) { return a.WatchedFolderId == b.WatchedFolderId; }
        public static bool operator !=(WatchedFolderIdentifier a, WatchedFolderIdentifier b) { return a.WatchedFolderId != b.WatchedFolderId; }
        public override bool Equals(object obj) { return obj is WatchedFolderIdentifier && this == (WatchedFolderIdentifier)obj; }
        public override int GetHashCode() { return WatchedFolderId.GetHashCode(); }
        public override string ToString() { return WatchedFolderId.ToString(); }
    }
}
