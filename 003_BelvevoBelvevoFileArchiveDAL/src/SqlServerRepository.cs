namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// Concrete SQL Server repository with all the base behaviour; override its virtual members
    /// to customise.
    /// </summary>
    public class SqlServerRepository : BaseSqlServerRepository
    {
        public SqlServerRepository(IClassFactory classFactory)
            : base(classFactory)
        {
        }
    }
}
