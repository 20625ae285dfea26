/*
 * Creates data-access repositories and the four archive entity kinds, with their lists and runtime
 * types, from an EntityClass value. GetDALRepository either reuses one cached repository or builds
 * a new one, depending on Settings.SingletonRepository. New repositories are built by
 * GetNewDALRepository, which reads the command timeout, the "BelvevoFileArchiveDB" connection
 * string and the user from web.config or app.config. Settings are read on every call, so changes
 * affect later calls; an unknown EntityClass yields null.
 */
using System;
using System.Configuration;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
  public abstract class BaseClassFactory : IClassFactory
  {
    /// <summary>
    /// Filled lazily on the first GetDALRepository call, and only while
    /// Settings.SingletonRepository is true.
    /// </summary>
    protected DAL.Repository repository = null;

    protected BaseClassFactory()
    {
    }

		#region IClassFactory Members

    public virtual DAL.Repository GetDALRepository()
    {
      DAL.Repository iDALRepository;
      if (Settings.SingletonRepository)
      {
        if (repository == null) repository = GetNewDALRepository();
        iDALRepository = repository;
      }
      else
      {
        iDALRepository = GetNewDALRepository();
      }
      // Applied on every call, even to the cached instance, so a later change to
      // Settings.IgnoreCollision reaches the shared repository too.
      iDALRepository.IgnoreCollision = Settings.IgnoreCollision;

      return iDALRepository;
    }

    public virtual IEntityObject GetEntityObject(EntityClass entityClass)
    {
      // Gives the new entity a fresh random Guid as its instance id.
      return GetEntityObject(entityClass, System.Guid.NewGuid());
    }

    public virtual IEntityObject GetEntityObject(EntityClass entityClass, System.Guid instanceId)
    {
			if (entityClass == EntityClass.ActivityLog) return new ActivityLog(instanceId);
			if (entityClass == EntityClass.ArchiveCategory) return new ArchiveCategory(instanceId);
			if (entityClass == EntityClass.ArchivedFile) return new ArchivedFile(instanceId);
			if (entityClass == EntityClass.WatchedFolder) return new WatchedFolder(instanceId);

      // Any EntityClass other than the four above yields null, so callers must check the result.
      return null;
    }

    public virtual IEntityList GetEntityListObject(EntityClass entityClass)
    {
			if (entityClass == EntityClass.ActivityLog) return new ActivityLogList();
			if (entityClass == EntityClass.ArchiveCategory) return new ArchiveCategoryList();
			if (entityClass == EntityClass.ArchivedFile) return new ArchivedFileList();
			if (entityClass == EntityClass.WatchedFolder) return new WatchedFolderList();

      return null;
    }

    public virtual Type GetEntityType(EntityClass entityClass)
    {
			if (entityClass == EntityClass.ActivityLog) return typeof(ActivityLog);
			if (entityClass == EntityClass.ArchiveCategory) return typeof(ArchiveCategory);
			if (entityClass == EntityClass.ArchivedFile) return typeof(ArchivedFile);
			if (entityClass == EntityClass.WatchedFolder) return typeof(WatchedFolder);

      return null;
    }

    public virtual Type GetEntityListType(EntityClass entityClass)
    {
			if (entityClass == EntityClass.ActivityLog) return typeof(ActivityLogList);
			if (entityClass == EntityClass.ArchiveCategory) return typeof(ArchiveCategoryList);
			if (entityClass == EntityClass.ArchivedFile) return typeof(ArchivedFileList);
			if (entityClass == EntityClass.WatchedFolder) return typeof(WatchedFolderList);

      return null;
    }
		#endregion

    protected DAL.Repository GetNewDALRepository()
    {
      ConnectionStringSettings connectionStringSettings;
      string sCommandTimeout;
			string connectionString;
      int? iCommandTimeout = null;
      string user;

      // Only the configuration source differs between the branches; the keys read are the same.
      if (Settings.WebApplication)
      {
        sCommandTimeout = System.Web.Configuration.WebConfigurationManager.AppSettings["CommandTimeout"];
        // A missing key leaves the timeout null so the repository keeps its own default; a value
        // such as "60" becomes 60, and a non-numeric value makes int.Parse throw.
        if (sCommandTimeout != null) iCommandTimeout = int.Parse(sCommandTimeout);

				connectionStringSettings = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["BelvevoFileArchiveDB"];
				if (connectionStringSettings != null) connectionString = connectionStringSettings.ConnectionString;
				else connectionString = null;

        user = System.Web.Configuration.WebConfigurationManager.AppSettings["User"];
      }
      else
      {
        sCommandTimeout = ConfigurationManager.AppSettings["CommandTimeout"];
        if (sCommandTimeout != null) iCommandTimeout = int.Parse(sCommandTimeout);

				connectionStringSettings = ConfigurationManager.ConnectionStrings["BelvevoFileArchiveDB"];
				if (connectionStringSettings != null) connectionString = connectionStringSettings.ConnectionString;
				else connectionString = null;

        user = ConfigurationManager.AppSettings["User"];
      }
      // The repository receives this factory instance.
      DAL.Repository iDALRepository = new DAL.SqlServerRepository(this);
      if (iCommandTimeout.HasValue) iDALRepository.CommandTimeout = iCommandTimeout.Value;
			// A missing or empty connection string leaves the repository's own connection string
			// unchanged.
			if (connectionString != null && connectionString.Length > 0)
			{
				((DAL.SqlServerRepository)iDALRepository).ConnectionString = connectionString;
			}
      // The user is only overwritten when the key exists.
      if (user != null) iDALRepository.User = user;
      ((DAL.SqlServerRepository)iDALRepository).MaintainOpenConnection = Settings.MaintainOpenConnection;
      return iDALRepository;
    }
  }
}
