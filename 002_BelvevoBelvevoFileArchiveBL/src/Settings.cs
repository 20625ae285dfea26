namespace Belvevo.BelvevoFileArchive.BL
{
  /// <summary>
  /// These static fields are read each time a DAL repository is built, so set them before the first
  /// repository is created.
  /// </summary>
  public class Settings
  {
    public Settings()
    {
    }
        
    /// <summary>
    /// Process-wide flag; changing it affects every caller that reads it.
    /// </summary>
    static public bool CreateClassFactory = true;
        
    /// <summary>
    /// Setting this property to true will instruct the framework 
    /// to use a single instance of Repository for every request.
    /// This is generally not recommended under ASP.NET.
    /// The default for the property is false
    /// </summary>
    static public bool SingletonRepository = false;
    
    /// <summary>
    /// Setting this property to true will instruct the framework 
    /// to load database-configuration and other settings from 
    /// web.config. If false, it will load settings from app.config.
    /// The default is true
    /// </summary>
    static public bool WebApplication = true;
        
    /// <summary>
    /// Setting this property to true will cause the framework 
    /// to ignore collision detection. By default (false) collision
    /// detection is active
    /// </summary>
    static public bool IgnoreCollision = false;
        
    /// <summary>
    /// Setting this property to true will cause the framework 
    /// to maintain open connections with the database.
    /// This might provide a performance improvement to some 
    /// applications. By default (false) the framework is not 
    /// maintaing open database connections
    /// </summary>
    static public bool MaintainOpenConnection = false;
  }
}
