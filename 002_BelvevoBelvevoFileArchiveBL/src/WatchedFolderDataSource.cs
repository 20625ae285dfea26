/*
 * Watched-folder data source marked with DataObject, adding nothing to its inherited base.
 */
using System.ComponentModel;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
  [DataObject]
  public class WatchedFolderDataSource : BaseWatchedFolderDataSource
  {
    public WatchedFolderDataSource()
    {
    }
  }
}
