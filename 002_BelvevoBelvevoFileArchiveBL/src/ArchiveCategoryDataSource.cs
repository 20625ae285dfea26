using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
  /// <summary>
  /// The class <c>ArchiveCategoryDataSource</c> implements the so-called Bridge design pattern on the side of the abstraction. Together
  /// with the <c>IBusinessObject</c> implementation <c>ArchiveCategory</c> it implements the data source component in the sense of a
  /// data source and data consumer architecture.
  /// </summary>
  [DataObject]
  public class ArchiveCategoryDataSource : BaseArchiveCategoryDataSource
  {
    /// <summary>
    /// Constructs a <c>ArchiveCategoryDataSource</c> instance.
    /// </summary>
    public ArchiveCategoryDataSource()
    {
    }

  }
}
